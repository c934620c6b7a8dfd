/*
 * Fills a panel about one gem in one of two modes. Status mode shows a label with the gem's name,
 * category and level. Effects mode shows a scrollable grid listing each bonus effect's range. The
 * Gem setter and the CurrentInformation setter both switch which view is visible and redraw it for
 * the current mode, so either may be set first; while no gem is set, only the views are switched.
 * Effect rows are pooled children of the grid: new rows are instantiated when the count grows and
 * extra rows are hidden. Awake must have cached the grid transform before effects are drawn.
 */
using UnityEngine;
using SolteRex;
using System.Linq;

public class GemInformationPanel : MonoBehaviour
{
    public enum ShowInformation
    {
        Status,
        Effects
    }

    private const string spriteName = "inv_ico_bonus";
    /// <summary>
    /// Effect name, then minimum and maximum, each formatted by the effect's own ValueString.
    /// </summary>
    private const string effectFormat = "{0} {1} ～ {2}";

    [SerializeField]
    private UISysFontLabel gemNameLabel;
    [SerializeField]
    private UISysFontLabel gemStatusLabel;
    [SerializeField]
    private GemInfo gemInfoPrefab;
    [SerializeField]
    private UIDraggablePanel draggablePanel;
    [SerializeField]
    private UIGrid grid;

    private GemSource gem;
    private Transform cachedTransform;
    /// <summary>
    /// Holds the enum's default, Status, until set, so a panel given only a gem shows its status
    /// view.
    /// </summary>
    private ShowInformation currentInformation;

    public GemSource Gem
    {
        set
        {
            gem = value;

            switch(currentInformation)
            {
                case ShowInformation.Status:
                    gemStatusLabel.gameObject.SetActive(true);
                    draggablePanel.gameObject.SetActive(false);
                    ShowGemStatus();
                    break;
                case ShowInformation.Effects:
                    gemStatusLabel.gameObject.SetActive(false);
                    draggablePanel.gameObject.SetActive(true);
                    ShowEffects();
                    break;
            }
        }

        get
        {
            return gem;
        }
    }
    public ShowInformation CurrentInformation
    {
        set
        {
            currentInformation = value;

            switch (currentInformation)
            {
                case ShowInformation.Status:
                    gemStatusLabel.gameObject.SetActive(true);
                    draggablePanel.gameObject.SetActive(false);
                    ShowGemStatus();
                    break;
                case ShowInformation.Effects:
                    gemStatusLabel.gameObject.SetActive(false);
                    draggablePanel.gameObject.SetActive(true);
                    ShowEffects();
                    break;
            }
        }

        get
        {
            return currentInformation;
        }
    }

    void Awake()
    {
        cachedTransform = grid.transform;

        if (draggablePanel.verticalScrollBar)
        {
            // The scrollbar stays present but fully transparent.
            draggablePanel.verticalScrollBar.alpha = 0f;
        }
    }

    private void ShowGemStatus()
    {
        if(gem == null)
        {
            return;
        }

        gemNameLabel.Text = GemMessageData.GetGemFullName(this.Gem.gemKind.gemKindId, this.Gem.gem.level);

        // Only weapon and armor categories write a heading line, and the level line below is
        // appended to it with +=.
        switch(this.Gem.gemKind.category)
        {
            case GemCategory.WeaponGem:
                gemStatusLabel.Text = GemMessageData.WeaponGem + System.Environment.NewLine;
                break;
            case GemCategory.ArmorGem:
                gemStatusLabel.Text = GemMessageData.ArmorGem + System.Environment.NewLine;
                break;
        }

        // GemMessageData.Lv is a format string: slot 0 receives an empty string and slot 1 the
        // gem's level.
        gemStatusLabel.Text += string.Format(GemMessageData.Lv, string.Empty, this.Gem.gem.level);
    }

    private void ShowEffects()
    {
        if(gem == null)
        {
            return;
        }

        gemNameLabel.Text = GemMessageData.GetGemFullName(this.Gem.gemKind.gemKindId, this.Gem.gem.level);

        var effects = gem.gem.effects;
        // Each bonus id is looked up as a magic effect, and each sub-effect of a magic effect
        // becomes one row, so the row count is the sum of sub-effect counts.
        var magicEffects = effects.Select(x => MagicEffectLoader.Instance.Find(new MagicEffectId(x.bonusId.Value))).ToList();
        var totalCount = 0;
        for (var i = 0; i < magicEffects.Count; i++)
        {
            totalCount += magicEffects[i].Effects.Count;
        }

        // Example: bonuses with 2 and 1 sub-effects give totalCount 3; with one existing row, diff
        // is 2 and two rows are added.
        var diff = totalCount - cachedTransform.childCount;
        if (diff > 0)
        {
            for (var i = 0; i < diff; i++)
            {
                AddGemInfo(grid.gameObject);
            }
        }

        var numberPoint = 0;
        foreach (var effect in magicEffects)
        {
            // Only the first row of each bonus gets the bonus sprite, so the icon marks where a
            // new bonus begins.
            var isTop = true;
            foreach (var half in effect.Effects)
            {
                // Skips a sub-effect for which there is no pooled row.
                if (cachedTransform.childCount <= numberPoint)
                {
                    continue;
                }

                var info = cachedTransform.GetChild(numberPoint);
                info.gameObject.SetActive(true);
                var gemInfo = info.GetComponent<GemInfo>();

                gemInfo.SetInformation(isTop ? spriteName : string.Empty, string.Format(effectFormat, half.Name, half.ValueString(half.Min), half.ValueString(half.Max)));
                isTop = false;

                numberPoint++;
            }
        }

        // Hides rows left over from a gem that had more effects.
        for (var i = numberPoint; i < cachedTransform.childCount; i++)
        {
            cachedTransform.GetChild(i).gameObject.SetActive(false);
        }

        grid.Reposition();
    }

    /// <summary>
    /// Each new row is linked to the draggable panel so that dragging the row scrolls the list.
    /// </summary>
    private GemInfo AddGemInfo(GameObject parent)
    {
        var information = gemInfoPrefab.InstantiateAsChildOf(grid.gameObject);
        information.RemovePanel();
        information.GetComponent<UIDragPanelContents>().draggablePanel = draggablePanel;

        return information;
    }
}
