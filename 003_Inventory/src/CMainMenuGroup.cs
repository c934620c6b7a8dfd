/*
 * Manages one main-menu group, a root CMainMenuItem that opens and closes a tweened pulldown of
 * child items. Awake checks the pulldown's UITweener and UIPanel, finds the
 * CMainMenuPulldownController on the parent, collects the child items and hooks the tween and
 * controller events. Start then hides the pulldown. Usable flags are pushed to the child items in
 * order and roll up to the root item.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

[RequireComponent(typeof(CMainMenuItem))]
public class CMainMenuGroup : MonoBehaviour
{
    [SerializeField]
    private GameObject m_PullDown = null;
    private CMainMenuPulldownController m_Controller = null;
    private List<CMainMenuItem> m_Items = null;

    protected CMainMenuItem m_SelfItem = null;

    
    public virtual CMainMenuItem GetItem(CMainMenu.Item ItemID)
    {
        // ItemID is cast to an index into m_Items, which CreateItems orders by the two-digit name
        // prefix.
        return m_Items[(int)ItemID];
    }

    public CMainMenuItem RootItem
    {
        get { return m_SelfItem; }
    }

    public virtual bool Folding
    {
        get { return !m_PullDown.activeSelf; }
    }

    public virtual bool AnimationNow
    {
        get { return m_PullDown.activeSelf &&
               m_PullDown.GetComponent<UITweener>().enabled; }
    }


    protected virtual void Awake()
    {
        if (null == m_PullDown)
        {
            Debug.LogError("null == m_PullDown");
            return;
        }

        UITweener tween = m_PullDown.GetComponent<UITweener>();
        if (null == tween)
        {
            // Clearing m_PullDown makes OnClickButton ignore clicks when the pulldown is
            // incomplete.
            m_PullDown = null;
            Debug.LogError("null == m_PullDown.GetComponent<UITweener>()");
            return;
        }

        UIPanel panel = m_PullDown.GetComponent<UIPanel>();
        if (null == panel)
        {
            m_PullDown = null;
            Debug.LogError("null == m_PullDown.GetComponent<UIPanel>()");
            return;
        }

        // Controller同士が親子なので探しに行く
        m_Controller = gameObject.transform.parent.gameObject.GetComponent<CMainMenuPulldownController>();
        if (null == m_Controller)
        {
            Debug.LogError("null == m_Controller");
            return;
        }

        m_SelfItem = GetComponent<CMainMenuItem>();


        CreateItems();


        tween.onFinished += this.OnFinishedTweener;
        m_Controller.OnOpenPulldown += this.OnOpenPulldownAnother;
    }

    protected virtual void Start()
    {
        m_PullDown.SetActive(false);
        m_PullDown.GetComponent<UITweener>().enabled = false;
    }

    void CreateItems()
    {
        // Every descendant with a CMainMenuItem must have a name that starts with two digits, or
        // int.Parse throws; for example "03Status" sorts at position 3.
        m_Items = this.EnumChildrenRecursively()
                .Where(x => null != x.GetComponent<CMainMenuItem>())
                .Select(x => Tuple.Create(
                    int.Parse(x.name.Substring(0, 2)),
                    x.GetComponent<CMainMenuItem>()))
                .OrderBy(x => x.Item1)
                .Select(x => x.Item2)
                .ToList();
    }


    protected virtual void OnDestroy()
    {
        if (null != m_Controller)
            m_Controller.OnOpenPulldown -= this.OnOpenPulldownAnother;

        if (null != m_PullDown)
        {
            UITweener tween = m_PullDown.GetComponent<UITweener>();
            if (null != tween)
                tween.onFinished -= this.OnFinishedTweener;
        }
    }


    public void OnClickButton()
    {
        if (null == m_PullDown)
            return;

        UITweener tween = m_PullDown.GetComponent<UITweener>();
        // Opening notifies the controller, activates the pulldown and plays the tween forward.
        // Closing only plays it in reverse and leaves the object active until the tween ends.
        if (!m_PullDown.activeSelf)
        {
            m_Controller.OpenPulldown();
            m_PullDown.SetActive(true);

            tween.Play(true);
        }
        else
        {
            tween.Play(false);
        }
    }


    void OnFinishedTweener(UITweener Tween)
    {
        // Deactivating only after a reverse play finishes keeps the closing animation visible.
        if (Tween.direction == AnimationOrTween.Direction.Reverse)
            m_PullDown.SetActive(false);
    }

    /// <summary>
    /// Called through the controller's OnOpenPulldown event, it plays this pulldown's tween in
    /// reverse.
    /// </summary>
    void OnOpenPulldownAnother()
    {
        UITweener tween = m_PullDown.GetComponent<UITweener>();
        tween.Play(false);
    }


    public virtual void SetUsable(CMainMenu.GroupFlags Usable)
    {
        // Flags must match the items one to one, or nothing changes.
        if (m_Items.Count != Usable.Count)
        {
            Debug.LogError("m_Items.Count:" + m_Items.Count + " != Usable.Count:" + Usable.Count);
            return;
        }

        bool UsableThis = false;
        // The lambda is used only for its side effects, and its 0 results are discarded; Count()
        // walks the zipped pairs. The root becomes usable if any item is, so false, true, false
        // gives true.
        m_Items.ZipWith(Usable, (CMainMenuItem item, bool usable) => {
            item.SetUsable(usable);
            UsableThis = (UsableThis) ? true : usable;

            return 0;
        }).Count();

        m_SelfItem.SetUsable(UsableThis);
    }

    public virtual CMainMenu.GroupFlags GetUsable()
    {
        return new CMainMenu.GroupFlags(m_Items);
    }

    public bool GetUsableThis()
    {
        return m_SelfItem.GetUsable();
    }

    public virtual void SetNew(CMainMenu.GroupFlags New)
    {
        if (m_Items.Count != New.Count)
        {
            Debug.LogError("m_Items.Count:" + m_Items.Count + " != New.Count:" + New.Count);
            return;
        }

        m_Items.ZipWith(New, (CMainMenuItem item, bool n) => {
            item.SetNew(n);
            return 0;
        }).Count();
    }

    public virtual bool CheckNewIconEnabled()
    {
        // m_Items stays null when Awake stopped early.
        if (null == m_Items)
        {
            return false;
        }

        foreach (CMainMenuItem item in m_Items)
        {
            if (item.GetNewIconEnabled())
            {
                return true;
            }
        }

        return false;
    }
}
