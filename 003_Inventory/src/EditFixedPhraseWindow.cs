/*
 * Lets the player pick one of the fixed-phrase buttons built by the base class, edit its text
 * through a keyboard input, and send the new text to the server for checking. OnSelectedItem
 * records the phrase id and opens the field. OnCommit sends a request while the darken layer is
 * pushed, and the result handler pops it and either shows an NG-word dialog or stores, saves and
 * relabels the phrase. The selected id is kept in a field between the request and the reply.
 */
using SolteRex;
using UnityEngine;



public class EditFixedPhraseWindow : FixedPhraseWindowBase
{
    [SerializeField]
    private UISysFontInput inputField;

    [SerializeField]
    private BoxCollider inputCloser;

    [SerializeField]
    private GameObject touchBlocker;

    private DarkenStack darken;

    private int nowSelectFixedPraseId;

    private string originalText;

    /// <summary>
    /// Read from the SHAP sheet on each access; the dialog uses it as both title and confirm button
    /// label.
    /// </summary>
    private static string Check
    {
        get
        {
            return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SHAP, new MessageDataId(0, 1, 6));
        }
    }

    private static string Message
    {
        get
        {
            return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(13, 1, 100));
        }
    }

    protected override void OnSelectedItem(string caption, int id)
    {
        // Kept for the result handler, which stores the server's text under this id.
        nowSelectFixedPraseId = id;
        originalText = caption;
        ShowInputField(isVisible: true, text: caption);
    }

    private void Start()
    {
        darken = MainScene.Instance.Darken;
        // 長時間ダーケン状態の場合ウィンドウを閉じる
        darken.OnTimeout += _ =>
        {
            MainSystem.Instance.AnyActionByTimeouted(
                () => Destroy(gameObject)
            );
        };

        UIEventListener.Get(inputField.gameObject).onSubmit += OnCommit;

        UIClickListener.Get(inputCloser.gameObject).onPress += (_, __) =>
        {
            ForceCloseKeyboard();
        };

        // Tapping the blocker notifies close listeners and then destroys the window, as the base
        // class's close button does.
        UIEventListener.Get(touchBlocker).onClick += _ =>
        {
            OnCloseWindow(gameObject);
            Destroy(gameObject);
        };

        inputField.maxChars = CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.CHAT_FIXED_MESSAGE_LENGTH_MAXIMUM);
        inputField.validator += (text, next) =>
        {
            return text.Length <= inputField.maxChars + 1 ? next : '\0';
        };

        inputField.transform.localPosition = new Vector3(10000, 10000, 0);
        ShowInputField(isVisible: false);
    }

    // 設定が完了した際に呼ばれる
    private void OnRecvGmsvCorrectFixedPhraseResult(GmsvCorrectFixedPhraseResult result)
    {
        // 接続時のならし処理
        darken.Pop();

        // NGワードの場合表示エラー
        if (result.m_isNGWord)
        {
            var dialog = BasicDialog.Instantiate(500);
            dialog.Setup(
                Check,
                Message,
                Check,
                go =>
                {
                    dialog.Close();
                },
                SysFont.Alignment.MIDDLE);
        }
        else
        {
            // The text saved is the body returned in the result, not the text typed; nothing is
            // saved for an NG word.
            FixedPhraseManager.Instance.SetPhrase(nowSelectFixedPraseId, result.m_MessageBody);
            FixedPhraseManager.Instance.Save();
            RefleshButtonLabels();
        }

        // Both branches reach this line, so the handler runs once per request.
        CGmClCli.Instance.OnRecvGmsvCorrectFixedPhraseResult -= OnRecvGmsvCorrectFixedPhraseResult;
    }

    // 入力完了
    private void OnCommit(GameObject go)
    {
        // Read before ShowInputField, which clears the field's text.
        var text = inputField.text;
        ShowInputField(isVisible: false);

        // 空白の場合処理を終了
        if (string.IsNullOrEmpty(text) || text.Trim() == string.Empty || originalText == text)
        {
            // Unchanged text is also ignored; selecting "Hi" and submitting "Hi" sends nothing.
            originalText = string.Empty;
            return;
        }

        // GmsvCorrectFixedPhraseRequestの送信処理
        darken.Push();
        GmsvCorrectFixedPhraseRequest rec;
        var start = new GmsvCorrectFixedPhraseRequest()
        {
            m_MessageBody = text
        };
        rec = start;

        CGmClCli.Instance.OnRecvGmsvCorrectFixedPhraseResult += OnRecvGmsvCorrectFixedPhraseResult;
        CGmClCli.Instance.sendGmsvCorrectFixedPhraseRequest(rec);
    }

    // キーボード入力系処理
    private void ShowInputField(bool isVisible, string text = "")
    {
        // The closer collider is active only while the field is shown; because of the default text
        // argument, hiding also empties the field.
        inputCloser.enabled = isVisible;

        if (isVisible)
        {
            inputField.gameObject.SetActive(isVisible);
            inputField.text = text;
            inputField.selected = isVisible;
        }
        else
        {
            inputField.text = text;
            inputField.selected = isVisible;
            inputField.gameObject.SetActive(isVisible);
        }
    }

    // 強制終了処理
    private void ForceCloseKeyboard()
    {
        inputField.text = string.Empty;
        ShowInputField(isVisible: false);
    }
}
