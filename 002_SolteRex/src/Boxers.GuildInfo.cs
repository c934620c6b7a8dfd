/*
 * Converts guild, character-search and skill-status messages to and from a positional nested-array
 * form. Boxing turns a message into an object[] whose slots hold its fields in a fixed order, and
 * unboxing reads an IDecoded as an array and fills a new message from the same slots by index.
 * Most messages get both an overloaded Box/Unbox and a type-suffixed Box_Name/Unbox_Name form with
 * identical bodies, and the list forms hand each element to the suffixed single-item form. Field
 * values go through per-type helpers such as Box_string or Unbox_GuildID. No state is shared; what
 * ties the methods together is that each Box must emit slots in exactly the order its Unbox reads
 * them.
 */
using System.Linq;
namespace SolteRex {
    public static partial class Boxers {
		/// <summary>
		/// Decodes a message that carries no fields: the result is a new instance with default
		/// field values, and no slot of the decoded array is read, so the array's length does not
		/// matter.
		/// </summary>
		public static void Unbox_GmsvRequestCurrentSkillLearnStatus(out GmsvRequestCurrentSkillLearnStatus x, IDecoded o) {
			x = new GmsvRequestCurrentSkillLearnStatus();
			var a = o.UnboxArray();
		}
		/// <summary>
		/// Decodes a list of such messages: the outer array's length sets the result's length, so
		/// an empty list yields a zero-length array rather than null.
		/// </summary>
		public static void Unbox_GmsvRequestCurrentSkillLearnStatus(out GmsvRequestCurrentSkillLearnStatus[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvRequestCurrentSkillLearnStatus[a.Length];
			for(int i=0; i<a.Length; ++i) {
				// Each element is itself decoded as a separate array, so the input is nested: a
				// list of two messages arrives as an outer array holding two inner arrays.
				Unbox_GmsvRequestCurrentSkillLearnStatus(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Boxes to a zero-length object array, matching the field-less decode above; none of the
		/// argument's fields are read.
		/// </summary>
		public static object Box(GmsvRequestCurrentSkillLearnStatus x) {
			return new object[] {
			};
		}
		/// <summary>
		/// Maps each element through the suffixed single-item Box; ToArray runs the mapping during
		/// this call, and a null list makes Enumerable.Select throw ArgumentNullException.
		/// </summary>
		public static object Box(GmsvRequestCurrentSkillLearnStatus[] x) {
			return x.Select(y => Box_GmsvRequestCurrentSkillLearnStatus(y)).ToArray();
		}
		/// <summary>
		/// Same zero-length layout as Box above; both names exist so callers can use either the
		/// overloaded form or the type-named form.
		/// </summary>
		public static object Box_GmsvRequestCurrentSkillLearnStatus(GmsvRequestCurrentSkillLearnStatus x) {
			return new object[] {
			};
		}
		public static object Box_GmsvRequestCurrentSkillLearnStatus(GmsvRequestCurrentSkillLearnStatus[] x) {
			return x.Select(y => Box_GmsvRequestCurrentSkillLearnStatus(y)).ToArray();
		}
		/// <summary>
		/// Slot layout: 0 class, 1 total skill points, 2 unassigned skill points, 3 learned skills,
		/// 4 skill slot. Slots 1 and 2 share the SkillPoint type, so swapping them would still
		/// compile but would exchange the two counts.
		/// </summary>
		public static void Unbox(out GmsvTellCurrentSkillLearnStatus x, IDecoded o) {
			// The instance is created before any field is filled, so its fields can be passed as
			// out targets to the per-type helpers.
			x = new GmsvTellCurrentSkillLearnStatus();
			var a = o.UnboxArray();
			// Indices are fixed positions, not names: a decoded array with fewer than five
			// elements fails at the first missing index, and extra trailing elements are ignored.
			Unbox_e_Class(out x.targetClass, a[0]);
			Unbox_SkillPoint(out x.totalSkillPoints, a[1]);
			Unbox_SkillPoint(out x.unassignedSkillPoints, a[2]);
			Unbox_LearnedSkillInstanceRaw(out x.learnts, a[3]);
			Unbox_SkillGroupId(out x.skillSlot, a[4]);
		}
		/// <summary>
		/// Chosen over the single-item Unbox by the out parameter's type, T[] rather than T; each
		/// element is delegated to the suffixed single-item decoder.
		/// </summary>
		public static void Unbox(out GmsvTellCurrentSkillLearnStatus[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvTellCurrentSkillLearnStatus[a.Length];
			for(int i=0; i<a.Length; ++i) {
				Unbox_GmsvTellCurrentSkillLearnStatus(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Must stay index-for-index identical to the overloaded Unbox above and to both Box forms;
		/// otherwise the two names would disagree about the layout.
		/// </summary>
		public static void Unbox_GmsvTellCurrentSkillLearnStatus(out GmsvTellCurrentSkillLearnStatus x, IDecoded o) {
			x = new GmsvTellCurrentSkillLearnStatus();
			var a = o.UnboxArray();
			Unbox_e_Class(out x.targetClass, a[0]);
			Unbox_SkillPoint(out x.totalSkillPoints, a[1]);
			Unbox_SkillPoint(out x.unassignedSkillPoints, a[2]);
			Unbox_LearnedSkillInstanceRaw(out x.learnts, a[3]);
			Unbox_SkillGroupId(out x.skillSlot, a[4]);
		}
		public static void Unbox_GmsvTellCurrentSkillLearnStatus(out GmsvTellCurrentSkillLearnStatus[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvTellCurrentSkillLearnStatus[a.Length];
			for(int i=0; i<a.Length; ++i) {
				Unbox_GmsvTellCurrentSkillLearnStatus(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Emits the five fields in the order Unbox reads them: a status boxes to [class, total,
		/// unassigned, learnts, slot], and reading it back puts a[1] into totalSkillPoints and a[2]
		/// into unassignedSkillPoints.
		/// </summary>
		public static object Box(GmsvTellCurrentSkillLearnStatus x) {
			return new object[] {
				Box_e_Class(x.targetClass)
				, Box_SkillPoint(x.totalSkillPoints)
				, Box_SkillPoint(x.unassignedSkillPoints)
				, Box_LearnedSkillInstanceRaw(x.learnts)
				, Box_SkillGroupId(x.skillSlot)
			};
		}
		/// <summary>
		/// The list form calls the suffixed single-item Box, not this overload, so a layout change
		/// must reach Box_GmsvTellCurrentSkillLearnStatus for lists to follow it.
		/// </summary>
		public static object Box(GmsvTellCurrentSkillLearnStatus[] x) {
			return x.Select(y => Box_GmsvTellCurrentSkillLearnStatus(y)).ToArray();
		}
		public static object Box_GmsvTellCurrentSkillLearnStatus(GmsvTellCurrentSkillLearnStatus x) {
			return new object[] {
				Box_e_Class(x.targetClass)
				, Box_SkillPoint(x.totalSkillPoints)
				, Box_SkillPoint(x.unassignedSkillPoints)
				, Box_LearnedSkillInstanceRaw(x.learnts)
				, Box_SkillGroupId(x.skillSlot)
			};
		}
		public static object Box_GmsvTellCurrentSkillLearnStatus(GmsvTellCurrentSkillLearnStatus[] x) {
			return x.Select(y => Box_GmsvTellCurrentSkillLearnStatus(y)).ToArray();
		}
		/// <summary>
		/// Search request layout: 0 name, 1 character ID, 2 class kind, 3 lower level bound, 4
		/// upper level bound. Both bounds use CharacterLevel, so only these indices and the
		/// matching Box keep them apart.
		/// </summary>
		public static void Unbox(out GmsvSearchCharacterRequest x, IDecoded o) {
			x = new GmsvSearchCharacterRequest();
			var a = o.UnboxArray();
			Unbox_string(out x.searchCharacterName, a[0]);
			Unbox_CharacterID(out x.searchCharacterID, a[1]);
			Unbox_e_Class(out x.searchClassKind, a[2]);
			// Values are copied as decoded: a request boxed with levels 10 and 5 decodes to start
			// 10 and end 5.
			Unbox_CharacterLevel(out x.searchLevelStart, a[3]);
			Unbox_CharacterLevel(out x.searchLevelEnd, a[4]);
		}
		public static void Unbox(out GmsvSearchCharacterRequest[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvSearchCharacterRequest[a.Length];
			for(int i=0; i<a.Length; ++i) {
				Unbox_GmsvSearchCharacterRequest(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Same decode as the overloaded Unbox above; both list decoders for this type route here.
		/// </summary>
		public static void Unbox_GmsvSearchCharacterRequest(out GmsvSearchCharacterRequest x, IDecoded o) {
			x = new GmsvSearchCharacterRequest();
			var a = o.UnboxArray();
			Unbox_string(out x.searchCharacterName, a[0]);
			Unbox_CharacterID(out x.searchCharacterID, a[1]);
			Unbox_e_Class(out x.searchClassKind, a[2]);
			Unbox_CharacterLevel(out x.searchLevelStart, a[3]);
			Unbox_CharacterLevel(out x.searchLevelEnd, a[4]);
		}
		public static void Unbox_GmsvSearchCharacterRequest(out GmsvSearchCharacterRequest[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvSearchCharacterRequest[a.Length];
			for(int i=0; i<a.Length; ++i) {
				Unbox_GmsvSearchCharacterRequest(out x[i], a[i]);
			}
		}
		/// <summary>
		/// The name goes through Box_string at slot 0, and every field is boxed whatever its value,
		/// so the array always has five slots.
		/// </summary>
		public static object Box(GmsvSearchCharacterRequest x) {
			return new object[] {
				Box_string(x.searchCharacterName)
				, Box_CharacterID(x.searchCharacterID)
				, Box_e_Class(x.searchClassKind)
				, Box_CharacterLevel(x.searchLevelStart)
				, Box_CharacterLevel(x.searchLevelEnd)
			};
		}
		public static object Box(GmsvSearchCharacterRequest[] x) {
			return x.Select(y => Box_GmsvSearchCharacterRequest(y)).ToArray();
		}
		public static object Box_GmsvSearchCharacterRequest(GmsvSearchCharacterRequest x) {
			return new object[] {
				Box_string(x.searchCharacterName)
				, Box_CharacterID(x.searchCharacterID)
				, Box_e_Class(x.searchClassKind)
				, Box_CharacterLevel(x.searchLevelStart)
				, Box_CharacterLevel(x.searchLevelEnd)
			};
		}
		public static object Box_GmsvSearchCharacterRequest(GmsvSearchCharacterRequest[] x) {
			return x.Select(y => Box_GmsvSearchCharacterRequest(y)).ToArray();
		}
		/// <summary>
		/// Result layout: 0 matched character UIDs, 1 totalNum. totalNum is decoded from its own
		/// slot and is not computed from the UID list here.
		/// </summary>
		public static void Unbox(out GmsvSearchCharacterResult x, IDecoded o) {
			x = new GmsvSearchCharacterResult();
			var a = o.UnboxArray();
			// The helper overload used for slot 0 is picked by the declared type of uids, so
			// changing that field's type changes which helper runs.
			Unbox_CharacterUID(out x.uids, a[0]);
			Unbox_uint(out x.totalNum, a[1]);
		}
		public static void Unbox(out GmsvSearchCharacterResult[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvSearchCharacterResult[a.Length];
			for(int i=0; i<a.Length; ++i) {
				Unbox_GmsvSearchCharacterResult(out x[i], a[i]);
			}
		}
		public static void Unbox_GmsvSearchCharacterResult(out GmsvSearchCharacterResult x, IDecoded o) {
			x = new GmsvSearchCharacterResult();
			var a = o.UnboxArray();
			Unbox_CharacterUID(out x.uids, a[0]);
			Unbox_uint(out x.totalNum, a[1]);
		}
		public static void Unbox_GmsvSearchCharacterResult(out GmsvSearchCharacterResult[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvSearchCharacterResult[a.Length];
			for(int i=0; i<a.Length; ++i) {
				Unbox_GmsvSearchCharacterResult(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Boxes to a two-slot array, UIDs first and count second, which is the order the decoders
		/// index.
		/// </summary>
		public static object Box(GmsvSearchCharacterResult x) {
			return new object[] {
				Box_CharacterUID(x.uids)
				, Box_uint(x.totalNum)
			};
		}
		public static object Box(GmsvSearchCharacterResult[] x) {
			return x.Select(y => Box_GmsvSearchCharacterResult(y)).ToArray();
		}
		public static object Box_GmsvSearchCharacterResult(GmsvSearchCharacterResult x) {
			return new object[] {
				Box_CharacterUID(x.uids)
				, Box_uint(x.totalNum)
			};
		}
		public static object Box_GmsvSearchCharacterResult(GmsvSearchCharacterResult[] x) {
			return x.Select(y => Box_GmsvSearchCharacterResult(y)).ToArray();
		}
		/// <summary>
		/// Guild listing layout, eight slots: 0 ID, 1 name, 2 introduction, 3 timing, 4 style, 5
		/// level, 6 member count, 7 max member count. The decoded array needs at least eight
		/// elements, since a[7] is read last.
		/// </summary>
		public static void Unbox(out JoinableGuild x, IDecoded o) {
			x = new JoinableGuild();
			var a = o.UnboxArray();
			Unbox_GuildID(out x.guildID, a[0]);
			Unbox_string(out x.guildName, a[1]);
			Unbox_string(out x.introduction, a[2]);
			// timing and style are both MessageDataId, and memberNum and maxMemberNum are both
			// uint, so each pair is told apart only by position.
			Unbox_MessageDataId(out x.timing, a[3]);
			Unbox_MessageDataId(out x.style, a[4]);
			Unbox_GuildLevel(out x.level, a[5]);
			Unbox_uint(out x.memberNum, a[6]);
			Unbox_uint(out x.maxMemberNum, a[7]);
		}
		public static void Unbox(out JoinableGuild[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new JoinableGuild[a.Length];
			for(int i=0; i<a.Length; ++i) {
				Unbox_JoinableGuild(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Same decode as the overloaded Unbox(out JoinableGuild); both list decoders route here.
		/// </summary>
		public static void Unbox_JoinableGuild(out JoinableGuild x, IDecoded o) {
			x = new JoinableGuild();
			var a = o.UnboxArray();
			Unbox_GuildID(out x.guildID, a[0]);
			Unbox_string(out x.guildName, a[1]);
			Unbox_string(out x.introduction, a[2]);
			Unbox_MessageDataId(out x.timing, a[3]);
			Unbox_MessageDataId(out x.style, a[4]);
			Unbox_GuildLevel(out x.level, a[5]);
			Unbox_uint(out x.memberNum, a[6]);
			Unbox_uint(out x.maxMemberNum, a[7]);
		}
		public static void Unbox_JoinableGuild(out JoinableGuild[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new JoinableGuild[a.Length];
			for(int i=0; i<a.Length; ++i) {
				Unbox_JoinableGuild(out x[i], a[i]);
			}
		}
		/// <summary>
		/// For example, a guild with 12 members and a cap of 30 boxes with 12 in slot 6 and 30 in
		/// slot 7, and decoding reads them back into memberNum and maxMemberNum in that order.
		/// </summary>
		public static object Box(JoinableGuild x) {
			return new object[] {
				Box_GuildID(x.guildID)
				, Box_string(x.guildName)
				, Box_string(x.introduction)
				, Box_MessageDataId(x.timing)
				, Box_MessageDataId(x.style)
				, Box_GuildLevel(x.level)
				, Box_uint(x.memberNum)
				, Box_uint(x.maxMemberNum)
			};
		}
		/// <summary>
		/// A list of guilds boxes as an array of eight-slot arrays, one per guild, in input order.
		/// </summary>
		public static object Box(JoinableGuild[] x) {
			return x.Select(y => Box_JoinableGuild(y)).ToArray();
		}
		public static object Box_JoinableGuild(JoinableGuild x) {
			return new object[] {
				Box_GuildID(x.guildID)
				, Box_string(x.guildName)
				, Box_string(x.introduction)
				, Box_MessageDataId(x.timing)
				, Box_MessageDataId(x.style)
				, Box_GuildLevel(x.level)
				, Box_uint(x.memberNum)
				, Box_uint(x.maxMemberNum)
			};
		}
		public static object Box_JoinableGuild(JoinableGuild[] x) {
			return x.Select(y => Box_JoinableGuild(y)).ToArray();
		}
		/// <summary>
		/// Login notice layout: 0 character UID, 1 guild ID. The logout message below has the
		/// identical layout, so only the out parameter's type decides which message is produced.
		/// </summary>
		public static void Unbox(out GmsvGuildMemberLogin x, IDecoded o) {
			x = new GmsvGuildMemberLogin();
			var a = o.UnboxArray();
			Unbox_CharacterUID(out x.characterUID, a[0]);
			Unbox_GuildID(out x.guildID, a[1]);
		}
		public static void Unbox(out GmsvGuildMemberLogin[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvGuildMemberLogin[a.Length];
			for(int i=0; i<a.Length; ++i) {
				Unbox_GmsvGuildMemberLogin(out x[i], a[i]);
			}
		}
		public static void Unbox_GmsvGuildMemberLogin(out GmsvGuildMemberLogin x, IDecoded o) {
			x = new GmsvGuildMemberLogin();
			var a = o.UnboxArray();
			Unbox_CharacterUID(out x.characterUID, a[0]);
			Unbox_GuildID(out x.guildID, a[1]);
		}
		public static void Unbox_GmsvGuildMemberLogin(out GmsvGuildMemberLogin[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvGuildMemberLogin[a.Length];
			for(int i=0; i<a.Length; ++i) {
				Unbox_GmsvGuildMemberLogin(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Boxes to [characterUID, guildID]; the boxed form carries no marker of being a login, so
		/// the receiving side must already know which message it is decoding.
		/// </summary>
		public static object Box(GmsvGuildMemberLogin x) {
			return new object[] {
				Box_CharacterUID(x.characterUID)
				, Box_GuildID(x.guildID)
			};
		}
		public static object Box(GmsvGuildMemberLogin[] x) {
			return x.Select(y => Box_GmsvGuildMemberLogin(y)).ToArray();
		}
		public static object Box_GmsvGuildMemberLogin(GmsvGuildMemberLogin x) {
			return new object[] {
				Box_CharacterUID(x.characterUID)
				, Box_GuildID(x.guildID)
			};
		}
		public static object Box_GmsvGuildMemberLogin(GmsvGuildMemberLogin[] x) {
			return x.Select(y => Box_GmsvGuildMemberLogin(y)).ToArray();
		}
		/// <summary>
		/// Logout decode: reads the same two slots as login, UID at 0 and guild ID at 1.
		/// </summary>
		public static void Unbox(out GmsvGuildMemberLogout x, IDecoded o) {
			x = new GmsvGuildMemberLogout();
			var a = o.UnboxArray();
			Unbox_CharacterUID(out x.characterUID, a[0]);
			Unbox_GuildID(out x.guildID, a[1]);
		}
		public static void Unbox(out GmsvGuildMemberLogout[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvGuildMemberLogout[a.Length];
			for(int i=0; i<a.Length; ++i) {
				Unbox_GmsvGuildMemberLogout(out x[i], a[i]);
			}
		}
		public static void Unbox_GmsvGuildMemberLogout(out GmsvGuildMemberLogout x, IDecoded o) {
			x = new GmsvGuildMemberLogout();
			var a = o.UnboxArray();
			Unbox_CharacterUID(out x.characterUID, a[0]);
			Unbox_GuildID(out x.guildID, a[1]);
		}
		public static void Unbox_GmsvGuildMemberLogout(out GmsvGuildMemberLogout[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvGuildMemberLogout[a.Length];
			for(int i=0; i<a.Length; ++i) {
				Unbox_GmsvGuildMemberLogout(out x[i], a[i]);
			}
		}
		public static object Box(GmsvGuildMemberLogout x) {
			return new object[] {
				Box_CharacterUID(x.characterUID)
				, Box_GuildID(x.guildID)
			};
		}
		public static object Box(GmsvGuildMemberLogout[] x) {
			return x.Select(y => Box_GmsvGuildMemberLogout(y)).ToArray();
		}
		public static object Box_GmsvGuildMemberLogout(GmsvGuildMemberLogout x) {
			return new object[] {
				Box_CharacterUID(x.characterUID)
				, Box_GuildID(x.guildID)
			};
		}
		public static object Box_GmsvGuildMemberLogout(GmsvGuildMemberLogout[] x) {
			return x.Select(y => Box_GmsvGuildMemberLogout(y)).ToArray();
		}
		/// <summary>
		/// The guild info request has no fields: decode yields a default instance, and the array's
		/// contents are not read, like the skill-status request above.
		/// </summary>
		public static void Unbox(out GmsvGuildInfoRequest x, IDecoded o) {
			x = new GmsvGuildInfoRequest();
			var a = o.UnboxArray();
		}
		public static void Unbox(out GmsvGuildInfoRequest[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvGuildInfoRequest[a.Length];
			for(int i=0; i<a.Length; ++i) {
				Unbox_GmsvGuildInfoRequest(out x[i], a[i]);
			}
		}
		public static void Unbox_GmsvGuildInfoRequest(out GmsvGuildInfoRequest x, IDecoded o) {
			x = new GmsvGuildInfoRequest();
			var a = o.UnboxArray();
		}
		public static void Unbox_GmsvGuildInfoRequest(out GmsvGuildInfoRequest[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvGuildInfoRequest[a.Length];
			for(int i=0; i<a.Length; ++i) {
				Unbox_GmsvGuildInfoRequest(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Boxes to an empty object array; a list of three such requests boxes to an array of three
		/// empty arrays.
		/// </summary>
		public static object Box(GmsvGuildInfoRequest x) {
			return new object[] {
			};
		}
		public static object Box(GmsvGuildInfoRequest[] x) {
			return x.Select(y => Box_GmsvGuildInfoRequest(y)).ToArray();
		}
		public static object Box_GmsvGuildInfoRequest(GmsvGuildInfoRequest x) {
			return new object[] {
			};
		}
		public static object Box_GmsvGuildInfoRequest(GmsvGuildInfoRequest[] x) {
			return x.Select(y => Box_GmsvGuildInfoRequest(y)).ToArray();
		}
		/// <summary>
		/// Result layout: 0 result code, 1 guild info, 2 bonus info, 3 member info. Slots 1 to 3
		/// are nested values whose inner layout is set by their own helpers.
		/// </summary>
		public static void Unbox(out GmsvGuildInfoResult x, IDecoded o) {
			x = new GmsvGuildInfoResult();
			var a = o.UnboxArray();
			// The result code does not gate the others: all four slots are read whatever value ret
			// holds, so the array must have four elements in every case.
			Unbox_e_GuildInfoRep(out x.ret, a[0]);
			Unbox_t_GuildInfo(out x.guildInfo, a[1]);
			Unbox_t_GuildBonusInfo(out x.guildBonusInfo, a[2]);
			Unbox_t_GuildMemberInfo(out x.memberInfo, a[3]);
		}
		public static void Unbox(out GmsvGuildInfoResult[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvGuildInfoResult[a.Length];
			for(int i=0; i<a.Length; ++i) {
				Unbox_GmsvGuildInfoResult(out x[i], a[i]);
			}
		}
		public static void Unbox_GmsvGuildInfoResult(out GmsvGuildInfoResult x, IDecoded o) {
			x = new GmsvGuildInfoResult();
			var a = o.UnboxArray();
			Unbox_e_GuildInfoRep(out x.ret, a[0]);
			Unbox_t_GuildInfo(out x.guildInfo, a[1]);
			Unbox_t_GuildBonusInfo(out x.guildBonusInfo, a[2]);
			Unbox_t_GuildMemberInfo(out x.memberInfo, a[3]);
		}
		public static void Unbox_GmsvGuildInfoResult(out GmsvGuildInfoResult[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvGuildInfoResult[a.Length];
			for(int i=0; i<a.Length; ++i) {
				Unbox_GmsvGuildInfoResult(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Boxes all four parts unconditionally, so the boxed array always has four slots and lines
		/// up with the decoders' indices 0 to 3.
		/// </summary>
		public static object Box(GmsvGuildInfoResult x) {
			return new object[] {
				Box_e_GuildInfoRep(x.ret)
				, Box_t_GuildInfo(x.guildInfo)
				, Box_t_GuildBonusInfo(x.guildBonusInfo)
				, Box_t_GuildMemberInfo(x.memberInfo)
			};
		}
		public static object Box(GmsvGuildInfoResult[] x) {
			return x.Select(y => Box_GmsvGuildInfoResult(y)).ToArray();
		}
		public static object Box_GmsvGuildInfoResult(GmsvGuildInfoResult x) {
			return new object[] {
				Box_e_GuildInfoRep(x.ret)
				, Box_t_GuildInfo(x.guildInfo)
				, Box_t_GuildBonusInfo(x.guildBonusInfo)
				, Box_t_GuildMemberInfo(x.memberInfo)
			};
		}
		public static object Box_GmsvGuildInfoResult(GmsvGuildInfoResult[] x) {
			return x.Select(y => Box_GmsvGuildInfoResult(y)).ToArray();
		}
		/// <summary>
		/// The rename request has a single slot, the new name at index 0; boxing gives a
		/// one-element array.
		/// </summary>
		public static void Unbox(out GmsvChangeGuildNameRequest x, IDecoded o) {
			x = new GmsvChangeGuildNameRequest();
			var a = o.UnboxArray();
			Unbox_string(out x.newGuildName, a[0]);
		}
		public static void Unbox(out GmsvChangeGuildNameRequest[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvChangeGuildNameRequest[a.Length];
			for(int i=0; i<a.Length; ++i) {
				Unbox_GmsvChangeGuildNameRequest(out x[i], a[i]);
			}
		}
		public static void Unbox_GmsvChangeGuildNameRequest(out GmsvChangeGuildNameRequest x, IDecoded o) {
			x = new GmsvChangeGuildNameRequest();
			var a = o.UnboxArray();
			Unbox_string(out x.newGuildName, a[0]);
		}
		public static void Unbox_GmsvChangeGuildNameRequest(out GmsvChangeGuildNameRequest[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvChangeGuildNameRequest[a.Length];
			for(int i=0; i<a.Length; ++i) {
				Unbox_GmsvChangeGuildNameRequest(out x[i], a[i]);
			}
		}
		public static object Box(GmsvChangeGuildNameRequest x) {
			return new object[] {
				Box_string(x.newGuildName)
			};
		}
		public static object Box(GmsvChangeGuildNameRequest[] x) {
			return x.Select(y => Box_GmsvChangeGuildNameRequest(y)).ToArray();
		}
		public static object Box_GmsvChangeGuildNameRequest(GmsvChangeGuildNameRequest x) {
			return new object[] {
				Box_string(x.newGuildName)
			};
		}
		public static object Box_GmsvChangeGuildNameRequest(GmsvChangeGuildNameRequest[] x) {
			return x.Select(y => Box_GmsvChangeGuildNameRequest(y)).ToArray();
		}
		/// <summary>
		/// Rename result layout: 0 outcome code, 1 name. The name slot is read whatever the outcome
		/// code is.
		/// </summary>
		public static void Unbox(out GmsvChangeGuildNameResult x, IDecoded o) {
			x = new GmsvChangeGuildNameResult();
			var a = o.UnboxArray();
			Unbox_e_GuildChangeTextResult(out x.ret, a[0]);
			Unbox_string(out x.newGuildName, a[1]);
		}
		public static void Unbox(out GmsvChangeGuildNameResult[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvChangeGuildNameResult[a.Length];
			for(int i=0; i<a.Length; ++i) {
				Unbox_GmsvChangeGuildNameResult(out x[i], a[i]);
			}
		}
		public static void Unbox_GmsvChangeGuildNameResult(out GmsvChangeGuildNameResult x, IDecoded o) {
			x = new GmsvChangeGuildNameResult();
			var a = o.UnboxArray();
			Unbox_e_GuildChangeTextResult(out x.ret, a[0]);
			Unbox_string(out x.newGuildName, a[1]);
		}
		public static void Unbox_GmsvChangeGuildNameResult(out GmsvChangeGuildNameResult[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvChangeGuildNameResult[a.Length];
			for(int i=0; i<a.Length; ++i) {
				Unbox_GmsvChangeGuildNameResult(out x[i], a[i]);
			}
		}
		/// <summary>
		/// Boxes the outcome and then the name, matching indices 0 and 1 of the decoders.
		/// </summary>
		public static object Box(GmsvChangeGuildNameResult x) {
			return new object[] {
				Box_e_GuildChangeTextResult(x.ret)
				, Box_string(x.newGuildName)
			};
		}
		public static object Box(GmsvChangeGuildNameResult[] x) {
			return x.Select(y => Box_GmsvChangeGuildNameResult(y)).ToArray();
		}
		public static object Box_GmsvChangeGuildNameResult(GmsvChangeGuildNameResult x) {
			return new object[] {
				Box_e_GuildChangeTextResult(x.ret)
				, Box_string(x.newGuildName)
			};
		}
		public static object Box_GmsvChangeGuildNameResult(GmsvChangeGuildNameResult[] x) {
			return x.Select(y => Box_GmsvChangeGuildNameResult(y)).ToArray();
		}
		/// <summary>
		/// The name-update request wraps one nested value at slot 0, decoded by
		/// Unbox_t_GuildNameUpdateData, so the outer array has one element and the inner layout is
		/// set by that helper.
		/// </summary>
		public static void Unbox(out GmsvGuildNameUpdateRequest x, IDecoded o) {
			x = new GmsvGuildNameUpdateRequest();
			var a = o.UnboxArray();
			Unbox_t_GuildNameUpdateData(out x.data, a[0]);
		}
		/// <summary>
		/// List decode for name-update requests: each element goes through the suffixed single-item
		/// decoder, and an empty outer array yields an empty result.
		/// </summary>
		public static void Unbox(out GmsvGuildNameUpdateRequest[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvGuildNameUpdateRequest[a.Length];
			for(int i=0; i<a.Length; ++i) {
				Unbox_GmsvGuildNameUpdateRequest(out x[i], a[i]);
			}
		}
    }
}
