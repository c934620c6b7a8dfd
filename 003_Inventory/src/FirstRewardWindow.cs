/*
 * Shows a first-reward window that lists an optional money entry and a set of commodities, then
 * reveals them with a timed animation. Awake wires the close button, keeps it hidden until the
 * window's own animation ends, and plays the opening sound. Set lays the items out in a row and
 * hides them. Its coroutine brings the first two back one by one with a scale tween, then shows
 * the rest. Closing raises OnCloseWindow and then destroys the window.
 */
using System.Collections;
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

public class FirstRewardWindow : MonoBehaviour
{
    private const int REWARD_ANIMATION_COUNT = 2; // 最初にアニメーションを再生するアイテムの数

    [SerializeField]
    private UIBaseAnimationEventHandler animationHandler;
    [SerializeField]
    private UILabelButton closeButton;
    [SerializeField]
    private GameObject scrollList;

    [SerializeField]
    private GameObject rewardItemPrefab;
    [SerializeField]
    private Vector3 basePosition;
    [SerializeField]
    private Vector3 rewardItemOffset;

    private GameObject scrollContents
    {
        get
        {
            // Resolved once from the scroll list's drag-panel child and reused for every added
            // item.
            if (m_ScrollContents == null)
            {
                m_ScrollContents = scrollList.GetComponentInChildren<UIDragPanelContents>().gameObject;
            }

            return m_ScrollContents;
        }
    }

    private List<FirstRewardWindowItem> m_ItemList;
	
    private GameObject m_ScrollContents;

    private Chat.ChatSystem ChatSystem
    {
        get
        {
            return MainScene.Instance.Anchor.GetComponentInChildren<Chat.ChatSystem>();
        }
    }

    /// <summary>
    /// Starts as an empty delegate so Close can raise it with no subscribers.
    /// </summary>
    public event System.Action OnCloseWindow = () => { };

    private void Awake()
    {
        UIClickListener.Get(closeButton.gameObject).onClick += Close;
        closeButton.gameObject.SetActive(false);

        animationHandler.OnAnimationEnd += ShowCloseButton;

        m_ItemList = new List<FirstRewardWindowItem>();

        SoundEffect.Play2dSound(PlaySeType.ShowFirstRewardWindow);
    }

    private void Close(GameObject obj)
    {
        OnCloseWindow();
        Destroy(gameObject);
    }

    private void ShowCloseButton(UIBaseAnimationEventHandler a)
    {
        closeButton.gameObject.SetActive(true);
    }

    public void Set(uint money, ICollection<t_Commodity> commodities)
    {
        var position = basePosition;

        var panelList = scrollList.GetComponent<UIPanel>();
        // Clipping stays off while items are built and during the reveal; DoShowRewards sets it
        // back to AlphaClip afterwards.
        panelList.clipping = UIDrawCall.Clipping.None;

        // Money takes the first slot only when non-zero, so with money 500 and three commodities
        // the four items sit at basePosition plus 0, 1, 2 and 3 times rewardItemOffset.
        if (money > 0)
        {
            var item = NGUITools.AddChild(scrollContents, rewardItemPrefab).GetComponent<FirstRewardWindowItem>();
            item.transform.localPosition = position;
            item.RemovePanel();
            item.Set(money);
            m_ItemList.Add(item);
            position += rewardItemOffset;
        }

        foreach (var commodity in commodities)
        {
            var item = NGUITools.AddChild(scrollContents, rewardItemPrefab).GetComponent<FirstRewardWindowItem>();
            item.transform.localPosition = position;
            item.RemovePanel();
            item.Set(commodity);
            m_ItemList.Add(item);
            position += rewardItemOffset;
        }

        // The first REWARD_ANIMATION_COUNT items are moved out of view so they can pop back in;
        // any later ones stay in place but are made transparent.
        for (var i = 0; i < m_ItemList.Count; i++)
        {
            var item = m_ItemList[i];
            if (i < REWARD_ANIMATION_COUNT)
            {
                item.HideFarAway();
            }
            else
            {
                item.GetComponent<UIPanelAlpha>().alpha = 0f;
            }
        }

        ChatSystem.AdjustPositions();

        StartCoroutine(DoShowRewards());
    }

    private IEnumerator DoShowRewards()
    {
        yield return new WaitForSeconds(1.1f);

        for (var i = 0; i < REWARD_ANIMATION_COUNT; i++)
        {
            // Stops early when there are fewer than two items or an item has already been
            // destroyed.
            if (i >= m_ItemList.Count || m_ItemList[i] == null)
            {
                break;
            }
            var item = m_ItemList[i];
            item.ComeBackAway();
            item.PlayTween();
            yield return new WaitForSeconds(0.25f);
        }

        var panelList = scrollList.GetComponent<UIPanel>();
        panelList.clipping = UIDrawCall.Clipping.AlphaClip;

        // In the four-item example, items 2 and 3 appear together about 1.6 seconds after Set (1.1
        // + 2 × 0.25).
        for (var i = REWARD_ANIMATION_COUNT; i < m_ItemList.Count; i++)
        {
            m_ItemList[i].GetComponent<UIPanelAlpha>().alpha = 1f;
        }
    }
}
