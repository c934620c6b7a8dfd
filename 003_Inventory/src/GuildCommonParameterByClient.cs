/*
 * Provides scene-wide support for the guild screens through one MonoBehaviour instance registered
 * in Awake. It supplies localized guild texts, the guild name length rule, the page size, and
 * shared dialog and loading-screen helpers. The window classes reach it through Instance and use
 * it to run their dialog coroutines. They darken the ConnectionWaiter panel through Waiter when
 * sending a request, and call WaiterClear when a reply comes. A second instance throws in Awake,
 * and Instance becomes null when the object is destroyed, so callers need the component alive in
 * the scene.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

public class GuildCommonParameterByClient : MonoBehaviour
{
    #region アクセッサを定義
    public static GuildCommonParameterByClient Instance { get; private set; }
    #endregion

    #region メソッドを定義

    /// <summary>
    /// Seconds that TimeDialogWindow keeps its message on screen before closing it.
    /// </summary>
    const float delayTaskTime = 2f;

    /// <summary>
    /// ギルド名の最大文字数
    /// </summary>
    const int guildNameCharacterLimit = 8;
    public int GuildNameCharacterLimit { get { return guildNameCharacterLimit; } }

    /// <summary>
    /// ギルドリストの１ページあたりの表示数
    /// ※GuildList.cs
    /// </summary>
    public int PageItemNum
    {
        get
        {
            return 10;
        }
    }

    // Use this for initialization
    void Awake()
    {
        // A second component in the scene throws instead of replacing the registered one.
        if (null != Instance)
        {
            throw new DuplicatedSingletonInstanceException();
        }
        Instance = this;

        // Both GetMessage overloads depend on this; the field is null until Awake has run.
        message = new GuildUseMessageId();
    }

    void OnDestroy()
    {
        // Clears the static reference so that later Instance reads see null rather than a
        // destroyed component.
        Instance = null;
    }

    /// <summary>
    /// Looked up again on every read under the Panel/ConnectionWaiter path below the MainScene
    /// anchor. It returns null if there is no MainScene or no such child.
    /// </summary>
    public SuspendForLoadScreen Waiter
    {
        get
        {
            if (null == MainScene.Instance)
            {
                return null;
            }

            var waiter = MainScene.Instance.Anchor.FindChildAs<SuspendForLoadScreen>("Panel", "ConnectionWaiter");
            if (null == waiter)
            {
                Debug.LogError("waiter is null");
                return null;
            }

            return waiter;
        }
    }

    public void WaiterClear()
    {
        // Clearing is delayed by one second, run as a coroutine on this component.
        StartCoroutine(WaiterClear_());
    }

    System.Collections.IEnumerator WaiterClear_()
    {
        // Waiter is looked up again after the wait, so it reflects the scene at that moment.
        yield return new WaitForSeconds(1);
        Waiter.Clear();
    }

    public const string MessageByNotSetting = "001_005_00200";

    GuildUseMessageId message;
    public string GetMessage(GuildUseMessageId.MessageID kind)
    {
        return message.GetMessage(kind);
    }
    public string GetMessage(string messageid)
    {
        return message.GetMessage(messageid);
    }

    /// <summary>
    /// ギルド名入力チェック
    /// </summary>
    /// <param name="currentText"></param>
    /// <param name="nextChar"></param>
    /// <returns></returns>
    public char GuildNameInputCheck(string currentText, char nextChar)
    {
        // Rejects the next character once the text already has the guild name limit of characters. A '\0'
        // return refuses the typed character.
        if (currentText.Length >= guildNameCharacterLimit)
        {
            return '\0';
        }

        return nextChar;
    }

    public void DialogWindow(string mainText)
    {
        DialogWindow_(mainText, false);
    }
    public void ErrorDialogWindow(string mainText)
    {
        DialogWindow_(mainText, true);
    }

    /// <summary>
    /// The two public entry points differ only in the title: ErrorTitle when error is true,
    /// TextAffirmation otherwise.
    /// </summary>
    private void DialogWindow_(string mainText, bool error)
    {
        string title = string.Empty;
        if (error)
        {
            title = GetMessage(GuildUseMessageId.MessageID.ErrorTitle);
        }
        else
        {
            title = GetMessage(GuildUseMessageId.MessageID.TextAffirmation);
        }

        {
            var w = new CommonWindow.BasicDialogCreateParam();
            w.parent = MainScene.Instance.Anchor.gameObject;
            w.offsetZ = -300.0f;

            w.title = title;
            w.mainText = mainText;
            w.buttons = new[]{
                new CommonWindow.ButtonCreateParam(){
                    text = GetMessage(GuildUseMessageId.MessageID.ButtonAffirmation),
                    onButtonClicked = w_ =>
                    {
                        // The single affirmation button only closes the dialog; nothing else is
                        // run on close.
                        w_.CloseDestroyDialogBackground();
                    },
                },
            }.ToList();
            CommonWindow.CreateAsync(w).Start(new CoroutineRunner(this));
        }
    }

    public void TimeDialogWindow(string mainText_)
    {
        {
            var p = new CommonWindow.BasicDialogCreateParam();
            p.parent = MainScene.Instance.Anchor.gameObject;
            p.offsetZ = -300.0f;
            p.mainText = mainText_;
            // The dialog is created, then after delayTaskTime (2 seconds) CloseDestroyDialogAsync
            // runs on it, so the player has no button to press.
            CommonWindow.CreateAsync(p)
                .DelayTask(delayTaskTime)
                .ContinueWithTask(x =>
                {
                    return x.CloseDestroyDialogAsync();
                }).Start(new CoroutineRunner(this));
        }
    }
    #endregion
}
