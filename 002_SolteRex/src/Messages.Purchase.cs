// Purchase-server messages. Fields are in wire order: the order of each type's Box/Unbox
// (Boxers.Purchase.cs).
namespace SolteRex
{
	/// <summary>
	/// Request that carries one receipt as a string. The receipt starts as an empty string rather
	/// than null, and clear puts that back, so code that reads it after construction or after clear
	/// gets a string it can measure or compare without a null check.
	/// </summary>
	public class PurchaseChargeVLPoint
	{
		public ulong accountUID;
		public e_PurchaseDeviceKind device;
		public string receipt = "";

		/// <summary>
		/// Resets every field to the value its initializer gives, so a cleared instance matches a
		/// newly constructed one. The cast sets device to the enum's zero value, whether or not the
		/// enum names a member with that value.
		/// </summary>
		public void clear() { accountUID = 0; device = (e_PurchaseDeviceKind)0; receipt = ""; }
		/// <summary>
		/// Serialization takes two steps. The Boxers function turns this object into a value the
		/// MessagePack encoder accepts, and the encoder turns that value into bytes.
		/// </summary>
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_PurchaseChargeVLPoint(this)); }
		/// <summary>
		/// Makes a new instance instead of filling an existing one. The bytes are decoded first,
		/// then Unbox assigns the out variable, and that variable is what comes back.
		/// </summary>
		public static PurchaseChargeVLPoint Unpack(byte[] bin) { PurchaseChargeVLPoint self; Boxers.Unbox_PurchaseChargeVLPoint(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Same account and device fields as PurchaseChargeVLPoint, but it holds an array of
	/// ReceiptForGooglePlay records where that class holds a single receipt string.
	/// </summary>
	public class PurchaseChargeVLPointForGooglePlay
	{
		public ulong accountUID;
		public e_PurchaseDeviceKind device;
		public ReceiptForGooglePlay[] receipts = new ReceiptForGooglePlay[0];

		/// <summary>
		/// clear assigns a new empty array instead of emptying the old one, so any other reference
		/// to the previous array keeps its elements.
		/// </summary>
		public void clear() { accountUID = 0; device = (e_PurchaseDeviceKind)0; receipts = new ReceiptForGooglePlay[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_PurchaseChargeVLPointForGooglePlay(this)); }
		public static PurchaseChargeVLPointForGooglePlay Unpack(byte[] bin) { PurchaseChargeVLPointForGooglePlay self; Boxers.Unbox_PurchaseChargeVLPointForGooglePlay(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class PurchaseChargeVLPointForGooglePlayResponse
	{
		/// <summary>
		/// The nested response object is created by the initializer and again by clear, so after
		/// either one this field holds a default object rather than null.
		/// </summary>
		public ChargeVLPointForGooglePlayResponse response = new ChargeVLPointForGooglePlayResponse();

		public void clear() { response = new ChargeVLPointForGooglePlayResponse(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_PurchaseChargeVLPointForGooglePlayResponse(this)); }
		public static PurchaseChargeVLPointForGooglePlayResponse Unpack(byte[] bin) { PurchaseChargeVLPointForGooglePlayResponse self; Boxers.Unbox_PurchaseChargeVLPointForGooglePlayResponse(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Uses the same result type, e_PurchaseCodeChargeResult, as
	/// PurchaseChargeVLPointResponseFailure, so code that handles one result value can handle both
	/// failure messages.
	/// </summary>
	public class PurchaseChargeVLPointForGooglePlayResponseFailure
	{
		public e_PurchaseCodeChargeResult result;

		/// <summary>
		/// A zero cast of the enum, so a cleared failure message holds the enum's zero value rather
		/// than any named result.
		/// </summary>
		public void clear() { result = (e_PurchaseCodeChargeResult)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_PurchaseChargeVLPointForGooglePlayResponseFailure(this)); }
		public static PurchaseChargeVLPointForGooglePlayResponseFailure Unpack(byte[] bin) { PurchaseChargeVLPointForGooglePlayResponseFailure self; Boxers.Unbox_PurchaseChargeVLPointForGooglePlayResponseFailure(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class PurchaseChargeVLPointResponse
	{
		public ChargeVLPointResponse response = new ChargeVLPointResponse();

		/// <summary>
		/// clear gives the wrapper a new response object instead of resetting the old one, so an
		/// earlier reference to response still holds its old values.
		/// </summary>
		public void clear() { response = new ChargeVLPointResponse(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_PurchaseChargeVLPointResponse(this)); }
		public static PurchaseChargeVLPointResponse Unpack(byte[] bin) { PurchaseChargeVLPointResponse self; Boxers.Unbox_PurchaseChargeVLPointResponse(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class PurchaseChargeVLPointResponseFailure
	{
		public e_PurchaseCodeChargeResult result;

		public void clear() { result = (e_PurchaseCodeChargeResult)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_PurchaseChargeVLPointResponseFailure(this)); }
		public static PurchaseChargeVLPointResponseFailure Unpack(byte[] bin) { PurchaseChargeVLPointResponseFailure self; Boxers.Unbox_PurchaseChargeVLPointResponseFailure(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class PurchaseSaveReceiptResponse
	{
		/// <summary>
		/// Same wrapper shape as the charge responses: one nested object, created new by both the
		/// initializer and clear.
		/// </summary>
		public SaveReceiptResponse response = new SaveReceiptResponse();

		public void clear() { response = new SaveReceiptResponse(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_PurchaseSaveReceiptResponse(this)); }
		public static PurchaseSaveReceiptResponse Unpack(byte[] bin) { PurchaseSaveReceiptResponse self; Boxers.Unbox_PurchaseSaveReceiptResponse(out self, MsgPackDecoder.Decode(bin)); return self; }
	}
}
