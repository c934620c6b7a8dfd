/*
 * Builds the detail panel for one skill as a stack of prefab rows inside an NGUI draggable panel.
 * The coroutine first clones the existing scroll panel, empties the clone's table and destroys the
 * original. It then adds rows in a fixed order: level, cooldown and MP, equipment constraints or
 * affected weapons, effects or a locked notice, and an optional next-level block between two
 * separators. Each row gets a two-digit index prefix so names follow creation order. After waiting
 * frames for layout, it stretches a background sprite between the separators and moves the panel
 * back into view. The locked-notice and next-level flags must be set before the coroutine starts.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

public partial class SkillInformationView : MonoBehaviour
{
    [SerializeField]
    UISysFontLabel skillNameLabel;

    [SerializeField]
    Vector3 TextScrollStartPosition;

    [SerializeField]
    GameObject skillLevelTextPrefab;

    [SerializeField]
    GameObject skillConstraintTextPrefab;

    [SerializeField]
    GameObject skillAffectEquipPrefab;

    [SerializeField]
    GameObject skillMpTextPrefab;

    [SerializeField]
    GameObject skillCoolTimeTextPrefab;

    [SerializeField]
    GameObject skillEffectTextPrefab;

    [SerializeField]
    GameObject skillSeparatePrefab;

    [SerializeField]
    GameObject skillNextLevelTextPrefab;

    [SerializeField]
    GameObject skillLockedTextPrefab;

    /// <summary>
    /// The default is white and next-level rows are orange. Values that differ from the origin
    /// skill are yellow, the level at its maximum is magenta and values changed by bonuses are
    /// cyan.
    /// </summary>
    Color defaultColor = Color.white;
    Color nextLevelColor = new Color32(0xff, 0xa0, 0x00, 0xff);
    Color differenceColor = Color.yellow;
    Color maxLevelColor = Color.magenta;
    Color bonusColor = Color.cyan;

    /// <summary>
    /// This is read only when doShowSkillLockedInformation is set, and the notice appears only for
    /// a positive shortage on an unlearned skill.
    /// </summary>
    SkillPoint shortageOfSkillPoints;
    bool doShowSkillLockedInformation = false;

    /// <summary>
    /// When true, the difference color overrides the bonus coloring of the name and most values,
    /// but a level at its maximum stays magenta.
    /// </summary>
    public bool HasAnyDifferencesFromOriginSkill;
    /// <summary>
    /// This can be set from outside but only read here. It enables both the next-level block and
    /// the background sprite behind it.
    /// </summary>
    public bool DoShowNextLevelSkillInformation { private get; set; }

    /// <summary>
    /// The notice stays enabled until UnsetShowSkillLockedInformation is called, and it affects
    /// only the next run of the coroutine.
    /// </summary>
    public void SetShowSkillLockedInformation(SkillPoint shortageOfSkillPoints)
    {
        this.shortageOfSkillPoints = shortageOfSkillPoints;
        this.doShowSkillLockedInformation = true;
    }

    public void UnsetShowSkillLockedInformation()
    {
        this.doShowSkillLockedInformation = false;
    }

    /// <summary>
    /// The caller must run this as a coroutine. It yields two frames. A null learn still rebuilds
    /// an empty panel and leaves a blank name.
    /// </summary>
    public IEnumerator GetEnumerator_DoShowSkillInfoTexts(LearnedSkillInstance learn)
    {
        var oldscroll = this.gameObject.GetComponent<UIDraggablePanel>();
        // The scroll bar is shared with the clone, so the handler is cleared and the old panel's
        // reference dropped. This stops the panel that is about to be destroyed from reacting to
        // the scroll bar.
        oldscroll.verticalScrollBar.onChange = null;
        var newscroll = UnityExtensions.InstantiateAsChildOf(oldscroll, oldscroll.transform.parent.gameObject);
        oldscroll.verticalScrollBar = null;
        {
            // The clone is placed at the start position and then pushed 10000 units along X,
            // keeping it out of view while rows are built and laid out.
            var tr = newscroll.transform;
            tr.localPosition = TextScrollStartPosition;
            tr.Translate(10000, 0, 0);
        }
        // Destroy only takes effect at the end of the frame, so renaming the old object keeps two
        // objects with the same name from coexisting until then.
        newscroll.name = oldscroll.gameObject.name;
        oldscroll.gameObject.name += "(old)";

        var newtable = newscroll.FindChildAs<UITable>("Table");
        // These rows are copied from the old panel. Because Destroy is deferred, enumerating the
        // children while destroying them is not disturbed.
        foreach (Transform t in newtable.transform)
        {
            Destroy(t.gameObject);
        }

        Destroy(oldscroll.gameObject);

        GameObject nextLevelStartObject = null, nextLevelEndObject = null;
        // The sprite is looked up only when the next-level block is shown. A null value makes the
        // sizing step at the end skip it entirely.
        UISprite nextBackGround = DoShowNextLevelSkillInformation ?
            newscroll.FindChildAs<UISprite>("NextLevelBackGround")
            : null;
        skillNameLabel.Text = string.Empty;

        if (null != learn)
        {
            // There are three variants of the same skill: one with only level-up bonuses, one
            // without bonuses and one with all bonuses. Comparing them decides whether the bonus
            // color applies.
            var onlyLvUpBonus = learn.CurrentSkillWithOnlyLvUpBonus;
            var withoutBonus = learn.CurrentSkillWithoutBonus;
            var current = learn.CurrentSkill;
            var next = learn.NextSkill;
            // Every row uses ++index, so the first row is numbered 01.
            int index = 0;

            skillNameLabel.Text = learn.CurrentSkill.Name;
            skillNameLabel.color = HasAnyDifferencesFromOriginSkill ?
                differenceColor : defaultColor;

            // For example, at CurrentLevel 5, level without bonus 4, MaxLevel 10 and no
            // differences, both name and value are cyan. At level 10 the value becomes magenta
            // whatever the other flags are.
            Color levelNameColor = learn.CurrentLevel <= learn.CurrentLevelWithoutBonus ?
                defaultColor : bonusColor;
            Color levelValueColor = learn.MaxLevel <= learn.CurrentLevel ? maxLevelColor :
                HasAnyDifferencesFromOriginSkill ?
                differenceColor : levelNameColor;
            MakeSkillLevelText(++index, learn, newtable.gameObject, levelNameColor, levelValueColor);
            // Cooldown and MP rows exist only for learned active skills.
            if (learn.IsLearned && e_SkillType.Active == learn.Type)
            {
                // The name stays default only when the cooldown equals both the without-bonus and
                // level-up-only values. Any mismatch turns it cyan.
                Color ctNameColor = current.CoolTime == withoutBonus.CoolTime &&
                    current.CoolTime == onlyLvUpBonus.CoolTime ? defaultColor : bonusColor;
                Color ctValueColor = HasAnyDifferencesFromOriginSkill ?
                    differenceColor : ctNameColor;
                MakeSkillCoolTimeText(++index, current, newtable.gameObject, ctNameColor, ctValueColor);

                Color mpNameColor = current.Mp == withoutBonus.Mp &&
                    current.Mp == onlyLvUpBonus.Mp ? defaultColor : bonusColor;
                Color mpValueColor = HasAnyDifferencesFromOriginSkill ?
                    differenceColor : mpNameColor;
                MakeSkillMpText(++index, current, newtable.gameObject, mpNameColor, mpValueColor);
            }
            if (learn.Type == e_SkillType.Active)
            {
                // When current is null, the next-level skill data is used instead.
                MakeSkillConstraintText(++index, current ?? next, newtable.gameObject);
            }
            else
            {
                MakeSkillAffectEquipText(++index, current ?? next, newtable.gameObject);
            }
            // A learned skill shows its effects. An unlearned one can show the locked notice
            // instead, never both.
            if (learn.IsLearned)
            {
                MakeSkillEffectText(++index, current, newtable.gameObject, defaultColor,
                    HasAnyDifferencesFromOriginSkill ? differenceColor : defaultColor);
            }
            else if (doShowSkillLockedInformation && shortageOfSkillPoints > 0)
            {
                MakeSkillLockedText(++index, learn, newtable.gameObject);
            }

            // The block is built only below max level, so next is used here only when a further
            // level exists.
            if (DoShowNextLevelSkillInformation && learn.CurrentLevel < learn.MaxLevel)
            {
                GameObject startItem = InstantiatePrefab(++index, skillSeparatePrefab, newtable.gameObject);

                if (learn.IsLearned)
                {
                    MakeSkillNextLevelText(++index, learn, newtable.gameObject, nextLevelColor);
                }
                if (learn.Type == e_SkillType.Active)
                {
                    MakeSkillCoolTimeText(++index, next, newtable.gameObject, nextLevelColor, nextLevelColor);
                    MakeSkillMpText(++index, next, newtable.gameObject, nextLevelColor, nextLevelColor);
                }
                MakeSkillEffectText(++index, next, newtable.gameObject, nextLevelColor, nextLevelColor);
                GameObject endItem = InstantiatePrefab(++index, skillSeparatePrefab, newtable.gameObject);

                // The separators are remembered only when the background sprite exists, because
                // the final layout step uses their positions.
                if (null != nextBackGround && null != startItem && null != endItem)
                {
                    nextLevelStartObject = startItem;
                    nextLevelEndObject = endItem;
                }
            }
        }
        
        foreach (Transform tr in newtable.transform)
        {
            // Labels are refreshed and sized before the table measures them on the next frame.
            tr.GetComponentsInChildren<UISysFontLabel>().ForEach(c => TextMakePixelPerfect(c));
        }

        yield return null; //Table描画待ち

        // Once the rows have been drawn, the table is laid out, the spring is stopped and the
        // scroll is reset to its start.
        newtable.Reposition();
        newscroll.DisableSpring();
        newscroll.ResetPosition();

        // The second frame lets the separators' local positions reflect the repositioned table
        // before they are read.
        yield return null;

        if (null != nextBackGround)
        {
            if (DoShowNextLevelSkillInformation
                && null != nextBackGround && null != nextLevelStartObject && null != nextLevelEndObject)
            {
                nextBackGround.enabled = true;
                var tr = nextBackGround.gameObject.transform;
                float nextLevelStartY = nextLevelStartObject.transform.localPosition.y;
                float nextLevelEndY = nextLevelEndObject.transform.localPosition.y;
                {
                    var pos = tr.localPosition;
                    pos.y = nextLevelStartY;
                    tr.localPosition = pos;
                }
                {
                    var size = tr.localScale;
                    // For example, a start separator at -40 and an end at -160 give 120 + 12 =
                    // 132.
                    size.y = nextLevelStartY - nextLevelEndY + 12f;
                    tr.localScale = size;
                }
            }
            else
            {
                // Without a next-level block the sprite is hidden and collapsed to zero height.
                nextBackGround.enabled = false;
                {
                    var tr = nextBackGround.gameObject.transform;
                    var size = tr.localScale;
                    size.y = 0;
                    tr.localScale = size;
                }
            }
        }
        // This undoes the X offset applied at creation, now that layout is complete.
        newscroll.transform.localPosition = TextScrollStartPosition;
    }

    private void TextMakePixelPerfect(UISysFontLabel target)
    {
        // Updating the label first makes MakePixelPerfect size it from its current text.
        target.OnUpdate();
        target.MakePixelPerfect();
    }

    private void MakeSkillLevelText(
        int index, LearnedSkillInstance learn, GameObject parent, Color nameColor, Color valueColor)
    {
        var obj = InstantiatePrefab(index, skillLevelTextPrefab, parent);

        var msgLabel = obj.FindChildAs<SysFontLabelMessageDataReader>("SkillTypeLabel");
        // Only the third part of the message id changes: 0 for passive skills, 1 otherwise.
        msgLabel.TextId = learn.Type == e_SkillType.Passive ?
            new MessageDataId(20u, 102u, 0u) :
            new MessageDataId(20u, 102u, 1u);

        var comp = obj.FindChildAs<UISysFontLabel>("LevelLabel");
        comp.Text = learn.CurrentLevel.ToString();
        comp.color = valueColor;

        var comp2 = obj.FindChildAs<UISysFontLabel>("LevelName");
        comp2.color = nameColor;

        //スキルテキスト->スキルコメント
        var lvcomment = learn.Comment;
        obj.FindChildAs<UISysFontLabel>("CommentLabel").Text = lvcomment;
    }

    private void MakeSkillCoolTimeText(
        int index, SkillSrc skill, GameObject parent, Color nameColor, Color valueColor)
    {
        var obj = InstantiatePrefab(index, skillCoolTimeTextPrefab, parent);

        var comp = obj.FindChildAs<UISysFontLabel>("Name");
        comp.color = nameColor;

        var comp2 = obj.FindChildAs<UISysFontLabel>("CoolTimeLabel");
        // The cooldown value is inserted into a localized format string from the SYSM sheet.
        comp2.Text = string.Format(
            MessageDataLoader.Instance.GetString(
                MessageDataSheetNames.SYSM, new MessageDataId(20u, 0u, 15u)),
                skill.CoolTime);
        comp2.color = valueColor;
    }

    /// <summary>
    /// A mask of 4095 (bits 0 to 11 all set) shows only the all-icon. Otherwise each grid child is
    /// named by a bit index and is destroyed when its bit is clear. For example, mask 5 keeps
    /// children "0" and "2". Child names must parse as integers.
    /// </summary>
    private void MakeSkillConstraintText(int index, SkillSrc skill, GameObject parent)
    {
        var obj = InstantiatePrefab(index, skillConstraintTextPrefab, parent);
        var all = obj.FindChildAs<UISprite>("AllIcon");
        var grid = obj.FindChildAs<UIGrid>("Grid");

        if (4095u == skill.SuitableEquipForUI)
        {
            Destroy(grid.gameObject);
            return;
        }

        Destroy(all.gameObject);
        // The children are copied into a list before any of them are destroyed.
        var objs = grid.transform.Cast<Transform>().Select(t => t.gameObject).ToList();
        foreach (GameObject tgt in objs.Where(x => 0 == ((skill.SuitableEquipForUI >> int.Parse(x.name)) & 1)))
        {
            Destroy(tgt);
        }
        grid.Reposition();
    }

    /// <summary>
    /// This maps one weapon-mastery effect to its sprite name. The five blow masteries share one
    /// sprite, and anything else returns null.
    /// </summary>
    private string MasteryEffectToSpriteName(e_MagicEffect effect)
    {
        switch(effect)
        {
        case e_MagicEffect.BIT_EFFECT_MASTERY_POLE:
            return "use_weapon01";
        case e_MagicEffect.MasterySpear:
            return "use_weapon02";
        case e_MagicEffect.MasteryDagger:
            return "use_weapon03";
        case e_MagicEffect.BIT_EFFECT_MASTERY_ARMS:
            return "use_weapon04";
        case e_MagicEffect.MasterySword:
            return "use_weapon05";
        case e_MagicEffect.MasteryAxe:
            return "use_weapon06";
        case e_MagicEffect.MasteryHammer:
            return "use_weapon07";
        case e_MagicEffect.BIT_EFFECT_MASTERY_BOW:
            return "use_weapon08";
        case e_MagicEffect.BIT_EFFECT_MASTERY_GUN:
            return "use_weapon09";
        case e_MagicEffect.BIT_EFFECT_MASTERY_FAN:
            return "use_weapon11";
        case e_MagicEffect.BIT_EFFECT_MASTERY_WHIP:
            return "use_weapon10";
        case e_MagicEffect.BIT_EFFECT_MASTERY_INSECT_AX:
            return "use_weapon13";
        case e_MagicEffect.BIT_EFFECT_MASTERY_INSECT_HAMMER:
            return "use_weapon14";
        case e_MagicEffect.BIT_EFFECT_MASTERY_SUCKING_AX:
            return "use_weapon15";
        case e_MagicEffect.BIT_EFFECT_MASTERY_SUCKING_HAMMER:
            return "use_weapon16";
        case e_MagicEffect.BIT_EFFECT_MASTERY_BLOW_NATURAL_ELEMENTS:
        case e_MagicEffect.BIT_EFFECT_MASTERY_BLOW_ALCHEMY:
        case e_MagicEffect.BIT_EFFECT_MASTERY_BLOW_DARKNESS:
        case e_MagicEffect.BIT_EFFECT_MASTERY_BLOW_ETERNALITY:
        case e_MagicEffect.BIT_EFFECT_MASTERY_BLOW_MAGIC:
            return "use_weapon12";
        default:
            return null;
        }
    }

    /// <summary>
    /// 魔法効果の指す武器スプライト名。Mastery はマスタリビットの立った武器すべて。武器マスタリでなければ null
    /// </summary>
    private IEnumerable<string> MasteryEffectToSpriteNames(e_MagicEffect effect, MagicEffectMasteryBit bit)
    {
        // For the generic Mastery effect, every enum value whose mastery bit is set is expanded.
        // Distinct drops repeats that GetValues returns for members sharing a value.
        var effects = effect == e_MagicEffect.Mastery
            ? System.Enum.GetValues(typeof(e_MagicEffect)).Cast<e_MagicEffect>().Where(e => bit.GetState(e)).Distinct()
            : new[] { effect };
        var names = effects.Select(e => MasteryEffectToSpriteName(e)).DropNull().ToList();
        // Returning null instead of an empty list lets the caller's DropNull skip the effect.
        return names.Any() ? names : null;
    }

    private void MakeSkillAffectEquipText(int index, SkillSrc skill, GameObject parent)
    {
        // Sprite names are gathered from every effect of every hit, deduplicated and sorted
        // alphabetically, so the icon order is stable.
        List<string> str = skill.HitData.SelectMany(h => MagicEffectLoader.Instance.Find(h.MagicEffectId).Effects)
            .Select(e => MasteryEffectToSpriteNames(e.Effect, e.MasteryTarget.MasteryBit))
            .DropNull()
            .SelectMany(names => names)
            .Distinct()
            .OrderBy(s => s)
            .ToList();

        // No row is added when the skill affects no weapon.
        if (!str.Any())
        {
            return;
        }

        var obj = InstantiatePrefab(index, skillAffectEquipPrefab, parent);
        var seed = obj.FindChildAs<UISprite>("Seed");
        var grid = obj.FindChildAs<UIGrid>("Grid");

        // The seed sprite serves as a template. Each clone is named by a two-digit index so the
        // grid follows the sorted order, and the seed is destroyed afterwards.
        str.IndexedForEach((s, i) =>
        {
            var ei = seed.InstantiateAsChildOf(grid);
            ei.name = i.ToString("00");
            ei.spriteName = s;
            ei.MakePixelPerfect();
        });
        grid.Reposition();
        Destroy(seed.gameObject);
    }

    private void MakeSkillMpText(int index, SkillSrc skill, GameObject parent, Color nameColor, Color valueColor)
    {
        var obj = InstantiatePrefab(index, skillMpTextPrefab, parent);

        var comp = obj.FindChildAs<UISysFontLabel>("Name");
        comp.color = nameColor;

        var comp2 = obj.FindChildAs<UISysFontLabel>("MpLabel");
        comp2.Text = skill.Mp.ToString();
        comp2.color = valueColor;
    }

    private void MakeSkillEffectText(int index, SkillSrc skill, GameObject parent, Color nameColor, Color valueColor)
    {
        // Each hit with a nonzero id that resolves to a non-empty magic effect gives one line per
        // effect. Each line is the effect name plus its value at the midpoint of Min and Max, for
        // example 10 and 20 give 15. A target-type message follows, and blank lines separate the
        // hits.
        string str = string.Join("\n\n",
            skill.HitData
                .Where(h => 0 != h.MagicEffectId)
                .Select(h => new { hit = h, magic = MagicEffectLoader.Instance.Find(h.MagicEffectId) })
                .Where(x => x.magic != MagicEffectSrc.Empty)
                .Select(x => string.Join("\n", x.magic.Effects.Select(e => e.Name + e.ValueString((e.Min + e.Max) / 2.0))
                        .ToArray())
                    + "\n"
                    + MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM,
                        new MessageDataId(20u, 101u, (uint)x.hit.TargetType)))
                .ToArray());

        // No row is added when no hit produced any text.
        if (string.IsNullOrEmpty(str))
        {
            return;
        }

        var obj = InstantiatePrefab(index, skillEffectTextPrefab, parent);
        var name = obj.FindChildAs<UISysFontLabel>("EffectLabel");
        name.color = nameColor;

        var comp = obj.FindChildAs<UISysFontLabel>("CommentLabel");
        comp.Text = str;
        comp.color = valueColor;
    }

    private void MakeSkillNextLevelText(
        int index, LearnedSkillInstance learn, GameObject parent, Color color)
    {
        var obj = InstantiatePrefab(index, skillNextLevelTextPrefab, parent);

        var comp = obj.FindChildAs<UISysFontLabel>("LevelLabel");
        // The number shown is one above the current level. The caller builds this row only below
        // max level.
        comp.Text = (learn.CurrentLevel + 1).ToString();
        comp.color = color;

        var comp2 = obj.FindChildAs<UISysFontLabel>("CommentLabel");
        comp2.Text = learn.LevelUpComment;
        comp2.color = color;
    }

    private void MakeSkillLockedText(int index, LearnedSkillInstance learn, GameObject parent)
    {
        // This check repeats the caller's condition, so a direct call with no shortage adds
        // nothing.
        if (shortageOfSkillPoints <= 0) return;

        var obj = InstantiatePrefab(index, skillLockedTextPrefab, parent);

        var comp = obj.FindChildAs<UISysFontLabel>("Label");
        comp.Text = string.Format(MessageDataLoader.Instance.GetString(
            MessageDataSheetNames.SYSM, new MessageDataId(20u, 100u, 6u)),
            shortageOfSkillPoints.Value);
    }

    private GameObject InstantiatePrefab(int index, GameObject prefab, GameObject parent)
    {
        var obj = prefab.InstantiateAsChildOf(parent);
        // Rows are named in the form "NN_prefabName". Removing a UIPanel from the copy puts its
        // widgets under the scroll view's panel and its clipping.
        obj.gameObject.name = string.Format("{0:D2}_{1}", index, prefab.gameObject.name);
        var panel = obj.GetComponent<UIPanel>();
        if (null != panel)
        {
            Destroy(panel);
        }
        return obj;
    }
}
