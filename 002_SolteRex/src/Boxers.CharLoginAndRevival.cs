/*
 * Converts message objects about character login and logout, ejection, ping, a player flag, death
 * notices and revival to a generic boxed form, and back from an IDecoded tree. For each message
 * type, Box and Box_Type write the fields into a new object[] in a fixed order. Unbox and
 * Unbox_Type call UnboxArray on the decoded node and read the fields back from the same positions.
 * Array overloads work element by element, so a boxed array is an object[] of per-element
 * object[]s, and decoding one gives a new array of the same length. The positional layout is the
 * only contract between the two directions, so adding, removing or reordering a field means
 * changing the boxers and both unboxers of that type together.
 */
using System.Linq;
using SolteRex;

namespace SolteRex {
	/// <summary>
	/// Boxing/unboxing methods for network classes.
	/// </summary>
	public static partial class Boxers {

		/// <summary>
		/// Boxes each element in order through the Box_GmsvCharDeleteRep overload taking one
		/// element, so the result is an object[] with one boxed entry per element. An empty array
		/// gives an empty object[], and a null array makes Enumerable.Select throw
		/// ArgumentNullException.
		/// </summary>
		public static object Box_GmsvCharDeleteRep(GmsvCharDeleteRep[] x) {
			return x.Select(y => Box_GmsvCharDeleteRep(y)).ToArray();
		}

		/// <summary>
		/// Creates a fresh instance, then fills m_uid from position 0 of the decoded elements, the
		/// slot Box(GmsvCharLogin) writes the uid to. Because the value is filled through an out
		/// argument, m_uid has to stay a field; C# does not accept a property there. An empty
		/// decoded array makes y[0] throw IndexOutOfRangeException, and extra trailing elements are
		/// ignored.
		/// </summary>
		public static void Unbox(out GmsvCharLogin x, IDecoded o) {
			x = new GmsvCharLogin();
			IDecoded[] y = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.m_uid, y[0]);
		}

		/// <summary>
		/// The number of elements in the outer decoded node sets the result length, and each
		/// element is decoded by Unbox_GmsvCharLogin. For example, a node with two elements, each
		/// wrapping one uid, yields a GmsvCharLogin[2], and an empty node yields an empty array.
		/// </summary>
		public static void Unbox(out GmsvCharLogin[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvCharLogin[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvCharLogin(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// Same steps and layout as Unbox(out GmsvCharLogin, ...). The array decoders call this
		/// name, so both bodies must be edited together or single and array decoding will disagree.
		/// </summary>
		public static void Unbox_GmsvCharLogin(out GmsvCharLogin x, IDecoded o) {
			x = new GmsvCharLogin();
			IDecoded[] y = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.m_uid, y[0]);
		}

		public static void Unbox_GmsvCharLogin(out GmsvCharLogin[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvCharLogin[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvCharLogin(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// Writes the single field as a one-element object[]; the index of each entry here is the
		/// index both unboxers read.
		/// </summary>
		public static object Box(GmsvCharLogin x) {
			return new object[] {
				Boxers.Box_CharacterUID(x.m_uid),
			};
		}

		/// <summary>
		/// Each element becomes its own object[]. Two logins therefore box to an object[2] whose
		/// items are each an object[1] holding a boxed uid, which is the nesting the array unboxers
		/// expect.
		/// </summary>
		public static object Box(GmsvCharLogin[] x) {
			return x.Select(y => Box_GmsvCharLogin(y)).ToArray();
		}

		/// <summary>
		/// Same one-slot layout as Box(GmsvCharLogin); the array boxers call this name.
		/// </summary>
		public static object Box_GmsvCharLogin(GmsvCharLogin x) {
			return new object[] {
				Boxers.Box_CharacterUID(x.m_uid),
			};
		}

		public static object Box_GmsvCharLogin(GmsvCharLogin[] x) {
			return x.Select(y => Box_GmsvCharLogin(y)).ToArray();
		}

		/// <summary>
		/// Reads four positions in the order Box(GmsvCharLoginRep) writes them: 0 uid, 1 class, 2
		/// invitation code, 3 success flag. A decoded array with fewer than four elements throws
		/// IndexOutOfRangeException at the first missing index.
		/// </summary>
		public static void Unbox(out GmsvCharLoginRep x, IDecoded o) {
			x = new GmsvCharLoginRep();
			IDecoded[] y = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.m_uid, y[0]);
			Boxers.Unbox_e_Class(out x.m_class, y[1]);
			Boxers.Unbox_InvitationCode(out x.m_invitationCode, y[2]);
			Boxers.Unbox_bool(out x.m_success, y[3]);
		}

		/// <summary>
		/// Decodes each outer element as a four-slot GmsvCharLoginRep through
		/// Unbox_GmsvCharLoginRep. A malformed element partway through stops the loop with an
		/// exception, so no array is returned for the whole call.
		/// </summary>
		public static void Unbox(out GmsvCharLoginRep[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvCharLoginRep[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvCharLoginRep(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// Identical to Unbox(out GmsvCharLoginRep, ...) and used by both array decoders; keep the
		/// four indices matching the boxers.
		/// </summary>
		public static void Unbox_GmsvCharLoginRep(out GmsvCharLoginRep x, IDecoded o) {
			x = new GmsvCharLoginRep();
			IDecoded[] y = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.m_uid, y[0]);
			Boxers.Unbox_e_Class(out x.m_class, y[1]);
			Boxers.Unbox_InvitationCode(out x.m_invitationCode, y[2]);
			Boxers.Unbox_bool(out x.m_success, y[3]);
		}

		public static void Unbox_GmsvCharLoginRep(out GmsvCharLoginRep[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvCharLoginRep[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvCharLoginRep(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// Position matters here. Swapping two entries without changing both unboxers would, for
		/// example, hand the class value to Unbox_CharacterUID at index 0.
		/// </summary>
		public static object Box(GmsvCharLoginRep x) {
			return new object[] {
				Boxers.Box_CharacterUID(x.m_uid),
				Boxers.Box_e_Class(x.m_class),
				Boxers.Box_InvitationCode(x.m_invitationCode),
				Boxers.Box_bool(x.m_success),
			};
		}

		/// <summary>
		/// Yields an object[] with one four-slot object[] per element.
		/// </summary>
		public static object Box(GmsvCharLoginRep[] x) {
			return x.Select(y => Box_GmsvCharLoginRep(y)).ToArray();
		}

		/// <summary>
		/// Same four-slot order as Box(GmsvCharLoginRep); the two array boxers reach this overload.
		/// </summary>
		public static object Box_GmsvCharLoginRep(GmsvCharLoginRep x) {
			return new object[] {
				Boxers.Box_CharacterUID(x.m_uid),
				Boxers.Box_e_Class(x.m_class),
				Boxers.Box_InvitationCode(x.m_invitationCode),
				Boxers.Box_bool(x.m_success),
			};
		}

		public static object Box_GmsvCharLoginRep(GmsvCharLoginRep[] x) {
			return x.Select(y => Box_GmsvCharLoginRep(y)).ToArray();
		}

		/// <summary>
		/// Same one-slot uid layout as GmsvCharLogin, but decoded by separate methods, so each type
		/// has to be kept in step with its own boxer.
		/// </summary>
		public static void Unbox(out GmsvCharLogout x, IDecoded o) {
			x = new GmsvCharLogout();
			IDecoded[] y = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.m_uid, y[0]);
		}

		public static void Unbox(out GmsvCharLogout[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvCharLogout[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvCharLogout(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// Duplicate of Unbox(out GmsvCharLogout, ...); the array decoders call this name.
		/// </summary>
		public static void Unbox_GmsvCharLogout(out GmsvCharLogout x, IDecoded o) {
			x = new GmsvCharLogout();
			IDecoded[] y = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.m_uid, y[0]);
		}

		public static void Unbox_GmsvCharLogout(out GmsvCharLogout[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvCharLogout[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvCharLogout(out x[i], ys[i]);
			}
		}

		public static object Box(GmsvCharLogout x) {
			return new object[] {
				Boxers.Box_CharacterUID(x.m_uid),
			};
		}

		/// <summary>
		/// Two logouts box to an object[2] of one-element arrays, each holding a boxed uid.
		/// </summary>
		public static object Box(GmsvCharLogout[] x) {
			return x.Select(y => Box_GmsvCharLogout(y)).ToArray();
		}

		public static object Box_GmsvCharLogout(GmsvCharLogout x) {
			return new object[] {
				Boxers.Box_CharacterUID(x.m_uid),
			};
		}

		public static object Box_GmsvCharLogout(GmsvCharLogout[] x) {
			return x.Select(y => Box_GmsvCharLogout(y)).ToArray();
		}

		/// <summary>
		/// Two slots: index 0 is the uid and index 1 the logout result, matching
		/// Box(GmsvCharLogoutRep).
		/// </summary>
		public static void Unbox(out GmsvCharLogoutRep x, IDecoded o) {
			x = new GmsvCharLogoutRep();
			IDecoded[] y = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.m_uid, y[0]);
			Boxers.Unbox_e_LogoutResult(out x.m_result, y[1]);
		}

		public static void Unbox(out GmsvCharLogoutRep[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvCharLogoutRep[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvCharLogoutRep(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// Must keep the same two indices as Unbox(out GmsvCharLogoutRep, ...), since the array
		/// decoders use this one.
		/// </summary>
		public static void Unbox_GmsvCharLogoutRep(out GmsvCharLogoutRep x, IDecoded o) {
			x = new GmsvCharLogoutRep();
			IDecoded[] y = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.m_uid, y[0]);
			Boxers.Unbox_e_LogoutResult(out x.m_result, y[1]);
		}

		public static void Unbox_GmsvCharLogoutRep(out GmsvCharLogoutRep[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvCharLogoutRep[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvCharLogoutRep(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// Writes the uid first and the result second; the unboxers depend on this order.
		/// </summary>
		public static object Box(GmsvCharLogoutRep x) {
			return new object[] {
				Boxers.Box_CharacterUID(x.m_uid),
				Boxers.Box_e_LogoutResult(x.m_result),
			};
		}

		public static object Box(GmsvCharLogoutRep[] x) {
			return x.Select(y => Box_GmsvCharLogoutRep(y)).ToArray();
		}

		public static object Box_GmsvCharLogoutRep(GmsvCharLogoutRep x) {
			return new object[] {
				Boxers.Box_CharacterUID(x.m_uid),
				Boxers.Box_e_LogoutResult(x.m_result),
			};
		}

		public static object Box_GmsvCharLogoutRep(GmsvCharLogoutRep[] x) {
			return x.Select(y => Box_GmsvCharLogoutRep(y)).ToArray();
		}

		/// <summary>
		/// Reads the uid from slot 0 and the eject kind from slot 1. This type's fields are named
		/// uid and kind, not with the m_ prefix used by most others here.
		/// </summary>
		public static void Unbox(out GmsvCharEjected x, IDecoded o) {
			x = new GmsvCharEjected();
			IDecoded[] y = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.uid, y[0]);
			Boxers.Unbox_e_PlayerEjectKind(out x.kind, y[1]);
		}

		public static void Unbox(out GmsvCharEjected[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvCharEjected[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvCharEjected(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// Same two-slot reads as Unbox(out GmsvCharEjected, ...), used by the array decoders.
		/// </summary>
		public static void Unbox_GmsvCharEjected(out GmsvCharEjected x, IDecoded o) {
			x = new GmsvCharEjected();
			IDecoded[] y = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.uid, y[0]);
			Boxers.Unbox_e_PlayerEjectKind(out x.kind, y[1]);
		}

		public static void Unbox_GmsvCharEjected(out GmsvCharEjected[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvCharEjected[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvCharEjected(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// Uid first, kind second, mirroring the indices the unboxers read.
		/// </summary>
		public static object Box(GmsvCharEjected x) {
			return new object[] {
				Boxers.Box_CharacterUID(x.uid),
				Boxers.Box_e_PlayerEjectKind(x.kind),
			};
		}

		public static object Box(GmsvCharEjected[] x) {
			return x.Select(y => Box_GmsvCharEjected(y)).ToArray();
		}

		public static object Box_GmsvCharEjected(GmsvCharEjected x) {
			return new object[] {
				Boxers.Box_CharacterUID(x.uid),
				Boxers.Box_e_PlayerEjectKind(x.kind),
			};
		}

		public static object Box_GmsvCharEjected(GmsvCharEjected[] x) {
			return x.Select(y => Box_GmsvCharEjected(y)).ToArray();
		}

		/// <summary>
		/// A ping has no fields. A default instance is created and no element is indexed, so the
		/// number of decoded elements does not matter to this method.
		/// </summary>
		public static void Unbox(out GmsvPingRequest x, IDecoded o) {
			x = new GmsvPingRequest();
			IDecoded[] y = o.UnboxArray();
		}

		public static void Unbox(out GmsvPingRequest[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvPingRequest[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvPingRequest(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// Same as Unbox(out GmsvPingRequest, ...); the array decoders use this name.
		/// </summary>
		public static void Unbox_GmsvPingRequest(out GmsvPingRequest x, IDecoded o) {
			x = new GmsvPingRequest();
			IDecoded[] y = o.UnboxArray();
		}

		public static void Unbox_GmsvPingRequest(out GmsvPingRequest[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvPingRequest[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvPingRequest(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// Boxes to an empty object[], the counterpart of unboxers that read no positions. An array
		/// of three pings therefore boxes to an object[3] of empty arrays.
		/// </summary>
		public static object Box(GmsvPingRequest x) {
			return new object[] {
			};
		}

		public static object Box(GmsvPingRequest[] x) {
			return x.Select(y => Box_GmsvPingRequest(y)).ToArray();
		}

		public static object Box_GmsvPingRequest(GmsvPingRequest x) {
			return new object[] {
			};
		}

		public static object Box_GmsvPingRequest(GmsvPingRequest[] x) {
			return x.Select(y => Box_GmsvPingRequest(y)).ToArray();
		}

		/// <summary>
		/// Like the ping request, this creates a default instance and reads no position from the
		/// decoded elements.
		/// </summary>
		public static void Unbox(out GmsvPingResponse x, IDecoded o) {
			x = new GmsvPingResponse();
			IDecoded[] y = o.UnboxArray();
		}

		public static void Unbox(out GmsvPingResponse[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvPingResponse[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvPingResponse(out x[i], ys[i]);
			}
		}

		public static void Unbox_GmsvPingResponse(out GmsvPingResponse x, IDecoded o) {
			x = new GmsvPingResponse();
			IDecoded[] y = o.UnboxArray();
		}

		public static void Unbox_GmsvPingResponse(out GmsvPingResponse[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvPingResponse[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvPingResponse(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// Also an empty object[]; request and response have the same boxed shape, so only the
		/// caller's choice of unboxer tells them apart.
		/// </summary>
		public static object Box(GmsvPingResponse x) {
			return new object[] {
			};
		}

		public static object Box(GmsvPingResponse[] x) {
			return x.Select(y => Box_GmsvPingResponse(y)).ToArray();
		}

		public static object Box_GmsvPingResponse(GmsvPingResponse x) {
			return new object[] {
			};
		}

		public static object Box_GmsvPingResponse(GmsvPingResponse[] x) {
			return x.Select(y => Box_GmsvPingResponse(y)).ToArray();
		}

		/// <summary>
		/// Slot 0 holds the whole flag value, decoded by Unbox_ulong into playerFlag.
		/// </summary>
		public static void Unbox(out GmsvPlayerFlagNotify x, IDecoded o) {
			x = new GmsvPlayerFlagNotify();
			IDecoded[] y = o.UnboxArray();
			Boxers.Unbox_ulong(out x.playerFlag, y[0]);
		}

		public static void Unbox(out GmsvPlayerFlagNotify[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvPlayerFlagNotify[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvPlayerFlagNotify(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// Same single-slot read as Unbox(out GmsvPlayerFlagNotify, ...), reached from the array
		/// decoders.
		/// </summary>
		public static void Unbox_GmsvPlayerFlagNotify(out GmsvPlayerFlagNotify x, IDecoded o) {
			x = new GmsvPlayerFlagNotify();
			IDecoded[] y = o.UnboxArray();
			Boxers.Unbox_ulong(out x.playerFlag, y[0]);
		}

		public static void Unbox_GmsvPlayerFlagNotify(out GmsvPlayerFlagNotify[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvPlayerFlagNotify[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvPlayerFlagNotify(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// One-slot array with the flag boxed by Box_ulong.
		/// </summary>
		public static object Box(GmsvPlayerFlagNotify x) {
			return new object[] {
				Boxers.Box_ulong(x.playerFlag),
			};
		}

		public static object Box(GmsvPlayerFlagNotify[] x) {
			return x.Select(y => Box_GmsvPlayerFlagNotify(y)).ToArray();
		}

		public static object Box_GmsvPlayerFlagNotify(GmsvPlayerFlagNotify x) {
			return new object[] {
				Boxers.Box_ulong(x.playerFlag),
			};
		}

		public static object Box_GmsvPlayerFlagNotify(GmsvPlayerFlagNotify[] x) {
			return x.Select(y => Box_GmsvPlayerFlagNotify(y)).ToArray();
		}

		/// <summary>
		/// Slot 0 is the uid and slot 1 a string read into m_deathMotions by Unbox_string. Both
		/// indices must match Box(GmsvSomeoneDiedNotify).
		/// </summary>
		public static void Unbox(out GmsvSomeoneDiedNotify x, IDecoded o) {
			x = new GmsvSomeoneDiedNotify();
			IDecoded[] y = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.m_uid, y[0]);
			Boxers.Unbox_string(out x.m_deathMotions, y[1]);
		}

		public static void Unbox(out GmsvSomeoneDiedNotify[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvSomeoneDiedNotify[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvSomeoneDiedNotify(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// Duplicate body kept for the array decoders; edit it together with Unbox(out
		/// GmsvSomeoneDiedNotify, ...).
		/// </summary>
		public static void Unbox_GmsvSomeoneDiedNotify(out GmsvSomeoneDiedNotify x, IDecoded o) {
			x = new GmsvSomeoneDiedNotify();
			IDecoded[] y = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.m_uid, y[0]);
			Boxers.Unbox_string(out x.m_deathMotions, y[1]);
		}

		public static void Unbox_GmsvSomeoneDiedNotify(out GmsvSomeoneDiedNotify[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvSomeoneDiedNotify[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvSomeoneDiedNotify(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// Uid at index 0, the death motions string at index 1.
		/// </summary>
		public static object Box(GmsvSomeoneDiedNotify x) {
			return new object[] {
				Boxers.Box_CharacterUID(x.m_uid),
				Boxers.Box_string(x.m_deathMotions),
			};
		}

		public static object Box(GmsvSomeoneDiedNotify[] x) {
			return x.Select(y => Box_GmsvSomeoneDiedNotify(y)).ToArray();
		}

		public static object Box_GmsvSomeoneDiedNotify(GmsvSomeoneDiedNotify x) {
			return new object[] {
				Boxers.Box_CharacterUID(x.m_uid),
				Boxers.Box_string(x.m_deathMotions),
			};
		}

		public static object Box_GmsvSomeoneDiedNotify(GmsvSomeoneDiedNotify[] x) {
			return x.Select(y => Box_GmsvSomeoneDiedNotify(y)).ToArray();
		}

		/// <summary>
		/// Slot 0 carries a FloorTime read into m_clock; the boxers write the same single slot.
		/// </summary>
		public static void Unbox(out GmsvOpenRevivalWindowOrAutoRevival x, IDecoded o) {
			x = new GmsvOpenRevivalWindowOrAutoRevival();
			IDecoded[] y = o.UnboxArray();
			Boxers.Unbox_FloorTime(out x.m_clock, y[0]);
		}

		public static void Unbox(out GmsvOpenRevivalWindowOrAutoRevival[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvOpenRevivalWindowOrAutoRevival[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvOpenRevivalWindowOrAutoRevival(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// Same single FloorTime read as Unbox(out GmsvOpenRevivalWindowOrAutoRevival, ...), used
		/// by the array decoders.
		/// </summary>
		public static void Unbox_GmsvOpenRevivalWindowOrAutoRevival(out GmsvOpenRevivalWindowOrAutoRevival x, IDecoded o) {
			x = new GmsvOpenRevivalWindowOrAutoRevival();
			IDecoded[] y = o.UnboxArray();
			Boxers.Unbox_FloorTime(out x.m_clock, y[0]);
		}

		public static void Unbox_GmsvOpenRevivalWindowOrAutoRevival(out GmsvOpenRevivalWindowOrAutoRevival[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvOpenRevivalWindowOrAutoRevival[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvOpenRevivalWindowOrAutoRevival(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// One slot with the clock value boxed by Box_FloorTime.
		/// </summary>
		public static object Box(GmsvOpenRevivalWindowOrAutoRevival x) {
			return new object[] {
				Boxers.Box_FloorTime(x.m_clock),
			};
		}

		public static object Box(GmsvOpenRevivalWindowOrAutoRevival[] x) {
			return x.Select(y => Box_GmsvOpenRevivalWindowOrAutoRevival(y)).ToArray();
		}

		public static object Box_GmsvOpenRevivalWindowOrAutoRevival(GmsvOpenRevivalWindowOrAutoRevival x) {
			return new object[] {
				Boxers.Box_FloorTime(x.m_clock),
			};
		}

		public static object Box_GmsvOpenRevivalWindowOrAutoRevival(GmsvOpenRevivalWindowOrAutoRevival[] x) {
			return x.Select(y => Box_GmsvOpenRevivalWindowOrAutoRevival(y)).ToArray();
		}

		/// <summary>
		/// One slot holding the revival kind, read through Unbox_e_RevivalKind into m_eRevivalKind.
		/// </summary>
		public static void Unbox(out GmsvRequestRevival x, IDecoded o) {
			x = new GmsvRequestRevival();
			IDecoded[] y = o.UnboxArray();
			Boxers.Unbox_e_RevivalKind(out x.m_eRevivalKind, y[0]);
		}

		public static void Unbox(out GmsvRequestRevival[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvRequestRevival[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvRequestRevival(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// Same single-slot read, used by both array decoders.
		/// </summary>
		public static void Unbox_GmsvRequestRevival(out GmsvRequestRevival x, IDecoded o) {
			x = new GmsvRequestRevival();
			IDecoded[] y = o.UnboxArray();
			Boxers.Unbox_e_RevivalKind(out x.m_eRevivalKind, y[0]);
		}

		public static void Unbox_GmsvRequestRevival(out GmsvRequestRevival[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvRequestRevival[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvRequestRevival(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// Writes only the revival kind; nothing else travels with this request.
		/// </summary>
		public static object Box(GmsvRequestRevival x) {
			return new object[] {
				Boxers.Box_e_RevivalKind(x.m_eRevivalKind),
			};
		}

		public static object Box(GmsvRequestRevival[] x) {
			return x.Select(y => Box_GmsvRequestRevival(y)).ToArray();
		}

		public static object Box_GmsvRequestRevival(GmsvRequestRevival x) {
			return new object[] {
				Boxers.Box_e_RevivalKind(x.m_eRevivalKind),
			};
		}

		public static object Box_GmsvRequestRevival(GmsvRequestRevival[] x) {
			return x.Select(y => Box_GmsvRequestRevival(y)).ToArray();
		}

		/// <summary>
		/// Slot 0 is a CharacterUID stored in cuid and slot 1 the revival error. The field names
		/// differ from the m_uid used by the login and logout types.
		/// </summary>
		public static void Unbox(out GmsvResponseRevival x, IDecoded o) {
			x = new GmsvResponseRevival();
			IDecoded[] y = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.cuid, y[0]);
			Boxers.Unbox_e_RevivalError(out x.error, y[1]);
		}

		public static void Unbox(out GmsvResponseRevival[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvResponseRevival[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvResponseRevival(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// Same two-slot reads as Unbox(out GmsvResponseRevival, ...), called from the array
		/// decoders.
		/// </summary>
		public static void Unbox_GmsvResponseRevival(out GmsvResponseRevival x, IDecoded o) {
			x = new GmsvResponseRevival();
			IDecoded[] y = o.UnboxArray();
			Boxers.Unbox_CharacterUID(out x.cuid, y[0]);
			Boxers.Unbox_e_RevivalError(out x.error, y[1]);
		}

		public static void Unbox_GmsvResponseRevival(out GmsvResponseRevival[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvResponseRevival[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvResponseRevival(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// Uid first, error second, in the order both unboxers read.
		/// </summary>
		public static object Box(GmsvResponseRevival x) {
			return new object[] {
				Boxers.Box_CharacterUID(x.cuid),
				Boxers.Box_e_RevivalError(x.error),
			};
		}

		public static object Box(GmsvResponseRevival[] x) {
			return x.Select(y => Box_GmsvResponseRevival(y)).ToArray();
		}

		public static object Box_GmsvResponseRevival(GmsvResponseRevival x) {
			return new object[] {
				Boxers.Box_CharacterUID(x.cuid),
				Boxers.Box_e_RevivalError(x.error),
			};
		}

		public static object Box_GmsvResponseRevival(GmsvResponseRevival[] x) {
			return x.Select(y => Box_GmsvResponseRevival(y)).ToArray();
		}

		/// <summary>
		/// The single FloorTime slot goes into limitTime. This is the same boxed shape as
		/// GmsvOpenRevivalWindowOrAutoRevival but a different field, so each type must be decoded
		/// with its own unboxer.
		/// </summary>
		public static void Unbox(out GmsvRaidOpenRevivalWindow x, IDecoded o) {
			x = new GmsvRaidOpenRevivalWindow();
			IDecoded[] y = o.UnboxArray();
			Boxers.Unbox_FloorTime(out x.limitTime, y[0]);
		}

		public static void Unbox(out GmsvRaidOpenRevivalWindow[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvRaidOpenRevivalWindow[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvRaidOpenRevivalWindow(out x[i], ys[i]);
			}
		}

		/// <summary>
		/// Duplicate of Unbox(out GmsvRaidOpenRevivalWindow, ...), reached from the array decoders.
		/// </summary>
		public static void Unbox_GmsvRaidOpenRevivalWindow(out GmsvRaidOpenRevivalWindow x, IDecoded o) {
			x = new GmsvRaidOpenRevivalWindow();
			IDecoded[] y = o.UnboxArray();
			Boxers.Unbox_FloorTime(out x.limitTime, y[0]);
		}

		public static void Unbox_GmsvRaidOpenRevivalWindow(out GmsvRaidOpenRevivalWindow[] x, IDecoded o) {
			IDecoded[] ys = o.UnboxArray();
			x = new GmsvRaidOpenRevivalWindow[ys.Length];
			for (int i = 0; i < x.Length; i++) {
				Boxers.Unbox_GmsvRaidOpenRevivalWindow(out x[i], ys[i]);
			}
		}

		public static object Box(GmsvRaidOpenRevivalWindow x) {
			return new object[] {
				Boxers.Box_FloorTime(x.limitTime),
			};
		}

		/// <summary>
		/// Boxes each element through the one-element Box_GmsvRaidOpenRevivalWindow below, giving
		/// an object[] of one-slot arrays.
		/// </summary>
		public static object Box(GmsvRaidOpenRevivalWindow[] x) {
			return x.Select(y => Box_GmsvRaidOpenRevivalWindow(y)).ToArray();
		}

		/// <summary>
		/// Same one-slot layout as Box(GmsvRaidOpenRevivalWindow), so either name produces data the
		/// unboxers above accept.
		/// </summary>
		public static object Box_GmsvRaidOpenRevivalWindow(GmsvRaidOpenRevivalWindow x) {
			return new object[] {
				Boxers.Box_FloorTime(x.limitTime),
			};
		}
	}
}
