/*
 * Declares serializable record classes for coins and prize trading: coin definitions and their
 * table, prize entries with a cost, limits and a time window, per-client prize state, coin
 * balances, and request/result messages for trading, listing the shop and reading balances. Every
 * class follows one pattern: public fields with non-null defaults, and clear() reassigning them.
 * Pack boxes the object through a type-specific Boxers method and encodes it to MessagePack, and
 * static Unpack decodes and then unboxes through the matching method. Larger messages are built
 * from smaller ones. CoinPrizeDataCli wraps a t_CoinPrizeDataOne, and GmsvCoinShopListResult and
 * GmsvCoinNumResult each hold three CoinNum values, the first also holding a CoinPrizeDataCli
 * array.
 */
namespace SolteRex
{
    /// <summary>
    /// Describes one coin by its ID, icon ID and e_CoinType. clear sets type to Guild, while a
    /// fresh instance holds the enum's zero value, so the two agree only if Guild is zero.
    /// </summary>
    public class CoinSource
    {
        public void clear()
        {
            coinId = new CoinId();
            iconId = new CoinIconId();
            type = e_CoinType.Guild;
        }
        
        public CoinId coinId = new CoinId();
        public CoinIconId iconId = new CoinIconId();
        public e_CoinType type;
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_CoinSource(this));
        }
    
        public static CoinSource Unpack(byte[] bin)
        {
            CoinSource output;
            Boxers.Unbox_CoinSource(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Array of CoinSource entries, empty rather than null after construction or clear; clear
    /// allocates a new empty array instead of emptying the old one.
    /// </summary>
    public class CoinSourceTable
    {
        public void clear()
        {
            coinSources = new CoinSource[0];
        }
        
        public CoinSource[] coinSources = new CoinSource[0];
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_CoinSourceTable(this));
        }
    
        public static CoinSourceTable Unpack(byte[] bin)
        {
            CoinSourceTable output;
            Boxers.Unbox_CoinSourceTable(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Prize entry with a PrizeId, a coin type and coin ID, a uint needCoinNum, a t_Commodity, two
    /// uint limits and a beginTime/endTime pair.
    /// </summary>
    public class t_CoinPrizeDataOne
    {
        public void clear()
        {
            prizeId = new PrizeId();
            type = e_CoinType.Guild;
            coinId = new CoinId();
            needCoinNum = 0;
            prizeItem = new t_Commodity();
            accountLimit = 0;
            characterLimit = 0;
            beginTime = new ServerTime();
            endTime = new ServerTime();
        }
        
        public PrizeId prizeId = new PrizeId();
        public e_CoinType type;
        public CoinId coinId = new CoinId();
        /// <summary>
        /// needCoinNum and both limits are uint, so each ranges from 0 to 4294967295 and none can
        /// hold a negative value; construction and clear both give 0.
        /// </summary>
        public uint needCoinNum;
        public t_Commodity prizeItem = new t_Commodity();
        public uint accountLimit;
        public uint characterLimit;
        /// <summary>
        /// Both times are fresh ServerTime instances per object, so two prize entries never share a
        /// time object unless one is assigned to both.
        /// </summary>
        public ServerTime beginTime = new ServerTime();
        public ServerTime endTime = new ServerTime();
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_t_CoinPrizeDataOne(this));
        }
    
        public static t_CoinPrizeDataOne Unpack(byte[] bin)
        {
            t_CoinPrizeDataOne output;
            Boxers.Unbox_t_CoinPrizeDataOne(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Array of prize entries, empty rather than null after construction or clear.
    /// </summary>
    public class CoinPrizeDataTable
    {
        public void clear()
        {
            prizeDatas = new t_CoinPrizeDataOne[0];
        }
        
        public t_CoinPrizeDataOne[] prizeDatas = new t_CoinPrizeDataOne[0];
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_CoinPrizeDataTable(this));
        }
    
        public static CoinPrizeDataTable Unpack(byte[] bin)
        {
            CoinPrizeDataTable output;
            Boxers.Unbox_CoinPrizeDataTable(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Pairs a prize entry with a uint nowTradeCount. clear replaces prize with a new instance
    /// instead of clearing the existing one, so references to the old prize held elsewhere keep
    /// their contents.
    /// </summary>
    public class CoinPrizeDataCli
    {
        public void clear()
        {
            prize = new t_CoinPrizeDataOne();
            nowTradeCount = 0;
        }
        
        public t_CoinPrizeDataOne prize = new t_CoinPrizeDataOne();
        public uint nowTradeCount;
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_CoinPrizeDataCli(this));
        }
    
        public static CoinPrizeDataCli Unpack(byte[] bin)
        {
            CoinPrizeDataCli output;
            Boxers.Unbox_CoinPrizeDataCli(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Coin ID with a uint amount, where 0 is the reset value.
    /// </summary>
    public class CoinNum
    {
        public void clear()
        {
            id = new CoinId();
            num = 0;
        }
        
        public CoinId id = new CoinId();
        public uint num;
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_CoinNum(this));
        }
    
        public static CoinNum Unpack(byte[] bin)
        {
            CoinNum output;
            Boxers.Unbox_CoinNum(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Carries only a PrizeId, so Pack encodes whatever Box_GmsvRequestTradePrize builds from that
    /// one field.
    /// </summary>
    public class GmsvRequestTradePrize
    {
        public void clear()
        {
            prizeId = new PrizeId();
        }
        
        public PrizeId prizeId = new PrizeId();
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestTradePrize(this));
        }
    
        public static GmsvRequestTradePrize Unpack(byte[] bin)
        {
            GmsvRequestTradePrize output;
            Boxers.Unbox_GmsvRequestTradePrize(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// A uint num paired with a result enum that clear sets to Success.
    /// </summary>
    public class GmsvTradePrizeResult
    {
        public void clear()
        {
            num = 0;
            result = e_CoinPrizeTradeResult.Success;
        }
        
        public uint num;
        public e_CoinPrizeTradeResult result;
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvTradePrizeResult(this));
        }
    
        public static GmsvTradePrizeResult Unpack(byte[] bin)
        {
            GmsvTradePrizeResult output;
            Boxers.Unbox_GmsvTradePrizeResult(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Carries a single coin type, which clear sets to Guild.
    /// </summary>
    public class GmsvRequestCoinShopList
    {
        public void clear()
        {
            type = e_CoinType.Guild;
        }
        
        public e_CoinType type;
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestCoinShopList(this));
        }
    
        public static GmsvRequestCoinShopList Unpack(byte[] bin)
        {
            GmsvRequestCoinShopList output;
            Boxers.Unbox_GmsvRequestCoinShopList(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Holds three separate CoinNum instances plus a CoinPrizeDataCli array. Because each CoinNum
    /// is its own object, changing guildCoin does not affect raidCoin or eventCoin.
    /// </summary>
    public class GmsvCoinShopListResult
    {
        public void clear()
        {
            guildCoin = new CoinNum();
            raidCoin = new CoinNum();
            eventCoin = new CoinNum();
            dataList = new CoinPrizeDataCli[0];
        }
        
        public CoinNum guildCoin = new CoinNum();
        public CoinNum raidCoin = new CoinNum();
        public CoinNum eventCoin = new CoinNum();
        public CoinPrizeDataCli[] dataList = new CoinPrizeDataCli[0];
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvCoinShopListResult(this));
        }
    
        public static GmsvCoinShopListResult Unpack(byte[] bin)
        {
            GmsvCoinShopListResult output;
            Boxers.Unbox_GmsvCoinShopListResult(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Has no fields, so clear has nothing to reset and Pack encodes whatever
    /// Box_GmsvRequestCoinNum produces for an empty object.
    /// </summary>
    public class GmsvRequestCoinNum
    {
        public void clear()
        {
        }
        

    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestCoinNum(this));
        }
    
        public static GmsvRequestCoinNum Unpack(byte[] bin)
        {
            GmsvRequestCoinNum output;
            Boxers.Unbox_GmsvRequestCoinNum(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
    
    /// <summary>
    /// Has the same three CoinNum fields as GmsvCoinShopListResult, but no prize list.
    /// </summary>
    public class GmsvCoinNumResult
    {
        public void clear()
        {
            guildCoin = new CoinNum();
            raidCoin = new CoinNum();
            eventCoin = new CoinNum();
        }
        
        public CoinNum guildCoin = new CoinNum();
        public CoinNum raidCoin = new CoinNum();
        public CoinNum eventCoin = new CoinNum();
    
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvCoinNumResult(this));
        }
    
        public static GmsvCoinNumResult Unpack(byte[] bin)
        {
            GmsvCoinNumResult output;
            Boxers.Unbox_GmsvCoinNumResult(out output, MsgPackDecoder.Decode(bin));
            return output;
        }
    }
}
