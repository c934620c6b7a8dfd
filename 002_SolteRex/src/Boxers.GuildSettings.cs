/*
 * Converts guild-setting and guild-invitation messages to and from positional object arrays. Each
 * Box method builds an object[] with one slot per field, boxing each field through a per-type
 * helper. Each Unbox method calls UnboxArray on an IDecoded and assigns fields by slot index.
 * Every message type comes in two name forms, an overloaded Box/Unbox and a type-suffixed
 * Box_X/Unbox_X with the same body; the array variants of both forms call the suffixed single-item
 * method for each element. Wherever a type has both directions, Box and Unbox use the same slot
 * order, and that order is the only thing tying a slot to a field.
 */
using System.Linq;

namespace SolteRex {
	public static partial class Boxers {
		/// <summary>
		/// Produces nine slots: guild id, tag result code, the four tag strings (timing, style,
		/// pvp, age), the search and joinable flags, and the date. A reader must index them in
		/// exactly this order.
		/// </summary>
		static public object Box(GmsvGuildSettingTagResult x)
		{
			return new object[] {
				Box_GuildID(x.guildID),
				Box_e_SettingTagResult(x.ret),
				Box_string(x.timing),
				Box_string(x.style),
				Box_string(x.pvp),
				Box_string(x.age),
				Box_bool(x.searchFlag),
				Box_bool(x.joinable),
				Box_ServerTime(x.date),
			};
		}

		/// <summary>
		/// Maps each element through the suffixed single-item boxer, so the result is an object[]
		/// of nine-slot object[]s. For example, two results give an outer array of length 2. An
		/// empty input gives an empty array. Select throws on a null array.
		/// </summary>
		static public object Box(GmsvGuildSettingTagResult[] x)
		{
			return x.Select((y) => Box_GmsvGuildSettingTagResult(y)).ToArray();
		}

		/// <summary>
		/// Same body as the overloaded Box above. Any field added to or reordered in one must be
		/// matched in the other, or the two name forms will encode the same value differently.
		/// </summary>
		static public object Box_GmsvGuildSettingTagResult(GmsvGuildSettingTagResult x)
		{
			return new object[] {
				Box_GuildID(x.guildID),
				Box_e_SettingTagResult(x.ret),
				Box_string(x.timing),
				Box_string(x.style),
				Box_string(x.pvp),
				Box_string(x.age),
				Box_bool(x.searchFlag),
				Box_bool(x.joinable),
				Box_ServerTime(x.date),
			};
		}

		/// <summary>
		/// Suffixed array form with the same per-element mapping as the overloaded array Box.
		/// </summary>
		static public object Box_GmsvGuildSettingTagResult(GmsvGuildSettingTagResult[] x)
		{
			return x.Select((y) => Box_GmsvGuildSettingTagResult(y)).ToArray();
		}


		/// <summary>
		/// Creates a fresh instance before reading, which satisfies the out contract, then reads
		/// slot 0 as the guild id, slot 1 as the requesting character and slot 2 as the search
		/// flag. Slots past index 2 are ignored. An encoded array with fewer than three slots fails
		/// at the first missing index, after x has already been assigned.
		/// </summary>
		static public void Unbox(out GmsvGuildSettingSearchFlagSaveRequest x, IDecoded o)
		{
			x = new GmsvGuildSettingSearchFlagSaveRequest();
			var a = o.UnboxArray();
			Unbox_GuildID(out x.guildID, a[0]);
			Unbox_CharacterUID(out x.requesterCUID, a[1]);
			Unbox_bool(out x.searchFlag, a[2]);
		}

		/// <summary>
		/// Sizes the output from the decoded length and writes element i of the output from element
		/// i of the input. Each element is decoded straight into the array slot through the out
		/// argument. A zero-length encoded array yields an empty result array.
		/// </summary>
		static public void Unbox(out GmsvGuildSettingSearchFlagSaveRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildSettingSearchFlagSaveRequest[a.Length];
			for (int i = 0; i < a.Length; ++i) {
				Unbox_GmsvGuildSettingSearchFlagSaveRequest(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Same slot layout as the overloaded Unbox for this type. Keep the two in step.
		/// </summary>
		static public void Unbox_GmsvGuildSettingSearchFlagSaveRequest(out GmsvGuildSettingSearchFlagSaveRequest x, IDecoded o)
		{
			x = new GmsvGuildSettingSearchFlagSaveRequest();
			var a = o.UnboxArray();
			Unbox_GuildID(out x.guildID, a[0]);
			Unbox_CharacterUID(out x.requesterCUID, a[1]);
			Unbox_bool(out x.searchFlag, a[2]);
		}

		/// <summary>
		/// Suffixed array form. Its per-element loop matches the overloaded array Unbox.
		/// </summary>
		static public void Unbox_GmsvGuildSettingSearchFlagSaveRequest(out GmsvGuildSettingSearchFlagSaveRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildSettingSearchFlagSaveRequest[a.Length];
			for (int i = 0; i < a.Length; ++i) {
				Unbox_GmsvGuildSettingSearchFlagSaveRequest(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Writes guild id, requester and flag in the order the Unbox methods read them. A value
		/// boxed here and unboxed above gets its fields back, as long as each field helper
		/// round-trips.
		/// </summary>
		static public object Box(GmsvGuildSettingSearchFlagSaveRequest x)
		{
			return new object[] {
				Box_GuildID(x.guildID),
				Box_CharacterUID(x.requesterCUID),
				Box_bool(x.searchFlag),
			};
		}

		/// <summary>
		/// Element-wise array boxing. Output length equals input length.
		/// </summary>
		static public object Box(GmsvGuildSettingSearchFlagSaveRequest[] x)
		{
			return x.Select((y) => Box_GmsvGuildSettingSearchFlagSaveRequest(y)).ToArray();
		}

		/// <summary>
		/// Duplicate of the overloaded Box for the search-flag request, with the same three-slot
		/// order.
		/// </summary>
		static public object Box_GmsvGuildSettingSearchFlagSaveRequest(GmsvGuildSettingSearchFlagSaveRequest x)
		{
			return new object[] {
				Box_GuildID(x.guildID),
				Box_CharacterUID(x.requesterCUID),
				Box_bool(x.searchFlag),
			};
		}

		/// <summary>
		/// Suffixed array form, mapping each request through the single-item boxer above.
		/// </summary>
		static public object Box_GmsvGuildSettingSearchFlagSaveRequest(GmsvGuildSettingSearchFlagSaveRequest[] x)
		{
			return x.Select((y) => Box_GmsvGuildSettingSearchFlagSaveRequest(y)).ToArray();
		}


		/// <summary>
		/// Even with a single field, the result is still read from slot 0 of an array, so the
		/// encoded form must be a one-element array and not a bare value.
		/// </summary>
		static public void Unbox(out GmsvGuildSettingSearchFlagSaveResult x, IDecoded o)
		{
			x = new GmsvGuildSettingSearchFlagSaveResult();
			var a = o.UnboxArray();
			Unbox_e_SettingTagResult(out x.ret, a[0]);
		}

		/// <summary>
		/// Decodes each element of the outer array as a one-slot search-flag result.
		/// </summary>
		static public void Unbox(out GmsvGuildSettingSearchFlagSaveResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildSettingSearchFlagSaveResult[a.Length];
			for (int i = 0; i < a.Length; ++i) {
				Unbox_GmsvGuildSettingSearchFlagSaveResult(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Same one-slot layout as the overloaded Unbox above.
		/// </summary>
		static public void Unbox_GmsvGuildSettingSearchFlagSaveResult(out GmsvGuildSettingSearchFlagSaveResult x, IDecoded o)
		{
			x = new GmsvGuildSettingSearchFlagSaveResult();
			var a = o.UnboxArray();
			Unbox_e_SettingTagResult(out x.ret, a[0]);
		}

		/// <summary>
		/// Suffixed array form. Output length equals the decoded length.
		/// </summary>
		static public void Unbox_GmsvGuildSettingSearchFlagSaveResult(out GmsvGuildSettingSearchFlagSaveResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildSettingSearchFlagSaveResult[a.Length];
			for (int i = 0; i < a.Length; ++i) {
				Unbox_GmsvGuildSettingSearchFlagSaveResult(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Wraps the lone result code in a one-element object[], matching the slot-0 read in Unbox.
		/// </summary>
		static public object Box(GmsvGuildSettingSearchFlagSaveResult x)
		{
			return new object[] {
				Box_e_SettingTagResult(x.ret),
			};
		}

		/// <summary>
		/// Produces an array of one-element arrays, one per result.
		/// </summary>
		static public object Box(GmsvGuildSettingSearchFlagSaveResult[] x)
		{
			return x.Select((y) => Box_GmsvGuildSettingSearchFlagSaveResult(y)).ToArray();
		}

		/// <summary>
		/// Duplicate of the overloaded Box for this result. Both must keep the result code in slot
		/// 0.
		/// </summary>
		static public object Box_GmsvGuildSettingSearchFlagSaveResult(GmsvGuildSettingSearchFlagSaveResult x)
		{
			return new object[] {
				Box_e_SettingTagResult(x.ret),
			};
		}

		/// <summary>
		/// Suffixed array form, mapping each result through the single-item boxer above.
		/// </summary>
		static public object Box_GmsvGuildSettingSearchFlagSaveResult(GmsvGuildSettingSearchFlagSaveResult[] x)
		{
			return x.Select((y) => Box_GmsvGuildSettingSearchFlagSaveResult(y)).ToArray();
		}


		/// <summary>
		/// Same three-slot shape as the search-flag request, with guild id, requester and then a
		/// bool. Here slot 2 fills the joinable field, so the shape alone does not say which
		/// request was encoded.
		/// </summary>
		static public void Unbox(out GmsvGuildSettingJoinableSaveRequest x, IDecoded o)
		{
			x = new GmsvGuildSettingJoinableSaveRequest();
			var a = o.UnboxArray();
			Unbox_GuildID(out x.guildID, a[0]);
			Unbox_CharacterUID(out x.requesterCUID, a[1]);
			Unbox_bool(out x.joinable, a[2]);
		}

		/// <summary>
		/// Decodes each element as a three-slot joinable request, keeping input order.
		/// </summary>
		static public void Unbox(out GmsvGuildSettingJoinableSaveRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildSettingJoinableSaveRequest[a.Length];
			for (int i = 0; i < a.Length; ++i) {
				Unbox_GmsvGuildSettingJoinableSaveRequest(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Mirrors the overloaded Unbox for the joinable request, slot for slot.
		/// </summary>
		static public void Unbox_GmsvGuildSettingJoinableSaveRequest(out GmsvGuildSettingJoinableSaveRequest x, IDecoded o)
		{
			x = new GmsvGuildSettingJoinableSaveRequest();
			var a = o.UnboxArray();
			Unbox_GuildID(out x.guildID, a[0]);
			Unbox_CharacterUID(out x.requesterCUID, a[1]);
			Unbox_bool(out x.joinable, a[2]);
		}

		/// <summary>
		/// Suffixed array form of the joinable request decoder.
		/// </summary>
		static public void Unbox_GmsvGuildSettingJoinableSaveRequest(out GmsvGuildSettingJoinableSaveRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildSettingJoinableSaveRequest[a.Length];
			for (int i = 0; i < a.Length; ++i) {
				Unbox_GmsvGuildSettingJoinableSaveRequest(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Slot order matches the joinable request Unbox: guild id, requester, joinable.
		/// </summary>
		static public object Box(GmsvGuildSettingJoinableSaveRequest x)
		{
			return new object[] {
				Box_GuildID(x.guildID),
				Box_CharacterUID(x.requesterCUID),
				Box_bool(x.joinable),
			};
		}

		/// <summary>
		/// Element-wise boxing of joinable requests.
		/// </summary>
		static public object Box(GmsvGuildSettingJoinableSaveRequest[] x)
		{
			return x.Select((y) => Box_GmsvGuildSettingJoinableSaveRequest(y)).ToArray();
		}

		/// <summary>
		/// Duplicate of the overloaded Box for the joinable request.
		/// </summary>
		static public object Box_GmsvGuildSettingJoinableSaveRequest(GmsvGuildSettingJoinableSaveRequest x)
		{
			return new object[] {
				Box_GuildID(x.guildID),
				Box_CharacterUID(x.requesterCUID),
				Box_bool(x.joinable),
			};
		}

		/// <summary>
		/// Suffixed array form, mapping each request through the single-item boxer above.
		/// </summary>
		static public object Box_GmsvGuildSettingJoinableSaveRequest(GmsvGuildSettingJoinableSaveRequest[] x)
		{
			return x.Select((y) => Box_GmsvGuildSettingJoinableSaveRequest(y)).ToArray();
		}


		/// <summary>
		/// Unlike the other save results, slot 0 is decoded with the joinable-specific result
		/// helper and not the setting-tag result code. Slot 1 carries the joinable flag back
		/// alongside it.
		/// </summary>
		static public void Unbox(out GmsvGuildSettingJoinableSaveResult x, IDecoded o)
		{
			x = new GmsvGuildSettingJoinableSaveResult();
			var a = o.UnboxArray();
			Unbox_JoinableSaveResult(out x.result, a[0]);
			Unbox_bool(out x.joinable, a[1]);
		}

		/// <summary>
		/// Decodes each element as a two-slot joinable result.
		/// </summary>
		static public void Unbox(out GmsvGuildSettingJoinableSaveResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildSettingJoinableSaveResult[a.Length];
			for (int i = 0; i < a.Length; ++i) {
				Unbox_GmsvGuildSettingJoinableSaveResult(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Same two-slot layout as the overloaded Unbox above.
		/// </summary>
		static public void Unbox_GmsvGuildSettingJoinableSaveResult(out GmsvGuildSettingJoinableSaveResult x, IDecoded o)
		{
			x = new GmsvGuildSettingJoinableSaveResult();
			var a = o.UnboxArray();
			Unbox_JoinableSaveResult(out x.result, a[0]);
			Unbox_bool(out x.joinable, a[1]);
		}

		/// <summary>
		/// Suffixed array form of the joinable result decoder.
		/// </summary>
		static public void Unbox_GmsvGuildSettingJoinableSaveResult(out GmsvGuildSettingJoinableSaveResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildSettingJoinableSaveResult[a.Length];
			for (int i = 0; i < a.Length; ++i) {
				Unbox_GmsvGuildSettingJoinableSaveResult(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Writes result then flag, the order the Unbox methods read them back.
		/// </summary>
		static public object Box(GmsvGuildSettingJoinableSaveResult x)
		{
			return new object[] {
				Box_JoinableSaveResult(x.result),
				Box_bool(x.joinable),
			};
		}

		/// <summary>
		/// Element-wise boxing of joinable results.
		/// </summary>
		static public object Box(GmsvGuildSettingJoinableSaveResult[] x)
		{
			return x.Select((y) => Box_GmsvGuildSettingJoinableSaveResult(y)).ToArray();
		}

		/// <summary>
		/// Duplicate of the overloaded Box for the joinable result.
		/// </summary>
		static public object Box_GmsvGuildSettingJoinableSaveResult(GmsvGuildSettingJoinableSaveResult x)
		{
			return new object[] {
				Box_JoinableSaveResult(x.result),
				Box_bool(x.joinable),
			};
		}

		/// <summary>
		/// Suffixed array form for joinable results.
		/// </summary>
		static public object Box_GmsvGuildSettingJoinableSaveResult(GmsvGuildSettingJoinableSaveResult[] x)
		{
			return x.Select((y) => Box_GmsvGuildSettingJoinableSaveResult(y)).ToArray();
		}


		/// <summary>
		/// Six slots. The four tag strings sit in slots 2 through 5 in the same timing, style, pvp,
		/// age order that the nine-slot tag result uses in its slots 2 through 5.
		/// </summary>
		static public void Unbox(out GmsvGuildSettingTagSaveRequest x, IDecoded o)
		{
			x = new GmsvGuildSettingTagSaveRequest();
			var a = o.UnboxArray();
			Unbox_GuildID(out x.guildID, a[0]);
			Unbox_CharacterUID(out x.requesterCUID, a[1]);
			Unbox_string(out x.timing, a[2]);
			Unbox_string(out x.style, a[3]);
			Unbox_string(out x.pvp, a[4]);
			Unbox_string(out x.age, a[5]);
		}

		/// <summary>
		/// Decodes each element as a six-slot tag save request.
		/// </summary>
		static public void Unbox(out GmsvGuildSettingTagSaveRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildSettingTagSaveRequest[a.Length];
			for (int i = 0; i < a.Length; ++i) {
				Unbox_GmsvGuildSettingTagSaveRequest(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Same six-slot layout as the overloaded Unbox above. A change to one index must be made
		/// in both.
		/// </summary>
		static public void Unbox_GmsvGuildSettingTagSaveRequest(out GmsvGuildSettingTagSaveRequest x, IDecoded o)
		{
			x = new GmsvGuildSettingTagSaveRequest();
			var a = o.UnboxArray();
			Unbox_GuildID(out x.guildID, a[0]);
			Unbox_CharacterUID(out x.requesterCUID, a[1]);
			Unbox_string(out x.timing, a[2]);
			Unbox_string(out x.style, a[3]);
			Unbox_string(out x.pvp, a[4]);
			Unbox_string(out x.age, a[5]);
		}

		/// <summary>
		/// Suffixed array form of the tag save request decoder.
		/// </summary>
		static public void Unbox_GmsvGuildSettingTagSaveRequest(out GmsvGuildSettingTagSaveRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildSettingTagSaveRequest[a.Length];
			for (int i = 0; i < a.Length; ++i) {
				Unbox_GmsvGuildSettingTagSaveRequest(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Order matches the Unbox reads: guild id, requester, then timing, style, pvp, age.
		/// </summary>
		static public object Box(GmsvGuildSettingTagSaveRequest x)
		{
			return new object[] {
				Box_GuildID(x.guildID),
				Box_CharacterUID(x.requesterCUID),
				Box_string(x.timing),
				Box_string(x.style),
				Box_string(x.pvp),
				Box_string(x.age),
			};
		}

		/// <summary>
		/// Element-wise boxing of tag save requests.
		/// </summary>
		static public object Box(GmsvGuildSettingTagSaveRequest[] x)
		{
			return x.Select((y) => Box_GmsvGuildSettingTagSaveRequest(y)).ToArray();
		}

		/// <summary>
		/// Duplicate of the overloaded Box for the tag save request.
		/// </summary>
		static public object Box_GmsvGuildSettingTagSaveRequest(GmsvGuildSettingTagSaveRequest x)
		{
			return new object[] {
				Box_GuildID(x.guildID),
				Box_CharacterUID(x.requesterCUID),
				Box_string(x.timing),
				Box_string(x.style),
				Box_string(x.pvp),
				Box_string(x.age),
			};
		}

		/// <summary>
		/// Suffixed array form, mapping each request through the single-item boxer above.
		/// </summary>
		static public object Box_GmsvGuildSettingTagSaveRequest(GmsvGuildSettingTagSaveRequest[] x)
		{
			return x.Select((y) => Box_GmsvGuildSettingTagSaveRequest(y)).ToArray();
		}


		/// <summary>
		/// Slot 0 is the setting-tag result code, the same helper the search-flag result uses, and
		/// slot 1 is a server time.
		/// </summary>
		static public void Unbox(out GmsvGuildSettingTagSaveResult x, IDecoded o)
		{
			x = new GmsvGuildSettingTagSaveResult();
			var a = o.UnboxArray();
			Unbox_e_SettingTagResult(out x.ret, a[0]);
			Unbox_ServerTime(out x.date, a[1]);
		}

		/// <summary>
		/// Decodes each element as a two-slot tag save result.
		/// </summary>
		static public void Unbox(out GmsvGuildSettingTagSaveResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildSettingTagSaveResult[a.Length];
			for (int i = 0; i < a.Length; ++i) {
				Unbox_GmsvGuildSettingTagSaveResult(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Same two-slot layout as the overloaded Unbox above.
		/// </summary>
		static public void Unbox_GmsvGuildSettingTagSaveResult(out GmsvGuildSettingTagSaveResult x, IDecoded o)
		{
			x = new GmsvGuildSettingTagSaveResult();
			var a = o.UnboxArray();
			Unbox_e_SettingTagResult(out x.ret, a[0]);
			Unbox_ServerTime(out x.date, a[1]);
		}

		/// <summary>
		/// Suffixed array form of the tag save result decoder.
		/// </summary>
		static public void Unbox_GmsvGuildSettingTagSaveResult(out GmsvGuildSettingTagSaveResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildSettingTagSaveResult[a.Length];
			for (int i = 0; i < a.Length; ++i) {
				Unbox_GmsvGuildSettingTagSaveResult(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Writes result code then date, matching the read order above.
		/// </summary>
		static public object Box(GmsvGuildSettingTagSaveResult x)
		{
			return new object[] {
				Box_e_SettingTagResult(x.ret),
				Box_ServerTime(x.date),
			};
		}

		/// <summary>
		/// Element-wise boxing of tag save results.
		/// </summary>
		static public object Box(GmsvGuildSettingTagSaveResult[] x)
		{
			return x.Select((y) => Box_GmsvGuildSettingTagSaveResult(y)).ToArray();
		}

		/// <summary>
		/// Duplicate of the overloaded Box for the tag save result.
		/// </summary>
		static public object Box_GmsvGuildSettingTagSaveResult(GmsvGuildSettingTagSaveResult x)
		{
			return new object[] {
				Box_e_SettingTagResult(x.ret),
				Box_ServerTime(x.date),
			};
		}

		/// <summary>
		/// Suffixed array form for tag save results.
		/// </summary>
		static public object Box_GmsvGuildSettingTagSaveResult(GmsvGuildSettingTagSaveResult[] x)
		{
			return x.Select((y) => Box_GmsvGuildSettingTagSaveResult(y)).ToArray();
		}


		/// <summary>
		/// Two slots: the target character in slot 0 and the message string in slot 1. Unlike the
		/// setting requests, there is no guild id or requester slot.
		/// </summary>
		static public void Unbox(out GmsvGuildInvitationRequest x, IDecoded o)
		{
			x = new GmsvGuildInvitationRequest();
			var a = o.UnboxArray();
			Unbox_CharacterUID(out x.toCharacterUID, a[0]);
			Unbox_string(out x.message, a[1]);
		}

		/// <summary>
		/// Decodes each element as a two-slot invitation request.
		/// </summary>
		static public void Unbox(out GmsvGuildInvitationRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildInvitationRequest[a.Length];
			for (int i = 0; i < a.Length; ++i) {
				Unbox_GmsvGuildInvitationRequest(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Same layout as the overloaded Unbox above.
		/// </summary>
		static public void Unbox_GmsvGuildInvitationRequest(out GmsvGuildInvitationRequest x, IDecoded o)
		{
			x = new GmsvGuildInvitationRequest();
			var a = o.UnboxArray();
			Unbox_CharacterUID(out x.toCharacterUID, a[0]);
			Unbox_string(out x.message, a[1]);
		}

		/// <summary>
		/// Suffixed array form of the invitation request decoder.
		/// </summary>
		static public void Unbox_GmsvGuildInvitationRequest(out GmsvGuildInvitationRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildInvitationRequest[a.Length];
			for (int i = 0; i < a.Length; ++i) {
				Unbox_GmsvGuildInvitationRequest(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Target then message, matching the read order.
		/// </summary>
		static public object Box(GmsvGuildInvitationRequest x)
		{
			return new object[] {
				Box_CharacterUID(x.toCharacterUID),
				Box_string(x.message),
			};
		}

		/// <summary>
		/// Element-wise boxing of invitation requests.
		/// </summary>
		static public object Box(GmsvGuildInvitationRequest[] x)
		{
			return x.Select((y) => Box_GmsvGuildInvitationRequest(y)).ToArray();
		}

		/// <summary>
		/// Duplicate of the overloaded Box for the invitation request.
		/// </summary>
		static public object Box_GmsvGuildInvitationRequest(GmsvGuildInvitationRequest x)
		{
			return new object[] {
				Box_CharacterUID(x.toCharacterUID),
				Box_string(x.message),
			};
		}

		/// <summary>
		/// Suffixed array form for invitation requests.
		/// </summary>
		static public object Box_GmsvGuildInvitationRequest(GmsvGuildInvitationRequest[] x)
		{
			return x.Select((y) => Box_GmsvGuildInvitationRequest(y)).ToArray();
		}


		/// <summary>
		/// Both character slots are decoded by the same helper, so only position separates
		/// recipient from sender. Slot 0 is the recipient and slot 1 the sender, and swapping them
		/// swaps the two silently. Slot 2 holds the invitation result code.
		/// </summary>
		static public void Unbox(out GmsvGuildInvitationResult x, IDecoded o)
		{
			x = new GmsvGuildInvitationResult();
			var a = o.UnboxArray();
			Unbox_CharacterUID(out x.toCharacterUID, a[0]);
			Unbox_CharacterUID(out x.fromCharacterUID, a[1]);
			Unbox_e_GuildInvitationResult(out x.ret, a[2]);
		}

		/// <summary>
		/// Decodes each element as a three-slot invitation result.
		/// </summary>
		static public void Unbox(out GmsvGuildInvitationResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildInvitationResult[a.Length];
			for (int i = 0; i < a.Length; ++i) {
				Unbox_GmsvGuildInvitationResult(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Same recipient, sender, result order as the overloaded Unbox above.
		/// </summary>
		static public void Unbox_GmsvGuildInvitationResult(out GmsvGuildInvitationResult x, IDecoded o)
		{
			x = new GmsvGuildInvitationResult();
			var a = o.UnboxArray();
			Unbox_CharacterUID(out x.toCharacterUID, a[0]);
			Unbox_CharacterUID(out x.fromCharacterUID, a[1]);
			Unbox_e_GuildInvitationResult(out x.ret, a[2]);
		}

		/// <summary>
		/// Suffixed array form of the invitation result decoder.
		/// </summary>
		static public void Unbox_GmsvGuildInvitationResult(out GmsvGuildInvitationResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildInvitationResult[a.Length];
			for (int i = 0; i < a.Length; ++i) {
				Unbox_GmsvGuildInvitationResult(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Keeps recipient before sender, as the decoders expect.
		/// </summary>
		static public object Box(GmsvGuildInvitationResult x)
		{
			return new object[] {
				Box_CharacterUID(x.toCharacterUID),
				Box_CharacterUID(x.fromCharacterUID),
				Box_e_GuildInvitationResult(x.ret),
			};
		}

		/// <summary>
		/// Element-wise boxing of invitation results.
		/// </summary>
		static public object Box(GmsvGuildInvitationResult[] x)
		{
			return x.Select((y) => Box_GmsvGuildInvitationResult(y)).ToArray();
		}

		/// <summary>
		/// Duplicate of the overloaded Box for the invitation result.
		/// </summary>
		static public object Box_GmsvGuildInvitationResult(GmsvGuildInvitationResult x)
		{
			return new object[] {
				Box_CharacterUID(x.toCharacterUID),
				Box_CharacterUID(x.fromCharacterUID),
				Box_e_GuildInvitationResult(x.ret),
			};
		}

		/// <summary>
		/// Suffixed array form for invitation results.
		/// </summary>
		static public object Box_GmsvGuildInvitationResult(GmsvGuildInvitationResult[] x)
		{
			return x.Select((y) => Box_GmsvGuildInvitationResult(y)).ToArray();
		}


		/// <summary>
		/// Reads one unsigned page number from slot 0. It is still wrapped in an array, as with the
		/// other single-field messages.
		/// </summary>
		static public void Unbox(out GmsvGuildInvitationListRequest x, IDecoded o)
		{
			x = new GmsvGuildInvitationListRequest();
			var a = o.UnboxArray();
			Unbox_uint(out x.page, a[0]);
		}

		/// <summary>
		/// Decodes each element as a one-slot list request.
		/// </summary>
		static public void Unbox(out GmsvGuildInvitationListRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildInvitationListRequest[a.Length];
			for (int i = 0; i < a.Length; ++i) {
				Unbox_GmsvGuildInvitationListRequest(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Same one-slot layout as the overloaded Unbox above.
		/// </summary>
		static public void Unbox_GmsvGuildInvitationListRequest(out GmsvGuildInvitationListRequest x, IDecoded o)
		{
			x = new GmsvGuildInvitationListRequest();
			var a = o.UnboxArray();
			Unbox_uint(out x.page, a[0]);
		}

		/// <summary>
		/// Suffixed array form of the list request decoder.
		/// </summary>
		static public void Unbox_GmsvGuildInvitationListRequest(out GmsvGuildInvitationListRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildInvitationListRequest[a.Length];
			for (int i = 0; i < a.Length; ++i) {
				Unbox_GmsvGuildInvitationListRequest(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Boxes the page number into a one-element array.
		/// </summary>
		static public object Box(GmsvGuildInvitationListRequest x)
		{
			return new object[] {
				Box_uint(x.page),
			};
		}

		/// <summary>
		/// Element-wise boxing of list requests.
		/// </summary>
		static public object Box(GmsvGuildInvitationListRequest[] x)
		{
			return x.Select((y) => Box_GmsvGuildInvitationListRequest(y)).ToArray();
		}

		/// <summary>
		/// Duplicate of the overloaded Box for the list request.
		/// </summary>
		static public object Box_GmsvGuildInvitationListRequest(GmsvGuildInvitationListRequest x)
		{
			return new object[] {
				Box_uint(x.page),
			};
		}

		/// <summary>
		/// Suffixed array form for list requests.
		/// </summary>
		static public object Box_GmsvGuildInvitationListRequest(GmsvGuildInvitationListRequest[] x)
		{
			return x.Select((y) => Box_GmsvGuildInvitationListRequest(y)).ToArray();
		}


		/// <summary>
		/// Slot 0 holds the whole invitation list, decoded as one unit by its own helper, and slots
		/// 1 and 2 are two unsigned counts, maxPerPage and total.
		/// </summary>
		static public void Unbox(out GmsvGuildInvitationListResult x, IDecoded o)
		{
			x = new GmsvGuildInvitationListResult();
			var a = o.UnboxArray();
			Unbox_t_GuildInvitationListInfo(out x.invitations, a[0]);
			Unbox_uint(out x.maxPerPage, a[1]);
			Unbox_uint(out x.total, a[2]);
		}

		/// <summary>
		/// Decodes each element as a three-slot list result.
		/// </summary>
		static public void Unbox(out GmsvGuildInvitationListResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildInvitationListResult[a.Length];
			for (int i = 0; i < a.Length; ++i) {
				Unbox_GmsvGuildInvitationListResult(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Same list, maxPerPage, total order as the overloaded Unbox above.
		/// </summary>
		static public void Unbox_GmsvGuildInvitationListResult(out GmsvGuildInvitationListResult x, IDecoded o)
		{
			x = new GmsvGuildInvitationListResult();
			var a = o.UnboxArray();
			Unbox_t_GuildInvitationListInfo(out x.invitations, a[0]);
			Unbox_uint(out x.maxPerPage, a[1]);
			Unbox_uint(out x.total, a[2]);
		}

		/// <summary>
		/// Suffixed array form of the list result decoder.
		/// </summary>
		static public void Unbox_GmsvGuildInvitationListResult(out GmsvGuildInvitationListResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildInvitationListResult[a.Length];
			for (int i = 0; i < a.Length; ++i) {
				Unbox_GmsvGuildInvitationListResult(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Boxes the list through its own helper, so slot 0 holds a nested encoded value, followed
		/// by the two counts.
		/// </summary>
		static public object Box(GmsvGuildInvitationListResult x)
		{
			return new object[] {
				Box_t_GuildInvitationListInfo(x.invitations),
				Box_uint(x.maxPerPage),
				Box_uint(x.total),
			};
		}

		/// <summary>
		/// Element-wise boxing of list results.
		/// </summary>
		static public object Box(GmsvGuildInvitationListResult[] x)
		{
			return x.Select((y) => Box_GmsvGuildInvitationListResult(y)).ToArray();
		}

		/// <summary>
		/// Duplicate of the overloaded Box for the list result.
		/// </summary>
		static public object Box_GmsvGuildInvitationListResult(GmsvGuildInvitationListResult x)
		{
			return new object[] {
				Box_t_GuildInvitationListInfo(x.invitations),
				Box_uint(x.maxPerPage),
				Box_uint(x.total),
			};
		}

		/// <summary>
		/// Suffixed array form, the last of the element-wise mappers. An empty input gives an empty
		/// object[].
		/// </summary>
		static public object Box_GmsvGuildInvitationListResult(GmsvGuildInvitationListResult[] x)
		{
			return x.Select((y) => Box_GmsvGuildInvitationListResult(y)).ToArray();
		}

	}
}
