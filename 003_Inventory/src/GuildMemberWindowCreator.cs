/*
 * Instantiates the member list window prefab under the main scene's UI anchor, has that window
 * request the given guild's member list, then passes it to the close callback, which must not be
 * null.
 */
using System;
using UnityEngine;

// ギルド加入申請メンバー一覧生成クラス
class GuildMemberWindowCreator
{
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public GuildMemberWindowCreator(GuildMemberWindow memberWindow)
    {
        if (memberWindow == null)
        {
            Debug.Log("memberWindow is null");
        }

        MemberWindow = memberWindow;
    }

    /// <summary>
    /// ギルド加入申請メンバー一覧ウィンドウ
    /// </summary>
    private GuildMemberWindow MemberWindow { get; set; }

    /// <summary>
    /// ギルド申加入申請メンバー一覧ウィンドウを表示する
    /// </summary>
    /// <param name="close">ウィンドウを閉じるデリゲート</param>
    public void ShowGuildMember(SolteRex.GuildID guildUID, Action<GuildMemberWindow> close)
    {
        UIAnchor anchor = MainScene.Instance.Anchor;

        var window = UnityExtensions.InstantiateAsChildOf(MemberWindow, anchor);

        // The window sends the request itself, so reply handling lives in GuildMemberWindow.
        window.sendGmsvGuildMemberListRequest(guildUID);

        close(window);
    }
}
