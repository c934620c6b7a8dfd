/*
 * Defines the purchase records and the request and response envelopes that travel over the
 * MessagePack protocol. Every class follows one pattern. Fields start at non-null defaults: fresh
 * objects, empty strings or an empty array. clear() restores those defaults by replacing objects
 * rather than resetting them in place. Pack boxes the instance through Boxers and encodes it, and
 * the static Unpack decodes bytes and unboxes them into the returned object. The Purchase-prefixed
 * types are the envelopes used by CPuClCliBase; the others are payloads nested inside them or
 * records they carry.
 */
namespace SolteRex
{
//=============VLPointProductMaster==============
	public class VLPointProductMaster
	{
		/// <summary>
		/// One product entry holding its id, price and two point amounts, Point and GratisPoint,
		/// kept as separate fields. DiscountMessage and Description default to empty strings rather
		/// than null.
		/// </summary>
		public PuClProductId ProductId = new PuClProductId();
		public PuClVLPrice Price = new PuClVLPrice();
		public PuClVLPoint Point = new PuClVLPoint();
		public PuClVLPoint GratisPoint = new PuClVLPoint();
		public bool IsExhibition;
		public string DiscountMessage = "";
		public string Description = "";
		/// <summary>
		/// Replaces every object-typed field with a new instance. A caller still holding the old
		/// ProductId or Point object keeps seeing its values unchanged.
		/// </summary>
		public void clear()
		{
			ProductId = new PuClProductId();
			Price = new PuClVLPrice();
			Point = new PuClVLPoint();
			GratisPoint = new PuClVLPoint();
			IsExhibition = false;
			DiscountMessage = "";
			Description = "";
		}
		public byte[] Pack()
		{
			// Boxes this record with Box_VLPointProductMaster and encodes the result as
			// MessagePack bytes. Every class below follows the same Pack/Unpack pattern with its
			// own Boxers pair.
			return MsgPackEncoder.Encode(Boxers.Box_VLPointProductMaster(this));
		}
		public static VLPointProductMaster Unpack(byte[] bin)
		{
			VLPointProductMaster ret;
			Boxers.Unbox_VLPointProductMaster(out ret, MsgPackDecoder.Decode(bin));
			return ret;
		}
	}

//=============ReceiptForGooglePlay==============
	public class ReceiptForGooglePlay
	{
		/// <summary>
		/// Holds the order and the signature of a Google Play purchase as two separate values, both
		/// reset to new instances by clear().
		/// </summary>
		public PuClGooglePlayOrder order = new PuClGooglePlayOrder();
		public PuClGooglePlaySignature signature = new PuClGooglePlaySignature();
		public void clear()
		{
			order = new PuClGooglePlayOrder();
			signature = new PuClGooglePlaySignature();
		}
		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_ReceiptForGooglePlay(this));
		}
		public static ReceiptForGooglePlay Unpack(byte[] bin)
		{
			ReceiptForGooglePlay ret;
			Boxers.Unbox_ReceiptForGooglePlay(out ret, MsgPackDecoder.Decode(bin));
			return ret;
		}
	}

//=============GetVLPointProductMasterResponse==============
	public class GetVLPointProductMasterResponse
	{
		/// <summary>
		/// The product list starts as an empty array rather than null, so code iterating over it
		/// works on a fresh or cleared response.
		/// </summary>
		public VLPointProductMaster[]  VLPointProductMst = new VLPointProductMaster[0];
		public void clear()
		{
			VLPointProductMst = new VLPointProductMaster[0];
		}
		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_GetVLPointProductMasterResponse(this));
		}
		public static GetVLPointProductMasterResponse Unpack(byte[] bin)
		{
			GetVLPointProductMasterResponse ret;
			Boxers.Unbox_GetVLPointProductMasterResponse(out ret, MsgPackDecoder.Decode(bin));
			return ret;
		}
	}

//=============SaveReceiptResponse==============
	public class SaveReceiptResponse
	{
		/// <summary>
		/// clear() sets Success explicitly, while a new instance starts from the enum type's
		/// default value instead.
		/// </summary>
		public e_PurchaseCodeSaveResult SaveResult;
		public void clear()
		{
			SaveResult = e_PurchaseCodeSaveResult.Success;
		}
		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_SaveReceiptResponse(this));
		}
		public static SaveReceiptResponse Unpack(byte[] bin)
		{
			SaveReceiptResponse ret;
			Boxers.Unbox_SaveReceiptResponse(out ret, MsgPackDecoder.Decode(bin));
			return ret;
		}
	}

//=============ChargeVLPointResponse==============
	public class ChargeVLPointResponse
	{
		/// <summary>
		/// Carries the same four point fields as ChargeVLPointForGooglePlayResponse below; this
		/// type has a TransactionId where that one has a ProductId.
		/// </summary>
		public PuClVLPoint UserPoint = new PuClVLPoint();
		public PuClVLPoint GratisUserPoint = new PuClVLPoint();
		public PuClVLPoint VaryPoint = new PuClVLPoint();
		public PuClVLPoint GratisVaryPoint = new PuClVLPoint();
		public PuClTransactionId TransactionId = new PuClTransactionId();
		public void clear()
		{
			UserPoint = new PuClVLPoint();
			GratisUserPoint = new PuClVLPoint();
			VaryPoint = new PuClVLPoint();
			GratisVaryPoint = new PuClVLPoint();
			TransactionId = new PuClTransactionId();
		}
		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_ChargeVLPointResponse(this));
		}
		public static ChargeVLPointResponse Unpack(byte[] bin)
		{
			ChargeVLPointResponse ret;
			Boxers.Unbox_ChargeVLPointResponse(out ret, MsgPackDecoder.Decode(bin));
			return ret;
		}
	}

//=============ChargeVLPointForGooglePlayResponse==============
	public class ChargeVLPointForGooglePlayResponse
	{
		public PuClVLPoint UserPoint = new PuClVLPoint();
		public PuClVLPoint GratisUserPoint = new PuClVLPoint();
		public PuClVLPoint VaryPoint = new PuClVLPoint();
		public PuClVLPoint GratisVaryPoint = new PuClVLPoint();
		public PuClProductId ProductId = new PuClProductId();
		public void clear()
		{
			UserPoint = new PuClVLPoint();
			GratisUserPoint = new PuClVLPoint();
			VaryPoint = new PuClVLPoint();
			GratisVaryPoint = new PuClVLPoint();
			ProductId = new PuClProductId();
		}
		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_ChargeVLPointForGooglePlayResponse(this));
		}
		public static ChargeVLPointForGooglePlayResponse Unpack(byte[] bin)
		{
			ChargeVLPointForGooglePlayResponse ret;
			Boxers.Unbox_ChargeVLPointForGooglePlayResponse(out ret, MsgPackDecoder.Decode(bin));
			return ret;
		}
	}

//=============PurchaseGetVLPointProductMaster==============
	public class PurchaseGetVLPointProductMaster
	{
		/// <summary>
		/// Request payload sent by CPuClCliBase.sendPurchaseGetVLPointProductMaster; its only field
		/// is the device type.
		/// </summary>
		public PuClDeviceType deviceType = new PuClDeviceType();
		public void clear()
		{
			deviceType = new PuClDeviceType();
		}
		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_PurchaseGetVLPointProductMaster(this));
		}
		public static PurchaseGetVLPointProductMaster Unpack(byte[] bin)
		{
			PurchaseGetVLPointProductMaster ret;
			Boxers.Unbox_PurchaseGetVLPointProductMaster(out ret, MsgPackDecoder.Decode(bin));
			return ret;
		}
	}

//=============PurchaseGetVLPointProductMasterResponse==============
	public class PurchaseGetVLPointProductMasterResponse
	{
		/// <summary>
		/// Envelope delivered to OnRecvPurchaseGetVLPointProductMasterResponse. The product list
		/// sits one level down, at response.VLPointProductMst.
		/// </summary>
		public GetVLPointProductMasterResponse response = new GetVLPointProductMasterResponse();
		public void clear()
		{
			response = new GetVLPointProductMasterResponse();
		}
		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_PurchaseGetVLPointProductMasterResponse(this));
		}
		public static PurchaseGetVLPointProductMasterResponse Unpack(byte[] bin)
		{
			PurchaseGetVLPointProductMasterResponse ret;
			Boxers.Unbox_PurchaseGetVLPointProductMasterResponse(out ret, MsgPackDecoder.Decode(bin));
			return ret;
		}
	}

//=============PurchaseSaveReceipt==============
	public class PurchaseSaveReceipt
	{
		/// <summary>
		/// Request payload for sendPurchaseSaveReceipt, holding the account, the receipt string and
		/// the device kind. clear() resets accountUID to 0, receipt to an empty string and device
		/// to e_PurchaseDeviceKind.iPhone.
		/// </summary>
		public ulong accountUID;
		public string receipt = "";
		public e_PurchaseDeviceKind device;
		public void clear()
		{
			accountUID = 0;
			receipt = "";
			device = e_PurchaseDeviceKind.iPhone;
		}
		public byte[] Pack()
		{
			return MsgPackEncoder.Encode(Boxers.Box_PurchaseSaveReceipt(this));
		}
		public static PurchaseSaveReceipt Unpack(byte[] bin)
		{
			PurchaseSaveReceipt ret;
			Boxers.Unbox_PurchaseSaveReceipt(out ret, MsgPackDecoder.Decode(bin));
			return ret;
		}
	}

}	// namespace SolteRex
