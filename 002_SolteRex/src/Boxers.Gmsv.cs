/*
 * Converts mail, greeting-point and party-lobby invitation messages between their typed form and a
 * positional object-array form. Each Box method builds an object[] with one entry per field in a
 * fixed order and hands each field to a Box_ helper for that field's type, so nested messages
 * become nested arrays. Message arrays become arrays of boxed elements through LINQ Select. Each
 * Unbox method calls UnboxArray on an IDecoded and reads fields back by index into a new instance
 * through out parameters. Positions are the only link between the two sides, so a type's Box and
 * Unbox field order must agree.
 */
using System.Linq;
namespace SolteRex {
	public static partial class Boxers {
		#region GmsvDeleteMailRequest
		/// <summary>
		/// Boxes each request through Box_GmsvDeleteMailRequest and gathers the results into an
		/// object[]. An empty input gives an empty array, and a null input makes Select throw
		/// ArgumentNullException.
		/// </summary>
		public static object Box(GmsvDeleteMailRequest[] x) => x.Select(y => (object)Box_GmsvDeleteMailRequest(y)).ToArray();

		/// <summary>
		/// The boxed request is a one-element array whose position 0 holds mailID as produced by
		/// Box_MailID, so a decoder of this request has to read the id from index 0.
		/// </summary>
		public static object Box_GmsvDeleteMailRequest(GmsvDeleteMailRequest x) =>
			(object)new object[] { /* GmsvDeleteMailRequest */
				Box_MailID(x.mailID)
			};

		/// <summary>
		/// Gives the same result as Box(GmsvDeleteMailRequest[]) under a name that states the
		/// element type.
		/// </summary>
		public static object Box_GmsvDeleteMailRequest(GmsvDeleteMailRequest[] x) => x.Select(y => (object)Box_GmsvDeleteMailRequest(y)).ToArray();
		#endregion

		#region GmsvDeleteMailResult
		/// <summary>
		/// Starts from a new instance so the out parameter is assigned before any field is filled,
		/// then sets success from position 0 of the decoded array. The decoded array must hold at
		/// least one element, and anything after position 0 is ignored.
		/// </summary>
		public static void Unbox(out GmsvDeleteMailResult x, IDecoded o) {
			x = new GmsvDeleteMailResult();
			var y = o.UnboxArray();
			Unbox_bool(out x.success, y[0]);
		}

		/// <summary>
		/// Sizes the result to the decoded array's length and decodes element i from y[i] straight
		/// into slot i through out. For example, a decoded array of three entries gives three
		/// results in the same order, and a length of 0 gives an empty result.
		/// </summary>
		public static void Unbox(out GmsvDeleteMailResult[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new GmsvDeleteMailResult[y.Length];
			for(int i = 0; i < y.Length; i++)
				Unbox_GmsvDeleteMailResult(out x[i], y[i]);
		}

		/// <summary>
		/// Same steps as Unbox(out GmsvDeleteMailResult, IDecoded); both array readers call this
		/// named form once per element.
		/// </summary>
		public static void Unbox_GmsvDeleteMailResult(out GmsvDeleteMailResult x, IDecoded o) {
			x = new GmsvDeleteMailResult();
			var y = o.UnboxArray();
			Unbox_bool(out x.success, y[0]);
		}

		/// <summary>
		/// Behaves like the Unbox array overload above, sizing the output from y.Length and filling
		/// it element by element.
		/// </summary>
		public static void Unbox_GmsvDeleteMailResult(out GmsvDeleteMailResult[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new GmsvDeleteMailResult[y.Length];
			for (int i = 0; i < y.Length; i++)
				Unbox_GmsvDeleteMailResult(out x[i], y[i]);
		}

		/// <summary>
		/// Writes success at position 0, the index both single-value Unbox methods read it from.
		/// </summary>
		public static object Box(GmsvDeleteMailResult x) =>
			(object)new object[] { /* GmsvDeleteMailResult */
				Box_bool(x.success)
			};

		/// <summary>
		/// Each element goes through Box_GmsvDeleteMailResult, so the outer array holds one
		/// one-element array per result: two results box to [[a], [b]].
		/// </summary>
		public static object Box(GmsvDeleteMailResult[] x) => x.Select(y => (object)Box_GmsvDeleteMailResult(y)).ToArray();

		public static object Box_GmsvDeleteMailResult(GmsvDeleteMailResult x) =>
			(object)new object[] { /* GmsvDeleteMailResult */
				Box_bool(x.success)
			};

		public static object Box_GmsvDeleteMailResult(GmsvDeleteMailResult[] x) => x.Select(y => (object)Box_GmsvDeleteMailResult(y)).ToArray();
		#endregion

		#region GmsvCheckHasAnyUnreadMailsRequest
		/// <summary>
		/// This request has no fields in its boxed layout, so no position of the decoded array is
		/// read and the output is just a new instance.
		/// </summary>
		public static void Unbox(out GmsvCheckHasAnyUnreadMailsRequest x, IDecoded o) {
			x = new GmsvCheckHasAnyUnreadMailsRequest();
			var y = o.UnboxArray();
		}

		/// <summary>
		/// Decodes one empty request per element of the decoded array, so the result length equals
		/// the number of entries received.
		/// </summary>
		public static void Unbox(out GmsvCheckHasAnyUnreadMailsRequest[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new GmsvCheckHasAnyUnreadMailsRequest[y.Length];
			for(int i = 0; i < y.Length; i++)
				Unbox_GmsvCheckHasAnyUnreadMailsRequest(out x[i], y[i]);
		}

		public static void Unbox_GmsvCheckHasAnyUnreadMailsRequest(out GmsvCheckHasAnyUnreadMailsRequest x, IDecoded o) {
			x = new GmsvCheckHasAnyUnreadMailsRequest();
			var y = o.UnboxArray();
		}

		public static void Unbox_GmsvCheckHasAnyUnreadMailsRequest(out GmsvCheckHasAnyUnreadMailsRequest[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new GmsvCheckHasAnyUnreadMailsRequest[y.Length];
			for (int i = 0; i < y.Length; i++)
				Unbox_GmsvCheckHasAnyUnreadMailsRequest(out x[i], y[i]);
		}

		/// <summary>
		/// With no fields, the boxed form is a zero-length array; the matching Unbox methods read
		/// no positions from it.
		/// </summary>
		public static object Box(GmsvCheckHasAnyUnreadMailsRequest x) =>
			(object)new object[0];

		/// <summary>
		/// Boxes each request as its own zero-length array, so two requests give [[], []].
		/// </summary>
		public static object Box(GmsvCheckHasAnyUnreadMailsRequest[] x) => x.Select(y => (object)Box_GmsvCheckHasAnyUnreadMailsRequest(y)).ToArray();

		public static object Box_GmsvCheckHasAnyUnreadMailsRequest(GmsvCheckHasAnyUnreadMailsRequest x) =>
			(object)new object[0];

		public static object Box_GmsvCheckHasAnyUnreadMailsRequest(GmsvCheckHasAnyUnreadMailsRequest[] x) => x.Select(y => (object)Box_GmsvCheckHasAnyUnreadMailsRequest(y)).ToArray();
		#endregion

		#region GmsvCheckHasAnyUnreadMailsResult
		/// <summary>
		/// Reads hasAnyUnreadMails from position 0, so the decoded array needs at least one
		/// element.
		/// </summary>
		public static void Unbox(out GmsvCheckHasAnyUnreadMailsResult x, IDecoded o) {
			x = new GmsvCheckHasAnyUnreadMailsResult();
			var y = o.UnboxArray();
			Unbox_bool(out x.hasAnyUnreadMails, y[0]);
		}

		/// <summary>
		/// Element i of the result comes from y[i] via Unbox_GmsvCheckHasAnyUnreadMailsResult,
		/// keeping input order.
		/// </summary>
		public static void Unbox(out GmsvCheckHasAnyUnreadMailsResult[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new GmsvCheckHasAnyUnreadMailsResult[y.Length];
			for(int i = 0; i < y.Length; i++)
				Unbox_GmsvCheckHasAnyUnreadMailsResult(out x[i], y[i]);
		}

		public static void Unbox_GmsvCheckHasAnyUnreadMailsResult(out GmsvCheckHasAnyUnreadMailsResult x, IDecoded o) {
			x = new GmsvCheckHasAnyUnreadMailsResult();
			var y = o.UnboxArray();
			Unbox_bool(out x.hasAnyUnreadMails, y[0]);
		}

		public static void Unbox_GmsvCheckHasAnyUnreadMailsResult(out GmsvCheckHasAnyUnreadMailsResult[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new GmsvCheckHasAnyUnreadMailsResult[y.Length];
			for (int i = 0; i < y.Length; i++)
				Unbox_GmsvCheckHasAnyUnreadMailsResult(out x[i], y[i]);
		}

		/// <summary>
		/// The flag sits at position 0, matching the index the Unbox methods above read.
		/// </summary>
		public static object Box(GmsvCheckHasAnyUnreadMailsResult x) =>
			(object)new object[] { /* GmsvCheckHasAnyUnreadMailsResult */
				Box_bool(x.hasAnyUnreadMails)
			};

		public static object Box(GmsvCheckHasAnyUnreadMailsResult[] x) => x.Select(y => (object)Box_GmsvCheckHasAnyUnreadMailsResult(y)).ToArray();

		public static object Box_GmsvCheckHasAnyUnreadMailsResult(GmsvCheckHasAnyUnreadMailsResult x) =>
			(object)new object[] { /* GmsvCheckHasAnyUnreadMailsResult */
				Box_bool(x.hasAnyUnreadMails)
			};

		public static object Box_GmsvCheckHasAnyUnreadMailsResult(GmsvCheckHasAnyUnreadMailsResult[] x) => x.Select(y => (object)Box_GmsvCheckHasAnyUnreadMailsResult(y)).ToArray();
		#endregion

		#region GmsvRequestGreetingPoint
		/// <summary>
		/// Carries no fields: the instance is created and returned without reading any position.
		/// </summary>
		public static void Unbox(out GmsvRequestGreetingPoint x, IDecoded o) {
			x = new GmsvRequestGreetingPoint();
			var y = o.UnboxArray();
		}

		/// <summary>
		/// The result length equals the decoded array's length, each slot holding a fresh
		/// field-less instance.
		/// </summary>
		public static void Unbox(out GmsvRequestGreetingPoint[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new GmsvRequestGreetingPoint[y.Length];
			for(int i = 0; i < y.Length; i++)
				Unbox_GmsvRequestGreetingPoint(out x[i], y[i]);
		}

		public static void Unbox_GmsvRequestGreetingPoint(out GmsvRequestGreetingPoint x, IDecoded o) {
			x = new GmsvRequestGreetingPoint();
			var y = o.UnboxArray();
		}

		public static void Unbox_GmsvRequestGreetingPoint(out GmsvRequestGreetingPoint[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new GmsvRequestGreetingPoint[y.Length];
			for (int i = 0; i < y.Length; i++)
				Unbox_GmsvRequestGreetingPoint(out x[i], y[i]);
		}

		/// <summary>
		/// A zero-length array is the whole boxed form of this request.
		/// </summary>
		public static object Box(GmsvRequestGreetingPoint x) =>
			(object)new object[0];

		public static object Box(GmsvRequestGreetingPoint[] x) => x.Select(y => (object)Box_GmsvRequestGreetingPoint(y)).ToArray();

		public static object Box_GmsvRequestGreetingPoint(GmsvRequestGreetingPoint x) =>
			(object)new object[0];

		public static object Box_GmsvRequestGreetingPoint(GmsvRequestGreetingPoint[] x) => x.Select(y => (object)Box_GmsvRequestGreetingPoint(y)).ToArray();
		#endregion

		#region GmsvGreetingPoint
		/// <summary>
		/// The single field point is decoded from position 0 by Unbox_GreetingPoint, so its inner
		/// layout is set by that helper rather than here.
		/// </summary>
		public static void Unbox(out GmsvGreetingPoint x, IDecoded o) {
			x = new GmsvGreetingPoint();
			var y = o.UnboxArray();
			Unbox_GreetingPoint(out x.point, y[0]);
		}

		public static void Unbox(out GmsvGreetingPoint[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new GmsvGreetingPoint[y.Length];
			for(int i = 0; i < y.Length; i++)
				Unbox_GmsvGreetingPoint(out x[i], y[i]);
		}

		public static void Unbox_GmsvGreetingPoint(out GmsvGreetingPoint x, IDecoded o) {
			x = new GmsvGreetingPoint();
			var y = o.UnboxArray();
			Unbox_GreetingPoint(out x.point, y[0]);
		}

		public static void Unbox_GmsvGreetingPoint(out GmsvGreetingPoint[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new GmsvGreetingPoint[y.Length];
			for (int i = 0; i < y.Length; i++)
				Unbox_GmsvGreetingPoint(out x[i], y[i]);
		}

		/// <summary>
		/// Wraps the boxed greeting point in a one-element array, giving [boxedPoint], which is
		/// what the Unbox methods index at 0.
		/// </summary>
		public static object Box(GmsvGreetingPoint x) =>
			(object)new object[] { /* GmsvGreetingPoint */
				Box_GreetingPoint(x.point)
			};

		public static object Box(GmsvGreetingPoint[] x) => x.Select(y => (object)Box_GmsvGreetingPoint(y)).ToArray();

		public static object Box_GmsvGreetingPoint(GmsvGreetingPoint x) =>
			(object)new object[] { /* GmsvGreetingPoint */
				Box_GreetingPoint(x.point)
			};

		public static object Box_GmsvGreetingPoint(GmsvGreetingPoint[] x) => x.Select(y => (object)Box_GmsvGreetingPoint(y)).ToArray();
		#endregion

		#region DestinationFromPartyLobby
		/// <summary>
		/// Reads mapId from position 0 and dungeonId from position 1, so the decoded array needs at
		/// least two elements. Swapping these indexes without also swapping the Box side would put
		/// each id into the other's field.
		/// </summary>
		public static void Unbox(out DestinationFromPartyLobby x, IDecoded o) {
			x = new DestinationFromPartyLobby();
			var y = o.UnboxArray();
			Unbox_MapId(out x.mapId, y[0]);
			Unbox_DungeonId(out x.dungeonId, y[1]);
		}

		/// <summary>
		/// Decodes each entry as a two-element destination, so every inner array needs both
		/// positions.
		/// </summary>
		public static void Unbox(out DestinationFromPartyLobby[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new DestinationFromPartyLobby[y.Length];
			for(int i = 0; i < y.Length; i++)
				Unbox_DestinationFromPartyLobby(out x[i], y[i]);
		}

		public static void Unbox_DestinationFromPartyLobby(out DestinationFromPartyLobby x, IDecoded o) {
			x = new DestinationFromPartyLobby();
			var y = o.UnboxArray();
			Unbox_MapId(out x.mapId, y[0]);
			Unbox_DungeonId(out x.dungeonId, y[1]);
		}

		public static void Unbox_DestinationFromPartyLobby(out DestinationFromPartyLobby[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new DestinationFromPartyLobby[y.Length];
			for (int i = 0; i < y.Length; i++)
				Unbox_DestinationFromPartyLobby(out x[i], y[i]);
		}

		/// <summary>
		/// The order here, mapId then dungeonId, is the order the Unbox methods above index by: a
		/// value boxes to [mapId, dungeonId].
		/// </summary>
		public static object Box(DestinationFromPartyLobby x) =>
			(object)new object[] { /* DestinationFromPartyLobby */
				Box_MapId(x.mapId),
				Box_DungeonId(x.dungeonId)
			};

		public static object Box(DestinationFromPartyLobby[] x) => x.Select(y => (object)Box_DestinationFromPartyLobby(y)).ToArray();

		public static object Box_DestinationFromPartyLobby(DestinationFromPartyLobby x) =>
			(object)new object[] { /* DestinationFromPartyLobby */
				Box_MapId(x.mapId),
				Box_DungeonId(x.dungeonId)
			};

		public static object Box_DestinationFromPartyLobby(DestinationFromPartyLobby[] x) => x.Select(y => (object)Box_DestinationFromPartyLobby(y)).ToArray();
		#endregion

		#region PlayerForInviting
		/// <summary>
		/// Four positional fields: 0 is player, 1 name, 2 level and 3 classType. For example, a
		/// boxed value [uid, name, level, cls] gives name from index 1, and the decoded array needs
		/// at least four elements.
		/// </summary>
		public static void Unbox(out PlayerForInviting x, IDecoded o) {
			x = new PlayerForInviting();
			var y = o.UnboxArray();
			Unbox_CharacterUID(out x.player, y[0]);
			Unbox_string(out x.name, y[1]);
			Unbox_CharacterLevel(out x.level, y[2]);
			Unbox_e_Class(out x.classType, y[3]);
		}

		/// <summary>
		/// Each element of the decoded array must itself be a four-entry array, because
		/// Unbox_PlayerForInviting indexes 0 through 3.
		/// </summary>
		public static void Unbox(out PlayerForInviting[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new PlayerForInviting[y.Length];
			for(int i = 0; i < y.Length; i++)
				Unbox_PlayerForInviting(out x[i], y[i]);
		}

		public static void Unbox_PlayerForInviting(out PlayerForInviting x, IDecoded o) {
			x = new PlayerForInviting();
			var y = o.UnboxArray();
			Unbox_CharacterUID(out x.player, y[0]);
			Unbox_string(out x.name, y[1]);
			Unbox_CharacterLevel(out x.level, y[2]);
			Unbox_e_Class(out x.classType, y[3]);
		}

		public static void Unbox_PlayerForInviting(out PlayerForInviting[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new PlayerForInviting[y.Length];
			for (int i = 0; i < y.Length; i++)
				Unbox_PlayerForInviting(out x[i], y[i]);
		}

		/// <summary>
		/// Writes the four fields in the same 0 to 3 order the Unbox methods read; this is also the
		/// inner layout used at position 2 of InvitationInformation.
		/// </summary>
		public static object Box(PlayerForInviting x) =>
			(object)new object[] { /* PlayerForInviting */
				Box_CharacterUID(x.player),
				Box_string(x.name),
				Box_CharacterLevel(x.level),
				Box_e_Class(x.classType)
			};

		public static object Box(PlayerForInviting[] x) => x.Select(y => (object)Box_PlayerForInviting(y)).ToArray();

		public static object Box_PlayerForInviting(PlayerForInviting x) =>
			(object)new object[] { /* PlayerForInviting */
				Box_CharacterUID(x.player),
				Box_string(x.name),
				Box_CharacterLevel(x.level),
				Box_e_Class(x.classType)
			};

		public static object Box_PlayerForInviting(PlayerForInviting[] x) => x.Select(y => (object)Box_PlayerForInviting(y)).ToArray();
		#endregion

		#region InvitationInformation
		/// <summary>
		/// Reads ten fields from positions 0 through 9, so the decoded array needs at least ten
		/// elements. Positions 2 and 7 hold nested messages: Unbox_PlayerForInviting and
		/// Unbox_DestinationFromPartyLobby call UnboxArray on their own element, so those entries
		/// must themselves be arrays with at least four and two elements.
		/// </summary>
		public static void Unbox(out InvitationInformation x, IDecoded o) {
			x = new InvitationInformation();
			var y = o.UnboxArray();
			Unbox_GameNo(out x.gmsvNo, y[0]);
			Unbox_MatchingKey(out x.key, y[1]);
			Unbox_PlayerForInviting(out x.invitingPlayer, y[2]);
			Unbox_CharacterUID(out x.invitedPlayer, y[3]);
			Unbox_string(out x.wordForInvitation, y[4]);
			Unbox_bool(out x.isFriend, y[5]);
			Unbox_bool(out x.isGuildMember, y[6]);
			Unbox_DestinationFromPartyLobby(out x.destination, y[7]);
			Unbox_ServerTime(out x.invitingTime, y[8]);
			Unbox_bool(out x.isAutomatic, y[9]);
		}

		/// <summary>
		/// Builds one InvitationInformation per decoded entry, each needing the full ten-position
		/// layout described above.
		/// </summary>
		public static void Unbox(out InvitationInformation[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new InvitationInformation[y.Length];
			for(int i = 0; i < y.Length; i++)
				Unbox_InvitationInformation(out x[i], y[i]);
		}

		public static void Unbox_InvitationInformation(out InvitationInformation x, IDecoded o) {
			x = new InvitationInformation();
			var y = o.UnboxArray();
			Unbox_GameNo(out x.gmsvNo, y[0]);
			Unbox_MatchingKey(out x.key, y[1]);
			Unbox_PlayerForInviting(out x.invitingPlayer, y[2]);
			Unbox_CharacterUID(out x.invitedPlayer, y[3]);
			Unbox_string(out x.wordForInvitation, y[4]);
			Unbox_bool(out x.isFriend, y[5]);
			Unbox_bool(out x.isGuildMember, y[6]);
			Unbox_DestinationFromPartyLobby(out x.destination, y[7]);
			Unbox_ServerTime(out x.invitingTime, y[8]);
			Unbox_bool(out x.isAutomatic, y[9]);
		}

		/// <summary>
		/// Same as the Unbox array overload for this type: length taken from y.Length, slots filled
		/// in order.
		/// </summary>
		public static void Unbox_InvitationInformation(out InvitationInformation[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new InvitationInformation[y.Length];
			for (int i = 0; i < y.Length; i++)
				Unbox_InvitationInformation(out x[i], y[i]);
		}

		/// <summary>
		/// Produces a ten-element array with nested arrays at entries 2 and 7, for example [gmsvNo,
		/// key, [player, name, level, class], invitedPlayer, word, isFriend, isGuildMember, [mapId,
		/// dungeonId], invitingTime, isAutomatic].
		/// </summary>
		public static object Box(InvitationInformation x) =>
			(object)new object[] { /* InvitationInformation */
				Box_GameNo(x.gmsvNo),
				Box_MatchingKey(x.key),
				Box_PlayerForInviting(x.invitingPlayer),
				Box_CharacterUID(x.invitedPlayer),
				Box_string(x.wordForInvitation),
				Box_bool(x.isFriend),
				Box_bool(x.isGuildMember),
				Box_DestinationFromPartyLobby(x.destination),
				Box_ServerTime(x.invitingTime),
				Box_bool(x.isAutomatic)
			};

		/// <summary>
		/// Boxes each invitation through Box_InvitationInformation, so the result is an array of
		/// ten-element arrays.
		/// </summary>
		public static object Box(InvitationInformation[] x) => x.Select(y => (object)Box_InvitationInformation(y)).ToArray();

		public static object Box_InvitationInformation(InvitationInformation x) =>
			(object)new object[] { /* InvitationInformation */
				Box_GameNo(x.gmsvNo),
				Box_MatchingKey(x.key),
				Box_PlayerForInviting(x.invitingPlayer),
				Box_CharacterUID(x.invitedPlayer),
				Box_string(x.wordForInvitation),
				Box_bool(x.isFriend),
				Box_bool(x.isGuildMember),
				Box_DestinationFromPartyLobby(x.destination),
				Box_ServerTime(x.invitingTime),
				Box_bool(x.isAutomatic)
			};

		public static object Box_InvitationInformation(InvitationInformation[] x) => x.Select(y => (object)Box_InvitationInformation(y)).ToArray();
		#endregion

		#region SendingInvitation
		/// <summary>
		/// Shares invitedPlayer, wordForInvitation and destination with InvitationInformation, but
		/// reads them from positions 0, 1 and 2 rather than 3, 4 and 7. A boxed
		/// InvitationInformation given to this method therefore would not land in the matching
		/// fields.
		/// </summary>
		public static void Unbox(out SendingInvitation x, IDecoded o) {
			x = new SendingInvitation();
			var y = o.UnboxArray();
			Unbox_CharacterUID(out x.invitedPlayer, y[0]);
			Unbox_string(out x.wordForInvitation, y[1]);
			Unbox_DestinationFromPartyLobby(out x.destination, y[2]);
		}

		/// <summary>
		/// Each decoded entry needs three positions, the last being a two-element destination
		/// array.
		/// </summary>
		public static void Unbox(out SendingInvitation[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new SendingInvitation[y.Length];
			for(int i = 0; i < y.Length; i++)
				Unbox_SendingInvitation(out x[i], y[i]);
		}

		public static void Unbox_SendingInvitation(out SendingInvitation x, IDecoded o) {
			x = new SendingInvitation();
			var y = o.UnboxArray();
			Unbox_CharacterUID(out x.invitedPlayer, y[0]);
			Unbox_string(out x.wordForInvitation, y[1]);
			Unbox_DestinationFromPartyLobby(out x.destination, y[2]);
		}

		public static void Unbox_SendingInvitation(out SendingInvitation[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new SendingInvitation[y.Length];
			for (int i = 0; i < y.Length; i++)
				Unbox_SendingInvitation(out x[i], y[i]);
		}

		/// <summary>
		/// Writes invitedPlayer, wordForInvitation and the nested destination in the same 0 to 2
		/// order, so a value boxes to [uid, word, [mapId, dungeonId]].
		/// </summary>
		public static object Box(SendingInvitation x) =>
			(object)new object[] { /* SendingInvitation */
				Box_CharacterUID(x.invitedPlayer),
				Box_string(x.wordForInvitation),
				Box_DestinationFromPartyLobby(x.destination)
			};

		public static object Box(SendingInvitation[] x) => x.Select(y => (object)Box_SendingInvitation(y)).ToArray();

		public static object Box_SendingInvitation(SendingInvitation x) =>
			(object)new object[] { /* SendingInvitation */
				Box_CharacterUID(x.invitedPlayer),
				Box_string(x.wordForInvitation),
				Box_DestinationFromPartyLobby(x.destination)
			};

		public static object Box_SendingInvitation(SendingInvitation[] x) => x.Select(y => (object)Box_SendingInvitation(y)).ToArray();
		#endregion

		#region GmsvEnterToPartyLobby
		/// <summary>
		/// The only field, key, is read from position 0 through Unbox_MatchingKey.
		/// </summary>
		public static void Unbox(out GmsvEnterToPartyLobby x, IDecoded o) {
			x = new GmsvEnterToPartyLobby();
			var y = o.UnboxArray();
			Unbox_MatchingKey(out x.key, y[0]);
		}

		/// <summary>
		/// The result length equals the decoded array's length, with each entry decoded as a
		/// one-field message.
		/// </summary>
		public static void Unbox(out GmsvEnterToPartyLobby[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new GmsvEnterToPartyLobby[y.Length];
			for(int i = 0; i < y.Length; i++)
				Unbox_GmsvEnterToPartyLobby(out x[i], y[i]);
		}

		public static void Unbox_GmsvEnterToPartyLobby(out GmsvEnterToPartyLobby x, IDecoded o) {
			x = new GmsvEnterToPartyLobby();
			var y = o.UnboxArray();
			Unbox_MatchingKey(out x.key, y[0]);
		}

		public static void Unbox_GmsvEnterToPartyLobby(out GmsvEnterToPartyLobby[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new GmsvEnterToPartyLobby[y.Length];
			for (int i = 0; i < y.Length; i++)
				Unbox_GmsvEnterToPartyLobby(out x[i], y[i]);
		}

		/// <summary>
		/// Boxes to [boxedKey], a one-element array matching the index read by the Unbox methods.
		/// </summary>
		public static object Box(GmsvEnterToPartyLobby x) =>
			(object)new object[] { /* GmsvEnterToPartyLobby */
				Box_MatchingKey(x.key)
			};

		public static object Box(GmsvEnterToPartyLobby[] x) => x.Select(y => (object)Box_GmsvEnterToPartyLobby(y)).ToArray();

		public static object Box_GmsvEnterToPartyLobby(GmsvEnterToPartyLobby x) =>
			(object)new object[] { /* GmsvEnterToPartyLobby */
				Box_MatchingKey(x.key)
			};

		public static object Box_GmsvEnterToPartyLobby(GmsvEnterToPartyLobby[] x) => x.Select(y => (object)Box_GmsvEnterToPartyLobby(y)).ToArray();
		#endregion

		#region GmsvPartyLobbyInfo
		/// <summary>
		/// Position 0 holds the matching-result reason, 1 the kicked remaining time and 2 the key.
		/// The decoded array needs at least three elements, and the Box methods below write the
		/// fields in the same order.
		/// </summary>
		public static void Unbox(out GmsvPartyLobbyInfo x, IDecoded o) {
			x = new GmsvPartyLobbyInfo();
			var y = o.UnboxArray();
			Unbox_e_MatchingResult(out x.reason, y[0]);
			Unbox_ServerTime(out x.kickedRemainingTime, y[1]);
			Unbox_MatchingKey(out x.key, y[2]);
		}

		/// <summary>
		/// Decodes each entry as a three-position lobby info, keeping input order.
		/// </summary>
		public static void Unbox(out GmsvPartyLobbyInfo[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new GmsvPartyLobbyInfo[y.Length];
			for(int i = 0; i < y.Length; i++)
				Unbox_GmsvPartyLobbyInfo(out x[i], y[i]);
		}

		public static void Unbox_GmsvPartyLobbyInfo(out GmsvPartyLobbyInfo x, IDecoded o) {
			x = new GmsvPartyLobbyInfo();
			var y = o.UnboxArray();
			Unbox_e_MatchingResult(out x.reason, y[0]);
			Unbox_ServerTime(out x.kickedRemainingTime, y[1]);
			Unbox_MatchingKey(out x.key, y[2]);
		}

		public static void Unbox_GmsvPartyLobbyInfo(out GmsvPartyLobbyInfo[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new GmsvPartyLobbyInfo[y.Length];
			for (int i = 0; i < y.Length; i++)
				Unbox_GmsvPartyLobbyInfo(out x[i], y[i]);
		}

		/// <summary>
		/// Boxes to [reason, kickedRemainingTime, key], the order the Unbox methods index by.
		/// </summary>
		public static object Box(GmsvPartyLobbyInfo x) =>
			(object)new object[] { /* GmsvPartyLobbyInfo */
				Box_e_MatchingResult(x.reason),
				Box_ServerTime(x.kickedRemainingTime),
				Box_MatchingKey(x.key)
			};

		public static object Box(GmsvPartyLobbyInfo[] x) => x.Select(y => (object)Box_GmsvPartyLobbyInfo(y)).ToArray();

		public static object Box_GmsvPartyLobbyInfo(GmsvPartyLobbyInfo x) =>
			(object)new object[] { /* GmsvPartyLobbyInfo */
				Box_e_MatchingResult(x.reason),
				Box_ServerTime(x.kickedRemainingTime),
				Box_MatchingKey(x.key)
			};

		public static object Box_GmsvPartyLobbyInfo(GmsvPartyLobbyInfo[] x) => x.Select(y => (object)Box_GmsvPartyLobbyInfo(y)).ToArray();
		#endregion

		#region GmsvRequestToPossibleInvitedGuildMembers
		/// <summary>
		/// Carries no fields, so the decoded array's contents are never indexed and a new instance
		/// is the whole result.
		/// </summary>
		public static void Unbox(out GmsvRequestToPossibleInvitedGuildMembers x, IDecoded o) {
			x = new GmsvRequestToPossibleInvitedGuildMembers();
			var y = o.UnboxArray();
		}

		/// <summary>
		/// The result length equals the decoded array's length, with one field-less instance per
		/// entry.
		/// </summary>
		public static void Unbox(out GmsvRequestToPossibleInvitedGuildMembers[] x, IDecoded o) {
			var y = o.UnboxArray();
			x = new GmsvRequestToPossibleInvitedGuildMembers[y.Length];
			for(int i = 0; i < y.Length; i++)
				Unbox_GmsvRequestToPossibleInvitedGuildMembers(out x[i], y[i]);
		}

		/// <summary>
		/// Suffixed form of the single-value decoder; the array overload above calls it once per
		/// element.
		/// </summary>
		public static void Unbox_GmsvRequestToPossibleInvitedGuildMembers(out GmsvRequestToPossibleInvitedGuildMembers x, IDecoded o) {
			x = new GmsvRequestToPossibleInvitedGuildMembers();
			var y = o.UnboxArray();
		}
		#endregion

	}
}
