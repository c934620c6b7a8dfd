/*
 * Drives the character creation scene: name entry with gender and class choice, followed by a
 * confirmation panel and a server create request. Awake wires the buttons and server handlers and
 * asks the server whether creation is allowed. The reply fades the scene in and may show an
 * invitation window before the edit panel opens. In the edit panel, Next sends the name for a
 * server check; a passing name fills the confirm view and switches panels. In the confirm panel,
 * Next sends the create request, and the reply loads character select or returns to the title.
 * Panel swaps go through close and open animations. While any animation runs, a full-screen
 * collider blocks input.
 */
using Aiming.IteratorTasks;
using Garvoria.EffectX;
using SolteRex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public class CharaCreateScene : MonoBehaviour
{
    private const string LeftPanelStr = "LeftPanel";
    private const string RightPanelStr = "RightPanel";

    private const string ClosePanelStr = "ClosePanel";

    private const string OpenPanelStr = "OpenPanel";

    private const string LabelStr = "Label";

    private const string CharSelectStr = "CharSelect";

    private const string StyleErrorOfSelectClassStr = "style error of select class = ";

    private const string FailedToCreateCharacterStr = "failed to create character";

    [SerializeField]
    private BoxCollider _inputBlocker;

    [SerializeField]
    private GameObject _editPanel;

    [SerializeField]
    private GameObject _confirmPanel;

    [SerializeField]
    private UILabelButton _backButton;

    [SerializeField]
    private UILabelButton _nextButton;

    [SerializeField]
    private UIStateSprite _genderMale;

    [SerializeField]
    private UIStateSprite _genderFemale;

    [SerializeField]
    private UISysFontInput _inputLabel;

    [SerializeField]
    private CharaCreateClassView _classView;

    [SerializeField]
    private CharaCreateConfirmView _confirmView;

    [SerializeField]
    private SuspendForLoadScreen _waiter;

    [SerializeField]
    private Announcer announcer;

    private AnnouncementReceiver announcementReceiver;

    private CharaCreateScene.SceneState _currentSceneState;

    private bool _requestOpenPanelAnimation;

    [Flags]
    private enum AnimationKind
    {
        /// <summary>
        /// Bit values are 2 and 4, not 1 and 2; only their distinctness matters to the flag
        /// arithmetic.
        /// </summary>
        Window = 1 << 0x01,
        JobViewer = 1 << 0x02
    }

    /// <summary>
    /// Bits of animations in progress; with Window and JobViewer both set (6), clearing Window
    /// leaves 4, so input stays blocked until both are clear.
    /// </summary>
    private CharaCreateScene.AnimationKind _processingFlag;

    private UIBaseAnimationEventHandler _disablePanel;

    private UIBaseAnimationEventHandler _enablePanel;

    private bool IsInputable
    {
        get
        {
            return !this._inputBlocker.enabled;
        }
    }

    private void SetAnimationState(bool state, CharaCreateScene.AnimationKind type)
    {
        if (state)
        {
            this._processingFlag |= type;
        }
        else
        {
            this._processingFlag &= ~type;
        }
        // The blocker is on whenever any bit remains, which is what IsInputable reads to reject
        // panel switches.
        this._inputBlocker.enabled = (this._processingFlag != (CharaCreateScene.AnimationKind)0);
    }

    private void SetAnimationStateTrue()
    {
        this.SetAnimationState(true, CharaCreateScene.AnimationKind.JobViewer);
    }

    private void SetAnimationStateFalse()
    {
        this.SetAnimationState(false, CharaCreateScene.AnimationKind.JobViewer);
    }

    private void SetSelectGenderSexMale(GameObject obj)
    {
        this.SelectGender(e_Sex.Male);
    }

    private void SetSelectGenderSexFemale(GameObject obj)
    {
        this.SelectGender(e_Sex.Female);
    }

    private void SetInvitationCode(InvitationCode code)
    {
        this._invitationCode = code;
    }

    private bool _isRequestedCharacreate;

    /// <summary>
    /// Holds the code chosen in the invitation window; with no invitation step it stays at this
    /// empty code and is sent as is.
    /// </summary>
    private InvitationCode _invitationCode = new InvitationCode(string.Empty);

    public GmsvCheckCharCreateRep CheckCharCreateRep { get; private set; }

    private static readonly MessageDataSheetName sheetSYSM = MessageDataSheetNames.SYSM;
    private static readonly MessageDataSheetName sheetSHAP = MessageDataSheetNames.SHAP;

    private enum Message
    {
        ErrorTitle,
        ErrorNGWord,
        ErrorOutOfLimitLength,
        ErrorOnlyWhiteSpaces,
        ButtonAffirmation
    }

    /// <summary>
    /// Lookups pass Message values directly, so ValueWrapper&lt;Message&gt; must convert
    /// implicitly; ErrorNGWord and ErrorOnlyWhiteSpaces map to the same sheet and id, so they show
    /// the same text.
    /// </summary>
    private Dictionary<ValueWrapper<Message>, Tuple<MessageDataSheetName, MessageDataId>> messageIds = new Dictionary<ValueWrapper<Message>, Tuple<MessageDataSheetName, MessageDataId>>
        {
            { new ValueWrapper<Message>(Message.ErrorTitle),
                Tuple.Create(sheetSYSM, new MessageDataId(1, 1, 1)) },
            { new ValueWrapper<Message>(Message.ErrorNGWord),
                Tuple.Create(sheetSHAP, new MessageDataId(0, 1, 5)) },
            { new ValueWrapper<Message>(Message.ErrorOutOfLimitLength),
                Tuple.Create(sheetSYSM, new MessageDataId(30, 100, 6)) },
            { new ValueWrapper<Message>(Message.ErrorOnlyWhiteSpaces),
                Tuple.Create(sheetSHAP, new MessageDataId(0, 1, 5)) },
            { new ValueWrapper<Message>(Message.ButtonAffirmation),
                Tuple.Create(sheetSHAP, new MessageDataId(0, 1, 6)) }
        };

    public enum SceneState
    {
        Blank,
        Edit,
        Confirm
    }

    private void Awake()
    {
        UIMixedEventListener.Get(this._backButton.gameObject).SetClickOrAndroidback(new UIMixedEventListener.VoidDelegate(this.OnClickBackButton));
        UIClickListener.Get(this._nextButton.gameObject).onClick += this.OnClickNextButton;

        UIClickListener.Get(this._genderMale.gameObject).onClick += this.SetSelectGenderSexMale;
        UIClickListener.Get(this._genderFemale.gameObject).onClick += this.SetSelectGenderSexFemale;

        // Both buttons start disabled; Update enables them per state once the edit panel is
        // showing.
        this._nextButton.isEnabled = false;
        this._backButton.isEnabled = false;

        // The screen stays darkened until Initialize clears it after the fade-in.
        this._waiter.DarkenImmediate();

        // Class view refreshes set and clear the JobViewer bit, so panel switches are refused
        // while a refresh runs.
        this._classView.OnRefreshStart += this.SetAnimationStateTrue;
        this._classView.OnRefreshEnd += this.SetAnimationStateFalse;
        this._inputLabel.validator = this.InputValidator;

        CGmClCli.Instance.OnRecvGmsvCheckCharCreateRep += this.GmsvCheckCharCreateRep;
        CGmClCli.Instance.OnRecvGmsvCharCreateRep += this.OnCharCreateRep;
        CGmClCli.Instance.OnRecvGmsvCheckCharacterName += this.CheckCharacterName;

        // Starts in Blank with both panels hidden, so the first switch to Edit takes the direct
        // open path in ShowPanel.
        this.ResetPanel();

        // The reply arrives in GmsvCheckCharCreateRep, which begins the rest of the setup.
        CGmClCli.Instance.sendGmsvCheckCharCreate(null);

        announcementReceiver = new AnnouncementReceiver(announcer);

        CGmClCli.Instance.OnRecvGmsvAnnouncementSchedule += announcementReceiver.ReceiveAnnoucement;
        CGmClCli.Instance.sendGmsvRequestAnnouncementSchedule(new GmsvRequestAnnouncementSchedule());
    }

    private void GmsvCheckCharCreateRep(GmsvCheckCharCreateRep rep)
    {
        CheckCharCreateRep = rep;
        MainSystem.Instance.Fader.FadeInAsync()
            .WaitWhile(WaitFader)
            .OnComplete(Initialize)
            .Start(new CoroutineRunner(this));
        // The validator now calls InputValidator and then SetValidator; a multicast delegate
        // returns its last result, so SetValidator's answer is the one used.
        _inputLabel.validator += SetValidator;
        SoundManager.Instance.PlayDefaultTheme();
    }

    private char SetValidator(string text, char next)
    {
        // Rejects input once the text is more than one character past maxChars; with maxChars 10,
        // text of length 12 rejects the next character.
        if (text.Length > _inputLabel.maxChars + 1)
        {
            return '\0';
        }
        return InputValidator(text, next);
    }

    private bool WaitFader()
    {
        // Initialize runs only after the fader is neither fully black nor fading.
        return MainSystem.Instance.Fader.IsBlackedOut || MainSystem.Instance.Fader.IsFading;
    }

    private void Initialize(global::Aiming.IteratorTasks.Task task)
    {
        // On a first character, the edit panel opens only after the invitation window closes; its
        // code arrives through SetInvitationCode.
        if (CheckCharCreateRep.isFirstCharacterCreate)
        {
            var invitation = new InvitationWindow();
            invitation.OnClose += InitializeEditPanel;
            invitation.Open(MainSystem.Instance, true, SetInvitationCode);
        }
        else
        {
            InitializeEditPanel();
        }
        _waiter.ClearImmediate();
    }

    private void OnDestroy()
    {
        // Handlers are removed only if the client still exists.
        if (CGmClCli.Instance != null)
        {
            CGmClCli.Instance.OnRecvGmsvCheckCharCreateRep -= GmsvCheckCharCreateRep;
            CGmClCli.Instance.OnRecvGmsvCharCreateRep -= OnCharCreateRep;
            CGmClCli.Instance.OnRecvGmsvCheckCharacterName -= CheckCharacterName;
            CGmClCli.Instance.OnRecvGmsvAnnouncementSchedule -= announcementReceiver.ReceiveAnnoucement;
        }
    }

    private void ResetPanel()
    {
        this._currentSceneState = SceneState.Blank;
        this._editPanel.SetActive(false);
        this._confirmPanel.SetActive(false);
    }

    private void InitializeEditPanel()
    {
        this._editPanel.SetActive(true);
        this.SelectGender(e_Sex.Male);
        this.SetupScene(SceneState.Edit);
    }

    private void SetupScene(SceneState next)
    {
        // Requests for the current state are ignored, so repeated clicks do not restart an
        // animation.
        if (next == this._currentSceneState)
        {
            return;
        }
        switch (next)
        {
            case SceneState.Blank:
                break;
            case SceneState.Edit:
                // Edit hides confirm and shows edit, and Confirm does the reverse; ShowPanel
                // chooses between the close-then-open path and the direct open path.
                this.ShowPanel(this._confirmPanel, this._editPanel);
                break;
            case SceneState.Confirm:
                this.ShowPanel(this._editPanel, this._confirmPanel);
                break;
        }
        this._currentSceneState = next;
    }

    private void OnCompleteOpenAnimation(UIBaseAnimationEventHandler h)
    {
        // Rewinds the open animation and restores full alpha and the side panels' positions, so
        // the panel is in its rest pose for the next switch.
        this._enablePanel.Rewind();
        this.SetAnimationState(false, CharaCreateScene.AnimationKind.Window);
        this._enablePanel.GetComponent<UIPanelAlpha>().alpha = 1f;
        this._enablePanel.gameObject.FindChildObject(new string[]
        {
            "LeftPanel"
        }).transform.localPosition = Vector3.zero;
        this._enablePanel.gameObject.FindChildObject(new string[]
        {
            "RightPanel"
        }).transform.localPosition = Vector3.zero;
        this._enablePanel.OnAnimationEnd -= this.OnCompleteOpenAnimation;
    }

    private void OnCompleteCloseAnimation(UIBaseAnimationEventHandler h)
    {
        this._disablePanel.Rewind();
        this._disablePanel.OnAnimationEnd -= this.OnCompleteCloseAnimation;
        // The swap and the open animation run in the next Update rather than inside this close
        // callback.
        this._requestOpenPanelAnimation = true;
    }

    private void ShowPanel(GameObject disableTarget, GameObject enableTarget)
    {
        // Switches are dropped while any animation blocks input; the Window bit set next stays set
        // until the open animation ends.
        if (!this.IsInputable)
        {
            return;
        }
        this.SetAnimationState(true, CharaCreateScene.AnimationKind.Window);
        this._disablePanel = disableTarget.GetComponent<UIBaseAnimationEventHandler>();
        this._enablePanel = enableTarget.GetComponent<UIBaseAnimationEventHandler>();
        // If the outgoing panel is visible, it closes first; OnCompleteOpenAnimation is subscribed
        // now but fires only after Update plays OpenPanel.
        if (disableTarget.activeSelf)
        {
            this._disablePanel.OnAnimationEnd += this.OnCompleteCloseAnimation;
            this._enablePanel.OnAnimationEnd += this.OnCompleteOpenAnimation;
            this._disablePanel.Play("ClosePanel");
        }
        else
        {
            enableTarget.SetActive(true);
            this._enablePanel.OnAnimationEnd += this.OnCompleteOpenAnimation;
            this._enablePanel.Play("OpenPanel");
        }
    }

    private void OnClickBackButton(GameObject go)
    {
        switch (this._currentSceneState)
        {
            case SceneState.Blank:
                return;
            case SceneState.Edit:
                return;
            case SceneState.Confirm:
                this.SetupScene(SceneState.Edit);
                return;
        }
    }

    private void OnClickNextButton(GameObject go)
    {
        switch (this._currentSceneState)
        {
            case SceneState.Blank:
                return;
            case SceneState.Edit:
                // The name is checked by the server first; CheckCharacterName clears the darkening
                // and either moves to Confirm or shows an error.
                CGmClCli.Instance.sendGmsvRequestToCheckCharacterName(new GmsvRequestToCheckCharacterName
                {
                    characterName = this._inputLabel.text
                });
                this._waiter.DarkenImmediate();
                return;
            case SceneState.Confirm:
                // Creation is guarded against repeats by _isRequestedCharacreate.
                this.SendCharaCreateRequest();
                return;
        }
    }

    private void SelectGender(e_Sex type)
    {
        bool isMale = (type == e_Sex.Male) ? true : false;
        // State 0 marks the selected gender sprite and state 1 marks the other one.
        this._genderMale.State = isMale ? 0 : 1;
        this._genderFemale.State = isMale ? 1 : 0;
        this._classView.ChangeGender(type);
    }

    private void Update()
    {
        if (this._currentSceneState == SceneState.Edit)
        {
            // Next is enabled only when the name is non-empty; the button label is set from
            // message data on every frame.
            this._nextButton.isEnabled = (this._inputLabel.text != string.Empty);
            this._nextButton.gameObject.FindChildAs<UISysFontLabel>(
                new string[] { LabelStr }).Text =
                    MessageDataLoader.Instance.GetString(
                        MessageDataSheetNames.SYSM,
                        new MessageDataId(30, 100, 5));

            this._backButton.isEnabled = false;
        }
        else if (this._currentSceneState == SceneState.Confirm)
        {
            this._nextButton.gameObject.FindChildAs<UISysFontLabel>(
                new string[] { LabelStr }).Text =
                    MessageDataLoader.Instance.GetString(
                        MessageDataSheetNames.SYSM,
                        new MessageDataId(1, 0, 3));

            this._backButton.isEnabled = true;
        }

        // Completes a swap requested by OnCompleteCloseAnimation: activate the incoming panel,
        // hide the outgoing one and play its open animation once.
        if (this._requestOpenPanelAnimation)
        {
            this._enablePanel.gameObject.SetActive(true);
            this._disablePanel.gameObject.SetActive(false);
            this._enablePanel.Play("OpenPanel");
            this._requestOpenPanelAnimation = false;
        }
    }

    private char InputValidator(string t, char c)
    {
        // Returning '\0' rejects the typed character; double and single quotes, percent, backslash
        // and backtick are blocked, and every other character passes.
        const char IV = '\0';
        switch (c)
        {
            case '"':
            case '\'':
            case '%':
            case '\\':
            case '`':
                return IV;
            default:
                return c;
        }
    }

    private void OnCharCreateRep(GmsvCharCreateRep rep)
    {
        // Clears the request guard, so a later create request can be sent again.
        this._isRequestedCharacreate = false;
        this._waiter.ClearImmediate();

        if (rep.m_success)
        {
            MainSystem.Instance.LoadLevel(
                CharSelectStr,
                rep.m_uid, 
                TipsConditionType.Param);
        }
        else
        {
            Debug.LogError(FailedToCreateCharacterStr);
            MainSystem.Instance.GoToTitle();
        }
    }

    private void CheckCharacterName(GmsvCheckCharacterName result)
    {
        this._waiter.ClearImmediate();

        switch (result.validation)
        {
            case CharacterNameValidation.Success:
                // The confirm view gets the name along with the gender and class currently
                // selected in the class view.
                this._confirmView.SetParam(this._inputLabel.text, this._classView.CurrentSelectedGender, this._classView.CurrentSelectedClass);
                this.SetupScene(SceneState.Confirm);
                break;
            case CharacterNameValidation.OutOfLimitLength:
                this.ErrorDialogWindow(MessageDataLoader.Instance.GetString(messageIds[Message.ErrorOutOfLimitLength]));
                break;
            case CharacterNameValidation.ContainNGWord:
                this.ErrorDialogWindow(MessageDataLoader.Instance.GetString(messageIds[Message.ErrorNGWord]));
                break;
            case CharacterNameValidation.OnlyWhiteSpaces:
                this.ErrorDialogWindow(MessageDataLoader.Instance.GetString(messageIds[Message.ErrorOnlyWhiteSpaces]));
                break;
        }
    }

    private void ErrorDialogWindow(string mainText)
    {
        var param = new CommonWindow.BasicDialogCreateParam
        {
            parent = this.gameObject.transform.parent.gameObject,
            offsetZ = -400f,
            title = MessageDataLoader.Instance.GetString(messageIds[Message.ErrorTitle]),
            mainText = mainText,
            buttons = new CommonWindow.ButtonCreateParam[]
            {
                new CommonWindow.ButtonCreateParam
                {
                    text = MessageDataLoader.Instance.GetString(messageIds[Message.ButtonAffirmation]),
                    onButtonClicked = w => w.CloseDestroyDialogBackground()
                }
            }.ToList()
        };
        CommonWindow.CreateAsync(param).Start(new CoroutineRunner(this));
    }

    private void SendCharaCreateRequest()
    {
        if (this._isRequestedCharacreate)
        {
            return;
        }
        this._isRequestedCharacreate = true;
        this._waiter.DarkenImmediate();

        // The slot comes from the inter-scene parameter when it holds an int; otherwise it is 0,
        // and it is truncated to a byte for the request.
        int slot = (MainSystem.Instance.InterSceneParameter as int?) ?? 0;
        CGmClCli.Instance.sendGmsvCharCreate(new GmsvCharCreate
        {
            m_slotNo = (byte)slot,
            m_name = this._inputLabel.text,
            m_class = this._classView.CurrentSelectedClass,
            m_style = this.GetStyleOfClass(),
            m_invitationCode = _invitationCode
        });
    }

    private t_PlayerStyle GetStyleOfClass()
    {
        t_PlayerStyle style = new t_PlayerStyle();

        style.m_sex = (byte)this._classView.CurrentSelectedGender;
        // Male is taken as a sex byte of 0 here.
        bool isMale = (style.m_sex == 0);

        // Each class gets a fixed look by gender; for example, a female Mage gets hair style 1,
        // hair colour 10 and skin 1.
        switch (this._classView.CurrentSelectedClass)
        {
            case e_Class.Fighter:
                style.m_hairStyleIndex = 3;
                style.m_hairColorIndex = 3;
                style.m_skinColorIndex = (byte)(isMale ? 2 : 1);
                break;

            case e_Class.Mage:
                style.m_hairStyleIndex = (byte)(isMale ? 0 : 1);
                style.m_hairColorIndex = (byte)(isMale ? 2 : 10);
                style.m_skinColorIndex = (byte)(isMale ? 0 : 1);
                break;

            case e_Class.Rogue:
                style.m_hairStyleIndex = (byte)(isMale ? 1 : 2);
                style.m_hairColorIndex = (byte)(isMale ? 4 : 0);
                style.m_skinColorIndex = (byte)(isMale ? 2 : 0);
                break;

            default:
                // An unknown class falls back to all-zero indices and logs the class value, yet
                // the style is still returned and sent.
                style.m_hairStyleIndex = 0;
                style.m_hairColorIndex = 0;
                style.m_skinColorIndex = 0;
                StringBuilder sb = new StringBuilder();
                sb.Append(StyleErrorOfSelectClassStr).Append(this._classView.CurrentSelectedClass);
                Debug.LogError(sb.ToString());
                break;
        }
        return style;
    }
}
