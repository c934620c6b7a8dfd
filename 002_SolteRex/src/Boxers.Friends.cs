/*
 * Converts friend-list, friend-request and party-lobby messages to and from positional object
 * arrays. Boxing puts each field into a fixed slot of an object[], in field order. Nested records
 * become nested arrays, and arrays of records become arrays of those arrays. Unboxing calls
 * o.UnboxArray() and reads slots back by index through the per-field Unbox_ helpers. Each type has
 * an overloaded Box/Unbox form and a type-suffixed Box_X/Unbox_X form with the same slot layout,
 * and the array overloads delegate element work to the suffixed form. The slot order is the only
 * contract between the two sides.
 */
using System.Linq;

namespace SolteRex
{
	public static partial class Boxers
	{
		/// <summary>
		/// Slots are 0 characterUID, 1 relation, 2 isOnline, 3 lastOnlineTime, 4 requestDate, the
		/// indices Unbox(out FriendListElement) reads back. Reordering the fields here without
		/// reordering there would assign one field's value to another.
		/// </summary>
		public static object Box(FriendListElement x) => new object[] {
				Boxers.Box_CharacterUID(x.characterUID),
				Boxers.Box_Relation(x.relation),
				Boxers.Box_bool(x.isOnline),
				Boxers.Box_ServerTime(x.lastOnlineTime),
				Boxers.Box_ServerTime(x.requestDate),
		};

		/// <summary>
		/// Maps each element through the single-record overload, so an array of n records becomes
		/// an object[] of n five-slot arrays, and an empty array yields an empty object[]. A null
		/// array makes Select throw ArgumentNullException before any element is touched.
		/// </summary>
		public static object Box(FriendListElement[] x) => x.Select(y => Box(y)).ToArray();

		/// <summary>
		/// Sender and receiver are both CharacterUIDs and are told apart only by position: sender
		/// at 0, receiver at 1. Swapping these slots would still decode without error but reverse
		/// who sent the request.
		/// </summary>
		public static object Box(FriendRequest x) => new object[] {
				Boxers.Box_CharacterUID(x.sender),
				Boxers.Box_CharacterUID(x.receiver),
				Boxers.Box_string(x.message),
				Boxers.Box_ServerTime(x.date),
		};

		public static object Box(FriendRequest[] x) => x.Select(y => Box(y)).ToArray();

		/// <summary>
		/// Two slots, characterUID then date, matching a[0] and a[1] in Unbox(out Friend).
		/// </summary>
		public static object Box(Friend x) => new object[] {
				Boxers.Box_CharacterUID(x.characterUID),
				Boxers.Box_ServerTime(x.date),
		};

		public static object Box(Friend[] x) => x.Select(y => Box(y)).ToArray();

		/// <summary>
		/// Slot 0 is the target character and slot 1 the reason. The decline result record decoded
		/// further down reads these same two slots first and then a third.
		/// </summary>
		public static object Box(GmsvDeclineFriendRequest x) => new object[] {
				Boxers.Box_CharacterUID(x.targetCharacterUID),
				Boxers.Box_DeclineFriendRequestReason(x.reason),
		};

		public static object Box(GmsvDeclineFriendRequest[] x) => x.Select(y => Box(y)).ToArray();

		/// <summary>
		/// A one-element wrapper: the finish time sits in slot 0, not bare, so the decoder can
		/// still call UnboxArray on it.
		/// </summary>
		public static object Box(GmsvPvPMatchTimeNotifyForPartyLobby x) => new object[] {
				Boxers.Box_ServerTime(x.matchFinishTime),
		};

		public static object Box(GmsvPvPMatchTimeNotifyForPartyLobby[] x) => x.Select(y => Box(y)).ToArray();

		/// <summary>
		/// The flag is wrapped in a one-element array like every other record, so it decodes
		/// through the same UnboxArray path.
		/// </summary>
		public static object Box(GmsvReadyToStartFromPartyLobby x) => new object[] {
				Boxers.Box_bool(x.ready),
		};

		public static object Box(GmsvReadyToStartFromPartyLobby[] x) => x.Select(y => Box(y)).ToArray();

		/// <summary>
		/// Same single-slot layout as the ready message, with the result flag in slot 0.
		/// </summary>
		public static object Box(GmsvResultToReadyToStartFromPartyLobby x) => new object[] {
				Boxers.Box_bool(x.result),
		};

		public static object Box(GmsvResultToReadyToStartFromPartyLobby[] x) => x.Select(y => Box(y)).ToArray();

		/// <summary>
		/// Slots are kind, destination and notArrivedMembers, in that order. How notArrivedMembers
		/// is laid out is up to Box_PlayerForInviting.
		/// </summary>
		public static object Box(GmsvResultToStartFromPartyLobby x) => new object[] {
				Boxers.Box_ResultStartingFromPartyLobby(x.kind),
				Boxers.Box_DestinationFromPartyLobby(x.destination),
				Boxers.Box_PlayerForInviting(x.notArrivedMembers),
		};

		public static object Box(GmsvResultToStartFromPartyLobby[] x) => x.Select(y => Box(y)).ToArray();

		/// <summary>
		/// detail goes through Box_FriendRequest, so the output nests: [[sender, receiver, message,
		/// date]], an outer one-slot array holding the four-slot request.
		/// </summary>
		public static object Box(GmsvSendFriendRequest x) => new object[] {
				Boxers.Box_FriendRequest(x.detail),
		};

		public static object Box(GmsvSendFriendRequest[] x) => x.Select(y => Box(y)).ToArray();

		/// <summary>
		/// Slot 0 holds the result and slot 1 the nested four-slot request, giving [result,
		/// [sender, receiver, message, date]].
		/// </summary>
		public static object Box(GmsvSendFriendRequestResult x) => new object[] {
				Boxers.Box_SendFriendRequestResult(x.result),
				Boxers.Box_FriendRequest(x.detail),
		};

		public static object Box(GmsvSendFriendRequestResult[] x) => x.Select(y => Box(y)).ToArray();

		/// <summary>
		/// Maps elements through the suffixed Box_GmsvpartyLobbyMemberStatus, so each status
		/// becomes [destination, members, isPartyLobby].
		/// </summary>
		public static object Box(GmsvpartyLobbyMemberStatus[] x) => x.Select(y => Box_GmsvpartyLobbyMemberStatus(y)).ToArray();

		/// <summary>
		/// Same first two slots as a FriendListElement, characterUID then relation, without the
		/// online and time fields.
		/// </summary>
		public static object Box(RelationInfo x) => new object[] {
				Boxers.Box_CharacterUID(x.characterUID),
				Boxers.Box_Relation(x.relation),
		};

		public static object Box(RelationInfo[] x) => x.Select(y => Box(y)).ToArray();

		/// <summary>
		/// Same five-slot layout as Box(FriendListElement). The nested-field helpers elsewhere in
		/// the class call this suffixed form by name, so the two must stay in step.
		/// </summary>
		public static object Box_FriendListElement(FriendListElement x) => new object[] {
				Boxers.Box_CharacterUID(x.characterUID),
				Boxers.Box_Relation(x.relation),
				Boxers.Box_bool(x.isOnline),
				Boxers.Box_ServerTime(x.lastOnlineTime),
				Boxers.Box_ServerTime(x.requestDate),
		};

		/// <summary>
		/// Recurses element-wise into the single-record suffixed overload.
		/// </summary>
		public static object Box_FriendListElement(FriendListElement[] x) => x.Select(y => Box_FriendListElement(y)).ToArray();

		/// <summary>
		/// Used as the nested encoder for the detail field of both send-request messages, so a
		/// change to this layout changes those messages too.
		/// </summary>
		public static object Box_FriendRequest(FriendRequest x) => new object[] {
				Boxers.Box_CharacterUID(x.sender),
				Boxers.Box_CharacterUID(x.receiver),
				Boxers.Box_string(x.message),
				Boxers.Box_ServerTime(x.date),
		};

		/// <summary>
		/// Each request becomes its own four-slot array inside the outer array.
		/// </summary>
		public static object Box_FriendRequest(FriendRequest[] x) => x.Select(y => Box_FriendRequest(y)).ToArray();

		/// <summary>
		/// Two slots: characterUID, date.
		/// </summary>
		public static object Box_Friend(Friend x) => new object[] {
				Boxers.Box_CharacterUID(x.characterUID),
				Boxers.Box_ServerTime(x.date),
		};

		public static object Box_Friend(Friend[] x) => x.Select(y => Box_Friend(y)).ToArray();

		/// <summary>
		/// Target at 0, reason at 1, identical to the overloaded form.
		/// </summary>
		public static object Box_GmsvDeclineFriendRequest(GmsvDeclineFriendRequest x) => new object[] {
				Boxers.Box_CharacterUID(x.targetCharacterUID),
				Boxers.Box_DeclineFriendRequestReason(x.reason),
		};

		public static object Box_GmsvDeclineFriendRequest(GmsvDeclineFriendRequest[] x) => x.Select(y => Box_GmsvDeclineFriendRequest(y)).ToArray();

		/// <summary>
		/// Single slot holding the match finish time.
		/// </summary>
		public static object Box_GmsvPvPMatchTimeNotifyForPartyLobby(GmsvPvPMatchTimeNotifyForPartyLobby x) => new object[] {
				Boxers.Box_ServerTime(x.matchFinishTime),
		};

		public static object Box_GmsvPvPMatchTimeNotifyForPartyLobby(GmsvPvPMatchTimeNotifyForPartyLobby[] x) => x.Select(y => Box_GmsvPvPMatchTimeNotifyForPartyLobby(y)).ToArray();

		/// <summary>
		/// Single slot holding the ready flag.
		/// </summary>
		public static object Box_GmsvReadyToStartFromPartyLobby(GmsvReadyToStartFromPartyLobby x) => new object[] {
				Boxers.Box_bool(x.ready),
		};

		public static object Box_GmsvReadyToStartFromPartyLobby(GmsvReadyToStartFromPartyLobby[] x) => x.Select(y => Box_GmsvReadyToStartFromPartyLobby(y)).ToArray();

		/// <summary>
		/// Single slot holding the result flag.
		/// </summary>
		public static object Box_GmsvResultToReadyToStartFromPartyLobby(GmsvResultToReadyToStartFromPartyLobby x) => new object[] {
				Boxers.Box_bool(x.result),
		};

		public static object Box_GmsvResultToReadyToStartFromPartyLobby(GmsvResultToReadyToStartFromPartyLobby[] x) => x.Select(y => Box_GmsvResultToReadyToStartFromPartyLobby(y)).ToArray();

		/// <summary>
		/// Three slots in the order kind, destination, notArrivedMembers. The decoders read the
		/// same indices 0, 1 and 2.
		/// </summary>
		public static object Box_GmsvResultToStartFromPartyLobby(GmsvResultToStartFromPartyLobby x) => new object[] {
				Boxers.Box_ResultStartingFromPartyLobby(x.kind),
				Boxers.Box_DestinationFromPartyLobby(x.destination),
				Boxers.Box_PlayerForInviting(x.notArrivedMembers),
		};

		public static object Box_GmsvResultToStartFromPartyLobby(GmsvResultToStartFromPartyLobby[] x) => x.Select(y => Box_GmsvResultToStartFromPartyLobby(y)).ToArray();

		/// <summary>
		/// Produces the nested [[request]] shape that Unbox_GmsvSendFriendRequest unpacks with
		/// a[0].
		/// </summary>
		public static object Box_GmsvSendFriendRequest(GmsvSendFriendRequest x) => new object[] {
				Boxers.Box_FriendRequest(x.detail),
		};

		public static object Box_GmsvSendFriendRequest(GmsvSendFriendRequest[] x) => x.Select(y => Box_GmsvSendFriendRequest(y)).ToArray();

		/// <summary>
		/// Result first and the nested request second. The decoders read a[0] as the result and
		/// a[1] as the request.
		/// </summary>
		public static object Box_GmsvSendFriendRequestResult(GmsvSendFriendRequestResult x) => new object[] {
				Boxers.Box_SendFriendRequestResult(x.result),
				Boxers.Box_FriendRequest(x.detail),
		};

		public static object Box_GmsvSendFriendRequestResult(GmsvSendFriendRequestResult[] x) => x.Select(y => Box_GmsvSendFriendRequestResult(y)).ToArray();

		/// <summary>
		/// Three slots: destination, the members as produced by Box_t_LobbyMember, and the
		/// isPartyLobby flag.
		/// </summary>
		public static object Box_GmsvpartyLobbyMemberStatus(GmsvpartyLobbyMemberStatus x) => new object[] {
				Boxers.Box_DestinationFromPartyLobby(x.destination),
				Boxers.Box_t_LobbyMember(x.members),
				Boxers.Box_bool(x.isPartyLobby),
		};

		public static object Box_GmsvpartyLobbyMemberStatus(GmsvpartyLobbyMemberStatus[] x) => x.Select(y => Box_GmsvpartyLobbyMemberStatus(y)).ToArray();

		/// <summary>
		/// Two slots: characterUID, relation.
		/// </summary>
		public static object Box_RelationInfo(RelationInfo x) => new object[] {
				Boxers.Box_CharacterUID(x.characterUID),
				Boxers.Box_Relation(x.relation),
		};

		/// <summary>
		/// Produces an empty object[] for an empty input array.
		/// </summary>
		public static object Box_RelationInfo(RelationInfo[] x) => x.Select(y => Box_RelationInfo(y)).ToArray();

		/// <summary>
		/// Reads slots by fixed index 0 to 4, so the decoded array must have at least five entries.
		/// Any entries past index 4 are ignored.
		/// </summary>
		public static void Unbox(out FriendListElement x, IDecoded o)
		{
			// The instance is created first so that each field can then be filled in place through
			// an out argument.
			x = new FriendListElement();
			// Decodes o once as an array. Every field below indexes into this one result.
			var a = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.characterUID, a[0]);
			Boxers.Unbox_Relation(out x.relation, a[1]);
			Boxers.Unbox_bool(out x.isOnline, a[2]);
			Boxers.Unbox_ServerTime(out x.lastOnlineTime, a[3]);
			// Two ServerTime slots sit next to each other. Index 3 is the last-online time and
			// index 4 the request date, which can only be told apart by position.
			Boxers.Unbox_ServerTime(out x.requestDate, a[4]);
		}

		/// <summary>
		/// Sizes the result from the decoded length. An empty decoded array gives a zero-length
		/// array, and the loop fills one record per slot.
		/// </summary>
		public static void Unbox(out FriendListElement[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			// Allocated before the loop, so every index is written exactly once by the element
			// call.
			x = new FriendListElement[a.Length];
			// Each element is itself a nested array, decoded by the suffixed single-record
			// overload.
			for (int i = 0; i < a.Length; ++i)
				Unbox_FriendListElement(out x[i], a[i]);
		}

		/// <summary>
		/// Expects four slots: sender, receiver, message, date.
		/// </summary>
		public static void Unbox(out FriendRequest x, IDecoded o)
		{
			x = new FriendRequest();
			var a = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.sender, a[0]);
			Boxers.Unbox_CharacterUID(out x.receiver, a[1]);
			// The message is the only string field, at index 2. Its handling of empty or absent
			// text rests with Unbox_string.
			Boxers.Unbox_string(out x.message, a[2]);
			Boxers.Unbox_ServerTime(out x.date, a[3]);
		}

		/// <summary>
		/// Builds one FriendRequest per decoded element, in input order.
		/// </summary>
		public static void Unbox(out FriendRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new FriendRequest[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_FriendRequest(out x[i], a[i]);
		}

		/// <summary>
		/// Expects two slots: characterUID and date.
		/// </summary>
		public static void Unbox(out Friend x, IDecoded o)
		{
			x = new Friend();
			var a = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.characterUID, a[0]);
			Boxers.Unbox_ServerTime(out x.date, a[1]);
		}

		/// <summary>
		/// Array length follows the decoded element count.
		/// </summary>
		public static void Unbox(out Friend[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new Friend[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_Friend(out x[i], a[i]);
		}

		/// <summary>
		/// Expects two slots: target character at 0, reason at 1.
		/// </summary>
		public static void Unbox(out GmsvDeclineFriendRequest x, IDecoded o)
		{
			x = new GmsvDeclineFriendRequest();
			var a = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.targetCharacterUID, a[0]);
			Boxers.Unbox_DeclineFriendRequestReason(out x.reason, a[1]);
		}

		/// <summary>
		/// Delegates each element to the suffixed decoder.
		/// </summary>
		public static void Unbox(out GmsvDeclineFriendRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvDeclineFriendRequest[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GmsvDeclineFriendRequest(out x[i], a[i]);
		}

		/// <summary>
		/// Reads three slots. The first two are laid out like a plain decline message, followed by
		/// the result at index 2.
		/// </summary>
		public static void Unbox(out GmsvDeclineFriendRequestResult x, IDecoded o)
		{
			x = new GmsvDeclineFriendRequestResult();
			var a = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.targetCharacterUID, a[0]);
			Boxers.Unbox_DeclineFriendRequestReason(out x.reason, a[1]);
			// Index 2 exists only in the result form of the decline message.
			Boxers.Unbox_DeclineFriendRequestResult(out x.result, a[2]);
		}

		/// <summary>
		/// Each element is decoded through Unbox_GmsvDeclineFriendRequestResult, so the three-slot
		/// rule holds per element.
		/// </summary>
		public static void Unbox(out GmsvDeclineFriendRequestResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvDeclineFriendRequestResult[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GmsvDeclineFriendRequestResult(out x[i], a[i]);
		}

		/// <summary>
		/// A single slot at index 0 holds the match finish time.
		/// </summary>
		public static void Unbox(out GmsvPvPMatchTimeNotifyForPartyLobby x, IDecoded o)
		{
			x = new GmsvPvPMatchTimeNotifyForPartyLobby();
			var a = o.UnboxArray();
			Boxers.Unbox_ServerTime(out x.matchFinishTime, a[0]);
		}

		/// <summary>
		/// Array length follows the decoded element count.
		/// </summary>
		public static void Unbox(out GmsvPvPMatchTimeNotifyForPartyLobby[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvPvPMatchTimeNotifyForPartyLobby[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GmsvPvPMatchTimeNotifyForPartyLobby(out x[i], a[i]);
		}

		/// <summary>
		/// Expects a one-slot array holding the ready flag.
		/// </summary>
		public static void Unbox(out GmsvReadyToStartFromPartyLobby x, IDecoded o)
		{
			x = new GmsvReadyToStartFromPartyLobby();
			var a = o.UnboxArray();
			Boxers.Unbox_bool(out x.ready, a[0]);
		}

		/// <summary>
		/// Delegates each element to the suffixed decoder.
		/// </summary>
		public static void Unbox(out GmsvReadyToStartFromPartyLobby[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvReadyToStartFromPartyLobby[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GmsvReadyToStartFromPartyLobby(out x[i], a[i]);
		}

		/// <summary>
		/// Expects a one-slot array holding the result flag.
		/// </summary>
		public static void Unbox(out GmsvResultToReadyToStartFromPartyLobby x, IDecoded o)
		{
			x = new GmsvResultToReadyToStartFromPartyLobby();
			var a = o.UnboxArray();
			Boxers.Unbox_bool(out x.result, a[0]);
		}

		/// <summary>
		/// Array length follows the decoded element count.
		/// </summary>
		public static void Unbox(out GmsvResultToReadyToStartFromPartyLobby[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvResultToReadyToStartFromPartyLobby[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GmsvResultToReadyToStartFromPartyLobby(out x[i], a[i]);
		}

		/// <summary>
		/// Reads kind, destination and notArrivedMembers from indices 0, 1 and 2, the order the
		/// boxers write them.
		/// </summary>
		public static void Unbox(out GmsvResultToStartFromPartyLobby x, IDecoded o)
		{
			x = new GmsvResultToStartFromPartyLobby();
			var a = o.UnboxArray();
			Boxers.Unbox_ResultStartingFromPartyLobby(out x.kind, a[0]);
			Boxers.Unbox_DestinationFromPartyLobby(out x.destination, a[1]);
			// Decoding of notArrivedMembers is left entirely to Unbox_PlayerForInviting.
			Boxers.Unbox_PlayerForInviting(out x.notArrivedMembers, a[2]);
		}

		/// <summary>
		/// Each element is decoded through the suffixed single-record overload.
		/// </summary>
		public static void Unbox(out GmsvResultToStartFromPartyLobby[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvResultToStartFromPartyLobby[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GmsvResultToStartFromPartyLobby(out x[i], a[i]);
		}

		/// <summary>
		/// The outer array carries one slot, and that slot is itself the four-slot request.
		/// </summary>
		public static void Unbox(out GmsvSendFriendRequest x, IDecoded o)
		{
			x = new GmsvSendFriendRequest();
			var a = o.UnboxArray();
			// Unbox_FriendRequest then calls UnboxArray on a[0], which unwraps the inner level of
			// nesting.
			Boxers.Unbox_FriendRequest(out x.detail, a[0]);
		}

		/// <summary>
		/// Array length follows the decoded element count.
		/// </summary>
		public static void Unbox(out GmsvSendFriendRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvSendFriendRequest[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GmsvSendFriendRequest(out x[i], a[i]);
		}

		/// <summary>
		/// Index 0 is the result. Index 1 is the nested request, decoded by Unbox_FriendRequest.
		/// </summary>
		public static void Unbox(out GmsvSendFriendRequestResult x, IDecoded o)
		{
			x = new GmsvSendFriendRequestResult();
			var a = o.UnboxArray();
			Boxers.Unbox_SendFriendRequestResult(out x.result, a[0]);
			Boxers.Unbox_FriendRequest(out x.detail, a[1]);
		}

		/// <summary>
		/// Delegates each element to the suffixed decoder.
		/// </summary>
		public static void Unbox(out GmsvSendFriendRequestResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvSendFriendRequestResult[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GmsvSendFriendRequestResult(out x[i], a[i]);
		}

		/// <summary>
		/// Expects two slots: characterUID, relation.
		/// </summary>
		public static void Unbox(out RelationInfo x, IDecoded o)
		{
			x = new RelationInfo();
			var a = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.characterUID, a[0]);
			Boxers.Unbox_Relation(out x.relation, a[1]);
		}

		/// <summary>
		/// Array length follows the decoded element count.
		/// </summary>
		public static void Unbox(out RelationInfo[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new RelationInfo[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_RelationInfo(out x[i], a[i]);
		}

		/// <summary>
		/// Same five-slot decode as the overloaded form. The array decoders in this class call this
		/// suffixed version for each element.
		/// </summary>
		public static void Unbox_FriendListElement(out FriendListElement x, IDecoded o)
		{
			x = new FriendListElement();
			var a = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.characterUID, a[0]);
			Boxers.Unbox_Relation(out x.relation, a[1]);
			Boxers.Unbox_bool(out x.isOnline, a[2]);
			Boxers.Unbox_ServerTime(out x.lastOnlineTime, a[3]);
			Boxers.Unbox_ServerTime(out x.requestDate, a[4]);
		}

		/// <summary>
		/// Calls the single-record overload of its own name for each slot.
		/// </summary>
		public static void Unbox_FriendListElement(out FriendListElement[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new FriendListElement[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_FriendListElement(out x[i], a[i]);
		}

		/// <summary>
		/// The shared request decoder: both send-request messages reach it for their detail slot.
		/// </summary>
		public static void Unbox_FriendRequest(out FriendRequest x, IDecoded o)
		{
			x = new FriendRequest();
			var a = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.sender, a[0]);
			Boxers.Unbox_CharacterUID(out x.receiver, a[1]);
			Boxers.Unbox_string(out x.message, a[2]);
			Boxers.Unbox_ServerTime(out x.date, a[3]);
		}

		/// <summary>
		/// Decodes each slot as a four-field request.
		/// </summary>
		public static void Unbox_FriendRequest(out FriendRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new FriendRequest[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_FriendRequest(out x[i], a[i]);
		}

		/// <summary>
		/// Two slots: characterUID then date.
		/// </summary>
		public static void Unbox_Friend(out Friend x, IDecoded o)
		{
			x = new Friend();
			var a = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.characterUID, a[0]);
			Boxers.Unbox_ServerTime(out x.date, a[1]);
		}

		/// <summary>
		/// Array length follows the decoded element count.
		/// </summary>
		public static void Unbox_Friend(out Friend[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new Friend[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_Friend(out x[i], a[i]);
		}

		/// <summary>
		/// Target at 0, reason at 1.
		/// </summary>
		public static void Unbox_GmsvDeclineFriendRequest(out GmsvDeclineFriendRequest x, IDecoded o)
		{
			x = new GmsvDeclineFriendRequest();
			var a = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.targetCharacterUID, a[0]);
			Boxers.Unbox_DeclineFriendRequestReason(out x.reason, a[1]);
		}

		/// <summary>
		/// Calls the single-record overload of its own name for each slot.
		/// </summary>
		public static void Unbox_GmsvDeclineFriendRequest(out GmsvDeclineFriendRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvDeclineFriendRequest[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GmsvDeclineFriendRequest(out x[i], a[i]);
		}

		/// <summary>
		/// Three slots: target, reason, result. Called per element by the overloaded array decoder.
		/// </summary>
		public static void Unbox_GmsvDeclineFriendRequestResult(out GmsvDeclineFriendRequestResult x, IDecoded o)
		{
			x = new GmsvDeclineFriendRequestResult();
			var a = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.targetCharacterUID, a[0]);
			Boxers.Unbox_DeclineFriendRequestReason(out x.reason, a[1]);
			Boxers.Unbox_DeclineFriendRequestResult(out x.result, a[2]);
		}

		/// <summary>
		/// Reads the finish time from index 0.
		/// </summary>
		public static void Unbox_GmsvPvPMatchTimeNotifyForPartyLobby(out GmsvPvPMatchTimeNotifyForPartyLobby x, IDecoded o)
		{
			x = new GmsvPvPMatchTimeNotifyForPartyLobby();
			var a = o.UnboxArray();
			Boxers.Unbox_ServerTime(out x.matchFinishTime, a[0]);
		}

		/// <summary>
		/// Calls the single-record overload of its own name for each slot.
		/// </summary>
		public static void Unbox_GmsvPvPMatchTimeNotifyForPartyLobby(out GmsvPvPMatchTimeNotifyForPartyLobby[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvPvPMatchTimeNotifyForPartyLobby[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GmsvPvPMatchTimeNotifyForPartyLobby(out x[i], a[i]);
		}

		/// <summary>
		/// Reads the ready flag from index 0.
		/// </summary>
		public static void Unbox_GmsvReadyToStartFromPartyLobby(out GmsvReadyToStartFromPartyLobby x, IDecoded o)
		{
			x = new GmsvReadyToStartFromPartyLobby();
			var a = o.UnboxArray();
			Boxers.Unbox_bool(out x.ready, a[0]);
		}

		/// <summary>
		/// Array length follows the decoded element count.
		/// </summary>
		public static void Unbox_GmsvReadyToStartFromPartyLobby(out GmsvReadyToStartFromPartyLobby[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvReadyToStartFromPartyLobby[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GmsvReadyToStartFromPartyLobby(out x[i], a[i]);
		}

		/// <summary>
		/// Reads the result flag from index 0.
		/// </summary>
		public static void Unbox_GmsvResultToReadyToStartFromPartyLobby(out GmsvResultToReadyToStartFromPartyLobby x, IDecoded o)
		{
			x = new GmsvResultToReadyToStartFromPartyLobby();
			var a = o.UnboxArray();
			Boxers.Unbox_bool(out x.result, a[0]);
		}

		/// <summary>
		/// Calls the single-record overload of its own name for each slot.
		/// </summary>
		public static void Unbox_GmsvResultToReadyToStartFromPartyLobby(out GmsvResultToReadyToStartFromPartyLobby[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvResultToReadyToStartFromPartyLobby[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GmsvResultToReadyToStartFromPartyLobby(out x[i], a[i]);
		}

		/// <summary>
		/// Index order matches Box_GmsvResultToStartFromPartyLobby: kind, destination,
		/// notArrivedMembers.
		/// </summary>
		public static void Unbox_GmsvResultToStartFromPartyLobby(out GmsvResultToStartFromPartyLobby x, IDecoded o)
		{
			x = new GmsvResultToStartFromPartyLobby();
			var a = o.UnboxArray();
			Boxers.Unbox_ResultStartingFromPartyLobby(out x.kind, a[0]);
			Boxers.Unbox_DestinationFromPartyLobby(out x.destination, a[1]);
			Boxers.Unbox_PlayerForInviting(out x.notArrivedMembers, a[2]);
		}

		/// <summary>
		/// Array length follows the decoded element count.
		/// </summary>
		public static void Unbox_GmsvResultToStartFromPartyLobby(out GmsvResultToStartFromPartyLobby[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvResultToStartFromPartyLobby[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GmsvResultToStartFromPartyLobby(out x[i], a[i]);
		}

		/// <summary>
		/// Unwraps the one-slot outer array and decodes the nested request held there.
		/// </summary>
		public static void Unbox_GmsvSendFriendRequest(out GmsvSendFriendRequest x, IDecoded o)
		{
			x = new GmsvSendFriendRequest();
			var a = o.UnboxArray();
			Boxers.Unbox_FriendRequest(out x.detail, a[0]);
		}

		/// <summary>
		/// Calls the single-record overload of its own name for each slot.
		/// </summary>
		public static void Unbox_GmsvSendFriendRequest(out GmsvSendFriendRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvSendFriendRequest[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GmsvSendFriendRequest(out x[i], a[i]);
		}

		/// <summary>
		/// Result at 0, nested request at 1.
		/// </summary>
		public static void Unbox_GmsvSendFriendRequestResult(out GmsvSendFriendRequestResult x, IDecoded o)
		{
			x = new GmsvSendFriendRequestResult();
			var a = o.UnboxArray();
			Boxers.Unbox_SendFriendRequestResult(out x.result, a[0]);
			Boxers.Unbox_FriendRequest(out x.detail, a[1]);
		}

		/// <summary>
		/// Array length follows the decoded element count.
		/// </summary>
		public static void Unbox_GmsvSendFriendRequestResult(out GmsvSendFriendRequestResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvSendFriendRequestResult[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GmsvSendFriendRequestResult(out x[i], a[i]);
		}

		/// <summary>
		/// Reads characterUID from index 0 and relation from index 1.
		/// </summary>
		public static void Unbox_RelationInfo(out RelationInfo x, IDecoded o)
		{
			x = new RelationInfo();
			var a = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.characterUID, a[0]);
			Boxers.Unbox_Relation(out x.relation, a[1]);
		}

		/// <summary>
		/// An empty decoded array yields an empty RelationInfo array.
		/// </summary>
		public static void Unbox_RelationInfo(out RelationInfo[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new RelationInfo[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_RelationInfo(out x[i], a[i]);
		}
	}
}
