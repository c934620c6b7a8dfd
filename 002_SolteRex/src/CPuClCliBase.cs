/*
 * Maps the purchase protocol onto the TCP client. Outgoing requests are boxed, MessagePack-encoded
 * and queued under a message id through SendRaw. Incoming payloads enter through Dispatch, which
 * looks up the id in a static table, decodes the bytes and passes them to a static handler for
 * that message. Each handler unboxes the typed response, raises the matching public OnRecv
 * delegate if one is set, and then calls a protected virtual hook that subclasses can override.
 * Nothing in this class subscribes Dispatch to the base OnRecvPacket, so whoever receives packets
 * must pass the id and body to it.
 */
using System.Collections.Generic;

namespace SolteRex
{
	public class CPuClCliBase : CTcpClientMgr
	{
		/// <summary>
		/// Message ids for the purchase protocol. The six response ids are the keys of
		/// m_dicRecvProtocol. The four request ids are used only when sending, so Dispatch throws
		/// if it receives one of them.
		/// </summary>
		public enum e_Protocol
		{
			E_PROTOCOL_PurchaseGetVLPointProductMasterResponse = -11169482,
			E_PROTOCOL_PurchaseSaveReceiptResponse = -956435271,
			E_PROTOCOL_PurchaseChargeVLPointResponse = -1437862046,
			E_PROTOCOL_PurchaseChargeVLPointResponseFailure = -1327007902,
			E_PROTOCOL_PurchaseChargeVLPointForGooglePlayResponse = -1957330105,
			E_PROTOCOL_PurchaseChargeVLPointForGooglePlayResponseFailure = -1957303041,
			E_PROTOCOL_PurchaseGetVLPointProductMaster = -903245514,
			E_PROTOCOL_PurchaseSaveReceipt = -956653063,
			E_PROTOCOL_PurchaseChargeVLPoint = -1438733214,
			E_PROTOCOL_PurchaseChargeVLPointForGooglePlay = -1409973534,
		}

		/// <summary>
		/// Each response type has a delegate type plus a public field of that type. A field left
		/// null is skipped by the static handler. Assigning with = replaces any earlier subscriber,
		/// while += chains them.
		/// </summary>
		public delegate void DelegateTypePurchaseGetVLPointProductMasterResponse(PurchaseGetVLPointProductMasterResponse param);
		public DelegateTypePurchaseGetVLPointProductMasterResponse  OnRecvPurchaseGetVLPointProductMasterResponse;
		public delegate void DelegateTypePurchaseSaveReceiptResponse(PurchaseSaveReceiptResponse param);
		public DelegateTypePurchaseSaveReceiptResponse  OnRecvPurchaseSaveReceiptResponse;
		public delegate void DelegateTypePurchaseChargeVLPointResponse(PurchaseChargeVLPointResponse param);
		public DelegateTypePurchaseChargeVLPointResponse  OnRecvPurchaseChargeVLPointResponse;
		public delegate void DelegateTypePurchaseChargeVLPointResponseFailure(PurchaseChargeVLPointResponseFailure param);
		public DelegateTypePurchaseChargeVLPointResponseFailure  OnRecvPurchaseChargeVLPointResponseFailure;
		public delegate void DelegateTypePurchaseChargeVLPointForGooglePlayResponse(PurchaseChargeVLPointForGooglePlayResponse param);
		public DelegateTypePurchaseChargeVLPointForGooglePlayResponse  OnRecvPurchaseChargeVLPointForGooglePlayResponse;
		public delegate void DelegateTypePurchaseChargeVLPointForGooglePlayResponseFailure(PurchaseChargeVLPointForGooglePlayResponseFailure param);
		public DelegateTypePurchaseChargeVLPointForGooglePlayResponseFailure  OnRecvPurchaseChargeVLPointForGooglePlayResponseFailure;

		/// <summary>
		/// Pairs a message id with its static decode-and-deliver function and the handler's name.
		/// Dispatch reads only the recv field.
		/// </summary>
		protected class CProtocol
		{
			public int type;
			public delegate int protocolRecv(CPuClCliBase self, IDecoded v);
			public protocolRecv recv;
			public string name;

			public CProtocol(int type, protocolRecv recv, string name)
			{
				this.type = type;
				this.recv = recv;
				this.name = name;
			}
		}
		/// <summary>
		/// The table is static and shared by every instance, so each handler takes the target
		/// instance as its first argument. Each key equals both the CProtocol's type and the
		/// matching e_Protocol response value.
		/// </summary>
		static protected readonly Dictionary<int, CProtocol> m_dicRecvProtocol = new Dictionary<int, CProtocol> {
			{ -11169482,new CProtocol(-11169482,recvPurchaseGetVLPointProductMasterResponse, "recvPurchaseGetVLPointProductMasterResponse") },
			{ -956435271,new CProtocol(-956435271,recvPurchaseSaveReceiptResponse, "recvPurchaseSaveReceiptResponse") },
			{ -1437862046,new CProtocol(-1437862046,recvPurchaseChargeVLPointResponse, "recvPurchaseChargeVLPointResponse") },
			{ -1327007902,new CProtocol(-1327007902,recvPurchaseChargeVLPointResponseFailure, "recvPurchaseChargeVLPointResponseFailure") },
			{ -1957330105,new CProtocol(-1957330105,recvPurchaseChargeVLPointForGooglePlayResponse, "recvPurchaseChargeVLPointForGooglePlayResponse") },
			{ -1957303041,new CProtocol(-1957303041,recvPurchaseChargeVLPointForGooglePlayResponseFailure, "recvPurchaseChargeVLPointForGooglePlayResponseFailure") },
		};

		/// <summary>
		/// Decodes and delivers one received message. For example, a type equal to
		/// E_PROTOCOL_PurchaseSaveReceiptResponse selects recvPurchaseSaveReceiptResponse, which
		/// decodes buf and raises OnRecvPurchaseSaveReceiptResponse. Any id outside the table,
		/// including the request ids, throws IllegalMessageIdException before buf is decoded. The
		/// handler's int result is dropped.
		/// </summary>
		public void Dispatch(int type, byte[] buf)
		{
			CProtocol proto;
			if (m_dicRecvProtocol.TryGetValue(type, out proto))
			{
				proto.recv(this, MsgPackDecoder.Decode(buf));
			} else throw new IllegalMessageIdException(type);
		}

		/// <summary>
		/// Override hook that runs after the public delegate; the base version does nothing and
		/// returns 0. Each response type has one of these, paired with a same-named static handler
		/// that differs only in its parameters.
		/// </summary>
		protected virtual int recvPurchaseGetVLPointProductMasterResponse(PurchaseGetVLPointProductMasterResponse param)
		{
			return 0;
		}
		
		/// <summary>
		/// Static entry stored in the table. It unboxes the decoded value into the typed response,
		/// fires the delegate, then calls the virtual hook, so subscribers see the message before a
		/// subclass does. The remaining handlers repeat this pattern for their own types.
		/// </summary>
		private static int recvPurchaseGetVLPointProductMasterResponse(CPuClCliBase self, IDecoded v)
		{
			PurchaseGetVLPointProductMasterResponse param;
			Boxers.Unbox_PurchaseGetVLPointProductMasterResponse(out param, v);
			if (self.OnRecvPurchaseGetVLPointProductMasterResponse != null) self.OnRecvPurchaseGetVLPointProductMasterResponse(param);
			return self.recvPurchaseGetVLPointProductMasterResponse(param);
		}
		protected virtual int recvPurchaseSaveReceiptResponse(PurchaseSaveReceiptResponse param)
		{
			return 0;
		}
		
		private static int recvPurchaseSaveReceiptResponse(CPuClCliBase self, IDecoded v)
		{
			PurchaseSaveReceiptResponse param;
			Boxers.Unbox_PurchaseSaveReceiptResponse(out param, v);
			if (self.OnRecvPurchaseSaveReceiptResponse != null) self.OnRecvPurchaseSaveReceiptResponse(param);
			return self.recvPurchaseSaveReceiptResponse(param);
		}
		protected virtual int recvPurchaseChargeVLPointResponse(PurchaseChargeVLPointResponse param)
		{
			return 0;
		}
		
		private static int recvPurchaseChargeVLPointResponse(CPuClCliBase self, IDecoded v)
		{
			PurchaseChargeVLPointResponse param;
			Boxers.Unbox_PurchaseChargeVLPointResponse(out param, v);
			if (self.OnRecvPurchaseChargeVLPointResponse != null) self.OnRecvPurchaseChargeVLPointResponse(param);
			return self.recvPurchaseChargeVLPointResponse(param);
		}
		protected virtual int recvPurchaseChargeVLPointResponseFailure(PurchaseChargeVLPointResponseFailure param)
		{
			return 0;
		}
		
		private static int recvPurchaseChargeVLPointResponseFailure(CPuClCliBase self, IDecoded v)
		{
			PurchaseChargeVLPointResponseFailure param;
			Boxers.Unbox_PurchaseChargeVLPointResponseFailure(out param, v);
			if (self.OnRecvPurchaseChargeVLPointResponseFailure != null) self.OnRecvPurchaseChargeVLPointResponseFailure(param);
			return self.recvPurchaseChargeVLPointResponseFailure(param);
		}
		protected virtual int recvPurchaseChargeVLPointForGooglePlayResponse(PurchaseChargeVLPointForGooglePlayResponse param)
		{
			return 0;
		}
		
		private static int recvPurchaseChargeVLPointForGooglePlayResponse(CPuClCliBase self, IDecoded v)
		{
			PurchaseChargeVLPointForGooglePlayResponse param;
			Boxers.Unbox_PurchaseChargeVLPointForGooglePlayResponse(out param, v);
			if (self.OnRecvPurchaseChargeVLPointForGooglePlayResponse != null) self.OnRecvPurchaseChargeVLPointForGooglePlayResponse(param);
			return self.recvPurchaseChargeVLPointForGooglePlayResponse(param);
		}
		protected virtual int recvPurchaseChargeVLPointForGooglePlayResponseFailure(PurchaseChargeVLPointForGooglePlayResponseFailure param)
		{
			return 0;
		}
		
		private static int recvPurchaseChargeVLPointForGooglePlayResponseFailure(CPuClCliBase self, IDecoded v)
		{
			PurchaseChargeVLPointForGooglePlayResponseFailure param;
			Boxers.Unbox_PurchaseChargeVLPointForGooglePlayResponseFailure(out param, v);
			if (self.OnRecvPurchaseChargeVLPointForGooglePlayResponseFailure != null) self.OnRecvPurchaseChargeVLPointForGooglePlayResponseFailure(param);
			return self.recvPurchaseChargeVLPointForGooglePlayResponseFailure(param);
		}
		/// <summary>
		/// Boxes and encodes the request, then queues it under its request id. SendRaw only appends
		/// to the send queue, so nothing leaves until the base class flushes it during Update, and
		/// the returned 0 does not mean the message was delivered. The other send methods work the
		/// same way.
		/// </summary>
		public int sendPurchaseGetVLPointProductMaster(PurchaseGetVLPointProductMaster param)
		{
			var msgarr = MsgPackEncoder.Encode(Boxers.Box_PurchaseGetVLPointProductMaster(param));
			SendRaw((int)e_Protocol.E_PROTOCOL_PurchaseGetVLPointProductMaster, msgarr);
			return 0;
		}
		public int sendPurchaseSaveReceipt(PurchaseSaveReceipt param)
		{
			var msgarr = MsgPackEncoder.Encode(Boxers.Box_PurchaseSaveReceipt(param));
			SendRaw((int)e_Protocol.E_PROTOCOL_PurchaseSaveReceipt, msgarr);
			return 0;
		}
		public int sendPurchaseChargeVLPoint(PurchaseChargeVLPoint param)
		{
			var msgarr = MsgPackEncoder.Encode(Boxers.Box_PurchaseChargeVLPoint(param));
			SendRaw((int)e_Protocol.E_PROTOCOL_PurchaseChargeVLPoint, msgarr);
			return 0;
		}
		public int sendPurchaseChargeVLPointForGooglePlay(PurchaseChargeVLPointForGooglePlay param)
		{
			var msgarr = MsgPackEncoder.Encode(Boxers.Box_PurchaseChargeVLPointForGooglePlay(param));
			SendRaw((int)e_Protocol.E_PROTOCOL_PurchaseChargeVLPointForGooglePlay, msgarr);
			return 0;
		}
	
		/// <summary>
		/// Starts with no connection. Messages sent before BeginConnect or BeginSecureConnect
		/// completes stay queued, because flushing does nothing while there is no stream.
		/// </summary>
		public CPuClCliBase()
			: base() { }
	}
}
