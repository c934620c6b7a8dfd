/*
 * Fills one mailbox row from a mail header: its title, sender, server-time receive date, icon and
 * an unread marker. Setup also stores the mail ID and hooks the open button, so a click raises
 * OnMailSelected with that ID and hides the unread marker. Setup must run before clicks do
 * anything.
 */
using UnityEngine;
using SolteRex;

public class MailListItem : MonoBehaviour
{
    [SerializeField]
    private UIButtonBase OpenButton;
    [SerializeField]
    private UISysFontLabel TitleLabel;
    [SerializeField]
    private UISysFontLabel SenderLabel;
    [SerializeField]
    private UISysFontLabel RecievedTimeLabel;
    [SerializeField]
    private UIIconSprite iconSprite;
    [SerializeField]
    private UISprite newIcon;

    public delegate void MailSelectedEventHandler(MailID mailID);
    public event MailSelectedEventHandler OnMailSelected;

    // メールのマスターID
    public MailID MailID;

    private void Start()
    {
        this.RemovePanel();
    }

    // リストアイテムの諸設定を行う
    public void Setup(MailHeader mail)
    {
        this.TitleLabel.Text = mail.title;

        //発信元
        this.SenderLabel.Text =
            MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(29, 0, 1001))
            + mail.sender;

        // 受信時間
        this.RecievedTimeLabel.Text =
            MainSystem.Instance.ClockSynchronizer.GetServerTime(mail.receiveTime).ToString("yyyy/MM/dd");

        // 未読の場合はNewアイコンを表示する
        this.newIcon.gameObject.SetActive(!mail.alreadyRead);

        // メール件名アイコン
        var category = e_CommodityCategory.e_CommodityCategory_MultiIcon;
        // The icon is always resolved through the multi-icon commodity category, with the mail's
        // iconType choosing the icon inside that category.
        this.iconSprite.SetIcon(CommodityIcon.GetIconType(category), CommodityIcon.GetIconId(category, mail.iconType));

        this.MailID = mail.mailID;
        // The handler is attached here rather than in Start, so clicks do nothing until Setup
        // runs, and each further Setup call on the same item adds the handler again.
        UIClickListener.Get(this.OpenButton.gameObject).onClick += this.OnClickOpenButton;
    }

    private void OnClickOpenButton(GameObject go)
    {
        if (null != this.OnMailSelected)
        {
            this.OnMailSelected(this.MailID);
        }

        // The marker is hidden locally whether or not anyone is subscribed; this class sends
        // nothing to the server about the mail being read.
        this.newIcon.gameObject.SetActive(false);
    }
}
