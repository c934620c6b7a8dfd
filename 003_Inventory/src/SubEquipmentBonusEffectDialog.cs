/*
 * Fills a Unity table with one row per summed bonus effect and shows it in a dialog. Setup clears
 * the table, gets the four lists from SubEquipBonusHelper, and sums each list by key. It orders
 * the keys by a priority from MagicEffectLoader and adds a label row with "now/limit" text for
 * each, red when the raw sum is outside its range. A final section lists effects that do not
 * apply, by name only. SubEquipmentBonusEffectDialog clones itself under a parent, opens the
 * clone, runs Setup on it, and shows the description label only when some sum is out of range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using UnityEngine;

public static class SubEquipmentBonusEffectComponentsExtensions
{
    /// <summary>
    /// <para>レイアウトのセットアップを行います。</para>
    /// <para>上限を超えたエフェクトがあるか、発揮されないエフェクトがあるかを返します</para>
    /// </summary>
    /// <param name="c"></param>
    public static Tuple<bool, bool> Setup(this SubEquipmentBonusEffectComponents c, EquippingItems equips, SubEquipmentHolder subEquipHolder)
    {
        // Clearing first keeps repeated Setup calls from stacking rows.
        c.ClearTable();
        var effects = SubEquipBonusHelper.ToEffectsTuple(equips, subEquipHolder);

        // 装備エフェクトのリスト化
        var leftWeaponEffects = effects.Item1;
        var rightWeaponEffects = effects.Item2;
        var armorEffects = effects.Item3;
        var ineffectiveEffects = effects.Item4;

        // Moves small non-zero values away from zero so the shown value is not rounded to 0. For a
        // percentage, 0.002 becomes 0.007, shown as "+1". Otherwise 0.3 becomes 0.8, also shown as
        // "+1", and -0.3 becomes -0.8, shown as "-1". Zero is returned as is. This only changes
        // the text: IsOverLimit still checks the raw sum.
        Func<bool, double, double> ToSpecificRoundupValue = (bool percentage, double value) =>
        {
            if (value == 0d) return value;
            var roundupValue = value;

            if (percentage)
            {
                // 小数第2位までにする ただし表記は 1.2% で十分なので多少丸める
                // なのでとても小さい場合は切り上げて 0.01 にしたい 0.002 → 0.01
                var minimalRoundupValue = 0.005;
                if (Math.Abs(value) < minimalRoundupValue)
                {
                    roundupValue += Math.Sign(value) * minimalRoundupValue;
                }
            }
            else
            {
                // 装備ステータスなどは 1 以下は切り上げる
                var minimalRoundupValue = 0.5;
                if (Math.Abs(value) < minimalRoundupValue)
                {
                    roundupValue += Math.Sign(value) * minimalRoundupValue;
                }
            }

            return roundupValue;
        };

        // OrderBy sorts ascending, so rows with a smaller priority come first. A skill with a
        // found range adds 1-1/(p+1) to its effect's priority. For example, p=1 adds 0.5 and p=3
        // adds 0.75, and the addition stays below 1 for any p of 0 or more.
        var ToPriority = new Func<SubEquipBonusHelper.TotalEffectKey, double>((key) =>
        {
            // エフェクトそのもの
            if (EffectContainerBase.IsMastery(key.effect))
            {
                var mastery = MagicEffectLoader.Instance.FindSubEquipMasteryTargetRange(key.masteryTargetId);
                return mastery.Priority;
            }

            // スキルの対象の場合
            if (EffectContainerBase.IsSkill(key.effect))
            {
                var range = MagicEffectLoader.Instance.FindSkillTargetRange(key.skillGroupId, key.effect);
                var priorityHolder = MagicEffectLoader.Instance.FindSubEquipMagicEffectRange(key.effect);
                if (range != null)
                {
                    // 1-1/(x+1) で上限以下の値になる
                    return priorityHolder.Priority + (1d - (1d / (range.priority + 1d)));
                }
            }

            // それ以外
            var magicEffect = MagicEffectLoader.Instance.FindSubEquipMagicEffectRange(key.effect);
            return magicEffect.Priority;
        });

        // 上限を超えているか
        var IsOverLimit = new Func<SubEquipBonusHelper.TotalEffectKey, double, bool>((key, value) =>
        {
            var tuple = SubEquipBonusHelper.GetRangeTuple(key);
            return (value < tuple.Item1) || (tuple.Item2 < value);
        });

        // 値の表示フォーマット
        var ToNowLimitString = new Func<double, double, bool, string>((nowValue, limitValue, percent) =>
        {
            // In percent mode the current value is multiplied by 100 and the limit goes through
            // the "%" format, which also scales by 100. Current 0.123 with limit 0.2 gives
            // "+12/20%". Without percent, 7 with limit -10 gives "+7/10".
            var nowStr = (percent ? nowValue * 100 : nowValue).ToString("+0;-0");
            var limitStr = Math.Abs(limitValue).ToString(percent ? "#0%" : "0");
            return string.Format("{0}/{1}", nowStr, limitStr);
        });

        // 合計エフェクトの項目
        {
            // Builds the right-hand text for a row. A non-negative rounded value is shown against
            // the upper bound, and a negative one against the lower bound.
            var isOverLimit = new Func<SubEquipBonusHelper.TotalEffectKey, double, string>((key, value) =>
            {
                var percentage = EffectSrc.CheckPercentage(key.effect, key.term, key.masteryTargetId);
                var roundupValue = ToSpecificRoundupValue(percentage, value);
                var range = SubEquipBonusHelper.GetRangeTuple(key);
                var limitValue = (roundupValue >= 0) ? range.Item2 : range.Item1;

                return ToNowLimitString(roundupValue, limitValue, percentage);
            });
            // Set to true when any row's raw sum is outside its range.
            bool didSetup = false;
            // One counter runs through all the sections, so the row names number the rows in the
            // order they are added.
            var rowIndex = 2;

            // 利き手のみ装備
            if (leftWeaponEffects.Any())
            {
                var totalEffects = SubEquipBonusHelper.CalcTotalEffectList(leftWeaponEffects);

                // 右手
                c.AddLeftRightLabel(rowIndex++, Message.RightHand);

                var totalEffectKeys = totalEffects.Keys.ToList();
                foreach (var key in totalEffectKeys.OrderBy(x => ToPriority(x)))
                {
                    var name = EffectSrc.GetName(key.effect, key.masteryTargetId,
                        key.npcTargetGroupId, key.reactAbnormalStateId, key.skillGroupId);
                    var rightText = isOverLimit.Invoke(key, totalEffects[key]);
                    var isOut = IsOverLimit.Invoke(key, totalEffects[key]);
                    c.AddLeftRightLabel(rowIndex++, Message.ZenkakuSpace + name, rightText, isOut);
                    didSetup |= isOut;
                }
            }

            // 左右装備
            if (rightWeaponEffects.Any())
            {
                var totalEffects = SubEquipBonusHelper.CalcTotalEffectList(rightWeaponEffects);

                // 左手
                c.AddLeftRightLabel(rowIndex++, Message.LeftHand);

                var totalEffectKeys = totalEffects.Keys.ToList();
                foreach (var key in totalEffectKeys.OrderBy(x => ToPriority(x)))
                {
                    var name = EffectSrc.GetName(key.effect, key.masteryTargetId,
                        key.npcTargetGroupId, key.reactAbnormalStateId, key.skillGroupId);
                    var rightText = isOverLimit.Invoke(key, totalEffects[key]);
                    var isOut = IsOverLimit.Invoke(key, totalEffects[key]);
                    c.AddLeftRightLabel(rowIndex++, Message.ZenkakuSpace + name, rightText, isOut);
                    didSetup |= isOut;
                }
            }
            // 防具
            if (armorEffects.Any())
            {
                var totalEffects = SubEquipBonusHelper.CalcTotalEffectList(armorEffects);

                var totalEffectKeys = totalEffects.Keys.ToList();
                foreach (var key in totalEffectKeys.OrderBy(x => ToPriority(x)))
                {
                    var name = EffectSrc.GetName(key.effect, key.masteryTargetId,
                        key.npcTargetGroupId, key.reactAbnormalStateId, key.skillGroupId);
                    var rightText = isOverLimit.Invoke(key, totalEffects[key]);
                    var isOut = IsOverLimit.Invoke(key, totalEffects[key]);
                    c.AddLeftRightLabel(rowIndex++, name, rightText, isOut);
                    didSetup |= isOut;
                }
            }
            // 武器・防具で効果を発揮しなかった効果
            if (ineffectiveEffects.Any())
            {
                // The header row is red. Its isOverLimit flag turns off clipping, so the text is
                // never shortened.
                c.AddLeftRightLabel(rowIndex++,
                    MessageDataLoader.Instance.GetString(
                        MessageDataSheetNames.SYS2, new SolteRex.MessageDataId(5, 1, 9)), // 5,1,9 発揮されない効果
                    "", true, true);

                // Summing here only merges duplicate keys. The rows show red names with no value
                // and do not affect didSetup.
                var totalEffects = SubEquipBonusHelper.CalcTotalEffectList(ineffectiveEffects);
                var totalEffectKeys = totalEffects.Keys.ToList();
                foreach (var key in totalEffectKeys.OrderBy(x => ToPriority(x)))
                {
                    var name = EffectSrc.GetName(key.effect, key.masteryTargetId,
                        key.npcTargetGroupId, key.reactAbnormalStateId, key.skillGroupId);
                    c.AddLeftRightLabel(rowIndex++, name, "", true);
                }
            }
            c.Reposition();
            // Item1 reports any out-of-range row, and Item2 reports whether there are any
            // ineffective effects.
            return Tuple.Create(didSetup, ineffectiveEffects.Any());
        }
    }

    private static void ClearTable(this SubEquipmentBonusEffectComponents c)
    {
        // The children are collected before detaching because reparenting during the transform
        // loop would change the set being iterated.
        var children = new List<Transform>();
        foreach (Transform child in (c.table as Component).transform)
        {
            children.Add(child);
        }
        foreach (var child in children)
        {
            // Destroy is deferred by Unity, so the child is unparented first to leave the table
            // before new rows are added.
            child.transform.parent = null;
            UnityEngine.Object.Destroy(child.gameObject);
        }
    }

    static class Message
    {
        static MessageDataSheet _SYS2Sheet;
        static MessageDataSheet SYS2Sheet
        {
            get
            {
                // The sheet is looked up on first use and then reused. If the lookup gave null, it
                // is retried on the next access.
                _SYS2Sheet = _SYS2Sheet ?? MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
                return _SYS2Sheet;
            }
        }

        public static string RightHand
        {
            get { return SYS2Sheet.GetString(new SolteRex.MessageDataId(5, 4, 2)); }
        }
        public static string LeftHand
        {
            get { return SYS2Sheet.GetString(new SolteRex.MessageDataId(5, 4, 3)); }
        }
        public static string ZenkakuSpace
        {
            // あまり・・・良くはないが全角スペースをMDDBから取得するのはちょっと・・・
            get { return "　"; }
        }
        public static string ThreePointLeader
        {
            get { return "…"; }
        }
    }

    private class LeftRightLabel
    {
        public LeftRightLabel(GameObject root)
        {
            this.Left = root.FindChildAs<UISysFontLabel>("Left");
            this.Right = root.FindChildAs<UISysFontLabel>("Right");
        }

        /// <summary>
        /// <para>名前</para>
        /// </summary>
        public UISysFontLabel Left { get; private set; }

        /// <summary>
        /// <para>値</para>
        /// </summary>
        public UISysFontLabel Right { get; private set; }

        /// <summary>
        /// <para>テキストが右側のラベルにかかっていたり、範囲外に行っている場合 "…" でテキストを末尾を省略します。</para>
        /// </summary>
        public void LeftTextClipped()
        {
            // A clipping width of 0 means the text is never shortened.
            if (Left.ClippingWidthPixels == 0)
            {
                return;
            }

            // ClippingWidthPixelsは右寄せ固定方式しか提供していないので
            // いい計算方法が見つからないので 文字数 * 19 = ClippingWidthPixels
            // として 文字数を求め、クリップ対象かどうか判定します
            int maxLength = this.Left.ClippingWidthPixels / 19;
            if (maxLength >= Left.Text.Length)
            {
                return;
            }

            // 省略する
            var newLeftText = new System.Text.StringBuilder();
            foreach (char c in this.Left.Text.Take(maxLength - 1))
            {
                newLeftText.Append(c);
            }
            newLeftText.Append(Message.ThreePointLeader);

            // 新しい名前を適用する
            this.Left.Text = newLeftText.ToString();
        }
    }

    public static void AddLeftRightLabel(this SubEquipmentBonusEffectComponents c, int index,
        string leftText, string rightText = "", bool isRed = false, bool isOverLimit = false)
    {
        var table = (c.table as Component).gameObject;
        // Each row is a new prefab instance placed under the table object.
        var label = c.leftRightLabelPrefab.InstantiateAsChildOf(table);
        label.RemovePanel();
        // The index is padded to ten digits, so row 2 is named "0000000002_LeftRightLabel".
        label.name = string.Format("{0}_LeftRightLabel", index.ToString("D10"));

        var element = new LeftRightLabel(label);
        element.Left.Text = leftText;
        element.Right.Text = rightText;
        if (isOverLimit)
        {
            // Zero width makes LeftTextClipped return without shortening the text.
            element.Left.ClippingWidthPixels = 0;
        }
        // This must run after Left.Text is set, because it measures that text.
        element.LeftTextClipped(); // 省略文字

        if (isRed)
        {
            element.Left.color = Color.red;
            element.Right.color = Color.red;
        }
    }

    /// <summary>
    /// 参照が設定されているか確かめ、欠けていればエラーログに出します
    /// </summary>
    public static void SafeCheck(this SubEquipmentBonusEffectComponents c)
    {
        // Returns early because the checks below dereference c.
        if (c == null) { Debug.LogError("bonusEffectListComponents is null"); return; }
        if (c.table == null) Debug.LogError("table is null");
        if (c.scrollBar == null) Debug.LogError("scrollBar is null");
        if (c.leftRightLabelPrefab == null) Debug.LogError("leftRightLabelPrefab is null");
    }

    public static void Reposition(this SubEquipmentBonusEffectComponents c)
    {
        c.table.Reposition();
        // Puts the scroll position back to 0 after the rows are laid out.
        c.scrollBar.scrollValue = 0;
    }
}

public class SubEquipmentBonusEffectDialog : MonoBehaviour
{
    [SerializeField] UISysFontLabel descriptionLabel;
    [SerializeField] UIButton closeButton;
    [SerializeField] SubEquipmentBonusEffectComponents bonusEffectListComponents;

    void Awake()
    {
        if (descriptionLabel == null)
        {
            Debug.LogError("descriptionLabel is null");
        }
        if (closeButton == null)
        {
            Debug.LogError("closeButton is null");
        }

        // Either a click or the Android back button closes the dialog.
        UIMixedEventListener.Get(closeButton.gameObject).SetClickOrAndroidback(_ =>
        {
            this.Close();
        });

    }

    /// <summary>
    /// Setup runs on the new clone, not on this instance. The returned task completes with the
    /// clone once both the opening task and the setup task have finished.
    /// </summary>
    public Task<SubEquipmentBonusEffectDialog> InstantiateShowAsync(GameObject parent, float offsetZ,
        EquippingItems equips, SubEquipmentHolder subEquipHolder)
    {
        var clone = this.InstantiateAsChildOf<SubEquipmentBonusEffectDialog>(parent);
        var openDialogTask = clone.OpenDialogAsync(offsetZ);
        var setupTask = Task.Empty().OnComplete(_ =>
        {
            clone.Setup(equips, subEquipHolder);
        });

        return Task.WhenAllTask(openDialogTask, setupTask).Select(() => clone);
    }

    /// <summary>
    /// <para>装備からエフェクトまでセットアップを行います。</para>
    /// </summary>
    void Setup(EquippingItems equips, SubEquipmentHolder subEquipHolder)
    {
        // Only Item1 is used here: the description is shown when any sum is outside its range.
        var didSetupTuple = this.bonusEffectListComponents.Setup(equips, subEquipHolder);
        var didSetup = didSetupTuple.Item1;

        // 説明文
        this.descriptionLabel.enabled = didSetup;
    }

    public void Close()
    {
        this.CloseDestroyDialogBackground();
    }
}
