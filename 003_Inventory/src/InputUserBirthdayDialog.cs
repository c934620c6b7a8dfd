/*
 * Collects a birth year and month from two digit-only fields, asks the user to confirm them, then
 * sends a birthday registration request through the CGmClCli client. Awake wires the validators,
 * the submit and cancel clicks and two server reply events, and OnDestroy removes those event
 * handlers. Update keeps submit disabled while either field is empty. Sending pushes a DarkenStack
 * entry that either reply pops. An error reply shows the invalid-value message and keeps the
 * dialog open. A check-result reply, or a darken timeout, destroys the dialog.
 */
using System.Collections.Generic;
using SolteRex;
using UnityEngine;
using Object = UnityEngine.Object;

public class InputUserBirthdayDialog : MonoBehaviour
{
    [SerializeField]
    private UILabelButton _submitButton;

    [SerializeField]
    private GameObject _cancelButton;

    [SerializeField]
    private UISysFontInput _yearInput;

    [SerializeField]
    private UISysFontInput _monthInput;

    [SerializeField]
    private SuspendForLoadScreen _waiter;

    /// <summary>
    /// Pushed once per sent request and popped by whichever server reply arrives, so it covers the
    /// wait for one outstanding request.
    /// </summary>
    private DarkenStack m_Darken;

    void Awake()
    {
        m_Darken = new DarkenStack(_waiter);
        // On timeout the dialog is destroyed through MainSystem's timeout handling rather than
        // directly.
        m_Darken.OnTimeout += (_) =>
        MainSystem.Instance.AnyActionByTimeouted(() =>
        {
            Object.Destroy(gameObject);
        });

        _yearInput.validator += NumberValidator;
        _monthInput.validator += NumberValidator;

        UIClickListener.Get(_submitButton.gameObject).onClick += OnCommit;
        UIClickListener.Get(_cancelButton).onClick += OnCancel;

        // The server events are hooked only if the client singleton exists; OnDestroy checks again
        // before unhooking, so a destroyed dialog receives no replies.
        if (null != CGmClCli.Instance) {
            CGmClCli.Instance.OnRecvGmsvRegisterUserBirthdayError += RecvGmsvRegisterUserBirthdayError;
            CGmClCli.Instance.OnRecvGmsvCheckBirthdayRequestResult += RecvGmsvCheckBirthdayRequestResult;
        }
    }

    void OnDestroy()
    {
        if (null != CGmClCli.Instance) {
            CGmClCli.Instance.OnRecvGmsvRegisterUserBirthdayError -= RecvGmsvRegisterUserBirthdayError;
            CGmClCli.Instance.OnRecvGmsvCheckBirthdayRequestResult -= RecvGmsvCheckBirthdayRequestResult;
        }
    }

    /// <summary>
    /// Only a single digit parses as uint, so each keystroke is kept if it is 0 through 9 and
    /// replaced by '\0' otherwise.
    /// </summary>
    char NumberValidator(string currentChar, char nextChar)
    {
        uint result;
        if (uint.TryParse(nextChar.ToString(), out result)) {
            return nextChar;
        }
        return '\0';
    }

    void OnCommit(GameObject _)
    {
        uint year = 0;
        uint month = 0;

        if (false == uint.TryParse(_yearInput.text, out year)) {
            ShowInvalidValueMessageDialog();
        }
        if (false == uint.TryParse(_monthInput.text, out month)) {
            ShowInvalidValueMessageDialog();
        }

        // The confirmation sits 100 units in front of this dialog, and the template is formatted
        // with the parsed values, e.g. "1990" and "4" give 1990 and 4.
        CommonWindow.BasicDialogCreateParam param = new CommonWindow.BasicDialogCreateParam(){
            parent = gameObject,
            offsetZ = -100,
            title = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(133, 1, 4)),
            mainText = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(133, 1, 5)), year, month),
            buttons = new List<CommonWindow.ButtonCreateParam>(){
                new CommonWindow.ButtonCreateParam(){
                    text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 0, 0)),
                    onButtonClicked = w => {
                        // Only the first button sends the request; both buttons close just the
                        // confirmation window, leaving this dialog up until a reply arrives.
                        SendGmsvRegisterUserBirthdayRequest(year, month);
                        w.CloseDestroyDialogBackground();
                    }
                },
                new CommonWindow.ButtonCreateParam(){
                    text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 0, 1)),
                    onButtonClicked = w => {
                        w.CloseDestroyDialogBackground();
                    }
                }
            }
        };
        CommonWindow.CreateAsync(param).Start(new CoroutineRunner(this));
    }

    void OnCancel(GameObject _)
    {
        Object.Destroy(gameObject);
    }

    void ShowInvalidValueMessageDialog()
    {
        CommonWindow.BasicDialogCreateParam param = new CommonWindow.BasicDialogCreateParam(){
            parent = gameObject,
            offsetZ = -100,
            title = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 1, 1)),
            mainText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(133, 1, 8)),
            buttons = new List<CommonWindow.ButtonCreateParam>(){
                new CommonWindow.ButtonCreateParam(){
                    text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 0, 10)),
                    onButtonClicked = w => {
                        w.CloseDestroyDialogBackground();
                    }
                }
            }
        };
        CommonWindow.CreateAsync(param).Start(new CoroutineRunner(this));
    }

    void SendGmsvRegisterUserBirthdayRequest(uint year, uint month)
    {
        // With no client nothing is sent and nothing is pushed, so no reply is awaited.
        if (null != CGmClCli.Instance) {
            var param = new GmsvRegisterUserBirthdayRequest();
            param.year = year;
            param.month = month;
            CGmClCli.Instance.sendGmsvRegisterUserBirthdayRequest(param);
            // Pushed after sending; matched by the Pop in each reply handler.
            m_Darken.Push();
        }
    }

    void Update()
    {
        // Evaluated every frame, so the button follows the fields as the user types or clears
        // them.
        if (_yearInput.text == string.Empty || _monthInput.text == string.Empty) {
            _submitButton.isEnabled = false;
            return;
        }
        _submitButton.isEnabled = true;
    }

    void RecvGmsvRegisterUserBirthdayError(GmsvRegisterUserBirthdayError param)
    {
        // Pops the darken and leaves the dialog open so the user can enter the values again.
        m_Darken.Pop();
        ShowInvalidValueMessageDialog();
    }

    void RecvGmsvCheckBirthdayRequestResult(GmsvCheckBirthdayRequestResult param)
    {
        m_Darken.Pop();
        // Destroying the dialog runs OnDestroy, which unhooks both reply handlers.
        Destroy(gameObject);
    }
}
