/*
 * Defines six message classes for querying the cost of expanding storage, expanding its capacity,
 * and selling stored items. Each class converts to and from bytes the same way: Pack turns the
 * object into a boxed value with the matching Boxers method and then encodes it with
 * MsgPackEncoder. Unpack runs the reverse path, decoding the bytes with MsgPackDecoder and filling
 * a fresh instance through the matching Unbox method. clear resets each field to the same value
 * its initializer gives.
 */
using System;

namespace SolteRex
{
    // ------------------------------------------------------------------------
    // GmsvCSProtocol
    // ------------------------------------------------------------------------
    public class GmsvInquireCostToExpandStorageRequest : object
    {
        /// <summary>
        /// This request has no fields, so clear has nothing to reset.
        /// </summary>
        public void clear() { }
        public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvInquireCostToExpandStorageRequest(this)); }
        /// <summary>
        /// Unbox writes the result into the out local, which is returned without further checks.
        /// </summary>
        public static GmsvInquireCostToExpandStorageRequest Unpack(byte[] bin) { GmsvInquireCostToExpandStorageRequest _; Boxers.Unbox_GmsvInquireCostToExpandStorageRequest(out _, MsgPackDecoder.Decode(bin)); return _; }
    }
    public class GmsvInquireCostToExpandStorageResult : object
    {
        public VLPoint usablePoint = new VLPoint();
        public VLPoint requirePoint = new VLPoint();
        /// <summary>
        /// Both points are replaced with new VLPoint objects rather than changed in place, so any
        /// VLPoint reference taken earlier keeps its old values.
        /// </summary>
        public void clear()
        {
            usablePoint = new VLPoint();
            requirePoint = new VLPoint();
        }
        public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvInquireCostToExpandStorageResult(this)); }
        public static GmsvInquireCostToExpandStorageResult Unpack(byte[] bin) { GmsvInquireCostToExpandStorageResult _; Boxers.Unbox_GmsvInquireCostToExpandStorageResult(out _, MsgPackDecoder.Decode(bin)); return _; }
    }
    public class GmsvExpandStorageCapacityRequest : object
    {
        public void clear() { }
        public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvExpandStorageCapacityRequest(this)); }
        public static GmsvExpandStorageCapacityRequest Unpack(byte[] bin) { GmsvExpandStorageCapacityRequest _; Boxers.Unbox_GmsvExpandStorageCapacityRequest(out _, MsgPackDecoder.Decode(bin)); return _; }
    }
    public class GmsvExpandStorageCapacityResult : object
    {
        public ExpandStorageCapacityState state;
        public UInt32 capacity;
        public void clear()
        {
            // These two fields have no initializers, so only clear sets them to Success and 0. A
            // freshly constructed instance holds the enum's default value instead.
            state = ExpandStorageCapacityState.Success;
            capacity = 0;
        }
        public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvExpandStorageCapacityResult(this)); }
        public static GmsvExpandStorageCapacityResult Unpack(byte[] bin) { GmsvExpandStorageCapacityResult _; Boxers.Unbox_GmsvExpandStorageCapacityResult(out _, MsgPackDecoder.Decode(bin)); return _; }
    }
    public class GmsvSellInStorageItemsRequest : object
    {
        public UInt64[] itemUIDs = new UInt64[0];
        /// <summary>
        /// clear assigns a new empty array rather than null, which keeps itemUIDs non-null just as
        /// the initializer does.
        /// </summary>
        public void clear() { itemUIDs = new UInt64[0]; }
        public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvSellInStorageItemsRequest(this)); }
        public static GmsvSellInStorageItemsRequest Unpack(byte[] bin) { GmsvSellInStorageItemsRequest _; Boxers.Unbox_GmsvSellInStorageItemsRequest(out _, MsgPackDecoder.Decode(bin)); return _; }
    }
    public class GmsvSellInStorageItemsResult : object
    {
        public bool success;
        public void clear() { success = false; }
        public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvSellInStorageItemsResult(this)); }
        public static GmsvSellInStorageItemsResult Unpack(byte[] bin) { GmsvSellInStorageItemsResult _; Boxers.Unbox_GmsvSellInStorageItemsResult(out _, MsgPackDecoder.Decode(bin)); return _; }
    }
}
