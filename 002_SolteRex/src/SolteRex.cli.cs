/*
 * Client-side endpoint for the authentication exchange. Each send method boxes a request,
 * MessagePack-encodes it and passes the bytes with its protocol id to SendRaw, while Dispatch maps
 * an incoming id to a static handler through m_dicRecvProtocol. A handler unboxes the payload into
 * its message class, invokes the matching public OnRecv delegate if one is set, and then calls the
 * protected virtual recv method, whose base version does nothing and returns 0. Subclasses react
 * by overriding the virtual methods and callers by assigning the delegates; both receive the same
 * decoded object.
 */
namespace SolteRex
{
    public class CMgClCliBase : CTcpClientMgr
    {
        /// <summary>
        /// Static receive table keyed by protocol id, built once for the class and shared by every
        /// instance, which is why each handler is static and takes the instance as self. Only the
        /// five listed ids are accepted; the request ids used by the send methods are absent, so
        /// receiving one of them throws in Dispatch. Each method group here binds to the static
        /// (CMgClCliBase, IDecoded) overload of its name, not to the virtual one.
        /// </summary>
        protected static readonly System.Collections.Generic.Dictionary<int, CMgClCliBase.CProtocol> m_dicRecvProtocol = new System.Collections.Generic.Dictionary<int, CMgClCliBase.CProtocol> {
            {(int)e_Protocol.E_PROTOCOL_AuthRedirectExternalAuthority, new CProtocol((int)e_Protocol.E_PROTOCOL_AuthRedirectExternalAuthority, recvAuthRedirectExternalAuthority, "recvAuthRedirectExternalAuthority")},
            {(int)e_Protocol.E_PROTOCOL_AuthExternalAuthenticationFailed, new CProtocol((int)e_Protocol.E_PROTOCOL_AuthExternalAuthenticationFailed, recvAuthExternalAuthenticationFailed, "recvAuthExternalAuthenticationFailed")},
            {(int)e_Protocol.E_PROTOCOL_AuthNewToken, new CProtocol((int)e_Protocol.E_PROTOCOL_AuthNewToken, recvAuthNewToken, "recvAuthNewToken")},
            {(int)e_Protocol.E_PROTOCOL_AuthIssueVolatileTokenFailed, new CProtocol((int)e_Protocol.E_PROTOCOL_AuthIssueVolatileTokenFailed, recvAuthIssueVolatileTokenFailed, "recvAuthIssueVolatileTokenFailed")},
            {(int)e_Protocol.E_PROTOCOL_AuthResponseVolatileToken, new CProtocol((int)e_Protocol.E_PROTOCOL_AuthResponseVolatileToken, recvAuthResponseVolatileToken, "recvAuthResponseVolatileToken")},
        };

        /// <summary>
        /// Always returns 0, whatever SendRaw does; every send method below follows the same box,
        /// encode, send sequence with its own protocol id.
        /// </summary>
        public int sendAuthCreateAccount(AuthCreateAccount param)
        {
            byte[] buf = MsgPackEncoder.Encode(Boxers.Box_AuthCreateAccount(param));
            SendRaw((int)e_Protocol.E_PROTOCOL_AuthCreateAccount, buf);
            return 0;
        }

        public int sendAuthRefreshToken(AuthRefreshToken param)
        {
            byte[] buf = MsgPackEncoder.Encode(Boxers.Box_AuthRefreshToken(param));
            SendRaw((int)e_Protocol.E_PROTOCOL_AuthRefreshToken, buf);
            return 0;
        }

        public int sendAuthSalvageAccount(AuthSalvageAccount param)
        {
            byte[] buf = MsgPackEncoder.Encode(Boxers.Box_AuthSalvageAccount(param));
            SendRaw((int)e_Protocol.E_PROTOCOL_AuthSalvageAccount, buf);
            return 0;
        }

        public int sendAuthRebindAccount(AuthRebindAccount param)
        {
            byte[] buf = MsgPackEncoder.Encode(Boxers.Box_AuthRebindAccount(param));
            SendRaw((int)e_Protocol.E_PROTOCOL_AuthRebindAccount, buf);
            return 0;
        }

        public int sendAuthExternalAuthorityResponse(AuthExternalAuthorityResponse param)
        {
            byte[] buf = MsgPackEncoder.Encode(Boxers.Box_AuthExternalAuthorityResponse(param));
            SendRaw((int)e_Protocol.E_PROTOCOL_AuthExternalAuthorityResponse, buf);
            return 0;
        }

        public int sendAuthRequestVolatileToken(AuthRequestVolatileToken param)
        {
            byte[] buf = MsgPackEncoder.Encode(Boxers.Box_AuthRequestVolatileToken(param));
            SendRaw((int)e_Protocol.E_PROTOCOL_AuthRequestVolatileToken, buf);
            return 0;
        }

        public static readonly uint clientVersion = 42;
        /// <summary>
        /// The id is checked before any decoding, so an unknown id throws IllegalMessageIdException
        /// without touching buf. A known id is decoded lazily, and the handler's int result is
        /// discarded.
        /// </summary>
        public void Dispatch(int type, byte[] buf)
        {
            if (m_dicRecvProtocol.TryGetValue(type, out var pro)) {
                var recvObj = MsgPackDecoder.Decode(buf);
                pro.recv(this, recvObj);
                return;
            }
            throw new IllegalMessageIdException(type);
        }
        /// <summary>
        /// Ids passed to SendRaw and used as keys in m_dicRecvProtocol; a receive id only
        /// dispatches if it is also listed in that table.
        /// </summary>
        public enum e_Protocol : int
        {
            E_PROTOCOL_AuthRedirectExternalAuthority = -750112318,
            E_PROTOCOL_AuthExternalAuthenticationFailed = -721689079,
            E_PROTOCOL_AuthNewToken = 223453408,
            E_PROTOCOL_AuthIssueVolatileTokenFailed = -689843695,
            E_PROTOCOL_AuthResponseVolatileToken = -891751074,
            E_PROTOCOL_AuthCreateAccount = -602308268,
            E_PROTOCOL_AuthRefreshToken = -720658208,
            E_PROTOCOL_AuthSalvageAccount = -602815946,
            E_PROTOCOL_AuthRebindAccount = -603020972,
            E_PROTOCOL_AuthExternalAuthorityResponse = -727442937,
            E_PROTOCOL_AuthRequestVolatileToken = -640382235,
        }

        /// <summary>
        /// Pairs a protocol id with its static receive handler; name holds the handler's name as
        /// text.
        /// </summary>
        protected class CProtocol
        {
            public CProtocol(int type, protocolRecv recv, string name)
            {
                this.type = type;
                this.recv = recv;
                this.name = name;
            }

            public int type;
            public protocolRecv recv;
            public string name;
            /// <summary>
            /// Handler signature; it takes the instance explicitly because the table holding these
            /// delegates is static.
            /// </summary>
            public delegate int protocolRecv(CMgClCliBase self, IDecoded v);
        }

        /// <summary>
        /// Base override point that ignores the message and returns 0. It runs after
        /// OnRecvAuthRedirectExternalAuthority, so a delegate that throws prevents it from running.
        /// </summary>
        protected virtual int recvAuthRedirectExternalAuthority(AuthRedirectExternalAuthority param)
        {
            return 0;
        }

        /// <summary>
        /// Public hook called with the decoded message before the virtual method; when it is null,
        /// no call is made.
        /// </summary>
        public DelegateTypeAuthRedirectExternalAuthority OnRecvAuthRedirectExternalAuthority;
        public delegate void DelegateTypeAuthRedirectExternalAuthority(AuthRedirectExternalAuthority param);
        protected virtual int recvAuthExternalAuthenticationFailed(AuthExternalAuthenticationFailed param)
        {
            return 0;
        }

        public DelegateTypeAuthExternalAuthenticationFailed OnRecvAuthExternalAuthenticationFailed;
        public delegate void DelegateTypeAuthExternalAuthenticationFailed(AuthExternalAuthenticationFailed param);
        protected virtual int recvAuthNewToken(AuthNewToken param)
        {
            return 0;
        }

        public DelegateTypeAuthNewToken OnRecvAuthNewToken;
        public delegate void DelegateTypeAuthNewToken(AuthNewToken param);
        protected virtual int recvAuthIssueVolatileTokenFailed(AuthIssueVolatileTokenFailed param)
        {
            return 0;
        }

        public DelegateTypeAuthIssueVolatileTokenFailed OnRecvAuthIssueVolatileTokenFailed;
        public delegate void DelegateTypeAuthIssueVolatileTokenFailed(AuthIssueVolatileTokenFailed param);
        protected virtual int recvAuthResponseVolatileToken(AuthResponseVolatileToken param)
        {
            return 0;
        }

        public DelegateTypeAuthResponseVolatileToken OnRecvAuthResponseVolatileToken;
        public delegate void DelegateTypeAuthResponseVolatileToken(AuthResponseVolatileToken param);
        /// <summary>
        /// Unboxes first, so a malformed payload fails before either the delegate or the override
        /// runs.
        /// </summary>
        private static int recvAuthRedirectExternalAuthority(CMgClCliBase self, IDecoded v)
        {
            Boxers.Unbox_AuthRedirectExternalAuthority(out AuthRedirectExternalAuthority param, v);
            if (self.OnRecvAuthRedirectExternalAuthority != null)
            {
                self.OnRecvAuthRedirectExternalAuthority(param);
            }
            // The override's return value becomes the handler's result, which Dispatch discards.
            return self.recvAuthRedirectExternalAuthority(param);
        }
        private static int recvAuthExternalAuthenticationFailed(CMgClCliBase self, IDecoded v)
        {
            Boxers.Unbox_AuthExternalAuthenticationFailed(out AuthExternalAuthenticationFailed param, v);
            if (self.OnRecvAuthExternalAuthenticationFailed != null)
            {
                self.OnRecvAuthExternalAuthenticationFailed(param);
            }
            return self.recvAuthExternalAuthenticationFailed(param);
        }
        private static int recvAuthNewToken(CMgClCliBase self, IDecoded v)
        {
            Boxers.Unbox_AuthNewToken(out AuthNewToken param, v);
            if (self.OnRecvAuthNewToken != null)
            {
                self.OnRecvAuthNewToken(param);
            }
            return self.recvAuthNewToken(param);
        }
        private static int recvAuthIssueVolatileTokenFailed(CMgClCliBase self, IDecoded v)
        {
            Boxers.Unbox_AuthIssueVolatileTokenFailed(out AuthIssueVolatileTokenFailed param, v);
            if (self.OnRecvAuthIssueVolatileTokenFailed != null)
            {
                self.OnRecvAuthIssueVolatileTokenFailed(param);
            }
            return self.recvAuthIssueVolatileTokenFailed(param);
        }
        private static int recvAuthResponseVolatileToken(CMgClCliBase self, IDecoded v)
        {
            Boxers.Unbox_AuthResponseVolatileToken(out AuthResponseVolatileToken param, v);
            if (self.OnRecvAuthResponseVolatileToken != null)
            {
                self.OnRecvAuthResponseVolatileToken(param);
            }
            return self.recvAuthResponseVolatileToken(param);
        }
    }
}
