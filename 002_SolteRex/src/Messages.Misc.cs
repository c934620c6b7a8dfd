// Other game-server messages and records. Fields are in wire order: the order of each type's Box/Unbox
// (Boxers.ToBeFoundInvitationCodeRequest.cs, Boxers.MapObjects.cs, Boxers.MissionMessageSound.cs, Boxers.Friends.cs, Boxers.CharacterStorage.cs, Boxers.AnnouncementAndSubEquip.cs, Boxers.ReturnToTownAndMessages.cs, Boxers.SkillLearning.cs, Boxers.GuildInfo.cs, Boxers.GuildSearchAndApply.cs, Boxers.PvPMatch.cs, Boxers.PrologueAndBirthday.cs, Boxers.StagingAndBattlePower.cs, Boxers.PvPWatchAndAnarchy.cs).
namespace SolteRex
{
	/// <summary>
	/// Holds one scheduled announcement. It is packed on its own, and GmsvAnnouncementSchedule also
	/// holds it by reference as its schedule field.
	/// </summary>
	public class AnnouncementSchedule
	{
		public string message = "";
		public ServerTime startDate = new ServerTime();
		public ServerTime endDate = new ServerTime();
		/// <summary>
		/// This is a signed byte, so the count it can carry runs from -128 to 127. clear() sets it
		/// back to 0.
		/// </summary>
		public sbyte numberOfReplications;
		public bool showable;

		/// <summary>
		/// Resets every field to the values the field initializers give. It assigns fresh
		/// ServerTime objects rather than changing the old ones, so a reference a caller kept to
		/// the previous startDate or endDate still sees the old value.
		/// </summary>
		public void clear() { message = ""; startDate = new ServerTime(); endDate = new ServerTime(); numberOfReplications = 0; showable = false; }
		/// <summary>
		/// Serializes in two steps. Boxers.Box_AnnouncementSchedule turns this object into the
		/// value that MsgPackEncoder.Encode takes, and Encode writes it as bytes. Every Pack in
		/// this file follows this pattern with its own Box_ method.
		/// </summary>
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_AnnouncementSchedule(this)); }
		/// <summary>
		/// Reverses Pack. MsgPackDecoder.Decode reads the bytes into a value, and
		/// Unbox_AnnouncementSchedule builds the object through its out parameter. C# makes that
		/// method assign the out parameter before it returns normally, so the result is whatever it
		/// produced.
		/// </summary>
		public static AnnouncementSchedule Unpack(byte[] bin) { AnnouncementSchedule self; Boxers.Unbox_AnnouncementSchedule(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Declares no instance fields, so an instance carries no data of its own. Its Pack and Unpack
	/// still go through a dedicated Box_ and Unbox_ pair, like every other type here.
	/// </summary>
	public class AssetBundleId
	{
		/// <summary>
		/// There is no state to reset, so this does nothing. It gives the type the same clear, Pack
		/// and Unpack trio that every type in this file has.
		/// </summary>
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_AssetBundleId(this)); }
		public static AssetBundleId Unpack(byte[] bin) { AssetBundleId self; Boxers.Unbox_AssetBundleId(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// One entry of GmsvEntryPlayerMessage.players. It pairs a name string with an
	/// EntryPlayerMessageType value.
	/// </summary>
	public class EntryPlayerMessage
	{
		public string name = "";
		public EntryPlayerMessageType type;

		/// <summary>
		/// Casting 0 to the enum gives the enum's default value. That is the same value a newly
		/// constructed instance has, whether or not a named member equals 0.
		/// </summary>
		public void clear() { name = ""; type = (EntryPlayerMessageType)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_EntryPlayerMessage(this)); }
		public static EntryPlayerMessage Unpack(byte[] bin) { EntryPlayerMessage self; Boxers.Unbox_EntryPlayerMessage(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Carries only a CharacterUID. GmsvAnarchyStart holds the same uid field and adds two position
	/// floats.
	/// </summary>
	public class GmsvAnarchyEnd
	{
		/// <summary>
		/// Starts as a new CharacterUID, so the field is not null after construction or clear()
		/// unless a caller assigns null.
		/// </summary>
		public CharacterUID uid = new CharacterUID();

		public void clear() { uid = new CharacterUID(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvAnarchyEnd(this)); }
		public static GmsvAnarchyEnd Unpack(byte[] bin) { GmsvAnarchyEnd self; Boxers.Unbox_GmsvAnarchyEnd(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Holds a source position as two floats. Its fields match GmsvAnarchyResetRandomPosition, but
	/// each type is packed and unpacked by its own Boxers methods, so editing one type's fields
	/// leaves the other's code untouched.
	/// </summary>
	public class GmsvAnarchyRePosition
	{
		public float fromPositionX;
		public float fromPositionY;

		/// <summary>
		/// The integer 0 converts to 0.0f for each float, which matches the default of an
		/// unassigned float field.
		/// </summary>
		public void clear() { fromPositionX = 0; fromPositionY = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvAnarchyRePosition(this)); }
		public static GmsvAnarchyRePosition Unpack(byte[] bin) { GmsvAnarchyRePosition self; Boxers.Unbox_GmsvAnarchyRePosition(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Has the same two from-position floats as GmsvAnarchyRePosition, reset to 0 by clear(). It is
	/// serialized only through Box_GmsvAnarchyResetRandomPosition and
	/// Unbox_GmsvAnarchyResetRandomPosition.
	/// </summary>
	public class GmsvAnarchyResetRandomPosition
	{
		public float fromPositionX;
		public float fromPositionY;

		public void clear() { fromPositionX = 0; fromPositionY = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvAnarchyResetRandomPosition(this)); }
		public static GmsvAnarchyResetRandomPosition Unpack(byte[] bin) { GmsvAnarchyResetRandomPosition self; Boxers.Unbox_GmsvAnarchyResetRandomPosition(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Combines a CharacterUID with a destination. Its position fields are named to-, while the two
	/// reposition types use from-.
	/// </summary>
	public class GmsvAnarchyStart
	{
		public CharacterUID uid = new CharacterUID();
		public float toPositionX;
		public float toPositionY;

		/// <summary>
		/// Gives the uid a fresh object and sets both coordinates to 0, so a cleared message holds
		/// the point (0, 0).
		/// </summary>
		public void clear() { uid = new CharacterUID(); toPositionX = 0; toPositionY = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvAnarchyStart(this)); }
		public static GmsvAnarchyStart Unpack(byte[] bin) { GmsvAnarchyStart self; Boxers.Unbox_GmsvAnarchyStart(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Wraps exactly one AnnouncementSchedule rather than an array, so one message carries one
	/// schedule.
	/// </summary>
	public class GmsvAnnouncementSchedule
	{
		public AnnouncementSchedule schedule = new AnnouncementSchedule();

		/// <summary>
		/// Swaps in a new AnnouncementSchedule instead of calling schedule.clear(). The old object
		/// keeps its values for any code that still holds it.
		/// </summary>
		public void clear() { schedule = new AnnouncementSchedule(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvAnnouncementSchedule(this)); }
		public static GmsvAnnouncementSchedule Unpack(byte[] bin) { GmsvAnnouncementSchedule self; Boxers.Unbox_GmsvAnnouncementSchedule(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Carries a single QuestId, which clear() replaces with a new instance rather than resetting
	/// in place.
	/// </summary>
	public class GmsvAutomaticallyAcceptQuestByTutorial
	{
		public QuestId questId = new QuestId();

		public void clear() { questId = new QuestId(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvAutomaticallyAcceptQuestByTutorial(this)); }
		public static GmsvAutomaticallyAcceptQuestByTutorial Unpack(byte[] bin) { GmsvAutomaticallyAcceptQuestByTutorial self; Boxers.Unbox_GmsvAutomaticallyAcceptQuestByTutorial(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Has no fields, so the type that is sent is the whole content of the message.
	/// </summary>
	public class GmsvBattlePowerRequest
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvBattlePowerRequest(this)); }
		public static GmsvBattlePowerRequest Unpack(byte[] bin) { GmsvBattlePowerRequest self; Boxers.Unbox_GmsvBattlePowerRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Holds the same single BattlePower field as GmsvTryEquipBattlePowerResult. Each type has its
	/// own Box_ and Unbox_ method.
	/// </summary>
	public class GmsvBattlePowerResult
	{
		public BattlePower battlePower = new BattlePower();

		public void clear() { battlePower = new BattlePower(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvBattlePowerResult(this)); }
		public static GmsvBattlePowerResult Unpack(byte[] bin) { GmsvBattlePowerResult self; Boxers.Unbox_GmsvBattlePowerResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Pairs an id and an e_BattleUIValueType with a value that is always a string, whatever the
	/// type field holds.
	/// </summary>
	public class GmsvBattleUIValue
	{
		public BattleUIValueId id = new BattleUIValueId();
		public e_BattleUIValueType type;
		public string value = "";

		/// <summary>
		/// Resets the fields in declaration order: a new BattleUIValueId, the enum's zero value and
		/// the empty string.
		/// </summary>
		public void clear() { id = new BattleUIValueId(); type = (e_BattleUIValueType)0; value = ""; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvBattleUIValue(this)); }
		public static GmsvBattleUIValue Unpack(byte[] bin) { GmsvBattleUIValue self; Boxers.Unbox_GmsvBattleUIValue(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvCheckBirthdayRequest
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvCheckBirthdayRequest(this)); }
		public static GmsvCheckBirthdayRequest Unpack(byte[] bin) { GmsvCheckBirthdayRequest self; Boxers.Unbox_GmsvCheckBirthdayRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// result holds a CheckBirthdayRequestResult. After construction or clear() it is the enum's
	/// zero value.
	/// </summary>
	public class GmsvCheckBirthdayRequestResult
	{
		public CheckBirthdayRequestResult result;

		public void clear() { result = (CheckBirthdayRequestResult)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvCheckBirthdayRequestResult(this)); }
		public static GmsvCheckBirthdayRequestResult Unpack(byte[] bin) { GmsvCheckBirthdayRequestResult self; Boxers.Unbox_GmsvCheckBirthdayRequestResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Carries a character name together with a CharacterNameValidation value.
	/// GmsvRequestToCheckCharacterName carries the name alone.
	/// </summary>
	public class GmsvCheckCharacterName
	{
		public string characterName = "";
		public CharacterNameValidation validation;

		public void clear() { characterName = ""; validation = (CharacterNameValidation)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvCheckCharacterName(this)); }
		public static GmsvCheckCharacterName Unpack(byte[] bin) { GmsvCheckCharacterName self; Boxers.Unbox_GmsvCheckCharacterName(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvCloseNotifingToDieDemonLordHumanWindow
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvCloseNotifingToDieDemonLordHumanWindow(this)); }
		public static GmsvCloseNotifingToDieDemonLordHumanWindow Unpack(byte[] bin) { GmsvCloseNotifingToDieDemonLordHumanWindow self; Boxers.Unbox_GmsvCloseNotifingToDieDemonLordHumanWindow(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvDeleteGuideNotifyInvitationCodeRequest
	{
		// the guide kinds to clear (MypageWindow sends several at once)
		public e_GuideType[] type = new e_GuideType[0];

		/// <summary>
		/// Replaces the array with a new empty one rather than null, so a loop over type after
		/// clear() runs zero times.
		/// </summary>
		public void clear() { type = new e_GuideType[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvDeleteGuideNotifyInvitationCodeRequest(this)); }
		public static GmsvDeleteGuideNotifyInvitationCodeRequest Unpack(byte[] bin) { GmsvDeleteGuideNotifyInvitationCodeRequest self; Boxers.Unbox_GmsvDeleteGuideNotifyInvitationCodeRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Has no fields. GmsvEnableToControllForTeleport has the same empty shape, so only the type
	/// tells the two apart.
	/// </summary>
	public class GmsvDisableToControllForTeleport
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvDisableToControllForTeleport(this)); }
		public static GmsvDisableToControllForTeleport Unpack(byte[] bin) { GmsvDisableToControllForTeleport self; Boxers.Unbox_GmsvDisableToControllForTeleport(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvEnableToControllForTeleport
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvEnableToControllForTeleport(this)); }
		public static GmsvEnableToControllForTeleport Unpack(byte[] bin) { GmsvEnableToControllForTeleport self; Boxers.Unbox_GmsvEnableToControllForTeleport(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvEntryPlayerMessage
	{
		/// <summary>
		/// Holds any number of EntryPlayerMessage entries. An empty array, not null, is both the
		/// initial and the cleared state.
		/// </summary>
		public EntryPlayerMessage[] players = new EntryPlayerMessage[0];

		public void clear() { players = new EntryPlayerMessage[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvEntryPlayerMessage(this)); }
		public static GmsvEntryPlayerMessage Unpack(byte[] bin) { GmsvEntryPlayerMessage self; Boxers.Unbox_GmsvEntryPlayerMessage(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Holds one MilliSeconds duration. GmsvFadeOutByTeleportGrid is built the same way with its
	/// own field name.
	/// </summary>
	public class GmsvFadeInByTeleportGrid
	{
		public MilliSeconds fadingInDuration = new MilliSeconds();

		public void clear() { fadingInDuration = new MilliSeconds(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvFadeInByTeleportGrid(this)); }
		public static GmsvFadeInByTeleportGrid Unpack(byte[] bin) { GmsvFadeInByTeleportGrid self; Boxers.Unbox_GmsvFadeInByTeleportGrid(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvFadeOutByTeleportGrid
	{
		public MilliSeconds fadingOutDuration = new MilliSeconds();

		public void clear() { fadingOutDuration = new MilliSeconds(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvFadeOutByTeleportGrid(this)); }
		public static GmsvFadeOutByTeleportGrid Unpack(byte[] bin) { GmsvFadeOutByTeleportGrid self; Boxers.Unbox_GmsvFadeOutByTeleportGrid(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvFailToEnterFloorAfterCleared
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvFailToEnterFloorAfterCleared(this)); }
		public static GmsvFailToEnterFloorAfterCleared Unpack(byte[] bin) { GmsvFailToEnterFloorAfterCleared self; Boxers.Unbox_GmsvFailToEnterFloorAfterCleared(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvFinishPrologueMovie
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvFinishPrologueMovie(this)); }
		public static GmsvFinishPrologueMovie Unpack(byte[] bin) { GmsvFinishPrologueMovie self; Boxers.Unbox_GmsvFinishPrologueMovie(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Three float coordinates, all 0 after construction or clear().
	/// </summary>
	public class GmsvFixedCameraPoint
	{
		public float x;
		public float y;
		public float z;

		public void clear() { x = 0; y = 0; z = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvFixedCameraPoint(this)); }
		public static GmsvFixedCameraPoint Unpack(byte[] bin) { GmsvFixedCameraPoint self; Boxers.Unbox_GmsvFixedCameraPoint(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Has the same name-plus-type shape as EntryPlayerMessage but uses LeavePlayerMessageType. It
	/// holds one player directly rather than an array of entries.
	/// </summary>
	public class GmsvLeavePlayerMessage
	{
		public string name = "";
		public LeavePlayerMessageType type;

		public void clear() { name = ""; type = (LeavePlayerMessageType)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvLeavePlayerMessage(this)); }
		public static GmsvLeavePlayerMessage Unpack(byte[] bin) { GmsvLeavePlayerMessage self; Boxers.Unbox_GmsvLeavePlayerMessage(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvMessage
	{
		public CharacterUID m_uid = new CharacterUID();
		/// <summary>
		/// A raw sbyte rather than an enum, so any value from -128 to 127 can be stored without a
		/// cast. clear() sets it to 0.
		/// </summary>
		public sbyte m_eMessageType;
		public t_Message m_message = new t_Message();

		public void clear() { m_uid = new CharacterUID(); m_eMessageType = 0; m_message = new t_Message(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvMessage(this)); }
		public static GmsvMessage Unpack(byte[] bin) { GmsvMessage self; Boxers.Unbox_GmsvMessage(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Has the same three fields, defaults and order as GmsvMessage, but is packed through
	/// Box_GmsvMessageReq instead.
	/// </summary>
	public class GmsvMessageReq
	{
		public CharacterUID m_uid = new CharacterUID();
		public sbyte m_eMessageType;
		public t_Message m_message = new t_Message();

		public void clear() { m_uid = new CharacterUID(); m_eMessageType = 0; m_message = new t_Message(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvMessageReq(this)); }
		public static GmsvMessageReq Unpack(byte[] bin) { GmsvMessageReq self; Boxers.Unbox_GmsvMessageReq(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvMissionStart
	{
		/// <summary>
		/// Starts as a new ServerTime, and clear() replaces it with another new one.
		/// </summary>
		public ServerTime startTime = new ServerTime();

		public void clear() { startTime = new ServerTime(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvMissionStart(this)); }
		public static GmsvMissionStart Unpack(byte[] bin) { GmsvMissionStart self; Boxers.Unbox_GmsvMissionStart(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvNotifyDyingDemonLordHuman
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvNotifyDyingDemonLordHuman(this)); }
		public static GmsvNotifyDyingDemonLordHuman Unpack(byte[] bin) { GmsvNotifyDyingDemonLordHuman self; Boxers.Unbox_GmsvNotifyDyingDemonLordHuman(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvRegisterUserBirthdayError
	{
		public RegisterUserBirthdayResult error;

		public void clear() { error = (RegisterUserBirthdayResult)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvRegisterUserBirthdayError(this)); }
		public static GmsvRegisterUserBirthdayError Unpack(byte[] bin) { GmsvRegisterUserBirthdayError self; Boxers.Unbox_GmsvRegisterUserBirthdayError(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvRegisterUserBirthdayRequest
	{
		/// <summary>
		/// A uint holds 0 to 4294967295, so negative values cannot be stored. clear() sets both
		/// year and month to 0.
		/// </summary>
		public uint year;
		public uint month;

		public void clear() { year = 0; month = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvRegisterUserBirthdayRequest(this)); }
		public static GmsvRegisterUserBirthdayRequest Unpack(byte[] bin) { GmsvRegisterUserBirthdayRequest self; Boxers.Unbox_GmsvRegisterUserBirthdayRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvRequestAnnouncementSchedule
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestAnnouncementSchedule(this)); }
		public static GmsvRequestAnnouncementSchedule Unpack(byte[] bin) { GmsvRequestAnnouncementSchedule self; Boxers.Unbox_GmsvRequestAnnouncementSchedule(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvRequestTestMessage
	{
		/// <summary>
		/// The only field. clear() sets it to false, which is also its default after construction.
		/// </summary>
		public bool m_dummy;

		public void clear() { m_dummy = false; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestTestMessage(this)); }
		public static GmsvRequestTestMessage Unpack(byte[] bin) { GmsvRequestTestMessage self; Boxers.Unbox_GmsvRequestTestMessage(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvRequestToCheckCharacterName
	{
		public string characterName = "";

		public void clear() { characterName = ""; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestToCheckCharacterName(this)); }
		public static GmsvRequestToCheckCharacterName Unpack(byte[] bin) { GmsvRequestToCheckCharacterName self; Boxers.Unbox_GmsvRequestToCheckCharacterName(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvResultAssentingApplicationAutomatically
	{
		/// <summary>
		/// A single enum value, reset to the enum's zero value.
		/// </summary>
		public ResultAssentingApplicationAutomatically result;

		public void clear() { result = (ResultAssentingApplicationAutomatically)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvResultAssentingApplicationAutomatically(this)); }
		public static GmsvResultAssentingApplicationAutomatically Unpack(byte[] bin) { GmsvResultAssentingApplicationAutomatically self; Boxers.Unbox_GmsvResultAssentingApplicationAutomatically(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvResultToStartFromPartyLobby
	{
		public ResultStartingFromPartyLobby kind;
		public DestinationFromPartyLobby destination = new DestinationFromPartyLobby();
		/// <summary>
		/// An empty array, not null, by default and after clear(), so iteration over it never has
		/// to guard against null.
		/// </summary>
		public PlayerForInviting[] notArrivedMembers = new PlayerForInviting[0];

		/// <summary>
		/// Resets all three fields: kind to the enum's zero value, destination to a new
		/// DestinationFromPartyLobby, and notArrivedMembers to an empty array.
		/// </summary>
		public void clear() { kind = (ResultStartingFromPartyLobby)0; destination = new DestinationFromPartyLobby(); notArrivedMembers = new PlayerForInviting[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvResultToStartFromPartyLobby(this)); }
		public static GmsvResultToStartFromPartyLobby Unpack(byte[] bin) { GmsvResultToStartFromPartyLobby self; Boxers.Unbox_GmsvResultToStartFromPartyLobby(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// The five search criteria travel together. Nothing in this class requires searchLevelStart to
	/// be at most searchLevelEnd, or any criterion to be filled in.
	/// </summary>
	public class GmsvSearchCharacterRequest
	{
		public string searchCharacterName = "";
		public CharacterID searchCharacterID = new CharacterID();
		public e_Class searchClassKind;
		public CharacterLevel searchLevelStart = new CharacterLevel();
		public CharacterLevel searchLevelEnd = new CharacterLevel();

		public void clear() { searchCharacterName = ""; searchCharacterID = new CharacterID(); searchClassKind = (e_Class)0; searchLevelStart = new CharacterLevel(); searchLevelEnd = new CharacterLevel(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvSearchCharacterRequest(this)); }
		public static GmsvSearchCharacterRequest Unpack(byte[] bin) { GmsvSearchCharacterRequest self; Boxers.Unbox_GmsvSearchCharacterRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvSearchCharacterResult
	{
		public CharacterUID[] uids = new CharacterUID[0];
		/// <summary>
		/// A separate uint that is not computed from uids.Length. A result could carry, for
		/// example, 20 uids with totalNum 135, and nothing in this class keeps the two equal.
		/// </summary>
		public uint totalNum;

		public void clear() { uids = new CharacterUID[0]; totalNum = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvSearchCharacterResult(this)); }
		public static GmsvSearchCharacterResult Unpack(byte[] bin) { GmsvSearchCharacterResult self; Boxers.Unbox_GmsvSearchCharacterResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvServerClockRequest
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvServerClockRequest(this)); }
		public static GmsvServerClockRequest Unpack(byte[] bin) { GmsvServerClockRequest self; Boxers.Unbox_GmsvServerClockRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvServerClockResult
	{
		/// <summary>
		/// Holds one ServerTime, which clear() replaces with a new instance.
		/// </summary>
		public ServerTime m_clock = new ServerTime();

		public void clear() { m_clock = new ServerTime(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvServerClockResult(this)); }
		public static GmsvServerClockResult Unpack(byte[] bin) { GmsvServerClockResult self; Boxers.Unbox_GmsvServerClockResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvSetCameraDistance
	{
		/// <summary>
		/// A single float, 0 after construction or clear().
		/// </summary>
		public float distance;

		public void clear() { distance = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvSetCameraDistance(this)); }
		public static GmsvSetCameraDistance Unpack(byte[] bin) { GmsvSetCameraDistance self; Boxers.Unbox_GmsvSetCameraDistance(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Holds a CharacterUID, an EffectId and two ServerTime values. Nothing in this class requires
	/// startedTime to come before endTime.
	/// </summary>
	public class GmsvShowEffectAtSpecifiedTime
	{
		public CharacterUID uid = new CharacterUID();
		public EffectId effectId = new EffectId();
		public ServerTime startedTime = new ServerTime();
		public ServerTime endTime = new ServerTime();

		public void clear() { uid = new CharacterUID(); effectId = new EffectId(); startedTime = new ServerTime(); endTime = new ServerTime(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvShowEffectAtSpecifiedTime(this)); }
		public static GmsvShowEffectAtSpecifiedTime Unpack(byte[] bin) { GmsvShowEffectAtSpecifiedTime self; Boxers.Unbox_GmsvShowEffectAtSpecifiedTime(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvStartGachaTutorial
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvStartGachaTutorial(this)); }
		public static GmsvStartGachaTutorial Unpack(byte[] bin) { GmsvStartGachaTutorial self; Boxers.Unbox_GmsvStartGachaTutorial(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvStartPrologueMovie
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvStartPrologueMovie(this)); }
		public static GmsvStartPrologueMovie Unpack(byte[] bin) { GmsvStartPrologueMovie self; Boxers.Unbox_GmsvStartPrologueMovie(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvStartToMotion
	{
		public CharacterUID uid = new CharacterUID();
		/// <summary>
		/// A plain string rather than a typed id, set to "" by construction and by clear().
		/// </summary>
		public string animationId = "";

		public void clear() { uid = new CharacterUID(); animationId = ""; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvStartToMotion(this)); }
		public static GmsvStartToMotion Unpack(byte[] bin) { GmsvStartToMotion self; Boxers.Unbox_GmsvStartToMotion(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvToBeFoundInvitationCodeRequest
	{
		/// <summary>
		/// Carries one e_GuideType. GmsvToBeFoundInvitationCodeResult repeats that field and adds
		/// the bool ret.
		/// </summary>
		public e_GuideType type;

		public void clear() { type = (e_GuideType)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvToBeFoundInvitationCodeRequest(this)); }
		public static GmsvToBeFoundInvitationCodeRequest Unpack(byte[] bin) { GmsvToBeFoundInvitationCodeRequest self; Boxers.Unbox_GmsvToBeFoundInvitationCodeRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvToBeFoundInvitationCodeResult
	{
		public e_GuideType type;
		public bool ret;

		public void clear() { type = (e_GuideType)0; ret = false; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvToBeFoundInvitationCodeResult(this)); }
		public static GmsvToBeFoundInvitationCodeResult Unpack(byte[] bin) { GmsvToBeFoundInvitationCodeResult self; Boxers.Unbox_GmsvToBeFoundInvitationCodeResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvTryEquipBattlePowerRequest
	{
		/// <summary>
		/// The item uid is a 64-bit unsigned value, and equipType below is a plain short rather
		/// than an enum.
		/// </summary>
		public ulong itemUid;
		public e_ItemBoxType boxType;
		public short equipType;

		public void clear() { itemUid = 0; boxType = (e_ItemBoxType)0; equipType = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvTryEquipBattlePowerRequest(this)); }
		public static GmsvTryEquipBattlePowerRequest Unpack(byte[] bin) { GmsvTryEquipBattlePowerRequest self; Boxers.Unbox_GmsvTryEquipBattlePowerRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvTryEquipBattlePowerResult
	{
		public BattlePower battlePower = new BattlePower();

		public void clear() { battlePower = new BattlePower(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvTryEquipBattlePowerResult(this)); }
		public static GmsvTryEquipBattlePowerResult Unpack(byte[] bin) { GmsvTryEquipBattlePowerResult self; Boxers.Unbox_GmsvTryEquipBattlePowerResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Holds no instance data. The constants are compile-time values, not per-instance state, so
	/// Pack on an instance has no field values of this type to carry.
	/// </summary>
	public class MapDataGridInfo
	{
		// Bits of one grid cell: the map grid data is one byte a cell (t_RawGridData.grids,
		// t_ServerData.m_aGridData), and the callers test a bit with (cell & IsX) != 0.
		public const byte IsEnter = 0x01;
		/// <summary>
		/// Each flag owns one bit, so flags combine with OR. In a cell byte of 0x05, IsEnter and
		/// IsBarricade are set: (0x05 &amp; IsBarricade) is 0x04 and so nonzero, while (0x05 &amp;
		/// IsEnterMissile) is 0.
		/// </summary>
		public const byte IsEnterMissile = 0x02;
		public const byte IsBarricade = 0x04;
		public const byte IsEvent = 0x08;
		public const byte IsOccur = 0x10;
		/// <summary>
		/// IsTeamSpecific is bit 5. Bits 6 and 7 (0x40 and 0x80) have no name here, so setting them
		/// changes no test made against these constants.
		/// </summary>
		public const byte IsTeamSpecific = 0x20;

		/// <summary>
		/// There is no state to reset, so clear() does nothing. The constants cannot be changed at
		/// run time in any case.
		/// </summary>
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_MapDataGridInfo(this)); }
		public static MapDataGridInfo Unpack(byte[] bin) { MapDataGridInfo self; Boxers.Unbox_MapDataGridInfo(out self, MsgPackDecoder.Decode(bin)); return self; }
	}
}
