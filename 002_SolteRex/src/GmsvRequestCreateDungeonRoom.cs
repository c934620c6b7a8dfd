/*
 * Room creation request with a pass-number flag, entry limits on level and battle power, a comment
 * string and the chosen dungeon ID. Pack boxes it through Boxers and encodes it with MsgPack, and
 * Unpack reverses that.
 */
using MsgPack;

namespace   SolteRex
{
public class GmsvRequestCreateDungeonRoom
{
    public bool				isPassNumberSetting = false;// パスワード設定フラグ
    public CharacterLevel	limitLevel = new CharacterLevel();	// 入室制限レベル
    public BattlePower		limitBattlePower = new BattlePower();	// 入室制限戦闘力
    public string			comment = "";	// 部屋のコメント
    public DungeonId		dungeonID = new DungeonId();	// 選択しているダンジョンID

    //-- clear
    public 					void			clear()
    {
        // clear assigns each field the same expression its declaration uses.
        isPassNumberSetting = false;
        limitLevel = new CharacterLevel();
        limitBattlePower = new BattlePower();
        comment = "";
        dungeonID = new DungeonId();
    }

    //-- Pack
    public byte[]			Pack()
    {
        return              MsgPackEncoder.Encode(Boxers.Box_GmsvRequestCreateDungeonRoom(this));
    }

    //-- Unpack
    static public GmsvRequestCreateDungeonRoom	Unpack(byte[] bin)
    {   GmsvRequestCreateDungeonRoom    dst;
        Boxers.Unbox_GmsvRequestCreateDungeonRoom(out dst, MsgPackDecoder.Decode(bin));
        return dst;
    }
}//class
}//namespace
