/*
 * Drives the title-screen account panel. Awake wires four buttons to handlers. Depending on
 * whether a login token is stored and on the title scene's account condition, a handler either
 * starts an auth client against the address carried over from the previous scene and fades out, or
 * it shows a dialog. Delete only opens the separate confirm window.
 */
using System;
using SolteRex;
using UnityEngine;

public class AccountControlWindow : MonoBehaviour
{
    [SerializeField]
    GameObject registButton;
    [SerializeField]
    GameObject resumeButton;
    [SerializeField]
    GameObject deleteButton;
    [SerializeField]
    GameObject cancelButton;
    [SerializeField]
    GameObject confirmDeleteSaveDataWindow;


    /// <summary>
    /// Member names double as message keys: each is turned into a string with ToString and passed
    /// to GetMessage, so renaming a member changes which message is shown.
    /// </summary>
    enum AccountControlWindowCaptionKind
    {
        Yes,
        No,
        Confirm,
        Warning,
        CheckResumeAccount,
        SaveDataIsNotFound_Title,
        SaveDataIsNotFound,
        NotRegisted_Title,
    }

    void Awake()
    {
        //アカウント登録ボタン
        UIClickListener.Get(registButton).onClick += _ =>
        {
            this.OpenRegistWindow();
        };
        //アカウント再取得ボタン
        UIClickListener.Get(resumeButton).onClick += _ =>
        {
            this.OpenResumeWindow();
        };
        //アカウント削除ボタン
        UIClickListener.Get(deleteButton).onClick += _ =>
        {
            this.OpenDeleteDataWindow();
        };

        //キャンセルボタン
        UIClickListener.Get(cancelButton).onClick += _ =>
        { 
            // Cancel only hides this panel; the listeners stay attached and are reused when it is
            // shown again.
            this.gameObject.SetActive(false);
        };
    }

    //アカウント登録ウィンドウを開く
    void OpenRegistWindow()
    {
        //直前にログインしているかチェックしていない
        if (TitleScene.accountCondition == TitleScene.AccountCondition.NotYetLogged)
        {
            //アカウント未登録ウィンドウを開く
            this.OpenNotSaveDataWindow(AccountControlWindowCaptionKind.NotRegisted_Title.ToString());
        }
        //直前にログインしていた
        else
        {
            // Reached for every account condition other than NotYetLogged; the rebind client
            // receives the stored login token as its last argument.
            ServerAddress defaultAddress = GetServerAddress();
			new AuthRebindCli(defaultAddress.AuthHost, int.Parse(defaultAddress.AuthPort), e_PortalCode.EDEN, LoginToken.Read());
            MainSystem.Instance.Fader.StartFadeOut();
        }
    }

    //アカウント取得ウィンドウを開く
    void OpenResumeWindow()
    {
        // Resolved before branching so the dialog callback and the direct path use the same
        // address.
        ServerAddress defaultAddress = GetServerAddress();
        //以前登録されたことがある
        if (!string.IsNullOrEmpty(LoginToken.Read()))
        {
            //マイページ引き継ぎの確認ウィンドウを開く
            Basic2ButtonDialog.CreateYesNoDialog(
                TitleScene.BeginMessageData.GetMessage(AccountControlWindowCaptionKind.Warning.ToString()),
                TitleScene.BeginMessageData.GetMessage(AccountControlWindowCaptionKind.CheckResumeAccount.ToString()),
                510f,
                TitleScene.BeginMessageData.GetMessage(AccountControlWindowCaptionKind.Yes.ToString()),
                TitleScene.BeginMessageData.GetMessage(AccountControlWindowCaptionKind.No.ToString()),
                () =>
                {
					// Runs only when Yes is chosen; the No action is passed as null, so choosing
					// No starts nothing here.
					new AuthSalvageCli(defaultAddress.AuthHost, int.Parse(defaultAddress.AuthPort), e_PortalCode.EDEN);
					MainSystem.Instance.Fader.StartFadeOut();
                },null);
        }
        //以前登録されたことがない
        else
        {
			// An empty or missing token skips the confirmation and starts the salvage client at
			// once.
			new AuthSalvageCli(defaultAddress.AuthHost, int.Parse(defaultAddress.AuthPort), e_PortalCode.EDEN);
			MainSystem.Instance.Fader.StartFadeOut();
        }
    }

    //引き継ぎ確認用ウィンドウを開く
    void OpenDeleteDataWindow()
    {
        if (!string.IsNullOrEmpty(LoginToken.Read()))
        {
            confirmDeleteSaveDataWindow.SetActive(true);
        }
        else
        {
            // The title key differs from the registration path, but the body is the same
            // SaveDataIsNotFound message.
            this.OpenNotSaveDataWindow(AccountControlWindowCaptionKind.SaveDataIsNotFound_Title.ToString());
        }
    }

    //マイページアカウント未登録ウィンドウを開く
    void OpenNotSaveDataWindow(string _title)
    {
        // The local is captured by the Confirm callback so the button closes the very dialog it
        // belongs to.
        var notSaveWindow = BasicDialog.Instantiate(510f);
        notSaveWindow.Setup(
            TitleScene.BeginMessageData.GetMessage(_title),
            TitleScene.BeginMessageData.GetMessage(AccountControlWindowCaptionKind.SaveDataIsNotFound.ToString()),
            TitleScene.BeginMessageData.GetMessage(AccountControlWindowCaptionKind.Confirm.ToString()),
            (_) =>
            {
                notSaveWindow.Close();
            }, SysFont.Alignment.Center);
    }

    private ServerAddress GetServerAddress()
    {
        // Prefers a plain ServerAddress parameter; if the parameter is instead a Tuple of address
        // and flag, the address comes from Item1.
        ServerAddress result = MainSystem.Instance != null ? MainSystem.Instance.InterSceneParameter as ServerAddress : null;
        if(result == null)
        {
            var pair = MainSystem.Instance != null ? MainSystem.Instance.InterSceneParameter as Tuple<ServerAddress, bool> : null;
            result = pair.Item1;
        }
        return result;
    }
}
