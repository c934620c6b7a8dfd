// Equipment, storage and sale messages and records. Fields are in wire order: the order of each type's Box/Unbox
// (Boxers.RewardsAndBag.cs, Boxers.CharacterStorage.cs, Boxers.AnnouncementAndSubEquip.cs, Boxers.SubEquipment.cs).
namespace SolteRex
{
	/// <summary>
	/// Record of an item uid, a slot number and an e_ItemBoxType; GmsvSyncStorageEquipments carries
	/// an array of these.
	/// </summary>
	public class EquipmentLocation
	{
		public ulong itemUID;
		public int slotNo;
		public e_ItemBoxType boxType;

		/// <summary>
		/// Resets every field to its zero value. boxType gets the enum value 0, which need not be a
		/// named member of e_ItemBoxType.
		/// </summary>
		public void clear() { itemUID = 0; slotNo = 0; boxType = (e_ItemBoxType)0; }
		/// <summary>
		/// Boxes this record with Box_EquipmentLocation, then MsgPackEncoder turns that object tree
		/// into bytes, so the byte layout is whatever that boxer writes.
		/// </summary>
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_EquipmentLocation(this)); }
		/// <summary>
		/// Decodes the bytes into an IDecoded tree and lets Unbox_EquipmentLocation produce the
		/// instance. The out parameter forces it to assign self, and any decode or unbox exception
		/// is not caught here, so it reaches the caller.
		/// </summary>
		public static EquipmentLocation Unpack(byte[] bin) { EquipmentLocation self; Boxers.Unbox_EquipmentLocation(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Like EquipmentLocation but without a box type; GmsvSyncEquipmentSlotNo sends an array of
	/// these.
	/// </summary>
	public class EquipmentSlotNo
	{
		public ulong itemUID;
		public int slotNo;

		public void clear() { itemUID = 0; slotNo = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_EquipmentSlotNo(this)); }
		public static EquipmentSlotNo Unpack(byte[] bin) { EquipmentSlotNo self; Boxers.Unbox_EquipmentSlotNo(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvAutomaticallyEquipSubEquipment
	{
		public ulong itemUID;

		public void clear() { itemUID = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvAutomaticallyEquipSubEquipment(this)); }
		public static GmsvAutomaticallyEquipSubEquipment Unpack(byte[] bin) { GmsvAutomaticallyEquipSubEquipment self; Boxers.Unbox_GmsvAutomaticallyEquipSubEquipment(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// capacity and the equipments array are separate fields, and this class holds both exactly as
	/// assigned.
	/// </summary>
	public class GmsvCharacterStorageEquipments
	{
		public uint capacity;
		/// <summary>
		/// Starts as a zero-length array rather than null, so equipments.Length is 0 on a new
		/// instance.
		/// </summary>
		public t_ItemData[] equipments = new t_ItemData[0];

		/// <summary>
		/// clear swaps in a new empty array instead of emptying the old one, so a caller still
		/// holding the previous array keeps its items.
		/// </summary>
		public void clear() { capacity = 0; equipments = new t_ItemData[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvCharacterStorageEquipments(this)); }
		public static GmsvCharacterStorageEquipments Unpack(byte[] bin) { GmsvCharacterStorageEquipments self; Boxers.Unbox_GmsvCharacterStorageEquipments(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// No fields: clear does nothing, and Pack encodes whatever Box_GmsvCompleteSyncSlotNo builds
	/// for an instance. GmsvCompleteSyncStorageEquipments, GmsvFailToLoadCharacterStorage and
	/// GmsvLoadStorageEquipments below have the same shape.
	/// </summary>
	public class GmsvCompleteSyncSlotNo
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvCompleteSyncSlotNo(this)); }
		public static GmsvCompleteSyncSlotNo Unpack(byte[] bin) { GmsvCompleteSyncSlotNo self; Boxers.Unbox_GmsvCompleteSyncSlotNo(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvCompleteSyncStorageEquipments
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvCompleteSyncStorageEquipments(this)); }
		public static GmsvCompleteSyncStorageEquipments Unpack(byte[] bin) { GmsvCompleteSyncStorageEquipments self; Boxers.Unbox_GmsvCompleteSyncStorageEquipments(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvConfirmedItem
	{
		public ulong m_uid;

		public void clear() { m_uid = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvConfirmedItem(this)); }
		public static GmsvConfirmedItem Unpack(byte[] bin) { GmsvConfirmedItem self; Boxers.Unbox_GmsvConfirmedItem(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// place comes before itemUID. The same SubSlotPlace type also locates items in
	/// GmsvSwapSubEquipment and SubEquipmentData.
	/// </summary>
	public class GmsvEquipSubEquipment
	{
		public SubSlotPlace place;
		public ulong itemUID;

		public void clear() { place = (SubSlotPlace)0; itemUID = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvEquipSubEquipment(this)); }
		public static GmsvEquipSubEquipment Unpack(byte[] bin) { GmsvEquipSubEquipment self; Boxers.Unbox_GmsvEquipSubEquipment(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvFailToLoadCharacterStorage
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvFailToLoadCharacterStorage(this)); }
		public static GmsvFailToLoadCharacterStorage Unpack(byte[] bin) { GmsvFailToLoadCharacterStorage self; Boxers.Unbox_GmsvFailToLoadCharacterStorage(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvLoadStorageEquipments
	{
		public void clear() { }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvLoadStorageEquipments(this)); }
		public static GmsvLoadStorageEquipments Unpack(byte[] bin) { GmsvLoadStorageEquipments self; Boxers.Unbox_GmsvLoadStorageEquipments(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Removals travel as bare uids and additions as full t_ItemData records. Both default to empty
	/// arrays, so a message with only additions still has a non-null removedEquipments.
	/// </summary>
	public class GmsvModifyEquipmentsInInventory
	{
		public ulong[] removedEquipments = new ulong[0];
		public t_ItemData[] addedEquipments = new t_ItemData[0];

		public void clear() { removedEquipments = new ulong[0]; addedEquipments = new t_ItemData[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvModifyEquipmentsInInventory(this)); }
		public static GmsvModifyEquipmentsInInventory Unpack(byte[] bin) { GmsvModifyEquipmentsInInventory self; Boxers.Unbox_GmsvModifyEquipmentsInInventory(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Each entry is one SellEquipments group pairing an e_ItemBoxType with its uids, so one
	/// message can hold uids for several box types.
	/// </summary>
	public class GmsvSellEquipments
	{
		public SellEquipments[] sellEquipments = new SellEquipments[0];

		public void clear() { sellEquipments = new SellEquipments[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvSellEquipments(this)); }
		public static GmsvSellEquipments Unpack(byte[] bin) { GmsvSellEquipments self; Boxers.Unbox_GmsvSellEquipments(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// type is an e_EquipType, and placeA and placeB are two SubSlotPlace values. clear resets all
	/// three to enum value 0, so after clear placeA equals placeB.
	/// </summary>
	public class GmsvSwapSubEquipment
	{
		public e_EquipType type;
		public SubSlotPlace placeA;
		public SubSlotPlace placeB;

		public void clear() { type = (e_EquipType)0; placeA = (SubSlotPlace)0; placeB = (SubSlotPlace)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvSwapSubEquipment(this)); }
		public static GmsvSwapSubEquipment Unpack(byte[] bin) { GmsvSwapSubEquipment self; Boxers.Unbox_GmsvSwapSubEquipment(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvSyncEquipmentSlotNo
	{
		public EquipmentSlotNo[] nos = new EquipmentSlotNo[0];

		public void clear() { nos = new EquipmentSlotNo[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvSyncEquipmentSlotNo(this)); }
		public static GmsvSyncEquipmentSlotNo Unpack(byte[] bin) { GmsvSyncEquipmentSlotNo self; Boxers.Unbox_GmsvSyncEquipmentSlotNo(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class GmsvSyncStorageEquipments
	{
		public EquipmentLocation[] locations = new EquipmentLocation[0];

		public void clear() { locations = new EquipmentLocation[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvSyncStorageEquipments(this)); }
		public static GmsvSyncStorageEquipments Unpack(byte[] bin) { GmsvSyncStorageEquipments self; Boxers.Unbox_GmsvSyncStorageEquipments(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Three levels deep: each SubEquipmentDataList groups SubEquipmentData by e_EquipType, and
	/// each SubEquipmentData holds a place and a t_ItemData.
	/// </summary>
	public class GmsvSyncSubEquipments
	{
		public SubEquipmentDataList[] equipments = new SubEquipmentDataList[0];

		public void clear() { equipments = new SubEquipmentDataList[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvSyncSubEquipments(this)); }
		public static GmsvSyncSubEquipments Unpack(byte[] bin) { GmsvSyncSubEquipments self; Boxers.Unbox_GmsvSyncSubEquipments(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class SellEquipments
	{
		public e_ItemBoxType boxType;
		public ulong[] itemUIDs = new ulong[0];

		public void clear() { boxType = (e_ItemBoxType)0; itemUIDs = new ulong[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_SellEquipments(this)); }
		public static SellEquipments Unpack(byte[] bin) { SellEquipments self; Boxers.Unbox_SellEquipments(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// itemData is created with the instance and again by clear, so it is not null after either
	/// unless a caller assigns null.
	/// </summary>
	public class SubEquipmentData
	{
		public SubSlotPlace place;
		public t_ItemData itemData = new t_ItemData();

		public void clear() { place = (SubSlotPlace)0; itemData = new t_ItemData(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_SubEquipmentData(this)); }
		public static SubEquipmentData Unpack(byte[] bin) { SubEquipmentData self; Boxers.Unbox_SubEquipmentData(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class SubEquipmentDataList
	{
		public e_EquipType type;
		public SubEquipmentData[] equipments = new SubEquipmentData[0];

		/// <summary>
		/// clear resets type to enum value 0 and gives equipments a new zero-length array; any
		/// SubEquipmentData objects held elsewhere are untouched.
		/// </summary>
		public void clear() { type = (e_EquipType)0; equipments = new SubEquipmentData[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_SubEquipmentDataList(this)); }
		public static SubEquipmentDataList Unpack(byte[] bin) { SubEquipmentDataList self; Boxers.Unbox_SubEquipmentDataList(out self, MsgPackDecoder.Decode(bin)); return self; }
	}
}
