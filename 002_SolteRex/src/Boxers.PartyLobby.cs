/*
 * Converts party-lobby messages to and from a positional form. Each Box method turns a message
 * into an object array whose slots hold its fields in a fixed order, each field boxed by its own
 * helper. Each Unbox method calls UnboxArray on an IDecoded and reads the same slots by index into
 * a new message. A type's Box and Unbox slot order must stay identical, because only position
 * links a slot to a field. Array overloads work element by element through the type's named
 * single-value method, so a list of messages becomes an array of nested arrays.
 */
using System.Linq;

namespace SolteRex {
  public static partial class Boxers {
    /// <summary>
    /// Writes slot 0 as the inviting player, slot 1 as the destination and slot 2 as the matching
    /// key. The body is the same as Box_GmsvWarpToPartyLobbyWithAcceptance, so a field added or
    /// reordered must be changed in both.
    /// </summary>
    public static object Box(GmsvWarpToPartyLobbyWithAcceptance x) {
      // invitingPlayer : CharacterUID
      // destination : DestinationFromPartyLobby
      // key : MatchingKey
      return new object[] { Box_CharacterUID(x.invitingPlayer), Box_DestinationFromPartyLobby(x.destination), Box_MatchingKey(x.key) };
    }
    /// <summary>
    /// Passes each element to the named single-value boxer, so two messages yield an object array
    /// holding two three-slot arrays. A null array makes Select throw ArgumentNullException.
    /// </summary>
    public static object Box(GmsvWarpToPartyLobbyWithAcceptance[] x) {
      return x.Select(y => Box_GmsvWarpToPartyLobbyWithAcceptance(y)).ToArray();
    }
    /// <summary>
    /// This named form is the one the array overloads call, so its slot order decides how every
    /// element of a boxed list is laid out.
    /// </summary>
    public static object Box_GmsvWarpToPartyLobbyWithAcceptance(GmsvWarpToPartyLobbyWithAcceptance x) {
      // invitingPlayer : CharacterUID
      // destination : DestinationFromPartyLobby
      // key : MatchingKey
      return new object[] { Box_CharacterUID(x.invitingPlayer), Box_DestinationFromPartyLobby(x.destination), Box_MatchingKey(x.key) };
    }
    /// <summary>
    /// Does the same element-wise mapping as the unnamed array overload; an empty input yields an
    /// empty object array.
    /// </summary>
    public static object Box_GmsvWarpToPartyLobbyWithAcceptance(GmsvWarpToPartyLobbyWithAcceptance[] x) {
      return x.Select(y => Box_GmsvWarpToPartyLobbyWithAcceptance(y)).ToArray();
    }
    /// <summary>
    /// The decoded value must be an array whose slot 0 holds the kicked player. An array with no
    /// elements makes a[0] throw IndexOutOfRangeException, and any slots after 0 are ignored.
    /// </summary>
    public static void Unbox(out GmsvKickFromPartyLobby x, IDecoded o) {
      x = new GmsvKickFromPartyLobby();
      IDecoded[] a = o.UnboxArray();
      Unbox_CharacterUID(out x.kickedPlayer, a[0]);
    }
    /// <summary>
    /// Sizes the result to the decoded array's length, then fills each slot in place through out
    /// x[i], so n encoded elements give n messages in the same order. Zero elements give an empty
    /// array.
    /// </summary>
    public static void Unbox(out GmsvKickFromPartyLobby[] x, IDecoded o) {
      IDecoded[] a = o.UnboxArray();
      x = new GmsvKickFromPartyLobby[a.Length];
      for (int i = 0; i < a.Length; i++) {
        Unbox_GmsvKickFromPartyLobby(out x[i], a[i]);
      }
    }
    /// <summary>
    /// Single-value decoder that the array loops call; it reads slot 0, the slot
    /// Box_GmsvKickFromPartyLobby writes.
    /// </summary>
    public static void Unbox_GmsvKickFromPartyLobby(out GmsvKickFromPartyLobby x, IDecoded o) {
      x = new GmsvKickFromPartyLobby();
      IDecoded[] a = o.UnboxArray();
      Unbox_CharacterUID(out x.kickedPlayer, a[0]);
    }
    /// <summary>
    /// Both array overloads go through the named decoder, so an array is read the way
    /// Unbox_GmsvKickFromPartyLobby reads one message, not the unnamed overload.
    /// </summary>
    public static void Unbox_GmsvKickFromPartyLobby(out GmsvKickFromPartyLobby[] x, IDecoded o) {
      IDecoded[] a = o.UnboxArray();
      x = new GmsvKickFromPartyLobby[a.Length];
      for (int i = 0; i < a.Length; i++) {
        Unbox_GmsvKickFromPartyLobby(out x[i], a[i]);
      }
    }
    /// <summary>
    /// Returns a one-slot array with the boxed kicked player at index 0, the index the kick
    /// decoders read.
    /// </summary>
    public static object Box(GmsvKickFromPartyLobby x) {
      // kickedPlayer : CharacterUID
      return new object[] { Box_CharacterUID(x.kickedPlayer) };
    }
    /// <summary>
    /// Boxes element by element; for example, three kick messages give an object array of three
    /// one-slot arrays.
    /// </summary>
    public static object Box(GmsvKickFromPartyLobby[] x) {
      return x.Select(y => Box_GmsvKickFromPartyLobby(y)).ToArray();
    }
    public static object Box_GmsvKickFromPartyLobby(GmsvKickFromPartyLobby x) {
      // kickedPlayer : CharacterUID
      return new object[] { Box_CharacterUID(x.kickedPlayer) };
    }
    public static object Box_GmsvKickFromPartyLobby(GmsvKickFromPartyLobby[] x) {
      return x.Select(y => Box_GmsvKickFromPartyLobby(y)).ToArray();
    }
    /// <summary>
    /// Uses the same one-slot layout as the kick request, with the kicked player at slot 0. The
    /// data alone cannot tell the two types apart, so the decoder the caller picks decides the
    /// type.
    /// </summary>
    public static void Unbox(out GmsvResultToKickFromPartyLobby x, IDecoded o) {
      x = new GmsvResultToKickFromPartyLobby();
      IDecoded[] a = o.UnboxArray();
      Unbox_CharacterUID(out x.kickedPlayer, a[0]);
    }
    /// <summary>
    /// Builds one result per encoded element through the named decoder, keeping length and order.
    /// </summary>
    public static void Unbox(out GmsvResultToKickFromPartyLobby[] x, IDecoded o) {
      IDecoded[] a = o.UnboxArray();
      x = new GmsvResultToKickFromPartyLobby[a.Length];
      for (int i = 0; i < a.Length; i++) {
        Unbox_GmsvResultToKickFromPartyLobby(out x[i], a[i]);
      }
    }
    public static void Unbox_GmsvResultToKickFromPartyLobby(out GmsvResultToKickFromPartyLobby x, IDecoded o) {
      x = new GmsvResultToKickFromPartyLobby();
      IDecoded[] a = o.UnboxArray();
      Unbox_CharacterUID(out x.kickedPlayer, a[0]);
    }
    public static void Unbox_GmsvResultToKickFromPartyLobby(out GmsvResultToKickFromPartyLobby[] x, IDecoded o) {
      IDecoded[] a = o.UnboxArray();
      x = new GmsvResultToKickFromPartyLobby[a.Length];
      for (int i = 0; i < a.Length; i++) {
        Unbox_GmsvResultToKickFromPartyLobby(out x[i], a[i]);
      }
    }
    /// <summary>
    /// Writes the kicked player into slot 0, matching the result decoders.
    /// </summary>
    public static object Box(GmsvResultToKickFromPartyLobby x) {
      // kickedPlayer : CharacterUID
      return new object[] { Box_CharacterUID(x.kickedPlayer) };
    }
    /// <summary>
    /// Maps each element through Box_GmsvResultToKickFromPartyLobby; an empty array gives an empty
    /// object array.
    /// </summary>
    public static object Box(GmsvResultToKickFromPartyLobby[] x) {
      return x.Select(y => Box_GmsvResultToKickFromPartyLobby(y)).ToArray();
    }
    public static object Box_GmsvResultToKickFromPartyLobby(GmsvResultToKickFromPartyLobby x) {
      // kickedPlayer : CharacterUID
      return new object[] { Box_CharacterUID(x.kickedPlayer) };
    }
    public static object Box_GmsvResultToKickFromPartyLobby(GmsvResultToKickFromPartyLobby[] x) {
      return x.Select(y => Box_GmsvResultToKickFromPartyLobby(y)).ToArray();
    }
    /// <summary>
    /// Reads the player from slot 0; this is the same one-slot shape as both kick messages.
    /// </summary>
    public static void Unbox(out GmsvChangePartyLeader x, IDecoded o) {
      x = new GmsvChangePartyLeader();
      IDecoded[] a = o.UnboxArray();
      Unbox_CharacterUID(out x.player, a[0]);
    }
    /// <summary>
    /// Each element goes through Unbox_GmsvChangePartyLeader, filling a result array the size of
    /// the decoded array.
    /// </summary>
    public static void Unbox(out GmsvChangePartyLeader[] x, IDecoded o) {
      IDecoded[] a = o.UnboxArray();
      x = new GmsvChangePartyLeader[a.Length];
      for (int i = 0; i < a.Length; i++) {
        Unbox_GmsvChangePartyLeader(out x[i], a[i]);
      }
    }
    public static void Unbox_GmsvChangePartyLeader(out GmsvChangePartyLeader x, IDecoded o) {
      x = new GmsvChangePartyLeader();
      IDecoded[] a = o.UnboxArray();
      Unbox_CharacterUID(out x.player, a[0]);
    }
    public static void Unbox_GmsvChangePartyLeader(out GmsvChangePartyLeader[] x, IDecoded o) {
      IDecoded[] a = o.UnboxArray();
      x = new GmsvChangePartyLeader[a.Length];
      for (int i = 0; i < a.Length; i++) {
        Unbox_GmsvChangePartyLeader(out x[i], a[i]);
      }
    }
    /// <summary>
    /// Boxes the player into slot 0, the slot the leader-change decoders read.
    /// </summary>
    public static object Box(GmsvChangePartyLeader x) {
      // player : CharacterUID
      return new object[] { Box_CharacterUID(x.player) };
    }
    /// <summary>
    /// Builds one single-slot array per leader-change message, in input order.
    /// </summary>
    public static object Box(GmsvChangePartyLeader[] x) {
      return x.Select(y => Box_GmsvChangePartyLeader(y)).ToArray();
    }
    public static object Box_GmsvChangePartyLeader(GmsvChangePartyLeader x) {
      // player : CharacterUID
      return new object[] { Box_CharacterUID(x.player) };
    }
    public static object Box_GmsvChangePartyLeader(GmsvChangePartyLeader[] x) {
      return x.Select(y => Box_GmsvChangePartyLeader(y)).ToArray();
    }
    /// <summary>
    /// The leave message carries no fields. This creates a default instance and calls UnboxArray on
    /// the input without reading any slot, so any element count is accepted.
    /// </summary>
    public static void Unbox(out GmsvLeaveAtPartyLobby x, IDecoded o) {
      x = new GmsvLeaveAtPartyLobby();
      IDecoded[] a = o.UnboxArray();
    }
    /// <summary>
    /// Every element still yields its own message even though none carries data, so the array's
    /// length is the only information decoded.
    /// </summary>
    public static void Unbox(out GmsvLeaveAtPartyLobby[] x, IDecoded o) {
      IDecoded[] a = o.UnboxArray();
      x = new GmsvLeaveAtPartyLobby[a.Length];
      for (int i = 0; i < a.Length; i++) {
        Unbox_GmsvLeaveAtPartyLobby(out x[i], a[i]);
      }
    }
    public static void Unbox_GmsvLeaveAtPartyLobby(out GmsvLeaveAtPartyLobby x, IDecoded o) {
      x = new GmsvLeaveAtPartyLobby();
      IDecoded[] a = o.UnboxArray();
    }
    public static void Unbox_GmsvLeaveAtPartyLobby(out GmsvLeaveAtPartyLobby[] x, IDecoded o) {
      IDecoded[] a = o.UnboxArray();
      x = new GmsvLeaveAtPartyLobby[a.Length];
      for (int i = 0; i < a.Length; i++) {
        Unbox_GmsvLeaveAtPartyLobby(out x[i], a[i]);
      }
    }
    /// <summary>
    /// Returns an empty object array rather than null, which keeps the array shape the leave
    /// decoders expect when they call UnboxArray.
    /// </summary>
    public static object Box(GmsvLeaveAtPartyLobby x) {
      return new object[] { };
    }
    /// <summary>
    /// n leave messages box to an object array of n empty arrays.
    /// </summary>
    public static object Box(GmsvLeaveAtPartyLobby[] x) {
      return x.Select(y => Box_GmsvLeaveAtPartyLobby(y)).ToArray();
    }
    public static object Box_GmsvLeaveAtPartyLobby(GmsvLeaveAtPartyLobby x) {
      return new object[] { };
    }
    public static object Box_GmsvLeaveAtPartyLobby(GmsvLeaveAtPartyLobby[] x) {
      return x.Select(y => Box_GmsvLeaveAtPartyLobby(y)).ToArray();
    }
    /// <summary>
    /// Reads the destination from slot 0; this layout matches the destination-select message.
    /// </summary>
    public static void Unbox(out GmsvCheckStaminaOfSelectedDestination x, IDecoded o) {
      x = new GmsvCheckStaminaOfSelectedDestination();
      IDecoded[] a = o.UnboxArray();
      Unbox_DestinationFromPartyLobby(out x.destination, a[0]);
    }
    /// <summary>
    /// Decodes element by element into an array of the decoded length.
    /// </summary>
    public static void Unbox(out GmsvCheckStaminaOfSelectedDestination[] x, IDecoded o) {
      IDecoded[] a = o.UnboxArray();
      x = new GmsvCheckStaminaOfSelectedDestination[a.Length];
      for (int i = 0; i < a.Length; i++) {
        Unbox_GmsvCheckStaminaOfSelectedDestination(out x[i], a[i]);
      }
    }
    public static void Unbox_GmsvCheckStaminaOfSelectedDestination(out GmsvCheckStaminaOfSelectedDestination x, IDecoded o) {
      x = new GmsvCheckStaminaOfSelectedDestination();
      IDecoded[] a = o.UnboxArray();
      Unbox_DestinationFromPartyLobby(out x.destination, a[0]);
    }
    public static void Unbox_GmsvCheckStaminaOfSelectedDestination(out GmsvCheckStaminaOfSelectedDestination[] x, IDecoded o) {
      IDecoded[] a = o.UnboxArray();
      x = new GmsvCheckStaminaOfSelectedDestination[a.Length];
      for (int i = 0; i < a.Length; i++) {
        Unbox_GmsvCheckStaminaOfSelectedDestination(out x[i], a[i]);
      }
    }
    /// <summary>
    /// Writes the boxed destination into slot 0, matching both stamina-check decoders.
    /// </summary>
    public static object Box(GmsvCheckStaminaOfSelectedDestination x) {
      // destination : DestinationFromPartyLobby
      return new object[] { Box_DestinationFromPartyLobby(x.destination) };
    }
    /// <summary>
    /// Maps each element through Box_GmsvCheckStaminaOfSelectedDestination, so order is kept.
    /// </summary>
    public static object Box(GmsvCheckStaminaOfSelectedDestination[] x) {
      return x.Select(y => Box_GmsvCheckStaminaOfSelectedDestination(y)).ToArray();
    }
    public static object Box_GmsvCheckStaminaOfSelectedDestination(GmsvCheckStaminaOfSelectedDestination x) {
      // destination : DestinationFromPartyLobby
      return new object[] { Box_DestinationFromPartyLobby(x.destination) };
    }
    public static object Box_GmsvCheckStaminaOfSelectedDestination(GmsvCheckStaminaOfSelectedDestination[] x) {
      return x.Select(y => Box_GmsvCheckStaminaOfSelectedDestination(y)).ToArray();
    }
    /// <summary>
    /// Uses two slots: slot 0 holds the contest uid and slot 1 the schedule id. An encoded array
    /// shorter than two elements throws IndexOutOfRangeException when a[1] is read.
    /// </summary>
    public static void Unbox(out GmsvCheckStaminaOfSelectedDestinationPvP x, IDecoded o) {
      x = new GmsvCheckStaminaOfSelectedDestinationPvP();
      IDecoded[] a = o.UnboxArray();
      Unbox_PvPContestUID(out x.uid, a[0]);
      Unbox_PvPScheduleId(out x.id, a[1]);
    }
    /// <summary>
    /// Decodes each element in turn through the named PvP stamina-check decoder.
    /// </summary>
    public static void Unbox(out GmsvCheckStaminaOfSelectedDestinationPvP[] x, IDecoded o) {
      IDecoded[] a = o.UnboxArray();
      x = new GmsvCheckStaminaOfSelectedDestinationPvP[a.Length];
      for (int i = 0; i < a.Length; i++) {
        Unbox_GmsvCheckStaminaOfSelectedDestinationPvP(out x[i], a[i]);
      }
    }
    public static void Unbox_GmsvCheckStaminaOfSelectedDestinationPvP(out GmsvCheckStaminaOfSelectedDestinationPvP x, IDecoded o) {
      x = new GmsvCheckStaminaOfSelectedDestinationPvP();
      IDecoded[] a = o.UnboxArray();
      Unbox_PvPContestUID(out x.uid, a[0]);
      Unbox_PvPScheduleId(out x.id, a[1]);
    }
    public static void Unbox_GmsvCheckStaminaOfSelectedDestinationPvP(out GmsvCheckStaminaOfSelectedDestinationPvP[] x, IDecoded o) {
      IDecoded[] a = o.UnboxArray();
      x = new GmsvCheckStaminaOfSelectedDestinationPvP[a.Length];
      for (int i = 0; i < a.Length; i++) {
        Unbox_GmsvCheckStaminaOfSelectedDestinationPvP(out x[i], a[i]);
      }
    }
    /// <summary>
    /// Writes uid before id; swapping them would make the decoders put the values into the wrong
    /// fields.
    /// </summary>
    public static object Box(GmsvCheckStaminaOfSelectedDestinationPvP x) {
      // uid : PvPContestUID
      // id : PvPScheduleId
      return new object[] { Box_PvPContestUID(x.uid), Box_PvPScheduleId(x.id) };
    }
    public static object Box(GmsvCheckStaminaOfSelectedDestinationPvP[] x) {
      return x.Select(y => Box_GmsvCheckStaminaOfSelectedDestinationPvP(y)).ToArray();
    }
    /// <summary>
    /// Named form used by the array overloads, with the same two-slot order as the unnamed one.
    /// </summary>
    public static object Box_GmsvCheckStaminaOfSelectedDestinationPvP(GmsvCheckStaminaOfSelectedDestinationPvP x) {
      // uid : PvPContestUID
      // id : PvPScheduleId
      return new object[] { Box_PvPContestUID(x.uid), Box_PvPScheduleId(x.id) };
    }
    public static object Box_GmsvCheckStaminaOfSelectedDestinationPvP(GmsvCheckStaminaOfSelectedDestinationPvP[] x) {
      return x.Select(y => Box_GmsvCheckStaminaOfSelectedDestinationPvP(y)).ToArray();
    }
    /// <summary>
    /// Reads the destination from slot 0, the same one-slot layout as the stamina check for a
    /// destination.
    /// </summary>
    public static void Unbox(out GmsvSelectDestinationAtPartyLobby x, IDecoded o) {
      x = new GmsvSelectDestinationAtPartyLobby();
      IDecoded[] a = o.UnboxArray();
      Unbox_DestinationFromPartyLobby(out x.destination, a[0]);
    }
    /// <summary>
    /// The result array has one message per decoded element, in order.
    /// </summary>
    public static void Unbox(out GmsvSelectDestinationAtPartyLobby[] x, IDecoded o) {
      IDecoded[] a = o.UnboxArray();
      x = new GmsvSelectDestinationAtPartyLobby[a.Length];
      for (int i = 0; i < a.Length; i++) {
        Unbox_GmsvSelectDestinationAtPartyLobby(out x[i], a[i]);
      }
    }
    public static void Unbox_GmsvSelectDestinationAtPartyLobby(out GmsvSelectDestinationAtPartyLobby x, IDecoded o) {
      x = new GmsvSelectDestinationAtPartyLobby();
      IDecoded[] a = o.UnboxArray();
      Unbox_DestinationFromPartyLobby(out x.destination, a[0]);
    }
    public static void Unbox_GmsvSelectDestinationAtPartyLobby(out GmsvSelectDestinationAtPartyLobby[] x, IDecoded o) {
      IDecoded[] a = o.UnboxArray();
      x = new GmsvSelectDestinationAtPartyLobby[a.Length];
      for (int i = 0; i < a.Length; i++) {
        Unbox_GmsvSelectDestinationAtPartyLobby(out x[i], a[i]);
      }
    }
    /// <summary>
    /// Writes the destination into slot 0, the index the select decoders read.
    /// </summary>
    public static object Box(GmsvSelectDestinationAtPartyLobby x) {
      // destination : DestinationFromPartyLobby
      return new object[] { Box_DestinationFromPartyLobby(x.destination) };
    }
    public static object Box(GmsvSelectDestinationAtPartyLobby[] x) {
      return x.Select(y => Box_GmsvSelectDestinationAtPartyLobby(y)).ToArray();
    }
    public static object Box_GmsvSelectDestinationAtPartyLobby(GmsvSelectDestinationAtPartyLobby x) {
      // destination : DestinationFromPartyLobby
      return new object[] { Box_DestinationFromPartyLobby(x.destination) };
    }
    public static object Box_GmsvSelectDestinationAtPartyLobby(GmsvSelectDestinationAtPartyLobby[] x) {
      return x.Select(y => Box_GmsvSelectDestinationAtPartyLobby(y)).ToArray();
    }
    /// <summary>
    /// Uses the two-slot layout of the PvP stamina check: contest uid at slot 0, schedule id at
    /// slot 1.
    /// </summary>
    public static void Unbox(out GmsvSelectPvPAtPartyLobby x, IDecoded o) {
      x = new GmsvSelectPvPAtPartyLobby();
      IDecoded[] a = o.UnboxArray();
      Unbox_PvPContestUID(out x.uid, a[0]);
      Unbox_PvPScheduleId(out x.id, a[1]);
    }
    /// <summary>
    /// Decodes each element through Unbox_GmsvSelectPvPAtPartyLobby into an array of the same
    /// length.
    /// </summary>
    public static void Unbox(out GmsvSelectPvPAtPartyLobby[] x, IDecoded o) {
      IDecoded[] a = o.UnboxArray();
      x = new GmsvSelectPvPAtPartyLobby[a.Length];
      for (int i = 0; i < a.Length; i++) {
        Unbox_GmsvSelectPvPAtPartyLobby(out x[i], a[i]);
      }
    }
    public static void Unbox_GmsvSelectPvPAtPartyLobby(out GmsvSelectPvPAtPartyLobby x, IDecoded o) {
      x = new GmsvSelectPvPAtPartyLobby();
      IDecoded[] a = o.UnboxArray();
      Unbox_PvPContestUID(out x.uid, a[0]);
      Unbox_PvPScheduleId(out x.id, a[1]);
    }
    public static void Unbox_GmsvSelectPvPAtPartyLobby(out GmsvSelectPvPAtPartyLobby[] x, IDecoded o) {
      IDecoded[] a = o.UnboxArray();
      x = new GmsvSelectPvPAtPartyLobby[a.Length];
      for (int i = 0; i < a.Length; i++) {
        Unbox_GmsvSelectPvPAtPartyLobby(out x[i], a[i]);
      }
    }
    /// <summary>
    /// Boxes uid then id, the order both PvP select decoders expect.
    /// </summary>
    public static object Box(GmsvSelectPvPAtPartyLobby x) {
      // uid : PvPContestUID
      // id : PvPScheduleId
      return new object[] { Box_PvPContestUID(x.uid), Box_PvPScheduleId(x.id) };
    }
    public static object Box(GmsvSelectPvPAtPartyLobby[] x) {
      return x.Select(y => Box_GmsvSelectPvPAtPartyLobby(y)).ToArray();
    }
    public static object Box_GmsvSelectPvPAtPartyLobby(GmsvSelectPvPAtPartyLobby x) {
      // uid : PvPContestUID
      // id : PvPScheduleId
      return new object[] { Box_PvPContestUID(x.uid), Box_PvPScheduleId(x.id) };
    }
    public static object Box_GmsvSelectPvPAtPartyLobby(GmsvSelectPvPAtPartyLobby[] x) {
      return x.Select(y => Box_GmsvSelectPvPAtPartyLobby(y)).ToArray();
    }
    /// <summary>
    /// Reads the result flag from slot 0 through Unbox_bool and the destination from slot 1, so at
    /// least two slots are needed.
    /// </summary>
    public static void Unbox(out GmsvResultToSelectDestinationAtPartyLobby x, IDecoded o) {
      x = new GmsvResultToSelectDestinationAtPartyLobby();
      IDecoded[] a = o.UnboxArray();
      Unbox_bool(out x.result, a[0]);
      Unbox_DestinationFromPartyLobby(out x.destination, a[1]);
    }
    /// <summary>
    /// Builds one result message per decoded element, keeping order.
    /// </summary>
    public static void Unbox(out GmsvResultToSelectDestinationAtPartyLobby[] x, IDecoded o) {
      IDecoded[] a = o.UnboxArray();
      x = new GmsvResultToSelectDestinationAtPartyLobby[a.Length];
      for (int i = 0; i < a.Length; i++) {
        Unbox_GmsvResultToSelectDestinationAtPartyLobby(out x[i], a[i]);
      }
    }
    public static void Unbox_GmsvResultToSelectDestinationAtPartyLobby(out GmsvResultToSelectDestinationAtPartyLobby x, IDecoded o) {
      x = new GmsvResultToSelectDestinationAtPartyLobby();
      IDecoded[] a = o.UnboxArray();
      Unbox_bool(out x.result, a[0]);
      Unbox_DestinationFromPartyLobby(out x.destination, a[1]);
    }
    public static void Unbox_GmsvResultToSelectDestinationAtPartyLobby(out GmsvResultToSelectDestinationAtPartyLobby[] x, IDecoded o) {
      IDecoded[] a = o.UnboxArray();
      x = new GmsvResultToSelectDestinationAtPartyLobby[a.Length];
      for (int i = 0; i < a.Length; i++) {
        Unbox_GmsvResultToSelectDestinationAtPartyLobby(out x[i], a[i]);
      }
    }
    /// <summary>
    /// Writes two slots, the result flag at index 0 and the destination at index 1, in the order
    /// the decoders read them.
    /// </summary>
    public static object Box(GmsvResultToSelectDestinationAtPartyLobby x) {
      // destination : DestinationFromPartyLobby
      return new object[] { Box_bool(x.result), Box_DestinationFromPartyLobby(x.destination) };
    }
    /// <summary>
    /// Maps each element to its own two-slot array.
    /// </summary>
    public static object Box(GmsvResultToSelectDestinationAtPartyLobby[] x) {
      return x.Select(y => Box_GmsvResultToSelectDestinationAtPartyLobby(y)).ToArray();
    }
    public static object Box_GmsvResultToSelectDestinationAtPartyLobby(GmsvResultToSelectDestinationAtPartyLobby x) {
      // destination : DestinationFromPartyLobby
      return new object[] { Box_bool(x.result), Box_DestinationFromPartyLobby(x.destination) };
    }
    public static object Box_GmsvResultToSelectDestinationAtPartyLobby(GmsvResultToSelectDestinationAtPartyLobby[] x) {
      return x.Select(y => Box_GmsvResultToSelectDestinationAtPartyLobby(y)).ToArray();
    }
    /// <summary>
    /// Reads slot 0 as a whole GmsvWarp through Unbox_GmsvWarp. The layout inside that nested value
    /// is set by that decoder, not here.
    /// </summary>
    public static void Unbox(out GmsvKickedFromPartyLobby x, IDecoded o) {
      x = new GmsvKickedFromPartyLobby();
      IDecoded[] a = o.UnboxArray();
      Unbox_GmsvWarp(out x.warpParameter, a[0]);
    }
    /// <summary>
    /// Decodes each element through the named kicked-message decoder.
    /// </summary>
    public static void Unbox(out GmsvKickedFromPartyLobby[] x, IDecoded o) {
      IDecoded[] a = o.UnboxArray();
      x = new GmsvKickedFromPartyLobby[a.Length];
      for (int i = 0; i < a.Length; i++) {
        Unbox_GmsvKickedFromPartyLobby(out x[i], a[i]);
      }
    }
    public static void Unbox_GmsvKickedFromPartyLobby(out GmsvKickedFromPartyLobby x, IDecoded o) {
      x = new GmsvKickedFromPartyLobby();
      IDecoded[] a = o.UnboxArray();
      Unbox_GmsvWarp(out x.warpParameter, a[0]);
    }
    public static void Unbox_GmsvKickedFromPartyLobby(out GmsvKickedFromPartyLobby[] x, IDecoded o) {
      IDecoded[] a = o.UnboxArray();
      x = new GmsvKickedFromPartyLobby[a.Length];
      for (int i = 0; i < a.Length; i++) {
        Unbox_GmsvKickedFromPartyLobby(out x[i], a[i]);
      }
    }
    /// <summary>
    /// Boxes the warp parameter with Box_GmsvWarp as one nested value in slot 0.
    /// </summary>
    public static object Box(GmsvKickedFromPartyLobby x) {
      // warpParameter : GmsvWarp
      return new object[] { Box_GmsvWarp(x.warpParameter) };
    }
    /// <summary>
    /// Each element becomes a one-slot array that itself wraps the boxed warp value.
    /// </summary>
    public static object Box(GmsvKickedFromPartyLobby[] x) {
      return x.Select(y => Box_GmsvKickedFromPartyLobby(y)).ToArray();
    }
    public static object Box_GmsvKickedFromPartyLobby(GmsvKickedFromPartyLobby x) {
      // warpParameter : GmsvWarp
      return new object[] { Box_GmsvWarp(x.warpParameter) };
    }
    public static object Box_GmsvKickedFromPartyLobby(GmsvKickedFromPartyLobby[] x) {
      return x.Select(y => Box_GmsvKickedFromPartyLobby(y)).ToArray();
    }
    /// <summary>
    /// Uses three slots: destination at 0, members at 1 through Unbox_t_LobbyMember, and the
    /// party-lobby flag at 2. An array with fewer than three elements throws at the first missing
    /// index.
    /// </summary>
    public static void Unbox(out GmsvpartyLobbyMemberStatus x, IDecoded o) {
      x = new GmsvpartyLobbyMemberStatus();
      IDecoded[] a = o.UnboxArray();
      Unbox_DestinationFromPartyLobby(out x.destination, a[0]);
      Unbox_t_LobbyMember(out x.members, a[1]);
      Unbox_bool(out x.isPartyLobby, a[2]);
    }
    /// <summary>
    /// The result array matches the decoded length, and each element is read through the named
    /// member-status decoder.
    /// </summary>
    public static void Unbox(out GmsvpartyLobbyMemberStatus[] x, IDecoded o) {
      IDecoded[] a = o.UnboxArray();
      x = new GmsvpartyLobbyMemberStatus[a.Length];
      for (int i = 0; i < a.Length; i++) {
        Unbox_GmsvpartyLobbyMemberStatus(out x[i], a[i]);
      }
    }
    /// <summary>
    /// Single-value decoder used by the array loops, reading the same three slots in the same
    /// order.
    /// </summary>
    public static void Unbox_GmsvpartyLobbyMemberStatus(out GmsvpartyLobbyMemberStatus x, IDecoded o) {
      x = new GmsvpartyLobbyMemberStatus();
      IDecoded[] a = o.UnboxArray();
      Unbox_DestinationFromPartyLobby(out x.destination, a[0]);
      Unbox_t_LobbyMember(out x.members, a[1]);
      Unbox_bool(out x.isPartyLobby, a[2]);
    }
    public static void Unbox_GmsvpartyLobbyMemberStatus(out GmsvpartyLobbyMemberStatus[] x, IDecoded o) {
      IDecoded[] a = o.UnboxArray();
      x = new GmsvpartyLobbyMemberStatus[a.Length];
      for (int i = 0; i < a.Length; i++) {
        Unbox_GmsvpartyLobbyMemberStatus(out x[i], a[i]);
      }
    }
    /// <summary>
    /// Writes destination, members and isPartyLobby in that order, the order both member-status
    /// decoders read back.
    /// </summary>
    public static object Box(GmsvpartyLobbyMemberStatus x) {
      // destination : DestinationFromPartyLobby
      // members : t_LobbyMember
      // isPartyLobby : bool
      return new object[] { Box_DestinationFromPartyLobby(x.destination), Box_t_LobbyMember(x.members), Box_bool(x.isPartyLobby) };
    }
  }
}
