/*
 * Runs the mailbox window. Start darkens the screen, subscribes to the mail-list result and sends
 * the request. The result handler unsubscribes, adds one MailListItem per mail or shows the
 * empty-mailbox text, records each mail's read flag by ID, and lifts the darkening. Opening a row
 * creates a MailDetail child and marks that mail read; once every recorded mail is read, the main
 * menu's new icon is cleared. A deletion reported by the detail removes the row and its read
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SolteRex;

/// <summary>
/// 「メール」ボタンを押した時に表示される
/// メールボックス Window
/// </summary>
public class MailPostWindow : MonoBehaviour
{
    #region Fields and Properties

    [SerializeField]
    private UIPageScrollList ScrollList;
    [SerializeField]
    private MailListItem ListItemPrefab;
    [SerializeField]
    private MailDetail MailDetailPrefab;
    [SerializeField]
    private UIButtonBase CloseButton;
    [SerializeField]
    private UISysFontLabel NoMailsCautionText;
    [SerializeField]
    private GameObject ToActivateObjectOnHasMails;

    private Dictionary<MailID, bool> mailsReadStatus;

    #endregion

    #region Unity Events

    // Use this for initialization
    private void Start()
    {
        var listener = UIMixedEventListener.Get(this.CloseButton.gameObject);
        // Destroying this object also destroys any open MailDetail, since those are created as its
        // children.
        listener.SetClickOrAndroidback(_ =>
            {
                UnityEngine.Object.Destroy(this.gameObject);
            });

        // This Push is matched only by the Pop in OnRecvGmsvGetMailListResult, so the screen stays
        // darkened until the server answers.
        MainScene.Instance.Darken.Push();

        CGmClCli.Instance.OnRecvGmsvGetMailListResult += this.OnRecvGmsvGetMailListResult;
        CGmClCli.Instance.sendGmsvGetMailListRequest(new GmsvGetMailListRequest());

        // Both the mail area and the empty-mailbox text stay hidden until the result decides which
        // one to show.
        this.NoMailsCautionText.gameObject.SetActive(false);
        this.ToActivateObjectOnHasMails.SetActive(false);
        this.ScrollList.IsPageLoop = true;
    }

    #endregion

    #region Private Methods

    private void OnRecvGmsvGetMailListResult(GmsvGetMailListResult result)
    {
        // Unsubscribing first means this window handles only one mail-list result.
        CGmClCli.Instance.OnRecvGmsvGetMailListResult -= this.OnRecvGmsvGetMailListResult;

        if (result.mailList.Any())
        {
            this.ToActivateObjectOnHasMails.SetActive(true);
            this.NoMailsCautionText.gameObject.SetActive(false);
            foreach (var mail in result.mailList)
            {
                var listItem = this.ScrollList.AddChild<MailListItem>(this.ListItemPrefab.gameObject);
                listItem.Setup(mail);
                listItem.OnMailSelected += this.OpenMailDetailWindow;
            }
        }
        else
        {
            this.ToActivateObjectOnHasMails.SetActive(false);
            this.NoMailsCautionText.gameObject.SetActive(true);
        }

        // 受け取り済み状況は、現在所持しているメールボックスで確認する
        this.mailsReadStatus = result.mailList.ToDictionary(item => item.mailID, item => item.alreadyRead);

        MainScene.Instance.Darken.Pop();
    }

    // メール取得呼出
    private void OpenMailDetailWindow(MailID mailID)
    {
        var detailMail = this.MailDetailPrefab.InstantiateAsChildOf(this.gameObject);
        // Vector3.back * 50 gives local position (0, 0, -50), placing the detail 50 units along
        // negative z from this window.
        detailMail.transform.localPosition = Vector3.back * 50f;
        detailMail.Setup(mailID);
        detailMail.OnMailDeleted += this.DeleteMailFromMailList;
        // Opening counts as reading. For example, with three mails of which two are already read,
        // opening the third makes every value true.
        this.mailsReadStatus[mailID] = true;

        // すべての既読が終わったら、各モメニューの新着アイコンを無効にする
        if (this.mailsReadStatus.Values.All(x => x))
        {
            // (メールによる更新は、プレイヤー情報にて対応可能)
            var MainMenu = MainScene.Instance.MainMenu;
            MainMenu.SetNewIcon(CMainMenu.Group.Account, CMainMenu.Item.PartyLobby, false);
            MainMenu.CheckNewIcon();
        }
    }

    // 削除されたメールを一覧画面から消す
    private void DeleteMailFromMailList(MailID target)
    {
        // Removes every row whose MailListItem carries the deleted ID.
        this.ScrollList.RemoveChildren(x => x.GetComponent<MailListItem>().MailID == target);

        // 空になったらメッセージ表示
        if (!this.ScrollList.ScrollListItems.Any())
        {
            this.ToActivateObjectOnHasMails.SetActive(false);
            this.NoMailsCautionText.gameObject.SetActive(true);
        }

        // 削除したメールは既読状況からも消しておく
        this.mailsReadStatus.Remove(target);
    }

    #endregion
}
