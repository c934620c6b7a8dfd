/*
 * Converts the treasure-box and treasure-storage messages between typed objects and a positional
 * boxed form. Box turns a message into an object array holding each field, boxed by a per-type
 * helper, in a fixed slot order. Unbox reads an IDecoded value as an array and fills a new message
 * from the same slots. Each message has two single-item forms with the same body, a plain
 * Box/Unbox overload and a type-suffixed Box_T/Unbox_T method, plus array variants that pass every
 * element through the suffixed form. Field helpers such as Unbox_ulong or Box_TreasureBoxId live
 * elsewhere in this partial class, so the slot order in Box and in Unbox must stay identical.
 */
using System.Linq;

namespace SolteRex {
    public static partial class Boxers {
        /// <summary>
        /// Builds a fresh request, takes the decoded value's elements as the field list and fills
        /// sellItemUIDs from slot 0. An input with no elements throws IndexOutOfRangeException on
        /// fields[0], and any slots after the first are ignored.
        /// </summary>
        public static void Unbox(out GmsvSellOrGetTreasureRequest x, IDecoded o) {
            x = new GmsvSellOrGetTreasureRequest();
            // Fields are matched by position, not by name, so slot 0 here has to be the first
            // entry of the object array that Box builds for this type below.
            IDecoded[] fields = o.UnboxArray();
            // Which Unbox_ulong overload runs depends on the declared type of sellItemUIDs, so
            // changing that field's type changes the helper that reads slot 0.
            Unbox_ulong(out x.sellItemUIDs, fields[0]);
        }

        /// <summary>
        /// Reads one decoded array whose elements are each a whole request. The output has exactly
        /// as many entries as the input, so an empty input gives a zero-length array.
        /// </summary>
        public static void Unbox(out GmsvSellOrGetTreasureRequest[] x, IDecoded o) {
            IDecoded[] items = o.UnboxArray();
            x = new GmsvSellOrGetTreasureRequest[items.Length];
            for (int i = 0; i < items.Length; ++i) {
                // Each element goes through the suffixed single-item method, writing straight into
                // its slot. If an element fails to decode, the exception leaves the loop and no
                // later element is read.
                Unbox_GmsvSellOrGetTreasureRequest(out x[i], items[i]);
            }
        }

        /// <summary>
        /// Same body as the Unbox overload above. The type in the name lets the array loops and
        /// nested decoders pick this message explicitly instead of relying on overload resolution
        /// among the many Unbox overloads in this class.
        /// </summary>
        public static void Unbox_GmsvSellOrGetTreasureRequest(out GmsvSellOrGetTreasureRequest x, IDecoded o) {
            x = new GmsvSellOrGetTreasureRequest();
            IDecoded[] fields = o.UnboxArray();
            Unbox_ulong(out x.sellItemUIDs, fields[0]);
        }

        /// <summary>
        /// Same as the plain array overload: one output entry per decoded element, each decoded by
        /// the suffixed single-item method.
        /// </summary>
        public static void Unbox_GmsvSellOrGetTreasureRequest(out GmsvSellOrGetTreasureRequest[] x, IDecoded o) {
            IDecoded[] items = o.UnboxArray();
            x = new GmsvSellOrGetTreasureRequest[items.Length];
            for (int i = 0; i < items.Length; ++i) {
                Unbox_GmsvSellOrGetTreasureRequest(out x[i], items[i]);
            }
        }

        /// <summary>
        /// SellOrGetTreasureRequest
        /// </summary>
        public static object Box(GmsvSellOrGetTreasureRequest x) {
            // Slot 0 carries sellItemUIDs boxed by Box_ulong, which is the position Unbox reads
            // back as fields[0]. A request therefore becomes a one-element object array.
            return new object[] {
                /* sellItemUIDs   */ Box_ulong(x.sellItemUIDs)
            };
        }

        public static object Box(GmsvSellOrGetTreasureRequest[] x) {
            // Boxes every element through the suffixed single-item method and collects the results
            // with ToArray, so three requests yield an array of three one-slot arrays. An empty
            // input gives an empty array, and a null input makes Select throw
            // ArgumentNullException.
            return x.Select(y => Box_GmsvSellOrGetTreasureRequest(y)).ToArray();
        }

        /// <summary>
        /// SellOrGetTreasureRequest
        /// </summary>
        public static object Box_GmsvSellOrGetTreasureRequest(GmsvSellOrGetTreasureRequest x) {
            // Same layout as the plain Box overload above: a one-slot array with sellItemUIDs at
            // index 0.
            return new object[] {
                /* sellItemUIDs   */ Box_ulong(x.sellItemUIDs)
            };
        }

        public static object Box_GmsvSellOrGetTreasureRequest(GmsvSellOrGetTreasureRequest[] x) {
            // Maps each element in order, so index i of the result is the boxed form of x[i].
            return x.Select(y => Box_GmsvSellOrGetTreasureRequest(y)).ToArray();
        }

        /// <summary>
        /// A sell-or-get result is a single slot holding the success flag. Extra trailing slots are
        /// ignored, and an input with no elements throws on fields[0].
        /// </summary>
        public static void Unbox(out GmsvSellOrGetTreasureResult x, IDecoded o) {
            x = new GmsvSellOrGetTreasureResult();
            IDecoded[] fields = o.UnboxArray();
            Unbox_bool(out x.success, fields[0]);
        }

        /// <summary>
        /// One output result per decoded element, in input order; each element must itself decode
        /// as an array with at least one slot.
        /// </summary>
        public static void Unbox(out GmsvSellOrGetTreasureResult[] x, IDecoded o) {
            IDecoded[] items = o.UnboxArray();
            x = new GmsvSellOrGetTreasureResult[items.Length];
            for (int i = 0; i < items.Length; ++i) {
                Unbox_GmsvSellOrGetTreasureResult(out x[i], items[i]);
            }
        }

        /// <summary>
        /// Same body as the plain Unbox overload for this result, under a name that fixes the
        /// message type for callers and the array loops.
        /// </summary>
        public static void Unbox_GmsvSellOrGetTreasureResult(out GmsvSellOrGetTreasureResult x, IDecoded o) {
            x = new GmsvSellOrGetTreasureResult();
            IDecoded[] fields = o.UnboxArray();
            Unbox_bool(out x.success, fields[0]);
        }

        public static void Unbox_GmsvSellOrGetTreasureResult(out GmsvSellOrGetTreasureResult[] x, IDecoded o) {
            IDecoded[] items = o.UnboxArray();
            x = new GmsvSellOrGetTreasureResult[items.Length];
            for (int i = 0; i < items.Length; ++i) {
                Unbox_GmsvSellOrGetTreasureResult(out x[i], items[i]);
            }
        }

        /// <summary>
        /// SellOrGetTreasureResult
        /// </summary>
        public static object Box(GmsvSellOrGetTreasureResult x) {
            // The success flag goes to slot 0 through Box_bool, matching the fields[0] read in
            // Unbox.
            return new object[] {
                /* success   */ Box_bool(x.success)
            };
        }

        public static object Box(GmsvSellOrGetTreasureResult[] x) {
            // Boxes every result in order. An empty input yields an empty array, and a null one
            // throws from Select.
            return x.Select(y => Box_GmsvSellOrGetTreasureResult(y)).ToArray();
        }

        /// <summary>
        /// SellOrGetTreasureResult
        /// </summary>
        public static object Box_GmsvSellOrGetTreasureResult(GmsvSellOrGetTreasureResult x) {
            return new object[] {
                /* success   */ Box_bool(x.success)
            };
        }

        public static object Box_GmsvSellOrGetTreasureResult(GmsvSellOrGetTreasureResult[] x) {
            return x.Select(y => Box_GmsvSellOrGetTreasureResult(y)).ToArray();
        }

        /// <summary>
        /// The notification has no fields, so the method returns a new default instance and reads
        /// nothing from the decoded elements.
        /// </summary>
        public static void Unbox(out GmsvCheckTemporaryTreasureStorageNotification x, IDecoded o) {
            x = new GmsvCheckTemporaryTreasureStorageNotification();
            // The element list is discarded, but the call still passes the input through
            // UnboxArray like every other message here. Whatever UnboxArray does with a value that
            // is not an array therefore applies to this empty message too.
            o.UnboxArray();
        }

        /// <summary>
        /// Yields one notification per decoded element. Each element is only passed through
        /// UnboxArray, so its contents never affect the result.
        /// </summary>
        public static void Unbox(out GmsvCheckTemporaryTreasureStorageNotification[] x, IDecoded o) {
            IDecoded[] items = o.UnboxArray();
            x = new GmsvCheckTemporaryTreasureStorageNotification[items.Length];
            for (int i = 0; i < items.Length; ++i) {
                Unbox_GmsvCheckTemporaryTreasureStorageNotification(out x[i], items[i]);
            }
        }

        public static void Unbox_GmsvCheckTemporaryTreasureStorageNotification(out GmsvCheckTemporaryTreasureStorageNotification x, IDecoded o) {
            x = new GmsvCheckTemporaryTreasureStorageNotification();
            // Same as the plain overload: returns a fresh instance after passing the input through
            // UnboxArray, without reading any element.
            o.UnboxArray();
        }

        public static void Unbox_GmsvCheckTemporaryTreasureStorageNotification(out GmsvCheckTemporaryTreasureStorageNotification[] x, IDecoded o) {
            IDecoded[] items = o.UnboxArray();
            x = new GmsvCheckTemporaryTreasureStorageNotification[items.Length];
            for (int i = 0; i < items.Length; ++i) {
                Unbox_GmsvCheckTemporaryTreasureStorageNotification(out x[i], items[i]);
            }
        }

        /// <summary>
        /// CheckTemporaryTreasureStorageNotification
        /// </summary>
        public static object Box(GmsvCheckTemporaryTreasureStorageNotification x) {
            // Always boxes to an empty object array, whatever x holds, which matches Unbox reading
            // no slots.
            return new object[] { };
        }

        public static object Box(GmsvCheckTemporaryTreasureStorageNotification[] x) {
            // Two notifications box to an array holding two empty arrays; the count of
            // notifications is the only information carried.
            return x.Select(y => Box_GmsvCheckTemporaryTreasureStorageNotification(y)).ToArray();
        }

        /// <summary>
        /// CheckTemporaryTreasureStorageNotification
        /// </summary>
        public static object Box_GmsvCheckTemporaryTreasureStorageNotification(GmsvCheckTemporaryTreasureStorageNotification x) {
            // Same empty layout as the plain overload, kept under the suffixed name that the array
            // variants call.
            return new object[] { };
        }

        public static object Box_GmsvCheckTemporaryTreasureStorageNotification(GmsvCheckTemporaryTreasureStorageNotification[] x) {
            return x.Select(y => Box_GmsvCheckTemporaryTreasureStorageNotification(y)).ToArray();
        }

        /// <summary>
        /// The detail request carries one item UID in slot 0, read by Unbox_ulong. An empty decoded
        /// array throws on fields[0].
        /// </summary>
        public static void Unbox(out GmsvGetTreasureEquipmentDetailRequest x, IDecoded o) {
            x = new GmsvGetTreasureEquipmentDetailRequest();
            IDecoded[] fields = o.UnboxArray();
            Unbox_ulong(out x.itemUID, fields[0]);
        }

        /// <summary>
        /// Decodes every element as a separate detail request, so the output length equals the
        /// number of decoded items.
        /// </summary>
        public static void Unbox(out GmsvGetTreasureEquipmentDetailRequest[] x, IDecoded o) {
            IDecoded[] items = o.UnboxArray();
            x = new GmsvGetTreasureEquipmentDetailRequest[items.Length];
            for (int i = 0; i < items.Length; ++i) {
                Unbox_GmsvGetTreasureEquipmentDetailRequest(out x[i], items[i]);
            }
        }

        public static void Unbox_GmsvGetTreasureEquipmentDetailRequest(out GmsvGetTreasureEquipmentDetailRequest x, IDecoded o) {
            x = new GmsvGetTreasureEquipmentDetailRequest();
            IDecoded[] fields = o.UnboxArray();
            Unbox_ulong(out x.itemUID, fields[0]);
        }

        public static void Unbox_GmsvGetTreasureEquipmentDetailRequest(out GmsvGetTreasureEquipmentDetailRequest[] x, IDecoded o) {
            IDecoded[] items = o.UnboxArray();
            x = new GmsvGetTreasureEquipmentDetailRequest[items.Length];
            for (int i = 0; i < items.Length; ++i) {
                Unbox_GmsvGetTreasureEquipmentDetailRequest(out x[i], items[i]);
            }
        }

        /// <summary>
        /// GetTreasureEquipmentDetailRequest
        /// </summary>
        public static object Box(GmsvGetTreasureEquipmentDetailRequest x) {
            // Slot 0 holds itemUID boxed by Box_ulong, the same position Unbox reads.
            return new object[] {
                /* itemUID   */ Box_ulong(x.itemUID)
            };
        }

        public static object Box(GmsvGetTreasureEquipmentDetailRequest[] x) {
            return x.Select(y => Box_GmsvGetTreasureEquipmentDetailRequest(y)).ToArray();
        }

        /// <summary>
        /// GetTreasureEquipmentDetailRequest
        /// </summary>
        public static object Box_GmsvGetTreasureEquipmentDetailRequest(GmsvGetTreasureEquipmentDetailRequest x) {
            return new object[] {
                /* itemUID   */ Box_ulong(x.itemUID)
            };
        }

        public static object Box_GmsvGetTreasureEquipmentDetailRequest(GmsvGetTreasureEquipmentDetailRequest[] x) {
            return x.Select(y => Box_GmsvGetTreasureEquipmentDetailRequest(y)).ToArray();
        }

        /// <summary>
        /// The detail result holds one nested item record in slot 0. Decoding that record,
        /// including its inner field order, is left entirely to Unbox_t_ItemData.
        /// </summary>
        public static void Unbox(out GmsvGetTreasureEquipmentDetailResult x, IDecoded o) {
            x = new GmsvGetTreasureEquipmentDetailResult();
            IDecoded[] fields = o.UnboxArray();
            // An error inside Unbox_t_ItemData propagates out of this method, and the partly built
            // result is not returned to the caller normally.
            Unbox_t_ItemData(out x.itemDetail, fields[0]);
        }

        public static void Unbox(out GmsvGetTreasureEquipmentDetailResult[] x, IDecoded o) {
            IDecoded[] items = o.UnboxArray();
            x = new GmsvGetTreasureEquipmentDetailResult[items.Length];
            for (int i = 0; i < items.Length; ++i) {
                Unbox_GmsvGetTreasureEquipmentDetailResult(out x[i], items[i]);
            }
        }

        public static void Unbox_GmsvGetTreasureEquipmentDetailResult(out GmsvGetTreasureEquipmentDetailResult x, IDecoded o) {
            x = new GmsvGetTreasureEquipmentDetailResult();
            IDecoded[] fields = o.UnboxArray();
            Unbox_t_ItemData(out x.itemDetail, fields[0]);
        }

        public static void Unbox_GmsvGetTreasureEquipmentDetailResult(out GmsvGetTreasureEquipmentDetailResult[] x, IDecoded o) {
            IDecoded[] items = o.UnboxArray();
            x = new GmsvGetTreasureEquipmentDetailResult[items.Length];
            for (int i = 0; i < items.Length; ++i) {
                Unbox_GmsvGetTreasureEquipmentDetailResult(out x[i], items[i]);
            }
        }

        /// <summary>
        /// GetTreasureEquipmentDetailResult
        /// </summary>
        public static object Box(GmsvGetTreasureEquipmentDetailResult x) {
            // Slot 0 holds whatever Box_t_ItemData produces for itemDetail, which may itself be a
            // nested object array. Unbox hands that slot straight back to Unbox_t_ItemData.
            return new object[] {
                /* itemDetail   */ Box_t_ItemData(x.itemDetail)
            };
        }

        public static object Box(GmsvGetTreasureEquipmentDetailResult[] x) {
            return x.Select(y => Box_GmsvGetTreasureEquipmentDetailResult(y)).ToArray();
        }

        /// <summary>
        /// GetTreasureEquipmentDetailResult
        /// </summary>
        public static object Box_GmsvGetTreasureEquipmentDetailResult(GmsvGetTreasureEquipmentDetailResult x) {
            return new object[] {
                /* itemDetail   */ Box_t_ItemData(x.itemDetail)
            };
        }

        public static object Box_GmsvGetTreasureEquipmentDetailResult(GmsvGetTreasureEquipmentDetailResult[] x) {
            return x.Select(y => Box_GmsvGetTreasureEquipmentDetailResult(y)).ToArray();
        }

        /// <summary>
        /// This broadcast entry has two slots: slot 0 is the treasure box id and slot 1 is a count
        /// stored as a short. A decoded array with fewer than two elements throws on the missing
        /// index.
        /// </summary>
        public static void Unbox(out GotTreasureBoxBroadcast x, IDecoded o) {
            x = new GotTreasureBoxBroadcast();
            IDecoded[] fields = o.UnboxArray();
            Unbox_TreasureBoxId(out x.m_TreasureBoxId, fields[0]);
            // The count is read with Unbox_short, so it must fit the short range on both sides.
            // Box_short writes it back into the same slot 1.
            Unbox_short(out x.m_GotNum, fields[1]);
        }

        public static void Unbox(out GotTreasureBoxBroadcast[] x, IDecoded o) {
            IDecoded[] items = o.UnboxArray();
            x = new GotTreasureBoxBroadcast[items.Length];
            for (int i = 0; i < items.Length; ++i) {
                Unbox_GotTreasureBoxBroadcast(out x[i], items[i]);
            }
        }

        /// <summary>
        /// Same two-slot decode as the plain overload. Nested decoders, such as the one for
        /// GmsvGotTreasureBoxBroadcast below, call this method by name.
        /// </summary>
        public static void Unbox_GotTreasureBoxBroadcast(out GotTreasureBoxBroadcast x, IDecoded o) {
            x = new GotTreasureBoxBroadcast();
            IDecoded[] fields = o.UnboxArray();
            Unbox_TreasureBoxId(out x.m_TreasureBoxId, fields[0]);
            Unbox_short(out x.m_GotNum, fields[1]);
        }

        public static void Unbox_GotTreasureBoxBroadcast(out GotTreasureBoxBroadcast[] x, IDecoded o) {
            IDecoded[] items = o.UnboxArray();
            x = new GotTreasureBoxBroadcast[items.Length];
            for (int i = 0; i < items.Length; ++i) {
                Unbox_GotTreasureBoxBroadcast(out x[i], items[i]);
            }
        }

        /// <summary>
        /// GotTreasureBoxBroadcast
        /// </summary>
        public static object Box(GotTreasureBoxBroadcast x) {
            // The order is box id then count. For example, an entry with count 2 boxes to an array
            // of two elements whose second element is Box_short applied to 2.
            return new object[] {
                /* m_TreasureBoxId   */ Box_TreasureBoxId(x.m_TreasureBoxId),
                /* m_GotNum          */ Box_short(x.m_GotNum)
            };
        }

        public static object Box(GotTreasureBoxBroadcast[] x) {
            return x.Select(y => Box_GotTreasureBoxBroadcast(y)).ToArray();
        }

        /// <summary>
        /// GotTreasureBoxBroadcast
        /// </summary>
        public static object Box_GotTreasureBoxBroadcast(GotTreasureBoxBroadcast x) {
            // Same two-slot layout as the plain Box overload. GmsvGotTreasureBoxBroadcast uses
            // this method to box its m_GotBoxes field.
            return new object[] {
                /* m_TreasureBoxId   */ Box_TreasureBoxId(x.m_TreasureBoxId),
                /* m_GotNum          */ Box_short(x.m_GotNum)
            };
        }

        public static object Box_GotTreasureBoxBroadcast(GotTreasureBoxBroadcast[] x) {
            return x.Select(y => Box_GotTreasureBoxBroadcast(y)).ToArray();
        }

        /// <summary>
        /// This broadcast wraps a sender UID in slot 0 and the received boxes in slot 1. The second
        /// slot is decoded with the GotTreasureBoxBroadcast methods defined above, so this message
        /// depends on their two-slot layout.
        /// </summary>
        public static void Unbox(out GmsvGotTreasureBoxBroadcast x, IDecoded o) {
            x = new GmsvGotTreasureBoxBroadcast();
            IDecoded[] fields = o.UnboxArray();
            Unbox_CharacterUID(out x.m_SenderUID, fields[0]);
            // Overload resolution on the declared type of m_GotBoxes chooses between the
            // single-entry and array forms of Unbox_GotTreasureBoxBroadcast. An array field would
            // read slot 1 as a list of two-slot entries.
            Unbox_GotTreasureBoxBroadcast(out x.m_GotBoxes, fields[1]);
        }

        public static void Unbox(out GmsvGotTreasureBoxBroadcast[] x, IDecoded o) {
            IDecoded[] items = o.UnboxArray();
            x = new GmsvGotTreasureBoxBroadcast[items.Length];
            for (int i = 0; i < items.Length; ++i) {
                Unbox_GmsvGotTreasureBoxBroadcast(out x[i], items[i]);
            }
        }

        /// <summary>
        /// Same as the plain overload: reads the sender UID from slot 0 and the nested entries from
        /// slot 1, in that order.
        /// </summary>
        public static void Unbox_GmsvGotTreasureBoxBroadcast(out GmsvGotTreasureBoxBroadcast x, IDecoded o) {
            x = new GmsvGotTreasureBoxBroadcast();
            IDecoded[] fields = o.UnboxArray();
            Unbox_CharacterUID(out x.m_SenderUID, fields[0]);
            Unbox_GotTreasureBoxBroadcast(out x.m_GotBoxes, fields[1]);
        }

        public static void Unbox_GmsvGotTreasureBoxBroadcast(out GmsvGotTreasureBoxBroadcast[] x, IDecoded o) {
            IDecoded[] items = o.UnboxArray();
            x = new GmsvGotTreasureBoxBroadcast[items.Length];
            for (int i = 0; i < items.Length; ++i) {
                Unbox_GmsvGotTreasureBoxBroadcast(out x[i], items[i]);
            }
        }

        /// <summary>
        /// GotTreasureBoxBroadcast
        /// </summary>
        public static object Box(GmsvGotTreasureBoxBroadcast x) {
            // Slot 1 holds whatever Box_GotTreasureBoxBroadcast returns for m_GotBoxes: a two-slot
            // array for a single entry, or an array of such arrays for an array field. Unbox
            // passes that slot back to the matching decoder.
            return new object[] {
                /* m_SenderUID   */ Box_CharacterUID(x.m_SenderUID),
                /* m_GotBoxes    */ Box_GotTreasureBoxBroadcast(x.m_GotBoxes)
            };
        }

        public static object Box(GmsvGotTreasureBoxBroadcast[] x) {
            return x.Select(y => Box_GmsvGotTreasureBoxBroadcast(y)).ToArray();
        }

        /// <summary>
        /// GotTreasureBoxBroadcast
        /// </summary>
        public static object Box_GmsvGotTreasureBoxBroadcast(GmsvGotTreasureBoxBroadcast x) {
            // Same two-slot layout as the plain overload, so the sender UID is always first and
            // the nested boxes second.
            return new object[] {
                /* m_SenderUID   */ Box_CharacterUID(x.m_SenderUID),
                /* m_GotBoxes    */ Box_GotTreasureBoxBroadcast(x.m_GotBoxes)
            };
        }

        public static object Box_GmsvGotTreasureBoxBroadcast(GmsvGotTreasureBoxBroadcast[] x) {
            return x.Select(y => Box_GmsvGotTreasureBoxBroadcast(y)).ToArray();
        }

        /// <summary>
        /// The open request pairs a treasure box id in slot 0 with an unsigned count in slot 1.
        /// Both slots must be present or indexing throws.
        /// </summary>
        public static void Unbox(out GmsvOpenTreasureBoxRequest x, IDecoded o) {
            x = new GmsvOpenTreasureBoxRequest();
            IDecoded[] fields = o.UnboxArray();
            Unbox_TreasureBoxId(out x.m_TreasureBoxId, fields[0]);
            // m_Num is decoded as uint, so it cannot hold a negative count. This differs from the
            // short count used in GotTreasureBoxBroadcast.
            Unbox_uint(out x.m_Num, fields[1]);
        }

        public static void Unbox(out GmsvOpenTreasureBoxRequest[] x, IDecoded o) {
            IDecoded[] items = o.UnboxArray();
            x = new GmsvOpenTreasureBoxRequest[items.Length];
            for (int i = 0; i < items.Length; ++i) {
                Unbox_GmsvOpenTreasureBoxRequest(out x[i], items[i]);
            }
        }

        public static void Unbox_GmsvOpenTreasureBoxRequest(out GmsvOpenTreasureBoxRequest x, IDecoded o) {
            x = new GmsvOpenTreasureBoxRequest();
            IDecoded[] fields = o.UnboxArray();
            Unbox_TreasureBoxId(out x.m_TreasureBoxId, fields[0]);
            Unbox_uint(out x.m_Num, fields[1]);
        }

        public static void Unbox_GmsvOpenTreasureBoxRequest(out GmsvOpenTreasureBoxRequest[] x, IDecoded o) {
            IDecoded[] items = o.UnboxArray();
            x = new GmsvOpenTreasureBoxRequest[items.Length];
            for (int i = 0; i < items.Length; ++i) {
                Unbox_GmsvOpenTreasureBoxRequest(out x[i], items[i]);
            }
        }

        /// <summary>
        /// OpenTreasureBoxRequest
        /// </summary>
        public static object Box(GmsvOpenTreasureBoxRequest x) {
            // For example, opening 5 boxes of one id boxes to an array whose elements are
            // Box_TreasureBoxId applied to the id and Box_uint applied to 5.
            return new object[] {
                /* m_TreasureBoxId   */ Box_TreasureBoxId(x.m_TreasureBoxId),
                /* m_Num             */ Box_uint(x.m_Num)
            };
        }

        public static object Box(GmsvOpenTreasureBoxRequest[] x) {
            // Boxes requests in order, so the result has one two-slot array per input request.
            return x.Select(y => Box_GmsvOpenTreasureBoxRequest(y)).ToArray();
        }

        /// <summary>
        /// OpenTreasureBoxRequest
        /// </summary>
        public static object Box_GmsvOpenTreasureBoxRequest(GmsvOpenTreasureBoxRequest x) {
            return new object[] {
                /* m_TreasureBoxId   */ Box_TreasureBoxId(x.m_TreasureBoxId),
                /* m_Num             */ Box_uint(x.m_Num)
            };
        }

        public static object Box_GmsvOpenTreasureBoxRequest(GmsvOpenTreasureBoxRequest[] x) {
            return x.Select(y => Box_GmsvOpenTreasureBoxRequest(y)).ToArray();
        }

        /// <summary>
        /// The price request carries only the treasure box id, in slot 0.
        /// </summary>
        public static void Unbox(out GmsvCalculateTreasureBoxPriceRequest x, IDecoded o) {
            x = new GmsvCalculateTreasureBoxPriceRequest();
            IDecoded[] fields = o.UnboxArray();
            Unbox_TreasureBoxId(out x.m_TreasureBoxId, fields[0]);
        }

        public static void Unbox(out GmsvCalculateTreasureBoxPriceRequest[] x, IDecoded o) {
            IDecoded[] items = o.UnboxArray();
            x = new GmsvCalculateTreasureBoxPriceRequest[items.Length];
            for (int i = 0; i < items.Length; ++i) {
                Unbox_GmsvCalculateTreasureBoxPriceRequest(out x[i], items[i]);
            }
        }

        /// <summary>
        /// Same one-slot decode as the plain overload, under the name used by the array loops.
        /// </summary>
        public static void Unbox_GmsvCalculateTreasureBoxPriceRequest(out GmsvCalculateTreasureBoxPriceRequest x, IDecoded o) {
            x = new GmsvCalculateTreasureBoxPriceRequest();
            IDecoded[] fields = o.UnboxArray();
            Unbox_TreasureBoxId(out x.m_TreasureBoxId, fields[0]);
        }

        public static void Unbox_GmsvCalculateTreasureBoxPriceRequest(out GmsvCalculateTreasureBoxPriceRequest[] x, IDecoded o) {
            IDecoded[] items = o.UnboxArray();
            x = new GmsvCalculateTreasureBoxPriceRequest[items.Length];
            for (int i = 0; i < items.Length; ++i) {
                Unbox_GmsvCalculateTreasureBoxPriceRequest(out x[i], items[i]);
            }
        }

        /// <summary>
        /// CalculateTreasureBoxPriceRequest
        /// </summary>
        public static object Box(GmsvCalculateTreasureBoxPriceRequest x) {
            // Slot 0 holds the box id through Box_TreasureBoxId, matching the fields[0] read in
            // Unbox.
            return new object[] {
                /* m_TreasureBoxId   */ Box_TreasureBoxId(x.m_TreasureBoxId)
            };
        }

        public static object Box(GmsvCalculateTreasureBoxPriceRequest[] x) {
            return x.Select(y => Box_GmsvCalculateTreasureBoxPriceRequest(y)).ToArray();
        }

        /// <summary>
        /// CalculateTreasureBoxPriceRequest
        /// </summary>
        public static object Box_GmsvCalculateTreasureBoxPriceRequest(GmsvCalculateTreasureBoxPriceRequest x) {
            return new object[] {
                /* m_TreasureBoxId   */ Box_TreasureBoxId(x.m_TreasureBoxId)
            };
        }

        public static object Box_GmsvCalculateTreasureBoxPriceRequest(GmsvCalculateTreasureBoxPriceRequest[] x) {
            return x.Select(y => Box_GmsvCalculateTreasureBoxPriceRequest(y)).ToArray();
        }

        /// <summary>
        /// The price result is a success flag in slot 0 followed by an unsigned price in slot 1.
        /// The decoder reads both slots whatever the flag's value, so both must be present.
        /// </summary>
        public static void Unbox(out GmsvCalculateTreasureBoxPriceResult x, IDecoded o) {
            x = new GmsvCalculateTreasureBoxPriceResult();
            IDecoded[] fields = o.UnboxArray();
            Unbox_bool(out x.success, fields[0]);
            Unbox_uint(out x.price, fields[1]);
        }

        public static void Unbox(out GmsvCalculateTreasureBoxPriceResult[] x, IDecoded o) {
            IDecoded[] items = o.UnboxArray();
            x = new GmsvCalculateTreasureBoxPriceResult[items.Length];
            for (int i = 0; i < items.Length; ++i) {
                Unbox_GmsvCalculateTreasureBoxPriceResult(out x[i], items[i]);
            }
        }

        /// <summary>
        /// Same decode as the plain overload: success first, price second. Swapping these reads
        /// would feed the bool slot to Unbox_uint.
        /// </summary>
        public static void Unbox_GmsvCalculateTreasureBoxPriceResult(out GmsvCalculateTreasureBoxPriceResult x, IDecoded o) {
            x = new GmsvCalculateTreasureBoxPriceResult();
            IDecoded[] fields = o.UnboxArray();
            Unbox_bool(out x.success, fields[0]);
            Unbox_uint(out x.price, fields[1]);
        }

        public static void Unbox_GmsvCalculateTreasureBoxPriceResult(out GmsvCalculateTreasureBoxPriceResult[] x, IDecoded o) {
            IDecoded[] items = o.UnboxArray();
            x = new GmsvCalculateTreasureBoxPriceResult[items.Length];
            for (int i = 0; i < items.Length; ++i) {
                Unbox_GmsvCalculateTreasureBoxPriceResult(out x[i], items[i]);
            }
        }

        /// <summary>
        /// CalculateTreasureBoxPriceResult
        /// </summary>
        public static object Box(GmsvCalculateTreasureBoxPriceResult x) {
            // For example, a successful quote of 500 boxes to an array whose elements are Box_bool
            // applied to true and Box_uint applied to 500.
            return new object[] {
                /* success   */ Box_bool(x.success),
                /* price     */ Box_uint(x.price)
            };
        }

        public static object Box(GmsvCalculateTreasureBoxPriceResult[] x) {
            // Boxes each price result in order. An empty input gives an empty array.
            return x.Select(y => Box_GmsvCalculateTreasureBoxPriceResult(y)).ToArray();
        }

        /// <summary>
        /// CalculateTreasureBoxPriceResult
        /// </summary>
        public static object Box_GmsvCalculateTreasureBoxPriceResult(GmsvCalculateTreasureBoxPriceResult x) {
            return new object[] {
                /* success   */ Box_bool(x.success),
                /* price     */ Box_uint(x.price)
            };
        }

        public static object Box_GmsvCalculateTreasureBoxPriceResult(GmsvCalculateTreasureBoxPriceResult[] x) {
            return x.Select(y => Box_GmsvCalculateTreasureBoxPriceResult(y)).ToArray();
        }

        /// <summary>
        /// The sell request carries the treasure box id in slot 0 and nothing else.
        /// </summary>
        public static void Unbox(out GmsvSellTreasureBoxRequest x, IDecoded o) {
            x = new GmsvSellTreasureBoxRequest();
            IDecoded[] fields = o.UnboxArray();
            Unbox_TreasureBoxId(out x.m_TreasureBoxId, fields[0]);
        }

        public static void Unbox(out GmsvSellTreasureBoxRequest[] x, IDecoded o) {
            IDecoded[] items = o.UnboxArray();
            x = new GmsvSellTreasureBoxRequest[items.Length];
            for (int i = 0; i < items.Length; ++i) {
                Unbox_GmsvSellTreasureBoxRequest(out x[i], items[i]);
            }
        }

        /// <summary>
        /// Same one-slot decode as the plain overload; extra decoded elements are ignored.
        /// </summary>
        public static void Unbox_GmsvSellTreasureBoxRequest(out GmsvSellTreasureBoxRequest x, IDecoded o) {
            x = new GmsvSellTreasureBoxRequest();
            IDecoded[] fields = o.UnboxArray();
            Unbox_TreasureBoxId(out x.m_TreasureBoxId, fields[0]);
        }

        public static void Unbox_GmsvSellTreasureBoxRequest(out GmsvSellTreasureBoxRequest[] x, IDecoded o) {
            IDecoded[] items = o.UnboxArray();
            x = new GmsvSellTreasureBoxRequest[items.Length];
            for (int i = 0; i < items.Length; ++i) {
                Unbox_GmsvSellTreasureBoxRequest(out x[i], items[i]);
            }
        }

        /// <summary>
        /// SellTreasureBoxRequest
        /// </summary>
        public static object Box(GmsvSellTreasureBoxRequest x) {
            // Slot 0 is the box id, matching the position Unbox reads.
            return new object[] {
                /* m_TreasureBoxId   */ Box_TreasureBoxId(x.m_TreasureBoxId)
            };
        }

        public static object Box(GmsvSellTreasureBoxRequest[] x) {
            return x.Select(y => Box_GmsvSellTreasureBoxRequest(y)).ToArray();
        }

        /// <summary>
        /// SellTreasureBoxRequest
        /// </summary>
        public static object Box_GmsvSellTreasureBoxRequest(GmsvSellTreasureBoxRequest x) {
            return new object[] {
                /* m_TreasureBoxId   */ Box_TreasureBoxId(x.m_TreasureBoxId)
            };
        }

        public static object Box_GmsvSellTreasureBoxRequest(GmsvSellTreasureBoxRequest[] x) {
            return x.Select(y => Box_GmsvSellTreasureBoxRequest(y)).ToArray();
        }

        /// <summary>
        /// The sell result carries only a success flag in slot 0. As with the other results, a
        /// decoded array with no elements throws on fields[0].
        /// </summary>
        public static void Unbox(out GmsvSellTreasureBoxResult x, IDecoded o) {
            x = new GmsvSellTreasureBoxResult();
            IDecoded[] fields = o.UnboxArray();
            Unbox_bool(out x.success, fields[0]);
        }
    }
}
