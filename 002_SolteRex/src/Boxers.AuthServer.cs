/*
 * Converts authentication-server messages between typed records and a generic positional form.
 * Each Box method flattens a record into an object array with one entry per field, in a fixed
 * order. Each Unbox method calls UnboxArray on an IDecoded value and rebuilds the record by
 * reading fields back by index. Every type has an overloaded Box/Unbox pair and a type-named
 * Box_X/Unbox_X pair with the same bodies. Array forms apply the element method to each item, and
 * nested fields go through their own Box_X or Unbox_X, so an encoded record is a tree of object
 * arrays. The field order in a Box method and the indices in its matching Unbox methods together
 * define the layout, and the two must stay in step.
 */
using System.Linq;

namespace SolteRex {
	public static partial class Boxers {
		/// <summary>
		/// Rebuilds an array of AuthCreateAccount by decoding the outer value as an array and
		/// decoding each element with the single-record method. The result has exactly as many
		/// entries as the decoded array, so an empty decoded array yields an empty array rather
		/// than null.
		/// </summary>
		public static void Unbox_AuthCreateAccount(out AuthCreateAccount[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new AuthCreateAccount[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				// Passing x[i] as an out argument lets the element decoder write straight into the
				// slot, and order is kept, so content[2] becomes x[2].
				Unbox_AuthCreateAccount(out x[i], content[i]);
			}
		}
		
		
		/// <summary>
		/// Emits clientVersion, deviceKind and deviceInformation at positions 0, 1 and 2, and any
		/// decoder for this record has to read them at those same indices.
		/// </summary>
		public static object Box(AuthCreateAccount x) {
			return new object[] {
				Box_uint(x.clientVersion),
				Box_AuthenticationDeviceKind(x.deviceKind),
				Box_DeviceInformation(x.deviceInformation),
			};
		}
		
		
		/// <summary>
		/// Routes every element through Box_AuthCreateAccount, so this overload's output matches
		/// the named array form. An empty input gives an empty object array, and a null array makes
		/// Select throw ArgumentNullException.
		/// </summary>
		public static object Box(AuthCreateAccount[] x) {
			return x.Select(y => Box_AuthCreateAccount(y)).ToArray();
		}
		
		
		/// <summary>
		/// Body matches the Box(AuthCreateAccount) overload, so a change to the field list needs to
		/// be made in both for the two entry points to keep producing the same layout.
		/// </summary>
		public static object Box_AuthCreateAccount(AuthCreateAccount x) {
			return new object[] {
				Box_uint(x.clientVersion),
				Box_AuthenticationDeviceKind(x.deviceKind),
				Box_DeviceInformation(x.deviceInformation),
			};
		}
		
		
		/// <summary>
		/// Produces an object array whose items are themselves three-element object arrays, one per
		/// record, in input order.
		/// </summary>
		public static object Box_AuthCreateAccount(AuthCreateAccount[] x) {
			return x.Select(y => Box_AuthCreateAccount(y)).ToArray();
		}
		/// <summary>
		/// Single-field record whose decoded value is still an array, holding the persistent token
		/// at position 0, so a bare string is not accepted here.
		/// </summary>
		public static void Unbox(out AuthRefreshToken x, IDecoded o) {
			// A fresh instance is needed first because the field decoders below write into x's
			// fields through out arguments.
			x = new AuthRefreshToken();
			
			// Only index 0 is read, so trailing elements are ignored; for example, a decoded array
			// [token, extra] still yields just the token.
			var content = o.UnboxArray();
			Unbox_string(out x.persistentToken, content[0]);
		}

		
		
		
		/// <summary>
		/// Delegates each element to Unbox_AuthRefreshToken, so both array entry points share one
		/// element decoder.
		/// </summary>
		public static void Unbox(out AuthRefreshToken[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new AuthRefreshToken[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				Unbox_AuthRefreshToken(out x[i], content[i]);
			}
		}

		

		
		
		/// <summary>
		/// Reads the token from the same position 0 that Box_AuthRefreshToken writes to, so boxing
		/// a record and unboxing the result gives back a record with the same token.
		/// </summary>
		public static void Unbox_AuthRefreshToken(out AuthRefreshToken x, IDecoded o) {
			x = new AuthRefreshToken();
			
			var content = o.UnboxArray();
			Unbox_string(out x.persistentToken, content[0]);
		}

		

		
		
		public static void Unbox_AuthRefreshToken(out AuthRefreshToken[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new AuthRefreshToken[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				Unbox_AuthRefreshToken(out x[i], content[i]);
			}
		}
		
		
		/// <summary>
		/// Wraps the token in a one-element array instead of returning it bare, matching the array
		/// shape the Unbox methods expect.
		/// </summary>
		public static object Box(AuthRefreshToken x) {
			return new object[] {
				Box_string(x.persistentToken),
			};
		}
		
		
		public static object Box(AuthRefreshToken[] x) {
			return x.Select(y => Box_AuthRefreshToken(y)).ToArray();
		}
		
		
		public static object Box_AuthRefreshToken(AuthRefreshToken x) {
			return new object[] {
				Box_string(x.persistentToken),
			};
		}
		
		
		public static object Box_AuthRefreshToken(AuthRefreshToken[] x) {
			return x.Select(y => Box_AuthRefreshToken(y)).ToArray();
		}
		/// <summary>
		/// Reads portal, nonce and redirectScheme from positions 0, 1 and 2, with portal going
		/// through Unbox_e_PortalCode and the other two through Unbox_string.
		/// </summary>
		public static void Unbox(out AuthSalvageAccount x, IDecoded o) {
			x = new AuthSalvageAccount();
			
			var content = o.UnboxArray();
			Unbox_e_PortalCode(out x.portal, content[0]);
			Unbox_string(out x.nonce, content[1]);
			Unbox_string(out x.redirectScheme, content[2]);
		}

		
		
		
		/// <summary>
		/// Each element of the outer array must itself be a three-element array laid out as the
		/// single-record decoder reads it.
		/// </summary>
		public static void Unbox(out AuthSalvageAccount[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new AuthSalvageAccount[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				Unbox_AuthSalvageAccount(out x[i], content[i]);
			}
		}

		

		
		
		public static void Unbox_AuthSalvageAccount(out AuthSalvageAccount x, IDecoded o) {
			x = new AuthSalvageAccount();
			
			var content = o.UnboxArray();
			Unbox_e_PortalCode(out x.portal, content[0]);
			Unbox_string(out x.nonce, content[1]);
			Unbox_string(out x.redirectScheme, content[2]);
		}

		

		
		
		public static void Unbox_AuthSalvageAccount(out AuthSalvageAccount[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new AuthSalvageAccount[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				Unbox_AuthSalvageAccount(out x[i], content[i]);
			}
		}
		
		
		/// <summary>
		/// The order portal, nonce, redirectScheme mirrors the indices read by both
		/// AuthSalvageAccount decoders.
		/// </summary>
		public static object Box(AuthSalvageAccount x) {
			return new object[] {
				Box_e_PortalCode(x.portal),
				Box_string(x.nonce),
				Box_string(x.redirectScheme),
			};
		}
		
		
		public static object Box(AuthSalvageAccount[] x) {
			return x.Select(y => Box_AuthSalvageAccount(y)).ToArray();
		}
		
		
		public static object Box_AuthSalvageAccount(AuthSalvageAccount x) {
			return new object[] {
				Box_e_PortalCode(x.portal),
				Box_string(x.nonce),
				Box_string(x.redirectScheme),
			};
		}
		
		
		public static object Box_AuthSalvageAccount(AuthSalvageAccount[] x) {
			return x.Select(y => Box_AuthSalvageAccount(y)).ToArray();
		}
		/// <summary>
		/// Same shape as AuthSalvageAccount but with persistentToken inserted at position 1, which
		/// moves nonce to 2 and redirectScheme to 3. A payload laid out for the salvage record
		/// would therefore put its nonce where this decoder expects the token.
		/// </summary>
		public static void Unbox(out AuthRebindAccount x, IDecoded o) {
			x = new AuthRebindAccount();
			
			var content = o.UnboxArray();
			Unbox_e_PortalCode(out x.portal, content[0]);
			Unbox_string(out x.persistentToken, content[1]);
			Unbox_string(out x.nonce, content[2]);
			Unbox_string(out x.redirectScheme, content[3]);
		}

		
		
		
		public static void Unbox(out AuthRebindAccount[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new AuthRebindAccount[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				Unbox_AuthRebindAccount(out x[i], content[i]);
			}
		}

		

		
		
		public static void Unbox_AuthRebindAccount(out AuthRebindAccount x, IDecoded o) {
			x = new AuthRebindAccount();
			
			var content = o.UnboxArray();
			Unbox_e_PortalCode(out x.portal, content[0]);
			Unbox_string(out x.persistentToken, content[1]);
			Unbox_string(out x.nonce, content[2]);
			Unbox_string(out x.redirectScheme, content[3]);
		}

		

		
		
		public static void Unbox_AuthRebindAccount(out AuthRebindAccount[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new AuthRebindAccount[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				Unbox_AuthRebindAccount(out x[i], content[i]);
			}
		}
		
		
		/// <summary>
		/// Four entries in the order portal, persistentToken, nonce, redirectScheme, matching
		/// indices 0 to 3 in the rebind decoders.
		/// </summary>
		public static object Box(AuthRebindAccount x) {
			return new object[] {
				Box_e_PortalCode(x.portal),
				Box_string(x.persistentToken),
				Box_string(x.nonce),
				Box_string(x.redirectScheme),
			};
		}
		
		
		public static object Box(AuthRebindAccount[] x) {
			return x.Select(y => Box_AuthRebindAccount(y)).ToArray();
		}
		
		
		public static object Box_AuthRebindAccount(AuthRebindAccount x) {
			return new object[] {
				Box_e_PortalCode(x.portal),
				Box_string(x.persistentToken),
				Box_string(x.nonce),
				Box_string(x.redirectScheme),
			};
		}
		
		
		public static object Box_AuthRebindAccount(AuthRebindAccount[] x) {
			return x.Select(y => Box_AuthRebindAccount(y)).ToArray();
		}
		/// <summary>
		/// Reads uri at position 0 and sessionKey at 1. Both go through Unbox_string, so a payload
		/// with the two swapped still decodes but exchanges the values.
		/// </summary>
		public static void Unbox(out AuthRedirectExternalAuthority x, IDecoded o) {
			x = new AuthRedirectExternalAuthority();
			
			var content = o.UnboxArray();
			Unbox_string(out x.uri, content[0]);
			Unbox_string(out x.sessionKey, content[1]);
		}

		
		
		
		/// <summary>
		/// Builds one AuthRedirectExternalAuthority per element of the decoded array, keeping
		/// element order.
		/// </summary>
		public static void Unbox(out AuthRedirectExternalAuthority[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new AuthRedirectExternalAuthority[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				Unbox_AuthRedirectExternalAuthority(out x[i], content[i]);
			}
		}

		

		
		
		public static void Unbox_AuthRedirectExternalAuthority(out AuthRedirectExternalAuthority x, IDecoded o) {
			x = new AuthRedirectExternalAuthority();
			
			var content = o.UnboxArray();
			Unbox_string(out x.uri, content[0]);
			Unbox_string(out x.sessionKey, content[1]);
		}

		

		
		
		public static void Unbox_AuthRedirectExternalAuthority(out AuthRedirectExternalAuthority[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new AuthRedirectExternalAuthority[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				Unbox_AuthRedirectExternalAuthority(out x[i], content[i]);
			}
		}
		
		
		public static object Box(AuthRedirectExternalAuthority x) {
			return new object[] {
				Box_string(x.uri),
				Box_string(x.sessionKey),
			};
		}
		
		
		public static object Box(AuthRedirectExternalAuthority[] x) {
			return x.Select(y => Box_AuthRedirectExternalAuthority(y)).ToArray();
		}
		
		
		public static object Box_AuthRedirectExternalAuthority(AuthRedirectExternalAuthority x) {
			return new object[] {
				Box_string(x.uri),
				Box_string(x.sessionKey),
			};
		}
		
		
		public static object Box_AuthRedirectExternalAuthority(AuthRedirectExternalAuthority[] x) {
			return x.Select(y => Box_AuthRedirectExternalAuthority(y)).ToArray();
		}
		/// <summary>
		/// Here sessionKey sits at index 0 and result at 1, whereas AuthRedirectExternalAuthority
		/// keeps its sessionKey at index 1.
		/// </summary>
		public static void Unbox(out AuthExternalAuthorityResponse x, IDecoded o) {
			x = new AuthExternalAuthorityResponse();
			
			var content = o.UnboxArray();
			Unbox_string(out x.sessionKey, content[0]);
			Unbox_string(out x.result, content[1]);
		}

		
		
		
		/// <summary>
		/// Array form where each element must be a two-element array of session key and result.
		/// </summary>
		public static void Unbox(out AuthExternalAuthorityResponse[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new AuthExternalAuthorityResponse[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				Unbox_AuthExternalAuthorityResponse(out x[i], content[i]);
			}
		}

		

		
		
		public static void Unbox_AuthExternalAuthorityResponse(out AuthExternalAuthorityResponse x, IDecoded o) {
			x = new AuthExternalAuthorityResponse();
			
			var content = o.UnboxArray();
			Unbox_string(out x.sessionKey, content[0]);
			Unbox_string(out x.result, content[1]);
		}

		

		
		
		public static void Unbox_AuthExternalAuthorityResponse(out AuthExternalAuthorityResponse[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new AuthExternalAuthorityResponse[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				Unbox_AuthExternalAuthorityResponse(out x[i], content[i]);
			}
		}
		
		
		public static object Box(AuthExternalAuthorityResponse x) {
			return new object[] {
				Box_string(x.sessionKey),
				Box_string(x.result),
			};
		}
		
		
		public static object Box(AuthExternalAuthorityResponse[] x) {
			return x.Select(y => Box_AuthExternalAuthorityResponse(y)).ToArray();
		}
		
		
		public static object Box_AuthExternalAuthorityResponse(AuthExternalAuthorityResponse x) {
			return new object[] {
				Box_string(x.sessionKey),
				Box_string(x.result),
			};
		}
		
		
		public static object Box_AuthExternalAuthorityResponse(AuthExternalAuthorityResponse[] x) {
			return x.Select(y => Box_AuthExternalAuthorityResponse(y)).ToArray();
		}
		/// <summary>
		/// The why field is decoded by Unbox_ExternalAuthenticationErrorCode from position 0 of a
		/// one-element array.
		/// </summary>
		public static void Unbox(out AuthExternalAuthenticationFailed x, IDecoded o) {
			x = new AuthExternalAuthenticationFailed();
			
			var content = o.UnboxArray();
			Unbox_ExternalAuthenticationErrorCode(out x.why, content[0]);
		}

		
		
		
		public static void Unbox(out AuthExternalAuthenticationFailed[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new AuthExternalAuthenticationFailed[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				Unbox_AuthExternalAuthenticationFailed(out x[i], content[i]);
			}
		}

		

		
		
		public static void Unbox_AuthExternalAuthenticationFailed(out AuthExternalAuthenticationFailed x, IDecoded o) {
			x = new AuthExternalAuthenticationFailed();
			
			var content = o.UnboxArray();
			Unbox_ExternalAuthenticationErrorCode(out x.why, content[0]);
		}

		

		
		
		public static void Unbox_AuthExternalAuthenticationFailed(out AuthExternalAuthenticationFailed[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new AuthExternalAuthenticationFailed[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				Unbox_AuthExternalAuthenticationFailed(out x[i], content[i]);
			}
		}
		
		
		/// <summary>
		/// Wraps the error code in a one-element array so it matches the index-0 read in the
		/// decoders.
		/// </summary>
		public static object Box(AuthExternalAuthenticationFailed x) {
			return new object[] {
				Box_ExternalAuthenticationErrorCode(x.why),
			};
		}
		
		
		public static object Box(AuthExternalAuthenticationFailed[] x) {
			return x.Select(y => Box_AuthExternalAuthenticationFailed(y)).ToArray();
		}
		
		
		public static object Box_AuthExternalAuthenticationFailed(AuthExternalAuthenticationFailed x) {
			return new object[] {
				Box_ExternalAuthenticationErrorCode(x.why),
			};
		}
		
		
		public static object Box_AuthExternalAuthenticationFailed(AuthExternalAuthenticationFailed[] x) {
			return x.Select(y => Box_AuthExternalAuthenticationFailed(y)).ToArray();
		}
		/// <summary>
		/// Decodes type at position 0 with Unbox_NewTokenRequestTypeKind and the persistent token
		/// at position 1 as a string.
		/// </summary>
		public static void Unbox(out AuthNewToken x, IDecoded o) {
			x = new AuthNewToken();
			
			var content = o.UnboxArray();
			Unbox_NewTokenRequestTypeKind(out x.type, content[0]);
			Unbox_string(out x.persistentToken, content[1]);
		}

		
		
		
		public static void Unbox(out AuthNewToken[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new AuthNewToken[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				Unbox_AuthNewToken(out x[i], content[i]);
			}
		}

		

		
		
		public static void Unbox_AuthNewToken(out AuthNewToken x, IDecoded o) {
			x = new AuthNewToken();
			
			var content = o.UnboxArray();
			Unbox_NewTokenRequestTypeKind(out x.type, content[0]);
			Unbox_string(out x.persistentToken, content[1]);
		}

		

		
		
		public static void Unbox_AuthNewToken(out AuthNewToken[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new AuthNewToken[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				Unbox_AuthNewToken(out x[i], content[i]);
			}
		}
		
		
		/// <summary>
		/// Boxing a record gives [boxed type, boxed token], which the AuthNewToken decoders read
		/// back at indices 0 and 1.
		/// </summary>
		public static object Box(AuthNewToken x) {
			return new object[] {
				Box_NewTokenRequestTypeKind(x.type),
				Box_string(x.persistentToken),
			};
		}
		
		
		public static object Box(AuthNewToken[] x) {
			return x.Select(y => Box_AuthNewToken(y)).ToArray();
		}
		
		
		public static object Box_AuthNewToken(AuthNewToken x) {
			return new object[] {
				Box_NewTokenRequestTypeKind(x.type),
				Box_string(x.persistentToken),
			};
		}
		
		
		public static object Box_AuthNewToken(AuthNewToken[] x) {
			return x.Select(y => Box_AuthNewToken(y)).ToArray();
		}
		/// <summary>
		/// The largest record here has eight positional fields: strings, a device-kind value, two
		/// uints, a bool and a nested DeviceInformation. Each index from 0 to 7 is read exactly
		/// once.
		/// </summary>
		public static void Unbox(out AuthRequestVolatileToken x, IDecoded o) {
			x = new AuthRequestVolatileToken();
			
			var content = o.UnboxArray();
			Unbox_string(out x.persistentToken, content[0]);
			Unbox_string(out x.deviceType, content[1]);
			Unbox_AuthenticationDeviceKind(out x.deviceKind, content[2]);
			Unbox_uint(out x.worldHint, content[3]);
			Unbox_uint(out x.clientVersion, content[4]);
			Unbox_string(out x.nonce, content[5]);
			// Position 6 must decode as a bool and position 7 as a DeviceInformation tree, and
			// inserting a field anywhere earlier would shift both of these indices.
			Unbox_bool(out x.isUpdateToc, content[6]);
			Unbox_DeviceInformation(out x.deviceInformation, content[7]);
		}

		
		
		
		/// <summary>
		/// Decodes a batch of requests, where each element must itself be the eight-element array
		/// the single-record decoder expects.
		/// </summary>
		public static void Unbox(out AuthRequestVolatileToken[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new AuthRequestVolatileToken[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				Unbox_AuthRequestVolatileToken(out x[i], content[i]);
			}
		}

		

		
		
		public static void Unbox_AuthRequestVolatileToken(out AuthRequestVolatileToken x, IDecoded o) {
			x = new AuthRequestVolatileToken();
			
			var content = o.UnboxArray();
			Unbox_string(out x.persistentToken, content[0]);
			Unbox_string(out x.deviceType, content[1]);
			Unbox_AuthenticationDeviceKind(out x.deviceKind, content[2]);
			Unbox_uint(out x.worldHint, content[3]);
			Unbox_uint(out x.clientVersion, content[4]);
			Unbox_string(out x.nonce, content[5]);
			Unbox_bool(out x.isUpdateToc, content[6]);
			Unbox_DeviceInformation(out x.deviceInformation, content[7]);
		}

		

		
		
		public static void Unbox_AuthRequestVolatileToken(out AuthRequestVolatileToken[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new AuthRequestVolatileToken[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				Unbox_AuthRequestVolatileToken(out x[i], content[i]);
			}
		}
		
		
		/// <summary>
		/// Emits the eight fields in the order the decoders read them. Note that worldHint precedes
		/// clientVersion here, whereas AuthCreateAccount puts clientVersion first.
		/// </summary>
		public static object Box(AuthRequestVolatileToken x) {
			return new object[] {
				Box_string(x.persistentToken),
				Box_string(x.deviceType),
				Box_AuthenticationDeviceKind(x.deviceKind),
				Box_uint(x.worldHint),
				Box_uint(x.clientVersion),
				Box_string(x.nonce),
				Box_bool(x.isUpdateToc),
				Box_DeviceInformation(x.deviceInformation),
			};
		}
		
		
		public static object Box(AuthRequestVolatileToken[] x) {
			return x.Select(y => Box_AuthRequestVolatileToken(y)).ToArray();
		}
		
		
		public static object Box_AuthRequestVolatileToken(AuthRequestVolatileToken x) {
			return new object[] {
				Box_string(x.persistentToken),
				Box_string(x.deviceType),
				Box_AuthenticationDeviceKind(x.deviceKind),
				Box_uint(x.worldHint),
				Box_uint(x.clientVersion),
				Box_string(x.nonce),
				Box_bool(x.isUpdateToc),
				Box_DeviceInformation(x.deviceInformation),
			};
		}
		
		
		public static object Box_AuthRequestVolatileToken(AuthRequestVolatileToken[] x) {
			return x.Select(y => Box_AuthRequestVolatileToken(y)).ToArray();
		}
		/// <summary>
		/// Failure record carrying one SelectAccountErrorCode at position 0, decoded by
		/// Unbox_SelectAccountErrorCode.
		/// </summary>
		public static void Unbox(out AuthIssueVolatileTokenFailed x, IDecoded o) {
			x = new AuthIssueVolatileTokenFailed();
			
			var content = o.UnboxArray();
			Unbox_SelectAccountErrorCode(out x.why, content[0]);
		}

		
		
		
		public static void Unbox(out AuthIssueVolatileTokenFailed[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new AuthIssueVolatileTokenFailed[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				Unbox_AuthIssueVolatileTokenFailed(out x[i], content[i]);
			}
		}

		

		
		
		public static void Unbox_AuthIssueVolatileTokenFailed(out AuthIssueVolatileTokenFailed x, IDecoded o) {
			x = new AuthIssueVolatileTokenFailed();
			
			var content = o.UnboxArray();
			Unbox_SelectAccountErrorCode(out x.why, content[0]);
		}

		

		
		
		public static void Unbox_AuthIssueVolatileTokenFailed(out AuthIssueVolatileTokenFailed[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new AuthIssueVolatileTokenFailed[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				Unbox_AuthIssueVolatileTokenFailed(out x[i], content[i]);
			}
		}
		
		
		public static object Box(AuthIssueVolatileTokenFailed x) {
			return new object[] {
				Box_SelectAccountErrorCode(x.why),
			};
		}
		
		
		public static object Box(AuthIssueVolatileTokenFailed[] x) {
			return x.Select(y => Box_AuthIssueVolatileTokenFailed(y)).ToArray();
		}
		
		
		public static object Box_AuthIssueVolatileTokenFailed(AuthIssueVolatileTokenFailed x) {
			return new object[] {
				Box_SelectAccountErrorCode(x.why),
			};
		}
		
		
		public static object Box_AuthIssueVolatileTokenFailed(AuthIssueVolatileTokenFailed[] x) {
			return x.Select(y => Box_AuthIssueVolatileTokenFailed(y)).ToArray();
		}
		/// <summary>
		/// Decodes token, host, port and account id from positions 0 to 3. The port goes through
		/// Unbox_uint and the account id through Unbox_ulong, so those positions must hold values
		/// those helpers accept.
		/// </summary>
		public static void Unbox(out AuthResponseVolatileToken x, IDecoded o) {
			x = new AuthResponseVolatileToken();
			
			var content = o.UnboxArray();
			Unbox_string(out x.volatileToken, content[0]);
			Unbox_string(out x.gameHost, content[1]);
			Unbox_uint(out x.gamePort, content[2]);
			Unbox_ulong(out x.accountUID, content[3]);
		}

		
		
		
		public static void Unbox(out AuthResponseVolatileToken[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new AuthResponseVolatileToken[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				Unbox_AuthResponseVolatileToken(out x[i], content[i]);
			}
		}

		

		
		
		public static void Unbox_AuthResponseVolatileToken(out AuthResponseVolatileToken x, IDecoded o) {
			x = new AuthResponseVolatileToken();
			
			var content = o.UnboxArray();
			Unbox_string(out x.volatileToken, content[0]);
			Unbox_string(out x.gameHost, content[1]);
			Unbox_uint(out x.gamePort, content[2]);
			Unbox_ulong(out x.accountUID, content[3]);
		}

		

		
		
		public static void Unbox_AuthResponseVolatileToken(out AuthResponseVolatileToken[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new AuthResponseVolatileToken[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				Unbox_AuthResponseVolatileToken(out x[i], content[i]);
			}
		}
		
		
		/// <summary>
		/// Boxes gamePort with Box_uint and accountUID with Box_ulong, matching the helpers the
		/// decoders use at indices 2 and 3.
		/// </summary>
		public static object Box(AuthResponseVolatileToken x) {
			return new object[] {
				Box_string(x.volatileToken),
				Box_string(x.gameHost),
				Box_uint(x.gamePort),
				Box_ulong(x.accountUID),
			};
		}
		
		
		public static object Box(AuthResponseVolatileToken[] x) {
			return x.Select(y => Box_AuthResponseVolatileToken(y)).ToArray();
		}
		
		
		public static object Box_AuthResponseVolatileToken(AuthResponseVolatileToken x) {
			return new object[] {
				Box_string(x.volatileToken),
				Box_string(x.gameHost),
				Box_uint(x.gamePort),
				Box_ulong(x.accountUID),
			};
		}
		
		
		public static object Box_AuthResponseVolatileToken(AuthResponseVolatileToken[] x) {
			return x.Select(y => Box_AuthResponseVolatileToken(y)).ToArray();
		}
		/// <summary>
		/// Primitive decoders read the value directly from the IDecoded node with no enclosing
		/// array, unlike the record decoders above.
		/// </summary>
		public static void Unbox(out short x, IDecoded o) {
			x = o.UnboxShort();
		}

		
		
		
		/// <summary>
		/// Decodes the outer node as an array and reads each element with UnboxShort directly
		/// rather than through Unbox_short, which gives the same values.
		/// </summary>
		public static void Unbox(out short[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new short[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				x[i] = content[i].UnboxShort();
			}
		}

		

		
		
		public static void Unbox_short(out short x, IDecoded o) {
			x = o.UnboxShort();
		}

		

		
		
		public static void Unbox_short(out short[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new short[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				x[i] = content[i].UnboxShort();
			}
		}
		
		
		/// <summary>
		/// Returning the short as object boxes it as a short, not as a widened int.
		/// </summary>
		public static object Box(short x) {
			return x;
		}
		
		
		/// <summary>
		/// Cast&lt;object&gt; boxes each element, because a short[] cannot be used as an object[]
		/// directly. ToArray then yields an object[] with one boxed short per element, so [1, 2]
		/// becomes an object[] holding two boxed shorts.
		/// </summary>
		public static object Box(short[] x) {
			return x.Cast<object>().ToArray();
		}
		
		
		public static object Box_short(short x) {
			return x;
		}
		
		
		public static object Box_short(short[] x) {
			return x.Cast<object>().ToArray();
		}
		/// <summary>
		/// These sbyte decoders mirror the short ones, using UnboxSByte for the scalar and for each
		/// array element.
		/// </summary>
		public static void Unbox(out sbyte x, IDecoded o) {
			x = o.UnboxSByte();
		}

		
		
		
		public static void Unbox(out sbyte[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new sbyte[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				x[i] = content[i].UnboxSByte();
			}
		}

		

		
		
		public static void Unbox_sbyte(out sbyte x, IDecoded o) {
			x = o.UnboxSByte();
		}

		

		
		
		public static void Unbox_sbyte(out sbyte[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new sbyte[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				x[i] = content[i].UnboxSByte();
			}
		}
		
		
		/// <summary>
		/// Boxing keeps the value's signed 8-bit type in the object form.
		/// </summary>
		public static object Box(sbyte x) {
			return x;
		}
		
		
		/// <summary>
		/// Like the short[] form, each sbyte is boxed individually into a new object[].
		/// </summary>
		public static object Box(sbyte[] x) {
			return x.Cast<object>().ToArray();
		}
		
		
		public static object Box_sbyte(sbyte x) {
			return x;
		}
		
		
		public static object Box_sbyte(sbyte[] x) {
			return x.Cast<object>().ToArray();
		}
		/// <summary>
		/// Reads a string with UnboxString and returns it as is; the string fields of the records
		/// above are decoded through the equivalent Unbox_string.
		/// </summary>
		public static void Unbox(out string x, IDecoded o) {
			x = o.UnboxString();
		}

		
		
		
		public static void Unbox(out string[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new string[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				x[i] = content[i].UnboxString();
			}
		}

		

		
		
		public static void Unbox_string(out string x, IDecoded o) {
			x = o.UnboxString();
		}

		

		
		
		public static void Unbox_string(out string[] x, IDecoded o) {
			var content = o.UnboxArray();
			x = new string[content.Length];
			for (var i = 0; i < content.Length; ++i) {
				x[i] = content[i].UnboxString();
			}
		}
		
		
		/// <summary>
		/// A string is already a reference type, so it is returned unchanged without boxing, and a
		/// null string stays null.
		/// </summary>
		public static object Box(string x) {
			return x;
		}
		
		
		/// <summary>
		/// For a string[], Cast&lt;object&gt; needs no per-element conversion, but ToArray still
		/// produces a new object[] rather than handing back the string array itself.
		/// </summary>
		public static object Box(string[] x) {
			return x.Cast<object>().ToArray();
		}
		
		
		public static object Box_string(string x) {
			return x;
		}
		
		
		public static object Box_string(string[] x) {
			return x.Cast<object>().ToArray();
		}
		/// <summary>
		/// Scalar ulong decoder that reads straight from the node with UnboxULong, like the other
		/// primitive decoders.
		/// </summary>
		public static void Unbox(out ulong x, IDecoded o) {
			x = o.UnboxULong();
		}
	}
}
