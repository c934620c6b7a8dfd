/*
 * Converts the character list, create and delete messages to and from a positional form: each Box
 * method turns a message into an object array holding its fields in a fixed order, and each Unbox
 * method reads an IDecoded value as an array and assigns fields by index. Array variants map
 * element by element through the single-value methods. Most types have two equal forms, an
 * overloaded Box/Unbox and a named Box_X/Unbox_X. Field order is the only contract between the two
 * sides, so an encoder and its decoder must list fields in the same sequence.
 */
using System.Linq;

namespace SolteRex {
	public static partial class Boxers {
		/// <summary>
		/// Decodes a list of t_PlayerList entries: the decoded value is read as an array, the
		/// result is sized to exactly its length, and element i is decoded straight into x[i]
		/// through the out argument. An empty decoded array gives a zero-length result, not null.
		/// </summary>
		public static void Unbox(out t_PlayerList[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new t_PlayerList[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_t_PlayerList(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Decodes one entry by position: index 0 is the UID, 1 the name, 2 the level, 3 the class.
		/// At least four elements are needed, or indexing throws IndexOutOfRangeException. Any
		/// extra elements are ignored.
		/// </summary>
		public static void Unbox_t_PlayerList(out t_PlayerList x, IDecoded o) {
			x = new t_PlayerList();
			IDecoded[] a = o.UnboxArray();
			Unbox_CharacterUID(out x.m_uid, a[0]);
			Unbox_string(out x.m_name, a[1]);
			Unbox_CharacterLevel(out x.m_level, a[2]);
			Unbox_e_Class(out x.m_class, a[3]);
		}

		/// <summary>
		/// Named form of the array decoder. Its result matches the Unbox overload above element for
		/// element.
		/// </summary>
		public static void Unbox_t_PlayerList(out t_PlayerList[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new t_PlayerList[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_t_PlayerList(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Encodes an entry as a four-element array, in the order Unbox_t_PlayerList reads it: UID,
		/// name, level, class. Swapping two fields on only one side would hand, for example, the
		/// boxed name to the UID decoder.
		/// </summary>
		public static object Box(t_PlayerList x) {
			return new object[] {
				Box_CharacterUID(x.m_uid),
				Box_string(x.m_name),
				Box_CharacterLevel(x.m_level),
				Box_e_Class(x.m_class)
			};
		}

		/// <summary>
		/// Encodes each entry through Box_t_PlayerList. ToArray runs the lazy Select at once, so
		/// the result is a filled array with one inner array per entry. An empty input gives an
		/// empty array, and a null input makes Select throw ArgumentNullException.
		/// </summary>
		public static object Box(t_PlayerList[] x) {
			return x.Select(y => Box_t_PlayerList(y)).ToArray();
		}

		/// <summary>
		/// Named twin of Box(t_PlayerList). The array encoders call this one, so both must keep the
		/// same field order.
		/// </summary>
		public static object Box_t_PlayerList(t_PlayerList x) {
			return new object[] {
				Box_CharacterUID(x.m_uid),
				Box_string(x.m_name),
				Box_CharacterLevel(x.m_level),
				Box_e_Class(x.m_class)
			};
		}

		/// <summary>
		/// Named array encoder, with the same output as Box(t_PlayerList[]).
		/// </summary>
		public static object Box_t_PlayerList(t_PlayerList[] x) {
			return x.Select(y => Box_t_PlayerList(y)).ToArray();
		}

		/// <summary>
		/// The request has no fields. The decoded value is still read as an array but no position
		/// is read, so any element count gives the same default instance.
		/// </summary>
		public static void Unbox(out GmsvRequestPlayerList x, IDecoded o) {
			x = new GmsvRequestPlayerList();
			IDecoded[] a = o.UnboxArray();
		}

		/// <summary>
		/// Gives one default request per decoded element, so the result length equals the decoded
		/// array length.
		/// </summary>
		public static void Unbox(out GmsvRequestPlayerList[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvRequestPlayerList[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvRequestPlayerList(out x[i], a[i]);
			}
		}

		public static void Unbox_GmsvRequestPlayerList(out GmsvRequestPlayerList x, IDecoded o) {
			x = new GmsvRequestPlayerList();
			IDecoded[] a = o.UnboxArray();
		}

		public static void Unbox_GmsvRequestPlayerList(out GmsvRequestPlayerList[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvRequestPlayerList[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvRequestPlayerList(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Encodes the field-less request as an empty array, which the decoders read back as a
		/// default instance.
		/// </summary>
		public static object Box(GmsvRequestPlayerList x) {
			return new object[] { };
		}

		/// <summary>
		/// Gives one empty inner array per request. For example, three requests give an outer array
		/// of length 3 whose elements each have length 0.
		/// </summary>
		public static object Box(GmsvRequestPlayerList[] x) {
			return x.Select(y => Box_GmsvRequestPlayerList(y)).ToArray();
		}

		public static object Box_GmsvRequestPlayerList(GmsvRequestPlayerList x) {
			return new object[] { };
		}

		public static object Box_GmsvRequestPlayerList(GmsvRequestPlayerList[] x) {
			return x.Select(y => Box_GmsvRequestPlayerList(y)).ToArray();
		}
		
		/// <summary>
		/// Decodes the player-list reply: index 0 is the success flag and index 1 the nested list.
		/// The overload used for index 1 is chosen by the declared type of m_playerList, so the
		/// nested value goes through the t_PlayerList decoders above.
		/// </summary>
		public static void Unbox(out GmsvPlayerList x, IDecoded o) {
			x = new GmsvPlayerList();
			IDecoded[] a = o.UnboxArray();
			Unbox_bool(out x.m_success, a[0]);
			Unbox_t_PlayerList(out x.m_playerList, a[1]);
		}

		/// <summary>
		/// Decodes each element as a full reply, so every element must itself be an array of at
		/// least two elements.
		/// </summary>
		public static void Unbox(out GmsvPlayerList[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvPlayerList[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvPlayerList(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Named twin of the single reply decoder, with the same positions: flag at 0, list at 1.
		/// </summary>
		public static void Unbox_GmsvPlayerList(out GmsvPlayerList x, IDecoded o) {
			x = new GmsvPlayerList();
			IDecoded[] a = o.UnboxArray();
			Unbox_bool(out x.m_success, a[0]);
			Unbox_t_PlayerList(out x.m_playerList, a[1]);
		}

		public static void Unbox_GmsvPlayerList(out GmsvPlayerList[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvPlayerList[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvPlayerList(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Encodes the reply as [success, list]. The second element is whatever Box_t_PlayerList
		/// produces for m_playerList, so the nesting mirrors what Unbox reads at index 1.
		/// </summary>
		public static object Box(GmsvPlayerList x) {
			return new object[] {
				Box_bool(x.m_success),
				Box_t_PlayerList(x.m_playerList)
			};
		}

		public static object Box(GmsvPlayerList[] x) {
			return x.Select(y => Box_GmsvPlayerList(y)).ToArray();
		}

		/// <summary>
		/// Named twin of Box(GmsvPlayerList). The array encoders depend on it, so its order must
		/// stay success then list.
		/// </summary>
		public static object Box_GmsvPlayerList(GmsvPlayerList x) {
			return new object[] {
				Box_bool(x.m_success),
				Box_t_PlayerList(x.m_playerList)
			};
		}

		public static object Box_GmsvPlayerList(GmsvPlayerList[] x) {
			return x.Select(y => Box_GmsvPlayerList(y)).ToArray();
		}

		/// <summary>
		/// Like the list request, this message has no fields. Any decoded array gives a default
		/// instance.
		/// </summary>
		public static void Unbox(out GmsvCheckCharCreate x, IDecoded o) {
			x = new GmsvCheckCharCreate();
			IDecoded[] a = o.UnboxArray();
		}

		public static void Unbox(out GmsvCheckCharCreate[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvCheckCharCreate[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvCheckCharCreate(out x[i], a[i]);
			}
		}

		public static void Unbox_GmsvCheckCharCreate(out GmsvCheckCharCreate x, IDecoded o) {
			x = new GmsvCheckCharCreate();
			IDecoded[] a = o.UnboxArray();
		}

		public static void Unbox_GmsvCheckCharCreate(out GmsvCheckCharCreate[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvCheckCharCreate[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvCheckCharCreate(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Encodes as an empty array. Only the element count of the outer array carries meaning
		/// when these are sent as a list.
		/// </summary>
		public static object Box(GmsvCheckCharCreate x) {
			return new object[] { };
		}

		public static object Box(GmsvCheckCharCreate[] x) {
			return x.Select(y => Box_GmsvCheckCharCreate(y)).ToArray();
		}

		public static object Box_GmsvCheckCharCreate(GmsvCheckCharCreate x) {
			return new object[] { };
		}

		public static object Box_GmsvCheckCharCreate(GmsvCheckCharCreate[] x) {
			return x.Select(y => Box_GmsvCheckCharCreate(y)).ToArray();
		}

		/// <summary>
		/// Reads only the flag at index 0. A decoded array with no elements throws
		/// IndexOutOfRangeException, and elements past the first are ignored.
		/// </summary>
		public static void Unbox(out GmsvCheckCharCreateRep x, IDecoded o) {
			x = new GmsvCheckCharCreateRep();
			IDecoded[] a = o.UnboxArray();
			Unbox_bool(out x.isFirstCharacterCreate, a[0]);
		}

		public static void Unbox(out GmsvCheckCharCreateRep[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvCheckCharCreateRep[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvCheckCharCreateRep(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Named twin, with the single flag at position 0.
		/// </summary>
		public static void Unbox_GmsvCheckCharCreateRep(out GmsvCheckCharCreateRep x, IDecoded o) {
			x = new GmsvCheckCharCreateRep();
			IDecoded[] a = o.UnboxArray();
			Unbox_bool(out x.isFirstCharacterCreate, a[0]);
		}

		public static void Unbox_GmsvCheckCharCreateRep(out GmsvCheckCharCreateRep[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvCheckCharCreateRep[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvCheckCharCreateRep(out x[i], a[i]);
			}
		}

		/// <summary>
		/// One-element array holding the boxed flag. The decoders read it back from a[0].
		/// </summary>
		public static object Box(GmsvCheckCharCreateRep x) {
			return new object[] {
				Box_bool(x.isFirstCharacterCreate)
			};
		}

		public static object Box(GmsvCheckCharCreateRep[] x) {
			return x.Select(y => Box_GmsvCheckCharCreateRep(y)).ToArray();
		}

		public static object Box_GmsvCheckCharCreateRep(GmsvCheckCharCreateRep x) {
			return new object[] {
				Box_bool(x.isFirstCharacterCreate)
			};
		}

		public static object Box_GmsvCheckCharCreateRep(GmsvCheckCharCreateRep[] x) {
			return x.Select(y => Box_GmsvCheckCharCreateRep(y)).ToArray();
		}

		/// <summary>
		/// Decodes the create request from five positions: 0 slot number, 1 name, 2 class, 3 style,
		/// 4 invitation code. With only four elements, the first four fields are read and then a[4]
		/// throws.
		/// </summary>
		public static void Unbox(out GmsvCharCreate x, IDecoded o) {
			x = new GmsvCharCreate();
			IDecoded[] a = o.UnboxArray();
			Unbox_byte(out x.m_slotNo, a[0]);
			Unbox_string(out x.m_name, a[1]);
			Unbox_e_Class(out x.m_class, a[2]);
			Unbox_t_PlayerStyle(out x.m_style, a[3]);
			Unbox_InvitationCode(out x.m_invitationCode, a[4]);
		}

		public static void Unbox(out GmsvCharCreate[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvCharCreate[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvCharCreate(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Named twin of the create decoder. Its five positions must stay in step with
		/// Box_GmsvCharCreate.
		/// </summary>
		public static void Unbox_GmsvCharCreate(out GmsvCharCreate x, IDecoded o) {
			x = new GmsvCharCreate();
			IDecoded[] a = o.UnboxArray();
			Unbox_byte(out x.m_slotNo, a[0]);
			Unbox_string(out x.m_name, a[1]);
			Unbox_e_Class(out x.m_class, a[2]);
			Unbox_t_PlayerStyle(out x.m_style, a[3]);
			Unbox_InvitationCode(out x.m_invitationCode, a[4]);
		}

		public static void Unbox_GmsvCharCreate(out GmsvCharCreate[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvCharCreate[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvCharCreate(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Worked example: slot 2 with a name, class, style and code boxes to a five-element array.
		/// Element 0 is Box_byte(2) and element 4 is the boxed invitation code, and Unbox reads
		/// them back by the same indexes.
		/// </summary>
		public static object Box(GmsvCharCreate x) {
			return new object[] {
				Box_byte(x.m_slotNo),
				Box_string(x.m_name),
				Box_e_Class(x.m_class),
				Box_t_PlayerStyle(x.m_style),
				Box_InvitationCode(x.m_invitationCode)
			};
		}

		public static object Box(GmsvCharCreate[] x) {
			return x.Select(y => Box_GmsvCharCreate(y)).ToArray();
		}

		/// <summary>
		/// Named twin, used by the array encoders. Its order must match the Unbox positions 0 to 4.
		/// </summary>
		public static object Box_GmsvCharCreate(GmsvCharCreate x) {
			return new object[] {
				Box_byte(x.m_slotNo),
				Box_string(x.m_name),
				Box_e_Class(x.m_class),
				Box_t_PlayerStyle(x.m_style),
				Box_InvitationCode(x.m_invitationCode)
			};
		}

		public static object Box_GmsvCharCreate(GmsvCharCreate[] x) {
			return x.Select(y => Box_GmsvCharCreate(y)).ToArray();
		}

		/// <summary>
		/// Decodes the create reply: success flag at index 0, new character UID at index 1.
		/// </summary>
		public static void Unbox(out GmsvCharCreateRep x, IDecoded o) {
			x = new GmsvCharCreateRep();
			IDecoded[] a = o.UnboxArray();
			Unbox_bool(out x.m_success, a[0]);
			Unbox_CharacterUID(out x.m_uid, a[1]);
		}

		public static void Unbox(out GmsvCharCreateRep[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvCharCreateRep[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvCharCreateRep(out x[i], a[i]);
			}
		}

		public static void Unbox_GmsvCharCreateRep(out GmsvCharCreateRep x, IDecoded o) {
			x = new GmsvCharCreateRep();
			IDecoded[] a = o.UnboxArray();
			Unbox_bool(out x.m_success, a[0]);
			Unbox_CharacterUID(out x.m_uid, a[1]);
		}

		public static void Unbox_GmsvCharCreateRep(out GmsvCharCreateRep[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvCharCreateRep[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvCharCreateRep(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Encodes as [success, UID], the same order the reply decoders read.
		/// </summary>
		public static object Box(GmsvCharCreateRep x) {
			return new object[] {
				Box_bool(x.m_success),
				Box_CharacterUID(x.m_uid)
			};
		}

		public static object Box(GmsvCharCreateRep[] x) {
			return x.Select(y => Box_GmsvCharCreateRep(y)).ToArray();
		}

		public static object Box_GmsvCharCreateRep(GmsvCharCreateRep x) {
			return new object[] {
				Box_bool(x.m_success),
				Box_CharacterUID(x.m_uid)
			};
		}

		public static object Box_GmsvCharCreateRep(GmsvCharCreateRep[] x) {
			return x.Select(y => Box_GmsvCharCreateRep(y)).ToArray();
		}

		/// <summary>
		/// Reads the slot number byte from index 0, the only field.
		/// </summary>
		public static void Unbox(out GmsvBeginOpening x, IDecoded o) {
			x = new GmsvBeginOpening();
			IDecoded[] a = o.UnboxArray();
			Unbox_byte(out x.slotNo, a[0]);
		}

		/// <summary>
		/// Decodes one opening message per element, each needing at least one element of its own.
		/// </summary>
		public static void Unbox(out GmsvBeginOpening[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvBeginOpening[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvBeginOpening(out x[i], a[i]);
			}
		}

		public static void Unbox_GmsvBeginOpening(out GmsvBeginOpening x, IDecoded o) {
			x = new GmsvBeginOpening();
			IDecoded[] a = o.UnboxArray();
			Unbox_byte(out x.slotNo, a[0]);
		}

		public static void Unbox_GmsvBeginOpening(out GmsvBeginOpening[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvBeginOpening[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvBeginOpening(out x[i], a[i]);
			}
		}

		/// <summary>
		/// One-element array holding the boxed slot number.
		/// </summary>
		public static object Box(GmsvBeginOpening x) {
			return new object[] {
				Box_byte(x.slotNo)
			};
		}

		public static object Box(GmsvBeginOpening[] x) {
			return x.Select(y => Box_GmsvBeginOpening(y)).ToArray();
		}

		public static object Box_GmsvBeginOpening(GmsvBeginOpening x) {
			return new object[] {
				Box_byte(x.slotNo)
			};
		}

		public static object Box_GmsvBeginOpening(GmsvBeginOpening[] x) {
			return x.Select(y => Box_GmsvBeginOpening(y)).ToArray();
		}

		/// <summary>
		/// Same one-field layout as GmsvBeginOpening, with the slot number at index 0. The two
		/// messages are told apart only by which decoder is called, not by their content.
		/// </summary>
		public static void Unbox(out GmsvBeginCharacterCreate x, IDecoded o) {
			x = new GmsvBeginCharacterCreate();
			IDecoded[] a = o.UnboxArray();
			Unbox_byte(out x.slotNo, a[0]);
		}

		public static void Unbox(out GmsvBeginCharacterCreate[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvBeginCharacterCreate[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvBeginCharacterCreate(out x[i], a[i]);
			}
		}

		public static void Unbox_GmsvBeginCharacterCreate(out GmsvBeginCharacterCreate x, IDecoded o) {
			x = new GmsvBeginCharacterCreate();
			IDecoded[] a = o.UnboxArray();
			Unbox_byte(out x.slotNo, a[0]);
		}

		public static void Unbox_GmsvBeginCharacterCreate(out GmsvBeginCharacterCreate[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvBeginCharacterCreate[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvBeginCharacterCreate(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Encodes the slot number as the only element.
		/// </summary>
		public static object Box(GmsvBeginCharacterCreate x) {
			return new object[] {
				Box_byte(x.slotNo)
			};
		}

		public static object Box(GmsvBeginCharacterCreate[] x) {
			return x.Select(y => Box_GmsvBeginCharacterCreate(y)).ToArray();
		}

		public static object Box_GmsvBeginCharacterCreate(GmsvBeginCharacterCreate x) {
			return new object[] {
				Box_byte(x.slotNo)
			};
		}

		public static object Box_GmsvBeginCharacterCreate(GmsvBeginCharacterCreate[] x) {
			return x.Select(y => Box_GmsvBeginCharacterCreate(y)).ToArray();
		}

		/// <summary>
		/// Reads the character UID from index 0.
		/// </summary>
		public static void Unbox(out GmsvCheckToAllowCharDelete x, IDecoded o) {
			x = new GmsvCheckToAllowCharDelete();
			IDecoded[] a = o.UnboxArray();
			Unbox_CharacterUID(out x.cuid, a[0]);
		}

		public static void Unbox(out GmsvCheckToAllowCharDelete[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvCheckToAllowCharDelete[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvCheckToAllowCharDelete(out x[i], a[i]);
			}
		}

		public static void Unbox_GmsvCheckToAllowCharDelete(out GmsvCheckToAllowCharDelete x, IDecoded o) {
			x = new GmsvCheckToAllowCharDelete();
			IDecoded[] a = o.UnboxArray();
			Unbox_CharacterUID(out x.cuid, a[0]);
		}

		public static void Unbox_GmsvCheckToAllowCharDelete(out GmsvCheckToAllowCharDelete[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvCheckToAllowCharDelete[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvCheckToAllowCharDelete(out x[i], a[i]);
			}
		}

		/// <summary>
		/// One-element array holding the boxed UID.
		/// </summary>
		public static object Box(GmsvCheckToAllowCharDelete x) {
			return new object[] {
				Box_CharacterUID(x.cuid)
			};
		}

		public static object Box(GmsvCheckToAllowCharDelete[] x) {
			return x.Select(y => Box_GmsvCheckToAllowCharDelete(y)).ToArray();
		}

		public static object Box_GmsvCheckToAllowCharDelete(GmsvCheckToAllowCharDelete x) {
			return new object[] {
				Box_CharacterUID(x.cuid)
			};
		}

		public static object Box_GmsvCheckToAllowCharDelete(GmsvCheckToAllowCharDelete[] x) {
			return x.Select(y => Box_GmsvCheckToAllowCharDelete(y)).ToArray();
		}

		/// <summary>
		/// Decodes the check result: the result value at index 0, the UID at index 1. The status
		/// comes first here, as with the bool in the create reply, and the decoder reads by index
		/// alone.
		/// </summary>
		public static void Unbox(out GmsvResultOfCheckingToAllowCharDelete x, IDecoded o) {
			x = new GmsvResultOfCheckingToAllowCharDelete();
			IDecoded[] a = o.UnboxArray();
			Unbox_CheckingToAllowCharDeleteResult(out x.result, a[0]);
			Unbox_CharacterUID(out x.cuid, a[1]);
		}

		public static void Unbox(out GmsvResultOfCheckingToAllowCharDelete[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvResultOfCheckingToAllowCharDelete[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvResultOfCheckingToAllowCharDelete(out x[i], a[i]);
			}
		}

		public static void Unbox_GmsvResultOfCheckingToAllowCharDelete(out GmsvResultOfCheckingToAllowCharDelete x, IDecoded o) {
			x = new GmsvResultOfCheckingToAllowCharDelete();
			IDecoded[] a = o.UnboxArray();
			Unbox_CheckingToAllowCharDeleteResult(out x.result, a[0]);
			Unbox_CharacterUID(out x.cuid, a[1]);
		}

		public static void Unbox_GmsvResultOfCheckingToAllowCharDelete(out GmsvResultOfCheckingToAllowCharDelete[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvResultOfCheckingToAllowCharDelete[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvResultOfCheckingToAllowCharDelete(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Encodes result then UID, matching a[0] and a[1] in the decoders.
		/// </summary>
		public static object Box(GmsvResultOfCheckingToAllowCharDelete x) {
			return new object[] {
				Box_CheckingToAllowCharDeleteResult(x.result),
				Box_CharacterUID(x.cuid)
			};
		}

		public static object Box(GmsvResultOfCheckingToAllowCharDelete[] x) {
			return x.Select(y => Box_GmsvResultOfCheckingToAllowCharDelete(y)).ToArray();
		}

		public static object Box_GmsvResultOfCheckingToAllowCharDelete(GmsvResultOfCheckingToAllowCharDelete x) {
			return new object[] {
				Box_CheckingToAllowCharDeleteResult(x.result),
				Box_CharacterUID(x.cuid)
			};
		}

		public static object Box_GmsvResultOfCheckingToAllowCharDelete(GmsvResultOfCheckingToAllowCharDelete[] x) {
			return x.Select(y => Box_GmsvResultOfCheckingToAllowCharDelete(y)).ToArray();
		}

		/// <summary>
		/// Decodes the delete request: slot number at index 0, UID at index 1.
		/// </summary>
		public static void Unbox(out GmsvCharDelete x, IDecoded o) {
			x = new GmsvCharDelete();
			IDecoded[] a = o.UnboxArray();
			Unbox_byte(out x.m_slotNo, a[0]);
			Unbox_CharacterUID(out x.m_uid, a[1]);
		}

		public static void Unbox(out GmsvCharDelete[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvCharDelete[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvCharDelete(out x[i], a[i]);
			}
		}

		public static void Unbox_GmsvCharDelete(out GmsvCharDelete x, IDecoded o) {
			x = new GmsvCharDelete();
			IDecoded[] a = o.UnboxArray();
			Unbox_byte(out x.m_slotNo, a[0]);
			Unbox_CharacterUID(out x.m_uid, a[1]);
		}

		public static void Unbox_GmsvCharDelete(out GmsvCharDelete[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvCharDelete[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvCharDelete(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Encodes slot then UID, the same order the delete decoders read.
		/// </summary>
		public static object Box(GmsvCharDelete x) {
			return new object[] {
				Box_byte(x.m_slotNo),
				Box_CharacterUID(x.m_uid)
			};
		}

		public static object Box(GmsvCharDelete[] x) {
			return x.Select(y => Box_GmsvCharDelete(y)).ToArray();
		}

		public static object Box_GmsvCharDelete(GmsvCharDelete x) {
			return new object[] {
				Box_byte(x.m_slotNo),
				Box_CharacterUID(x.m_uid)
			};
		}

		public static object Box_GmsvCharDelete(GmsvCharDelete[] x) {
			return x.Select(y => Box_GmsvCharDelete(y)).ToArray();
		}

		/// <summary>
		/// Decodes the delete reply from three positions: success flag 0, slot number 1, UID 2. The
		/// decoded array needs at least three elements.
		/// </summary>
		public static void Unbox(out GmsvCharDeleteRep x, IDecoded o) {
			x = new GmsvCharDeleteRep();
			IDecoded[] a = o.UnboxArray();
			Unbox_bool(out x.m_success, a[0]);
			Unbox_byte(out x.m_slotNo, a[1]);
			Unbox_CharacterUID(out x.m_uid, a[2]);
		}

		public static void Unbox(out GmsvCharDeleteRep[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvCharDeleteRep[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvCharDeleteRep(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Named twin of the delete reply decoder, with the same three positions.
		/// </summary>
		public static void Unbox_GmsvCharDeleteRep(out GmsvCharDeleteRep x, IDecoded o) {
			x = new GmsvCharDeleteRep();
			IDecoded[] a = o.UnboxArray();
			Unbox_bool(out x.m_success, a[0]);
			Unbox_byte(out x.m_slotNo, a[1]);
			Unbox_CharacterUID(out x.m_uid, a[2]);
		}

		public static void Unbox_GmsvCharDeleteRep(out GmsvCharDeleteRep[] x, IDecoded o) {
			IDecoded[] a = o.UnboxArray();
			x = new GmsvCharDeleteRep[a.Length];
			for (int i = 0; i < a.Length; i++) {
				Unbox_GmsvCharDeleteRep(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Encodes success, slot and UID in that order. A reply for slot 1 gives an array whose
		/// element 1 is Box_byte(1).
		/// </summary>
		public static object Box(GmsvCharDeleteRep x) {
			return new object[] {
				Box_bool(x.m_success),
				Box_byte(x.m_slotNo),
				Box_CharacterUID(x.m_uid)
			};
		}

		/// <summary>
		/// Encodes each reply through Box_GmsvCharDeleteRep. ToArray evaluates the sequence at
		/// once.
		/// </summary>
		public static object Box(GmsvCharDeleteRep[] x) {
			return x.Select(y => Box_GmsvCharDeleteRep(y)).ToArray();
		}

		/// <summary>
		/// Named twin of Box(GmsvCharDeleteRep). The array encoder above calls it, so its field
		/// order must match the decoders.
		/// </summary>
		public static object Box_GmsvCharDeleteRep(GmsvCharDeleteRep x) {
			return new object[] {
				Box_bool(x.m_success),
				Box_byte(x.m_slotNo),
				Box_CharacterUID(x.m_uid)
			};
		}
	}
}
