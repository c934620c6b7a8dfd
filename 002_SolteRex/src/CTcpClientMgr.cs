/*
 * Runs a message-framed TCP connection, optionally over TLS. Network callbacks only queue work;
 * the owner's periodic Update call does the delivering and sending. After a connect, reads loop on
 * I/O threads: first a 16-byte PacketHeader, then a payload holding MessageCount bodies, which are
 * batched into recvq. Update swaps that queue out under a lock, checks sequence numbers and raises
 * OnRecvPacket for each message. It then writes all queued outgoing messages as one packet and
 * disposes the connection if any read or write error was recorded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;

namespace SolteRex
{
	public class CTcpClientMgr : IDisposable
	{
		public delegate void DelegateTypeOnError(Exception param);
		public DelegateTypeOnError  OnError;
		public delegate void DelegateTypeOnRecvPacket(int param1, byte[] param2);
		public DelegateTypeOnRecvPacket  OnRecvPacket;
		public delegate void DelegateTypeOnDisconnected();
		public DelegateTypeOnDisconnected  OnDisconnected;


		/// <summary>
		/// True once a stream has been assigned, whether plain or TLS. It turns false again when
		/// Dispose(true) clears the stream.
		/// </summary>
		public bool BaseConnectionEstablished { get { return Ns != null; } }

		/// <summary>
		/// Each element holds one received packet's messages. The read callback adds to it and
		/// Update swaps it out, both under recvqLock.
		/// </summary>
		private List<MessageBody[] > recvq = new List<MessageBody[]>();
		private object recvqLock = new object();

		/// <summary>
		/// Outgoing messages with their sequence numbers, locked on the list itself. FlushSendQueue
		/// packs the whole list into one packet.
		/// </summary>
		private List<MessageBody> sendq = new List<MessageBody>();

		/// <summary>
		/// A null entry still forces a close in Update but raises no OnError; end of stream is
		/// recorded as null this way.
		/// </summary>
		private List<Exception> errors = new List<Exception>();

		private TcpClient _Tcp;
		/// <summary>
		/// Replacing the client closes the previous one, so assigning null both closes and releases
		/// it. Ns below follows the same rule.
		/// </summary>
		private TcpClient Tcp
		{
			get { return _Tcp; }
			set
			{
				if (_Tcp == value) return;
				if (_Tcp != null) _Tcp.Close();
				_Tcp = value;
			}
		}

		private Stream _Ns;
		private Stream Ns
		{
			get { return _Ns; }
			set
			{
				if (_Ns == value) return;
				if (_Ns != null) _Ns.Close();
				_Ns = value;
			}
		}

		private volatile bool disposed;

		/// <summary>
		/// Byte counters that include the 16-byte headers, updated with Interlocked from I/O
		/// callbacks.
		/// </summary>
		private int sendFlow;
		private int recvFlow;

		/// <summary>
		/// recvSequenceNo is the next number expected, starting at 0. sendSequenceNo is stamped on
		/// each message as it is queued.
		/// </summary>
		private int recvSequenceNo;
		private int sendSequenceNo;

		/// <summary>
		/// Runs with disposing false, so the stream and socket are not closed here, yet
		/// OnDisconnected is still raised.
		/// </summary>
		~CTcpClientMgr()
		{
			Dispose(false);
		}

		public CTcpClientMgr()
		{
		}

		/// <summary>
		/// Wraps a client that is already connected; reading does not start here.
		/// </summary>
		internal CTcpClientMgr(TcpClient peer)
		{
			Tcp = peer;
			Ns = Tcp.GetStream();
		}

		public void BeginConnect(string host, int port, Action<CTcpClientMgr, Exception> onConnected)
		{
			// The callback runs on an I/O thread. The read loop starts before onConnected reports
			// success, and any failure is passed to onConnected instead of being thrown.
			Tcp = new TcpClient();
			Tcp.BeginConnect(host, port, ar =>
			{
				try
				{
					Tcp.EndConnect(ar);
					lock (this)
					{
						Ns = Tcp.GetStream();
					}
					StartReadHeader();

					onConnected(this, null);
				}
				catch (Exception e)
				{
					onConnected(this, e);
				}
			}, null);
		}

		public void BeginSecureConnect(string host, int port, IEnumerable<string> fingerPrints, Action<CTcpClientMgr, Exception> onConnected) {
			Tcp = new TcpClient();
			Tcp.BeginConnect(host, port, ar => {
				try {
					Tcp.EndConnect(ar);
					lock (this) {
						// The certificate is accepted only if its hash string equals one of
						// fingerPrints; the chain and policy errors are not consulted. With false
						// passed in, the SslStream closes the inner network stream when it is
						// closed.
						var ssl = new SslStream(Tcp.GetStream(), false, (object o, X509Certificate cert, X509Chain chain, SslPolicyErrors policy) => 
							fingerPrints.Any(s => s == cert.GetCertHashString()), null);
						ssl.BeginAuthenticateAsClient(host, (ar2) => {
				try {
					ssl.EndAuthenticateAsClient(ar2);
					// Ns is set only after the handshake, so BaseConnectionEstablished stays false
					// and FlushSendQueue sends nothing until then.
					Ns = ssl;
					StartReadHeader();
					onConnected(this, null);
				} catch (Exception e) {
					onConnected(this, e);
				}
			}, null);
					}
				} catch (Exception e) {
					onConnected(this, e);
				}
			}, null);
		} 

		public void SendRaw(int messageId, byte[] data)
		{
			// Messages queued after disposal are dropped without any error.
			if (disposed) return;
			lock (sendq)
			{
				// The sequence number is taken inside the lock, so the numbers follow queue order.
				sendq.Add(new MessageBody
					      {
						      MessageId = messageId,
						      SequenceNo = sendSequenceNo++,
						      Body = data
					      }
					);
			}
		}

		public void Update()
		{
			List<MessageBody[]> procingq;
			lock (recvqLock)
			{
				// Swapping in a fresh list keeps the lock short. Callbacks then run without
				// holding recvqLock, so they never block the read thread.
				procingq = recvq;
				recvq = new List<MessageBody[]>();
			}


			foreach (var bodies in procingq)
			{
				foreach (var h in bodies)
				{
					// Every message must carry the next number in order. For example, expecting 5
					// and receiving 6 closes the connection with (5, 6) and skips the rest of this
					// Update, including sending.
					if (recvSequenceNo++ != h.SequenceNo)
					{
						CloseImmediate(new IllegalPacketCounterException(recvSequenceNo - 1, h.SequenceNo));
						return;
					}
					try
					{
						// An exception from a receive callback is reported through OnError, and
						// the next message is still delivered.
						if (OnRecvPacket != null) OnRecvPacket(h.MessageId, h.Body);
					}
					catch (Exception e)
					{
						if (OnError != null) OnError(e);
					}
				}
			}

			try
			{
				FlushSendQueue();
			}
			catch (Exception e)
			{
				if (OnError != null) OnError(e);
			}

			{
				// Any recorded error, even a null one, closes the connection after being reported.
				var toClose = false;
				lock (errors)
				{
					toClose = errors.Count != 0;
					foreach (var e in errors)
					{
						if (e != null && OnError != null) OnError(e);
					}
					errors.Clear();
				}
				if (toClose) Dispose();
			}

		}

		public void Dispose()
		{
			Dispose(true);
		}

		private void Dispose(bool disposing)
		{
			// Pending messages are handed to the stream before it is closed. The flag makes every
			// later call a no-op.
			lock (this)
			{
				if (disposed) return;
				disposed = true;
				FlushSendQueue();
				if (disposing)
				{
					Ns = null;
					Tcp = null;
				}
				if (OnDisconnected != null) OnDisconnected();
			}
		}


		/// <summary>
		/// Disposes at once; the next Update then raises the recorded error through OnError.
		/// </summary>
		public void CloseImmediate(Exception e = null)
		{
			if (disposed) return;
			lock (errors)
			{
				errors.Add(e);
			}
			Dispose();
		}

		/// <summary>
		/// Only records the error and leaves the closing to Update. The read and write callbacks
		/// end the connection this way.
		/// </summary>
		public void CloseAtNextUpdate(Exception e = null)
		{
			if (disposed) return;
			lock (errors)
			{
				errors.Add(e);
			}
		}

		/// <summary>
		/// Keeps reading until buf is full, restarting at the new offset after each short read. For
		/// example, with 16 bytes needed and 10 received, the next read asks for 6 at offset 10. A
		/// read of 0 bytes means the peer closed, and is reported as (null, null).
		/// </summary>
		static void BeginReadExactImpl(Stream ns, byte[] buf, int offset, Action<byte[], Exception> onReadComplete)
		{
			ns.BeginRead(buf, offset, buf.Length - offset, ar =>
				  {
					  try
					  {
						  var rxlen = ns.EndRead(ar);
						  if (rxlen == 0) onReadComplete(null, null);
						  else if (rxlen + offset < buf.Length) BeginReadExactImpl(ns, buf, rxlen + offset, onReadComplete);
						  else onReadComplete(buf, null);
					  }
					  catch (Exception e)
					  {
						  onReadComplete(null, e);
					  }
				  }, null);
		}

		static void BeginReadExact(Stream ns, int length, Action<byte[], Exception> onReadComplete)
		{
			BeginReadExactImpl(ns, new byte[length], 0, onReadComplete);
		}

		/// <summary>
		/// Entry point of the read loop, which reads a header, then a body, then the next header,
		/// so only one read is outstanding at a time.
		/// </summary>
		void StartReadHeader()
		{
			BeginReadExact(Ns, 16, (buf, e) =>
				{
					try
					{
						if (buf == null || e != null)
						{
							CloseAtNextUpdate(e);
							return;
						}

						StartReadBody(buf);
					}
					catch (Exception ex)
					{
						CloseAtNextUpdate(ex);
					}
				});
		}

		void StartReadBody(byte[] rawheader)
		{
			var header = new PacketHeader();
			header.Assign(rawheader);
			// Each message in the payload needs at least its 16-byte header, so a 40-byte payload
			// allows at most 2 messages. Negative sizes and higher counts are rejected.
			if (header.PayloadSize < 0 || header.MessageCount < 0 || header.MessageCount > header.PayloadSize / 16)
			{
				CloseAtNextUpdate(new InvalidDataException());
				return;
			}
			BeginReadExact(Ns, header.PayloadSize, (buf, e) =>
				{
					try
					{
						if (buf == null || e != null)
						{
							CloseAtNextUpdate(e);
							return;
						}

						System.Threading.Interlocked.Add(ref recvFlow, buf.Length + 16);
						var msgbodies = new MessageBody[header.MessageCount];
						var pos = 0;
						for (var i = 0; i < header.MessageCount; ++i)
						{
							// Stops if the next 16-byte message header would run past the payload
							// end. Each following message starts 16 bytes plus the body length
							// later.
							if (pos < 0 || pos > buf.Length - 16) throw new InvalidDataException();
							msgbodies[i].Assign(buf, pos);
							pos += msgbodies[i].Body.Length + 16;
						}
						lock (recvqLock)
						{
							recvq.Add(msgbodies);
						}

						StartReadHeader();
					}
					catch (Exception ex)
					{
						CloseAtNextUpdate(ex);
					}
				});
		}

		/// <summary>
		/// Holds 1 while a write is in flight, so only one BeginWrite is outstanding. Messages
		/// queued in the meantime wait for a later flush.
		/// </summary>
		private int sending;

		private void FlushSendQueue()
		{
			AsyncCallback onFlushEnd = null;
			var ns = Ns;
			if (ns == null) return;
			if (System.Threading.Interlocked.CompareExchange(ref sending, 1, 0) == 0)
			{
				byte[] buf;
				lock (sendq)
				{
					if (sendq.Count == 0)
					{
						System.Threading.Interlocked.Exchange(ref sending, 0);
						return;
					}
					try
					{
						int pos = 0;
						// The buffer holds the packet header plus each message's 16-byte header
						// and body. For example, bodies of 10 and 20 bytes give PayloadSize 62 and
						// a 78-byte buffer.
						foreach (var h in sendq) pos += h.Body.Length + 16;
						buf = new byte[pos + 16];
						using (var bw = new BinaryWriter(new MemoryStream(buf)))
						{
							{
								var header = new PacketHeader
								{
									CryptType = 0,
									Code = PacketCode.NormalPacket,
									MessageCount = sendq.Count,
									PayloadSize = pos
								};

								header.WriteTo(bw);
							}
							foreach (var h in sendq) h.WriteTo(bw);
							
						}

						System.Threading.Interlocked.Add(ref sendFlow, buf.Length);
						sendq.Clear();
					}
					catch (Exception)
					{
						// Clears the flag so that a failed pack does not block all later sends;
						// the exception propagates to the caller, and Update reports it through
						// OnError.
						System.Threading.Interlocked.Exchange(ref sending, 0);
						throw;
					}
				}


				ns.BeginWrite(buf, 0, buf.Length, onFlushEnd ?? (onFlushEnd = ar =>
				{
					try
					{
						ns.EndWrite(ar);
					}
					catch (Exception e)
					{
						CloseAtNextUpdate(e);
					}
					finally
					{
						// Clearing the flag in finally lets the next Update flush even after a
						// failed write.
						System.Threading.Interlocked.Exchange(ref sending, 0);
					}
				}), null);
			}
		}

		/// <summary>
		/// 受信フローを取得
		/// </summary>
		/// <returns>受信フロー</returns>
		public int GetRecvFlow()
		{
			return recvFlow;
		}

		/// <summary>
		/// 受信フローを取得してリセット
		/// </summary>
		/// <returns>受信フロー</returns>
		public int GetAndResetRecvFlow()
		{
			// Returns the count since the last reset and zeroes it in one atomic step, so bytes
			// added concurrently are not lost.
			return System.Threading.Interlocked.Exchange(ref recvFlow, 0);
		}

		/// <summary>
		/// 送信フローを取得
		/// </summary>
		/// <returns>送信フロー</returns> 
		public int GetSendFlow()
		{
			return sendFlow;
		}

		/// <summary>
		/// 送信フローを取得してリセット
		/// </summary>
		/// <returns>送信フロー</returns>
		public int GetAndResetSendFlow()
		{
			return System.Threading.Interlocked.Exchange(ref sendFlow, 0);
		}
	}
}
