/*
 * Converts wave-dungeon messages and single-value ID wrappers between typed values and a generic
 * encoded form, in both directions. Message types decode by taking an array from UnboxArray and
 * reading each field at a fixed position, and encode as an object[] that holds the fields in those
 * same positions. ID wrappers are not arrays: they decode one scalar with Unbox_uint, Unbox_ulong,
 * Unbox_string or Unbox_int, pass it to the wrapper's constructor, and encode by boxing their
 * Value. Each type has a pair of overloads, Unbox/Box and Unbox_Type/Box_Type, whose bodies match,
 * and array overloads apply the element routine to each item in order. All members are static and
 * share no state, so calls need no particular order.
 */
using System.Linq;

namespace SolteRex {
    public static partial class Boxers {
        /// <summary>
        /// Reads a two-element array: position 0 is index as a uint and position 1 is rewardID. The
        /// order must match Box, which writes index first and rewardID second; swapping either side
        /// would send the reward data to Unbox_uint. Passing x.index as an out argument writes
        /// straight into the field, which works only because index and rewardID are fields, not
        /// properties. Elements after position 1 are never read.
        /// </summary>
        public static void Unbox(out GmsvShowDungeonWaveBanner x, IDecoded o) {
            x = new GmsvShowDungeonWaveBanner();
            // The outer value must decode as an array; the fields come from its elements, not from
            // o itself.
            var a = o.UnboxArray();
            Unbox_uint(out x.index, a[0]);
            Unbox_RewardId(out x.rewardID, a[1]);
        }

        /// <summary>
        /// Decodes a list of banners. The result is sized from a.Length before the loop so that
        /// each out x[i] writes directly into its slot. An empty encoded array gives a zero-length
        /// array, not null.
        /// </summary>
        public static void Unbox(out GmsvShowDungeonWaveBanner[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmsvShowDungeonWaveBanner[a.Length];
            for (int i = 0; i < a.Length; i++) {
                // Each element is itself an encoded two-element array, so a list of 3 banners is
                // an array of 3 arrays.
                Unbox_GmsvShowDungeonWaveBanner(out x[i], a[i]);
            }
        }

        /// <summary>
        /// Same steps as the Unbox overload above. The array decoders call this named form, so a
        /// change to the field layout has to be made in both bodies.
        /// </summary>
        public static void Unbox_GmsvShowDungeonWaveBanner(out GmsvShowDungeonWaveBanner x, IDecoded o) {
            x = new GmsvShowDungeonWaveBanner();
            var a = o.UnboxArray();
            Unbox_uint(out x.index, a[0]);
            Unbox_RewardId(out x.rewardID, a[1]);
        }

        /// <summary>
        /// Same as the overloaded array decoder above; the two bodies must stay alike.
        /// </summary>
        public static void Unbox_GmsvShowDungeonWaveBanner(out GmsvShowDungeonWaveBanner[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmsvShowDungeonWaveBanner[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_GmsvShowDungeonWaveBanner(out x[i], a[i]);
            }
        }

        /// <summary>
        /// Builds { Box_uint(index), Box_RewardId(rewardID) } in the positions that Unbox reads. A
        /// banner with index 3 therefore encodes with Box_uint(3) at position 0.
        /// </summary>
        public static object Box(GmsvShowDungeonWaveBanner x) {
            return new object[] {
                Box_uint(x.index),
                Box_RewardId(x.rewardID)
            };
        }

        /// <summary>
        /// Boxes each banner through Box_GmsvShowDungeonWaveBanner and collects the results with
        /// ToArray. The result is an object[] with one nested array per input, in input order. An
        /// empty input gives an empty array, and a null input makes Select throw
        /// ArgumentNullException.
        /// </summary>
        public static object Box(GmsvShowDungeonWaveBanner[] x) {
            return x.Select(y => Box_GmsvShowDungeonWaveBanner(y)).ToArray();
        }

        /// <summary>
        /// Same body as Box above; if fields are added, change both.
        /// </summary>
        public static object Box_GmsvShowDungeonWaveBanner(GmsvShowDungeonWaveBanner x) {
            return new object[] {
                Box_uint(x.index),
                Box_RewardId(x.rewardID)
            };
        }

        public static object Box_GmsvShowDungeonWaveBanner(GmsvShowDungeonWaveBanner[] x) {
            return x.Select(y => Box_GmsvShowDungeonWaveBanner(y)).ToArray();
        }

        /// <summary>
        /// The game-over window has no fields. UnboxArray is still called and its result discarded,
        /// so the value is read in the same array shape that Box writes as an empty object[].
        /// </summary>
        public static void Unbox(out GmsvShowWaveDungeonGameOverWindow x, IDecoded o) {
            x = new GmsvShowWaveDungeonGameOverWindow();
            o.UnboxArray();
        }

        /// <summary>
        /// The elements are empty arrays, so only the count of items carries information here.
        /// </summary>
        public static void Unbox(out GmsvShowWaveDungeonGameOverWindow[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmsvShowWaveDungeonGameOverWindow[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_GmsvShowWaveDungeonGameOverWindow(out x[i], a[i]);
            }
        }

        /// <summary>
        /// Field-less twin of the Unbox overload above. The UnboxArray call is kept for the same
        /// reason.
        /// </summary>
        public static void Unbox_GmsvShowWaveDungeonGameOverWindow(out GmsvShowWaveDungeonGameOverWindow x, IDecoded o) {
            x = new GmsvShowWaveDungeonGameOverWindow();
            o.UnboxArray();
        }

        public static void Unbox_GmsvShowWaveDungeonGameOverWindow(out GmsvShowWaveDungeonGameOverWindow[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmsvShowWaveDungeonGameOverWindow[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_GmsvShowWaveDungeonGameOverWindow(out x[i], a[i]);
            }
        }

        /// <summary>
        /// Returns an empty object[] rather than null, so this message keeps the array shape that
        /// every message encoder here uses.
        /// </summary>
        public static object Box(GmsvShowWaveDungeonGameOverWindow x) {
            return new object[] {
            };
        }

        /// <summary>
        /// Gives an object[] of empty arrays, one per window, so a list of 2 windows encodes as two
        /// empty arrays.
        /// </summary>
        public static object Box(GmsvShowWaveDungeonGameOverWindow[] x) {
            return x.Select(y => Box_GmsvShowWaveDungeonGameOverWindow(y)).ToArray();
        }

        public static object Box_GmsvShowWaveDungeonGameOverWindow(GmsvShowWaveDungeonGameOverWindow x) {
            return new object[] {
            };
        }

        public static object Box_GmsvShowWaveDungeonGameOverWindow(GmsvShowWaveDungeonGameOverWindow[] x) {
            return x.Select(y => Box_GmsvShowWaveDungeonGameOverWindow(y)).ToArray();
        }

        /// <summary>
        /// Reads five positions in a fixed order: 0 deathCount (uint), 1 waitTime (uint), 2 cost
        /// (VLPoint), 3 playerVLPoints (VLPoint), 4 playerHasTicket (bool). Positions 2 and 3 have
        /// the same type, so swapping them would still decode without error but would exchange cost
        /// with the player's points. Likewise, swapping 0 and 1 would exchange deathCount and
        /// waitTime.
        /// </summary>
        public static void Unbox(out GmsvOpenWaveDungeonResurrectionWindow x, IDecoded o) {
            x = new GmsvOpenWaveDungeonResurrectionWindow();
            var a = o.UnboxArray();
            Unbox_uint(out x.deathCount, a[0]);
            Unbox_uint(out x.waitTime, a[1]);
            Unbox_VLPoint(out x.cost, a[2]);
            Unbox_VLPoint(out x.playerVLPoints, a[3]);
            Unbox_bool(out x.playerHasTicket, a[4]);
        }

        /// <summary>
        /// Every element goes through the five-field decoder, so each nested array needs at least
        /// five entries.
        /// </summary>
        public static void Unbox(out GmsvOpenWaveDungeonResurrectionWindow[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmsvOpenWaveDungeonResurrectionWindow[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_GmsvOpenWaveDungeonResurrectionWindow(out x[i], a[i]);
            }
        }

        /// <summary>
        /// Must read the same five positions in the same order as the Unbox overload above.
        /// </summary>
        public static void Unbox_GmsvOpenWaveDungeonResurrectionWindow(out GmsvOpenWaveDungeonResurrectionWindow x, IDecoded o) {
            x = new GmsvOpenWaveDungeonResurrectionWindow();
            var a = o.UnboxArray();
            Unbox_uint(out x.deathCount, a[0]);
            Unbox_uint(out x.waitTime, a[1]);
            Unbox_VLPoint(out x.cost, a[2]);
            Unbox_VLPoint(out x.playerVLPoints, a[3]);
            Unbox_bool(out x.playerHasTicket, a[4]);
        }

        public static void Unbox_GmsvOpenWaveDungeonResurrectionWindow(out GmsvOpenWaveDungeonResurrectionWindow[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmsvOpenWaveDungeonResurrectionWindow[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_GmsvOpenWaveDungeonResurrectionWindow(out x[i], a[i]);
            }
        }

        /// <summary>
        /// Writes the five fields at positions 0 to 4 in the order the decoders read them. Adding,
        /// removing or reordering a field means changing this list,
        /// Box_GmsvOpenWaveDungeonResurrectionWindow and both Unbox bodies in the same way.
        /// </summary>
        public static object Box(GmsvOpenWaveDungeonResurrectionWindow x) {
            return new object[] {
                Box_uint(x.deathCount),
                Box_uint(x.waitTime),
                Box_VLPoint(x.cost),
                Box_VLPoint(x.playerVLPoints),
                Box_bool(x.playerHasTicket)
            };
        }

        public static object Box(GmsvOpenWaveDungeonResurrectionWindow[] x) {
            return x.Select(y => Box_GmsvOpenWaveDungeonResurrectionWindow(y)).ToArray();
        }

        /// <summary>
        /// Must list the same five fields in the same order as Box above.
        /// </summary>
        public static object Box_GmsvOpenWaveDungeonResurrectionWindow(GmsvOpenWaveDungeonResurrectionWindow x) {
            return new object[] {
                Box_uint(x.deathCount),
                Box_uint(x.waitTime),
                Box_VLPoint(x.cost),
                Box_VLPoint(x.playerVLPoints),
                Box_bool(x.playerHasTicket)
            };
        }

        public static object Box_GmsvOpenWaveDungeonResurrectionWindow(GmsvOpenWaveDungeonResurrectionWindow[] x) {
            return x.Select(y => Box_GmsvOpenWaveDungeonResurrectionWindow(y)).ToArray();
        }

        /// <summary>
        /// Another field-less message, handled like the game-over window. An array is read and
        /// nothing is taken from it.
        /// </summary>
        public static void Unbox(out GmsvWaveDungeonGameOverWindowClosed x, IDecoded o) {
            x = new GmsvWaveDungeonGameOverWindowClosed();
            o.UnboxArray();
        }

        public static void Unbox(out GmsvWaveDungeonGameOverWindowClosed[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmsvWaveDungeonGameOverWindowClosed[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_GmsvWaveDungeonGameOverWindowClosed(out x[i], a[i]);
            }
        }

        public static void Unbox_GmsvWaveDungeonGameOverWindowClosed(out GmsvWaveDungeonGameOverWindowClosed x, IDecoded o) {
            x = new GmsvWaveDungeonGameOverWindowClosed();
            o.UnboxArray();
        }

        public static void Unbox_GmsvWaveDungeonGameOverWindowClosed(out GmsvWaveDungeonGameOverWindowClosed[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmsvWaveDungeonGameOverWindowClosed[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_GmsvWaveDungeonGameOverWindowClosed(out x[i], a[i]);
            }
        }

        /// <summary>
        /// An empty object[], matching the array that the decoders read and discard.
        /// </summary>
        public static object Box(GmsvWaveDungeonGameOverWindowClosed x) {
            return new object[] {
            };
        }

        public static object Box(GmsvWaveDungeonGameOverWindowClosed[] x) {
            return x.Select(y => Box_GmsvWaveDungeonGameOverWindowClosed(y)).ToArray();
        }

        public static object Box_GmsvWaveDungeonGameOverWindowClosed(GmsvWaveDungeonGameOverWindowClosed x) {
            return new object[] {
            };
        }

        public static object Box_GmsvWaveDungeonGameOverWindowClosed(GmsvWaveDungeonGameOverWindowClosed[] x) {
            return x.Select(y => Box_GmsvWaveDungeonGameOverWindowClosed(y)).ToArray();
        }

        /// <summary>
        /// A one-field message is still a one-element array, not a bare value. Its type field sits
        /// at position 0 and is read with Unbox_e_RevivalKind.
        /// </summary>
        public static void Unbox(out GmsvWaveDungeonResurrectionRequest x, IDecoded o) {
            x = new GmsvWaveDungeonResurrectionRequest();
            var a = o.UnboxArray();
            Unbox_e_RevivalKind(out x.type, a[0]);
        }

        public static void Unbox(out GmsvWaveDungeonResurrectionRequest[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmsvWaveDungeonResurrectionRequest[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_GmsvWaveDungeonResurrectionRequest(out x[i], a[i]);
            }
        }

        public static void Unbox_GmsvWaveDungeonResurrectionRequest(out GmsvWaveDungeonResurrectionRequest x, IDecoded o) {
            x = new GmsvWaveDungeonResurrectionRequest();
            var a = o.UnboxArray();
            Unbox_e_RevivalKind(out x.type, a[0]);
        }

        public static void Unbox_GmsvWaveDungeonResurrectionRequest(out GmsvWaveDungeonResurrectionRequest[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmsvWaveDungeonResurrectionRequest[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_GmsvWaveDungeonResurrectionRequest(out x[i], a[i]);
            }
        }

        /// <summary>
        /// Wraps the single field in an object[] of length 1, so the encoding stays an array and
        /// the decoder can index a[0].
        /// </summary>
        public static object Box(GmsvWaveDungeonResurrectionRequest x) {
            return new object[] {
                Box_e_RevivalKind(x.type)
            };
        }

        public static object Box(GmsvWaveDungeonResurrectionRequest[] x) {
            return x.Select(y => Box_GmsvWaveDungeonResurrectionRequest(y)).ToArray();
        }

        public static object Box_GmsvWaveDungeonResurrectionRequest(GmsvWaveDungeonResurrectionRequest x) {
            return new object[] {
                Box_e_RevivalKind(x.type)
            };
        }

        public static object Box_GmsvWaveDungeonResurrectionRequest(GmsvWaveDungeonResurrectionRequest[] x) {
            return x.Select(y => Box_GmsvWaveDungeonResurrectionRequest(y)).ToArray();
        }

        /// <summary>
        /// Position 0 goes through Unbox_CharacterUID, which reads a ulong scalar, so the ID takes
        /// one element rather than a nested array. Position 1 is the error, read with
        /// Unbox_e_RevivalError.
        /// </summary>
        public static void Unbox(out GmsvWaveDungeonResurrectionResponse x, IDecoded o) {
            x = new GmsvWaveDungeonResurrectionResponse();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.characterUID, a[0]);
            Unbox_e_RevivalError(out x.error, a[1]);
        }

        public static void Unbox(out GmsvWaveDungeonResurrectionResponse[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmsvWaveDungeonResurrectionResponse[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_GmsvWaveDungeonResurrectionResponse(out x[i], a[i]);
            }
        }

        public static void Unbox_GmsvWaveDungeonResurrectionResponse(out GmsvWaveDungeonResurrectionResponse x, IDecoded o) {
            x = new GmsvWaveDungeonResurrectionResponse();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.characterUID, a[0]);
            Unbox_e_RevivalError(out x.error, a[1]);
        }

        public static void Unbox_GmsvWaveDungeonResurrectionResponse(out GmsvWaveDungeonResurrectionResponse[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GmsvWaveDungeonResurrectionResponse[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_GmsvWaveDungeonResurrectionResponse(out x[i], a[i]);
            }
        }

        /// <summary>
        /// Position 0 holds the bare boxed ID value that Box_CharacterUID returns, and position 1
        /// holds the boxed error.
        /// </summary>
        public static object Box(GmsvWaveDungeonResurrectionResponse x) {
            return new object[] {
                Box_CharacterUID(x.characterUID),
                Box_e_RevivalError(x.error)
            };
        }

        public static object Box(GmsvWaveDungeonResurrectionResponse[] x) {
            return x.Select(y => Box_GmsvWaveDungeonResurrectionResponse(y)).ToArray();
        }

        public static object Box_GmsvWaveDungeonResurrectionResponse(GmsvWaveDungeonResurrectionResponse x) {
            return new object[] {
                Box_CharacterUID(x.characterUID),
                Box_e_RevivalError(x.error)
            };
        }

        public static object Box_GmsvWaveDungeonResurrectionResponse(GmsvWaveDungeonResurrectionResponse[] x) {
            return x.Select(y => Box_GmsvWaveDungeonResurrectionResponse(y)).ToArray();
        }

        /// <summary>
        /// The IDecoded itself is read as one uint and handed to the ScriptId constructor; there is
        /// no UnboxArray step. A ScriptId field in a message therefore takes up a single position.
        /// </summary>
        public static void Unbox(out ScriptId x, IDecoded o) {
            uint t;
            Unbox_uint(out t, o);
            x = new ScriptId(t);
        }

        /// <summary>
        /// An array of ScriptIds is an encoded array of plain uint scalars. Each element is wrapped
        /// separately.
        /// </summary>
        public static void Unbox(out ScriptId[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new ScriptId[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_ScriptId(out x[i], a[i]);
            }
        }

        public static void Unbox_ScriptId(out ScriptId x, IDecoded o) {
            uint t;
            Unbox_uint(out t, o);
            x = new ScriptId(t);
        }

        public static void Unbox_ScriptId(out ScriptId[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new ScriptId[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_ScriptId(out x[i], a[i]);
            }
        }

        /// <summary>
        /// Box(x.Value) lets overload resolution pick the Box overload for the type of Value, so a
        /// ScriptId encodes the same way as its bare value.
        /// </summary>
        public static object Box(ScriptId x) {
            return Box(x.Value);
        }

        /// <summary>
        /// Produces an object[] of bare boxed values, one per ID, in input order.
        /// </summary>
        public static object Box(ScriptId[] x) {
            return x.Select(y => Box_ScriptId(y)).ToArray();
        }

        public static object Box_ScriptId(ScriptId x) {
            return Box(x.Value);
        }

        public static object Box_ScriptId(ScriptId[] x) {
            return x.Select(y => Box_ScriptId(y)).ToArray();
        }

        /// <summary>
        /// Unlike ScriptId, the underlying value is read as a ulong before the AccountUID is built.
        /// </summary>
        public static void Unbox(out AccountUID x, IDecoded o) {
            ulong t;
            Unbox_ulong(out t, o);
            x = new AccountUID(t);
        }

        public static void Unbox(out AccountUID[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new AccountUID[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_AccountUID(out x[i], a[i]);
            }
        }

        /// <summary>
        /// Same ulong path as the overload above; both bodies must use the same scalar reader.
        /// </summary>
        public static void Unbox_AccountUID(out AccountUID x, IDecoded o) {
            ulong t;
            Unbox_ulong(out t, o);
            x = new AccountUID(t);
        }

        public static void Unbox_AccountUID(out AccountUID[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new AccountUID[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_AccountUID(out x[i], a[i]);
            }
        }

        /// <summary>
        /// Boxes the wrapped Value, which keeps the encoding identical to a bare value of that
        /// type.
        /// </summary>
        public static object Box(AccountUID x) {
            return Box(x.Value);
        }

        public static object Box(AccountUID[] x) {
            return x.Select(y => Box_AccountUID(y)).ToArray();
        }

        public static object Box_AccountUID(AccountUID x) {
            return Box(x.Value);
        }

        public static object Box_AccountUID(AccountUID[] x) {
            return x.Select(y => Box_AccountUID(y)).ToArray();
        }

        /// <summary>
        /// The code is carried as a string scalar: Unbox_string fills t, and this method passes it
        /// to the InvitationCode constructor without changing it.
        /// </summary>
        public static void Unbox(out InvitationCode x, IDecoded o) {
            string t;
            Unbox_string(out t, o);
            x = new InvitationCode(t);
        }

        public static void Unbox(out InvitationCode[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new InvitationCode[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_InvitationCode(out x[i], a[i]);
            }
        }

        public static void Unbox_InvitationCode(out InvitationCode x, IDecoded o) {
            string t;
            Unbox_string(out t, o);
            x = new InvitationCode(t);
        }

        public static void Unbox_InvitationCode(out InvitationCode[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new InvitationCode[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_InvitationCode(out x[i], a[i]);
            }
        }

        /// <summary>
        /// Encodes through the Box overload for the type of Value, so Unbox_string can read it
        /// back.
        /// </summary>
        public static object Box(InvitationCode x) {
            return Box(x.Value);
        }

        public static object Box(InvitationCode[] x) {
            return x.Select(y => Box_InvitationCode(y)).ToArray();
        }

        public static object Box_InvitationCode(InvitationCode x) {
            return Box(x.Value);
        }

        public static object Box_InvitationCode(InvitationCode[] x) {
            return x.Select(y => Box_InvitationCode(y)).ToArray();
        }

        /// <summary>
        /// Follows the same ulong path as AccountUID; only the wrapper type built at the end is
        /// different. GmsvWaveDungeonResurrectionResponse reads its first position through the
        /// named form below.
        /// </summary>
        public static void Unbox(out CharacterUID x, IDecoded o) {
            ulong t;
            Unbox_ulong(out t, o);
            x = new CharacterUID(t);
        }

        public static void Unbox(out CharacterUID[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new CharacterUID[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_CharacterUID(out x[i], a[i]);
            }
        }

        public static void Unbox_CharacterUID(out CharacterUID x, IDecoded o) {
            ulong t;
            Unbox_ulong(out t, o);
            x = new CharacterUID(t);
        }

        public static void Unbox_CharacterUID(out CharacterUID[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new CharacterUID[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_CharacterUID(out x[i], a[i]);
            }
        }

        /// <summary>
        /// Encodes the ID as its bare Value, so inside a response message it takes one element, not
        /// an array.
        /// </summary>
        public static object Box(CharacterUID x) {
            return Box(x.Value);
        }

        public static object Box(CharacterUID[] x) {
            return x.Select(y => Box_CharacterUID(y)).ToArray();
        }

        public static object Box_CharacterUID(CharacterUID x) {
            return Box(x.Value);
        }

        public static object Box_CharacterUID(CharacterUID[] x) {
            return x.Select(y => Box_CharacterUID(y)).ToArray();
        }

        /// <summary>
        /// Although its name is close to CharacterUID, this wrapper is built from a string read
        /// with Unbox_string, not from a ulong.
        /// </summary>
        public static void Unbox(out CharacterID x, IDecoded o) {
            string t;
            Unbox_string(out t, o);
            x = new CharacterID(t);
        }

        public static void Unbox(out CharacterID[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new CharacterID[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_CharacterID(out x[i], a[i]);
            }
        }

        public static void Unbox_CharacterID(out CharacterID x, IDecoded o) {
            string t;
            Unbox_string(out t, o);
            x = new CharacterID(t);
        }

        public static void Unbox_CharacterID(out CharacterID[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new CharacterID[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_CharacterID(out x[i], a[i]);
            }
        }

        /// <summary>
        /// Boxes the string Value directly. Confusing CharacterID with CharacterUID would give a
        /// scalar of the wrong kind to the other type's decoder.
        /// </summary>
        public static object Box(CharacterID x) {
            return Box(x.Value);
        }

        public static object Box(CharacterID[] x) {
            return x.Select(y => Box_CharacterID(y)).ToArray();
        }

        public static object Box_CharacterID(CharacterID x) {
            return Box(x.Value);
        }

        public static object Box_CharacterID(CharacterID[] x) {
            return x.Select(y => Box_CharacterID(y)).ToArray();
        }

        /// <summary>
        /// Reads a uint scalar, the same way as ScriptId, and wraps it in WorldNo.
        /// </summary>
        public static void Unbox(out WorldNo x, IDecoded o) {
            uint t;
            Unbox_uint(out t, o);
            x = new WorldNo(t);
        }

        public static void Unbox(out WorldNo[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new WorldNo[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_WorldNo(out x[i], a[i]);
            }
        }

        public static void Unbox_WorldNo(out WorldNo x, IDecoded o) {
            uint t;
            Unbox_uint(out t, o);
            x = new WorldNo(t);
        }

        public static void Unbox_WorldNo(out WorldNo[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new WorldNo[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_WorldNo(out x[i], a[i]);
            }
        }

        /// <summary>
        /// The wrapper adds nothing to the encoding; only the bare Value is written.
        /// </summary>
        public static object Box(WorldNo x) {
            return Box(x.Value);
        }

        public static object Box(WorldNo[] x) {
            return x.Select(y => Box_WorldNo(y)).ToArray();
        }

        public static object Box_WorldNo(WorldNo x) {
            return Box(x.Value);
        }

        public static object Box_WorldNo(WorldNo[] x) {
            return x.Select(y => Box_WorldNo(y)).ToArray();
        }

        /// <summary>
        /// Reads a uint scalar and wraps it in GameNo, the same way as WorldNo.
        /// </summary>
        public static void Unbox(out GameNo x, IDecoded o) {
            uint t;
            Unbox_uint(out t, o);
            x = new GameNo(t);
        }

        public static void Unbox(out GameNo[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GameNo[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_GameNo(out x[i], a[i]);
            }
        }

        public static void Unbox_GameNo(out GameNo x, IDecoded o) {
            uint t;
            Unbox_uint(out t, o);
            x = new GameNo(t);
        }

        public static void Unbox_GameNo(out GameNo[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new GameNo[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_GameNo(out x[i], a[i]);
            }
        }

        /// <summary>
        /// Encodes the bare Value, so a GameNo and a WorldNo holding the same number encode the
        /// same way. Only the decoder that is called decides which wrapper comes back.
        /// </summary>
        public static object Box(GameNo x) {
            return Box(x.Value);
        }

        public static object Box(GameNo[] x) {
            return x.Select(y => Box_GameNo(y)).ToArray();
        }

        public static object Box_GameNo(GameNo x) {
            return Box(x.Value);
        }

        public static object Box_GameNo(GameNo[] x) {
            return x.Select(y => Box_GameNo(y)).ToArray();
        }

        /// <summary>
        /// Reads a uint scalar and passes it to the MessageDataId constructor.
        /// </summary>
        public static void Unbox(out MessageDataId x, IDecoded o) {
            uint t;
            Unbox_uint(out t, o);
            x = new MessageDataId(t);
        }

        public static void Unbox(out MessageDataId[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new MessageDataId[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_MessageDataId(out x[i], a[i]);
            }
        }

        public static void Unbox_MessageDataId(out MessageDataId x, IDecoded o) {
            uint t;
            Unbox_uint(out t, o);
            x = new MessageDataId(t);
        }

        public static void Unbox_MessageDataId(out MessageDataId[] x, IDecoded o) {
            var a = o.UnboxArray();
            x = new MessageDataId[a.Length];
            for (int i = 0; i < a.Length; i++) {
                Unbox_MessageDataId(out x[i], a[i]);
            }
        }

        /// <summary>
        /// Boxes the bare Value, so the matching Unbox reads it back with Unbox_uint.
        /// </summary>
        public static object Box(MessageDataId x) {
            return Box(x.Value);
        }

        public static object Box(MessageDataId[] x) {
            return x.Select(y => Box_MessageDataId(y)).ToArray();
        }

        public static object Box_MessageDataId(MessageDataId x) {
            return Box(x.Value);
        }

        public static object Box_MessageDataId(MessageDataId[] x) {
            return x.Select(y => Box_MessageDataId(y)).ToArray();
        }

        /// <summary>
        /// Unlike the uint-based wrappers above, this one reads a signed int through Unbox_int
        /// before it builds MessageDataSheetName.
        /// </summary>
        public static void Unbox(out MessageDataSheetName x, IDecoded o) {
            int t;
            Unbox_int(out t, o);
            x = new MessageDataSheetName(t);
        }
    }
}
