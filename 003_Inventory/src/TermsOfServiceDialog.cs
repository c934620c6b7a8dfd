/*
 * Shows a terms-of-service dialog and reports the user's choice through events. Awake blocks input
 * behind the dialog and wires three buttons: inquiries raises OnClickInquiries and leaves the
 * dialog open, while agree and don't-agree both go through Close.
 */
using System;
using UnityEngine;

public class TermsOfServiceDialog : MonoBehaviour
{
    /// <summary>
    /// Both events start with an empty handler, so invoking them with no subscribers does not
    /// throw.
    /// </summary>
    public event Action OnClickInquiries = () => { };
    public event Action<InquiriesDialogCloseStatus> OnClosedDialog = (InquiriesDialogCloseStatus status) => { };

    public enum InquiriesDialogCloseStatus
    {
        Agree,
        DontAgree,
    }

    [SerializeField] private UIImageLabelButton inquiriesButton;
    [SerializeField] private UIImageLabelButton agreeButton;
    [SerializeField] private UIImageLabelButton dontAgreeButton;

    private void Awake()
    {
        new InputBlocker(gameObject, -10f);

        UIClickListener.Get(inquiriesButton.gameObject).onClick += delegate (GameObject _)
        {
            OnClickInquiries();
        };

        UIClickListener.Get(agreeButton.gameObject).onClick += delegate (GameObject _)
        {
            Close(InquiriesDialogCloseStatus.Agree);
        };

        UIClickListener.Get(dontAgreeButton.gameObject).onClick += delegate (GameObject _)
        {
            Close(InquiriesDialogCloseStatus.DontAgree);
        };
    }

    private void Close(InquiriesDialogCloseStatus status)
    {
        // Subscribers are notified before Destroy, so they get the status while this object still
        // exists.
        OnClosedDialog(status);
        Destroy(gameObject);
    }
}
