/*
 * Wraps the click listener and the Android back listener of the same GameObject behind three
 * separate handler slots: one-shot, persistent and re-entry-guarded ("Sync"). Each setter first
 * unsubscribes its slot's current click and back handlers, then subscribes newly built lambdas.
 * Calling a setter again therefore replaces the previous callback instead of stacking it. The
 * handlers are kept in fields because a delegate can only be removed with the same instance that
 * was added. OnDestroy removes the handlers of all three slots, and Enabled switches both listener
 * components together.
 */
using System;
using UnityEngine;

public class UIMixedEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void VoidSyncDelegate(GameObject go, Action onReEnable);

    /// <summary>
    /// One-shot slot. Each handler unsubscribes before it calls the user callback.
    /// </summary>
    UIAndroidInputListener.VoidDelegate m_androidHandlerOnce;
    UIClickListener.VoidDelegate m_eventHandlerOnce;

    public void SetClickOrAndroidbackOnce(VoidDelegate f)
    {
        UIAndroidInputListener.Get(gameObject).onBack -= m_androidHandlerOnce;
        UIClickListener.Get(gameObject).onClick -= m_eventHandlerOnce;

        // Both one-shot handlers unsubscribe both handlers before invoking f. Whichever of back or
        // click fires first wins, and the other never fires.
        m_androidHandlerOnce = (GameObject go) =>
        {
            UIAndroidInputListener.Get(gameObject).onBack -= m_androidHandlerOnce;
            UIClickListener.Get(gameObject).onClick -= m_eventHandlerOnce;
            f(go);
        };
        m_eventHandlerOnce = (GameObject go) =>
        {
            UIAndroidInputListener.Get(gameObject).onBack -= m_androidHandlerOnce;
            UIClickListener.Get(gameObject).onClick -= m_eventHandlerOnce;
            f(go);
        };

        UIAndroidInputListener.Get(gameObject).onBack += m_androidHandlerOnce;
        UIClickListener.Get(gameObject).onClick += m_eventHandlerOnce;
    }

    public void SetClickOnce(VoidDelegate f)
    {
        // Also removes any pending back handler of this slot, so after this call only the next
        // click is handled.
        UIAndroidInputListener.Get(gameObject).onBack -= m_androidHandlerOnce;
        UIClickListener.Get(gameObject).onClick -= m_eventHandlerOnce;

        m_eventHandlerOnce = (GameObject go) =>
        {
            UIClickListener.Get(gameObject).onClick -= m_eventHandlerOnce;
            f(go);
        };

        UIClickListener.Get(gameObject).onClick += m_eventHandlerOnce;
    }

    public void SetAndroidbackOnce(VoidDelegate f)
    {
        UIAndroidInputListener.Get(gameObject).onBack -= m_androidHandlerOnce;
        UIClickListener.Get(gameObject).onClick -= m_eventHandlerOnce;

        m_androidHandlerOnce = (GameObject go) =>
        {
            UIAndroidInputListener.Get(gameObject).onBack -= m_androidHandlerOnce;
            f(go);
        };

        UIAndroidInputListener.Get(gameObject).onBack += m_androidHandlerOnce;
    }

    /// <summary>
    /// Persistent slot. Its handlers stay subscribed until they are replaced, removed or the object
    /// is destroyed.
    /// </summary>
    UIAndroidInputListener.VoidDelegate m_androidHandler;
    UIClickListener.VoidDelegate m_eventHandler;

    public void SetClickOrAndroidback(VoidDelegate f)
    {
        UIAndroidInputListener.Get(gameObject).onBack -= m_androidHandler;
        UIClickListener.Get(gameObject).onClick -= m_eventHandler;

        m_androidHandler = (GameObject go) =>
        {
            f(go);
        };
        m_eventHandler = (GameObject go) =>
        {
            f(go);
        };

        UIAndroidInputListener.Get(gameObject).onBack += m_androidHandler;
        UIClickListener.Get(gameObject).onClick += m_eventHandler;
    }

    public void SetAndroidback(VoidDelegate f)
    {
        UIAndroidInputListener.Get(gameObject).onBack -= m_androidHandler;
        // The persistent click handler is removed too, which leaves back as the only trigger for
        // this slot.
        UIClickListener.Get(gameObject).onClick -= m_eventHandler;

        m_androidHandler = (GameObject go) =>
        {
            f(go);
        };

        UIAndroidInputListener.Get(gameObject).onBack += m_androidHandler;
    }

    public void RemoveClickOrAndroidback()
    {
        UIAndroidInputListener.Get(gameObject).onBack -= m_androidHandler;
        UIClickListener.Get(gameObject).onClick -= m_eventHandler;
    }

    UIAndroidInputListener.VoidDelegate m_androidHandlerSync;
    UIClickListener.VoidDelegate m_eventHandlerSync;

    public void SetClickOrAndroidbackSync(VoidSyncDelegate f)
    {
        UIAndroidInputListener.Get(gameObject).onBack -= m_androidHandlerSync;
        UIClickListener.Get(gameObject).onClick -= m_eventHandlerSync;

        // Shared by both handlers created in this call. Until f invokes its onReEnable callback,
        // further clicks and back presses are ignored. For example, a click sets enable to false,
        // a second click is dropped, and after f calls onReEnable the next click reaches f again.
        bool enable = true;
        
        m_androidHandlerSync = delegate(GameObject go)
        {
            if(enable)
            {
                enable = false;
                f(go, () => enable = true);
            }
        };
        m_eventHandlerSync = delegate(GameObject go)
        {
            if (enable)
            {
                enable = false;
                f(go, () => enable = true);
            }
        };

        UIAndroidInputListener.Get(gameObject).onBack += m_androidHandlerSync;
        UIClickListener.Get(gameObject).onClick += m_eventHandlerSync;
    }

    public void SetClickSync(VoidSyncDelegate f)
    {
        UIAndroidInputListener.Get(gameObject).onBack -= m_androidHandlerSync;
        UIClickListener.Get(gameObject).onClick -= m_eventHandlerSync;
        
        // Each setter call captures a new flag, so replacing the handler also drops any lock still
        // held by the previous one.
        bool enable = true;

        m_eventHandlerSync = delegate(GameObject go)
        {
            if (enable)
            {
                enable = false;
                f(go, () => enable = true);
            }
        };

        UIClickListener.Get(gameObject).onClick += m_eventHandlerSync;
    }

    public void SetAndroidbackSync(VoidSyncDelegate f)
    {
        UIAndroidInputListener.Get(gameObject).onBack -= m_androidHandlerSync;
        UIClickListener.Get(gameObject).onClick -= m_eventHandlerSync;

        bool enable = true;
        
        m_androidHandlerSync = delegate(GameObject go)
        {
            if (enable)
            {
                enable = false;
                f(go, () => enable = true);
            }
        };

        UIAndroidInputListener.Get(gameObject).onBack += m_androidHandlerSync;
    }

    public void RemoveClickOrAndroidbackSync()
    {
        UIAndroidInputListener.Get(gameObject).onBack -= m_androidHandlerSync;
        UIClickListener.Get(gameObject).onClick -= m_eventHandlerSync;
    }

    /// <summary>
    /// 自身のコンポーネントの活性を取得、設定します
    /// </summary>
    public bool Enabled
    {
        // Reports only the Android listener's state. The setter writes both, so the two stay in
        // step as long as they are changed here.
        get { return UIAndroidInputListener.Get(gameObject).enabled; }
        set
        {
            UIAndroidInputListener.Get(gameObject).enabled = value;
            UIClickListener.Get(gameObject).enabled = value;
        }
    }

    void OnDestroy()
    {
        // Removing a null or never-added handler from a delegate does nothing, so all six handlers
        // can be removed whichever setters ran.
        UIAndroidInputListener.Get(gameObject).onBack -= m_androidHandlerOnce;
        UIAndroidInputListener.Get(gameObject).onBack -= m_androidHandler;
        UIAndroidInputListener.Get(gameObject).onBack -= m_androidHandlerSync;

        UIClickListener.Get(gameObject).onClick -= m_eventHandlerOnce;
        UIClickListener.Get(gameObject).onClick -= m_eventHandler;
        UIClickListener.Get(gameObject).onClick -= m_eventHandlerSync;
    }

    public static UIMixedEventListener Get(GameObject go)
    {
        return go.GetOrAddComponent<UIMixedEventListener>();
    }
}
