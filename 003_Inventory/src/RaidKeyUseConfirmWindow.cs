/*
 * Shows a confirmation dialog for using a raid key. A prefab copy is created under a parent,
 * opened, and filled with the key name and boss icon. Its confirm and cancel buttons each run a
 * caller-supplied callback and then destroy the window.
 */
using Aiming.IteratorTasks;
using UnityEngine;
using System;

public class RaidKeyUseConfirmWindow : MonoBehaviour
{
    [SerializeField] private Raid.RaidBossIcon bossIcon = null;
    [SerializeField] private UISysFontLabel Message;
    [SerializeField] private UIImageLabelButton ComfirmButton;
    [SerializeField] private UIImageLabelButton CancelButton;

    private const float doubleClickAvoidTimeSpan = 0.3f;

    private float lastButtonClickTime;

    /// <summary>
    /// These default to no-op delegates, so Invoke still works when the caller subscribes nothing.
    /// </summary>
    public Action onComfirmButtonClicked = () => { };
    public Action onCancelButtonClicked = () => { };

    public Task<RaidKeyUseConfirmWindow> InstantiateShowAsync(GameObject parent, string raidKeyName, SolteRex.RaidKeyData keyData)
    {
        // This is called on the prefab. The new copy, not this component, is opened, set up and
        // returned.
        var raidKeyUseConfirmWindow = this.InstantiateAsChildOf(parent);
        return
            // 並列で処理
            Task.WhenAllTask(
                    raidKeyUseConfirmWindow.OpenDialogAsync(-10f)

                    // ダイアログを開いてから実行
                    , Task.Empty().OnComplete(_ => 
                    {
                        raidKeyUseConfirmWindow.Setup(raidKeyName, keyData);
                    })
                )
                // 生成したウィンドウの参照を返す
                .Select(() => { return raidKeyUseConfirmWindow; });
    }


    private void Awake()
    {
        if(null == Message)
        {
            Debug.LogError(string.Format("{0} is null!!!", "Message"));
        }

        if(null == ComfirmButton)
        {
            Debug.LogError(string.Format("{0} is null!!!", "ComfirmButton"));
        }

        if(null == CancelButton)
        {
            Debug.LogError(string.Format("{0} is null!!!", "CancelButton"));
        }

        UIClickListener.Get(this.ComfirmButton.gameObject).onClick = _ => 
        {
            // A click counts only when more than 0.3 s have passed since lastButtonClickTime. For
            // example, with 10.0 stored, a click at 10.2 is ignored and one at 10.4 is handled.
            if(this.lastButtonClickTime + doubleClickAvoidTimeSpan < Time.time)
            {
                this.onComfirmButtonClicked.Invoke();
                this.CloseWindow();
            }
        };

        UIClickListener.Get(this.CancelButton.gameObject).onClick = _ =>
        {
            if(this.lastButtonClickTime + doubleClickAvoidTimeSpan < Time.time)
            {
                this.onCancelButtonClicked.Invoke();
                this.CloseWindow();
            }
        };
    }


/// <summary>
/// ウィンドウを閉じる
/// </summary>
    private void CloseWindow()
    {
        Destroy(this.gameObject);
    }


    /// <summary>
    /// キー名やアイコンを設定する
    /// </summary>
    /// <param name="raidKeyName">キー名</param>
    /// <param name="keyData">キーに紐づく情報</param>
    private void Setup(string raidKeyName, SolteRex.RaidKeyData keyData)
    {
        // The key name fills the message's first placeholder and an empty string fills the second.
        this.Message.Text = string.Format(Raid.RaidMessages.GetMessage(Raid.RaidMessages.MessageID.WindoTextUseKeys), raidKeyName, string.Empty);
        // Uses the direct boss-icon overload, so no key lookup or same-id skip happens.
        this.bossIcon.SetIcon(keyData.bossIconId);
    }
}
