/*
 * Holds the message and record types exchanged for sub-equipment slots, dressing equipment, player
 * profile pages, footprint greetings, views of another player's equipment and skills, and guild
 * ranking rewards. Each class is a set of public fields whose initializers give empty strings,
 * zero numbers, fresh nested objects and zero-length arrays, and its clear() restores that same
 * shape in place. Pack() hands the object to its matching Boxers.Box_ method and passes the result
 * to MsgPackEncoder.Encode. The static Unpack() runs MsgPackDecoder.Decode and lets the matching
 * Boxers.Unbox_ method build a new object through its out parameter. Composite records such as
 * DressingData, CharacterTimePair and t_MypageData sit inside the request and reply classes.
 */
using SolteRex;

namespace SolteRex
{
    /// <summary>
    /// A sub-equipment removal request that names the item three ways at once: equip type, slot
    /// place and item UID. On a new or cleared object, type is the enum value cast from 0, place is
    /// First and itemUID is 0, so a sender that fills nothing sends exactly those values.
    /// </summary>
    public class GmsvRemoveSubEquipment
    {
        // サブ装備削除リクエスト
        public e_EquipType type = default(e_EquipType);          //	装備種別
        public SubSlotPlace place = default(SubSlotPlace);        // スロットのインデックス
        public ulong itemUID = default(ulong);        //  削除するアイテムのUID

        /// <summary>
        /// Resets the existing object rather than building a new one, so one instance can be reused
        /// between sends. place goes back to SubSlotPlace.First by name, while the field
        /// initializer uses default(SubSlotPlace).
        /// </summary>
        public void clear()
        {
            this.type = (e_EquipType)0;
            this.place = SubSlotPlace.First;
            this.itemUID = (ulong)0;
        }

        /// <summary>
        /// Encoding has two steps: Boxers.Box_GmsvRemoveSubEquipment converts this object, and
        /// MsgPackEncoder.Encode turns that result into the byte array returned here.
        /// </summary>
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRemoveSubEquipment(this));
        }

        /// <summary>
        /// Static factory that needs no instance. The bytes are decoded first and the decoded value
        /// is passed to Boxers.Unbox_GmsvRemoveSubEquipment, which assigns the new object through
        /// the out parameter. How truncated or foreign bytes are handled is decided by those two
        /// calls, not by this method.
        /// </summary>
        public static GmsvRemoveSubEquipment Unpack(byte[] bin)
        {
            GmsvRemoveSubEquipment sendobj;
            Boxers.Unbox_GmsvRemoveSubEquipment(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// Reply to an equip request for sub-equipment. It carries only the equip type; slot and item
    /// identity are not part of this reply.
    /// </summary>
    public class GmsvResultOfEquipSubEquipment
    {
        // サブ装備装着レスポンス
        public e_EquipType type = default(e_EquipType);          //	装備種別

        public void clear()
        {
            this.type = (e_EquipType)0;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvResultOfEquipSubEquipment(this));
        }

        public static GmsvResultOfEquipSubEquipment Unpack(byte[] bin)
        {
            GmsvResultOfEquipSubEquipment sendobj;
            Boxers.Unbox_GmsvResultOfEquipSubEquipment(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// Swap reply with no fields: the message has no content to read, so clear() has nothing to
    /// reset. Pack() and Unpack() still go through the Boxers pair like every other type here.
    /// </summary>
    public class GmsvResultOfSwapSubEquipment
    {
        // サブ装備入れ替えレスポンス

        public void clear()
        {
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvResultOfSwapSubEquipment(this));
        }

        public static GmsvResultOfSwapSubEquipment Unpack(byte[] bin)
        {
            GmsvResultOfSwapSubEquipment sendobj;
            Boxers.Unbox_GmsvResultOfSwapSubEquipment(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// Removal reply with no fields, shaped like the swap reply; it carries no slot, UID or status.
    /// </summary>
    public class GmsvResultOfRemoveSubEquipment
    {
        // サブ装備削除レスポンス

        public void clear()
        {
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvResultOfRemoveSubEquipment(this));
        }

        public static GmsvResultOfRemoveSubEquipment Unpack(byte[] bin)
        {
            GmsvResultOfRemoveSubEquipment sendobj;
            Boxers.Unbox_GmsvResultOfRemoveSubEquipment(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// Both lists hold SubSlotPlace values. A slot listed in unlockedList but absent from
    /// alreadyAnimatingList is one whose unlock animation has not yet been recorded as played. A
    /// new or cleared object holds zero-length arrays, not null.
    /// </summary>
    public class GmsvUnlockedSlotList
    {
        public SubSlotPlace[] unlockedList = new SubSlotPlace[0];  // 現在アンロックされているサブ装備スロットのリスト
        public SubSlotPlace[] alreadyAnimatingList = new SubSlotPlace[0];  // アンロック演出を再生済みかどうかのリスト


        public void clear()
        {
            // New zero-length arrays replace the old ones instead of emptying them, so an array
            // reference taken before clear() still sees its previous contents.
            this.unlockedList = new SubSlotPlace[0];
            this.alreadyAnimatingList = new SubSlotPlace[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvUnlockedSlotList(this));
        }

        public static GmsvUnlockedSlotList Unpack(byte[] bin)
        {
            GmsvUnlockedSlotList sendobj;
            Boxers.Unbox_GmsvUnlockedSlotList(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// Fieldless notice that an unlock animation finished. It does not name a slot; in this file
    /// the per-slot played state appears only in GmsvUnlockedSlotList.alreadyAnimatingList.
    /// </summary>
    public class GmsvCompleteUnlock
    {
        // アンロック演出の完了通知

        public void clear()
        {
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvCompleteUnlock(this));
        }

        public static GmsvCompleteUnlock Unpack(byte[] bin)
        {
            GmsvCompleteUnlock sendobj;
            Boxers.Unbox_GmsvCompleteUnlock(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// One dressing entry pairs an equip part with the full item data and an effect flag. Because
    /// effectively is separate from the item, a list of these can include worn items whose effects
    /// do not fire.
    /// </summary>
    public class DressingData
    {
        public e_EquipType type = default(e_EquipType);          //	どこをドレス装備しているか
        public t_ItemData itemData = new t_ItemData();
        public bool effectively = default(bool);        //	実効的な装着かどうか(=エフェクトを発動するかどうか)

        public void clear()
        {
            this.type = (e_EquipType)0;
            // itemData gets a fresh t_ItemData rather than null, so code reading it after clear()
            // finds an empty item object instead of a null reference.
            this.itemData = new t_ItemData();
            this.effectively = (bool)false;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_DressingData(this));
        }

        public static DressingData Unpack(byte[] bin)
        {
            DressingData sendobj;
            Boxers.Unbox_DressingData(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// Carries dressing entries as one array of DressingData; the reset state is a zero-length
    /// array.
    /// </summary>
    public class GmsvSyncDressingData
    {
        public DressingData[] dressings = new DressingData[0];

        public void clear()
        {
            // As with the other list fields, a new array is assigned, so DressingData objects
            // already handed out are left untouched.
            this.dressings = new DressingData[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvSyncDressingData(this));
        }

        public static GmsvSyncDressingData Unpack(byte[] bin)
        {
            GmsvSyncDressingData sendobj;
            Boxers.Unbox_GmsvSyncDressingData(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// Equip request that names both the target part and the item UID. The automation variant
    /// further down sends only the UID.
    /// </summary>
    public class GmsvRequestToEquipDressingBySlot
    {
        public e_EquipType type = default(e_EquipType);
        public ulong itemUID = default(ulong);        //   アイテムUID

        public void clear()
        {
            this.type = (e_EquipType)0;
            this.itemUID = (ulong)0;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestToEquipDressingBySlot(this));
        }

        public static GmsvRequestToEquipDressingBySlot Unpack(byte[] bin)
        {
            GmsvRequestToEquipDressingBySlot sendobj;
            Boxers.Unbox_GmsvRequestToEquipDressingBySlot(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// Fieldless request: the swap of the right-hand and left-hand dressings is implied by the
    /// message type itself, so there are no operands to fill.
    /// </summary>
    public class GmsvRequestToSwapBothHandDressings
    {
        // ドレス装備の右手装備と左手装備を入れ替える
        public void clear()
        {
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestToSwapBothHandDressings(this));
        }

        public static GmsvRequestToSwapBothHandDressings Unpack(byte[] bin)
        {
            GmsvRequestToSwapBothHandDressings sendobj;
            Boxers.Unbox_GmsvRequestToSwapBothHandDressings(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// Equip request with only an item UID and no equip type. Here the sender does not choose the
    /// part, unlike GmsvRequestToEquipDressingBySlot.
    /// </summary>
    public class GmsvRequestToEquipDressingByAutomation
    {
        public ulong itemUID = default(ulong);        //   アイテムUID

        public void clear()
        {
            this.itemUID = (ulong)0;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestToEquipDressingByAutomation(this));
        }

        public static GmsvRequestToEquipDressingByAutomation Unpack(byte[] bin)
        {
            GmsvRequestToEquipDressingByAutomation sendobj;
            Boxers.Unbox_GmsvRequestToEquipDressingByAutomation(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// clear() and the initializer both leave isFilled false, which is the no-candidate answer. A
    /// reply packed without setting the flag therefore reports that nothing could be equipped,
    /// never success.
    /// </summary>
    public class GmsvResultToEquipDressing
    {
        // ドレス装備の装着結果を通知
        // ※装着対象が見つからなかったときはエラーにせず、isFilledでfalseを返却して終了してください。
        public bool isFilled = default(bool);        // 装着結果 T: 装着成功 or 装着の必要がない F: 装着対象の候補がない

        public void clear()
        {
            this.isFilled = (bool)false;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvResultToEquipDressing(this));
        }

        public static GmsvResultToEquipDressing Unpack(byte[] bin)
        {
            GmsvResultToEquipDressing sendobj;
            Boxers.Unbox_GmsvResultToEquipDressing(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// Removal request keyed by item UID alone; no equip type is sent, so the item UID is the only
    /// field naming what to take off.
    /// </summary>
    public class GmsvRequestToRemoveDressing
    {
        public ulong itemUID = default(ulong);        //   装着を解除するアイテムUID

        public void clear()
        {
            this.itemUID = (ulong)0;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestToRemoveDressing(this));
        }

        public static GmsvRequestToRemoveDressing Unpack(byte[] bin)
        {
            GmsvRequestToRemoveDressing sendobj;
            Boxers.Unbox_GmsvRequestToRemoveDressing(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// As with the equip result, the reset value false is the nothing-to-remove answer, so a reply
    /// packed without setting the flag reports that nothing was removed.
    /// </summary>
    public class GmsvResultToRemoveDressing
    {
        // ドレス装備の解除結果を通知
        // ※装着対象が見つからなかったときはエラーにせず、isFilledでfalseを返却して終了してください。
        public bool isFilled = default(bool);        // 装着結果 T: 解除成功 or 解除の必要がない F: 装着済みの解除対象がない

        public void clear()
        {
            this.isFilled = (bool)false;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvResultToRemoveDressing(this));
        }

        public static GmsvResultToRemoveDressing Unpack(byte[] bin)
        {
            GmsvResultToRemoveDressing sendobj;
            Boxers.Unbox_GmsvResultToRemoveDressing(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// Fieldless sync request. In this file the dressing entries themselves travel in
    /// GmsvSyncDressingData, not in this request or in its result class.
    /// </summary>
    public class GmsvRequestToSyncDressingData
    {
        // クライアントから、同期用のドレスデータを要求
        //.req ドレス装備同期リクエスト
        public void clear()
        {
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestToSyncDressingData(this));
        }

        public static GmsvRequestToSyncDressingData Unpack(byte[] bin)
        {
            GmsvRequestToSyncDressingData sendobj;
            Boxers.Unbox_GmsvRequestToSyncDressingData(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// The result class has no fields, so it carries no dressing data itself.
    /// </summary>
    public class GmsvResultToSyncDressingData
    {
        // サーバーから要求に対する結果を通知
        //.res ドレス装備同期リクエストの結果
        public void clear()
        {
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvResultToSyncDressingData(this));
        }

        public static GmsvResultToSyncDressingData Unpack(byte[] bin)
        {
            GmsvResultToSyncDressingData sendobj;
            Boxers.Unbox_GmsvResultToSyncDressingData(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// Profile-page record for one character. Strings start empty and every nested value object is
    /// a new instance, so no field is null on a new or cleared record.
    /// </summary>
    public class t_MypageData
    {
        public CharacterUID m_cuid = new CharacterUID();
        public string m_name = "";
        public CharacterID m_characterId = new CharacterID();
        public string m_comment = "";
        /// <summary>
        /// Being a byte, this value can only range from 0 to 255.
        /// </summary>
        public byte m_class = default(byte);         // 転職ごとのイメージ画像に使用する
        public CharacterLevel m_level = new CharacterLevel();
        public t_PlayerStyle m_style = new t_PlayerStyle();               // 外見
        public t_PlayerShowingEquipment m_showingEquipments = new t_PlayerShowingEquipment();  // 装備
        public bool m_clearTutorial = default(bool);            // チュートリアルをクリアしたか
        public BattlePower m_battlePower = new BattlePower();
        /// <summary>
        /// The deleted flag sits beside the full profile, so a record marked deleted still carries
        /// a name, level and the other fields.
        /// </summary>
        public bool m_deleted = default(bool);

        public void clear()
        {
            this.m_cuid = new CharacterUID();
            this.m_name = "";
            this.m_characterId = new CharacterID();
            this.m_comment = "";
            this.m_class = (byte)0;
            this.m_level = new CharacterLevel();
            this.m_style = new t_PlayerStyle();
            this.m_showingEquipments = new t_PlayerShowingEquipment();
            this.m_clearTutorial = (bool)false;
            this.m_battlePower = new BattlePower();
            this.m_deleted = (bool)false;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_t_MypageData(this));
        }

        public static t_MypageData Unpack(byte[] bin)
        {
            t_MypageData sendobj;
            Boxers.Unbox_t_MypageData(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// Footprint record linking two characters by UID and stamped with a ServerTime. The peer's
    /// name, class and level are carried in the record itself.
    /// </summary>
    public class t_EncounterData
    {
        public CharacterUID m_cuid = new CharacterUID();
        public CharacterUID m_encounterCUID = new CharacterUID();
        public string m_name = "";
        public byte m_class = default(byte);         //足跡先のクラス.
        public CharacterLevel m_level = new CharacterLevel();
        /// <summary>
        /// A new or cleared record gets a freshly constructed ServerTime; what that default
        /// instance reads as is defined by ServerTime, not here.
        /// </summary>
        public ServerTime m_insertTime = new ServerTime();

        public void clear()
        {
            this.m_cuid = new CharacterUID();
            this.m_encounterCUID = new CharacterUID();
            this.m_name = "";
            this.m_class = (byte)0;
            this.m_level = new CharacterLevel();
            this.m_insertTime = new ServerTime();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_t_EncounterData(this));
        }

        public static t_EncounterData Unpack(byte[] bin)
        {
            t_EncounterData sendobj;
            Boxers.Unbox_t_EncounterData(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// Greeting record keyed by the owner's UID plus a uint sequence, with the greeter's UID, name,
    /// message text and insert time.
    /// </summary>
    public class t_GreetData
    {
        public CharacterUID m_cuid = new CharacterUID();
        public uint m_sequence = default(uint);         //シーケンス
        public CharacterUID m_greeterCUID = new CharacterUID();
        public string m_name = "";
        public string m_message = "";
        public ServerTime m_insertTime = new ServerTime();
        /// <summary>
        /// Defaults to false, so a new or cleared greeting is public unless the sender sets the
        /// flag.
        /// </summary>
        public bool m_privateFlag = default(bool);         //チェックを入れたら非公開（秘密）にする。

        public void clear()
        {
            this.m_cuid = new CharacterUID();
            this.m_sequence = (uint)0;
            this.m_greeterCUID = new CharacterUID();
            this.m_name = "";
            this.m_message = "";
            this.m_insertTime = new ServerTime();
            this.m_privateFlag = (bool)false;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_t_GreetData(this));
        }

        public static t_GreetData Unpack(byte[] bin)
        {
            t_GreetData sendobj;
            Boxers.Unbox_t_GreetData(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// Per-skill data shared between players. Both percentage fields are scaled by ten: an
    /// mpAppliedEffect of -250 stands for -25.0%, and a coolTimeAppliedEffect of 1500 stands for
    /// 150.0%.
    /// </summary>
    public class LearnedSkillInstanceRaw
    {
        // 習得済スキル(プレイヤー同士の共有用 : 共有バージョン)
        public SkillGroupId skillGroupId = new SkillGroupId();               // スキルID
        public SkillLevel level = new SkillLevel();                          // 現在習得済レベル(0は未習得を示す)
        public SkillLevel bonusLevel = new SkillLevel();                     // ボーナスレベル
        /// <summary>
        /// The range -1000 to 1000 fits easily in a short, which holds -32768 to 32767.
        /// </summary>
        public short mpAppliedEffect = default(short);                      // MP割合(Effect) -1000 ~ 1000   (-100.0% ~ 100.0%)
        /// <summary>
        /// The value is a double even though the documented range 0 to 3000 is written in whole
        /// tenths of a percent.
        /// </summary>
        public double coolTimeAppliedEffect = default(double);                  // クールタイム割合(Effect) 0 ~ 3000  (0.0% ~ 300.0%)

        public void clear()
        {
            this.skillGroupId = new SkillGroupId();
            this.level = new SkillLevel();
            this.bonusLevel = new SkillLevel();
            this.mpAppliedEffect = (short)0;
            this.coolTimeAppliedEffect = (double)0;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_LearnedSkillInstanceRaw(this));
        }

        public static LearnedSkillInstanceRaw Unpack(byte[] bin)
        {
            LearnedSkillInstanceRaw sendobj;
            Boxers.Unbox_LearnedSkillInstanceRaw(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    public class MypageConfig
    {
        /// <summary>
        /// The value is static, so it belongs to the type rather than to any instance. An instance
        /// therefore holds no fields of its own, and clear() has nothing to reset. As a byte, the
        /// limit could never be set above 255.
        /// </summary>
        public static readonly byte MaxCache = 100;                          // キャッシュは１００個までにする。

        public void clear()
        {
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_MypageConfig(this));
        }

        public static MypageConfig Unpack(byte[] bin)
        {
            MypageConfig sendobj;
            Boxers.Unbox_MypageConfig(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// Pairs a character UID with a ServerTime. It is the single element of the encounter and greet
    /// requests and replies, and the element type of GmsvRequestMypageData's array.
    /// </summary>
    public class CharacterTimePair
    {
        public CharacterUID cuid = new CharacterUID();
        public ServerTime time = new ServerTime();

        public void clear()
        {
            this.cuid = new CharacterUID();
            this.time = new ServerTime();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_CharacterTimePair(this));
        }

        public static CharacterTimePair Unpack(byte[] bin)
        {
            CharacterTimePair sendobj;
            Boxers.Unbox_CharacterTimePair(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// mypage is an array even though the record has a single cuid and a single updateTime, so one
    /// entry can hold zero or more t_MypageData records under that UID.
    /// </summary>
    public class MypageDataWithUpdateTime
    {
        public CharacterUID cuid = new CharacterUID();
        public t_MypageData[] mypage = new t_MypageData[0];
        public ServerTime updateTime = new ServerTime();

        public void clear()
        {
            this.cuid = new CharacterUID();
            this.mypage = new t_MypageData[0];
            this.updateTime = new ServerTime();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_MypageDataWithUpdateTime(this));
        }

        public static MypageDataWithUpdateTime Unpack(byte[] bin)
        {
            MypageDataWithUpdateTime sendobj;
            Boxers.Unbox_MypageDataWithUpdateTime(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    public class GmsvRequestMypageData
    {
        /// <summary>
        /// Several characters can be requested in one message, each as a UID with a time. The reset
        /// state is a zero-length array, meaning no characters are requested.
        /// </summary>
        public CharacterTimePair[] m_requests = new CharacterTimePair[0];    // Request

        public void clear()
        {
            this.m_requests = new CharacterTimePair[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestMypageData(this));
        }

        public static GmsvRequestMypageData Unpack(byte[] bin)
        {
            GmsvRequestMypageData sendobj;
            Boxers.Unbox_GmsvRequestMypageData(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    public class GmsvReplyMypageData
    {
        /// <summary>
        /// Each element carries its own cuid. Nothing in this type ties element order to the order
        /// of the request array, so that cuid is what identifies an entry.
        /// </summary>
        public MypageDataWithUpdateTime[] m_responses = new MypageDataWithUpdateTime[0];

        public void clear()
        {
            this.m_responses = new MypageDataWithUpdateTime[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvReplyMypageData(this));
        }

        public static GmsvReplyMypageData Unpack(byte[] bin)
        {
            GmsvReplyMypageData sendobj;
            Boxers.Unbox_GmsvReplyMypageData(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    //「足跡をみる」データ要求
    public class GmsvRequestEncounterData
    {
        /// <summary>
        /// Unlike the profile request, the footprint request carries exactly one CharacterTimePair,
        /// not an array.
        /// </summary>
        public CharacterTimePair m_request = new CharacterTimePair();    // Request

        public void clear()
        {
            this.m_request = new CharacterTimePair();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestEncounterData(this));
        }

        public static GmsvRequestEncounterData Unpack(byte[] bin)
        {
            GmsvRequestEncounterData sendobj;
            Boxers.Unbox_GmsvRequestEncounterData(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    //「足跡をみる」データ応答.
    public class GmsvReplyEncounterData
    {
        /// <summary>
        /// The reply echoes one CharacterTimePair beside the list of footprint records, so the pair
        /// and the records arrive together in a single message.
        /// </summary>
        public CharacterTimePair m_response = new CharacterTimePair();
        public t_EncounterData[] m_aEncounterData = new t_EncounterData[0];

        public void clear()
        {
            this.m_response = new CharacterTimePair();
            this.m_aEncounterData = new t_EncounterData[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvReplyEncounterData(this));
        }

        public static GmsvReplyEncounterData Unpack(byte[] bin)
        {
            GmsvReplyEncounterData sendobj;
            Boxers.Unbox_GmsvReplyEncounterData(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    //「足跡をつける」データ要求
    public class GmsvRequestGreetData
    {
        /// <summary>
        /// Holds a single UID-and-time pair, shaped like the footprint-view request.
        /// </summary>
        public CharacterTimePair m_request = new CharacterTimePair();    // Request

        public void clear()
        {
            this.m_request = new CharacterTimePair();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestGreetData(this));
        }

        public static GmsvRequestGreetData Unpack(byte[] bin)
        {
            GmsvRequestGreetData sendobj;
            Boxers.Unbox_GmsvRequestGreetData(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    //「足跡をつける」データ応答.
    public class GmsvReplyGreetData
    {
        public CharacterTimePair m_response = new CharacterTimePair();   // Response
        /// <summary>
        /// Greeting records come back as an array that is zero-length after clear().
        /// </summary>
        public t_GreetData[] m_aGreetData = new t_GreetData[0];

        public void clear()
        {
            this.m_response = new CharacterTimePair();
            this.m_aGreetData = new t_GreetData[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvReplyGreetData(this));
        }

        public static GmsvReplyGreetData Unpack(byte[] bin)
        {
            GmsvReplyGreetData sendobj;
            Boxers.Unbox_GmsvReplyGreetData(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    //最近足跡をつけたターゲットのプレイヤーIDを要求。
    public class GmsvRequestRecentlyGreetedTargets
    {
        /// <summary>
        /// Fieldless request; the reply carries the list of target UIDs.
        /// </summary>
        public void clear()
        {
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestRecentlyGreetedTargets(this));
        }

        public static GmsvRequestRecentlyGreetedTargets Unpack(byte[] bin)
        {
            GmsvRequestRecentlyGreetedTargets sendobj;
            Boxers.Unbox_GmsvRequestRecentlyGreetedTargets(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    //最近足跡をつけたターゲットのプレイヤーIDを返す。
    public class GmsvReplyRecentlyGreetedTargets
    {
        /// <summary>
        /// Only UIDs are returned here, with no times or names; the reset state is an empty array.
        /// </summary>
        public CharacterUID[] targets = new CharacterUID[0];

        public void clear()
        {
            this.targets = new CharacterUID[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvReplyRecentlyGreetedTargets(this));
        }

        public static GmsvReplyRecentlyGreetedTargets Unpack(byte[] bin)
        {
            GmsvReplyRecentlyGreetedTargets sendobj;
            Boxers.Unbox_GmsvReplyRecentlyGreetedTargets(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    //足跡をつける(SC→MGRサーバ)
    public class GmsvGreets
    {
        /// <summary>
        /// One message greets every UID in m_peerCUID with the same text and the same privacy flag.
        /// </summary>
        public CharacterUID[] m_peerCUID = new CharacterUID[0];
        public string m_message = "";
        public bool m_privateFlag = default(bool);                     // チェックを入れたら非公開（秘密）にする。

        public void clear()
        {
            this.m_peerCUID = new CharacterUID[0];
            this.m_message = "";
            this.m_privateFlag = (bool)false;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvGreets(this));
        }

        public static GmsvGreets Unpack(byte[] bin)
        {
            GmsvGreets sendobj;
            Boxers.Unbox_GmsvGreets(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    //足跡をつける(MGR→SCサーバ)
    public class GmsvGreetsReply
    {
        /// <summary>
        /// A single result covers the whole m_peerCUID array, so this reply does not give a
        /// separate outcome for each peer.
        /// </summary>
        public e_GreetResult m_results = default(e_GreetResult);
        public CharacterUID[] m_peerCUID = new CharacterUID[0];
        public string m_message = "";

        public void clear()
        {
            // clear() sets the result to GreetWithSuccess, so a cleared reply reads as success
            // until a handler writes another value.
            this.m_results = e_GreetResult.GreetWithSuccess;
            this.m_peerCUID = new CharacterUID[0];
            this.m_message = "";
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvGreetsReply(this));
        }

        public static GmsvGreetsReply Unpack(byte[] bin)
        {
            GmsvGreetsReply sendobj;
            Boxers.Unbox_GmsvGreetsReply(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    //足跡文を設定する
    public class GmsvSetSelfIntroductionText
    {
        /// <summary>
        /// The text starts empty, and clear() empties it again.
        /// </summary>
        public string m_text = "";                 // 足跡文

        public void clear()
        {
            this.m_text = "";
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvSetSelfIntroductionText(this));
        }

        public static GmsvSetSelfIntroductionText Unpack(byte[] bin)
        {
            GmsvSetSelfIntroductionText sendobj;
            Boxers.Unbox_GmsvSetSelfIntroductionText(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    //足跡文を設定 応答
    public class GmsvSetSelfIntroductionTextReply
    {
        /// <summary>
        /// The reply returns a status together with a text field. clear() resets the status to
        /// Success, so a cleared reply reads as accepted until another status is written.
        /// </summary>
        public SelfIntroductionRegistrationStatus m_status = default(SelfIntroductionRegistrationStatus);
        public string m_text = "";

        public void clear()
        {
            this.m_status = SelfIntroductionRegistrationStatus.Success;
            this.m_text = "";
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvSetSelfIntroductionTextReply(this));
        }

        public static GmsvSetSelfIntroductionTextReply Unpack(byte[] bin)
        {
            GmsvSetSelfIntroductionTextReply sendobj;
            Boxers.Unbox_GmsvSetSelfIntroductionTextReply(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// Request naming one target character. The equipment, sub-equipment, dressing and
    /// unlocked-slot replies below each carry their own ownerUID and result.
    /// </summary>
    public class GmsvRequestOtherPlayerEquipmentInfo
    {
        public CharacterUID targetUID = new CharacterUID();    // 対象のキャラクターUID

        public void clear()
        {
            this.targetUID = new CharacterUID();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestOtherPlayerEquipmentInfo(this));
        }

        public static GmsvRequestOtherPlayerEquipmentInfo Unpack(byte[] bin)
        {
            GmsvRequestOtherPlayerEquipmentInfo sendobj;
            Boxers.Unbox_GmsvRequestOtherPlayerEquipmentInfo(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    public class GmsvReplyOtherPlayerEquipment
    {
        /// <summary>
        /// ownerUID lets this reply be matched to its target without relying on message order.
        /// </summary>
        public CharacterUID ownerUID = new CharacterUID();
        public RequestOtherPlayerEquipmentInfoResult result = default(RequestOtherPlayerEquipmentInfoResult);
        public t_ItemData[] equipItemList = new t_ItemData[0];

        public void clear()
        {
            this.ownerUID = new CharacterUID();
            // A cleared reply reports Success with an empty item list, so an empty list on its own
            // does not mean failure.
            this.result = RequestOtherPlayerEquipmentInfoResult.Success;
            this.equipItemList = new t_ItemData[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvReplyOtherPlayerEquipment(this));
        }

        public static GmsvReplyOtherPlayerEquipment Unpack(byte[] bin)
        {
            GmsvReplyOtherPlayerEquipment sendobj;
            Boxers.Unbox_GmsvReplyOtherPlayerEquipment(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    public class GmsvReplyOtherPlayerSubEquipment
    {
        public CharacterUID ownerUID = new CharacterUID();
        public RequestOtherPlayerEquipmentInfoResult result = default(RequestOtherPlayerEquipmentInfoResult);
        /// <summary>
        /// Sub-equipment is returned as an array of SubEquipmentDataList elements, while the plain
        /// equipment reply uses t_ItemData.
        /// </summary>
        public SubEquipmentDataList[] subEquipItemList = new SubEquipmentDataList[0];

        public void clear()
        {
            this.ownerUID = new CharacterUID();
            this.result = RequestOtherPlayerEquipmentInfoResult.Success;
            this.subEquipItemList = new SubEquipmentDataList[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvReplyOtherPlayerSubEquipment(this));
        }

        public static GmsvReplyOtherPlayerSubEquipment Unpack(byte[] bin)
        {
            GmsvReplyOtherPlayerSubEquipment sendobj;
            Boxers.Unbox_GmsvReplyOtherPlayerSubEquipment(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }
    public class GmsvReplyOtherPlayerDressingEquipment
    {
        public CharacterUID ownerUID = new CharacterUID();
        public RequestOtherPlayerEquipmentInfoResult result = default(RequestOtherPlayerEquipmentInfoResult);
        /// <summary>
        /// Dressing items are sent as plain t_ItemData. The part and effect flags found in
        /// DressingData are not part of this reply.
        /// </summary>
        public t_ItemData[] dressingEquipItemList = new t_ItemData[0];

        public void clear()
        {
            this.ownerUID = new CharacterUID();
            this.result = RequestOtherPlayerEquipmentInfoResult.Success;
            this.dressingEquipItemList = new t_ItemData[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvReplyOtherPlayerDressingEquipment(this));
        }

        public static GmsvReplyOtherPlayerDressingEquipment Unpack(byte[] bin)
        {
            GmsvReplyOtherPlayerDressingEquipment sendobj;
            Boxers.Unbox_GmsvReplyOtherPlayerDressingEquipment(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    public class GmsvReplyOtherPlayerSubEquipmentUnlockSlots
    {
        public CharacterUID ownerUID = new CharacterUID();
        public RequestOtherPlayerEquipmentInfoResult result = default(RequestOtherPlayerEquipmentInfoResult);
        /// <summary>
        /// Lists the unlocked sub-slot places of the other character. It uses the same SubSlotPlace
        /// element type as GmsvUnlockedSlotList.unlockedList, but has no animation list.
        /// </summary>
        public SubSlotPlace[] subSlotPlaceList = new SubSlotPlace[0];

        public void clear()
        {
            this.ownerUID = new CharacterUID();
            this.result = RequestOtherPlayerEquipmentInfoResult.Success;
            this.subSlotPlaceList = new SubSlotPlace[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvReplyOtherPlayerSubEquipmentUnlockSlots(this));
        }

        public static GmsvReplyOtherPlayerSubEquipmentUnlockSlots Unpack(byte[] bin)
        {
            GmsvReplyOtherPlayerSubEquipmentUnlockSlots sendobj;
            Boxers.Unbox_GmsvReplyOtherPlayerSubEquipmentUnlockSlots(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    public class GmsvRequestOtherPlayerLearnedSkills
    {
        /// <summary>
        /// Target UID for a skill lookup. Unlike the equipment replies, the matching reply below
        /// has no ownerUID field.
        /// </summary>
        public CharacterUID targetUID = new CharacterUID();    // 対象のキャラクターUID

        public void clear()
        {
            this.targetUID = new CharacterUID();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestOtherPlayerLearnedSkills(this));
        }

        public static GmsvRequestOtherPlayerLearnedSkills Unpack(byte[] bin)
        {
            GmsvRequestOtherPlayerLearnedSkills sendobj;
            Boxers.Unbox_GmsvRequestOtherPlayerLearnedSkills(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    public class GmsvReplyOtherPlayerLearnedSkills
    {
        public RequestOtherPlayerLearnedSkillsResult result = default(RequestOtherPlayerLearnedSkillsResult);
        /// <summary>
        /// Two totals travel beside the per-skill list: all skill points earned, and those not yet
        /// assigned.
        /// </summary>
        public SkillPoint totalSkillPoints = new SkillPoint();                     // 累計スキルポイント
        public SkillPoint unassignedSkillPoints = new SkillPoint();                // 未割当てスキルポイント
        public LearnedSkillInstanceRaw[] learnts = new LearnedSkillInstanceRaw[0];         // 習得済みスキル

        public void clear()
        {
            // clear() resets the result to Success and empties the skill list.
            this.result = RequestOtherPlayerLearnedSkillsResult.Success;
            this.totalSkillPoints = new SkillPoint();
            this.unassignedSkillPoints = new SkillPoint();
            this.learnts = new LearnedSkillInstanceRaw[0];
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvReplyOtherPlayerLearnedSkills(this));
        }

        public static GmsvReplyOtherPlayerLearnedSkills Unpack(byte[] bin)
        {
            GmsvReplyOtherPlayerLearnedSkills sendobj;
            Boxers.Unbox_GmsvReplyOtherPlayerLearnedSkills(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    /// <summary>
    /// One reward tier: the commodities given to ranks bounded by lowerRank and upperRank. Both
    /// bounds are uint and reset to 0, so a cleared tier has an empty item list and a zero range.
    /// </summary>
    public class GuildRankingReward
    {
        public t_Commodity[] items = new t_Commodity[0];
        public uint lowerRank = default(uint);
        public uint upperRank = default(uint);

        public void clear()
        {
            this.items = new t_Commodity[0];
            this.lowerRank = (uint)0;
            this.upperRank = (uint)0;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GuildRankingReward(this));
        }

        public static GuildRankingReward Unpack(byte[] bin)
        {
            GuildRankingReward sendobj;
            Boxers.Unbox_GuildRankingReward(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }

    public class GuildRankingData
    {
        public GuildRankingParticipateType participateType = default(GuildRankingParticipateType);
        public GuildRankingType type = default(GuildRankingType);
        public ServerTime startingTime = new ServerTime();
        public ServerTime endTime = new ServerTime();
        /// <summary>
        /// Rewards are an array of tiers, so one ranking can give different items to different rank
        /// bands.
        /// </summary>
        public GuildRankingReward[] rewards = new GuildRankingReward[0];
        public MessageDataId messageDataId = new MessageDataId();
        public string rewardURL = "";

        public void clear()
        {
            // clear() resets the participation type to Guild and the ranking type to Normal by
            // name, empties the reward tiers and URL, and gives each time field a new ServerTime.
            this.participateType = GuildRankingParticipateType.Guild;
            this.type = GuildRankingType.Normal;
            this.startingTime = new ServerTime();
            this.endTime = new ServerTime();
            this.rewards = new GuildRankingReward[0];
            this.messageDataId = new MessageDataId();
            this.rewardURL = "";
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GuildRankingData(this));
        }

        public static GuildRankingData Unpack(byte[] bin)
        {
            GuildRankingData sendobj;
            Boxers.Unbox_GuildRankingData(out sendobj, MsgPackDecoder.Decode(bin));
            return sendobj;
        }
    }
}
