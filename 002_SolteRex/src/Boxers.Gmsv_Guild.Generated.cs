/*
 * Converts guild-related Gmsv message records to and from a positional form. Each record becomes
 * an object array whose slots hold its fields in a fixed order, and decoding reads an IDecoded as
 * an array and copies slot i back into the matching field. Every record type has single and array
 * converters under two names: an overloaded Unbox or Box, and a type-suffixed Unbox_X or Box_X.
 * The array converters of both names call the suffixed single form for each element, and field
 * values go through scalar helpers such as Unbox_CharacterUID and Box_string. The slot order a Box
 * method writes must match the index the matching Unbox reads, or values land in the wrong fields.
 */
using System.Linq;
namespace SolteRex
{
    public static partial class Boxers
    {
        #region GmsvChangeGuildMasterResult
        /// <summary>
        /// Decodes a two-slot array: slot 0 is the new master's character UID and slot 1 the change
        /// result code. For example, an input that decodes to [uid, code] sets newGuildMaster from
        /// uid and ret from code. Slots past index 1 are ignored, and an array with fewer than two
        /// slots fails when it is indexed.
        /// </summary>
        public static void Unbox(out SolteRex.GmsvChangeGuildMasterResult x, IDecoded o)
        {
            // The instance is created first so the field helpers can write into its members
            // through out arguments.
            x = new SolteRex.GmsvChangeGuildMasterResult();
            var xs = o.UnboxArray();
            // Index 0 then 1 matches the order Box writes, so reordering only one side would swap
            // the meaning of the two values.
            Unbox_CharacterUID(out x.newGuildMaster, xs[0]); Unbox_e_ChangeMasterResult(out x.ret, xs[1]);
        }

        /// <summary>
        /// The outer array's length sets the result length, so an empty input gives an empty array.
        /// Each element is itself decoded as a two-slot array.
        /// </summary>
        public static void Unbox(out SolteRex.GmsvChangeGuildMasterResult[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvChangeGuildMasterResult[xs.Length];
            // Each element is written in place through out x[i], so index i of the result always
            // comes from index i of the input.
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvChangeGuildMasterResult(out x[i], xs[i]);
        }

        /// <summary>
        /// Same decoding as the overloaded Unbox above, under a type-specific name. Both array
        /// converters call this form, so a change to the slot layout has to be made in both
        /// single-element bodies.
        /// </summary>
        public static void Unbox_GmsvChangeGuildMasterResult(out SolteRex.GmsvChangeGuildMasterResult x, IDecoded o)
        {
            x = new SolteRex.GmsvChangeGuildMasterResult();
            var xs = o.UnboxArray();
            Unbox_CharacterUID(out x.newGuildMaster, xs[0]); Unbox_e_ChangeMasterResult(out x.ret, xs[1]);
        }

        /// <summary>
        /// Suffixed array form. Its body is the same as the overloaded array Unbox and it yields
        /// the same element-for-element result.
        /// </summary>
        public static void Unbox_GmsvChangeGuildMasterResult(out SolteRex.GmsvChangeGuildMasterResult[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvChangeGuildMasterResult[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvChangeGuildMasterResult(out x[i], xs[i]);
        }
        #endregion

        #region GmsvChangeGuildMasterRequest
        /// <summary>
        /// Decodes a one-slot array whose only slot holds the proposed new master's character UID.
        /// Extra slots are not read.
        /// </summary>
        public static void Unbox(out SolteRex.GmsvChangeGuildMasterRequest x, IDecoded o)
        {
            x = new SolteRex.GmsvChangeGuildMasterRequest();
            var xs = o.UnboxArray();
            Unbox_CharacterUID(out x.newGuildMaster, xs[0]);
        }

        /// <summary>
        /// One request per element of the outer array, each decoded from its own one-slot array.
        /// </summary>
        public static void Unbox(out SolteRex.GmsvChangeGuildMasterRequest[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvChangeGuildMasterRequest[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvChangeGuildMasterRequest(out x[i], xs[i]);
        }

        /// <summary>
        /// Suffixed twin of the single-request Unbox. The array converters use this form.
        /// </summary>
        public static void Unbox_GmsvChangeGuildMasterRequest(out SolteRex.GmsvChangeGuildMasterRequest x, IDecoded o)
        {
            x = new SolteRex.GmsvChangeGuildMasterRequest();
            var xs = o.UnboxArray();
            Unbox_CharacterUID(out x.newGuildMaster, xs[0]);
        }

        public static void Unbox_GmsvChangeGuildMasterRequest(out SolteRex.GmsvChangeGuildMasterRequest[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvChangeGuildMasterRequest[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvChangeGuildMasterRequest(out x[i], xs[i]);
        }
        #endregion

        #region GmsvBanishGuildMemberResult
        /// <summary>
        /// Slot 0 is the affected member's character UID and slot 1 the banish result code. This is
        /// the same two-slot shape as the change-master result, but the code goes through the
        /// banish result enum helper.
        /// </summary>
        public static void Unbox(out SolteRex.GmsvBanishGuildMemberResult x, IDecoded o)
        {
            x = new SolteRex.GmsvBanishGuildMemberResult();
            var xs = o.UnboxArray();
            Unbox_CharacterUID(out x.characterUID, xs[0]); Unbox_e_BanishGuildMemberResult(out x.ret, xs[1]);
        }

        /// <summary>
        /// Each element is decoded through Unbox_GmsvBanishGuildMemberResult, so the result has the
        /// same length as the input.
        /// </summary>
        public static void Unbox(out SolteRex.GmsvBanishGuildMemberResult[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvBanishGuildMemberResult[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvBanishGuildMemberResult(out x[i], xs[i]);
        }

        /// <summary>
        /// Suffixed twin. It must keep the same two-slot order as the overloaded form and as
        /// Box_GmsvBanishGuildMemberResult.
        /// </summary>
        public static void Unbox_GmsvBanishGuildMemberResult(out SolteRex.GmsvBanishGuildMemberResult x, IDecoded o)
        {
            x = new SolteRex.GmsvBanishGuildMemberResult();
            var xs = o.UnboxArray();
            Unbox_CharacterUID(out x.characterUID, xs[0]); Unbox_e_BanishGuildMemberResult(out x.ret, xs[1]);
        }

        public static void Unbox_GmsvBanishGuildMemberResult(out SolteRex.GmsvBanishGuildMemberResult[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvBanishGuildMemberResult[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvBanishGuildMemberResult(out x[i], xs[i]);
        }
        #endregion

        #region GmsvBanishGuildMemberRequest
        /// <summary>
        /// One slot holding the character UID of the member to be banished.
        /// </summary>
        public static void Unbox(out SolteRex.GmsvBanishGuildMemberRequest x, IDecoded o)
        {
            x = new SolteRex.GmsvBanishGuildMemberRequest();
            var xs = o.UnboxArray();
            Unbox_CharacterUID(out x.characterUID, xs[0]);
        }

        public static void Unbox(out SolteRex.GmsvBanishGuildMemberRequest[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvBanishGuildMemberRequest[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvBanishGuildMemberRequest(out x[i], xs[i]);
        }

        /// <summary>
        /// Suffixed twin of the banish-request Unbox, called per element by both array forms.
        /// </summary>
        public static void Unbox_GmsvBanishGuildMemberRequest(out SolteRex.GmsvBanishGuildMemberRequest x, IDecoded o)
        {
            x = new SolteRex.GmsvBanishGuildMemberRequest();
            var xs = o.UnboxArray();
            Unbox_CharacterUID(out x.characterUID, xs[0]);
        }

        public static void Unbox_GmsvBanishGuildMemberRequest(out SolteRex.GmsvBanishGuildMemberRequest[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvBanishGuildMemberRequest[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvBanishGuildMemberRequest(out x[i], xs[i]);
        }
        #endregion

        #region GmsvNotifyResult
        /// <summary>
        /// One slot holding the notify kind, decoded into ret by Unbox_e_NotifyKind.
        /// </summary>
        public static void Unbox(out SolteRex.GmsvNotifyResult x, IDecoded o)
        {
            x = new SolteRex.GmsvNotifyResult();
            var xs = o.UnboxArray();
            Unbox_e_NotifyKind(out x.ret, xs[0]);
        }

        public static void Unbox(out SolteRex.GmsvNotifyResult[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvNotifyResult[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvNotifyResult(out x[i], xs[i]);
        }

        /// <summary>
        /// Suffixed twin of the notify-result Unbox. Box_GmsvNotifyResult writes the kind at index
        /// 0, where this reads it.
        /// </summary>
        public static void Unbox_GmsvNotifyResult(out SolteRex.GmsvNotifyResult x, IDecoded o)
        {
            x = new SolteRex.GmsvNotifyResult();
            var xs = o.UnboxArray();
            Unbox_e_NotifyKind(out x.ret, xs[0]);
        }

        public static void Unbox_GmsvNotifyResult(out SolteRex.GmsvNotifyResult[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvNotifyResult[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvNotifyResult(out x[i], xs[i]);
        }
        #endregion

        #region GmsvNotifyRequest
        /// <summary>
        /// The request has no fields. The input is still passed through UnboxArray, but none of its
        /// slots are read, so any slot count is accepted.
        /// </summary>
        public static void Unbox(out SolteRex.GmsvNotifyRequest x, IDecoded o)
        {
            x = new SolteRex.GmsvNotifyRequest();
            var xs = o.UnboxArray();
        }

        /// <summary>
        /// A list of field-less requests still produces one default-constructed instance for each
        /// input element.
        /// </summary>
        public static void Unbox(out SolteRex.GmsvNotifyRequest[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvNotifyRequest[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvNotifyRequest(out x[i], xs[i]);
        }

        /// <summary>
        /// Suffixed twin. It reads no slots, like the overloaded form.
        /// </summary>
        public static void Unbox_GmsvNotifyRequest(out SolteRex.GmsvNotifyRequest x, IDecoded o)
        {
            x = new SolteRex.GmsvNotifyRequest();
            var xs = o.UnboxArray();
        }

        public static void Unbox_GmsvNotifyRequest(out SolteRex.GmsvNotifyRequest[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvNotifyRequest[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvNotifyRequest(out x[i], xs[i]);
        }
        #endregion

        #region GmsvAddExpTimeByFirstLoginResult
        /// <summary>
        /// One slot holding the result code, decoded into ret.
        /// </summary>
        public static void Unbox(out SolteRex.GmsvAddExpTimeByFirstLoginResult x, IDecoded o)
        {
            x = new SolteRex.GmsvAddExpTimeByFirstLoginResult();
            var xs = o.UnboxArray();
            Unbox_e_AddExpTimeByFirstLoginResult(out x.ret, xs[0]);
        }

        public static void Unbox(out SolteRex.GmsvAddExpTimeByFirstLoginResult[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvAddExpTimeByFirstLoginResult[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvAddExpTimeByFirstLoginResult(out x[i], xs[i]);
        }

        /// <summary>
        /// Suffixed twin of the single-result Unbox, used by both array forms.
        /// </summary>
        public static void Unbox_GmsvAddExpTimeByFirstLoginResult(out SolteRex.GmsvAddExpTimeByFirstLoginResult x, IDecoded o)
        {
            x = new SolteRex.GmsvAddExpTimeByFirstLoginResult();
            var xs = o.UnboxArray();
            Unbox_e_AddExpTimeByFirstLoginResult(out x.ret, xs[0]);
        }

        public static void Unbox_GmsvAddExpTimeByFirstLoginResult(out SolteRex.GmsvAddExpTimeByFirstLoginResult[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvAddExpTimeByFirstLoginResult[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvAddExpTimeByFirstLoginResult(out x[i], xs[i]);
        }
        #endregion

        #region GmsvAddExpTimeByFirstLoginRequest
        /// <summary>
        /// Field-less request. It calls UnboxArray but reads no slot, so the decoded length does
        /// not matter.
        /// </summary>
        public static void Unbox(out SolteRex.GmsvAddExpTimeByFirstLoginRequest x, IDecoded o)
        {
            x = new SolteRex.GmsvAddExpTimeByFirstLoginRequest();
            var xs = o.UnboxArray();
        }

        public static void Unbox(out SolteRex.GmsvAddExpTimeByFirstLoginRequest[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvAddExpTimeByFirstLoginRequest[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvAddExpTimeByFirstLoginRequest(out x[i], xs[i]);
        }

        /// <summary>
        /// Suffixed twin of the field-less request Unbox.
        /// </summary>
        public static void Unbox_GmsvAddExpTimeByFirstLoginRequest(out SolteRex.GmsvAddExpTimeByFirstLoginRequest x, IDecoded o)
        {
            x = new SolteRex.GmsvAddExpTimeByFirstLoginRequest();
            var xs = o.UnboxArray();
        }

        public static void Unbox_GmsvAddExpTimeByFirstLoginRequest(out SolteRex.GmsvAddExpTimeByFirstLoginRequest[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvAddExpTimeByFirstLoginRequest[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvAddExpTimeByFirstLoginRequest(out x[i], xs[i]);
        }
        #endregion

        #region GmsvGuildSettingTagResult
        /// <summary>
        /// Decodes a nine-slot array in this order: guild ID, result code, four strings (timing,
        /// style, pvp, age), two flags (searchFlag, joinable), and a server time into date. For
        /// example, slot 4 feeds pvp and slot 7 feeds joinable. An eight-slot array fails when slot
        /// 8 is read.
        /// </summary>
        public static void Unbox(out SolteRex.GmsvGuildSettingTagResult x, IDecoded o)
        {
            x = new SolteRex.GmsvGuildSettingTagResult();
            var xs = o.UnboxArray();
            // The helpers run left to right, so a bad value in a later slot surfaces only after
            // the earlier fields have been decoded.
            Unbox_GuildID(out x.guildID, xs[0]); Unbox_e_SettingTagResult(out x.ret, xs[1]); Unbox_string(out x.timing, xs[2]); Unbox_string(out x.style, xs[3]); Unbox_string(out x.pvp, xs[4]); Unbox_string(out x.age, xs[5]); Unbox_bool(out x.searchFlag, xs[6]); Unbox_bool(out x.joinable, xs[7]); Unbox_ServerTime(out x.date, xs[8]);
        }

        public static void Unbox(out SolteRex.GmsvGuildSettingTagResult[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvGuildSettingTagResult[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvGuildSettingTagResult(out x[i], xs[i]);
        }

        /// <summary>
        /// Suffixed twin. Its nine-slot order must stay identical to the overloaded form, since the
        /// array converters go through this one.
        /// </summary>
        public static void Unbox_GmsvGuildSettingTagResult(out SolteRex.GmsvGuildSettingTagResult x, IDecoded o)
        {
            x = new SolteRex.GmsvGuildSettingTagResult();
            var xs = o.UnboxArray();
            Unbox_GuildID(out x.guildID, xs[0]); Unbox_e_SettingTagResult(out x.ret, xs[1]); Unbox_string(out x.timing, xs[2]); Unbox_string(out x.style, xs[3]); Unbox_string(out x.pvp, xs[4]); Unbox_string(out x.age, xs[5]); Unbox_bool(out x.searchFlag, xs[6]); Unbox_bool(out x.joinable, xs[7]); Unbox_ServerTime(out x.date, xs[8]);
        }

        public static void Unbox_GmsvGuildSettingTagResult(out SolteRex.GmsvGuildSettingTagResult[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvGuildSettingTagResult[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvGuildSettingTagResult(out x[i], xs[i]);
        }
        #endregion

        #region GmsvGuildSettingTagRequest
        /// <summary>
        /// Two slots: the guild ID at index 0 and the requesting character's UID at index 1. This
        /// matches the order Box_GmsvGuildSettingTagRequest writes.
        /// </summary>
        public static void Unbox(out SolteRex.GmsvGuildSettingTagRequest x, IDecoded o)
        {
            x = new SolteRex.GmsvGuildSettingTagRequest();
            var xs = o.UnboxArray();
            Unbox_GuildID(out x.guildID, xs[0]); Unbox_CharacterUID(out x.requesterCUID, xs[1]);
        }

        public static void Unbox(out SolteRex.GmsvGuildSettingTagRequest[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvGuildSettingTagRequest[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvGuildSettingTagRequest(out x[i], xs[i]);
        }

        /// <summary>
        /// Suffixed twin of the two-slot setting-tag request decoder.
        /// </summary>
        public static void Unbox_GmsvGuildSettingTagRequest(out SolteRex.GmsvGuildSettingTagRequest x, IDecoded o)
        {
            x = new SolteRex.GmsvGuildSettingTagRequest();
            var xs = o.UnboxArray();
            Unbox_GuildID(out x.guildID, xs[0]); Unbox_CharacterUID(out x.requesterCUID, xs[1]);
        }

        public static void Unbox_GmsvGuildSettingTagRequest(out SolteRex.GmsvGuildSettingTagRequest[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvGuildSettingTagRequest[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvGuildSettingTagRequest(out x[i], xs[i]);
        }
        #endregion

        #region GmsvGuildDataReFreshNotify
        /// <summary>
        /// Field-less notification. The input goes through UnboxArray, but nothing is read from it.
        /// </summary>
        public static void Unbox(out SolteRex.GmsvGuildDataReFreshNotify x, IDecoded o)
        {
            x = new SolteRex.GmsvGuildDataReFreshNotify();
            var xs = o.UnboxArray();
        }

        public static void Unbox(out SolteRex.GmsvGuildDataReFreshNotify[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvGuildDataReFreshNotify[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvGuildDataReFreshNotify(out x[i], xs[i]);
        }

        /// <summary>
        /// Suffixed twin. It yields a default-constructed instance whatever the input array holds.
        /// </summary>
        public static void Unbox_GmsvGuildDataReFreshNotify(out SolteRex.GmsvGuildDataReFreshNotify x, IDecoded o)
        {
            x = new SolteRex.GmsvGuildDataReFreshNotify();
            var xs = o.UnboxArray();
        }

        public static void Unbox_GmsvGuildDataReFreshNotify(out SolteRex.GmsvGuildDataReFreshNotify[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvGuildDataReFreshNotify[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvGuildDataReFreshNotify(out x[i], xs[i]);
        }
        #endregion

        #region GmsvUpdateActionHistoryReadTime
        /// <summary>
        /// Encodes a list as an object array with one boxed entry per element, each produced by the
        /// single-element Box_GmsvUpdateActionHistoryReadTime. Select with ToArray runs at once, so
        /// the result reflects the list at call time. A null list throws ArgumentNullException from
        /// Select.
        /// </summary>
        public static object Box_GmsvUpdateActionHistoryReadTime(SolteRex.GmsvUpdateActionHistoryReadTime[] x)
        {
            return x.Select(y => Box_GmsvUpdateActionHistoryReadTime(y)).ToArray();
        }

        #endregion

        #region GmsvRequestToGreetMembers
        /// <summary>
        /// Four slots: sender UID, receivers, message text and the private flag. Receivers is read
        /// by the same UID helper as sender; out arguments must match exactly, so both fields have
        /// one type.
        /// </summary>
        public static void Unbox(out SolteRex.GmsvRequestToGreetMembers x, IDecoded o)
        {
            x = new SolteRex.GmsvRequestToGreetMembers();
            var xs = o.UnboxArray();
            // The slot order here is sender, receivers, message, privateFlag, the same order
            // Box_GmsvRequestToGreetMembers writes.
            Unbox_CharacterUID(out x.sender, xs[0]); Unbox_CharacterUID(out x.receivers, xs[1]); Unbox_string(out x.message, xs[2]); Unbox_bool(out x.privateFlag, xs[3]);
        }

        public static void Unbox(out SolteRex.GmsvRequestToGreetMembers[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvRequestToGreetMembers[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvRequestToGreetMembers(out x[i], xs[i]);
        }

        /// <summary>
        /// Suffixed twin of the greeting decoder. The array converters call this form, so it
        /// defines how each list element is read.
        /// </summary>
        public static void Unbox_GmsvRequestToGreetMembers(out SolteRex.GmsvRequestToGreetMembers x, IDecoded o)
        {
            x = new SolteRex.GmsvRequestToGreetMembers();
            var xs = o.UnboxArray();
            Unbox_CharacterUID(out x.sender, xs[0]); Unbox_CharacterUID(out x.receivers, xs[1]); Unbox_string(out x.message, xs[2]); Unbox_bool(out x.privateFlag, xs[3]);
        }

        public static void Unbox_GmsvRequestToGreetMembers(out SolteRex.GmsvRequestToGreetMembers[] x, IDecoded o)
        {
            var xs = o.UnboxArray();
            x = new SolteRex.GmsvRequestToGreetMembers[xs.Length];
            for (int i = 0; i < xs.Length; ++i)
                Unbox_GmsvRequestToGreetMembers(out x[i], xs[i]);
        }
        #endregion
        /// <summary>
        /// Encodes the field-less request as an empty object array. The Unbox side accepts it
        /// because it reads no slots.
        /// </summary>
        public static object Box(SolteRex.GmsvNotifyRequest x)
        {
            return new object[] { };
        }

        /// <summary>
        /// Delegates per element to the suffixed single form. Both Box names therefore give the
        /// same shape: an array of empty arrays.
        /// </summary>
        public static object Box(SolteRex.GmsvNotifyRequest[] x)
        {
            return x.Select(y => Box_GmsvNotifyRequest(y)).ToArray();
        }

        #region GmsvNotifyResult
        /// <summary>
        /// Wraps the notify kind in a one-element array, so it lands in slot 0, where the Unbox
        /// side reads ret.
        /// </summary>
        public static object Box(SolteRex.GmsvNotifyResult x)
        {
            return new object[] { Box_e_NotifyKind(x.ret) };
        }

        /// <summary>
        /// One inner one-element array per result, in list order.
        /// </summary>
        public static object Box(SolteRex.GmsvNotifyResult[] x)
        {
            return x.Select(y => Box_GmsvNotifyResult(y)).ToArray();
        }
        #endregion

        #region GmsvChangeGuildMasterRequest
        /// <summary>
        /// A one-element array holding the boxed new master UID, the layout the change-master
        /// request Unbox reads back.
        /// </summary>
        public static object Box(SolteRex.GmsvChangeGuildMasterRequest x)
        {
            return new object[] { Box_CharacterUID(x.newGuildMaster) };
        }

        public static object Box(SolteRex.GmsvChangeGuildMasterRequest[] x)
        {
            return x.Select(y => Box_GmsvChangeGuildMasterRequest(y)).ToArray();
        }
        #endregion

        #region GmsvChangeGuildMasterResult
        /// <summary>
        /// Two elements in slot order: UID, then result code. Swapping them here without changing
        /// the Unbox side would decode the code as a UID.
        /// </summary>
        public static object Box(SolteRex.GmsvChangeGuildMasterResult x)
        {
            return new object[] { Box_CharacterUID(x.newGuildMaster), Box_e_ChangeMasterResult(x.ret) };
        }

        public static object Box(SolteRex.GmsvChangeGuildMasterResult[] x)
        {
            return x.Select(y => Box_GmsvChangeGuildMasterResult(y)).ToArray();
        }
        #endregion

        #region GmsvGuildDataReFreshNotify
        /// <summary>
        /// Empty array, since the notification carries no fields. Decoding reads no slots from it.
        /// </summary>
        public static object Box(SolteRex.GmsvGuildDataReFreshNotify x)
        {
            return new object[] { };
        }

        public static object Box(SolteRex.GmsvGuildDataReFreshNotify[] x)
        {
            return x.Select(y => Box_GmsvGuildDataReFreshNotify(y)).ToArray();
        }
        #endregion

        #region GmsvAddExpTimeByFirstLoginRequest
        /// <summary>
        /// Empty array for the field-less request.
        /// </summary>
        public static object Box(SolteRex.GmsvAddExpTimeByFirstLoginRequest x)
        {
            return new object[] { };
        }

        public static object Box(SolteRex.GmsvAddExpTimeByFirstLoginRequest[] x)
        {
            return x.Select(y => Box_GmsvAddExpTimeByFirstLoginRequest(y)).ToArray();
        }
        #endregion

        #region GmsvAddExpTimeByFirstLoginResult
        /// <summary>
        /// The result code alone, in slot 0.
        /// </summary>
        public static object Box(SolteRex.GmsvAddExpTimeByFirstLoginResult x)
        {
            return new object[] { Box_e_AddExpTimeByFirstLoginResult(x.ret) };
        }

        public static object Box(SolteRex.GmsvAddExpTimeByFirstLoginResult[] x)
        {
            return x.Select(y => Box_GmsvAddExpTimeByFirstLoginResult(y)).ToArray();
        }
        #endregion

        #region GmsvRequestToGreetMembers
        /// <summary>
        /// Four elements in the order the greeting Unbox reads them. For example, boxing a private
        /// greeting yields [boxed sender, boxed receivers, boxed message, boxed true].
        /// </summary>
        public static object Box(SolteRex.GmsvRequestToGreetMembers x)
        {
            return new object[] { Box_CharacterUID(x.sender), Box_CharacterUID(x.receivers), Box_string(x.message), Box_bool(x.privateFlag) };
        }

        public static object Box(SolteRex.GmsvRequestToGreetMembers[] x)
        {
            return x.Select(y => Box_GmsvRequestToGreetMembers(y)).ToArray();
        }
        #endregion

        #region GmsvBanishGuildMemberRequest
        /// <summary>
        /// The member's UID alone, in slot 0.
        /// </summary>
        public static object Box(SolteRex.GmsvBanishGuildMemberRequest x)
        {
            return new object[] { Box_CharacterUID(x.characterUID) };
        }

        public static object Box(SolteRex.GmsvBanishGuildMemberRequest[] x)
        {
            return x.Select(y => Box_GmsvBanishGuildMemberRequest(y)).ToArray();
        }
        #endregion

        #region GmsvBanishGuildMemberResult
        /// <summary>
        /// UID at index 0 and result code at index 1, the order both banish-result decoders expect.
        /// </summary>
        public static object Box(SolteRex.GmsvBanishGuildMemberResult x)
        {
            return new object[] { Box_CharacterUID(x.characterUID), Box_e_BanishGuildMemberResult(x.ret) };
        }

        public static object Box(SolteRex.GmsvBanishGuildMemberResult[] x)
        {
            return x.Select(y => Box_GmsvBanishGuildMemberResult(y)).ToArray();
        }
        #endregion

        #region GmsvGuildSettingTagRequest
        /// <summary>
        /// Guild ID first, then the requester's UID. Decoding reads them back by those two indexes.
        /// </summary>
        public static object Box(SolteRex.GmsvGuildSettingTagRequest x)
        {
            return new object[] { Box_GuildID(x.guildID), Box_CharacterUID(x.requesterCUID) };
        }

        public static object Box(SolteRex.GmsvGuildSettingTagRequest[] x)
        {
            return x.Select(y => Box_GmsvGuildSettingTagRequest(y)).ToArray();
        }
        #endregion
        #region GmsvChangeGuildMasterResult
        /// <summary>
        /// Suffixed twin of Box for this result. The array converters of both names call this one,
        /// so this body sets the element layout inside lists.
        /// </summary>
        public static object Box_GmsvChangeGuildMasterResult(SolteRex.GmsvChangeGuildMasterResult x)
        {
            return new object[] { Box_CharacterUID(x.newGuildMaster), Box_e_ChangeMasterResult(x.ret) };
        }

        /// <summary>
        /// For example, a list of three results becomes an object array of length 3 whose entries
        /// are each two-element object arrays. An empty list gives an empty array.
        /// </summary>
        public static object Box_GmsvChangeGuildMasterResult(SolteRex.GmsvChangeGuildMasterResult[] x)
        {
            return x.Select(y => Box_GmsvChangeGuildMasterResult(y)).ToArray();
        }
        #endregion

        #region GmsvChangeGuildMasterRequest
        /// <summary>
        /// Suffixed twin. Its one-slot layout must stay in step with the overloaded Box and both
        /// request decoders.
        /// </summary>
        public static object Box_GmsvChangeGuildMasterRequest(SolteRex.GmsvChangeGuildMasterRequest x)
        {
            return new object[] { Box_CharacterUID(x.newGuildMaster) };
        }

        public static object Box_GmsvChangeGuildMasterRequest(SolteRex.GmsvChangeGuildMasterRequest[] x)
        {
            return x.Select(y => Box_GmsvChangeGuildMasterRequest(y)).ToArray();
        }
        #endregion

        #region GmsvBanishGuildMemberResult
        /// <summary>
        /// Suffixed twin. It is the single form the banish-result array converters call for each
        /// element.
        /// </summary>
        public static object Box_GmsvBanishGuildMemberResult(SolteRex.GmsvBanishGuildMemberResult x)
        {
            return new object[] { Box_CharacterUID(x.characterUID), Box_e_BanishGuildMemberResult(x.ret) };
        }

        public static object Box_GmsvBanishGuildMemberResult(SolteRex.GmsvBanishGuildMemberResult[] x)
        {
            return x.Select(y => Box_GmsvBanishGuildMemberResult(y)).ToArray();
        }
        #endregion

        #region GmsvBanishGuildMemberRequest
        /// <summary>
        /// Suffixed twin of the one-slot banish-request encoder.
        /// </summary>
        public static object Box_GmsvBanishGuildMemberRequest(SolteRex.GmsvBanishGuildMemberRequest x)
        {
            return new object[] { Box_CharacterUID(x.characterUID) };
        }

        public static object Box_GmsvBanishGuildMemberRequest(SolteRex.GmsvBanishGuildMemberRequest[] x)
        {
            return x.Select(y => Box_GmsvBanishGuildMemberRequest(y)).ToArray();
        }
        #endregion

        #region GmsvNotifyResult
        /// <summary>
        /// Suffixed twin. It gives the same one-element layout as the overloaded Box.
        /// </summary>
        public static object Box_GmsvNotifyResult(SolteRex.GmsvNotifyResult x)
        {
            return new object[] { Box_e_NotifyKind(x.ret) };
        }

        public static object Box_GmsvNotifyResult(SolteRex.GmsvNotifyResult[] x)
        {
            return x.Select(y => Box_GmsvNotifyResult(y)).ToArray();
        }
        #endregion

        #region GmsvNotifyRequest
        /// <summary>
        /// Suffixed twin. It always returns a fresh empty array.
        /// </summary>
        public static object Box_GmsvNotifyRequest(SolteRex.GmsvNotifyRequest x)
        {
            return new object[] { };
        }

        public static object Box_GmsvNotifyRequest(SolteRex.GmsvNotifyRequest[] x)
        {
            return x.Select(y => Box_GmsvNotifyRequest(y)).ToArray();
        }
        #endregion

        #region GmsvAddExpTimeByFirstLoginResult
        /// <summary>
        /// Suffixed twin of the one-slot result encoder, used for list elements.
        /// </summary>
        public static object Box_GmsvAddExpTimeByFirstLoginResult(SolteRex.GmsvAddExpTimeByFirstLoginResult x)
        {
            return new object[] { Box_e_AddExpTimeByFirstLoginResult(x.ret) };
        }

        public static object Box_GmsvAddExpTimeByFirstLoginResult(SolteRex.GmsvAddExpTimeByFirstLoginResult[] x)
        {
            return x.Select(y => Box_GmsvAddExpTimeByFirstLoginResult(y)).ToArray();
        }
        #endregion

        #region GmsvAddExpTimeByFirstLoginRequest
        /// <summary>
        /// Suffixed twin of the empty encoder.
        /// </summary>
        public static object Box_GmsvAddExpTimeByFirstLoginRequest(SolteRex.GmsvAddExpTimeByFirstLoginRequest x)
        {
            return new object[] { };
        }

        public static object Box_GmsvAddExpTimeByFirstLoginRequest(SolteRex.GmsvAddExpTimeByFirstLoginRequest[] x)
        {
            return x.Select(y => Box_GmsvAddExpTimeByFirstLoginRequest(y)).ToArray();
        }
        #endregion

        #region GmsvGuildSettingTagRequest
        /// <summary>
        /// Suffixed twin. It keeps the guild ID before the requester UID.
        /// </summary>
        public static object Box_GmsvGuildSettingTagRequest(SolteRex.GmsvGuildSettingTagRequest x)
        {
            return new object[] { Box_GuildID(x.guildID), Box_CharacterUID(x.requesterCUID) };
        }

        public static object Box_GmsvGuildSettingTagRequest(SolteRex.GmsvGuildSettingTagRequest[] x)
        {
            return x.Select(y => Box_GmsvGuildSettingTagRequest(y)).ToArray();
        }
        #endregion

        #region GmsvGuildDataReFreshNotify
        /// <summary>
        /// Suffixed twin of the empty notification encoder.
        /// </summary>
        public static object Box_GmsvGuildDataReFreshNotify(SolteRex.GmsvGuildDataReFreshNotify x)
        {
            return new object[] { };
        }

        public static object Box_GmsvGuildDataReFreshNotify(SolteRex.GmsvGuildDataReFreshNotify[] x)
        {
            return x.Select(y => Box_GmsvGuildDataReFreshNotify(y)).ToArray();
        }
        #endregion

        #region GmsvRequestToGreetMembers
        /// <summary>
        /// Suffixed twin of the four-slot greeting encoder. List elements go through this body, so
        /// its order must match the greeting decoders.
        /// </summary>
        public static object Box_GmsvRequestToGreetMembers(SolteRex.GmsvRequestToGreetMembers x)
        {
            return new object[] { Box_CharacterUID(x.sender), Box_CharacterUID(x.receivers), Box_string(x.message), Box_bool(x.privateFlag) };
        }

        public static object Box_GmsvRequestToGreetMembers(SolteRex.GmsvRequestToGreetMembers[] x)
        {
            // Eager conversion. The result has one four-element array per greeting, in list order.
            return x.Select(y => Box_GmsvRequestToGreetMembers(y)).ToArray();
        }
        #endregion
    }
}
