/*
 * Wires the title screen's buttons in Start. The news and inquiries buttons open an in-game
 * WebWindow, and the two social buttons open the system browser after a yes/no confirmation. The
 * update button clears the asset cache after confirmation, and the account button activates a
 * window. Every caption is read from TitleScene.BeginMessageData using an enum member's name as
 * the key. Web targets are resolved by passing a key to URIResourceLoader.GetURI. The cache-clear
 * path coordinates a coroutine and a flag so that a finish dialog appears after cleaning.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class TitleMenu : MonoBehaviour
{
    [SerializeField] private GameObject newsButton;
    [SerializeField] private GameObject twitterButton;
    [SerializeField] private GameObject facebookButton;
    [SerializeField] private GameObject updateButton;
    [SerializeField] private GameObject accountOptionButton;
    [SerializeField] private GameObject inquiriesButton;
    [SerializeField] private WebWindow webWindow;
    [SerializeField] private GameObject accountContorlWindow;

    /// <summary>
    /// Captions are looked up by ToString of these members, so renaming a member changes the
    /// message key it reads.
    /// </summary>
    private enum TitleMenuCaptionKind
    {
        Yes,
        No,
        Confirm,
        ConfirmOpenURI,
        HeadlinesTitleCaption,
        CashClearWindowTitle,
        CashClearWindowMessage,
        CashClearWindowYesButton,
        CashClearWindowNoButton,
        CashClearWindowFinishMessage,
        CashClearWindowFinishButton,
        InquiriesTitleCaption,
    }

    /// <summary>
    /// These are lookup keys passed to URIResourceLoader.GetURI, not addresses themselves.
    /// </summary>
    private readonly string headlinesUri = "HeadlinesURI";
    private readonly string inquiriesUri = "InquiriesURI";
    private readonly string twitterUri = "VLTwitter";
    private readonly string facebookUri = "VLFacebook";

    private void Start()
    {
        UIClickListener.Get(newsButton).onClick += delegate (GameObject _)
        {
            ShowWebView(TitleScene.BeginMessageData.GetMessage(TitleMenuCaptionKind.HeadlinesTitleCaption.ToString()), headlinesUri);
        };

        UIClickListener.Get(twitterButton).onClick += delegate (GameObject _)
        {
            OpenWebBrowser(twitterUri);
        };

        UIClickListener.Get(facebookButton).onClick += delegate (GameObject _)
        {
            OpenWebBrowser(facebookUri);
        };

        UIClickListener.Get(updateButton).onClick += delegate (GameObject _)
        {
            ShowCashClearWindow();
        };

        UIClickListener.Get(accountOptionButton).onClick += delegate (GameObject _)
        {
            OpenAccountWindow();
        };

        UIClickListener.Get(inquiriesButton).onClick += delegate (GameObject _)
        {
            ShowInquiries();
        };
    }

    /// <summary>
    /// The query defaults to null and is forwarded unchanged to GetURI; only ShowInquiries supplies
    /// one.
    /// </summary>
    private void ShowWebView(string viewtitle, string uriname, KeyValuePair<string, string>[] query = null)
    {
        var operater = new URIResourceLoader();

        var uri = operater.GetURI(uriname, query);

        OpenWebView(viewtitle, uri);
        // Finds the window just created by its clone name and hooks its OnClose; this depends on
        // OpenWebView having produced a child with exactly that name.
        this.FindChildAs<WebWindow>("WebWindow(Clone)").OnClose += ShowBannerByNoah;
    }

    private void OpenWebView(string windowTitle, string uri)
    {
        Debug.Log(string.Format("open url : {0}", uri));

        var window = webWindow.InstantiateAsChildOf(gameObject);
        window.Title = windowTitle;
        window.Uri = uri;
        window.transform.localPosition = new Vector3(0f, 0f, -300f);
    }

    private void ShowBannerByNoah()
    {
    }

    private void OpenWebBrowser(string uriKey)
    {
        // The yes callback resolves the key and opens the browser only after confirmation; the no
        // callback does nothing.
        Basic2ButtonDialog.CreateYesNoDialog(
            TitleScene.BeginMessageData.GetMessage(TitleMenuCaptionKind.Confirm.ToString()),
            TitleScene.BeginMessageData.GetMessage(TitleMenuCaptionKind.ConfirmOpenURI.ToString()),
            510,
            TitleScene.BeginMessageData.GetMessage(TitleMenuCaptionKind.Yes.ToString()),
            TitleScene.BeginMessageData.GetMessage(TitleMenuCaptionKind.No.ToString()),
            () =>
            {
                var loader = new URIResourceLoader();
                Application.OpenURL(loader.GetURI(uriKey));
            },
            () =>
            {
            }
        );
    }

    public bool CleanCacheFnishFlag { get; private set; }

    /// <summary>
    /// Checks the flag once per frame, since yield return 0 waits a frame, and shows the finish
    /// dialog once the flag is true.
    /// </summary>
    private IEnumerator CleanCache()
    {
        while (CleanCacheFnishFlag == false)
        {
            yield return 0;
        }

        ShowCashClearFinishWindow();
    }

    private void ShowCashClearWindow()
    {
        Basic2ButtonDialog.CreateYesNoDialog(
            TitleScene.BeginMessageData.GetMessage(TitleMenuCaptionKind.CashClearWindowTitle.ToString()),
            TitleScene.BeginMessageData.GetMessage(TitleMenuCaptionKind.CashClearWindowMessage.ToString()),
            510,
            TitleScene.BeginMessageData.GetMessage(TitleMenuCaptionKind.CashClearWindowYesButton.ToString()),
            TitleScene.BeginMessageData.GetMessage(TitleMenuCaptionKind.CashClearWindowNoButton.ToString()),
            () =>
            {
                // The flag is reset before the coroutine starts because StartCoroutine runs it
                // synchronously up to its first yield. If the flag were still true from an earlier
                // clear, the finish dialog would appear before cleaning. With the reset, the
                // coroutine yields, Caching.CleanCache runs, the flag becomes true, and the finish
                // dialog shows on a later frame.
                this.CleanCacheFnishFlag = false;
                this.StartCoroutine(this.CleanCache());

                Caching.CleanCache();

                this.CleanCacheFnishFlag = true;
            },
            null
        );
    }

    private void ShowCashClearFinishWindow()
    {
        // The finish dialog has no title and a single button that closes it.
        var cashClearFinishWindow = BasicDialog.Instantiate(510);
        cashClearFinishWindow.Setup(
            null,
            TitleScene.BeginMessageData.GetMessage(TitleMenuCaptionKind.CashClearWindowFinishMessage.ToString()),
            TitleScene.BeginMessageData.GetMessage(TitleMenuCaptionKind.CashClearWindowFinishButton.ToString()),
            delegate (GameObject _)
            {
                cashClearFinishWindow.Close();
            }
        );
    }

    private void OpenAccountWindow()
    {
        // Only activates the window; nothing in this class deactivates it.
        accountContorlWindow.SetActive(true);
    }

    public void ShowInquiries()
    {
        // Formats both last-used UIDs, for example "AccountUID=5&CUID=7", encodes that as UTF-8,
        // Base64-encodes it and prefixes SaltForWebAPI. URL-escaping is needed because Base64
        // output can contain '+', '/' and '='. The result is passed as the "key" query parameter.
        var inquiriesKey = WWW.EscapeURL(WebWindow.SaltForWebAPI + System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(string.Format("AccountUID={0}&CUID={1}", TitleScene._lastUsedAccountUID, TitleScene._lastUsedCharUID))));
        ShowWebView(TitleScene.BeginMessageData.GetMessage(TitleMenuCaptionKind.InquiriesTitleCaption.ToString()), inquiriesUri, new KeyValuePair<string, string>[] { new KeyValuePair<string, string>("key", inquiriesKey) });
    }
}
