/*
 * Converts party-invitation message records between typed objects and a positional boxed form.
 * Each Unbox method reads an IDecoded value as an array, builds a new record, and fills each field
 * from a fixed index. Each Box method returns an object array holding one boxed entry per field,
 * in that same order, so index position is the only contract between the two directions. Every
 * record type has a plain Unbox/Box pair and a type-suffixed Unbox_X/Box_X pair with identical
 * bodies. Array variants send each element through the type-suffixed single-record method, and
 * nested values go to other Box_/Unbox_ helpers of this partial class. System.Linq supplies the
 * Select and ToArray calls the array boxers use.
 */
using System.Linq;

namespace SolteRex
{
  public static partial class Boxers
  {
    /// <summary>
    /// Decodes a list of these requests. The input is read as an array, a result array of the same
    /// length is allocated, and the single-record unboxer fills each slot. An empty decoded array
    /// gives a zero-length result, not null.
    /// </summary>
    public static void Unbox_GmsvRequestToPossibleInvitedGuildMembers(out GmsvRequestToPossibleInvitedGuildMembers[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      // Allocating the full length first lets the loop write into existing slots by index instead
      // of growing a collection.
      x = new GmsvRequestToPossibleInvitedGuildMembers[fields.Length];
      // Passing x[i] as an out argument writes the decoded record directly into that array slot.
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvRequestToPossibleInvitedGuildMembers(out x[i], fields[i]);
    }

    /// <summary>
    /// The request carries no fields, so its boxed form is an empty object array. It keeps the same
    /// array shape as records that have fields, just with zero entries.
    /// </summary>
    public static object Box(GmsvRequestToPossibleInvitedGuildMembers x)
    {
      return new object[]
      { };
    }

    /// <summary>
    /// Boxes each element through Box_GmsvRequestToPossibleInvitedGuildMembers and collects the
    /// results with ToArray. For example, three requests become an array of three empty arrays. A
    /// null input makes Select throw ArgumentNullException.
    /// </summary>
    public static object Box(GmsvRequestToPossibleInvitedGuildMembers[] x)
    {
      return x.Select(y => Box_GmsvRequestToPossibleInvitedGuildMembers(y)).ToArray();
    }

    /// <summary>
    /// Same body as Box above. Array boxing routes through this name while callers may use either,
    /// so the two must stay identical.
    /// </summary>
    public static object Box_GmsvRequestToPossibleInvitedGuildMembers(GmsvRequestToPossibleInvitedGuildMembers x)
    {
      return new object[]
      { };
    }

    /// <summary>
    /// Type-suffixed array form. Its output matches Box on the same array element for element.
    /// </summary>
    public static object Box_GmsvRequestToPossibleInvitedGuildMembers(GmsvRequestToPossibleInvitedGuildMembers[] x)
    {
      return x.Select(y => Box_GmsvRequestToPossibleInvitedGuildMembers(y)).ToArray();
    }

    /// <summary>
    /// Takes members from index 0 of the decoded array via the CharacterUID unboxer. The Box
    /// methods write it at the same index, and entries past index 0 are ignored. A decoded array
    /// with no entries fails at fields[0] rather than leaving members at its default.
    /// </summary>
    public static void Unbox(out GmsvPossibleInvitedGuildMembers x, IDecoded o)
    {
      // The record is created before any field is read, so each later out call writes into this
      // fresh instance.
      x = new GmsvPossibleInvitedGuildMembers();
      var fields = o.UnboxArray();
      Unbox_CharacterUID(out x.members, fields[0]);
    }

    /// <summary>
    /// Every element goes through Unbox_GmsvPossibleInvitedGuildMembers, not this overload. A
    /// layout change must be made in both single-record methods for plain and array decoding to
    /// agree.
    /// </summary>
    public static void Unbox(out GmsvPossibleInvitedGuildMembers[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      x = new GmsvPossibleInvitedGuildMembers[fields.Length];
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvPossibleInvitedGuildMembers(out x[i], fields[i]);
    }

    /// <summary>
    /// Identical to Unbox for this type. Keep the index used for members in step with the Box
    /// methods.
    /// </summary>
    public static void Unbox_GmsvPossibleInvitedGuildMembers(out GmsvPossibleInvitedGuildMembers x, IDecoded o)
    {
      x = new GmsvPossibleInvitedGuildMembers();
      var fields = o.UnboxArray();
      Unbox_CharacterUID(out x.members, fields[0]);
    }

    /// <summary>
    /// Array form of the type-suffixed unboxer. It yields one record per decoded entry, in input
    /// order.
    /// </summary>
    public static void Unbox_GmsvPossibleInvitedGuildMembers(out GmsvPossibleInvitedGuildMembers[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      x = new GmsvPossibleInvitedGuildMembers[fields.Length];
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvPossibleInvitedGuildMembers(out x[i], fields[i]);
    }

    /// <summary>
    /// Returns a one-entry array whose index 0 holds the boxed members, the index both unboxers
    /// read.
    /// </summary>
    public static object Box(GmsvPossibleInvitedGuildMembers x)
    {
      return new object[]
      {
        Box_CharacterUID(x.members)
      };
    }

    /// <summary>
    /// The result length equals the input length, and element order is preserved by Select.
    /// </summary>
    public static object Box(GmsvPossibleInvitedGuildMembers[] x)
    {
      return x.Select(y => Box_GmsvPossibleInvitedGuildMembers(y)).ToArray();
    }

    /// <summary>
    /// Must match Box above. Changing only one would make plain and array boxing emit different
    /// layouts.
    /// </summary>
    public static object Box_GmsvPossibleInvitedGuildMembers(GmsvPossibleInvitedGuildMembers x)
    {
      return new object[]
      {
        Box_CharacterUID(x.members)
      };
    }

    public static object Box_GmsvPossibleInvitedGuildMembers(GmsvPossibleInvitedGuildMembers[] x)
    {
      return x.Select(y => Box_GmsvPossibleInvitedGuildMembers(y)).ToArray();
    }

    /// <summary>
    /// Builds a default request. No entry is read from the decoded array, so its length, including
    /// zero, makes no difference to the result.
    /// </summary>
    public static void Unbox(out GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers x, IDecoded o)
    {
      x = new GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers();
      var fields = o.UnboxArray();
    }

    /// <summary>
    /// Decodes each entry with the type-suffixed unboxer. Since no fields are read, the result is
    /// simply as many default records as there are entries.
    /// </summary>
    public static void Unbox(out GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      x = new GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers[fields.Length];
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers(out x[i], fields[i]);
    }

    public static void Unbox_GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers(out GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers x, IDecoded o)
    {
      x = new GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers();
      var fields = o.UnboxArray();
    }

    public static void Unbox_GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers(out GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      x = new GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers[fields.Length];
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers(out x[i], fields[i]);
    }

    /// <summary>
    /// A record with no fields boxes to an empty array, mirroring the unboxers that read nothing.
    /// </summary>
    public static object Box(GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers x)
    {
      return new object[]
      { };
    }

    /// <summary>
    /// Maps each request to an empty array. Two requests give an array holding two empty arrays.
    /// </summary>
    public static object Box(GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers[] x)
    {
      return x.Select(y => Box_GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers(y)).ToArray();
    }

    public static object Box_GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers(GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers x)
    {
      return new object[]
      { };
    }

    public static object Box_GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers(GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers[] x)
    {
      return x.Select(y => Box_GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers(y)).ToArray();
    }

    /// <summary>
    /// Takes friends from index 0 via the CharacterUID unboxer, the same shape as the guild-member
    /// list record but with a different field name. An empty decoded array fails at fields[0].
    /// </summary>
    public static void Unbox(out GmsvPossibleInvitedFriendsWithoutGuildMembers x, IDecoded o)
    {
      x = new GmsvPossibleInvitedFriendsWithoutGuildMembers();
      var fields = o.UnboxArray();
      Unbox_CharacterUID(out x.friends, fields[0]);
    }

    /// <summary>
    /// Element decoding goes through Unbox_GmsvPossibleInvitedFriendsWithoutGuildMembers, so keep
    /// that method's index in step with this type's Unbox.
    /// </summary>
    public static void Unbox(out GmsvPossibleInvitedFriendsWithoutGuildMembers[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      x = new GmsvPossibleInvitedFriendsWithoutGuildMembers[fields.Length];
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvPossibleInvitedFriendsWithoutGuildMembers(out x[i], fields[i]);
    }

    public static void Unbox_GmsvPossibleInvitedFriendsWithoutGuildMembers(out GmsvPossibleInvitedFriendsWithoutGuildMembers x, IDecoded o)
    {
      x = new GmsvPossibleInvitedFriendsWithoutGuildMembers();
      var fields = o.UnboxArray();
      Unbox_CharacterUID(out x.friends, fields[0]);
    }

    public static void Unbox_GmsvPossibleInvitedFriendsWithoutGuildMembers(out GmsvPossibleInvitedFriendsWithoutGuildMembers[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      x = new GmsvPossibleInvitedFriendsWithoutGuildMembers[fields.Length];
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvPossibleInvitedFriendsWithoutGuildMembers(out x[i], fields[i]);
    }

    /// <summary>
    /// Index 0 carries friends, boxed with the CharacterUID helper, matching what both unboxers
    /// read.
    /// </summary>
    public static object Box(GmsvPossibleInvitedFriendsWithoutGuildMembers x)
    {
      return new object[]
      {
        Box_CharacterUID(x.friends)
      };
    }

    /// <summary>
    /// A null input array makes Select throw before any element is boxed.
    /// </summary>
    public static object Box(GmsvPossibleInvitedFriendsWithoutGuildMembers[] x)
    {
      return x.Select(y => Box_GmsvPossibleInvitedFriendsWithoutGuildMembers(y)).ToArray();
    }

    public static object Box_GmsvPossibleInvitedFriendsWithoutGuildMembers(GmsvPossibleInvitedFriendsWithoutGuildMembers x)
    {
      return new object[]
      {
        Box_CharacterUID(x.friends)
      };
    }

    public static object Box_GmsvPossibleInvitedFriendsWithoutGuildMembers(GmsvPossibleInvitedFriendsWithoutGuildMembers[] x)
    {
      return x.Select(y => Box_GmsvPossibleInvitedFriendsWithoutGuildMembers(y)).ToArray();
    }

    /// <summary>
    /// The invitations field is decoded by the SendingInvitation unboxer from index 0. Later
    /// entries are ignored.
    /// </summary>
    public static void Unbox(out GmsvInviteToParty x, IDecoded o)
    {
      x = new GmsvInviteToParty();
      var fields = o.UnboxArray();
      Unbox_SendingInvitation(out x.invitations, fields[0]);
    }

    /// <summary>
    /// Decodes a list of invite messages, one per entry, through Unbox_GmsvInviteToParty.
    /// </summary>
    public static void Unbox(out GmsvInviteToParty[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      x = new GmsvInviteToParty[fields.Length];
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvInviteToParty(out x[i], fields[i]);
    }

    public static void Unbox_GmsvInviteToParty(out GmsvInviteToParty x, IDecoded o)
    {
      x = new GmsvInviteToParty();
      var fields = o.UnboxArray();
      Unbox_SendingInvitation(out x.invitations, fields[0]);
    }

    public static void Unbox_GmsvInviteToParty(out GmsvInviteToParty[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      x = new GmsvInviteToParty[fields.Length];
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvInviteToParty(out x[i], fields[i]);
    }

    /// <summary>
    /// Emits a one-entry array with the boxed invitations at index 0, the position both unboxers
    /// read.
    /// </summary>
    public static object Box(GmsvInviteToParty x)
    {
      return new object[]
      {
        Box_SendingInvitation(x.invitations)
      };
    }

    public static object Box(GmsvInviteToParty[] x)
    {
      return x.Select(y => Box_GmsvInviteToParty(y)).ToArray();
    }

    public static object Box_GmsvInviteToParty(GmsvInviteToParty x)
    {
      return new object[]
      {
        Box_SendingInvitation(x.invitations)
      };
    }

    public static object Box_GmsvInviteToParty(GmsvInviteToParty[] x)
    {
      return x.Select(y => Box_GmsvInviteToParty(y)).ToArray();
    }

    /// <summary>
    /// Reads two fields by position: destination at index 0 through the DestinationFromPartyLobby
    /// unboxer, and wordForInvitation at index 1 through the string unboxer. A decoded array with
    /// one entry fails at fields[1] after destination is already set on the new record.
    /// </summary>
    public static void Unbox(out GmsvInviteAutomaticToParty x, IDecoded o)
    {
      x = new GmsvInviteAutomaticToParty();
      var fields = o.UnboxArray();
      Unbox_DestinationFromPartyLobby(out x.destination, fields[0]);
      Unbox_string(out x.wordForInvitation, fields[1]);
    }

    /// <summary>
    /// Array form. Each entry must itself decode to an array of at least two entries.
    /// </summary>
    public static void Unbox(out GmsvInviteAutomaticToParty[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      x = new GmsvInviteAutomaticToParty[fields.Length];
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvInviteAutomaticToParty(out x[i], fields[i]);
    }

    /// <summary>
    /// Same field order as Unbox. Reordering the two reads here without changing the Box methods
    /// would swap destination and word on decode.
    /// </summary>
    public static void Unbox_GmsvInviteAutomaticToParty(out GmsvInviteAutomaticToParty x, IDecoded o)
    {
      x = new GmsvInviteAutomaticToParty();
      var fields = o.UnboxArray();
      Unbox_DestinationFromPartyLobby(out x.destination, fields[0]);
      Unbox_string(out x.wordForInvitation, fields[1]);
    }

    public static void Unbox_GmsvInviteAutomaticToParty(out GmsvInviteAutomaticToParty[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      x = new GmsvInviteAutomaticToParty[fields.Length];
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvInviteAutomaticToParty(out x[i], fields[i]);
    }

    /// <summary>
    /// Destination first, then the invitation word, matching indices 0 and 1 in the unboxers.
    /// </summary>
    public static object Box(GmsvInviteAutomaticToParty x)
    {
      return new object[]
      {
        Box_DestinationFromPartyLobby(x.destination),
        Box_string(x.wordForInvitation)
      };
    }

    public static object Box(GmsvInviteAutomaticToParty[] x)
    {
      return x.Select(y => Box_GmsvInviteAutomaticToParty(y)).ToArray();
    }

    /// <summary>
    /// Must emit the same two entries in the same order as Box, since array boxing uses this
    /// method.
    /// </summary>
    public static object Box_GmsvInviteAutomaticToParty(GmsvInviteAutomaticToParty x)
    {
      return new object[]
      {
        Box_DestinationFromPartyLobby(x.destination),
        Box_string(x.wordForInvitation)
      };
    }

    public static object Box_GmsvInviteAutomaticToParty(GmsvInviteAutomaticToParty[] x)
    {
      return x.Select(y => Box_GmsvInviteAutomaticToParty(y)).ToArray();
    }

    /// <summary>
    /// Reads five positional fields: result at 0, destination at 1, successNumber at 2, totalNumber
    /// at 3, isAutomatic at 4. Nothing here checks successNumber against totalNumber; both are
    /// taken as decoded. Fewer than five entries fails at the first missing index.
    /// </summary>
    public static void Unbox(out GmsvResultToInviteToParty x, IDecoded o)
    {
      x = new GmsvResultToInviteToParty();
      var fields = o.UnboxArray();
      Unbox_InvitingToPartyLobbyResult(out x.result, fields[0]);
      Unbox_DestinationFromPartyLobby(out x.destination, fields[1]);
      Unbox_uint(out x.successNumber, fields[2]);
      Unbox_uint(out x.totalNumber, fields[3]);
      Unbox_bool(out x.isAutomatic, fields[4]);
    }

    /// <summary>
    /// Each decoded entry must be a five-entry array for Unbox_GmsvResultToInviteToParty to
    /// succeed.
    /// </summary>
    public static void Unbox(out GmsvResultToInviteToParty[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      x = new GmsvResultToInviteToParty[fields.Length];
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvResultToInviteToParty(out x[i], fields[i]);
    }

    /// <summary>
    /// Keep these five indices identical to Unbox and to the order in the Box methods.
    /// </summary>
    public static void Unbox_GmsvResultToInviteToParty(out GmsvResultToInviteToParty x, IDecoded o)
    {
      x = new GmsvResultToInviteToParty();
      var fields = o.UnboxArray();
      Unbox_InvitingToPartyLobbyResult(out x.result, fields[0]);
      Unbox_DestinationFromPartyLobby(out x.destination, fields[1]);
      // successNumber and totalNumber are both decoded with the uint unboxer. Their relative order
      // at indices 2 and 3 is what keeps them from being swapped.
      Unbox_uint(out x.successNumber, fields[2]);
      Unbox_uint(out x.totalNumber, fields[3]);
      Unbox_bool(out x.isAutomatic, fields[4]);
    }

    public static void Unbox_GmsvResultToInviteToParty(out GmsvResultToInviteToParty[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      x = new GmsvResultToInviteToParty[fields.Length];
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvResultToInviteToParty(out x[i], fields[i]);
    }

    /// <summary>
    /// Builds a five-entry array in unboxing order. For example, a result with successNumber 2 and
    /// totalNumber 3 places the boxed 2 at index 2 and the boxed 3 at index 3, followed by the
    /// boxed isAutomatic flag at index 4.
    /// </summary>
    public static object Box(GmsvResultToInviteToParty x)
    {
      return new object[]
      {
        Box_InvitingToPartyLobbyResult(x.result),
        Box_DestinationFromPartyLobby(x.destination),
        Box_uint(x.successNumber),
        Box_uint(x.totalNumber),
        Box_bool(x.isAutomatic)
      };
    }

    /// <summary>
    /// Maps each result through Box_GmsvResultToInviteToParty, giving one five-entry array per
    /// element.
    /// </summary>
    public static object Box(GmsvResultToInviteToParty[] x)
    {
      return x.Select(y => Box_GmsvResultToInviteToParty(y)).ToArray();
    }

    /// <summary>
    /// Same layout as Box above. The array overloads depend on this name.
    /// </summary>
    public static object Box_GmsvResultToInviteToParty(GmsvResultToInviteToParty x)
    {
      return new object[]
      {
        Box_InvitingToPartyLobbyResult(x.result),
        Box_DestinationFromPartyLobby(x.destination),
        Box_uint(x.successNumber),
        Box_uint(x.totalNumber),
        Box_bool(x.isAutomatic)
      };
    }

    public static object Box_GmsvResultToInviteToParty(GmsvResultToInviteToParty[] x)
    {
      return x.Select(y => Box_GmsvResultToInviteToParty(y)).ToArray();
    }

    /// <summary>
    /// Builds a default request. The decoded array is not indexed, so no entry count is required.
    /// </summary>
    public static void Unbox(out GmsvRequestInvitationToMe x, IDecoded o)
    {
      x = new GmsvRequestInvitationToMe();
      var fields = o.UnboxArray();
    }

    /// <summary>
    /// Decodes one default request per entry of the input array.
    /// </summary>
    public static void Unbox(out GmsvRequestInvitationToMe[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      x = new GmsvRequestInvitationToMe[fields.Length];
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvRequestInvitationToMe(out x[i], fields[i]);
    }

    public static void Unbox_GmsvRequestInvitationToMe(out GmsvRequestInvitationToMe x, IDecoded o)
    {
      x = new GmsvRequestInvitationToMe();
      var fields = o.UnboxArray();
    }

    public static void Unbox_GmsvRequestInvitationToMe(out GmsvRequestInvitationToMe[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      x = new GmsvRequestInvitationToMe[fields.Length];
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvRequestInvitationToMe(out x[i], fields[i]);
    }

    /// <summary>
    /// An empty array stands for this field-less request, matching the unboxers that read nothing.
    /// </summary>
    public static object Box(GmsvRequestInvitationToMe x)
    {
      return new object[]
      { };
    }

    /// <summary>
    /// Two requests box to an array of two empty arrays.
    /// </summary>
    public static object Box(GmsvRequestInvitationToMe[] x)
    {
      return x.Select(y => Box_GmsvRequestInvitationToMe(y)).ToArray();
    }

    public static object Box_GmsvRequestInvitationToMe(GmsvRequestInvitationToMe x)
    {
      return new object[]
      { };
    }

    public static object Box_GmsvRequestInvitationToMe(GmsvRequestInvitationToMe[] x)
    {
      return x.Select(y => Box_GmsvRequestInvitationToMe(y)).ToArray();
    }

    /// <summary>
    /// The invitations field comes from index 0 via the InvitationInformation unboxer. Extra
    /// entries are ignored, and an empty array fails at fields[0].
    /// </summary>
    public static void Unbox(out GmsvInvitationToMe x, IDecoded o)
    {
      x = new GmsvInvitationToMe();
      var fields = o.UnboxArray();
      Unbox_InvitationInformation(out x.invitations, fields[0]);
    }

    /// <summary>
    /// Array form, routed through Unbox_GmsvInvitationToMe for each entry.
    /// </summary>
    public static void Unbox(out GmsvInvitationToMe[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      x = new GmsvInvitationToMe[fields.Length];
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvInvitationToMe(out x[i], fields[i]);
    }

    public static void Unbox_GmsvInvitationToMe(out GmsvInvitationToMe x, IDecoded o)
    {
      x = new GmsvInvitationToMe();
      var fields = o.UnboxArray();
      Unbox_InvitationInformation(out x.invitations, fields[0]);
    }

    public static void Unbox_GmsvInvitationToMe(out GmsvInvitationToMe[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      x = new GmsvInvitationToMe[fields.Length];
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvInvitationToMe(out x[i], fields[i]);
    }

    /// <summary>
    /// Index 0 holds the boxed invitations, the only position the unboxers read.
    /// </summary>
    public static object Box(GmsvInvitationToMe x)
    {
      return new object[]
      {
        Box_InvitationInformation(x.invitations)
      };
    }

    /// <summary>
    /// Output order follows input order, one boxed record per element.
    /// </summary>
    public static object Box(GmsvInvitationToMe[] x)
    {
      return x.Select(y => Box_GmsvInvitationToMe(y)).ToArray();
    }

    public static object Box_GmsvInvitationToMe(GmsvInvitationToMe x)
    {
      return new object[]
      {
        Box_InvitationInformation(x.invitations)
      };
    }

    public static object Box_GmsvInvitationToMe(GmsvInvitationToMe[] x)
    {
      return x.Select(y => Box_GmsvInvitationToMe(y)).ToArray();
    }

    /// <summary>
    /// Reads invitingPlayer from index 0 as a CharacterUID and invitingTime from index 1 as a
    /// ServerTime. An array with only one entry fails at fields[1].
    /// </summary>
    public static void Unbox(out GmsvAcceptInvitation x, IDecoded o)
    {
      x = new GmsvAcceptInvitation();
      var fields = o.UnboxArray();
      Unbox_CharacterUID(out x.invitingPlayer, fields[0]);
      Unbox_ServerTime(out x.invitingTime, fields[1]);
    }

    /// <summary>
    /// Each entry must decode to a two-entry array for the per-record unboxer.
    /// </summary>
    public static void Unbox(out GmsvAcceptInvitation[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      x = new GmsvAcceptInvitation[fields.Length];
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvAcceptInvitation(out x[i], fields[i]);
    }

    public static void Unbox_GmsvAcceptInvitation(out GmsvAcceptInvitation x, IDecoded o)
    {
      x = new GmsvAcceptInvitation();
      var fields = o.UnboxArray();
      Unbox_CharacterUID(out x.invitingPlayer, fields[0]);
      Unbox_ServerTime(out x.invitingTime, fields[1]);
    }

    public static void Unbox_GmsvAcceptInvitation(out GmsvAcceptInvitation[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      x = new GmsvAcceptInvitation[fields.Length];
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvAcceptInvitation(out x[i], fields[i]);
    }

    /// <summary>
    /// Emits invitingPlayer then invitingTime, matching indices 0 and 1 read by both unboxers.
    /// </summary>
    public static object Box(GmsvAcceptInvitation x)
    {
      return new object[]
      {
        Box_CharacterUID(x.invitingPlayer),
        Box_ServerTime(x.invitingTime)
      };
    }

    /// <summary>
    /// A null input array makes Select throw ArgumentNullException.
    /// </summary>
    public static object Box(GmsvAcceptInvitation[] x)
    {
      return x.Select(y => Box_GmsvAcceptInvitation(y)).ToArray();
    }

    public static object Box_GmsvAcceptInvitation(GmsvAcceptInvitation x)
    {
      return new object[]
      {
        Box_CharacterUID(x.invitingPlayer),
        Box_ServerTime(x.invitingTime)
      };
    }

    public static object Box_GmsvAcceptInvitation(GmsvAcceptInvitation[] x)
    {
      return x.Select(y => Box_GmsvAcceptInvitation(y)).ToArray();
    }

    /// <summary>
    /// Reads four positional fields: invitingPlayer at 0, key at 1, destination at 2, result at 3.
    /// Here invitingPlayer goes through the PlayerForInviting unboxer, not the CharacterUID one
    /// used by GmsvAcceptInvitation, so index 0 holds a different boxed shape in the two records.
    /// </summary>
    public static void Unbox(out GmsvAcceptInvitationResult x, IDecoded o)
    {
      x = new GmsvAcceptInvitationResult();
      var fields = o.UnboxArray();
      Unbox_PlayerForInviting(out x.invitingPlayer, fields[0]);
      Unbox_MatchingKey(out x.key, fields[1]);
      Unbox_DestinationFromPartyLobby(out x.destination, fields[2]);
      Unbox_AcceptingInvitationResult(out x.result, fields[3]);
    }

    /// <summary>
    /// Array form. Every entry needs at least four entries of its own.
    /// </summary>
    public static void Unbox(out GmsvAcceptInvitationResult[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      x = new GmsvAcceptInvitationResult[fields.Length];
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvAcceptInvitationResult(out x[i], fields[i]);
    }

    /// <summary>
    /// Must keep key before destination, the order used by the Box methods below.
    /// </summary>
    public static void Unbox_GmsvAcceptInvitationResult(out GmsvAcceptInvitationResult x, IDecoded o)
    {
      x = new GmsvAcceptInvitationResult();
      var fields = o.UnboxArray();
      Unbox_PlayerForInviting(out x.invitingPlayer, fields[0]);
      Unbox_MatchingKey(out x.key, fields[1]);
      Unbox_DestinationFromPartyLobby(out x.destination, fields[2]);
      Unbox_AcceptingInvitationResult(out x.result, fields[3]);
    }

    public static void Unbox_GmsvAcceptInvitationResult(out GmsvAcceptInvitationResult[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      x = new GmsvAcceptInvitationResult[fields.Length];
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvAcceptInvitationResult(out x[i], fields[i]);
    }

    /// <summary>
    /// Boxes in the order invitingPlayer, key, destination, result, giving a four-entry array the
    /// unboxers read by the same indices.
    /// </summary>
    public static object Box(GmsvAcceptInvitationResult x)
    {
      return new object[]
      {
        Box_PlayerForInviting(x.invitingPlayer),
        Box_MatchingKey(x.key),
        Box_DestinationFromPartyLobby(x.destination),
        Box_AcceptingInvitationResult(x.result)
      };
    }

    /// <summary>
    /// One four-entry array per element, in input order.
    /// </summary>
    public static object Box(GmsvAcceptInvitationResult[] x)
    {
      return x.Select(y => Box_GmsvAcceptInvitationResult(y)).ToArray();
    }

    /// <summary>
    /// Same layout as Box above. The array boxers call this name, so both must change together.
    /// </summary>
    public static object Box_GmsvAcceptInvitationResult(GmsvAcceptInvitationResult x)
    {
      return new object[]
      {
        Box_PlayerForInviting(x.invitingPlayer),
        Box_MatchingKey(x.key),
        Box_DestinationFromPartyLobby(x.destination),
        Box_AcceptingInvitationResult(x.result)
      };
    }

    public static object Box_GmsvAcceptInvitationResult(GmsvAcceptInvitationResult[] x)
    {
      return x.Select(y => Box_GmsvAcceptInvitationResult(y)).ToArray();
    }

    /// <summary>
    /// Reads invitingPlayer at 0 as a CharacterUID, destination at 1, and key at 2. This is the
    /// reverse of the key-then-destination order in GmsvAcceptInvitationResult, so the two layouts
    /// are not index-compatible.
    /// </summary>
    public static void Unbox(out GmsvWarpToPartyLobbyWithAcceptance x, IDecoded o)
    {
      x = new GmsvWarpToPartyLobbyWithAcceptance();
      var fields = o.UnboxArray();
      Unbox_CharacterUID(out x.invitingPlayer, fields[0]);
      Unbox_DestinationFromPartyLobby(out x.destination, fields[1]);
      Unbox_MatchingKey(out x.key, fields[2]);
    }

    /// <summary>
    /// Decodes each entry with Unbox_GmsvWarpToPartyLobbyWithAcceptance. An empty input yields a
    /// zero-length array.
    /// </summary>
    public static void Unbox(out GmsvWarpToPartyLobbyWithAcceptance[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      x = new GmsvWarpToPartyLobbyWithAcceptance[fields.Length];
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvWarpToPartyLobbyWithAcceptance(out x[i], fields[i]);
    }

    /// <summary>
    /// Same three reads as Unbox. Keep invitingPlayer, destination and key at indices 0, 1 and 2 in
    /// both methods.
    /// </summary>
    public static void Unbox_GmsvWarpToPartyLobbyWithAcceptance(out GmsvWarpToPartyLobbyWithAcceptance x, IDecoded o)
    {
      x = new GmsvWarpToPartyLobbyWithAcceptance();
      var fields = o.UnboxArray();
      Unbox_CharacterUID(out x.invitingPlayer, fields[0]);
      Unbox_DestinationFromPartyLobby(out x.destination, fields[1]);
      Unbox_MatchingKey(out x.key, fields[2]);
    }

    /// <summary>
    /// Type-suffixed array form, giving one record per decoded entry in input order.
    /// </summary>
    public static void Unbox_GmsvWarpToPartyLobbyWithAcceptance(out GmsvWarpToPartyLobbyWithAcceptance[] x, IDecoded o)
    {
      var fields = o.UnboxArray();

      x = new GmsvWarpToPartyLobbyWithAcceptance[fields.Length];
      for (var i = 0; i < fields.Length; i++)
        Unbox_GmsvWarpToPartyLobbyWithAcceptance(out x[i], fields[i]);
    }
  }
}
