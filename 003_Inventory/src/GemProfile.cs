/*
 * Shows the name and effect lines of one selected gem, plus a confirm button that reports its id.
 * ShowProfile looks the gem up and enables the confirm button. It then fills one EffectProfile row
 * per effect, creating rows from the prefab when the grid has too few, and adds a trailing row in
 * its off state. Finally it hides the remaining rows and scrolls back to the start. Clear undoes
 * the selection and hides the grid and name. Start records the scroll list's default position and
 * clip range, which ShowProfile restores.
 */
using System.Linq;
using UnityEngine;
using SolteRex;

public class GemProfile : MonoBehaviour
{
    [SerializeField] private UISysFontLabel gemName;

    [SerializeField] private EffectProfile effectProfilePrefab;

    [SerializeField] private UIGrid grid;

    [SerializeField] private UIImageButton confirmButton;

    private Transform cachedTransform;

    private const string spriteName = "inv_ico_bonus";

    private const string effectFormat = "{0} {1} ～ {2}";

    private GemSource currentSelectGem;

    private GameObject scrollList;

    private Vector4 defaultClipRange;

    private Vector3 defaultScrollListPosition;

    /// <summary>
    /// The confirm button starts greyed, with its collider and label colour off, until a gem is
    /// shown. The grid's parent is taken as the scroll list.
    /// </summary>
    private void Start()
    {
        cachedTransform = grid.transform;
        confirmButton.target.color = Color.grey;
        confirmButton.GetComponent<Collider>().enabled = false;
        confirmButton.GetComponent<LabelColor>().enabled = false;
        scrollList = grid.transform.parent.gameObject;
        defaultScrollListPosition = scrollList.transform.localPosition;
        defaultClipRange = scrollList.GetComponent<UIPanel>().clipRange;
    }

    public void Clear()
    {
        currentSelectGem = null;
        confirmButton.target.color = Color.grey;
        confirmButton.GetComponent<Collider>().enabled = false;
        confirmButton.GetComponent<LabelColor>().enabled = false;
        grid.gameObject.SetActive(false);
        gemName.gameObject.SetActive(false);
    }

    /// <summary>
    /// 確定押下時のイベントを追加する
    /// </summary>
    /// <param name="onClick"></param>
    public void AddConfirmEvent(System.Action<GemId> onClick)
    {
        // Each call adds another handler, and a click with no gem selected is ignored.
        UIClickListener.Get(confirmButton.gameObject).onClick += (_) =>
        {
            if (currentSelectGem == null) { return; }
            onClick.Invoke(currentSelectGem.gem.gemId);
        };
    }

    /// <summary>
    /// 確定ボタンの有効/無効を設定する
    /// </summary>
    /// <param name="enabled"></param>
    public void SetConfirmButtonEnabled(bool enabled)
    {
        // Shows or hides the whole button, separately from the grey or enabled state set by Clear
        // and ShowProfile.
        confirmButton.gameObject.SetActive(enabled);
    }

    /// <summary>
    /// 選択された宝石のプロフィールを表示する
    /// </summary>
    public void ShowProfile(GemId gemId, uint num)
    {
        grid.gameObject.SetActive(true);
        gemName.gameObject.SetActive(true);

        // First throws InvalidOperationException when no source has this id.
        var foundKeyValuePair = GemSourceLoader.Instance.Sources
            .First(x => gemId == x.Key);

        gemName.Text = GemMessageData.GetGemFullName(foundKeyValuePair.Value.gemKind.gemKindId, foundKeyValuePair.Value.gem.level);

        currentSelectGem = foundKeyValuePair.Value;

        //確定ボタンの表示状態を切替える
        confirmButton.target.color = Color.white;
        confirmButton.GetComponent<Collider>().enabled = true;
        confirmButton.GetComponent<LabelColor>().enabled = true;

        //効果を表示
        var gemEffects = currentSelectGem.gem.effects;
        var effects = gemEffects
            .Select(x => MagicEffectLoader.Instance.Find(new MagicEffectId(x.bonusId.Value)))
            .ToList();

        //エフェクトをすべて算出
        var allEffectCount = 0;
        for (var i = 0; i < effects.Count; i++)
        {
            allEffectCount += effects[i].Effects.Count;
        }

        //childの足りない分を生成する
        var needAddCount = allEffectCount - cachedTransform.childCount + 1;
        if (needAddCount > 0)
        {
            for (var i = 0; i < needAddCount; i++)
            {
                AddEffectProfile();
            }
        }

        // Inactive rows are included, so rows hidden by an earlier call are reused.
        var effectProfiles = cachedTransform.GetComponentsInChildren<EffectProfile>(true);
        var effectProfileCounter = 0;
        for (var i = 0; i < effects.Count(); i++)
        {
            var shouldShowIcon = true;
            foreach (var effect in effects.ElementAt(i).Effects)
            {
                var profile = effectProfiles.ElementAt(effectProfileCounter);
                if (!profile.gameObject.activeSelf)
                {
                    profile.gameObject.SetActive(true);
                }

                profile.Show(true);
                // Only the first row of each bonus shows the icon, which marks where a new bonus
                // begins.
                profile.IconName = !shouldShowIcon ? string.Empty : spriteName;
                profile.Name = string.Format(effectFormat, effect.Name, effect.ValueString(effect.Min), effect.ValueString(effect.Max));

                shouldShowIcon = false;
                effectProfileCounter++;
            }
        }

        {
            var profile = effectProfiles.ElementAt(effectProfileCounter);
            if (!profile.gameObject.activeSelf)
            {
                profile.gameObject.SetActive(true);
            }
            profile.Show(false);

            // Rows past the trailing one are left over from a gem with more effects and are
            // hidden.
            for (var i = effectProfileCounter + 1; i < cachedTransform.childCount; i++)
            {
                cachedTransform.GetChild(i).gameObject.SetActive(false);
            }

            grid.Reposition();
            ResetScrollListPosition();
        }
    }

    private EffectProfile AddEffectProfile()
    {
        return effectProfilePrefab.InstantiateAsChildOf(cachedTransform.gameObject);
    }

    private void ResetScrollListPosition()
    {
        scrollList.transform.localPosition = defaultScrollListPosition;
        scrollList.GetComponent<UIPanel>().clipRange = defaultClipRange;
        // Starts a spring toward the same default position, so any scroll motion still running
        // ends at the start.
        SpringPanel.Begin(scrollList, defaultScrollListPosition, 10000f);
    }
}
