/*
 * Converts gacha draw, tutorial, payment-record, reset-record and equipment-detail messages to and
 * from a positional form. Each Box method turns a message into an object[] whose slots hold the
 * boxed fields in a fixed order. Each Unbox method reads an IDecoded value through UnboxArray and
 * fills fields from the same slot indices. The per-field work goes to helpers on Boxers such as
 * Box_ServerTime or Unbox_GachaPriceId. Most types get a generic-named Box/Unbox and a
 * type-suffixed Box_T/Unbox_T with identical bodies, plus array forms that map each element
 * through the suffixed single form, so the slot order must agree across all of them.
 */
using System.Linq;

namespace SolteRex
{
    public static partial class Boxers {
        /// <summary>
        /// Boxes a batch of draw results into an object[] with one entry per result, each built by
        /// the single-result Box_GmsvGachaDrawResult. A null array makes Select throw
        /// ArgumentNullException, and an empty array gives an empty object[].
        /// </summary>
        public static object Box(GmsvGachaDrawResult[] x)
        {
            // ToArray runs the lazy Select at once, so the returned array is complete on return
            // and later edits to x do not change it. Because y is a single GmsvGachaDrawResult,
            // overload resolution picks the element form rather than the array form.
            return x.Select(y => Box_GmsvGachaDrawResult(y)).ToArray();
        }

        /// <summary>
        /// Lays out one draw result as three slots: price id at 0, validation at 1 and prizes at 2.
        /// Whatever reads this layout must use the same positions.
        /// </summary>
        public static object Box_GmsvGachaDrawResult(GmsvGachaDrawResult x)
        {
            // Each field goes through its own type's boxer, so a change in how GachaPrize is boxed
            // alters slot 2 here without any edit to this method.
            return new object[]{Box_GachaPriceId(x.gachaPriceId), Box_GachaValidation(x.validation), Box_GachaPrize(x.prizes)};
        }

        /// <summary>
        /// Same body as the array Box above. Both entry points must change together, or the same
        /// input would box to two different layouts.
        /// </summary>
        public static object Box_GmsvGachaDrawResult(GmsvGachaDrawResult[] x)
        {
            return x.Select(y => Box_GmsvGachaDrawResult(y)).ToArray();
        }

        /// <summary>
        /// Rebuilds a tutorial draw request from its decoded form. Slot 0 carries the lineup id,
        /// and slots past it are not read.
        /// </summary>
        public static void Unbox(out GmsvRequestGachaTutorialDraw x, IDecoded o)
        {
            // x is created before any field is filled so that its lineupId can be passed as an out
            // target.
            x = new GmsvRequestGachaTutorialDraw();
            // Index 0 is read without checking the count, so the decoded value must hold at least
            // one element.
            var t = o.UnboxArray();
            Unbox_GachaLineupId(out x.lineupId, t[0]);
        }

        /// <summary>
        /// Decodes a list of requests; the result has as many entries as the decoded array, in the
        /// same order, each filled by Unbox_GmsvRequestGachaTutorialDraw.
        /// </summary>
        public static void Unbox(out GmsvRequestGachaTutorialDraw[] x, IDecoded o)
        {
            var tt = o.UnboxArray();
            // Allocating by tt.Length up front lets each slot be passed as out x[i]. An empty
            // decoded array yields an empty, non-null result.
            x = new GmsvRequestGachaTutorialDraw[tt.Length];
            for (var i = 0; i < tt.Length; ++i)
            {
                Unbox_GmsvRequestGachaTutorialDraw(out x[i], tt[i]);
            }
        }

        /// <summary>
        /// Identical to the generic-named Unbox above. The array decoders call this named form, so
        /// a layout change must be made here as well as there.
        /// </summary>
        public static void Unbox_GmsvRequestGachaTutorialDraw(out GmsvRequestGachaTutorialDraw x, IDecoded o)
        {
            x = new GmsvRequestGachaTutorialDraw();
            var t = o.UnboxArray();
            Unbox_GachaLineupId(out x.lineupId, t[0]);
        }

        /// <summary>
        /// Type-suffixed twin of the array decoder above; it gives the same element count and
        /// order.
        /// </summary>
        public static void Unbox_GmsvRequestGachaTutorialDraw(out GmsvRequestGachaTutorialDraw[] x, IDecoded o)
        {
            var tt = o.UnboxArray();
            x = new GmsvRequestGachaTutorialDraw[tt.Length];
            for (var i = 0; i < tt.Length; ++i)
            {
                Unbox_GmsvRequestGachaTutorialDraw(out x[i], tt[i]);
            }
        }

        /// <summary>
        /// Boxes the request as a one-slot array, [lineupId], which mirrors the single slot the
        /// Unbox reads.
        /// </summary>
        public static object Box(GmsvRequestGachaTutorialDraw x)
        {
            return new object[]{Box_GachaLineupId(x.lineupId)};
        }

        /// <summary>
        /// One boxed request per element, each an object[1], gathered into an outer object[].
        /// </summary>
        public static object Box(GmsvRequestGachaTutorialDraw[] x)
        {
            return x.Select(y => Box_GmsvRequestGachaTutorialDraw(y)).ToArray();
        }

        /// <summary>
        /// Same layout as Box above; the array form below calls this one for each element.
        /// </summary>
        public static object Box_GmsvRequestGachaTutorialDraw(GmsvRequestGachaTutorialDraw x)
        {
            return new object[]{Box_GachaLineupId(x.lineupId)};
        }

        public static object Box_GmsvRequestGachaTutorialDraw(GmsvRequestGachaTutorialDraw[] x)
        {
            return x.Select(y => Box_GmsvRequestGachaTutorialDraw(y)).ToArray();
        }

        /// <summary>
        /// Decodes a tutorial draw result from two slots: the success flag at 0 and prizes at 1.
        /// For a decoded pair [true, P], success becomes true and prizes becomes Unbox_GachaPrize's
        /// reading of P.
        /// </summary>
        public static void Unbox(out GmsvGachaTutorialDrawResult x, IDecoded o)
        {
            x = new GmsvGachaTutorialDrawResult();
            var t = o.UnboxArray();
            Unbox_bool(out x.success, t[0]);
            Unbox_GachaPrize(out x.prizes, t[1]);
        }

        /// <summary>
        /// Element count and order follow the decoded array, and each element is read by
        /// Unbox_GmsvGachaTutorialDrawResult.
        /// </summary>
        public static void Unbox(out GmsvGachaTutorialDrawResult[] x, IDecoded o)
        {
            var tt = o.UnboxArray();
            x = new GmsvGachaTutorialDrawResult[tt.Length];
            for (var i = 0; i < tt.Length; ++i)
            {
                Unbox_GmsvGachaTutorialDrawResult(out x[i], tt[i]);
            }
        }

        /// <summary>
        /// Twin of the generic-named Unbox above, with the same two-slot order. Edit both when the
        /// layout changes.
        /// </summary>
        public static void Unbox_GmsvGachaTutorialDrawResult(out GmsvGachaTutorialDrawResult x, IDecoded o)
        {
            x = new GmsvGachaTutorialDrawResult();
            var t = o.UnboxArray();
            Unbox_bool(out x.success, t[0]);
            Unbox_GachaPrize(out x.prizes, t[1]);
        }

        public static void Unbox_GmsvGachaTutorialDrawResult(out GmsvGachaTutorialDrawResult[] x, IDecoded o)
        {
            var tt = o.UnboxArray();
            x = new GmsvGachaTutorialDrawResult[tt.Length];
            for (var i = 0; i < tt.Length; ++i)
            {
                Unbox_GmsvGachaTutorialDrawResult(out x[i], tt[i]);
            }
        }

        /// <summary>
        /// Writes success before prizes, the order in which the Unbox forms read them.
        /// </summary>
        public static object Box(GmsvGachaTutorialDrawResult x)
        {
            return new object[]{Box_bool(x.success), Box_GachaPrize(x.prizes)};
        }

        /// <summary>
        /// A batch of three results boxes to an object[3] whose entries are each an object[2].
        /// </summary>
        public static object Box(GmsvGachaTutorialDrawResult[] x)
        {
            return x.Select(y => Box_GmsvGachaTutorialDrawResult(y)).ToArray();
        }

        /// <summary>
        /// Element form used by both array Box overloads through their lambdas.
        /// </summary>
        public static object Box_GmsvGachaTutorialDrawResult(GmsvGachaTutorialDrawResult x)
        {
            return new object[]{Box_bool(x.success), Box_GachaPrize(x.prizes)};
        }

        public static object Box_GmsvGachaTutorialDrawResult(GmsvGachaTutorialDrawResult[] x)
        {
            return x.Select(y => Box_GmsvGachaTutorialDrawResult(y)).ToArray();
        }

        /// <summary>
        /// Decodes a full payment record from six slots: 0 character id, 1 price id, 2 payment
        /// type, 3 payment time, 4 price as uint and 5 commodity. The decoded array needs at least
        /// six elements, and any extra ones are ignored.
        /// </summary>
        public static void Unbox(out GachaPaymentRecord x, IDecoded o)
        {
            x = new GachaPaymentRecord();
            // t is indexed directly from here on, so an element in the wrong slot is handed to the
            // wrong field helper rather than being matched by name.
            var t = o.UnboxArray();
            Unbox_CharacterUID(out x.cuid, t[0]);
            Unbox_GachaPriceId(out x.priceId, t[1]);
            Unbox_GachaPaymentType(out x.paymentType, t[2]);
            Unbox_ServerTime(out x.paymentDateTime, t[3]);
            Unbox_uint(out x.paymentPrice, t[4]);
            Unbox_t_Commodity(out x.commodity, t[5]);
        }

        /// <summary>
        /// Decodes each element through Unbox_GachaPaymentRecord, keeping the decoded order.
        /// </summary>
        public static void Unbox(out GachaPaymentRecord[] x, IDecoded o)
        {
            var tt = o.UnboxArray();
            x = new GachaPaymentRecord[tt.Length];
            for (var i = 0; i < tt.Length; ++i)
            {
                Unbox_GachaPaymentRecord(out x[i], tt[i]);
            }
        }

        /// <summary>
        /// Same six-slot reading as the generic-named Unbox above; the two must stay in step.
        /// </summary>
        public static void Unbox_GachaPaymentRecord(out GachaPaymentRecord x, IDecoded o)
        {
            x = new GachaPaymentRecord();
            var t = o.UnboxArray();
            Unbox_CharacterUID(out x.cuid, t[0]);
            Unbox_GachaPriceId(out x.priceId, t[1]);
            Unbox_GachaPaymentType(out x.paymentType, t[2]);
            Unbox_ServerTime(out x.paymentDateTime, t[3]);
            Unbox_uint(out x.paymentPrice, t[4]);
            Unbox_t_Commodity(out x.commodity, t[5]);
        }

        public static void Unbox_GachaPaymentRecord(out GachaPaymentRecord[] x, IDecoded o)
        {
            var tt = o.UnboxArray();
            x = new GachaPaymentRecord[tt.Length];
            for (var i = 0; i < tt.Length; ++i)
            {
                Unbox_GachaPaymentRecord(out x[i], tt[i]);
            }
        }

        /// <summary>
        /// Box(GachaPaymentRecord) and Box_GachaPaymentRecord share this six-slot layout.
        /// Reordering slots in one and not in the other, or not in both Unbox forms, would make
        /// records come back with fields exchanged.
        /// </summary>
        public static object Box(GachaPaymentRecord x)
        {
            return new object[]{Box_CharacterUID(x.cuid), Box_GachaPriceId(x.priceId), Box_GachaPaymentType(x.paymentType), Box_ServerTime(x.paymentDateTime), Box_uint(x.paymentPrice), Box_t_Commodity(x.commodity)};
        }

        /// <summary>
        /// Maps each record through Box_GachaPaymentRecord, so the outer array has one six-slot
        /// entry per record.
        /// </summary>
        public static object Box(GachaPaymentRecord[] x)
        {
            return x.Select(y => Box_GachaPaymentRecord(y)).ToArray();
        }

        public static object Box_GachaPaymentRecord(GachaPaymentRecord x)
        {
            return new object[]{Box_CharacterUID(x.cuid), Box_GachaPriceId(x.priceId), Box_GachaPaymentType(x.paymentType), Box_ServerTime(x.paymentDateTime), Box_uint(x.paymentPrice), Box_t_Commodity(x.commodity)};
        }

        public static object Box_GachaPaymentRecord(GachaPaymentRecord[] x)
        {
            return x.Select(y => Box_GachaPaymentRecord(y)).ToArray();
        }

        /// <summary>
        /// A shorter payment record without character id or commodity, so the positions shift:
        /// price id sits at 0 here rather than 1, and price at 3 rather than 4. A reader of one
        /// layout cannot read the other.
        /// </summary>
        public static void Unbox(out GachaPaymentDateTimeRecord x, IDecoded o)
        {
            x = new GachaPaymentDateTimeRecord();
            var t = o.UnboxArray();
            Unbox_GachaPriceId(out x.priceId, t[0]);
            Unbox_GachaPaymentType(out x.paymentType, t[1]);
            Unbox_ServerTime(out x.paymentDateTime, t[2]);
            // Slot 3 is the last one read, so the decoded array needs at least four elements.
            Unbox_uint(out x.paymentPrice, t[3]);
        }

        /// <summary>
        /// One record per decoded element, each read by Unbox_GachaPaymentDateTimeRecord.
        /// </summary>
        public static void Unbox(out GachaPaymentDateTimeRecord[] x, IDecoded o)
        {
            var tt = o.UnboxArray();
            x = new GachaPaymentDateTimeRecord[tt.Length];
            for (var i = 0; i < tt.Length; ++i)
            {
                Unbox_GachaPaymentDateTimeRecord(out x[i], tt[i]);
            }
        }

        public static void Unbox_GachaPaymentDateTimeRecord(out GachaPaymentDateTimeRecord x, IDecoded o)
        {
            x = new GachaPaymentDateTimeRecord();
            var t = o.UnboxArray();
            Unbox_GachaPriceId(out x.priceId, t[0]);
            Unbox_GachaPaymentType(out x.paymentType, t[1]);
            Unbox_ServerTime(out x.paymentDateTime, t[2]);
            Unbox_uint(out x.paymentPrice, t[3]);
        }

        public static void Unbox_GachaPaymentDateTimeRecord(out GachaPaymentDateTimeRecord[] x, IDecoded o)
        {
            var tt = o.UnboxArray();
            x = new GachaPaymentDateTimeRecord[tt.Length];
            for (var i = 0; i < tt.Length; ++i)
            {
                Unbox_GachaPaymentDateTimeRecord(out x[i], tt[i]);
            }
        }

        /// <summary>
        /// Writes the four slots in the order the Unbox forms read them: price id, payment type,
        /// time, price.
        /// </summary>
        public static object Box(GachaPaymentDateTimeRecord x)
        {
            return new object[]{Box_GachaPriceId(x.priceId), Box_GachaPaymentType(x.paymentType), Box_ServerTime(x.paymentDateTime), Box_uint(x.paymentPrice)};
        }

        /// <summary>
        /// Two records box to an object[2] whose entries are each an object[4].
        /// </summary>
        public static object Box(GachaPaymentDateTimeRecord[] x)
        {
            return x.Select(y => Box_GachaPaymentDateTimeRecord(y)).ToArray();
        }

        public static object Box_GachaPaymentDateTimeRecord(GachaPaymentDateTimeRecord x)
        {
            return new object[]{Box_GachaPriceId(x.priceId), Box_GachaPaymentType(x.paymentType), Box_ServerTime(x.paymentDateTime), Box_uint(x.paymentPrice)};
        }

        public static object Box_GachaPaymentDateTimeRecord(GachaPaymentDateTimeRecord[] x)
        {
            return x.Select(y => Box_GachaPaymentDateTimeRecord(y)).ToArray();
        }

        /// <summary>
        /// Client-facing payment record. Slot 0 holds a gacha id rather than a price id, and there
        /// is no price slot, so commodity moves up to index 3.
        /// </summary>
        public static void Unbox(out GachaPaymentRecordForClient x, IDecoded o)
        {
            x = new GachaPaymentRecordForClient();
            var t = o.UnboxArray();
            Unbox_GachaId(out x.gachaId, t[0]);
            Unbox_GachaPaymentType(out x.paymentType, t[1]);
            Unbox_ServerTime(out x.paymentDateTime, t[2]);
            Unbox_t_Commodity(out x.commodity, t[3]);
        }

        /// <summary>
        /// Decoded order is kept, and each element goes through Unbox_GachaPaymentRecordForClient.
        /// </summary>
        public static void Unbox(out GachaPaymentRecordForClient[] x, IDecoded o)
        {
            var tt = o.UnboxArray();
            x = new GachaPaymentRecordForClient[tt.Length];
            for (var i = 0; i < tt.Length; ++i)
            {
                Unbox_GachaPaymentRecordForClient(out x[i], tt[i]);
            }
        }

        public static void Unbox_GachaPaymentRecordForClient(out GachaPaymentRecordForClient x, IDecoded o)
        {
            x = new GachaPaymentRecordForClient();
            var t = o.UnboxArray();
            Unbox_GachaId(out x.gachaId, t[0]);
            Unbox_GachaPaymentType(out x.paymentType, t[1]);
            Unbox_ServerTime(out x.paymentDateTime, t[2]);
            Unbox_t_Commodity(out x.commodity, t[3]);
        }

        public static void Unbox_GachaPaymentRecordForClient(out GachaPaymentRecordForClient[] x, IDecoded o)
        {
            var tt = o.UnboxArray();
            x = new GachaPaymentRecordForClient[tt.Length];
            for (var i = 0; i < tt.Length; ++i)
            {
                Unbox_GachaPaymentRecordForClient(out x[i], tt[i]);
            }
        }

        /// <summary>
        /// Four slots: gacha id, payment type, time, commodity. This matches both Unbox forms for
        /// this type.
        /// </summary>
        public static object Box(GachaPaymentRecordForClient x)
        {
            return new object[]{Box_GachaId(x.gachaId), Box_GachaPaymentType(x.paymentType), Box_ServerTime(x.paymentDateTime), Box_t_Commodity(x.commodity)};
        }

        /// <summary>
        /// Each record is boxed by Box_GachaPaymentRecordForClient; the helper reached from the
        /// payment records reply uses the array form of this same mapping.
        /// </summary>
        public static object Box(GachaPaymentRecordForClient[] x)
        {
            return x.Select(y => Box_GachaPaymentRecordForClient(y)).ToArray();
        }

        public static object Box_GachaPaymentRecordForClient(GachaPaymentRecordForClient x)
        {
            return new object[]{Box_GachaId(x.gachaId), Box_GachaPaymentType(x.paymentType), Box_ServerTime(x.paymentDateTime), Box_t_Commodity(x.commodity)};
        }

        public static object Box_GachaPaymentRecordForClient(GachaPaymentRecordForClient[] x)
        {
            return x.Select(y => Box_GachaPaymentRecordForClient(y)).ToArray();
        }

        /// <summary>
        /// This request has no fields. The decoded value is still read through UnboxArray, but no
        /// element is taken from it, so any length decodes to the same empty request.
        /// </summary>
        public static void Unbox(out GmsvRequestGachaPaymentRecords x, IDecoded o)
        {
            x = new GmsvRequestGachaPaymentRecords();
            var t = o.UnboxArray();
        }

        /// <summary>
        /// Produces one empty request per decoded element, so the element count is the only
        /// information kept.
        /// </summary>
        public static void Unbox(out GmsvRequestGachaPaymentRecords[] x, IDecoded o)
        {
            var tt = o.UnboxArray();
            x = new GmsvRequestGachaPaymentRecords[tt.Length];
            for (var i = 0; i < tt.Length; ++i)
            {
                Unbox_GmsvRequestGachaPaymentRecords(out x[i], tt[i]);
            }
        }

        public static void Unbox_GmsvRequestGachaPaymentRecords(out GmsvRequestGachaPaymentRecords x, IDecoded o)
        {
            x = new GmsvRequestGachaPaymentRecords();
            var t = o.UnboxArray();
        }

        public static void Unbox_GmsvRequestGachaPaymentRecords(out GmsvRequestGachaPaymentRecords[] x, IDecoded o)
        {
            var tt = o.UnboxArray();
            x = new GmsvRequestGachaPaymentRecords[tt.Length];
            for (var i = 0; i < tt.Length; ++i)
            {
                Unbox_GmsvRequestGachaPaymentRecords(out x[i], tt[i]);
            }
        }

        /// <summary>
        /// Boxes to an empty object[], which is the whole encoding of this request.
        /// </summary>
        public static object Box(GmsvRequestGachaPaymentRecords x)
        {
            return new object[]{};
        }

        /// <summary>
        /// N requests box to an object[N] of empty arrays.
        /// </summary>
        public static object Box(GmsvRequestGachaPaymentRecords[] x)
        {
            return x.Select(y => Box_GmsvRequestGachaPaymentRecords(y)).ToArray();
        }

        public static object Box_GmsvRequestGachaPaymentRecords(GmsvRequestGachaPaymentRecords x)
        {
            return new object[]{};
        }

        public static object Box_GmsvRequestGachaPaymentRecords(GmsvRequestGachaPaymentRecords[] x)
        {
            return x.Select(y => Box_GmsvRequestGachaPaymentRecords(y)).ToArray();
        }

        /// <summary>
        /// Decodes the payment records reply from slot 0 alone. The declared type of paymentRecords
        /// decides which Unbox_GachaPaymentRecordForClient overload runs; a list field goes through
        /// the array decoder and gets one record per decoded element.
        /// </summary>
        public static void Unbox(out GmsvGachaPaymentRecords x, IDecoded o)
        {
            x = new GmsvGachaPaymentRecords();
            var t = o.UnboxArray();
            Unbox_GachaPaymentRecordForClient(out x.paymentRecords, t[0]);
        }

        /// <summary>
        /// Each element is decoded by Unbox_GmsvGachaPaymentRecords and holds its own record list
        /// in slot 0.
        /// </summary>
        public static void Unbox(out GmsvGachaPaymentRecords[] x, IDecoded o)
        {
            var tt = o.UnboxArray();
            x = new GmsvGachaPaymentRecords[tt.Length];
            for (var i = 0; i < tt.Length; ++i)
            {
                Unbox_GmsvGachaPaymentRecords(out x[i], tt[i]);
            }
        }

        public static void Unbox_GmsvGachaPaymentRecords(out GmsvGachaPaymentRecords x, IDecoded o)
        {
            x = new GmsvGachaPaymentRecords();
            var t = o.UnboxArray();
            Unbox_GachaPaymentRecordForClient(out x.paymentRecords, t[0]);
        }

        public static void Unbox_GmsvGachaPaymentRecords(out GmsvGachaPaymentRecords[] x, IDecoded o)
        {
            var tt = o.UnboxArray();
            x = new GmsvGachaPaymentRecords[tt.Length];
            for (var i = 0; i < tt.Length; ++i)
            {
                Unbox_GmsvGachaPaymentRecords(out x[i], tt[i]);
            }
        }

        /// <summary>
        /// Boxes the reply as a one-slot array whose single entry is whatever
        /// Box_GachaPaymentRecordForClient returns for the field's type.
        /// </summary>
        public static object Box(GmsvGachaPaymentRecords x)
        {
            return new object[]{Box_GachaPaymentRecordForClient(x.paymentRecords)};
        }

        /// <summary>
        /// One boxed reply per element, each an object[1].
        /// </summary>
        public static object Box(GmsvGachaPaymentRecords[] x)
        {
            return x.Select(y => Box_GmsvGachaPaymentRecords(y)).ToArray();
        }

        public static object Box_GmsvGachaPaymentRecords(GmsvGachaPaymentRecords x)
        {
            return new object[]{Box_GachaPaymentRecordForClient(x.paymentRecords)};
        }

        public static object Box_GmsvGachaPaymentRecords(GmsvGachaPaymentRecords[] x)
        {
            return x.Select(y => Box_GmsvGachaPaymentRecords(y)).ToArray();
        }

        /// <summary>
        /// The tutorial check request carries no fields. As with the empty payment request, the
        /// decoded array is read, but nothing is taken from it.
        /// </summary>
        public static void Unbox(out GmsvIsGachaTutorialCheckRequest x, IDecoded o)
        {
            x = new GmsvIsGachaTutorialCheckRequest();
            var t = o.UnboxArray();
        }

        /// <summary>
        /// The result length matches the decoded array, and every entry is a fresh empty request.
        /// </summary>
        public static void Unbox(out GmsvIsGachaTutorialCheckRequest[] x, IDecoded o)
        {
            var tt = o.UnboxArray();
            x = new GmsvIsGachaTutorialCheckRequest[tt.Length];
            for (var i = 0; i < tt.Length; ++i)
            {
                Unbox_GmsvIsGachaTutorialCheckRequest(out x[i], tt[i]);
            }
        }

        public static void Unbox_GmsvIsGachaTutorialCheckRequest(out GmsvIsGachaTutorialCheckRequest x, IDecoded o)
        {
            x = new GmsvIsGachaTutorialCheckRequest();
            var t = o.UnboxArray();
        }

        public static void Unbox_GmsvIsGachaTutorialCheckRequest(out GmsvIsGachaTutorialCheckRequest[] x, IDecoded o)
        {
            var tt = o.UnboxArray();
            x = new GmsvIsGachaTutorialCheckRequest[tt.Length];
            for (var i = 0; i < tt.Length; ++i)
            {
                Unbox_GmsvIsGachaTutorialCheckRequest(out x[i], tt[i]);
            }
        }

        /// <summary>
        /// Boxes to an empty object[], the mirror of the Unbox above.
        /// </summary>
        public static object Box(GmsvIsGachaTutorialCheckRequest x)
        {
            return new object[]{};
        }

        public static object Box(GmsvIsGachaTutorialCheckRequest[] x)
        {
            return x.Select(y => Box_GmsvIsGachaTutorialCheckRequest(y)).ToArray();
        }

        public static object Box_GmsvIsGachaTutorialCheckRequest(GmsvIsGachaTutorialCheckRequest x)
        {
            return new object[]{};
        }

        public static object Box_GmsvIsGachaTutorialCheckRequest(GmsvIsGachaTutorialCheckRequest[] x)
        {
            return x.Select(y => Box_GmsvIsGachaTutorialCheckRequest(y)).ToArray();
        }

        /// <summary>
        /// Both slots are booleans, so decoding cannot detect a swap: if Box wrote them in the
        /// other order, the flags would come back exchanged without error. Slot 0 is
        /// isClearedMissionForestFlag and slot 1 is isGachaTutorialAccountCharaFinishFlag.
        /// </summary>
        public static void Unbox(out GmsvIsGachaTutorialCheckResult x, IDecoded o)
        {
            x = new GmsvIsGachaTutorialCheckResult();
            var t = o.UnboxArray();
            Unbox_bool(out x.isClearedMissionForestFlag, t[0]);
            Unbox_bool(out x.isGachaTutorialAccountCharaFinishFlag, t[1]);
        }

        /// <summary>
        /// Decodes each element into a two-flag result, keeping the decoded order.
        /// </summary>
        public static void Unbox(out GmsvIsGachaTutorialCheckResult[] x, IDecoded o)
        {
            var tt = o.UnboxArray();
            x = new GmsvIsGachaTutorialCheckResult[tt.Length];
            for (var i = 0; i < tt.Length; ++i)
            {
                Unbox_GmsvIsGachaTutorialCheckResult(out x[i], tt[i]);
            }
        }

        public static void Unbox_GmsvIsGachaTutorialCheckResult(out GmsvIsGachaTutorialCheckResult x, IDecoded o)
        {
            x = new GmsvIsGachaTutorialCheckResult();
            var t = o.UnboxArray();
            Unbox_bool(out x.isClearedMissionForestFlag, t[0]);
            Unbox_bool(out x.isGachaTutorialAccountCharaFinishFlag, t[1]);
        }

        public static void Unbox_GmsvIsGachaTutorialCheckResult(out GmsvIsGachaTutorialCheckResult[] x, IDecoded o)
        {
            var tt = o.UnboxArray();
            x = new GmsvIsGachaTutorialCheckResult[tt.Length];
            for (var i = 0; i < tt.Length; ++i)
            {
                Unbox_GmsvIsGachaTutorialCheckResult(out x[i], tt[i]);
            }
        }

        /// <summary>
        /// Keeps the same flag order as the Unbox forms; a result with only the first flag set
        /// boxes as [Box_bool(true), Box_bool(false)].
        /// </summary>
        public static object Box(GmsvIsGachaTutorialCheckResult x)
        {
            return new object[]{Box_bool(x.isClearedMissionForestFlag), Box_bool(x.isGachaTutorialAccountCharaFinishFlag)};
        }

        public static object Box(GmsvIsGachaTutorialCheckResult[] x)
        {
            return x.Select(y => Box_GmsvIsGachaTutorialCheckResult(y)).ToArray();
        }

        public static object Box_GmsvIsGachaTutorialCheckResult(GmsvIsGachaTutorialCheckResult x)
        {
            return new object[]{Box_bool(x.isClearedMissionForestFlag), Box_bool(x.isGachaTutorialAccountCharaFinishFlag)};
        }

        public static object Box_GmsvIsGachaTutorialCheckResult(GmsvIsGachaTutorialCheckResult[] x)
        {
            return x.Select(y => Box_GmsvIsGachaTutorialCheckResult(y)).ToArray();
        }

        /// <summary>
        /// Reset record in three slots: 0 account id (an AccountUID, not the CharacterUID used by
        /// GachaPaymentRecord), 1 price id, 2 creation time.
        /// </summary>
        public static void Unbox(out GachaResetRecord x, IDecoded o)
        {
            x = new GachaResetRecord();
            var t = o.UnboxArray();
            Unbox_AccountUID(out x.accountUID, t[0]);
            Unbox_GachaPriceId(out x.priceId, t[1]);
            Unbox_ServerTime(out x.createdAt, t[2]);
        }

        /// <summary>
        /// One reset record per decoded element, each read by Unbox_GachaResetRecord.
        /// </summary>
        public static void Unbox(out GachaResetRecord[] x, IDecoded o)
        {
            var tt = o.UnboxArray();
            x = new GachaResetRecord[tt.Length];
            for (var i = 0; i < tt.Length; ++i)
            {
                Unbox_GachaResetRecord(out x[i], tt[i]);
            }
        }

        public static void Unbox_GachaResetRecord(out GachaResetRecord x, IDecoded o)
        {
            x = new GachaResetRecord();
            var t = o.UnboxArray();
            Unbox_AccountUID(out x.accountUID, t[0]);
            Unbox_GachaPriceId(out x.priceId, t[1]);
            Unbox_ServerTime(out x.createdAt, t[2]);
        }

        public static void Unbox_GachaResetRecord(out GachaResetRecord[] x, IDecoded o)
        {
            var tt = o.UnboxArray();
            x = new GachaResetRecord[tt.Length];
            for (var i = 0; i < tt.Length; ++i)
            {
                Unbox_GachaResetRecord(out x[i], tt[i]);
            }
        }

        /// <summary>
        /// Writes account id, price id and time in the order the Unbox forms read them.
        /// </summary>
        public static object Box(GachaResetRecord x)
        {
            return new object[]{Box_AccountUID(x.accountUID), Box_GachaPriceId(x.priceId), Box_ServerTime(x.createdAt)};
        }

        /// <summary>
        /// A list of reset records boxes to an outer object[] of three-slot entries.
        /// </summary>
        public static object Box(GachaResetRecord[] x)
        {
            return x.Select(y => Box_GachaResetRecord(y)).ToArray();
        }

        public static object Box_GachaResetRecord(GachaResetRecord x)
        {
            return new object[]{Box_AccountUID(x.accountUID), Box_GachaPriceId(x.priceId), Box_ServerTime(x.createdAt)};
        }

        public static object Box_GachaResetRecord(GachaResetRecord[] x)
        {
            return x.Select(y => Box_GachaResetRecord(y)).ToArray();
        }

        /// <summary>
        /// The equipment detail request carries one ulong item id in slot 0, decoded by
        /// Unbox_ulong; other slots are ignored.
        /// </summary>
        public static void Unbox(out GmsvGachaEquipmentDetailRequest x, IDecoded o)
        {
            x = new GmsvGachaEquipmentDetailRequest();
            var t = o.UnboxArray();
            Unbox_ulong(out x.itemUID, t[0]);
        }

        /// <summary>
        /// The result has the decoded array's length, and each element is decoded by
        /// Unbox_GmsvGachaEquipmentDetailRequest.
        /// </summary>
        public static void Unbox(out GmsvGachaEquipmentDetailRequest[] x, IDecoded o)
        {
            var tt = o.UnboxArray();
            x = new GmsvGachaEquipmentDetailRequest[tt.Length];
            for (var i = 0; i < tt.Length; ++i)
            {
                Unbox_GmsvGachaEquipmentDetailRequest(out x[i], tt[i]);
            }
        }

        public static void Unbox_GmsvGachaEquipmentDetailRequest(out GmsvGachaEquipmentDetailRequest x, IDecoded o)
        {
            x = new GmsvGachaEquipmentDetailRequest();
            var t = o.UnboxArray();
            Unbox_ulong(out x.itemUID, t[0]);
        }

        public static void Unbox_GmsvGachaEquipmentDetailRequest(out GmsvGachaEquipmentDetailRequest[] x, IDecoded o)
        {
            var tt = o.UnboxArray();
            x = new GmsvGachaEquipmentDetailRequest[tt.Length];
            for (var i = 0; i < tt.Length; ++i)
            {
                Unbox_GmsvGachaEquipmentDetailRequest(out x[i], tt[i]);
            }
        }

        /// <summary>
        /// Boxes as [itemUID], the single slot the Unbox forms read back.
        /// </summary>
        public static object Box(GmsvGachaEquipmentDetailRequest x)
        {
            return new object[]{Box_ulong(x.itemUID)};
        }

        /// <summary>
        /// Each request maps to a one-slot object[] through Box_GmsvGachaEquipmentDetailRequest.
        /// </summary>
        public static object Box(GmsvGachaEquipmentDetailRequest[] x)
        {
            return x.Select(y => Box_GmsvGachaEquipmentDetailRequest(y)).ToArray();
        }

        /// <summary>
        /// Element form used by the array Box above; it shares its layout with
        /// Box(GmsvGachaEquipmentDetailRequest).
        /// </summary>
        public static object Box_GmsvGachaEquipmentDetailRequest(GmsvGachaEquipmentDetailRequest x)
        {
            return new object[]{Box_ulong(x.itemUID)};
        }
    }
}
