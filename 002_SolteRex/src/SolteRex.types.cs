/*
 * Message classes for the authentication protocol, each pairing plain public fields with Pack,
 * Unpack and clear. Pack hands the object to its Boxers.Box_ method and MessagePack-encodes the
 * result. Unpack wraps the bytes in a lazy decoder and lets the matching Boxers.Unbox_ method pull
 * out the fields; because the decoder reads values strictly in sequence, the Box_ and Unbox_
 * methods of a class must keep the same field order. String fields start as empty strings rather
 * than null. Enum fields are set by clear() to a named member but start at the enum's zero value,
 * so a fresh object and a cleared one match only when that member is zero.
 */
namespace SolteRex
{
    public class DeviceInformation
    {
        public void clear()
        {
            deviceModel = "";
            osVersion = "";
        }

        public byte[] Pack()
        {
            var bin = MsgPackEncoder.Encode(Boxers.Box_DeviceInformation(this));
            return bin;
        }

        public static DeviceInformation Unpack(byte[] bin)
        {
            // Decode only wraps the bytes; the actual reading happens inside
            // Unbox_DeviceInformation, so read failures from MsgPackDecoded surface from that
            // call.
            Boxers.Unbox_DeviceInformation(out DeviceInformation value, MsgPackDecoder.Decode(bin));
            return value;
        }
        public string deviceModel = "";
        public string osVersion = "";
    }

    public class AuthCreateAccount
    {
        public void clear()
        {
            clientVersion = 0;
            deviceKind = AuthenticationDeviceKind.iPhone;
            // A new DeviceInformation replaces the old one instead of being cleared in place, so
            // any other reference to the previous object keeps its values.
            deviceInformation = new DeviceInformation();
        }

        /// <summary>
        /// Runs the full box-and-encode step on every call; CMgClCliBase.sendAuthCreateAccount
        /// makes the same two calls before sending.
        /// </summary>
        public byte[] Pack()
        {
            var bin = MsgPackEncoder.Encode(Boxers.Box_AuthCreateAccount(this));
            return bin;
        }

        public static AuthCreateAccount Unpack(byte[] bin)
        {
            Boxers.Unbox_AuthCreateAccount(out AuthCreateAccount value, MsgPackDecoder.Decode(bin));
            return value;
        }
        public uint clientVersion;
        public AuthenticationDeviceKind deviceKind;
        /// <summary>
        /// Each instance owns its own DeviceInformation from construction, so the nested object is
        /// not null on a fresh instance.
        /// </summary>
        public DeviceInformation deviceInformation = new DeviceInformation();
    }

    public class AuthRefreshToken
    {
        public void clear()
        {
            persistentToken = "";
        }

        public byte[] Pack()
        {
            var bin = MsgPackEncoder.Encode(Boxers.Box_AuthRefreshToken(this));
            return bin;
        }

        public static AuthRefreshToken Unpack(byte[] bin)
        {
            Boxers.Unbox_AuthRefreshToken(out AuthRefreshToken value, MsgPackDecoder.Decode(bin));
            return value;
        }
        public string persistentToken = "";
    }

    public class AuthSalvageAccount
    {
        public void clear()
        {
            portal = e_PortalCode.None;
            nonce = "";
            redirectScheme = "";
        }

        public byte[] Pack()
        {
            var bin = MsgPackEncoder.Encode(Boxers.Box_AuthSalvageAccount(this));
            return bin;
        }

        public static AuthSalvageAccount Unpack(byte[] bin)
        {
            Boxers.Unbox_AuthSalvageAccount(out AuthSalvageAccount value, MsgPackDecoder.Decode(bin));
            return value;
        }
        public e_PortalCode portal;
        public string nonce = "";
        public string redirectScheme = "";
    }

    public class AuthRebindAccount
    {
        public void clear()
        {
            portal = e_PortalCode.None;
            persistentToken = "";
            nonce = "";
            redirectScheme = "";
        }

        public byte[] Pack()
        {
            var bin = MsgPackEncoder.Encode(Boxers.Box_AuthRebindAccount(this));
            return bin;
        }

        public static AuthRebindAccount Unpack(byte[] bin)
        {
            Boxers.Unbox_AuthRebindAccount(out AuthRebindAccount value, MsgPackDecoder.Decode(bin));
            return value;
        }
        public e_PortalCode portal;
        public string persistentToken = "";
        public string nonce = "";
        public string redirectScheme = "";
    }

    public class AuthRedirectExternalAuthority
    {
        public void clear()
        {
            uri = "";
            sessionKey = "";
        }

        public byte[] Pack()
        {
            var bin = MsgPackEncoder.Encode(Boxers.Box_AuthRedirectExternalAuthority(this));
            return bin;
        }

        /// <summary>
        /// CMgClCliBase's receive handler makes the same Unbox_ call on the IDecoded that Dispatch
        /// builds, so Unpack and Dispatch decode the same bytes the same way.
        /// </summary>
        public static AuthRedirectExternalAuthority Unpack(byte[] bin)
        {
            Boxers.Unbox_AuthRedirectExternalAuthority(out AuthRedirectExternalAuthority value, MsgPackDecoder.Decode(bin));
            return value;
        }
        public string uri = "";
        public string sessionKey = "";
    }

    public class AuthExternalAuthorityResponse
    {
        public void clear()
        {
            sessionKey = "";
            result = "";
        }

        public byte[] Pack()
        {
            var bin = MsgPackEncoder.Encode(Boxers.Box_AuthExternalAuthorityResponse(this));
            return bin;
        }

        public static AuthExternalAuthorityResponse Unpack(byte[] bin)
        {
            Boxers.Unbox_AuthExternalAuthorityResponse(out AuthExternalAuthorityResponse value, MsgPackDecoder.Decode(bin));
            return value;
        }
        public string sessionKey = "";
        public string result = "";
    }

    public class AuthExternalAuthenticationFailed
    {
        public void clear()
        {
            why = ExternalAuthenticationErrorCode.PortalLoginFailed;
        }

        public byte[] Pack()
        {
            var bin = MsgPackEncoder.Encode(Boxers.Box_AuthExternalAuthenticationFailed(this));
            return bin;
        }

        public static AuthExternalAuthenticationFailed Unpack(byte[] bin)
        {
            Boxers.Unbox_AuthExternalAuthenticationFailed(out AuthExternalAuthenticationFailed value, MsgPackDecoder.Decode(bin));
            return value;
        }
        public ExternalAuthenticationErrorCode why;
    }

    public class AuthNewToken
    {
        public void clear()
        {
            type = NewTokenRequestTypeKind.Rebind;
            persistentToken = "";
        }

        public byte[] Pack()
        {
            var bin = MsgPackEncoder.Encode(Boxers.Box_AuthNewToken(this));
            return bin;
        }

        public static AuthNewToken Unpack(byte[] bin)
        {
            Boxers.Unbox_AuthNewToken(out AuthNewToken value, MsgPackDecoder.Decode(bin));
            return value;
        }
        public NewTokenRequestTypeKind type;
        public string persistentToken = "";
    }

    public class AuthRequestVolatileToken
    {
        public void clear()
        {
            persistentToken = "";
            deviceType = "";
            deviceKind = AuthenticationDeviceKind.iPhone;
            worldHint = 0;
            clientVersion = 0;
            nonce = "";
            isUpdateToc = false;
            // As in AuthCreateAccount, a new DeviceInformation is allocated, leaving any
            // previously shared instance untouched.
            deviceInformation = new DeviceInformation();
        }

        public byte[] Pack()
        {
            var bin = MsgPackEncoder.Encode(Boxers.Box_AuthRequestVolatileToken(this));
            return bin;
        }

        public static AuthRequestVolatileToken Unpack(byte[] bin)
        {
            Boxers.Unbox_AuthRequestVolatileToken(out AuthRequestVolatileToken value, MsgPackDecoder.Decode(bin));
            return value;
        }
        public string persistentToken = "";
        public string deviceType = "";
        public AuthenticationDeviceKind deviceKind;
        /// <summary>
        /// The uint fields start at 0, the same value clear() writes, so fresh and cleared
        /// instances match on these.
        /// </summary>
        public uint worldHint;
        public uint clientVersion;
        public string nonce = "";
        public bool isUpdateToc;
        public DeviceInformation deviceInformation = new DeviceInformation();
    }

    public class AuthIssueVolatileTokenFailed
    {
        public void clear()
        {
            why = SelectAccountErrorCode.NoSuchToken;
        }

        public byte[] Pack()
        {
            var bin = MsgPackEncoder.Encode(Boxers.Box_AuthIssueVolatileTokenFailed(this));
            return bin;
        }

        public static AuthIssueVolatileTokenFailed Unpack(byte[] bin)
        {
            Boxers.Unbox_AuthIssueVolatileTokenFailed(out AuthIssueVolatileTokenFailed value, MsgPackDecoder.Decode(bin));
            return value;
        }
        public SelectAccountErrorCode why;
    }

    public class AuthResponseVolatileToken
    {
        public void clear()
        {
            volatileToken = "";
            gameHost = "";
            // Both numeric fields reset to 0 and both strings to empty, so a cleared instance
            // matches a fresh one field by field.
            gamePort = 0;
            accountUID = 0;
        }

        public byte[] Pack()
        {
            var bin = MsgPackEncoder.Encode(Boxers.Box_AuthResponseVolatileToken(this));
            return bin;
        }

        public static AuthResponseVolatileToken Unpack(byte[] bin)
        {
            Boxers.Unbox_AuthResponseVolatileToken(out AuthResponseVolatileToken value, MsgPackDecoder.Decode(bin));
            return value;
        }
        public string volatileToken = "";
        public string gameHost = "";
        public uint gamePort;
        public ulong accountUID;
    }
}
