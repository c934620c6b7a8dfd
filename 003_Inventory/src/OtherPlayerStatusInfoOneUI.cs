/*
 * Fills a status panel for another player. Each stat key names a child object whose Title, Now and
 * After labels Awake looks up once, and SetStreamspecific writes formatted values from a
 * PlayerStatus into the Now labels. ShowAttributeIcon reads the weapon in each hand. For a weapon
 * with an attack attribute it picks an icon state, shows that hand's mark and starts a coroutine
 * that places the mark beside the attribute value two frames later. CloseStreamspecific hides both
 * marks again. Awake must run before the other methods, since they use the labels and marks it
 * finds.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using UnityEngine;
using SolteRex;

public class OtherPlayerStatusInfoOneUI : MonoBehaviour
{
    private UIStateSprite leftAttributeMark;
    private UIStateSprite rightAttributeMark;
    private Transform leftAttributeValueTransform;
    private Transform rightAttributeValueTransform;
    
    /// <summary>
    /// Maps an attack attribute to a sprite state of the attribute mark; any nonzero attribute on
    /// an equipped weapon must be one of these four keys for the lookup in ShowAttributeIcon to
    /// succeed.
    /// </summary>
    private static Dictionary<ValueWrapper<e_AttributeKind>, int> AttributeIconNo = new Dictionary<ValueWrapper<e_AttributeKind>, int>
    {
        { e_AttributeKind.Fire, 0 },
        { e_AttributeKind.Earth, 1 },
        { e_AttributeKind.Water, 2 },
        { e_AttributeKind.Wind, 3 },
    };

    /// <summary>
    /// Holds the three labels of one stat row; this file writes only title and now.
    /// </summary>
    private class StatusLabel
    {
        public string name;
        public UISysFontLabel title;
        public UISysFontLabel now;
        public UISysFontLabel after;
    }

    private Dictionary<string, StatusLabel> statusLabels;
    
    /// <summary>
    /// Each key names both a child object in the hierarchy and a row in statusLabels, paired with
    /// the message shown as that row's title; SetStreamspecific indexes statusLabels by these same
    /// strings, so a renamed key must change in both places.
    /// </summary>
    private Dictionary<string, MessageDataId> streamspecificTitleMessageIds = new Dictionary<string, MessageDataId>
    {
        { "Hp", new MessageDataId(40, 0, 1) },
        { "Mp", new MessageDataId(40, 0, 2) },
        { "Str", new MessageDataId(40, 0, 8) },
        { "Dex", new MessageDataId(40, 0, 9) },
        { "Int", new MessageDataId(40, 0, 10) },
        { "RightAttack", new MessageDataId(40, 0, 4) },
        { "RightAttribute", new MessageDataId(40, 0, 11) },
        { "RightCritical", new MessageDataId(40, 0, 12) },
        { "LeftAttack", new MessageDataId(40, 0, 5) },
        { "LeftAttribute", new MessageDataId(40, 0, 11) },
        { "LeftCritical", new MessageDataId(40, 0, 12) },
        { "DefValue", new MessageDataId(40, 0, 13) },
        { "BlockRate", new MessageDataId(40, 0, 14) },
        { "BlockDamageReduce", new MessageDataId(40, 0, 16) },
        { "Weight", new MessageDataId(40, 0, 17) },
        { "AttrFireTolerant", new MessageDataId(40, 0, 18) },
        { "AttrWaterTolerant", new MessageDataId(40, 0, 19) },
        { "AttrEarthTolerant", new MessageDataId(40, 0, 20) },
        { "AttrWindTolerant", new MessageDataId(40, 0, 21) },
    };

    private static readonly MessageDataSheetName sheet = MessageDataSheetNames.SYSM;

    private void Awake()
    {
        // Builds one StatusLabel per entry, keyed by the same string, so statusLabels holds
        // exactly the rows listed in streamspecificTitleMessageIds.
        statusLabels = streamspecificTitleMessageIds.Select(pair =>
        {
            StatusLabel label = new StatusLabel();
            
            GameObject statusGameObject = this.gameObject.FindChildObject(pair.Key);

            label.name = pair.Key;
            label.title = statusGameObject.FindChildAs<UISysFontLabel>("Title");
            label.now = statusGameObject.FindChildAs<UISysFontLabel>("Now");
            label.after = statusGameObject.FindChildAs<UISysFontLabel>("After");

            // Titles are set once here from the SYSM sheet; later calls change only the Now
            // values.
            label.title.Text = MessageDataLoader.Instance.GetString(sheet, pair.Value);
            
            return label;
        }).ToDictionary(status => status.name);

        leftAttributeValueTransform = this.gameObject.FindChildObject("LeftAttribute").FindChildAs<UISysFontLabel>("Now").transform;
        rightAttributeValueTransform = this.gameObject.FindChildObject("RightAttribute").FindChildAs<UISysFontLabel>("Now").transform;
        
        leftAttributeMark = this.gameObject.FindChildObject("LeftAttribute").FindChildAs<UIStateSprite>("LeftAttributeMark");
        rightAttributeMark = this.gameObject.FindChildObject("RightAttribute").FindChildAs<UIStateSprite>("RightAttributeMark");
        
        // Both marks start hidden and become visible only through ShowAttributeIcon when a weapon
        // has an attribute.
        leftAttributeMark.GetComponent<UISprite>().enabled = false;
        rightAttributeMark.GetComponent<UISprite>().enabled = false;
    }
    
    /// <summary>
    /// Waits two frames after SetStreamspecific has set the value text, then places the mark left
    /// of the value, using localScale.x as the widths: with the value at x 100, value scale 40 and
    /// mark scale 20, the mark goes to 100 - (40 + 20/2 + 2) = 48.
    /// </summary>
    private IEnumerator AdjustLeftAttributeMark()
    {
        yield return null;
        yield return null;
        
        Transform leftAttributeMarkTransform = leftAttributeMark.transform;
        leftAttributeMarkTransform.localPosition = leftAttributeValueTransform.localPosition
            - Vector3.right * (leftAttributeValueTransform.localScale.x + leftAttributeMarkTransform.localScale.x / 2 + 2);
    }
    
    /// <summary>
    /// Same placement as AdjustLeftAttributeMark, applied to the right-hand mark and value label.
    /// </summary>
    private IEnumerator AdjustRightAttributeMark()
    {
        yield return null;
        yield return null;
        Transform rightAttributeMarkTransform = rightAttributeMark.transform;
        rightAttributeMarkTransform.localPosition = rightAttributeValueTransform.localPosition
            - Vector3.right * (rightAttributeValueTransform.localScale.x + rightAttributeMarkTransform.localScale.x / 2 + 2);
    }

    /// <summary>
    /// Requires Awake to have filled statusLabels, since every key indexed below must exist there.
    /// </summary>
    public void SetStreamspecific(PlayerStatus status, EquippingItems equippingData)
    {
        // Format "0" rounds to a whole number, so 152.6 shows as 153.
        statusLabels["Hp"].now.Text = status.MaxHP.ToString("0");
        statusLabels["Mp"].now.Text = status.MaxMP.ToString("0");
        statusLabels["Str"].now.Text = status.Str.ToString("0");
        statusLabels["Dex"].now.Text = status.Dex.ToString("0");
        statusLabels["Int"].now.Text = status.Int.ToString("0");

        // Format "#" also rounds but writes nothing for zero, so a minimum of 0 and a maximum of
        // 12 show as " - 12".
        statusLabels["RightAttack"].now.Text = $"{status.RightAttackMin:#} - {status.RightAttackMax:#}";
        statusLabels["RightAttribute"].now.Text = $"{status.RightAttributeAttackMin:#} - {status.RightAttributeAttackMax:#}";
        // P0 multiplies by 100 and drops decimals, so 0.153 shows as 15 with the culture's percent
        // sign.
        statusLabels["RightCritical"].now.Text = status.RightCritical.ToString("P0");

        // With a two-handed weapon the left-hand rows show a dash, and ShowAttributeIcon skips the
        // left mark as well.
        if (equippingData.IsHaveTwoHandedWeapon)
        {
            statusLabels["LeftAttack"].now.Text = "-";
            statusLabels["LeftAttribute"].now.Text = "-";
            statusLabels["LeftCritical"].now.Text = "-";
        }
        else
        {
            statusLabels["LeftAttack"].now.Text = $"{status.LeftAttackMin:#} - {status.LeftAttackMax:#}";
            statusLabels["LeftAttribute"].now.Text = $"{status.LeftAttributeAttackMin:#} - {status.LeftAttributeAttackMax:#}";
            statusLabels["LeftCritical"].now.Text = status.LeftCritical.ToString("P0");
        }

        statusLabels["DefValue"].now.Text = status.Def.ToString("0");
        statusLabels["BlockRate"].now.Text = status.BlockRate.ToString("P0");
        statusLabels["BlockDamageReduce"].now.Text = status.BlockDamageReduce.ToString("P0");

        // These casts truncate instead of rounding, so 12.9 shows as 12, unlike the "0" format
        // above.
        statusLabels["Weight"].now.Text = ((int)status.Weight).ToString();
        statusLabels["AttrFireTolerant"].now.Text = ((int)(status.AttrDefSum_Fire)).ToString();
        statusLabels["AttrWaterTolerant"].now.Text = ((int)(status.AttrDefSum_Water)).ToString();
        statusLabels["AttrEarthTolerant"].now.Text = ((int)(status.AttrDefSum_Earth)).ToString();
        statusLabels["AttrWindTolerant"].now.Text = ((int)(status.AttrDefSum_Wind)).ToString();

        // Marks are hidden only in Awake and CloseStreamspecific, so call CloseStreamspecific
        // before reusing this UI for another status; otherwise a mark shown for an earlier weapon
        // stays visible.
        ShowAttributeIcon(equippingData);
    }

    public void CloseStreamspecific()
    {
        leftAttributeMark.GetComponent<UISprite>().enabled = false;
        rightAttributeMark.GetComponent<UISprite>().enabled = false;
    }

    /// <summary>
    /// Each hand is handled on its own: a missing weapon or an attribute of 0 leaves that hand's
    /// mark as it was.
    /// </summary>
    private void ShowAttributeIcon(EquippingItems equippingData)
    {
        ItemInstance leftWeapon = equippingData.FindByEquippedPosition(e_EquipType.LHand);
        if (leftWeapon != null && !equippingData.IsHaveTwoHandedWeapon)
        {
            e_AttributeKind leftWeaponAttribute = leftWeapon.SrcData.AttributeAtkKind;
            if (leftWeaponAttribute != 0)
            {
                leftAttributeMark.State = AttributeIconNo[leftWeaponAttribute];
                leftAttributeMark.GetComponent<UISprite>().enabled = true;

                // The position is set in a coroutine, so it changes only after this call has
                // returned.
                StartCoroutine(new Task(AdjustLeftAttributeMark));
            }
        }

        ItemInstance rightWeapon = equippingData.FindByEquippedPosition(e_EquipType.RHand);
        if (rightWeapon != null)
        {
            e_AttributeKind rightWeaponAttribute = rightWeapon.SrcData.AttributeAtkKind;
            if (rightWeaponAttribute != 0)
            {
                rightAttributeMark.State = AttributeIconNo[rightWeaponAttribute];
                rightAttributeMark.GetComponent<UISprite>().enabled = true;

                StartCoroutine(new Task(AdjustRightAttributeMark));
            }
        }
    }
}
