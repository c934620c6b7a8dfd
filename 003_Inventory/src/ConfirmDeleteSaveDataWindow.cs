/*
 * Second-stage account window opened from the account panel. Its register button rebinds the
 * stored login token against the auth server, and its delete button hides this window and raises a
 * final yes/no dialog. Only confirming that dialog removes the token and the saved account,
 * character and portal keys, then reloads the start scene.
 */
using System;
using SolteRex;
using UnityEngine;

public class ConfirmDeleteSaveDataWindow : MonoBehaviour
{
    [SerializeField]
    GameObject registButton;
    [SerializeField]
    GameObject deleteButton;
    [SerializeField]
    GameObject cancelButton;

                    /// <summary>
                    /// Member names are used as message keys through ToString.
                    /// </summary>
                    enum ConfirmDeleteSaveDataCaption
                    {
                        LastConfirm,
                        DeleteReady,
                        Delete,
                        Cancel,
                    }

    void Awake()
    {
        //アカウント登録ボタン
        UIClickListener.Get(registButton).onClick += _ =>
        {
			// Same lookup as the account panel: a bare ServerAddress first, otherwise Item1 of a
			// Tuple parameter.
			ServerAddress addr = MainSystem.Instance != null ? MainSystem.Instance.InterSceneParameter as ServerAddress : null;
			if(addr == null)
			{
				var pair = MainSystem.Instance != null ? MainSystem.Instance.InterSceneParameter as Tuple<ServerAddress, bool> : null;
				addr = pair.Item1;
			}
			new AuthRebindCli(addr.AuthHost, int.Parse(addr.AuthPort), e_PortalCode.EDEN, LoginToken.Read());
			MainSystem.Instance.Fader.StartFadeOut();
        };
        //アカウント引き継ぎ削除ボタン
        UIClickListener.Get(deleteButton).onClick += _ =>
        {
            this.OpenLastCheckDeleteDataWindow();
            this.gameObject.SetActive(false);
        };
        //キャンセルボタン
        UIClickListener.Get(cancelButton).onClick += _ =>
        { 
            this.gameObject.SetActive(false);
        };
    }

    //引き継ぎデータをもう一度確認するウィンドウを開く
    void OpenLastCheckDeleteDataWindow()
    {
        Basic2ButtonDialog.CreateYesNoDialog(
            TitleScene.BeginMessageData.GetMessage(ConfirmDeleteSaveDataCaption.LastConfirm.ToString()),
            TitleScene.BeginMessageData.GetMessage(ConfirmDeleteSaveDataCaption.DeleteReady.ToString()),
            510f,
            TitleScene.BeginMessageData.GetMessage(ConfirmDeleteSaveDataCaption.Delete.ToString()),
            TitleScene.BeginMessageData.GetMessage(ConfirmDeleteSaveDataCaption.Cancel.ToString()),
            () =>
            {
                LoginToken.Delete();

                ClientSavedData.DeleteKey("lastusedaccount");
                ClientSavedData.DeleteKey("lastusedchar");
                ClientSavedData.DeleteKey("Portal");

                TitleScene._isUpdateAgreeTocTime = false;

                // Reloading the start scene after clearing the token and keys means the next run
                // begins with no token and no last-used account or character.
                Application.LoadLevel(MainSystem.StartSceneName);
            },null);
    }
}
