/*
 * Shows the player's HP, MP, defence, block rate and per-hand attack, attribute attack and
 * critical values, and previews how they would change if the selected item were equipped. Awake
 * builds one StatusLabel per StatusType from grid children named after the enum members. Refresh,
 * which Start also runs, shows the current totals in white and asks SyncBattlePower for the
 * current battle power. Assigning SelectedItem recomputes the totals with the item tried on,
 * colours raised values cyan and lowered ones red, and requests the try-equip battle power.
 * updateStatus also decides which left-hand and attribute rows are visible and then repositions
 * the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SolteRex;

public class StatusInfo : MonoBehaviour {
    // ステータスの表示タイプ
    enum StatusType
    {
        Hp,
        Mp,
        Def,
        RightAttack,
        LeftAttack,
        RightAttribute,
        LeftAttribute,
        RightCritical,
        LeftCritical,
        Block,
    }
    /// <summary>
    /// Widgets for one row. Single-value rows fill only title and max, while range rows also fill
    /// min.
    /// </summary>
    class StatusLabel {
        public StatusType type;
        public string name;
        public UISysFontLabel title;
        public UISysFontLabel min;
        public UISysFontLabel max;
        public GameObject root;
    }

    [SerializeField]
    private AttributeMark rightAttrMark;
    [SerializeField]
    private AttributeMark leftAttrMark;

    /// <summary>
    /// Written only through SelectedItem, and read by updateStatus when previewing.
    /// </summary>
    private ItemInstance selectedItem = null;
    public ItemInstance SelectedItem {
        set {
            // A null assignment is ignored and the previous selection is kept. Refresh is what
            // returns the display to the current status.
            if ( value == null ) return;

            selectedItem = value;
            updateAfterStatus();

            syncBattlePower.updateBattlePowerForTryEquip (value);
        }
    }

    static readonly MessageDataSheetName sheet = MessageDataSheetNames.SYS2;

    // タイトル表示用のメッセージ
    private Dictionary<StatusType, MessageDataId> statusTitleMessageIds = new Dictionary<StatusType, MessageDataId>{
        { StatusType.Hp, new MessageDataId(5, 0, 104) },              // HP
        { StatusType.Mp, new MessageDataId(5, 0, 105) },              // MP
        { StatusType.Def, new MessageDataId(5, 0, 106) },             // 防御力
        { StatusType.RightAttack, new MessageDataId(5, 0, 110) },     // 右手攻撃力
        { StatusType.LeftAttack, new MessageDataId(5, 0, 111) },      // 左手攻撃力
        { StatusType.RightAttribute, new MessageDataId(5, 0, 112) },  // 右手属性攻撃
        { StatusType.LeftAttribute, new MessageDataId(5, 0, 112) },   // 左手属性攻撃
        { StatusType.RightCritical, new MessageDataId(5, 0, 116) },   // 右手極撃率
        { StatusType.LeftCritical, new MessageDataId(5, 0, 117) },    // 左手極撃率
        { StatusType.Block , new MessageDataId (5 , 0, 118) } ,       // 盾受け

    };

    // 各ステータスに関するGameObject 等の情報
    private Dictionary<StatusType, StatusLabel> statusLabels;
    /// <summary>
    /// Parent of all rows. Awake finds rows under it by name, and updateStatus calls Reposition on
    /// it after showing or hiding rows.
    /// </summary>
    [SerializeField]
    private UIGrid grid;
    [SerializeField]
    private SyncBattlePower syncBattlePower;
 
    /// <summary>
    /// Filled on first use by AttributeToColor.
    /// </summary>
    private CommonParameterLoader common;

    /// <summary>
    /// 戦闘力の表示 (売却選択中は隠す)。隠している間は戦闘力の更新も送らない。
    /// </summary>
    public bool BattlePowerViewEnabled {
        get { return syncBattlePower.gameObject.activeSelf; }
        // Deactivating the object also runs SyncBattlePower.OnDisable, which drops any try-equip
        // value.
        set { syncBattlePower.gameObject.SetActive(value); }
    }

    void Awake()
    {
        // Each entry of statusTitleMessageIds becomes a row keyed by its StatusType, found under
        // the grid by the enum name, for example "RightAttack". ToDictionary throws on duplicate
        // keys. A StatusType with no case here would get a label whose type defaults to Hp and
        // would collide with the real Hp row.
        statusLabels = statusTitleMessageIds.Select(pair =>
        {
            GameObject root = grid.FindChildObject(pair.Key.ToString());
            switch (pair.Key)
            {
                // 単数値
                case StatusType.Hp:
                case StatusType.Mp:
                case StatusType.Def:
                case StatusType.RightCritical:
                case StatusType.LeftCritical:
                case StatusType.Block:
                    // Single-value rows have no Min label, so their min stays null and must not be
                    // read.
                    return getSingleStatusLabel(pair.Key, pair.Value, root);

                // 範囲値
                case StatusType.RightAttack:
                case StatusType.LeftAttack:
                case StatusType.RightAttribute:
                case StatusType.LeftAttribute:
                    return getMultiStatusLabel(pair.Key, pair.Value, root);
            }
            return new StatusLabel();
        }).ToDictionary(status => status.type);
    }
    private StatusLabel getSingleStatusLabel(StatusType type, MessageDataId messageId, GameObject root)
    {
        StatusLabel statusLabel = new StatusLabel();
        statusLabel.root = root;
        statusLabel.type = type;
        statusLabel.name = type.ToString();
        statusLabel.title = root.FindChildAs<UISysFontLabel>("Title");
        // For attribute rows, updateAttributeRabgeLabel later replaces this title.
        statusLabel.title.Text = MessageDataLoader.Instance.GetString(sheet, messageId);

        statusLabel.max = root.FindChildAs<UISysFontLabel>("Max");
        return statusLabel;
    }
    private StatusLabel getMultiStatusLabel(StatusType type, MessageDataId messageId, GameObject root)
    {
        StatusLabel statusLabel = new StatusLabel();
        statusLabel.root = root;
        statusLabel.type = type;
        statusLabel.name = type.ToString();
        statusLabel.title = root.FindChildAs<UISysFontLabel>("Title");
        statusLabel.title.Text = MessageDataLoader.Instance.GetString(sheet, messageId);
        
        statusLabel.min = root.FindChildAs<UISysFontLabel>("Min");
        statusLabel.max = root.FindChildAs<UISysFontLabel>("Max");
        return statusLabel;
    }

    void Start() {
        // Start runs after this object's Awake, so statusLabels exists when Refresh reads it.
        Refresh();
    }

    public void Refresh() {
        updateNowStatus();

        // The current battle power is requested and any try-equip value is cleared, matching the
        // unchanged white display from updateNowStatus.
        syncBattlePower.updateBattlePower ();

        syncBattlePower.updateBattlePowerForTryEquip (null);
    }

    private void enableLabel(StatusType type, bool enable)
    {
        statusLabels[type].root.SetActive(enable);
        if(false == enable)
        {
            statusLabels[type].root.transform.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// ステータスを元に、表示を更新する
    /// </summary>
    private void updateNowStatus() {
        updateStatus(false);
    }

    /// <summary>
    /// 現在選択されているアイテムの装備状態で表示を更新する
    /// </summary>
    private void updateAfterStatus() {
        updateStatus(true);
    }

    /// <summary>
    /// ステータスを元に、表示を更新する
    /// 引数をtrueにすると、現在選択されているアイテムの装備状態で表示を更新する
    /// </summary>
    /// <param name="after">アイテムの装備状態で更新するかどうか</param>
    private void updateStatus(bool after) {
        bool isRightHandSlotEquip;
        PlayerStatus beforeStatus = COwnPlayerData.Instance.TotalStatus;
        ItemInstance eqippedRightItem = null;
        ItemInstance eqippedLeftItem = null;

        // With no preview, afterStatus is the same object as beforeStatus, so every comparison
        // below is equal and all values show white. In a preview, the out parameters give the
        // items that would be in each hand.
        PlayerStatus afterStatus =
                    (after && selectedItem != null) ?
                        COwnPlayerData.Instance.CalcTryEquipedTotalStatus(out eqippedRightItem, out eqippedLeftItem, out isRightHandSlotEquip, selectedItem) :
                        beforeStatus;

        // 最大HP更新
        updateAfterStatusLabel(statusLabels[StatusType.Hp].max, beforeStatus.MaxHP, afterStatus.MaxHP);
        // 最大MP更新
        updateAfterStatusLabel(statusLabels[StatusType.Mp].max, beforeStatus.MaxMP, afterStatus.MaxMP);
        // 防御力更新
        updateAfterStatusLabel(statusLabels[StatusType.Def].max, beforeStatus.Def, afterStatus.Def);
        // 盾受け率更新
        updateAfterStatusPercentLabel(statusLabels[StatusType.Block].max, beforeStatus.BlockRate, afterStatus.BlockRate);
        // 右手攻撃力更新
        updateAfterStatusRangeLabel(statusLabels[StatusType.RightAttack].min, statusLabels[StatusType.RightAttack].max,
                                    beforeStatus.RightAttackMin, beforeStatus.RightAttackMax, 
                                    afterStatus.RightAttackMin, afterStatus.RightAttackMax);
        // 左手攻撃力更新
        updateAfterStatusRangeLabel(statusLabels[StatusType.LeftAttack].min, statusLabels[StatusType.LeftAttack].max,
                                    beforeStatus.LeftAttackMin, beforeStatus.LeftAttackMax,
                                    afterStatus.LeftAttackMin, afterStatus.LeftAttackMax);
        EquippingItemData equipps = COwnPlayerData.Instance.EquippingItemData;

        // 右手属性攻撃更新
        ItemInstance equippRightItem = (false == after) ? equipps.FindByEquippedPosition(e_EquipType.RHand) : eqippedRightItem;
        // With no right-hand item the kind passed is 0, which makes updateAttributeRabgeLabel hide
        // the row.
        updateAttributeRabgeLabel(StatusType.RightAttribute, equippRightItem != null ? equippRightItem.SrcData.AttributeAtkKind : (e_AttributeKind)0,
                                    beforeStatus.RightAttributeAttackMin, beforeStatus.RightAttributeAttackMax,
                                    afterStatus.RightAttributeAttackMin, afterStatus.RightAttributeAttackMax);
        // 右手極撃率更新
        updateAfterStatusPercentLabel(statusLabels[StatusType.RightCritical].max, beforeStatus.RightCritical, afterStatus.RightCritical);
        // 左手表示
        ItemInstance equippLeftItem = (false == after) ? equipps.FindByEquippedPosition(e_EquipType.LHand) : eqippedLeftItem;
        // In a preview, two-handedness is read from the item that would be in the left hand.
        bool isEquippedTwoHanded = (false == after) ? equipps.IsHaveTwoHandedWeapon : (equippLeftItem != null && equippLeftItem.SrcData.IsTwoHandedWeapon);
        // With a two-handed weapon the left attack numbers are disabled but the row stays active,
        // so its title still shows.
        statusLabels[StatusType.LeftAttack].min.enabled = !isEquippedTwoHanded;
        statusLabels[StatusType.LeftAttack].max.enabled = !isEquippedTwoHanded;

        // 左手装備が未装備、もしくは両手武器扱いの場合、左手ステータスは表示させない
        if (equippLeftItem == null || isEquippedTwoHanded || (equippLeftItem != null && equippLeftItem.SrcData.IsShield))
        {
            enableLabel(StatusType.LeftAttribute, false);
            enableLabel(StatusType.LeftCritical, false);
        }
        else 
        {
            enableLabel(StatusType.LeftAttribute, true);
            updateAttributeRabgeLabel(StatusType.LeftAttribute, equippLeftItem != null ? equippLeftItem.SrcData.AttributeAtkKind : (e_AttributeKind)0, 
                                        beforeStatus.LeftAttributeAttackMin, beforeStatus.LeftAttributeAttackMax, 
                                        afterStatus.LeftAttributeAttackMin, afterStatus.LeftAttributeAttackMax);
            enableLabel(StatusType.LeftCritical, true);
            updateAfterStatusPercentLabel(statusLabels[StatusType.LeftCritical].max, beforeStatus.LeftCritical, afterStatus.LeftCritical);
        }

        // Runs after every row is toggled, so the layout reflects the rows that are now active.
        grid.Reposition();
    }

    /// <summary>
    /// 値が上昇したかどうかによって、表示色を変えつつ文字を描画する
    /// </summary>
    /// <param name="labelMax">int値のUISysFontLabel</param>
    /// <param name="before">現在の値</param>
    /// <param name="after">上昇させた時の値</param>
    void updateAfterStatusLabel(UISysFontLabel labelMax, double before, double after)
    {
        // Cyan when raised and red otherwise, then forced to white when equal. For example, 120 to
        // 100 shows red, and 100 to 100 shows white.
        labelMax.color = (after > before) ? Color.cyan : Color.red;

        if (before == after)
        {
            labelMax.color = Color.white;
        }

        // The "#" format prints nothing for zero, so zero is written out explicitly. Other values
        // are rounded to whole numbers, so 12.6 shows as 13.
        if(0 == after)
        {
            labelMax.Text = "0";
        }
        else
        {
            labelMax.Text = string.Format("{0:#}", after);
        }
    }

    /// <summary>
    /// 値が上昇したかどうかによって、表示色を変えつつ文字を描画する
    /// </summary>
    /// <param name="labelMax">int値のUISysFontLabel</param>
    /// <param name="before">現在の値</param>
    /// <param name="after">上昇させた時の値</param>
    void updateAfterStatusPercentLabel(UISysFontLabel labelMax, double before, double after)
    {
        labelMax.color = (after > before) ? Color.cyan : Color.red;

        if (before == after)
        {
            labelMax.color = Color.white;
        }

        // Values are fractions: "P0" multiplies by 100 and drops decimals, so 0.25 shows as 25
        // with the culture's percent sign.
        labelMax.Text = after.ToString("P0");
    }

    /// <summary>
    /// 攻撃値ステータス(攻撃力・左手攻撃力・属性攻撃)が上昇したかどうかによって、表示色を変えつつ文字を描画する
    /// </summary>
    /// <param name="labelMin">int値のUISysFontLabel</param>
    /// <param name="labelMax">int値のUISysFontLabel</param>
    /// <param name="beforeMin">現在の最小値</param>
    /// <param name="beforeMax">現在の最大値</param>
    /// <param name="afterMin">変更したときの最小値</param>
    /// <param name="afterMax">変更したときの最大値</param>
    void updateAfterStatusRangeLabel(UISysFontLabel labelMin, UISysFontLabel labelMax, double beforeMin, double beforeMax, double afterMin, double afterMax) {
        // Min and max are coloured independently. For example, 10–20 becoming 12–18 gives a cyan
        // min and a red max.
        labelMin.color = UpDownColor<double>(beforeMin, afterMin);
        labelMax.color = UpDownColor<double>(beforeMax,  afterMax);
        if (beforeMin == afterMin) {
            labelMin.color = Color.white;
        }
        if (beforeMax == afterMax) {
            labelMax.color = Color.white;
        }
        labelMin.Text = string.Format("{0:#}", afterMin);
        labelMax.Text = string.Format("{0:#}", afterMax);
    }

    void updateAttributeRabgeLabel(StatusType type, e_AttributeKind attr, double beforeMin, double beforeMax, double afterMin, double afterMax)
    {
        // The mark is updated and repositioned even when attr is 0 and the row is about to be
        // hidden.
        if (type == StatusType.LeftAttribute)
        {
            leftAttrMark.Display(attr);

            StartCoroutine(AttributeMarkAsync(StatusType.LeftAttribute));
        }
        else if (type == StatusType.RightAttribute)
        {
            rightAttrMark.Display(attr);

            StartCoroutine(AttributeMarkAsync(StatusType.RightAttribute));
        }
        // 属性攻撃がなければ非表示に
        if (attr == 0)
        {
            enableLabel(type, false);
        }
        // あれば表示
        else
        {
            enableLabel(type, true);
            // タイトルを編集
            statusLabels[type].title.Text = AttrToMessage(attr);
            // タイトルの色を編集
            statusLabels[type].title.color = AttributeToColor(attr);
            // Values are coloured and written only when the row is shown.
            updateAfterStatusRangeLabel(statusLabels[type].min, statusLabels[type].max, beforeMin, beforeMax, afterMin, afterMax);
        }
    }

    IEnumerator AttributeMarkAsync(StatusType type)
    {

        // Two frames pass before the width of the min text, which was set in the same update, is
        // read.
        yield return null;
        yield return null;
        int space = statusLabels[type].min.TextWidthPixels;
        Vector3 position = statusLabels[type].min.transform.localPosition;
        if (type == StatusType.LeftAttribute)
        {
            // The mark sits left of the min label by the text width plus 30. For example, a width
            // of 40 places it 70 units to the left.
            leftAttrMark.transform.localPosition = position + Vector3.left * (space + 30);
        }
        else if (type == StatusType.RightAttribute)
        {
            rightAttrMark.transform.localPosition = position + Vector3.left * (space + 30);
        }
    }

    /// <summary>
    /// before と after の前後関係に応じて色を返す
    /// T は IComparable（比較可能なインスタンス）でないといけない 
    /// (T : IComparable)
    /// </summary>
    /// <param name="before">比較の左側の値</param>
    /// <param name="after">比較の右側の値</param>
    /// <returns> 
    /// before が after より小さい場合はシアン
    /// before が after より大きい場合は赤
    /// 同じ場合は白色を返す
    /// </returns>
    public static Color UpDownColor<T>(T before, T after) where T : IComparable<T> {
        // SyncBattlePower also uses this, with BattlePower as T.
        return (before.CompareTo(after) < 0) ? Color.cyan : (before.CompareTo(after) > 0) ? Color.red : Color.white;
    }

    /// <summary>
    /// 属性をカラーに変換
    /// </summary>
    /// <param name="attr">属性の種類</param>
    /// <returns>属性に応じた色</returns>
    Color AttributeToColor(e_AttributeKind attr)
    {
        if (common == null)
        {
            common = CommonParameterLoader.Instance;
        }
        switch (attr)
        {
            case e_AttributeKind.Fire:
                return common.getColorData(e_CommonParameter_Color.Npc_Attr_Fire);
            case e_AttributeKind.Water:
                // Water, Wind and Earth use the ICE, THUNDER and SOIL colour entries. Any other
                // kind, including 0, gives white.
                return common.getColorData(e_CommonParameter_Color.ICE);
            case e_AttributeKind.Wind:
                return common.getColorData(e_CommonParameter_Color.THUNDER);
            case e_AttributeKind.Earth:
                return common.getColorData(e_CommonParameter_Color.SOIL);
            default:
                return Color.white;
        }
    }

    /// <summary>
    /// 属性をメッセージデータへ変換
    /// </summary>
    /// <param name="attr">属性の種類</param>
    /// <returns>属性に応じたメッセージデータ</returns>
    string AttrToMessage(e_AttributeKind attr)
    {
        MessageDataSheet sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
        switch (attr)
        {
            case e_AttributeKind.Fire:
                 // Fire uses the same message as the attribute row titles in
                 // statusTitleMessageIds.
                 return sheet.GetString(new MessageDataId(5, 0, 112));
            case e_AttributeKind.Water:
                 return sheet.GetString(new MessageDataId(5, 0, 113));
            case e_AttributeKind.Wind:
                return sheet.GetString(new MessageDataId(5, 0, 114));
            case e_AttributeKind.Earth:
                return sheet.GetString(new MessageDataId(5, 0, 115));
            default:
                // updateAttributeRabgeLabel does not reach this for kind 0, because it hides the
                // row instead.
                return "-";
        }
    }
}
