/*
 * Option window with account, cash-clear and close buttons. Awake logs each unassigned reference,
 * takes BeginMessageDataLoader.Instance and wires the clicks. SetCaption relies on that loader, so
 * it must run after Awake. The account and cash-clear clicks play the click sound, invoke their
 * action, then destroy the window.
 */
using UnityEngine;

public class TitleOptionWindow : MonoBehaviour
{

    [SerializeField]
    private GameObject accountButton;

    [SerializeField]
    private GameObject cashClearButton;

    [SerializeField]
    private GameObject closeButton;

    [SerializeField]
    private UISysFontLabel title;

    [SerializeField]
    private UISysFontLabel accountButtonLabel;

    [SerializeField]
    private UISysFontLabel cashClearButtonLabel;

    [SerializeField]
    private UISysFontLabel closeButtonLabel;

    public BeginMessageDataLoader BeginMessageData { get; private set; }

    private AudioSource buttonClickSound1;

    /// <summary>
    /// Each member name is turned into a string and used as the message key, so renaming a member
    /// changes which text is looked up.
    /// </summary>
    private enum CaptionKind
    {
        OptinWindowTitle,
        OptinWindowCashClearButton,
        OptinWindowAccountButton,
        OptinWindowAccountButtonByApple,
        OptinWindowCloseButton,
    }

    /// <summary>
    /// Empty by default, so a click does nothing beyond closing until the caller assigns an action.
    /// </summary>
    public System.Action OpenAccountWindowAction = () => { };
    public System.Action OpenCashClearWindowAction = () => { };

    void Awake()
    {
        if (null == accountButton) Debug.LogError("accountButton is null");
        if (null == cashClearButton) Debug.LogError("cashClearButton is null");
        if (null == closeButton) Debug.LogError("closeButton is null");

        if (null == title) Debug.LogError("title is null");
        if (null == accountButtonLabel) Debug.LogError("accountButtonLabel is null");
        if (null == cashClearButtonLabel) Debug.LogError("cashClearButtonLabel is null");
        if (null == closeButtonLabel) Debug.LogError("closeButtonLabel is null");

        BeginMessageData = BeginMessageDataLoader.Instance;

        // button events
        UIClickListener.Get(accountButton).onClick += (_) => OpenAccountWindow();
        UIClickListener.Get(cashClearButton).onClick += (_) => OpenCashClearWindow();
        UIClickListener.Get(closeButton).onClick += (_) => Close(true);

    }

    /// <summary>
    /// isAppleMode only chooses which key labels the account button. The other three labels always
    /// use the same keys.
    /// </summary>
    public void SetCaption(bool isAppleMode)
    {
        title.Text = BeginMessageData.GetMessage(CaptionKind.OptinWindowTitle.ToString());
        if (!isAppleMode)
        {
            accountButtonLabel.Text = BeginMessageData.GetMessage(CaptionKind.OptinWindowAccountButton.ToString());
        }
        else
        {
            accountButtonLabel.Text = BeginMessageData.GetMessage(CaptionKind.OptinWindowAccountButtonByApple.ToString());
        }
        cashClearButtonLabel.Text = BeginMessageData.GetMessage(CaptionKind.OptinWindowCashClearButton.ToString());
        closeButtonLabel.Text = BeginMessageData.GetMessage(CaptionKind.OptinWindowCloseButton.ToString());

    }

    /// <summary>
    /// Optional. Without a source, every click is silent, because each play checks the source
    /// first.
    /// </summary>
    public void SetAudio(AudioSource audio)
    {
        buttonClickSound1 = audio;
    }

    void OnDestroy()
    {
    }

    /// <summary>
    /// The close button passes true. The other two handlers pass false because they have already
    /// played the sound. Both the game object and this component are destroyed.
    /// </summary>
    private void Close(bool audio = false)
    {
        if (buttonClickSound1)
        {
            if (audio)
            {
                buttonClickSound1.Play();
            }
        }

        Destroy(gameObject);
        Destroy(this);
    }

    void OpenAccountWindow()
    {
        if (buttonClickSound1)
        {
            buttonClickSound1.Play();
        }

        OpenAccountWindowAction();

        Close(false);
    }

    void OpenCashClearWindow()
    {
        if (buttonClickSound1)
        {
            buttonClickSound1.Play();
        }
        OpenCashClearWindowAction();
        Close(false);
    }
}
