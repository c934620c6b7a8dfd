/*
 * Defines message and data classes for skill target ranges, magic effect headers, abnormal states,
 * gems and sockets, commodities, item records, item-box requests and rewards, and each class
 * carries public fields plus the same three members. clear() returns every field to a default:
 * arrays become new empty arrays, nested objects become fresh instances, numbers become zero and
 * enums become one named member. Pack() passes the object to the matching Boxers.Box_ method and
 * turns the boxed value into bytes with MsgPackEncoder.Encode. The static Unpack() reverses this:
 * it decodes bytes with MsgPackDecoder.Decode and obtains an instance through the matching
 * Boxers.Unbox_ method. Larger types nest smaller ones, such as GemSourceTable holding GemSource
 * entries that hold GemData and GemKindData, so packing an outer object covers its nested parts as
 * far as the boxers write them. No static or shared state exists; instances relate only through
 * the fields that hold one another.
 */
using System;

namespace SolteRex
{
	/// <summary>
	/// Pairs a magic effect kind with a skill group id and a range value; t_SkillTargetRangeCli
	/// repeats these three fields and adds a priority.
	/// </summary>
	public class t_SkillTargetRange
	{
		public e_MagicEffect magicEffect;
		public SkillGroupId id = new SkillGroupId();
		public global::SolteRex.t_SubEquipMagicEffectRangeValue rangeValue = new global::SolteRex.t_SubEquipMagicEffectRangeValue();
		/// <summary>
		/// Replaces the two nested objects with new instances instead of resetting them in place,
		/// so any other reference to the old id or rangeValue keeps its values. The enum is set to
		/// None, while a newly constructed instance holds the enum's zero value; the two agree only
		/// if None is defined as zero.
		/// </summary>
		public void clear( ) {
			this.magicEffect = global::SolteRex.e_MagicEffect.None;
			this.id = new SkillGroupId( );
			this.rangeValue = new global::SolteRex.t_SubEquipMagicEffectRangeValue( );
		}
		/// <summary>
		/// Serializes in two steps: Boxers.Box_t_SkillTargetRange turns this object into a boxed
		/// value, and MsgPackEncoder.Encode writes that value out as a byte array.
		/// </summary>
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_t_SkillTargetRange( this ) );
		}
		/// <summary>
		/// Reverses Pack: MsgPackDecoder.Decode reads the bytes into a value, and
		/// Boxers.Unbox_t_SkillTargetRange assigns __v through its out parameter. The returned
		/// instance is therefore the one that method builds, not one constructed here.
		/// </summary>
		public static t_SkillTargetRange Unpack( byte[] bin ) {
			t_SkillTargetRange __v;
			// Decode and unbox are chained in one expression with no catch, so any exception
			// thrown by either call passes straight to the caller of Unpack.
			Boxers.Unbox_t_SkillTargetRange( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Has the same three fields as t_SkillTargetRange plus a 16-bit unsigned priority, so priority
	/// ranges from 0 to 65535 and clear() sets it to 0.
	/// </summary>
	public class t_SkillTargetRangeCli
	{
		public e_MagicEffect magicEffect;
		public SkillGroupId id = new SkillGroupId();
		public global::SolteRex.t_SubEquipMagicEffectRangeValue rangeValue = new global::SolteRex.t_SubEquipMagicEffectRangeValue();
		public UInt16 priority;
		public void clear( ) {
			this.magicEffect = global::SolteRex.e_MagicEffect.None;
			this.id = new SkillGroupId( );
			this.rangeValue = new global::SolteRex.t_SubEquipMagicEffectRangeValue( );
			this.priority = 0;
		}
		/// <summary>
		/// Uses its own Box_t_SkillTargetRangeCli rather than the t_SkillTargetRange boxer, so the
		/// two types are serialized by separate methods even though three of their fields coincide.
		/// </summary>
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_t_SkillTargetRangeCli( this ) );
		}
		public static t_SkillTargetRangeCli Unpack( byte[] bin ) {
			t_SkillTargetRangeCli __v;
			Boxers.Unbox_t_SkillTargetRangeCli( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Groups seven arrays of effect-related records. Each array starts empty rather than null, so
	/// code that iterates a new header sees zero entries instead of failing on a null reference.
	/// </summary>
	public class t_MagicEffectHeader
	{
		public global::SolteRex.t_MagicEffectSrc[] m_aData = new global::SolteRex.t_MagicEffectSrc[0];
		public global::SolteRex.t_MasteryBitMessage[] m_aBitMessage = new global::SolteRex.t_MasteryBitMessage[0];
		public global::SolteRex.t_MasteryTarget[] m_masteryTargets = new global::SolteRex.t_MasteryTarget[0];
		public global::SolteRex.t_TriggerAbnormalState[] m_triggerAbnormals = new global::SolteRex.t_TriggerAbnormalState[0];
		public global::SolteRex.t_SubEquipMagicEffectRange[] m_subEquipMagicEffectRanges = new global::SolteRex.t_SubEquipMagicEffectRange[0];
		public global::SolteRex.t_SubEquipMasteryTargetRange[] m_subEquipMasteryTargetRanges = new global::SolteRex.t_SubEquipMasteryTargetRange[0];
		public global::SolteRex.t_SkillTargetRange[] m_skillTargetRanges = new global::SolteRex.t_SkillTargetRange[0];
		/// <summary>
		/// Assigns new zero-length arrays rather than emptying the existing ones, so an array that
		/// was read from a field before the call keeps its elements.
		/// </summary>
		public void clear( ) {
			this.m_aData = new global::SolteRex.t_MagicEffectSrc[0];
			this.m_aBitMessage = new global::SolteRex.t_MasteryBitMessage[0];
			this.m_masteryTargets = new global::SolteRex.t_MasteryTarget[0];
			this.m_triggerAbnormals = new global::SolteRex.t_TriggerAbnormalState[0];
			this.m_subEquipMagicEffectRanges = new global::SolteRex.t_SubEquipMagicEffectRange[0];
			this.m_subEquipMasteryTargetRanges = new global::SolteRex.t_SubEquipMasteryTargetRange[0];
			this.m_skillTargetRanges = new global::SolteRex.t_SkillTargetRange[0];
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_t_MagicEffectHeader( this ) );
		}
		/// <summary>
		/// Like every Unpack here, this takes the whole byte array in one call; there is no offset
		/// or length parameter, so the caller must supply exactly one encoded header.
		/// </summary>
		public static t_MagicEffectHeader Unpack( byte[] bin ) {
			t_MagicEffectHeader __v;
			Boxers.Unbox_t_MagicEffectHeader( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Pairs one magic effect kind with a show-percent flag; t_MagicEffectCliHeader keeps a list of
	/// these in m_aShowPercent. clear() sets the kind to None and the flag to false.
	/// </summary>
	public class t_MagicEffectShowPercentCli
	{
		public e_MagicEffect m_magicEffect;
		public Boolean m_showPercent;
		public void clear( ) {
			this.m_magicEffect = global::SolteRex.e_MagicEffect.None;
			this.m_showPercent = false;
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_t_MagicEffectShowPercentCli( this ) );
		}
		public static t_MagicEffectShowPercentCli Unpack( byte[] bin ) {
			t_MagicEffectShowPercentCli __v;
			Boxers.Unbox_t_MagicEffectShowPercentCli( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Differs from t_MagicEffectHeader in several ways: it uses the Cli element types for m_aData,
	/// both sub-equip range arrays and m_skillTargetRanges, it adds m_aShowPercent, and it has no
	/// trigger-abnormal array. The t_MasteryBitMessage and t_MasteryTarget arrays use the same
	/// element types in both headers.
	/// </summary>
	public class t_MagicEffectCliHeader
	{
		public global::SolteRex.t_MagicEffectSrcCli[] m_aData = new global::SolteRex.t_MagicEffectSrcCli[0];
		public global::SolteRex.t_MasteryBitMessage[] m_aBitMessage = new global::SolteRex.t_MasteryBitMessage[0];
		public global::SolteRex.t_MagicEffectShowPercentCli[] m_aShowPercent = new global::SolteRex.t_MagicEffectShowPercentCli[0];
		public global::SolteRex.t_MasteryTarget[] m_masteryTargets = new global::SolteRex.t_MasteryTarget[0];
		public global::SolteRex.t_SubEquipMagicEffectRangeCli[] m_subEquipMagicEffectRanges = new global::SolteRex.t_SubEquipMagicEffectRangeCli[0];
		public global::SolteRex.t_SubEquipMasteryTargetRangeCli[] m_subEquipMasteryTargetRanges = new global::SolteRex.t_SubEquipMasteryTargetRangeCli[0];
		public global::SolteRex.t_SkillTargetRangeCli[] m_skillTargetRanges = new global::SolteRex.t_SkillTargetRangeCli[0];
		/// <summary>
		/// Resets all seven arrays to empty, matching the seven arrays the field initializers
		/// create.
		/// </summary>
		public void clear( ) {
			this.m_aData = new global::SolteRex.t_MagicEffectSrcCli[0];
			this.m_aBitMessage = new global::SolteRex.t_MasteryBitMessage[0];
			this.m_aShowPercent = new global::SolteRex.t_MagicEffectShowPercentCli[0];
			this.m_masteryTargets = new global::SolteRex.t_MasteryTarget[0];
			this.m_subEquipMagicEffectRanges = new global::SolteRex.t_SubEquipMagicEffectRangeCli[0];
			this.m_subEquipMasteryTargetRanges = new global::SolteRex.t_SubEquipMasteryTargetRangeCli[0];
			this.m_skillTargetRanges = new global::SolteRex.t_SkillTargetRangeCli[0];
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_t_MagicEffectCliHeader( this ) );
		}
		public static t_MagicEffectCliHeader Unpack( byte[] bin ) {
			t_MagicEffectCliHeader __v;
			Boxers.Unbox_t_MagicEffectCliHeader( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Holds one t_MagicEffect with a begin and an end FloorTime. The class stores both times as
	/// given and does not compare them.
	/// </summary>
	public class t_AbnormalState
	{
		public global::SolteRex.t_MagicEffect m_tMagicEffect = new global::SolteRex.t_MagicEffect();
		public FloorTime beginTime = new FloorTime();
		public FloorTime endTime = new FloorTime();
		/// <summary>
		/// All three fields are replaced with fresh instances rather than mutated, so a FloorTime
		/// read from beginTime or endTime before the call is left as it was.
		/// </summary>
		public void clear( ) {
			this.m_tMagicEffect = new global::SolteRex.t_MagicEffect( );
			this.beginTime = new FloorTime( );
			this.endTime = new FloorTime( );
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_t_AbnormalState( this ) );
		}
		public static t_AbnormalState Unpack( byte[] bin ) {
			t_AbnormalState __v;
			Boxers.Unbox_t_AbnormalState( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Links one MagicEffectCategoryId to a list of e_Abnormal values. The array can be empty or
	/// hold repeated values, since nothing here filters it.
	/// </summary>
	public class t_CategoryAbnormal
	{
		public MagicEffectCategoryId m_categoryId = new MagicEffectCategoryId();
		public global::SolteRex.e_Abnormal[] m_abnormals = new global::SolteRex.e_Abnormal[0];
		public void clear( ) {
			this.m_categoryId = new MagicEffectCategoryId( );
			this.m_abnormals = new global::SolteRex.e_Abnormal[0];
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_t_CategoryAbnormal( this ) );
		}
		public static t_CategoryAbnormal Unpack( byte[] bin ) {
			t_CategoryAbnormal __v;
			Boxers.Unbox_t_CategoryAbnormal( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Wraps an array of t_CategoryAbnormal so the whole set can be packed and unpacked as a single
	/// message.
	/// </summary>
	public class t_CategoryAbnormalHeader
	{
		public global::SolteRex.t_CategoryAbnormal[] m_categoryAbnormals = new global::SolteRex.t_CategoryAbnormal[0];
		public void clear( ) {
			this.m_categoryAbnormals = new global::SolteRex.t_CategoryAbnormal[0];
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_t_CategoryAbnormalHeader( this ) );
		}
		public static t_CategoryAbnormalHeader Unpack( byte[] bin ) {
			t_CategoryAbnormalHeader __v;
			Boxers.Unbox_t_CategoryAbnormalHeader( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Pairs a BonusEffectId with lottery, a 16-bit unsigned value from 0 to 65535 that clear()
	/// sets to 0.
	/// </summary>
	public class GemEffect {
		public BonusEffectId bonusId = new BonusEffectId();
		public UInt16 lottery;
		public void clear( ) {
			this.bonusId = new BonusEffectId( );
			this.lottery = 0;
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GemEffect( this ) );
		}
		public static GemEffect Unpack( byte[] bin ) {
			GemEffect __v;
			Boxers.Unbox_GemEffect( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Describes one gem by its id, kind id and level, plus a list of GemEffect entries that starts
	/// empty and may stay empty.
	/// </summary>
	public class GemData {
		public GemId gemId = new GemId();
		public GemKindId gemKindId = new GemKindId();
		public GemLv level = new GemLv();
		public global::SolteRex.GemEffect[] effects = new global::SolteRex.GemEffect[0];
		public void clear( ) {
			this.gemId = new GemId( );
			this.gemKindId = new GemKindId( );
			this.level = new GemLv( );
			this.effects = new global::SolteRex.GemEffect[0];
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GemData( this ) );
		}
		public static GemData Unpack( byte[] bin ) {
			GemData __v;
			Boxers.Unbox_GemData( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// clear() sets category to WeaponGem and priority to 0UL. Priority here is a 64-bit unsigned
	/// value, while t_SkillTargetRangeCli uses only 16 bits for its priority.
	/// </summary>
	public class GemKindData {
		public GemKindId gemKindId = new GemKindId();
		public global::SolteRex.GemCategory category;
		public UInt64 priority;
		public GemIconId iconId = new GemIconId();
		public void clear( ) {
			this.gemKindId = new GemKindId( );
			this.category = global::SolteRex.GemCategory.WeaponGem;
			this.priority = 0UL;
			this.iconId = new GemIconId( );
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GemKindData( this ) );
		}
		public static GemKindData Unpack( byte[] bin ) {
			GemKindData __v;
			Boxers.Unbox_GemKindData( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Bundles one GemData with one GemKindData. Both start as fresh instances, so gem and gemKind
	/// are non-null after construction or clear(). gem.gemKindId and gemKind.gemKindId are separate
	/// fields and are not compared here.
	/// </summary>
	public class GemSource {
		public global::SolteRex.GemData gem = new global::SolteRex.GemData();
		public global::SolteRex.GemKindData gemKind = new global::SolteRex.GemKindData();
		public void clear( ) {
			this.gem = new global::SolteRex.GemData( );
			this.gemKind = new global::SolteRex.GemKindData( );
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GemSource( this ) );
		}
		public static GemSource Unpack( byte[] bin ) {
			GemSource __v;
			Boxers.Unbox_GemSource( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Top of the gem definition nesting. Packing it carries every GemSource and, through those,
	/// their GemData, GemEffect and GemKindData parts as far as the boxers write them.
	/// </summary>
	public class GemSourceTable {
		public global::SolteRex.GemSource[] gemSources = new global::SolteRex.GemSource[0];
		public void clear( ) {
			this.gemSources = new global::SolteRex.GemSource[0];
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GemSourceTable( this ) );
		}
		public static GemSourceTable Unpack( byte[] bin ) {
			GemSourceTable __v;
			Boxers.Unbox_GemSourceTable( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Records a gem in a socket by item uid, socket number, gem id and a t_MagicEffect bonus.
	/// socketNo is a Byte, so it ranges from 0 to 255, and an int such as 256 cast to Byte in an
	/// unchecked context wraps to 0.
	/// </summary>
	public class GemSocket {
		public UInt64 itemUid;
		public t_MagicEffect bonusEffect = new t_MagicEffect();
		public GemId gemId = new GemId();
		public Byte socketNo;
		public void clear( ) {
			this.itemUid = 0UL;
			this.bonusEffect = new t_MagicEffect( );
			this.gemId = new GemId( );
			this.socketNo = 0;
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GemSocket( this ) );
		}
		public static GemSocket Unpack( byte[] bin ) {
			GemSocket __v;
			Boxers.Unbox_GemSocket( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Pairs a GemId with an unsigned 32-bit count; GmsvGems sends a list of these.
	/// </summary>
	public class GemNum {
		public GemId gemId = new GemId();
		public UInt32 num;
		public void clear( ) {
			this.gemId = new GemId( );
			this.num = 0;
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GemNum( this ) );
		}
		public static GemNum Unpack( byte[] bin ) {
			GemNum __v;
			Boxers.Unbox_GemNum( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Has no fields, so clear() has nothing to reset. Pack still yields a byte array, whose
	/// content is whatever Box_GmsvRequestGems produces for an empty object.
	/// </summary>
	public class GmsvRequestGems {
		public void clear( ) {
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GmsvRequestGems( this ) );
		}
		public static GmsvRequestGems Unpack( byte[] bin ) {
			GmsvRequestGems __v;
			Boxers.Unbox_GmsvRequestGems( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// A list of GemNum entries. The array may hold the same GemId more than once, since nothing
	/// here merges entries.
	/// </summary>
	public class GmsvGems {
		public global::SolteRex.GemNum[] gemNums = new global::SolteRex.GemNum[0];
		public void clear( ) {
			this.gemNums = new global::SolteRex.GemNum[0];
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GmsvGems( this ) );
		}
		public static GmsvGems Unpack( byte[] bin ) {
			GmsvGems __v;
			Boxers.Unbox_GmsvGems( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Carries an item uid, a gem id and a socket number. GmsvAttachGemResult returns a GemSocket
	/// with these same three fields plus a bonus effect.
	/// </summary>
	public class GmsvAttachGem {
		public UInt64 itemUid;
		public GemId gemId = new GemId();
		public Byte socketNo;
		public void clear( ) {
			this.itemUid = 0UL;
			this.gemId = new GemId( );
			this.socketNo = 0;
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GmsvAttachGem( this ) );
		}
		public static GmsvAttachGem Unpack( byte[] bin ) {
			GmsvAttachGem __v;
			Boxers.Unbox_GmsvAttachGem( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// clear() sets result to Success, so a reply built from a cleared instance reads as Success
	/// until result is assigned another value.
	/// </summary>
	public class GmsvAttachGemResult {
		public e_GemAttachResult result;
		public global::SolteRex.GemSocket socket = new global::SolteRex.GemSocket();
		public void clear( ) {
			this.result = global::SolteRex.e_GemAttachResult.Success;
			this.socket = new global::SolteRex.GemSocket( );
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GmsvAttachGemResult( this ) );
		}
		public static GmsvAttachGemResult Unpack( byte[] bin ) {
			GmsvAttachGemResult __v;
			Boxers.Unbox_GmsvAttachGemResult( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Names the target by item uid and bonusEffectUid rather than by gem id or socket number;
	/// GmsvDetachGemResult has fields for both values again next to its result.
	/// </summary>
	public class GmsvDetachGem {
		public UInt64 itemUid;
		public UInt64 bonusEffectUid;
		public void clear( ) {
			this.itemUid = 0UL;
			this.bonusEffectUid = 0UL;
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GmsvDetachGem( this ) );
		}
		public static GmsvDetachGem Unpack( byte[] bin ) {
			GmsvDetachGem __v;
			Boxers.Unbox_GmsvDetachGem( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// clear() sets result to Success and both ids to 0UL, in the same order as the fields are
	/// declared.
	/// </summary>
	public class GmsvDetachGemResult {
		public e_GemDetachResult result;
		public UInt64 itemUid;
		public UInt64 bonusEffectUid;
		public void clear( ) {
			this.result = global::SolteRex.e_GemDetachResult.Success;
			this.itemUid = 0UL;
			this.bonusEffectUid = 0UL;
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GmsvDetachGemResult( this ) );
		}
		public static GmsvDetachGemResult Unpack( byte[] bin ) {
			GmsvDetachGemResult __v;
			Boxers.Unbox_GmsvDetachGemResult( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Carries the same two ids as GmsvDetachGem plus checkFull, which clear() sets to false.
	/// </summary>
	public class GmsvSalvageGem {
		public Boolean checkFull;
		public UInt64 itemUid;
		public UInt64 bonusEffectUid;
		public void clear( ) {
			this.checkFull = false;
			this.itemUid = 0UL;
			this.bonusEffectUid = 0UL;
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GmsvSalvageGem( this ) );
		}
		public static GmsvSalvageGem Unpack( byte[] bin ) {
			GmsvSalvageGem __v;
			Boxers.Unbox_GmsvSalvageGem( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Adds gemId to the two ids of the request; under clear() result becomes Success and the ids
	/// become 0UL.
	/// </summary>
	public class GmsvSalvageGemResult {
		public e_GemSalvageResult result;
		public UInt64 itemUid;
		public UInt64 bonusEffectUid;
		public GemId gemId = new GemId();
		public void clear( ) {
			this.result = global::SolteRex.e_GemSalvageResult.Success;
			this.itemUid = 0UL;
			this.bonusEffectUid = 0UL;
			this.gemId = new GemId( );
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GmsvSalvageGemResult( this ) );
		}
		public static GmsvSalvageGemResult Unpack( byte[] bin ) {
			GmsvSalvageGemResult __v;
			Boxers.Unbox_GmsvSalvageGemResult( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// An empty message like GmsvRequestGems: clear() does nothing and Pack encodes whatever the
	/// boxer produces for an object with no fields.
	/// </summary>
	public class GmsvInquireSalvageGem {
		public void clear( ) {
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GmsvInquireSalvageGem( this ) );
		}
		public static GmsvInquireSalvageGem Unpack( byte[] bin ) {
			GmsvInquireSalvageGem __v;
			Boxers.Unbox_GmsvInquireSalvageGem( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Returns a success flag and two VLPoint values, usablePoint and requirePoint. The class does
	/// not compare them, so any relation between the two comes from whoever fills the message.
	/// </summary>
	public class GmsvInquireSalvageGemResult {
		public Boolean success;
		public VLPoint usablePoint = new VLPoint();
		public VLPoint requirePoint = new VLPoint();
		public void clear( ) {
			this.success = false;
			this.usablePoint = new VLPoint( );
			this.requirePoint = new VLPoint( );
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GmsvInquireSalvageGemResult( this ) );
		}
		public static GmsvInquireSalvageGemResult Unpack( byte[] bin ) {
			GmsvInquireSalvageGemResult __v;
			Boxers.Unbox_GmsvInquireSalvageGemResult( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Like GemSocket, it holds a bonus effect and a gem id. It is keyed by a 64-bit socketId and
	/// adds a one-byte level from 0 to 255, and it has no item uid or socket number.
	/// </summary>
	public class EquipmentSocket {
		public UInt64 socketId;
		public Byte level;
		public t_MagicEffect bonusEffect = new t_MagicEffect();
		public GemId gemId = new GemId();
		public void clear( ) {
			this.socketId = 0UL;
			this.level = 0;
			this.bonusEffect = new t_MagicEffect( );
			this.gemId = new GemId( );
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_EquipmentSocket( this ) );
		}
		public static EquipmentSocket Unpack( byte[] bin ) {
			EquipmentSocket __v;
			Boxers.Unbox_EquipmentSocket( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Holds an item uid, a one-byte slot number from 0 to 255 and a t_MagicEffect bonus;
	/// t_ItemData keeps an array of these.
	/// </summary>
	public class EquipmentSlot {
		public UInt64 itemUID;
		public Byte slotNo;
		public t_MagicEffect bonusEffect = new t_MagicEffect();
		public void clear( ) {
			this.itemUID = 0UL;
			this.slotNo = 0;
			this.bonusEffect = new t_MagicEffect( );
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_EquipmentSlot( this ) );
		}
		public static EquipmentSlot Unpack( byte[] bin ) {
			EquipmentSlot __v;
			Boxers.Unbox_EquipmentSlot( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// num is a signed Int32, so it can hold negative values, while commodityId and level are
	/// unsigned. clear() picks Equip and Common as the defaults for category and grade.
	/// </summary>
	public class t_Commodity
	{
		public e_CommodityCategory category;
		public UInt32 commodityId;
		public Int32 num;
		public e_ItemGrade grade;
		public UInt32 level;
		public CommodityIconType iconType = new CommodityIconType();
		public void clear( ) {
			this.category = global::SolteRex.e_CommodityCategory.Equip;
			this.commodityId = 0;
			this.num = 0;
			this.grade = global::SolteRex.e_ItemGrade.Common;
			this.level = 0;
			this.iconType = new CommodityIconType( );
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_t_Commodity( this ) );
		}
		public static t_Commodity Unpack( byte[] bin ) {
			t_Commodity __v;
			Boxers.Unbox_t_Commodity( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Holds a category, an icon type and two unsigned icon ids, large and small. clear() sets both
	/// ids to 0 and category to Equip.
	/// </summary>
	public class t_CommodityDisplayData
	{
		public e_CommodityCategory m_category;
		public CommodityIconType m_iconType = new CommodityIconType();
		public UInt32 m_largeIconId;
		public UInt32 m_smallIconId;
		public void clear( ) {
			this.m_category = global::SolteRex.e_CommodityCategory.Equip;
			this.m_iconType = new CommodityIconType( );
			this.m_largeIconId = 0;
			this.m_smallIconId = 0;
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_t_CommodityDisplayData( this ) );
		}
		public static t_CommodityDisplayData Unpack( byte[] bin ) {
			t_CommodityDisplayData __v;
			Boxers.Unbox_t_CommodityDisplayData( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Wraps the t_CommodityDisplayData entries in m_aCDSD so they pack as one message.
	/// </summary>
	public class t_CommodityDisplayDataHeader
	{
		public global::SolteRex.t_CommodityDisplayData[] m_aCDSD = new global::SolteRex.t_CommodityDisplayData[0];
		public void clear( ) {
			this.m_aCDSD = new global::SolteRex.t_CommodityDisplayData[0];
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_t_CommodityDisplayDataHeader( this ) );
		}
		public static t_CommodityDisplayDataHeader Unpack( byte[] bin ) {
			t_CommodityDisplayDataHeader __v;
			Boxers.Unbox_t_CommodityDisplayDataHeader( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// The fullest item record here. It embeds arrays of EquipmentSlot and GemSocket, so packing
	/// one item also covers each slot's and socket's t_MagicEffect as far as the boxers write them.
	/// m_slotNo is signed, while m_level, m_exp and both growth values are unsigned.
	/// </summary>
	public class t_ItemData {
		public UInt64 m_uid;
		public ItemSrcId m_srcId = new ItemSrcId();
		public Int32 m_slotNo;
		public UInt32 m_level;
		public UInt32 m_exp;
		public UInt32 m_growthValueOfAttack;
		public UInt32 m_growthValueOfDefense;
		public Boolean confirmed;
		public global::SolteRex.EquipmentSlot[] m_equipmentSlots = new global::SolteRex.EquipmentSlot[0];
		public global::SolteRex.GemSocket[] m_gemSockets = new global::SolteRex.GemSocket[0];
		public EvoLevel m_evoLevel = new EvoLevel();
		public Boolean locked;
		/// <summary>
		/// Resets both flags, confirmed and locked, to false and both arrays to empty. m_srcId and
		/// m_evoLevel become fresh instances.
		/// </summary>
		public void clear( ) {
			this.m_uid = 0UL;
			this.m_srcId = new ItemSrcId( );
			this.m_slotNo = 0;
			this.m_level = 0;
			this.m_exp = 0;
			this.m_growthValueOfAttack = 0;
			this.m_growthValueOfDefense = 0;
			this.confirmed = false;
			this.m_equipmentSlots = new global::SolteRex.EquipmentSlot[0];
			this.m_gemSockets = new global::SolteRex.GemSocket[0];
			this.m_evoLevel = new EvoLevel( );
			this.locked = false;
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_t_ItemData( this ) );
		}
		public static t_ItemData Unpack( byte[] bin ) {
			t_ItemData __v;
			Boxers.Unbox_t_ItemData( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Empty request message; clear() has no fields to reset.
	/// </summary>
	public class GmsvRequestSyncHavingItems {
		public void clear( ) {
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GmsvRequestSyncHavingItems( this ) );
		}
		public static GmsvRequestSyncHavingItems Unpack( byte[] bin ) {
			GmsvRequestSyncHavingItems __v;
			Boxers.Unbox_GmsvRequestSyncHavingItems( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Sends a list of t_ItemData with an unsigned capacity. The array length and capacity are
	/// separate fields, so three items with capacity 50 are simply stored as 3 entries and the
	/// value 50.
	/// </summary>
	public class GmsvReplySyncHavingItems {
		public global::SolteRex.t_ItemData[] itemDataList = new global::SolteRex.t_ItemData[0];
		public UInt32 capacity;
		public void clear( ) {
			this.itemDataList = new global::SolteRex.t_ItemData[0];
			this.capacity = 0;
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GmsvReplySyncHavingItems( this ) );
		}
		public static GmsvReplySyncHavingItems Unpack( byte[] bin ) {
			GmsvReplySyncHavingItems __v;
			Boxers.Unbox_GmsvReplySyncHavingItems( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Empty request message like GmsvRequestSyncHavingItems.
	/// </summary>
	public class GmsvRequestSyncEquippingItems {
		public void clear( ) {
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GmsvRequestSyncEquippingItems( this ) );
		}
		public static GmsvRequestSyncEquippingItems Unpack( byte[] bin ) {
			GmsvRequestSyncEquippingItems __v;
			Boxers.Unbox_GmsvRequestSyncEquippingItems( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Carries only the item list, with no capacity field, unlike GmsvReplySyncHavingItems.
	/// </summary>
	public class GmsvReplySyncEquippingItems {
		public global::SolteRex.t_ItemData[] itemDataList = new global::SolteRex.t_ItemData[0];
		public void clear( ) {
			this.itemDataList = new global::SolteRex.t_ItemData[0];
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GmsvReplySyncEquippingItems( this ) );
		}
		public static GmsvReplySyncEquippingItems Unpack( byte[] bin ) {
			GmsvReplySyncEquippingItems __v;
			Boxers.Unbox_GmsvReplySyncEquippingItems( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Box types are SByte values from -128 to 127, while slot numbers and the move count are
	/// Int32. clear() zeroes all five, so a cleared request names box type 0 and slot 0 for both
	/// source and destination with a count of 0.
	/// </summary>
	public class GmsvRequestItemMoveBox {
		public SByte m_fromBoxType;
		public Int32 m_fromSlotNo;
		public SByte m_toBoxType;
		public Int32 m_toSlotNo;
		public Int32 m_moveNum;
		public void clear( ) {
			this.m_fromBoxType = 0;
			this.m_fromSlotNo = 0;
			this.m_toBoxType = 0;
			this.m_toSlotNo = 0;
			this.m_moveNum = 0;
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GmsvRequestItemMoveBox( this ) );
		}
		public static GmsvRequestItemMoveBox Unpack( byte[] bin ) {
			GmsvRequestItemMoveBox __v;
			Boxers.Unbox_GmsvRequestItemMoveBox( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Carries a single SByte box type, which clear() sets to 0.
	/// </summary>
	public class GmsvRequestItemBoxSort {
		public SByte m_eBoxType;
		public void clear( ) {
			this.m_eBoxType = 0;
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_GmsvRequestItemBoxSort( this ) );
		}
		public static GmsvRequestItemBoxSort Unpack( byte[] bin ) {
			GmsvRequestItemBoxSort __v;
			Boxers.Unbox_GmsvRequestItemBoxSort( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Holds a RewardId, two unsigned money amounts and nine t_Commodity arrays, one per field
	/// name. clear() resets all nine arrays to empty, so a cleared reward lists zero commodities in
	/// each and 0 for both money values.
	/// </summary>
	public class t_RewardDataOne
	{
		public RewardId m_id = new RewardId();
		public UInt32 m_Money;
		public UInt32 m_AdditionalMoney;
		public global::SolteRex.t_Commodity[] m_ItemFighter = new global::SolteRex.t_Commodity[0];
		public global::SolteRex.t_Commodity[] m_ItemRouge = new global::SolteRex.t_Commodity[0];
		public global::SolteRex.t_Commodity[] m_ItemMage = new global::SolteRex.t_Commodity[0];
		public global::SolteRex.t_Commodity[] m_ItemBerserk = new global::SolteRex.t_Commodity[0];
		public global::SolteRex.t_Commodity[] m_ItemHunter = new global::SolteRex.t_Commodity[0];
		public global::SolteRex.t_Commodity[] m_ItemArchmage = new global::SolteRex.t_Commodity[0];
		public global::SolteRex.t_Commodity[] m_ItemKnight = new global::SolteRex.t_Commodity[0];
		public global::SolteRex.t_Commodity[] m_ItemAssassin = new global::SolteRex.t_Commodity[0];
		public global::SolteRex.t_Commodity[] m_ItemSummoner = new global::SolteRex.t_Commodity[0];
		public void clear( ) {
			this.m_id = new RewardId( );
			this.m_Money = 0;
			this.m_AdditionalMoney = 0;
			this.m_ItemFighter = new global::SolteRex.t_Commodity[0];
			this.m_ItemRouge = new global::SolteRex.t_Commodity[0];
			this.m_ItemMage = new global::SolteRex.t_Commodity[0];
			this.m_ItemBerserk = new global::SolteRex.t_Commodity[0];
			this.m_ItemHunter = new global::SolteRex.t_Commodity[0];
			this.m_ItemArchmage = new global::SolteRex.t_Commodity[0];
			this.m_ItemKnight = new global::SolteRex.t_Commodity[0];
			this.m_ItemAssassin = new global::SolteRex.t_Commodity[0];
			this.m_ItemSummoner = new global::SolteRex.t_Commodity[0];
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_t_RewardDataOne( this ) );
		}
		public static t_RewardDataOne Unpack( byte[] bin ) {
			t_RewardDataOne __v;
			Boxers.Unbox_t_RewardDataOne( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// Wraps one t_RewardDataOne with a ServerTime settingTime; both are replaced by fresh
	/// instances in clear().
	/// </summary>
	public class t_MissionRewardDataOne
	{
		public global::SolteRex.t_RewardDataOne dataOne = new global::SolteRex.t_RewardDataOne();
		public ServerTime settingTime = new ServerTime();
		public void clear( ) {
			this.dataOne = new global::SolteRex.t_RewardDataOne( );
			this.settingTime = new ServerTime( );
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_t_MissionRewardDataOne( this ) );
		}
		public static t_MissionRewardDataOne Unpack( byte[] bin ) {
			t_MissionRewardDataOne __v;
			Boxers.Unbox_t_MissionRewardDataOne( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
	/// <summary>
	/// The Quest and PvP lists hold plain t_RewardDataOne entries, while the two mission lists wrap
	/// each entry in t_MissionRewardDataOne to add a settingTime. Packing this object nests down
	/// through all four lists to each commodity array.
	/// </summary>
	public class t_RewardData
	{
		public global::SolteRex.t_RewardDataOne[] m_Quest = new global::SolteRex.t_RewardDataOne[0];
		public global::SolteRex.t_RewardDataOne[] m_PvP = new global::SolteRex.t_RewardDataOne[0];
		public global::SolteRex.t_MissionRewardDataOne[] m_Mission = new global::SolteRex.t_MissionRewardDataOne[0];
		public global::SolteRex.t_MissionRewardDataOne[] m_DungeonMission = new global::SolteRex.t_MissionRewardDataOne[0];
		public void clear( ) {
			this.m_Quest = new global::SolteRex.t_RewardDataOne[0];
			this.m_PvP = new global::SolteRex.t_RewardDataOne[0];
			this.m_Mission = new global::SolteRex.t_MissionRewardDataOne[0];
			this.m_DungeonMission = new global::SolteRex.t_MissionRewardDataOne[0];
		}
		public byte[] Pack( ) {
			return MsgPackEncoder.Encode( Boxers.Box_t_RewardData( this ) );
		}
		public static t_RewardData Unpack( byte[] bin ) {
			t_RewardData __v;
			Boxers.Unbox_t_RewardData( out __v, MsgPackDecoder.Decode( bin ) );
			return __v;
		}
	}
}
