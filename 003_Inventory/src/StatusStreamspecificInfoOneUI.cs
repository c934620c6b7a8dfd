/*
 * Fills a character status sheet with the player's class, level, experience and combat numbers,
 * plus an attribute icon beside each hand's attribute damage. SetStreamspecific must be called
 * once the prefab's child objects exist. It builds statusLabels by looking up a child for each key
 * of streamspecificTitleMessageIds, writes every title and value, then hands off to
 * ShowAttributeIcon. That method decides each hand's attribute name, color and icon state, and
 * starts a coroutine that moves the icon beside the value text. CloseStreamspecific hides both
 * icons and relies on the fields SetStreamspecific assigned.
 */
using Aiming.IteratorTasks;
using SolteRex;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// ストリームスペシャルなステータス情報
/// </summary>
public class StatusStreamspecificInfoOneUI : MonoBehaviour
{
    /// <summary>
    /// Streamspecificなステータスの項目名と、タイトルの文言のID
    /// </summary>
    private Dictionary<string, SolteRex.MessageDataId> streamspecificTitleMessageIds = new Dictionary<string, MessageDataId>
    {
        /// <summary>
        /// クラス
        /// </summary>
        {"Class",new MessageDataId(5,0,101)},

        /// <summary>
        /// レベル
        /// </summary>
        {"Level",new MessageDataId(5,0,102)},

        /// <summary>
        /// 経験値
        /// </summary>
        {"Exp",new MessageDataId(5,0,103)},

        /// <summary>
        /// HP
        /// </summary>
        {"Hp",new MessageDataId(5,0,104)},

        /// <summary>
        /// MP
        /// </summary>
        {"Mp",new MessageDataId(5,0,105)},

        /// <summary>
        /// 防御力
        /// </summary>
        {"DefValue",new MessageDataId(5,0,106)},

        /// <summary>
        /// Str
        /// </summary>
        {"Str",new MessageDataId(5,0,107)},

        /// <summary>
        /// Dex
        /// </summary>
        {"Dex",new MessageDataId(5,0,108)},

        /// <summary>
        /// Int
        /// </summary>
        {"Int",new MessageDataId(5,0,109)},

        /// <summary>
        /// 攻撃力(右手)
        /// </summary>
        {"RightAttack",new MessageDataId(5,0,110)},

        /// <summary>
        /// 属性(右手)
        /// </summary>
        {"RightAttribute",new MessageDataId(5,0,112)},

        /// <summary>
        /// 攻撃力(左手)
        /// </summary>
        {"LeftAttack",new MessageDataId(5,0,111)},

        /// <summary>
        /// 属性(左手)
        /// </summary>
        {"LeftAttribute",new MessageDataId(5,0,112)},

        /// <summary>
        /// クリティカル率(右手)
        /// </summary>
        {"RightCritical",new MessageDataId(5,0,116)},

        /// <summary>
        /// クリティカル率(左手)
        /// </summary>
        {"LeftCritical",new MessageDataId(5,0,117)},

        /// <summary>
        /// 防御成功率 (盾サイズに依存する)
        /// </summary>
        {"BlockRate",new MessageDataId(5,0,118)},

        /// <summary>
        /// 軽減ダメージ (盾サイズに依存する)
        /// </summary>
        {"BlockDamageReduce",new MessageDataId(5,0,119)},

        /// <summary>
        /// 火耐性
        /// </summary>
        {"AttrFireTolerant",new MessageDataId(5,0,120)},

        /// <summary>
        /// 水耐性
        /// </summary>
        {"AttrWaterTolerant",new MessageDataId(5,0,121)},

        /// <summary>
        /// 風耐性
        /// </summary>
        {"AttrWindTolerant",new MessageDataId(5,0,122)},

        /// <summary>
        /// 地耐性
        /// </summary>
        {"AttrEarthTolerant",new MessageDataId(5,0,123)},

        /// <summary>
        /// 装備重量
        /// </summary>
        {"Weight",new MessageDataId(5,0,124)}
    };

    /// <summary>
    /// 属性の種類とステート番号の対応付け
    /// </summary>
    private static Dictionary<ValueWrapper<e_AttributeKind>, int> AttributeIconNo = new Dictionary<ValueWrapper<e_AttributeKind>, int>
    {
        {(ValueWrapper<e_AttributeKind>)e_AttributeKind.Fire, 0}
        ,{(ValueWrapper<e_AttributeKind>)e_AttributeKind.Earth, 1}
        ,{(ValueWrapper<e_AttributeKind>)e_AttributeKind.Water, 2}
        ,{(ValueWrapper<e_AttributeKind>)e_AttributeKind.Wind, 3}
    };

    /// <summary>
    /// タイトルの文言を参照するシート
    /// </summary>
    private static readonly MessageDataSheetName sheet = MessageDataSheetNames.SYS2;

    /// <summary>
    /// 各項目を参照しやすくするためのデータ構造
    /// </summary>
    private class StatusLabel
    {
        /// <summary>
        /// This is a key from streamspecificTitleMessageIds, and also the name of the child object
        /// that holds the Title and Now labels.
        /// </summary>
        public string name;
        public UISysFontLabel title;
        public UISysFontLabel now;
    }

    /// <summary>
    /// Both stay null until SetStreamspecific runs, so CloseStreamspecific must not be called
    /// before it.
    /// </summary>
    private UIStateSprite leftAttributeMark;
    private UIStateSprite rightAttributeMark;

    /// <summary>
    /// 各項目のラベル。
    /// `Key`はstreamspecificTitleMessageIdsで登録しているキーの名称を参照している形になるため
    /// キー名の変更は困る。
    /// </summary>
    private Dictionary<string, StatusLabel> statusLabels;

    /// <summary>
    /// Streamspecificのステータス情報を生成、Prefab設定後に呼び出す。
    /// </summary>
    /// <param name="status">プレイヤーのスペシャルステータス情報</param>
    /// <param name="equippingData">装備品データ</param>
    public void SetStreamspecific(PlayerStatus status, EquippingItems equippingData)
    {
        // The dictionary is rebuilt on every call. The source keys are unique, so ToDictionary
        // cannot hit a duplicate, but each key needs a matching child with Title and Now labels
        // beneath it.
        statusLabels = streamspecificTitleMessageIds.Select(pair =>
        {
            StatusLabel statusLabel = new StatusLabel();
            GameObject statusObject = gameObject.FindChildObject(pair.Key);
            var title = statusObject.FindChildAs<UISysFontLabel>("Title");

            statusLabel.name = pair.Key;
            statusLabel.title = title;
            statusLabel.now = statusObject.FindChildAs<UISysFontLabel>("Now");
            // Titles come from the SYS2 sheet, and ShowAttributeIcon later overwrites both
            // attribute titles.
            title.Text = MessageDataLoader.Instance.GetString(sheet, pair.Value);

            return statusLabel;
        }).ToDictionary(x => x.name);

        // Each mark sits under the child named after its attribute row's key.
        leftAttributeMark = gameObject.FindChildObject("LeftAttribute").FindChildAs<UIStateSprite>("LeftAttributeMark");
        rightAttributeMark = gameObject.FindChildObject("RightAttribute").FindChildAs<UIStateSprite>("RightAttributeMark");

        // The icons start hidden and are only shown by ShowAttributeIcon for a weapon with a
        // non-None attribute.
        leftAttributeMark.GetComponent<UISprite>().enabled = false;
        rightAttributeMark.GetComponent<UISprite>().enabled = false;

        var loader = MessageDataLoader.Instance;

        // The third id part is the class value plus one. For example, class value 2 reads id (0,
        // 2, 3) from SHAP.
        statusLabels["Class"].now.Text = loader.GetString(MessageDataSheetNames.SHAP, new MessageDataId(0, 2, (uint)COwnPlayerData.Instance.PlayerClass + 1));
        statusLabels["Level"].now.Text = COwnPlayerData.Instance.Lv.ToString();

        // This call needs statusLabels, so it can only run after the dictionary above is built.
        ShowExpInfomation();

        // Format "0" rounds to a whole number, so 152.6 shows as 153.
        statusLabels["Hp"].now.Text = status.MaxHP.ToString("0");
        statusLabels["Mp"].now.Text = status.MaxMP.ToString("0");

        statusLabels["Str"].now.Text = status.Str.ToString("0");
        statusLabels["Dex"].now.Text = status.Dex.ToString("0");
        statusLabels["Int"].now.Text = status.Int.ToString("0");

        // The # specifier prints nothing for zero, so a min of 0 and a max of 12 shows as " - 12".
        statusLabels["RightAttack"].now.Text = string.Format("{0:#} - {1:#}", status.RightAttackMin, status.RightAttackMax);
        statusLabels["RightAttribute"].now.Text = string.Format("{0:#} - {1:#}", status.RightAttributeAttackMin, status.RightAttributeAttackMax);
        // P0 scales by 100 and rounds, so 0.153 shows as 15 with the culture's percent sign.
        statusLabels["RightCritical"].now.Text = status.RightCritical.ToString("P0");

        // Under a two-handed weapon, all three left-hand rows show a dash instead of the left
        // values.
        if (equippingData.IsHaveTwoHandedWeapon) {
            statusLabels["LeftAttack"].now.Text = "-";
            statusLabels["LeftAttribute"].now.Text = "-";
            statusLabels["LeftCritical"].now.Text = "-";
        }
        else {
            statusLabels["LeftAttack"].now.Text = string.Format("{0:#} - {1:#}", status.LeftAttackMin, status.LeftAttackMax);
            statusLabels["LeftAttribute"].now.Text = string.Format("{0:#} - {1:#}", status.LeftAttributeAttackMin, status.LeftAttributeAttackMax);
            statusLabels["LeftCritical"].now.Text = status.LeftCritical.ToString("P0");
        }

        statusLabels["DefValue"].now.Text = status.Def.ToString("0");
        statusLabels["BlockRate"].now.Text = status.BlockRate.ToString("P0");
        statusLabels["BlockDamageReduce"].now.Text = status.BlockDamageReduce.ToString("P0");

        // Unlike the rows above, these casts truncate. A weight of 12.7 shows 12, where format "0"
        // would show 13.
        statusLabels["Weight"].now.Text = ((int)status.Weight).ToString();
        statusLabels["AttrFireTolerant"].now.Text = ((int)status.AttrDefSum_Fire).ToString();
        statusLabels["AttrWaterTolerant"].now.Text = ((int)status.AttrDefSum_Water).ToString();
        statusLabels["AttrEarthTolerant"].now.Text = ((int)status.AttrDefSum_Earth).ToString();
        statusLabels["AttrWindTolerant"].now.Text = ((int)status.AttrDefSum_Wind).ToString();

        // Runs last because it rewrites the attribute titles set in the loop above.
        ShowAttributeIcon(equippingData);
    }

    private void ShowExpInfomation()
    {
        // The level cap is read from common parameters, and a level at or above it takes the else
        // branch.
        uint maxLevel = CommonParameterLoader.Instance.getUintData(e_CommonParameter_Int.LEVEL_CAP);
        var gauge = gameObject.FindChildObject("Guage").FindChildAs<UISlider>("slider");

        if (COwnPlayerData.Instance.Lv < maxLevel) {
            var nowExp = COwnPlayerData.Instance.NowExp;
            var nextExp = COwnPlayerData.Instance.NextExp;
            statusLabels["Exp"].now.Text = string.Format("{0}/{1}", nowExp, nextExp);
            // Float division gives the fill fraction. For example, 30 of 120 shows "30/120" and a
            // quarter-filled gauge.
            gauge.sliderValue = (float)nowExp / (float)nextExp;
        }
        else {
            // At the cap, a fixed SYSM message replaces the numbers and the gauge is shown full.
            statusLabels["Exp"].now.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(241, 0, 1));
            gauge.sliderValue = 1.0f;
        }
    }

    /// <summary>
    /// 追加したアイコンを非表示にする
    /// </summary>
    public void CloseStreamspecific()
    {
        // This only hides the sprites; the labels keep their text until the next
        // SetStreamspecific.
        leftAttributeMark.GetComponent<UISprite>().enabled = false;
        rightAttributeMark.GetComponent<UISprite>().enabled = false;
    }

    private void ShowAttributeIcon(EquippingItems equippingData)
    {
        // The left side uses the LHand slot and the right side the RHand slot; the left is ignored
        // under a two-handed weapon.
        ItemInstance leftWeapon = equippingData.FindByEquippedPosition(e_EquipType.LHand);
        if (leftWeapon != null && !equippingData.IsHaveTwoHandedWeapon) {
            e_AttributeKind attribute = leftWeapon.SrcData.AttributeAtkKind;

            if (attribute != e_AttributeKind.None) {
                // Only Fire, Earth, Water and Wind are in AttributeIconNo; any other non-None
                // kind throws here.
                this.leftAttributeMark.State = AttributeIconNo[(ValueWrapper<e_AttributeKind>)attribute];
                leftAttributeMark.GetComponent<UISprite>().enabled = true;
                // The attribute row's title becomes the element name in that element's color,
                // while the Now label keeps the damage range set earlier.
                statusLabels["LeftAttribute"].title.Text = AttrToMessage(attribute);
                statusLabels["LeftAttribute"].title.color = attribute.ToCommonParameterColor();
                // Positioning depends on the label's text width, so it runs as a coroutine instead
                // of inline.
                StartCoroutine(new Aiming.IteratorTasks.Task(AdjustLeftAttributeMark));
            }
            else {
                statusLabels["LeftAttribute"].title.Text = "-";
                statusLabels["LeftAttribute"].title.color = Color.white;
            }
        }
        else {
            // This branch covers both no LHand item and any two-handed weapon, and gives the same
            // white dash as the None case.
            statusLabels["LeftAttribute"].title.Text = "-";
            statusLabels["LeftAttribute"].title.color = Color.white;
        }

        ItemInstance rightWeapon = equippingData.FindByEquippedPosition(e_EquipType.RHand);
        // With no RHand item, the right title keeps the SYS2 text from SetStreamspecific and its
        // icon stays hidden.
        if (rightWeapon != null) {
            e_AttributeKind attribute = rightWeapon.SrcData.AttributeAtkKind;

            if (attribute != e_AttributeKind.None) {
                // Same lookup as on the left side, but the right-hand weapon is read even under a
                // two-handed weapon.
                this.rightAttributeMark.State = AttributeIconNo[(ValueWrapper<e_AttributeKind>)attribute];
                rightAttributeMark.GetComponent<UISprite>().enabled = true;
                statusLabels["RightAttribute"].title.Text = AttrToMessage(attribute);
                statusLabels["RightAttribute"].title.color = attribute.ToCommonParameterColor();
                StartCoroutine(new Aiming.IteratorTasks.Task(AdjustRightAttributeMark));
            }
            else {
                statusLabels["RightAttribute"].title.Text = "-";
                statusLabels["RightAttribute"].title.color = Color.white;
            }
        }
    }

    /// <summary>
    /// Resolves the element name from SYS2. Its id order (Fire, Water, Wind, Earth) differs from
    /// the icon state order in AttributeIconNo (Fire, Earth, Water, Wind).
    /// </summary>
    private string AttrToMessage(e_AttributeKind attr)
    {
        var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
        switch (attr) {
            case e_AttributeKind.Fire:
                return sheet.GetString(new MessageDataId(5, 0, 112));
            case e_AttributeKind.Water:
                return sheet.GetString(new MessageDataId(5, 0, 113));
            case e_AttributeKind.Wind:
                return sheet.GetString(new MessageDataId(5, 0, 114));
            case e_AttributeKind.Earth:
                return sheet.GetString(new MessageDataId(5, 0, 115));
            // None or any unlisted kind gives a dash, the same text the callers use for no
            // attribute.
            default:
                return "-";
        }
    }

    /// <summary>
    /// Places the mark at the value label's local position minus the text width plus 16 along x.
    /// For example, a 40-pixel-wide text puts the mark 56 units left of the label.
    /// </summary>
    private IEnumerator AdjustLeftAttributeMark()
    {
        // 座標の調整は遅延処理
        yield return null;
        Transform leftAttributeMarkTransform = leftAttributeMark.transform;

        // 全然違う値になっている時があるので再計算を強要する
        statusLabels["LeftAttribute"].now.OnUpdate();

        leftAttributeMarkTransform.localPosition = statusLabels["LeftAttribute"].now.transform.localPosition;

        // レイアウトの都合上、小数点以下の値が効いてくる。
        leftAttributeMarkTransform.localPosition -= Vector3.right * (statusLabels["LeftAttribute"].now.TextWidthPixels + 16);
    }

    /// <summary>
    /// Mirror of AdjustLeftAttributeMark for the right-hand row. Both subtract along x, so each
    /// mark sits to the left of its own value.
    /// </summary>
    private IEnumerator AdjustRightAttributeMark()
    {
        // 座標の調整は遅延処理
        yield return null;
        Transform rightAttributeValueTransform = rightAttributeMark.transform;

        // 全然違う値になっている時があるので再計算を強要する
        statusLabels["RightAttribute"].now.OnUpdate();

        rightAttributeValueTransform.localPosition = statusLabels["RightAttribute"].now.transform.localPosition;

        // レイアウトの都合上、小数点以下の値が効いてくる。
        rightAttributeValueTransform.localPosition -= Vector3.right * (statusLabels["RightAttribute"].now.TextWidthPixels + 16);
    }
}
