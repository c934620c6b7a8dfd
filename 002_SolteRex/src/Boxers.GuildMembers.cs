/*
 * Converts guild-member and inquiry messages to and from positional object arrays. Each Box call
 * writes a message's fields into an object[] in a fixed order, and each Unbox call reads the same
 * indices back from the decoded value's UnboxArray() result, so the two directions must agree slot
 * by slot. Most types have two equivalent forms: an overloaded Box/Unbox and a type-named
 * Box_X/Unbox_X. The array overloads pass each element to the type-named form. Field-less requests
 * become empty arrays.
 */
using System.Linq;

namespace SolteRex
{
	public static partial class Boxers
	{
		/// <summary>
		/// Puts the single field, searchCharacterUID, at index 0 of a one-element array.
		/// </summary>
		public static object Box_GmsvGuildDetailedInfoRequestFromCharacterUID(
			GmsvGuildDetailedInfoRequestFromCharacterUID x)
		{
			return new object[] { Box_CharacterUID(x.searchCharacterUID) };
		}

		/// <summary>
		/// Maps each element through the single-request overload, so N requests become an object[]
		/// of N one-slot arrays. An empty input gives an empty array, and a null input makes LINQ's
		/// Select throw ArgumentNullException.
		/// </summary>
		public static object Box_GmsvGuildDetailedInfoRequestFromCharacterUID(
			GmsvGuildDetailedInfoRequestFromCharacterUID[] x)
		{
			return x.Select(
					y => Box_GmsvGuildDetailedInfoRequestFromCharacterUID(y)
				).ToArray();
		}

		public static void Unbox(out GmsvGuildDetailedInfoResultForMember x, IDecoded o)
		{
			// The out parameter must be assigned before its fields can be passed as out arguments
			// to the per-field unboxers.
			x = new GmsvGuildDetailedInfoResultForMember();
			var a = o.UnboxArray();

			Unbox_CharacterUID(out x.searchCharacterUID, a[0]);
			Unbox_t_GuildInfo(out x.guildInfo, a[1]);
			Unbox_t_ActionHistoryInfo(out x.latestActionHistory, a[2]);
			Unbox_e_GuildInfoRep(out x.result, a[3]);
		}

		/// <summary>
		/// Sizes the result from the decoded array's length, so a decoded array of length 0 gives
		/// an empty array. Each element is decoded through the type-named Unbox_ form, not this
		/// overload family.
		/// </summary>
		public static void Unbox(out GmsvGuildDetailedInfoResultForMember[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildDetailedInfoResultForMember[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvGuildDetailedInfoResultForMember(out x[i], a[i]);
		}

		public static void Unbox_GmsvGuildDetailedInfoResultForMember(
			out GmsvGuildDetailedInfoResultForMember x, IDecoded o)
		{
			x = new GmsvGuildDetailedInfoResultForMember();
			var a = o.UnboxArray();

			Unbox_CharacterUID(out x.searchCharacterUID, a[0]);
			Unbox_t_GuildInfo(out x.guildInfo, a[1]);
			Unbox_t_ActionHistoryInfo(out x.latestActionHistory, a[2]);
			Unbox_e_GuildInfoRep(out x.result, a[3]);
		}

		public static void Unbox_GmsvGuildDetailedInfoResultForMember(
			out GmsvGuildDetailedInfoResultForMember[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildDetailedInfoResultForMember[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvGuildDetailedInfoResultForMember(out x[i], a[i]);
		}

		/// <summary>
		/// Writes fields in the order Unbox reads them (ID, guild info, action history, result).
		/// Swapping two entries here without swapping them in both Unbox bodies would put values
		/// into the wrong fields on decode.
		/// </summary>
		public static object Box(
			GmsvGuildDetailedInfoResultForMember x)
		{
			return new object[] {
				Box_CharacterUID(x.searchCharacterUID),
				Box_t_GuildInfo(x.guildInfo),
				Box_t_ActionHistoryInfo(x.latestActionHistory),
				Box_e_GuildInfoRep(x.result)
			};
		}

		/// <summary>
		/// Delegates each element to Box_GmsvGuildDetailedInfoResultForMember, not to this overload
		/// family, so a layout change only reaches array elements if it is made in the type-named
		/// version.
		/// </summary>
		public static object Box(
			GmsvGuildDetailedInfoResultForMember[] x)
		{
			return x.Select(
					y => Box_GmsvGuildDetailedInfoResultForMember(y)
				).ToArray();
		}

		public static object Box_GmsvGuildDetailedInfoResultForMember(
			GmsvGuildDetailedInfoResultForMember x)
		{
			return new object[] {
				Box_CharacterUID(x.searchCharacterUID),
				Box_t_GuildInfo(x.guildInfo),
				Box_t_ActionHistoryInfo(x.latestActionHistory),
				Box_e_GuildInfoRep(x.result)
			};
		}

		/// <summary>
		/// Two results box to an object[2] whose elements are each four-slot object[] arrays.
		/// </summary>
		public static object Box_GmsvGuildDetailedInfoResultForMember(
			GmsvGuildDetailedInfoResultForMember[] x)
		{
			return x.Select(
					y => Box_GmsvGuildDetailedInfoResultForMember(y)
				).ToArray();
		}

		/// <summary>
		/// Non-member layout has three slots: 0 searchCharacterUID, 1 guildInfo, 2 result. There is
		/// no action-history slot, so index 2 means something different here than in the member
		/// layout, and the two layouts are not interchangeable.
		/// </summary>
		public static void Unbox(out GmsvGuildDetailedInfoResultForNonMember x, IDecoded o)
		{
			x = new GmsvGuildDetailedInfoResultForNonMember();
			var a = o.UnboxArray();

			Unbox_CharacterUID(out x.searchCharacterUID, a[0]);
			Unbox_t_GuildInfo(out x.guildInfo, a[1]);
			Unbox_e_GuildInfoRep(out x.result, a[2]);
		}

		/// <summary>
		/// Element-wise array reader; each entry must itself decode to a three-slot array.
		/// </summary>
		public static void Unbox(out GmsvGuildDetailedInfoResultForNonMember[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildDetailedInfoResultForNonMember[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvGuildDetailedInfoResultForNonMember(out x[i], a[i]);
		}

		public static void Unbox_GmsvGuildDetailedInfoResultForNonMember(
			out GmsvGuildDetailedInfoResultForNonMember x, IDecoded o)
		{
			x = new GmsvGuildDetailedInfoResultForNonMember();
			var a = o.UnboxArray();

			Unbox_CharacterUID(out x.searchCharacterUID, a[0]);
			Unbox_t_GuildInfo(out x.guildInfo, a[1]);
			Unbox_e_GuildInfoRep(out x.result, a[2]);
		}

		public static void Unbox_GmsvGuildDetailedInfoResultForNonMember(
			out GmsvGuildDetailedInfoResultForNonMember[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildDetailedInfoResultForNonMember[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvGuildDetailedInfoResultForNonMember(out x[i], a[i]);
		}

		/// <summary>
		/// Emits the three fields in the order the non-member Unbox reads them, with the result
		/// last.
		/// </summary>
		public static object Box(
			GmsvGuildDetailedInfoResultForNonMember x)
		{
			return new object[] {
				Box_CharacterUID(x.searchCharacterUID),
				Box_t_GuildInfo(x.guildInfo),
				Box_e_GuildInfoRep(x.result)
			};
		}

		/// <summary>
		/// Routes each element through Box_GmsvGuildDetailedInfoResultForNonMember.
		/// </summary>
		public static object Box(
			GmsvGuildDetailedInfoResultForNonMember[] x)
		{
			return x.Select(
					y => Box_GmsvGuildDetailedInfoResultForNonMember(y)
				).ToArray();
		}

		public static object Box_GmsvGuildDetailedInfoResultForNonMember(
			GmsvGuildDetailedInfoResultForNonMember x)
		{
			return new object[] {
				Box_CharacterUID(x.searchCharacterUID),
				Box_t_GuildInfo(x.guildInfo),
				Box_e_GuildInfoRep(x.result)
			};
		}

		/// <summary>
		/// An empty input array yields an empty object[] without calling the element boxer.
		/// </summary>
		public static object Box_GmsvGuildDetailedInfoResultForNonMember(
			GmsvGuildDetailedInfoResultForNonMember[] x)
		{
			return x.Select(
					y => Box_GmsvGuildDetailedInfoResultForNonMember(y)
				).ToArray();
		}

		/// <summary>
		/// The member-list request carries only guildID, read from index 0.
		/// </summary>
		public static void Unbox(out GmsvGuildMemberListRequest x, IDecoded o)
		{
			x = new GmsvGuildMemberListRequest();
			var a = o.UnboxArray();

			Unbox_GuildID(out x.guildID, a[0]);
		}

		/// <summary>
		/// Builds one request per decoded element, delegating to Unbox_GmsvGuildMemberListRequest.
		/// </summary>
		public static void Unbox(out GmsvGuildMemberListRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildMemberListRequest[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvGuildMemberListRequest(out x[i], a[i]);
		}

		public static void Unbox_GmsvGuildMemberListRequest(
			out GmsvGuildMemberListRequest x, IDecoded o)
		{
			x = new GmsvGuildMemberListRequest();
			var a = o.UnboxArray();

			Unbox_GuildID(out x.guildID, a[0]);
		}

		public static void Unbox_GmsvGuildMemberListRequest(
			out GmsvGuildMemberListRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildMemberListRequest[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvGuildMemberListRequest(out x[i], a[i]);
		}

		/// <summary>
		/// Wraps guildID in a one-element array, even though there is only one field, so the wire
		/// shape stays a positional array like the other messages.
		/// </summary>
		public static object Box(
			GmsvGuildMemberListRequest x)
		{
			return new object[] {
				Box_GuildID(x.guildID)
			};
		}

		/// <summary>
		/// Element-wise boxing via Box_GmsvGuildMemberListRequest.
		/// </summary>
		public static object Box(
			GmsvGuildMemberListRequest[] x)
		{
			return x.Select(
					y => Box_GmsvGuildMemberListRequest(y)
				).ToArray();
		}

		public static object Box_GmsvGuildMemberListRequest(
			GmsvGuildMemberListRequest x)
		{
			return new object[] {
				Box_GuildID(x.guildID)
			};
		}

		public static object Box_GmsvGuildMemberListRequest(
			GmsvGuildMemberListRequest[] x)
		{
			return x.Select(
					y => Box_GmsvGuildMemberListRequest(y)
				).ToArray();
		}

		/// <summary>
		/// The member-list result puts its status first: 0 ret, 1 guildInfo, 2 memberInfo. The
		/// detailed-info results put their status last, so indices cannot be copied between these
		/// readers.
		/// </summary>
		public static void Unbox(out GmsvGuildMemberListResult x, IDecoded o)
		{
			x = new GmsvGuildMemberListResult();
			var a = o.UnboxArray();

			Unbox_e_GuildInfoRep(out x.ret, a[0]);
			Unbox_t_GuildInfo(out x.guildInfo, a[1]);
			Unbox_t_GuildMemberInfo(out x.memberInfo, a[2]);
		}

		/// <summary>
		/// Decodes each array entry as a three-slot member-list result.
		/// </summary>
		public static void Unbox(out GmsvGuildMemberListResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildMemberListResult[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvGuildMemberListResult(out x[i], a[i]);
		}

		public static void Unbox_GmsvGuildMemberListResult(
			out GmsvGuildMemberListResult x, IDecoded o)
		{
			x = new GmsvGuildMemberListResult();
			var a = o.UnboxArray();

			Unbox_e_GuildInfoRep(out x.ret, a[0]);
			Unbox_t_GuildInfo(out x.guildInfo, a[1]);
			Unbox_t_GuildMemberInfo(out x.memberInfo, a[2]);
		}

		public static void Unbox_GmsvGuildMemberListResult(
			out GmsvGuildMemberListResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvGuildMemberListResult[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvGuildMemberListResult(out x[i], a[i]);
		}

		/// <summary>
		/// Writes ret, guildInfo and memberInfo in that order to mirror the Unbox readers.
		/// </summary>
		public static object Box(
			GmsvGuildMemberListResult x)
		{
			return new object[] {
				Box_e_GuildInfoRep(x.ret),
				Box_t_GuildInfo(x.guildInfo),
				Box_t_GuildMemberInfo(x.memberInfo)
			};
		}

		/// <summary>
		/// Each element becomes a three-slot array through Box_GmsvGuildMemberListResult.
		/// </summary>
		public static object Box(
			GmsvGuildMemberListResult[] x)
		{
			return x.Select(
					y => Box_GmsvGuildMemberListResult(y)
				).ToArray();
		}

		public static object Box_GmsvGuildMemberListResult(
			GmsvGuildMemberListResult x)
		{
			return new object[] {
				Box_e_GuildInfoRep(x.ret),
				Box_t_GuildInfo(x.guildInfo),
				Box_t_GuildMemberInfo(x.memberInfo)
			};
		}

		public static object Box_GmsvGuildMemberListResult(
			GmsvGuildMemberListResult[] x)
		{
			return x.Select(
					y => Box_GmsvGuildMemberListResult(y)
				).ToArray();
		}

		/// <summary>
		/// This request has no fields. UnboxArray is still called, but its result is discarded, so
		/// any elements the payload carries are ignored.
		/// </summary>
		public static void Unbox(out GmsvInquiryApplyRequest x, IDecoded o)
		{
			x = new GmsvInquiryApplyRequest();
			o.UnboxArray();
		}

		/// <summary>
		/// The array length alone decides how many empty requests are created.
		/// </summary>
		public static void Unbox(out GmsvInquiryApplyRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvInquiryApplyRequest[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvInquiryApplyRequest(out x[i], a[i]);
		}

		public static void Unbox_GmsvInquiryApplyRequest(
			out GmsvInquiryApplyRequest x, IDecoded o)
		{
			x = new GmsvInquiryApplyRequest();
			o.UnboxArray();
		}

		public static void Unbox_GmsvInquiryApplyRequest(
			out GmsvInquiryApplyRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvInquiryApplyRequest[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvInquiryApplyRequest(out x[i], a[i]);
		}

		/// <summary>
		/// Boxes to an empty object[] regardless of x, the counterpart of the ignored array on
		/// unbox.
		/// </summary>
		public static object Box(
			GmsvInquiryApplyRequest x)
		{
			return new object[0];
		}

		/// <summary>
		/// N requests become an object[] holding N empty arrays.
		/// </summary>
		public static object Box(
			GmsvInquiryApplyRequest[] x)
		{
			return x.Select(
					y => Box_GmsvInquiryApplyRequest(y)
				).ToArray();
		}

		public static object Box_GmsvInquiryApplyRequest(
			GmsvInquiryApplyRequest x)
		{
			return new object[0];
		}

		public static object Box_GmsvInquiryApplyRequest(
			GmsvInquiryApplyRequest[] x)
		{
			return x.Select(
					y => Box_GmsvInquiryApplyRequest(y)
				).ToArray();
		}

		/// <summary>
		/// The only field, ret, is read from index 0.
		/// </summary>
		public static void Unbox(out GmsvInquiryApplyResult x, IDecoded o)
		{
			x = new GmsvInquiryApplyResult();
			var a = o.UnboxArray();

			Unbox_e_InquiryApplyRep(out x.ret, a[0]);
		}

		/// <summary>
		/// Decodes each entry through Unbox_GmsvInquiryApplyResult.
		/// </summary>
		public static void Unbox(out GmsvInquiryApplyResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvInquiryApplyResult[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvInquiryApplyResult(out x[i], a[i]);
		}

		public static void Unbox_GmsvInquiryApplyResult(
			out GmsvInquiryApplyResult x, IDecoded o)
		{
			x = new GmsvInquiryApplyResult();
			var a = o.UnboxArray();

			Unbox_e_InquiryApplyRep(out x.ret, a[0]);
		}

		public static void Unbox_GmsvInquiryApplyResult(
			out GmsvInquiryApplyResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvInquiryApplyResult[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvInquiryApplyResult(out x[i], a[i]);
		}

		/// <summary>
		/// Single-slot array holding the boxed ret.
		/// </summary>
		public static object Box(
			GmsvInquiryApplyResult x)
		{
			return new object[] {
				Box_e_InquiryApplyRep(x.ret)
			};
		}

		/// <summary>
		/// Element-wise boxing via the type-named form.
		/// </summary>
		public static object Box(
			GmsvInquiryApplyResult[] x)
		{
			return x.Select(
					y => Box_GmsvInquiryApplyResult(y)
				).ToArray();
		}

		public static object Box_GmsvInquiryApplyResult(
			GmsvInquiryApplyResult x)
		{
			return new object[] {
				Box_e_InquiryApplyRep(x.ret)
			};
		}

		public static object Box_GmsvInquiryApplyResult(
			GmsvInquiryApplyResult[] x)
		{
			return x.Select(
					y => Box_GmsvInquiryApplyResult(y)
				).ToArray();
		}

		/// <summary>
		/// Field-less request: the decoded array is fetched and dropped, and only a fresh instance
		/// is returned.
		/// </summary>
		public static void Unbox(out GmsvInquiryInvitationRequest x, IDecoded o)
		{
			x = new GmsvInquiryInvitationRequest();
			o.UnboxArray();
		}

		/// <summary>
		/// Produces one empty request per decoded element.
		/// </summary>
		public static void Unbox(out GmsvInquiryInvitationRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvInquiryInvitationRequest[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvInquiryInvitationRequest(out x[i], a[i]);
		}

		public static void Unbox_GmsvInquiryInvitationRequest(
			out GmsvInquiryInvitationRequest x, IDecoded o)
		{
			x = new GmsvInquiryInvitationRequest();
			o.UnboxArray();
		}

		public static void Unbox_GmsvInquiryInvitationRequest(
			out GmsvInquiryInvitationRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvInquiryInvitationRequest[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvInquiryInvitationRequest(out x[i], a[i]);
		}

		/// <summary>
		/// Always returns a new empty array, whatever x holds.
		/// </summary>
		public static object Box(
			GmsvInquiryInvitationRequest x)
		{
			return new object[0];
		}

		public static object Box(
			GmsvInquiryInvitationRequest[] x)
		{
			return x.Select(
					y => Box_GmsvInquiryInvitationRequest(y)
				).ToArray();
		}

		public static object Box_GmsvInquiryInvitationRequest(
			GmsvInquiryInvitationRequest x)
		{
			return new object[0];
		}

		public static object Box_GmsvInquiryInvitationRequest(
			GmsvInquiryInvitationRequest[] x)
		{
			return x.Select(
					y => Box_GmsvInquiryInvitationRequest(y)
				).ToArray();
		}

		/// <summary>
		/// Reads ret from index 0 with the invitation-specific enum unboxer.
		/// </summary>
		public static void Unbox(out GmsvInquiryInvitationResult x, IDecoded o)
		{
			x = new GmsvInquiryInvitationResult();
			var a = o.UnboxArray();

			Unbox_e_InquiryInvitationRep(out x.ret, a[0]);
		}

		/// <summary>
		/// Element-wise decode via Unbox_GmsvInquiryInvitationResult.
		/// </summary>
		public static void Unbox(out GmsvInquiryInvitationResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvInquiryInvitationResult[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvInquiryInvitationResult(out x[i], a[i]);
		}

		public static void Unbox_GmsvInquiryInvitationResult(
			out GmsvInquiryInvitationResult x, IDecoded o)
		{
			x = new GmsvInquiryInvitationResult();
			var a = o.UnboxArray();

			Unbox_e_InquiryInvitationRep(out x.ret, a[0]);
		}

		public static void Unbox_GmsvInquiryInvitationResult(
			out GmsvInquiryInvitationResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvInquiryInvitationResult[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvInquiryInvitationResult(out x[i], a[i]);
		}

		/// <summary>
		/// One-slot array matching the index read in Unbox.
		/// </summary>
		public static object Box(
			GmsvInquiryInvitationResult x)
		{
			return new object[] {
				Box_e_InquiryInvitationRep(x.ret)
			};
		}

		/// <summary>
		/// Maps each invitation result through Box_GmsvInquiryInvitationResult.
		/// </summary>
		public static object Box(
			GmsvInquiryInvitationResult[] x)
		{
			return x.Select(
					y => Box_GmsvInquiryInvitationResult(y)
				).ToArray();
		}

		public static object Box_GmsvInquiryInvitationResult(
			GmsvInquiryInvitationResult x)
		{
			return new object[] {
				Box_e_InquiryInvitationRep(x.ret)
			};
		}

		public static object Box_GmsvInquiryInvitationResult(
			GmsvInquiryInvitationResult[] x)
		{
			return x.Select(
					y => Box_GmsvInquiryInvitationResult(y)
				).ToArray();
		}

		/// <summary>
		/// No fields to read; the UnboxArray result is unused.
		/// </summary>
		public static void Unbox(out GmsvInquiryVariationRequest x, IDecoded o)
		{
			x = new GmsvInquiryVariationRequest();
			o.UnboxArray();
		}

		/// <summary>
		/// Creates as many empty requests as the decoded array has elements.
		/// </summary>
		public static void Unbox(out GmsvInquiryVariationRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvInquiryVariationRequest[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvInquiryVariationRequest(out x[i], a[i]);
		}

		public static void Unbox_GmsvInquiryVariationRequest(
			out GmsvInquiryVariationRequest x, IDecoded o)
		{
			x = new GmsvInquiryVariationRequest();
			o.UnboxArray();
		}

		public static void Unbox_GmsvInquiryVariationRequest(
			out GmsvInquiryVariationRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvInquiryVariationRequest[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvInquiryVariationRequest(out x[i], a[i]);
		}

		/// <summary>
		/// Empty array, mirroring the field-less Unbox.
		/// </summary>
		public static object Box(
			GmsvInquiryVariationRequest x)
		{
			return new object[0];
		}

		public static object Box(
			GmsvInquiryVariationRequest[] x)
		{
			return x.Select(
					y => Box_GmsvInquiryVariationRequest(y)
				).ToArray();
		}

		public static object Box_GmsvInquiryVariationRequest(
			GmsvInquiryVariationRequest x)
		{
			return new object[0];
		}

		public static object Box_GmsvInquiryVariationRequest(
			GmsvInquiryVariationRequest[] x)
		{
			return x.Select(
					y => Box_GmsvInquiryVariationRequest(y)
				).ToArray();
		}

		/// <summary>
		/// Reads ret from index 0 with the variation-specific enum unboxer.
		/// </summary>
		public static void Unbox(out GmsvInquiryVariationResult x, IDecoded o)
		{
			x = new GmsvInquiryVariationResult();
			var a = o.UnboxArray();

			Unbox_e_InquiryVariationRep(out x.ret, a[0]);
		}

		/// <summary>
		/// Element-wise decode through Unbox_GmsvInquiryVariationResult.
		/// </summary>
		public static void Unbox(out GmsvInquiryVariationResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvInquiryVariationResult[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvInquiryVariationResult(out x[i], a[i]);
		}

		public static void Unbox_GmsvInquiryVariationResult(
			out GmsvInquiryVariationResult x, IDecoded o)
		{
			x = new GmsvInquiryVariationResult();
			var a = o.UnboxArray();

			Unbox_e_InquiryVariationRep(out x.ret, a[0]);
		}

		public static void Unbox_GmsvInquiryVariationResult(
			out GmsvInquiryVariationResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvInquiryVariationResult[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvInquiryVariationResult(out x[i], a[i]);
		}

		/// <summary>
		/// Single-slot array with the boxed ret.
		/// </summary>
		public static object Box(
			GmsvInquiryVariationResult x)
		{
			return new object[] {
				Box_e_InquiryVariationRep(x.ret)
			};
		}

		public static object Box(
			GmsvInquiryVariationResult[] x)
		{
			return x.Select(
					y => Box_GmsvInquiryVariationResult(y)
				).ToArray();
		}

		public static object Box_GmsvInquiryVariationResult(
			GmsvInquiryVariationResult x)
		{
			return new object[] {
				Box_e_InquiryVariationRep(x.ret)
			};
		}

		public static object Box_GmsvInquiryVariationResult(
			GmsvInquiryVariationResult[] x)
		{
			return x.Select(
					y => Box_GmsvInquiryVariationResult(y)
				).ToArray();
		}

		/// <summary>
		/// Reads the notice type from index 0 and variationCharacterUIDs from index 1. The second
		/// slot goes through Unbox_CharacterUID, the same unboxer used for single character IDs
		/// elsewhere in this class.
		/// </summary>
		public static void Unbox(out GmsvVariationNotice x, IDecoded o)
		{
			x = new GmsvVariationNotice();
			var a = o.UnboxArray();

			Unbox_e_VariationNoticeType(out x.type, a[0]);
			Unbox_CharacterUID(out x.variationCharacterUIDs, a[1]);
		}

		/// <summary>
		/// Decodes each entry as a two-slot notice.
		/// </summary>
		public static void Unbox(out GmsvVariationNotice[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvVariationNotice[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvVariationNotice(out x[i], a[i]);
		}

		public static void Unbox_GmsvVariationNotice(
			out GmsvVariationNotice x, IDecoded o)
		{
			x = new GmsvVariationNotice();
			var a = o.UnboxArray();

			Unbox_e_VariationNoticeType(out x.type, a[0]);
			Unbox_CharacterUID(out x.variationCharacterUIDs, a[1]);
		}

		public static void Unbox_GmsvVariationNotice(
			out GmsvVariationNotice[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvVariationNotice[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvVariationNotice(out x[i], a[i]);
		}

		/// <summary>
		/// Writes type before variationCharacterUIDs, matching the indices in both Unbox bodies.
		/// </summary>
		public static object Box(
			GmsvVariationNotice x)
		{
			return new object[] {
				Box_e_VariationNoticeType(x.type),
				Box_CharacterUID(x.variationCharacterUIDs)
			};
		}

		/// <summary>
		/// Each notice becomes a two-slot array through Box_GmsvVariationNotice.
		/// </summary>
		public static object Box(
			GmsvVariationNotice[] x)
		{
			return x.Select(
					y => Box_GmsvVariationNotice(y)
				).ToArray();
		}

		public static object Box_GmsvVariationNotice(
			GmsvVariationNotice x)
		{
			return new object[] {
				Box_e_VariationNoticeType(x.type),
				Box_CharacterUID(x.variationCharacterUIDs)
			};
		}

		public static object Box_GmsvVariationNotice(
			GmsvVariationNotice[] x)
		{
			return x.Select(
					y => Box_GmsvVariationNotice(y)
				).ToArray();
		}

		/// <summary>
		/// The only field, page, is read from index 0 as an unsigned integer.
		/// </summary>
		public static void Unbox(out GmsvApplyListRequest x, IDecoded o)
		{
			x = new GmsvApplyListRequest();
			var a = o.UnboxArray();

			Unbox_uint(out x.page, a[0]);
		}

		/// <summary>
		/// Decodes each array entry through Unbox_GmsvApplyListRequest.
		/// </summary>
		public static void Unbox(out GmsvApplyListRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvApplyListRequest[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvApplyListRequest(out x[i], a[i]);
		}

		public static void Unbox_GmsvApplyListRequest(
			out GmsvApplyListRequest x, IDecoded o)
		{
			x = new GmsvApplyListRequest();
			var a = o.UnboxArray();

			Unbox_uint(out x.page, a[0]);
		}

		public static void Unbox_GmsvApplyListRequest(
			out GmsvApplyListRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvApplyListRequest[a.Length];
			for(var i = 0; i < a.Length; i++)
				Unbox_GmsvApplyListRequest(out x[i], a[i]);
		}

		/// <summary>
		/// Wraps page in a one-element array, the layout Unbox reads at index 0.
		/// </summary>
		public static object Box(
			GmsvApplyListRequest x)
		{
			return new object[] {
				Box_uint(x.page)
			};
		}

	}
}
