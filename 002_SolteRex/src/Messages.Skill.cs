// Skill-learning messages and records. Fields are in wire order: the order of each type's Box/Unbox
// (Boxers.SkillTree.cs, Boxers.SkillLearning.cs, Boxers.GuildInfo.cs).
namespace SolteRex
{
	public class GmsvAssignSkillSlotRequest
	{
		/// <summary>
		/// A uint request id. GmsvAssignSkillSlotResult carries a field of the same name and type.
		/// </summary>
		public uint requestId;
		/// <summary>
		/// Skill group ids as an array that starts empty. clear swaps in a new empty array instead
		/// of emptying the old one.
		/// </summary>
		public SkillGroupId[] skills = new SkillGroupId[0];

		public void clear() { requestId = 0; skills = new SkillGroupId[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvAssignSkillSlotRequest(this)); }
		public static GmsvAssignSkillSlotRequest Unpack(byte[] bin) { GmsvAssignSkillSlotRequest self; Boxers.Unbox_GmsvAssignSkillSlotRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvAssignSkillSlotResult
	{
		public uint requestId;
		/// <summary>
		/// false after construction and after clear, so a result that was never filled in reads as
		/// unsuccessful.
		/// </summary>
		public bool success;

		public void clear() { requestId = 0; success = false; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvAssignSkillSlotResult(this)); }
		public static GmsvAssignSkillSlotResult Unpack(byte[] bin) { GmsvAssignSkillSlotResult self; Boxers.Unbox_GmsvAssignSkillSlotResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvLearnSkillRequest
	{
		public uint requestId;
		/// <summary>
		/// Items of LearnSkillRequestItem, each with a group id, a level to add and a message id.
		/// The array is empty until filled.
		/// </summary>
		public LearnSkillRequestItem[] requestList = new LearnSkillRequestItem[0];

		public void clear() { requestId = 0; requestList = new LearnSkillRequestItem[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvLearnSkillRequest(this)); }
		public static GmsvLearnSkillRequest Unpack(byte[] bin) { GmsvLearnSkillRequest self; Boxers.Unbox_GmsvLearnSkillRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvLearnSkillResult
	{
		public uint requestId;
		/// <summary>
		/// Same requestId-and-success layout as GmsvAssignSkillSlotResult. A cleared instance has
		/// requestId 0 and success false.
		/// </summary>
		public bool success;

		public void clear() { requestId = 0; success = false; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvLearnSkillResult(this)); }
		public static GmsvLearnSkillResult Unpack(byte[] bin) { GmsvLearnSkillResult self; Boxers.Unbox_GmsvLearnSkillResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvRequestCurrentSkillLearnStatus
	{
		/// <summary>
		/// Request with no fields. clear is empty, and Pack sends only what the boxer produces for
		/// it.
		/// </summary>
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestCurrentSkillLearnStatus(this)); }
		public static GmsvRequestCurrentSkillLearnStatus Unpack(byte[] bin) { GmsvRequestCurrentSkillLearnStatus self; Boxers.Unbox_GmsvRequestCurrentSkillLearnStatus(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvResponseSkillResetByVLPoint
	{
		/// <summary>
		/// Success flag and two VLPoint amounts, usable and required, each a separate object
		/// created new by the initializer and by clear.
		/// </summary>
		public bool success;
		public VLPoint usablePoint = new VLPoint();
		public VLPoint requirePoint = new VLPoint();

		public void clear() { success = false; usablePoint = new VLPoint(); requirePoint = new VLPoint(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvResponseSkillResetByVLPoint(this)); }
		public static GmsvResponseSkillResetByVLPoint Unpack(byte[] bin) { GmsvResponseSkillResetByVLPoint self; Boxers.Unbox_GmsvResponseSkillResetByVLPoint(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvSkillResetPaymentRequest
	{
		/// <summary>
		/// Fieldless request. Its reply type, judged by the field shown, carries a
		/// SkillResetResult.
		/// </summary>
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvSkillResetPaymentRequest(this)); }
		public static GmsvSkillResetPaymentRequest Unpack(byte[] bin) { GmsvSkillResetPaymentRequest self; Boxers.Unbox_GmsvSkillResetPaymentRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvSkillResetPaymentRequestReply
	{
		/// <summary>
		/// Holds the same SkillResetResult type as GmsvSkillResetTicketResult, so one handler can
		/// read both results.
		/// </summary>
		public SkillResetResult result;

		public void clear() { result = (SkillResetResult)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvSkillResetPaymentRequestReply(this)); }
		public static GmsvSkillResetPaymentRequestReply Unpack(byte[] bin) { GmsvSkillResetPaymentRequestReply self; Boxers.Unbox_GmsvSkillResetPaymentRequestReply(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvSkillResetTicketRequest
	{
		/// <summary>
		/// Empty request. Nothing to reset or pack beyond what Box_GmsvSkillResetTicketRequest
		/// emits.
		/// </summary>
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvSkillResetTicketRequest(this)); }
		public static GmsvSkillResetTicketRequest Unpack(byte[] bin) { GmsvSkillResetTicketRequest self; Boxers.Unbox_GmsvSkillResetTicketRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvSkillResetTicketResult
	{
		/// <summary>
		/// Zero cast on clear, matching the other result messages in this file.
		/// </summary>
		public SkillResetResult result;

		public void clear() { result = (SkillResetResult)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvSkillResetTicketResult(this)); }
		public static GmsvSkillResetTicketResult Unpack(byte[] bin) { GmsvSkillResetTicketResult self; Boxers.Unbox_GmsvSkillResetTicketResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvTellCurrentSkillLearnStatus
	{
		/// <summary>
		/// Uses the same e_Class type as SkillTreeRaw.targetClass.
		/// </summary>
		public e_Class targetClass;
		/// <summary>
		/// Two separate SkillPoint objects for the total and unassigned points, each created by its
		/// initializer and again by clear.
		/// </summary>
		public SkillPoint totalSkillPoints = new SkillPoint();
		public SkillPoint unassignedSkillPoints = new SkillPoint();
		/// <summary>
		/// Both arrays start empty, and clear swaps in new empty arrays, so code reading them never
		/// meets null after construction or clear.
		/// </summary>
		public LearnedSkillInstanceRaw[] learnts = new LearnedSkillInstanceRaw[0];
		public SkillGroupId[] skillSlot = new SkillGroupId[0];

		/// <summary>
		/// Resets all five fields. The class goes to its zero enum value, the points are created
		/// again, and both lists become empty.
		/// </summary>
		public void clear() { targetClass = (e_Class)0; totalSkillPoints = new SkillPoint(); unassignedSkillPoints = new SkillPoint(); learnts = new LearnedSkillInstanceRaw[0]; skillSlot = new SkillGroupId[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvTellCurrentSkillLearnStatus(this)); }
		public static GmsvTellCurrentSkillLearnStatus Unpack(byte[] bin) { GmsvTellCurrentSkillLearnStatus self; Boxers.Unbox_GmsvTellCurrentSkillLearnStatus(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvTryToSkillResetByVLPoint
	{
		/// <summary>
		/// Fieldless request. Pack and Unpack work the same way as for every other message, through
		/// the matching Boxers functions.
		/// </summary>
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvTryToSkillResetByVLPoint(this)); }
		public static GmsvTryToSkillResetByVLPoint Unpack(byte[] bin) { GmsvTryToSkillResetByVLPoint self; Boxers.Unbox_GmsvTryToSkillResetByVLPoint(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class LearnSkillRequestItem
	{
		/// <summary>
		/// Three value objects, each created by its initializer and again by clear, so a new item
		/// holds default ids and level rather than nulls.
		/// </summary>
		public SkillGroupId skillGroupId = new SkillGroupId();
		public SkillLevel addLevel = new SkillLevel();
		public MessageDataId skillMessageMultiID = new MessageDataId();

		public void clear() { skillGroupId = new SkillGroupId(); addLevel = new SkillLevel(); skillMessageMultiID = new MessageDataId(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_LearnSkillRequestItem(this)); }
		public static LearnSkillRequestItem Unpack(byte[] bin) { LearnSkillRequestItem self; Boxers.Unbox_LearnSkillRequestItem(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class SkillBaseTypes
	{
		/// <summary>
		/// Seven fields, one of each skill-related type used in this file.
		/// </summary>
		public SkillId a = new SkillId();
		public SkillPoint b = new SkillPoint();
		public SkillGroupId c = new SkillGroupId();
		public SkillLevel d = new SkillLevel();
		public MessageDataId e = new MessageDataId();
		public e_Class f;
		public e_SkillType g;

		/// <summary>
		/// Resets all seven fields. The five object fields get new instances, and the two enum
		/// fields get their zero values.
		/// </summary>
		public void clear() { a = new SkillId(); b = new SkillPoint(); c = new SkillGroupId(); d = new SkillLevel(); e = new MessageDataId(); f = (e_Class)0; g = (e_SkillType)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_SkillBaseTypes(this)); }
		public static SkillBaseTypes Unpack(byte[] bin) { SkillBaseTypes self; Boxers.Unbox_SkillBaseTypes(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class SkillGroupRaw
	{
		/// <summary>
		/// Each group owns an array of SkillStepRaw, plus an unlock cost and a maxLevel.
		/// </summary>
		public SkillGroupId id = new SkillGroupId();
		public e_SkillType type;
		public SkillPoint requiredPointsToUnlock = new SkillPoint();
		/// <summary>
		/// A plain uint that defaults to 0 and is reset to 0 by clear.
		/// </summary>
		public uint order;
		public SkillStepRaw[] steps = new SkillStepRaw[0];
		public SkillLevel maxLevel = new SkillLevel();

		/// <summary>
		/// Resets all six fields. steps becomes a new empty array, so a cleared group has no steps.
		/// </summary>
		public void clear() { id = new SkillGroupId(); type = (e_SkillType)0; requiredPointsToUnlock = new SkillPoint(); order = 0; steps = new SkillStepRaw[0]; maxLevel = new SkillLevel(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_SkillGroupRaw(this)); }
		public static SkillGroupRaw Unpack(byte[] bin) { SkillGroupRaw self; Boxers.Unbox_SkillGroupRaw(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class SkillLearnTableRaw
	{
		/// <summary>
		/// Top of a nesting by type: the table holds trees, each tree holds groups, and each group
		/// holds steps.
		/// </summary>
		public SkillTreeRaw[] trees = new SkillTreeRaw[0];

		public void clear() { trees = new SkillTreeRaw[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_SkillLearnTableRaw(this)); }
		public static SkillLearnTableRaw Unpack(byte[] bin) { SkillLearnTableRaw self; Boxers.Unbox_SkillLearnTableRaw(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class SkillStepRaw
	{
		/// <summary>
		/// The cost to learn a step is a SkillPoint object, separate from the group's
		/// requiredPointsToUnlock.
		/// </summary>
		public SkillId skillId = new SkillId();
		public SkillPoint requiredPointsToLearn = new SkillPoint();
		public MessageDataId commentId = new MessageDataId();

		/// <summary>
		/// All three fields are created again, so a cleared step holds default id, point and
		/// message objects.
		/// </summary>
		public void clear() { skillId = new SkillId(); requiredPointsToLearn = new SkillPoint(); commentId = new MessageDataId(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_SkillStepRaw(this)); }
		public static SkillStepRaw Unpack(byte[] bin) { SkillStepRaw self; Boxers.Unbox_SkillStepRaw(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class SkillTreeRaw
	{
		public e_Class targetClass;
		/// <summary>
		/// The groups array starts empty. clear replaces it and sets targetClass to the zero value
		/// of e_Class.
		/// </summary>
		public SkillGroupRaw[] groups = new SkillGroupRaw[0];

		public void clear() { targetClass = (e_Class)0; groups = new SkillGroupRaw[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_SkillTreeRaw(this)); }
		public static SkillTreeRaw Unpack(byte[] bin) { SkillTreeRaw self; Boxers.Unbox_SkillTreeRaw(out self, MsgPackDecoder.Decode(bin)); return self; }
	}
}
