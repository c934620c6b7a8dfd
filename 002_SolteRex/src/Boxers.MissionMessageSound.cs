/*
 * Converts game master-data records (dungeon and wave-dungeon reward entries, mission headers,
 * localized message tables, asset bundle ids, sound parameters and a window property value) to and
 * from a positional form. In that form each record becomes an object[] holding one boxed value per
 * field, in a fixed order. Boxing walks down the record tree, and each level calls the boxer for
 * its child arrays, so headers become nested object arrays. Unboxing walks the same tree from an
 * IDecoded value and reads child slots by index through UnboxArray, so the slot order in each Box
 * method must match its Unbox partner. Most record types get a Box/Unbox overload plus an
 * identically behaving variant named after the type, and the nested calls use those named
 * variants.
 */
using System.Linq;

using Mst_floor = SolteRex.t_DungeonMissionSrcDataOne;
using Mst_wave = SolteRex.t_WaveDungeonWaveReward;
using Mst_wdungeon = SolteRex.t_WaveDungeonMissionSrcDataOne;
using Mst_mission = SolteRex.t_MissionSrcDataHeader;
using Mst_msg_1 = SolteRex.t_MessageDataOne;
using Mst_msg_sh = SolteRex.t_MessageDataSheet;
using Mst_msg_loc = SolteRex.t_MessageData;
using Mst_msg = SolteRex.t_MessageDataHeader;
using Msc_ab = SolteRex.AssetBundleId;
using Mst_snd = SolteRex.t_SoundParam;
using Mst_snd_grp = SolteRex.t_SoundGroupParam;
using Mst_snd_hdr = SolteRex.t_SoundParamHeader;
using Mst_winprop = SolteRex.t_WinProperty;

namespace SolteRex {
    public static partial class Boxers
    {
        /// <summary>
        /// Lays out a dungeon mission entry as three slots: [0] dungeon id, [1] m_mRewardId, [2]
        /// m_mRewardIdRepeat. The named variant two lines down builds the same array, so keep both
        /// in step if a field is added.
        /// </summary>
        public static object Box(Mst_floor x) { return new object[]{ Box_DungeonId(x.m_id), Box_RewardId(x.m_mRewardId), Box_RewardId(x.m_mRewardIdRepeat) }; } 
        /// <summary>
        /// Maps each element through the named single-record boxer, so the result is an object[]
        /// with one inner object[] per entry. An empty input gives an empty array, and a null input
        /// makes LINQ's Select throw ArgumentNullException.
        /// </summary>
        public static object Box(Mst_floor[] x) { return x.Select(y=>Box_t_DungeonMissionSrcDataOne(y)).ToArray(); } 
        public static object Box_t_DungeonMissionSrcDataOne(Mst_floor x) { return new object[]{ Box_DungeonId(x.m_id), Box_RewardId(x.m_mRewardId), Box_RewardId(x.m_mRewardIdRepeat) }; } 
        public static object Box_t_DungeonMissionSrcDataOne(Mst_floor[] x) { return x.Select(y=>Box_t_DungeonMissionSrcDataOne(y)).ToArray(); }

        /// <summary>
        /// Wave reward slots are [0] the wave number as uint, [1] m_mRewardId and [2]
        /// m_mRewardIdRepeat. The Unbox methods below read the same indexes, so reordering here
        /// breaks any data encoded with the old order.
        /// </summary>
        public static object Box(Mst_wave x) { return new object[]{ Box_uint(x.wave), Box_RewardId(x.m_mRewardId), Box_RewardId(x.m_mRewardIdRepeat) }; } 
        public static object Box(Mst_wave[] x) { return x.Select(y=>Box_t_WaveDungeonWaveReward(y)).ToArray(); } 
        public static object Box_t_WaveDungeonWaveReward(Mst_wave x) { return new object[]{ Box_uint(x.wave), Box_RewardId(x.m_mRewardId), Box_RewardId(x.m_mRewardIdRepeat) }; } 
        public static object Box_t_WaveDungeonWaveReward(Mst_wave[] x) { return x.Select(y=>Box_t_WaveDungeonWaveReward(y)).ToArray(); }
        /// <summary>
        /// Starts from a freshly constructed record and fills each field through its out parameter,
        /// reading a[0], a[1] and a[2] by position. Any slots past index 2 are ignored, while a
        /// decoded array with fewer than three elements fails on the first missing index.
        /// </summary>
        public static void Unbox(out Mst_wave x, IDecoded o) { x = new Mst_wave(); var a = o.UnboxArray(); Unbox_uint(out x.wave, a[0]); Unbox_RewardId(out x.m_mRewardId, a[1]); Unbox_RewardId(out x.m_mRewardIdRepeat, a[2]); } 
        /// <summary>
        /// Allocates the result at the decoded length and decodes element i from a[i] in order, so
        /// an empty encoded list yields a zero-length array rather than null. Each element goes
        /// through Unbox_t_WaveDungeonWaveReward, which runs the same steps as the single-record
        /// Unbox above.
        /// </summary>
        public static void Unbox(out Mst_wave[] x, IDecoded o) { var a = o.UnboxArray(); x = new Mst_wave[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_t_WaveDungeonWaveReward(out x[i], a[i]); } } 
        public static void Unbox_t_WaveDungeonWaveReward(out Mst_wave x, IDecoded o) { x = new Mst_wave(); var a = o.UnboxArray(); Unbox_uint(out x.wave, a[0]); Unbox_RewardId(out x.m_mRewardId, a[1]); Unbox_RewardId(out x.m_mRewardIdRepeat, a[2]); } 
        public static void Unbox_t_WaveDungeonWaveReward(out Mst_wave[] x, IDecoded o) { var a = o.UnboxArray(); x = new Mst_wave[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_t_WaveDungeonWaveReward(out x[i], a[i]); } }

        /// <summary>
        /// A wave dungeon entry has two slots: [0] the dungeon id and [1] the whole m_rewards
        /// array, boxed through the wave reward array boxer, so slot 1 is itself an object[] of
        /// three-slot arrays. For example, a dungeon with two waves boxes as [id, [[w1, r, rr],
        /// [w2, r, rr]]].
        /// </summary>
        public static object Box(Mst_wdungeon x) { return new object[]{ Box_DungeonId(x.m_id), Box_t_WaveDungeonWaveReward(x.m_rewards) }; } 
        public static object Box(Mst_wdungeon[] x) { return x.Select(y=>Box_t_WaveDungeonMissionSrcDataOne(y)).ToArray(); } 
        public static object Box_t_WaveDungeonMissionSrcDataOne(Mst_wdungeon x) { return new object[]{ Box_DungeonId(x.m_id), Box_t_WaveDungeonWaveReward(x.m_rewards) }; } 
        public static object Box_t_WaveDungeonMissionSrcDataOne(Mst_wdungeon[] x) { return x.Select(y=>Box_t_WaveDungeonMissionSrcDataOne(y)).ToArray(); }
        /// <summary>
        /// Mirrors the boxer: a[0] becomes the dungeon id, and a[1] is handed whole to the wave
        /// reward array unboxer, which does its own UnboxArray and length-sized allocation for
        /// m_rewards.
        /// </summary>
        public static void Unbox(out Mst_wdungeon x, IDecoded o) { x = new Mst_wdungeon(); var a = o.UnboxArray(); Unbox_DungeonId(out x.m_id, a[0]); Unbox_t_WaveDungeonWaveReward(out x.m_rewards, a[1]); } 
        public static void Unbox(out Mst_wdungeon[] x, IDecoded o) { var a = o.UnboxArray(); x = new Mst_wdungeon[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_t_WaveDungeonMissionSrcDataOne(out x[i], a[i]); } } 
        public static void Unbox_t_WaveDungeonMissionSrcDataOne(out Mst_wdungeon x, IDecoded o) { x = new Mst_wdungeon(); var a = o.UnboxArray(); Unbox_DungeonId(out x.m_id, a[0]); Unbox_t_WaveDungeonWaveReward(out x.m_rewards, a[1]); } 
        public static void Unbox_t_WaveDungeonMissionSrcDataOne(out Mst_wdungeon[] x, IDecoded o) { var a = o.UnboxArray(); x = new Mst_wdungeon[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_t_WaveDungeonMissionSrcDataOne(out x[i], a[i]); } }

        /// <summary>
        /// A mission header has three slots, each an array of child records: [0] m_aMission via
        /// Box_t_MissionSrcDataOne, [1] m_aDungeonMission via the dungeon mission array boxer, and
        /// [2] m_aWaveDungeonMissions via the wave dungeon array boxer. The Unbox methods tell
        /// these lists apart by slot index alone.
        /// </summary>
        public static object Box(Mst_mission x) { return new object[]{ Box_t_MissionSrcDataOne(x.m_aMission), Box_t_DungeonMissionSrcDataOne(x.m_aDungeonMission), Box_t_WaveDungeonMissionSrcDataOne(x.m_aWaveDungeonMissions) }; } 
        public static object Box(Mst_mission[] x) { return x.Select(y=>Box_t_MissionSrcDataHeader(y)).ToArray(); } 
        public static object Box_t_MissionSrcDataHeader(Mst_mission x) { return new object[]{ Box_t_MissionSrcDataOne(x.m_aMission), Box_t_DungeonMissionSrcDataOne(x.m_aDungeonMission), Box_t_WaveDungeonMissionSrcDataOne(x.m_aWaveDungeonMissions) }; } 
        public static object Box_t_MissionSrcDataHeader(Mst_mission[] x) { return x.Select(y=>Box_t_MissionSrcDataHeader(y)).ToArray(); }
        /// <summary>
        /// Reads the three child lists back by slot index, in the same order the boxer wrote them.
        /// Each list is decoded by its named array unboxer, which builds the array at the encoded
        /// length.
        /// </summary>
        public static void Unbox(out Mst_mission x, IDecoded o) { x = new Mst_mission(); var a = o.UnboxArray(); Unbox_t_MissionSrcDataOne(out x.m_aMission, a[0]); Unbox_t_DungeonMissionSrcDataOne(out x.m_aDungeonMission, a[1]); Unbox_t_WaveDungeonMissionSrcDataOne(out x.m_aWaveDungeonMissions, a[2]); } 
        public static void Unbox(out Mst_mission[] x, IDecoded o) { var a = o.UnboxArray(); x = new Mst_mission[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_t_MissionSrcDataHeader(out x[i], a[i]); } } 
        public static void Unbox_t_MissionSrcDataHeader(out Mst_mission x, IDecoded o) { x = new Mst_mission(); var a = o.UnboxArray(); Unbox_t_MissionSrcDataOne(out x.m_aMission, a[0]); Unbox_t_DungeonMissionSrcDataOne(out x.m_aDungeonMission, a[1]); Unbox_t_WaveDungeonMissionSrcDataOne(out x.m_aWaveDungeonMissions, a[2]); } 
        public static void Unbox_t_MissionSrcDataHeader(out Mst_mission[] x, IDecoded o) { var a = o.UnboxArray(); x = new Mst_mission[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_t_MissionSrcDataHeader(out x[i], a[i]); } }

        /// <summary>
        /// A message entry is [0] its MessageDataId and [1] the text as a string. These entries are
        /// the leaves that sheets, locales and the header wrap.
        /// </summary>
        public static object Box(Mst_msg_1 x) { return new object[]{ Box_MessageDataId(x.m_id), Box_string(x.m_value) }; } 
        public static object Box(Mst_msg_1[] x) { return x.Select(y=>Box_t_MessageDataOne(y)).ToArray(); } 
        public static object Box_t_MessageDataOne(Mst_msg_1 x) { return new object[]{ Box_MessageDataId(x.m_id), Box_string(x.m_value) }; } 
        public static object Box_t_MessageDataOne(Mst_msg_1[] x) { return x.Select(y=>Box_t_MessageDataOne(y)).ToArray(); }
        /// <summary>
        /// Decodes the id from a[0] and the text from a[1]. Because the fields are passed as out
        /// arguments, each unboxer writes straight into the new record.
        /// </summary>
        public static void Unbox(out Mst_msg_1 x, IDecoded o) { x = new Mst_msg_1(); var a = o.UnboxArray(); Unbox_MessageDataId(out x.m_id, a[0]); Unbox_string(out x.m_value, a[1]); } 
        public static void Unbox(out Mst_msg_1[] x, IDecoded o) { var a = o.UnboxArray(); x = new Mst_msg_1[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_t_MessageDataOne(out x[i], a[i]); } } 
        public static void Unbox_t_MessageDataOne(out Mst_msg_1 x, IDecoded o) { x = new Mst_msg_1(); var a = o.UnboxArray(); Unbox_MessageDataId(out x.m_id, a[0]); Unbox_string(out x.m_value, a[1]); } 
        public static void Unbox_t_MessageDataOne(out Mst_msg_1[] x, IDecoded o) { var a = o.UnboxArray(); x = new Mst_msg_1[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_t_MessageDataOne(out x[i], a[i]); } }

        /// <summary>
        /// A message sheet pairs [0] its sheet name value (m_type) with [1] the array of message
        /// entries, boxed as one inner [id, text] array per entry.
        /// </summary>
        public static object Box(Mst_msg_sh x) { return new object[]{ Box_MessageDataSheetName(x.m_type), Box_t_MessageDataOne(x.m_aContents) }; } 
        public static object Box(Mst_msg_sh[] x) { return x.Select(y=>Box_t_MessageDataSheet(y)).ToArray(); } 
        public static object Box_t_MessageDataSheet(Mst_msg_sh x) { return new object[]{ Box_MessageDataSheetName(x.m_type), Box_t_MessageDataOne(x.m_aContents) }; } 
        public static object Box_t_MessageDataSheet(Mst_msg_sh[] x) { return x.Select(y=>Box_t_MessageDataSheet(y)).ToArray(); }
        public static void Unbox(out Mst_msg_sh x, IDecoded o) { x = new Mst_msg_sh(); var a = o.UnboxArray(); Unbox_MessageDataSheetName(out x.m_type, a[0]); Unbox_t_MessageDataOne(out x.m_aContents, a[1]); } 
        public static void Unbox(out Mst_msg_sh[] x, IDecoded o) { var a = o.UnboxArray(); x = new Mst_msg_sh[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_t_MessageDataSheet(out x[i], a[i]); } } 
        public static void Unbox_t_MessageDataSheet(out Mst_msg_sh x, IDecoded o) { x = new Mst_msg_sh(); var a = o.UnboxArray(); Unbox_MessageDataSheetName(out x.m_type, a[0]); Unbox_t_MessageDataOne(out x.m_aContents, a[1]); } 
        public static void Unbox_t_MessageDataSheet(out Mst_msg_sh[] x, IDecoded o) { var a = o.UnboxArray(); x = new Mst_msg_sh[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_t_MessageDataSheet(out x[i], a[i]); } }

        /// <summary>
        /// A locale block is [0] the locale string and [1] its sheets, so text for a locale is
        /// reached as locale, then sheet, then entry. For example, one locale with one sheet of two
        /// entries boxes as [locale, [[sheetName, [[id1, text1], [id2, text2]]]]].
        /// </summary>
        public static object Box(Mst_msg_loc x) { return new object[]{ Box_string(x.m_locale), Box_t_MessageDataSheet(x.m_aSheet) }; } 
        public static object Box(Mst_msg_loc[] x) { return x.Select(y=>Box_t_MessageData(y)).ToArray(); } 
        public static object Box_t_MessageData(Mst_msg_loc x) { return new object[]{ Box_string(x.m_locale), Box_t_MessageDataSheet(x.m_aSheet) }; } 
        public static object Box_t_MessageData(Mst_msg_loc[] x) { return x.Select(y=>Box_t_MessageData(y)).ToArray(); }
        public static void Unbox(out Mst_msg_loc x, IDecoded o) { x = new Mst_msg_loc(); var a = o.UnboxArray(); Unbox_string(out x.m_locale, a[0]); Unbox_t_MessageDataSheet(out x.m_aSheet, a[1]); } 
        public static void Unbox(out Mst_msg_loc[] x, IDecoded o) { var a = o.UnboxArray(); x = new Mst_msg_loc[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_t_MessageData(out x[i], a[i]); } } 
        public static void Unbox_t_MessageData(out Mst_msg_loc x, IDecoded o) { x = new Mst_msg_loc(); var a = o.UnboxArray(); Unbox_string(out x.m_locale, a[0]); Unbox_t_MessageDataSheet(out x.m_aSheet, a[1]); } 
        public static void Unbox_t_MessageData(out Mst_msg_loc[] x, IDecoded o) { var a = o.UnboxArray(); x = new Mst_msg_loc[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_t_MessageData(out x[i], a[i]); } }

        /// <summary>
        /// The message header wraps only m_aData, yet it is still boxed as a one-element object[]
        /// rather than as the bare locale array. This keeps the same one-array-per-record shape as
        /// the other types.
        /// </summary>
        public static object Box(Mst_msg x) { return new object[]{ Box_t_MessageData(x.m_aData) }; } 
        public static object Box(Mst_msg[] x) { return x.Select(y=>Box_t_MessageDataHeader(y)).ToArray(); } 
        public static object Box_t_MessageDataHeader(Mst_msg x) { return new object[]{ Box_t_MessageData(x.m_aData) }; } 
        public static object Box_t_MessageDataHeader(Mst_msg[] x) { return x.Select(y=>Box_t_MessageDataHeader(y)).ToArray(); }
        /// <summary>
        /// Reads the locale list from a[0], which unwraps the extra array level the boxer adds, so
        /// the two methods must change together.
        /// </summary>
        public static void Unbox(out Mst_msg x, IDecoded o) { x = new Mst_msg(); var a = o.UnboxArray(); Unbox_t_MessageData(out x.m_aData, a[0]); } 
        public static void Unbox(out Mst_msg[] x, IDecoded o) { var a = o.UnboxArray(); x = new Mst_msg[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_t_MessageDataHeader(out x[i], a[i]); } } 
        public static void Unbox_t_MessageDataHeader(out Mst_msg x, IDecoded o) { x = new Mst_msg(); var a = o.UnboxArray(); Unbox_t_MessageData(out x.m_aData, a[0]); } 
        public static void Unbox_t_MessageDataHeader(out Mst_msg[] x, IDecoded o) { var a = o.UnboxArray(); x = new Mst_msg[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_t_MessageDataHeader(out x[i], a[i]); } }

        /// <summary>
        /// AssetBundleId boxes to an empty object[] with no field values. The array overloads still
        /// produce one empty inner array per element, so only the element count survives a round
        /// trip.
        /// </summary>
        public static object Box(Msc_ab x) { return new object[]{  }; } 
        public static object Box(Msc_ab[] x) { return x.Select(y=>Box_AssetBundleId(y)).ToArray(); } 
        public static object Box_AssetBundleId(Msc_ab x) { return new object[]{  }; } 
        public static object Box_AssetBundleId(Msc_ab[] x) { return x.Select(y=>Box_AssetBundleId(y)).ToArray(); }
        /// <summary>
        /// Unboxing builds a default AssetBundleId. The result of UnboxArray is stored in a local
        /// and is not used to set anything.
        /// </summary>
        public static void Unbox(out Msc_ab x, IDecoded o) { x = new Msc_ab(); var a = o.UnboxArray(); } 
        public static void Unbox(out Msc_ab[] x, IDecoded o) { var a = o.UnboxArray(); x = new Msc_ab[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_AssetBundleId(out x[i], a[i]); } } 
        public static void Unbox_AssetBundleId(out Msc_ab x, IDecoded o) { x = new Msc_ab(); var a = o.UnboxArray(); } 
        public static void Unbox_AssetBundleId(out Msc_ab[] x, IDecoded o) { var a = o.UnboxArray(); x = new Msc_ab[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_AssetBundleId(out x[i], a[i]); } }

        /// <summary>
        /// Sound parameters take eleven slots, in this order: [0] id, [1] sourceId, [2] group, [3]
        /// priority, [4] maxPolyphony, [5] pitch, [6] resident, [7] loop, [8] volume, [9]
        /// minDistance, [10] maxDistance. Each slot is read back by the typed unboxer at the same
        /// index, so moving one field shifts every later slot.
        /// </summary>
        public static object Box(Mst_snd x) { return new object[]{ Box_EffectId(x.id), Box_EffectId(x.sourceId), Box_int(x.group), Box_int(x.priority), Box_int(x.maxPolyphony), Box_float(x.pitch), Box_bool(x.resident), Box_bool(x.loop), Box_float(x.volume), Box_float(x.minDistance), Box_float(x.maxDistance) }; } 
        public static object Box(Mst_snd[] x) { return x.Select(y=>Box_t_SoundParam(y)).ToArray(); } 
        public static object Box_t_SoundParam(Mst_snd x) { return new object[]{ Box_EffectId(x.id), Box_EffectId(x.sourceId), Box_int(x.group), Box_int(x.priority), Box_int(x.maxPolyphony), Box_float(x.pitch), Box_bool(x.resident), Box_bool(x.loop), Box_float(x.volume), Box_float(x.minDistance), Box_float(x.maxDistance) }; } 
        public static object Box_t_SoundParam(Mst_snd[] x) { return x.Select(y=>Box_t_SoundParam(y)).ToArray(); }
        /// <summary>
        /// Reads a[0] through a[10], each with the typed unboxer that matches its field, so the
        /// element type has to line up with its slot. For example, a[6] and a[7] are decoded as
        /// bool and a[8] as float. A decoded array shorter than eleven elements fails at the first
        /// missing index.
        /// </summary>
        public static void Unbox(out Mst_snd x, IDecoded o) { x = new Mst_snd(); var a = o.UnboxArray(); Unbox_EffectId(out x.id, a[0]); Unbox_EffectId(out x.sourceId, a[1]); Unbox_int(out x.group, a[2]); Unbox_int(out x.priority, a[3]); Unbox_int(out x.maxPolyphony, a[4]); Unbox_float(out x.pitch, a[5]); Unbox_bool(out x.resident, a[6]); Unbox_bool(out x.loop, a[7]); Unbox_float(out x.volume, a[8]); Unbox_float(out x.minDistance, a[9]); Unbox_float(out x.maxDistance, a[10]); } 
        public static void Unbox(out Mst_snd[] x, IDecoded o) { var a = o.UnboxArray(); x = new Mst_snd[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_t_SoundParam(out x[i], a[i]); } } 
        public static void Unbox_t_SoundParam(out Mst_snd x, IDecoded o) { x = new Mst_snd(); var a = o.UnboxArray(); Unbox_EffectId(out x.id, a[0]); Unbox_EffectId(out x.sourceId, a[1]); Unbox_int(out x.group, a[2]); Unbox_int(out x.priority, a[3]); Unbox_int(out x.maxPolyphony, a[4]); Unbox_float(out x.pitch, a[5]); Unbox_bool(out x.resident, a[6]); Unbox_bool(out x.loop, a[7]); Unbox_float(out x.volume, a[8]); Unbox_float(out x.minDistance, a[9]); Unbox_float(out x.maxDistance, a[10]); } 
        public static void Unbox_t_SoundParam(out Mst_snd[] x, IDecoded o) { var a = o.UnboxArray(); x = new Mst_snd[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_t_SoundParam(out x[i], a[i]); } }

        /// <summary>
        /// A sound group takes four slots: [0] group, [1] priority, [2] maxPolyphony, [3] volume.
        /// These share names with fields in the per-sound layout but sit at different indexes;
        /// priority, for instance, is slot 3 there and slot 1 here.
        /// </summary>
        public static object Box(Mst_snd_grp x) { return new object[]{ Box_int(x.group), Box_int(x.priority), Box_int(x.maxPolyphony), Box_float(x.volume) }; } 
        public static object Box(Mst_snd_grp[] x) { return x.Select(y=>Box_t_SoundGroupParam(y)).ToArray(); } 
        public static object Box_t_SoundGroupParam(Mst_snd_grp x) { return new object[]{ Box_int(x.group), Box_int(x.priority), Box_int(x.maxPolyphony), Box_float(x.volume) }; } 
        public static object Box_t_SoundGroupParam(Mst_snd_grp[] x) { return x.Select(y=>Box_t_SoundGroupParam(y)).ToArray(); }
        /// <summary>
        /// Decodes a[0] through a[3] back into group, priority, maxPolyphony and volume, in the
        /// same order the boxer wrote them.
        /// </summary>
        public static void Unbox(out Mst_snd_grp x, IDecoded o) { x = new Mst_snd_grp(); var a = o.UnboxArray(); Unbox_int(out x.group, a[0]); Unbox_int(out x.priority, a[1]); Unbox_int(out x.maxPolyphony, a[2]); Unbox_float(out x.volume, a[3]); } 
        public static void Unbox(out Mst_snd_grp[] x, IDecoded o) { var a = o.UnboxArray(); x = new Mst_snd_grp[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_t_SoundGroupParam(out x[i], a[i]); } } 
        public static void Unbox_t_SoundGroupParam(out Mst_snd_grp x, IDecoded o) { x = new Mst_snd_grp(); var a = o.UnboxArray(); Unbox_int(out x.group, a[0]); Unbox_int(out x.priority, a[1]); Unbox_int(out x.maxPolyphony, a[2]); Unbox_float(out x.volume, a[3]); } 
        public static void Unbox_t_SoundGroupParam(out Mst_snd_grp[] x, IDecoded o) { var a = o.UnboxArray(); x = new Mst_snd_grp[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_t_SoundGroupParam(out x[i], a[i]); } }

        /// <summary>
        /// The sound header boxes the group parameters first, in slot [0], then the per-sound
        /// parameters in slot [1], each as an array of the layouts above.
        /// </summary>
        public static object Box(Mst_snd_hdr x) { return new object[]{ Box_t_SoundGroupParam(x.groupParams), Box_t_SoundParam(x.soundParams) }; } 
        public static object Box(Mst_snd_hdr[] x) { return x.Select(y=>Box_t_SoundParamHeader(y)).ToArray(); } 
        public static object Box_t_SoundParamHeader(Mst_snd_hdr x) { return new object[]{ Box_t_SoundGroupParam(x.groupParams), Box_t_SoundParam(x.soundParams) }; } 
        public static object Box_t_SoundParamHeader(Mst_snd_hdr[] x) { return x.Select(y=>Box_t_SoundParamHeader(y)).ToArray(); }
        /// <summary>
        /// Slot 0 goes to groupParams and slot 1 to soundParams. Swapping them would hand four-slot
        /// arrays to the eleven-slot reader, which would fail at index 4.
        /// </summary>
        public static void Unbox(out Mst_snd_hdr x, IDecoded o) { x = new Mst_snd_hdr(); var a = o.UnboxArray(); Unbox_t_SoundGroupParam(out x.groupParams, a[0]); Unbox_t_SoundParam(out x.soundParams, a[1]); } 
        public static void Unbox(out Mst_snd_hdr[] x, IDecoded o) { var a = o.UnboxArray(); x = new Mst_snd_hdr[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_t_SoundParamHeader(out x[i], a[i]); } } 
        public static void Unbox_t_SoundParamHeader(out Mst_snd_hdr x, IDecoded o) { x = new Mst_snd_hdr(); var a = o.UnboxArray(); Unbox_t_SoundGroupParam(out x.groupParams, a[0]); Unbox_t_SoundParam(out x.soundParams, a[1]); } 
        public static void Unbox_t_SoundParamHeader(out Mst_snd_hdr[] x, IDecoded o) { var a = o.UnboxArray(); x = new Mst_snd_hdr[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_t_SoundParamHeader(out x[i], a[i]); } }

        /// <summary>
        /// A window property is a single int wrapped in a one-element object[], which matches the
        /// a[0] read in the Unbox methods below.
        /// </summary>
        public static object Box(Mst_winprop x) { return new object[]{ Box_int(x.m_value) }; } 
        public static void Unbox(out Mst_winprop x, IDecoded o) { x = new Mst_winprop(); var a = o.UnboxArray(); Unbox_int(out x.m_value, a[0]); } 
        /// <summary>
        /// Decodes each element of the list through Unbox_t_WinProperty and allocates the result at
        /// the encoded length, so an empty list gives a zero-length array.
        /// </summary>
        public static void Unbox(out Mst_winprop[] x, IDecoded o) { var a = o.UnboxArray(); x = new Mst_winprop[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_t_WinProperty(out x[i], a[i]); } } 
        public static void Unbox_t_WinProperty(out Mst_winprop x, IDecoded o) { x = new Mst_winprop(); var a = o.UnboxArray(); Unbox_int(out x.m_value, a[0]); } 
        public static void Unbox_t_WinProperty(out Mst_winprop[] x, IDecoded o) { var a = o.UnboxArray(); x = new Mst_winprop[a.Length]; for (int i=0; i<a.Length; i++) { Unbox_t_WinProperty(out x[i], a[i]); } }
    }

}
