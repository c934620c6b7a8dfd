// Friend and relation messages and records. Fields are in wire order: the order of each type's Box/Unbox
// (Boxers.FriendRegistrationRequest.cs, Boxers.FriendRegistrationResult.cs, Boxers.RemoveFriendRequest.cs, Boxers.RemoveFriendRequestResult.cs, Boxers.RequestRelations.cs, Boxers.SyncRelations.cs, Boxers.RequestFriendRequestList.cs, Boxers.FriendRequestList.cs, Boxers.RequestFriendList.cs, Boxers.FriendList.cs, Boxers.Friends.cs).
namespace SolteRex
{
	/// <summary>
	/// Friend record of a CharacterUID and a ServerTime. Both are created with the instance, so
	/// neither is null after construction or clear.
	/// </summary>
	public class Friend
	{
		public CharacterUID characterUID = new CharacterUID();
		public ServerTime date = new ServerTime();

		/// <summary>
		/// clear allocates new CharacterUID and ServerTime objects rather than resetting the old
		/// ones, so references handed out earlier keep their values.
		/// </summary>
		public void clear() { characterUID = new CharacterUID(); date = new ServerTime(); }
		/// <summary>
		/// Pack builds the object tree with Box_Friend and encodes it; Unpack runs the reverse
		/// through MsgPackDecoder and Unbox_Friend.
		/// </summary>
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_Friend(this)); }
		public static Friend Unpack(byte[] bin) { Friend self; Boxers.Unbox_Friend(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// One row of the friend list: identity, relation, online flag and two ServerTime stamps.
	/// GmsvFriendList sends an array of these.
	/// </summary>
	public class FriendListElement
	{
		public CharacterUID characterUID = new CharacterUID();
		public Relation relation;
		public bool isOnline;
		public ServerTime lastOnlineTime = new ServerTime();
		public ServerTime requestDate = new ServerTime();

		/// <summary>
		/// After clear, relation is (Relation)0 and isOnline is false. Both times are fresh
		/// ServerTime instances, with whatever defaults ServerTime's constructor sets.
		/// </summary>
		public void clear() { characterUID = new CharacterUID(); relation = (Relation)0; isOnline = false; lastOnlineTime = new ServerTime(); requestDate = new ServerTime(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_FriendListElement(this)); }
		public static FriendListElement Unpack(byte[] bin) { FriendListElement self; Boxers.Unbox_FriendListElement(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Names both ends of a request by CharacterUID and adds a message string; message starts
	/// non-null, both here and after clear.
	/// </summary>
	public class FriendRequest
	{
		public CharacterUID sender = new CharacterUID();
		public CharacterUID receiver = new CharacterUID();
		public string message = "";
		public ServerTime date = new ServerTime();

		public void clear() { sender = new CharacterUID(); receiver = new CharacterUID(); message = ""; date = new ServerTime(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_FriendRequest(this)); }
		public static FriendRequest Unpack(byte[] bin) { FriendRequest self; Boxers.Unbox_FriendRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Decline message: a target plus a DeclineFriendRequestReason. GmsvDeclineFriendRequestResult
	/// repeats both fields and appends a DeclineFriendRequestResult.
	/// </summary>
	public class GmsvDeclineFriendRequest
	{
		public CharacterUID targetCharacterUID = new CharacterUID();
		public DeclineFriendRequestReason reason;

		public void clear() { targetCharacterUID = new CharacterUID(); reason = (DeclineFriendRequestReason)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvDeclineFriendRequest(this)); }
		public static GmsvDeclineFriendRequest Unpack(byte[] bin) { GmsvDeclineFriendRequest self; Boxers.Unbox_GmsvDeclineFriendRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvDeclineFriendRequestResult
	{
		public CharacterUID targetCharacterUID = new CharacterUID();
		public DeclineFriendRequestReason reason;
		public DeclineFriendRequestResult result;

		/// <summary>
		/// The reason and result enums both reset to value 0, which need not be a named member of
		/// either enum.
		/// </summary>
		public void clear() { targetCharacterUID = new CharacterUID(); reason = (DeclineFriendRequestReason)0; result = (DeclineFriendRequestResult)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvDeclineFriendRequestResult(this)); }
		public static GmsvDeclineFriendRequestResult Unpack(byte[] bin) { GmsvDeclineFriendRequestResult self; Boxers.Unbox_GmsvDeclineFriendRequestResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Holds FriendListElement rows. A new or cleared instance holds a zero-length array, so an
	/// empty list and an unset one look the same.
	/// </summary>
	public class GmsvFriendList
	{
		public FriendListElement[] friends = new FriendListElement[0];

		public void clear() { friends = new FriendListElement[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvFriendList(this)); }
		public static GmsvFriendList Unpack(byte[] bin) { GmsvFriendList self; Boxers.Unbox_GmsvFriendList(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvFriendRegistrationRequest
	{
		public CharacterUID friendCharacterUID = new CharacterUID();

		public void clear() { friendCharacterUID = new CharacterUID(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvFriendRegistrationRequest(this)); }
		public static GmsvFriendRegistrationRequest Unpack(byte[] bin) { GmsvFriendRegistrationRequest self; Boxers.Unbox_GmsvFriendRegistrationRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Carries the same friendCharacterUID field as GmsvFriendRegistrationRequest, followed by an
	/// AddFriendResult.
	/// </summary>
	public class GmsvFriendRegistrationResult
	{
		public CharacterUID friendCharacterUID = new CharacterUID();
		public AddFriendResult result;

		public void clear() { friendCharacterUID = new CharacterUID(); result = (AddFriendResult)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvFriendRegistrationResult(this)); }
		public static GmsvFriendRegistrationResult Unpack(byte[] bin) { GmsvFriendRegistrationResult self; Boxers.Unbox_GmsvFriendRegistrationResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvFriendRequestList
	{
		public FriendRequest[] requests = new FriendRequest[0];

		public void clear() { requests = new FriendRequest[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvFriendRequestList(this)); }
		public static GmsvFriendRequestList Unpack(byte[] bin) { GmsvFriendRequestList self; Boxers.Unbox_GmsvFriendRequestList(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvRemoveFriendRequest
	{
		public CharacterUID targetCharacterUID = new CharacterUID();

		public void clear() { targetCharacterUID = new CharacterUID(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvRemoveFriendRequest(this)); }
		public static GmsvRemoveFriendRequest Unpack(byte[] bin) { GmsvRemoveFriendRequest self; Boxers.Unbox_GmsvRemoveFriendRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Same shape as the registration result: the target uid from GmsvRemoveFriendRequest, followed
	/// by a RemoveFriendResult.
	/// </summary>
	public class GmsvRemoveFriendRequestResult
	{
		public CharacterUID targetCharacterUID = new CharacterUID();
		public RemoveFriendResult result;

		public void clear() { targetCharacterUID = new CharacterUID(); result = (RemoveFriendResult)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvRemoveFriendRequestResult(this)); }
		public static GmsvRemoveFriendRequestResult Unpack(byte[] bin) { GmsvRemoveFriendRequestResult self; Boxers.Unbox_GmsvRemoveFriendRequestResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// No fields, like GmsvRequestFriendRequestList and GmsvRequestRelations below; an instance has
	/// nothing to set, and clear is a no-op.
	/// </summary>
	public class GmsvRequestFriendList
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestFriendList(this)); }
		public static GmsvRequestFriendList Unpack(byte[] bin) { GmsvRequestFriendList self; Boxers.Unbox_GmsvRequestFriendList(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvRequestFriendRequestList
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestFriendRequestList(this)); }
		public static GmsvRequestFriendRequestList Unpack(byte[] bin) { GmsvRequestFriendRequestList self; Boxers.Unbox_GmsvRequestFriendRequestList(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvRequestRelations
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestRelations(this)); }
		public static GmsvRequestRelations Unpack(byte[] bin) { GmsvRequestRelations self; Boxers.Unbox_GmsvRequestRelations(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Wraps one FriendRequest in detail. GmsvSendFriendRequestResult puts a
	/// SendFriendRequestResult before the same kind of detail.
	/// </summary>
	public class GmsvSendFriendRequest
	{
		public FriendRequest detail = new FriendRequest();

		public void clear() { detail = new FriendRequest(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvSendFriendRequest(this)); }
		public static GmsvSendFriendRequest Unpack(byte[] bin) { GmsvSendFriendRequest self; Boxers.Unbox_GmsvSendFriendRequest(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvSendFriendRequestResult
	{
		public SendFriendRequestResult result;
		public FriendRequest detail = new FriendRequest();

		/// <summary>
		/// clear replaces detail with a new FriendRequest, so an old request object shared
		/// elsewhere is left as it was.
		/// </summary>
		public void clear() { result = (SendFriendRequestResult)0; detail = new FriendRequest(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvSendFriendRequestResult(this)); }
		public static GmsvSendFriendRequestResult Unpack(byte[] bin) { GmsvSendFriendRequestResult self; Boxers.Unbox_GmsvSendFriendRequestResult(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Carries RelationInfo pairs: a slimmer form of FriendListElement, with only the uid and the
	/// Relation and no times or online flag.
	/// </summary>
	public class GmsvSyncRelations
	{
		public RelationInfo[] relations = new RelationInfo[0];

		public void clear() { relations = new RelationInfo[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvSyncRelations(this)); }
		public static GmsvSyncRelations Unpack(byte[] bin) { GmsvSyncRelations self; Boxers.Unbox_GmsvSyncRelations(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class RelationInfo
	{
		public CharacterUID characterUID = new CharacterUID();
		public Relation relation;

		/// <summary>
		/// relation resets to (Relation)0, which need not be a named Relation member.
		/// </summary>
		public void clear() { characterUID = new CharacterUID(); relation = (Relation)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_RelationInfo(this)); }
		/// <summary>
		/// Unpack returns whatever Unbox_RelationInfo assigns to self; bytes that do not decode as
		/// this record surface as an exception from the decoder or the unboxer.
		/// </summary>
		public static RelationInfo Unpack(byte[] bin) { RelationInfo self; Boxers.Unbox_RelationInfo(out self, MsgPackDecoder.Decode(bin)); return self; }
	}
}
