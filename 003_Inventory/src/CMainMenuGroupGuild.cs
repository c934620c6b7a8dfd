/*
 * Makes the guild entry a toggle that slides a separate guild menu in and out with a TweenPosition
 * instead of a pulldown. Button clicks and the main menu's open and close events lead into
 * OnClickGuildMenu and OnClickGuildMenuClose. isOpenGuildMenu only flips when the tween finishes.
 * Opening also creates a guild information window, and closing destroys it. Usable state is one
 * flag, which also enables the button.
 */
using UnityEngine;



public class CMainMenuGroupGuild : CMainMenuGroup
{
    [SerializeField]
    private CMainMenu m_MainMenu;

    [SerializeField]
    private GameObject m_GuildMenu;

    [SerializeField]
    private GameObject m_GuildInfomationWindowPrefab;

    private GameObject m_InfomationWindow;

    [SerializeField]
    private TweenPosition m_GuildMenuTween;

    [SerializeField]
    private UIButton m_ImageButton;

    private bool usable = false;

    private bool isOpenGuildMenu = false;

    public override CMainMenuItem GetItem(CMainMenu.Item ItemID)
    {
        Debug.LogError("not implemented");
        return null;
    }

    public override bool Folding
    {
        get { return false; }
    }

    public override bool AnimationNow
    {
        get { return m_GuildMenuTween.enabled; }
    }


    protected override void Awake()
    {
        if (null == m_GuildMenu)
        {
            Debug.LogError("null == m_GuildMenu");
            return;
        }

        if (null == m_GuildMenuTween)
        {
            m_GuildMenu = null;
            Debug.LogError("null == m_GuildMenu.GetComponent<TweenPosition>()");
            return;
        }

        m_SelfItem = GetComponent<CMainMenuItem>();

        // This replaces any serialized button with the UIButton on this object.
        m_ImageButton = GetComponent<UIButton>();

        if (null == m_ImageButton)
        {
            Debug.LogError("null == m_ImageButton");
            return;
        }

        m_GuildMenuTween.onFinished += this.OnFinishedTweener;
        m_MainMenu.OnClickGuildMenu += this.OnClickGuildMenu;
        m_MainMenu.CloseGuildMenu += OnClickGuildMenuClose;

        UIEventListener.Get(gameObject).onClick += delegate (GameObject _)
        {
            if (isOpenGuildMenu)
            {
                OnClickGuildMenuClose();
            }
            else
            {
                OnClickGuildMenu();
            }
        };

        // This listener only closes, so a back press while the menu is closed does nothing.
        UIMixedEventListener.Get(gameObject).SetClickOrAndroidback(delegate(GameObject _)
        {
            if (isOpenGuildMenu)
                OnClickGuildMenuClose();
        });
    }

    protected override void Start()
    {
    }

    protected override void OnDestroy()
    {
        m_GuildMenuTween.onFinished -= this.OnFinishedTweener;
        m_MainMenu.OnClickGuildMenu -= this.OnClickGuildMenu;
    }

    void OnClickGuildMenuClose()
    {
        if (!isOpenGuildMenu)
        {
            return;
        }

        OpenPulldown();

        m_GuildMenuTween.Play(false);
        ChangeToggleButtonState();

        if (m_InfomationWindow != null)
        {
            Destroy(m_InfomationWindow);
        }
    }

    void OnClickGuildMenu()
    {
        // The tutorial is requested before the guards, so it runs even when the menu is already
        // open.
        TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.GUILD_MENU);

        if (null == m_GuildMenuTween)
            return;

        if (isOpenGuildMenu)
            return;

        bool IsForward = !isOpenGuildMenu;

        OpenPulldown();

        ChangeToggleButtonState();
        m_GuildMenuTween.Play(IsForward);
        // Only one information window exists at a time; it is parented to the scene anchor and
        // pushed 10 units along z.
        if (m_InfomationWindow == null)
        {
            m_InfomationWindow = m_GuildInfomationWindowPrefab.InstantiateAsChildOf(MainScene.Instance.Anchor.gameObject);
            m_InfomationWindow.transform.localPosition += Vector3.forward * 10.0f;
        }
    }

    private void ChangeToggleButtonState()
    {
        UIStateSprite sprite = m_ImageButton.FindChildAs<UIStateSprite>("Sprite");
        UIImageButton image = m_ImageButton.GetComponent<UIImageButton>();

        // This runs before isOpenGuildMenu flips, so it picks the state being entered: 1 while
        // opening, 0 while closing. The normal and hover sprites both take that sprite name, so
        // hovering shows no other sprite.
        sprite.State = isOpenGuildMenu ? 0 : 1;
        image.normalSprite = sprite.Sprite.spriteName;
        image.hoverSprite = image.normalSprite;
    }

    void OnFinishedTweener(UITweener Tween)
    {
        // A finished forward play marks the menu open and a finished reverse play marks it closed;
        // during the tween the old state remains.
        isOpenGuildMenu = !(Tween.direction == AnimationOrTween.Direction.Reverse);
    }

    void OpenPulldown()
    {
        // Calls OpenPulldown on every controller under the main menu, inactive ones included,
        // before the guild tween plays.
        foreach(CMainMenuPulldownController control in m_MainMenu.GetComponentsInChildren<CMainMenuPulldownController>(true))
        {
            control.OpenPulldown();
        }
    }

    public override void SetUsable(CMainMenu.GroupFlags Usable)
    {
        if (1 != Usable.Count)
        {
            Debug.LogError("Guild have One Item 1 != Usable.Count:" + Usable.Count);
            return;
        }

        usable = Usable[CMainMenu.Item.Guild];

        m_SelfItem.SetUsable(usable);

        // Besides the root item, the toggle button itself is enabled or disabled.
        m_ImageButton.isEnabled = usable;
    }

    public override CMainMenu.GroupFlags GetUsable()
    {
        CMainMenu.GroupFlags flags = new CMainMenu.GroupFlags(1, usable);
        return flags;
    }

    public override void SetNew(CMainMenu.GroupFlags New)
    {
        // Only the count is checked; the flag is never applied.
        if (1 != New.Count)
        {
            Debug.LogError("Guild have One Item 1 != New.Count:" + New.Count);
            return;
        }

        Debug.LogWarning("SetNew is not implemented");
    }
}
