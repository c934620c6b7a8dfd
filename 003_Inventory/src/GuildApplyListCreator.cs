using System;
using UnityEngine;

/// <summary>
/// ギルド申請一覧ウィンドウクラス
/// </summary>
class GuildApplyListCreator
{
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="applyList">ギルド申請一覧Prefab</param>
    public GuildApplyListCreator(GuildApplyList applyList)
    {
        // A null prefab is only logged here and still stored, so the failure surfaces later when
        // ShowGuildApplyList instantiates it.
        if (applyList == null)
        {
            Debug.Log("applyList is null");
        }
        ApplyList = applyList;
    }

    /// <summary>
    /// ギルド申請一覧Prefab
    /// </summary>
    private GuildApplyList ApplyList { get; set; }

    /// <summary>
    /// ギルド申請一覧ウィンドウを表示する
    /// </summary>
    /// <param name="close">ウィンドウを閉じるデリゲート</param>
    public void ShowGuildApplyList(Action<GuildApplyList> close)
    {
        UIAnchor anchor = MainScene.Instance.Anchor;

        var window = UnityExtensions.InstantiateAsChildOf(ApplyList, anchor);

        // Hands the new window to the caller, who owns closing it; close must not be null.
        close(window);
    }
}
