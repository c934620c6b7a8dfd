/*
 * Opens a guild detail window after fetching the guild's data from the server, looked up either by
 * guild ID or by a character's UID. A ShowGuildDetail call darkens the screen through the shared
 * waiter, subscribes both reply handlers on the CGmClCli singleton and sends the request. The
 * reply arrives as a member or non-member result, and the matching handler clears the waiter and
 * unsubscribes both handlers. It then either shows a not-found error dialog or instantiates the
 * prefab under Parent shifted by Offset, passes it to Close, and hands it the reply.
 */
using System;
using UnityEngine;

/// <summary>
/// ギルド詳細ウィンドウ生成クラス
/// </summary>
class GuildDetailCreator
{
    GameObject guildDetailPrefab;

    Action<GuildDetail> action;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="guildDetail">ギルド詳細Prefabインスタンス</param>
    public GuildDetailCreator(GuildDetail guildDetail, Action<GuildDetail> close, GameObject parent, Vector3 offset)
    {
        // A null prefab is only logged as an error; the constructor still stores it and does not
        // throw.
        if (guildDetail == null)
        {
            Debug.LogError("guildDetail is null");
        }
        GuildDetailPrefab = guildDetail;
        Close = close;
        Parent = parent;
        Offset = offset;
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="guildDetail">ギルド詳細Prefabインスタンス</param>
    public GuildDetailCreator(GuildDetail guildDetail, Action<GuildDetail> close)
    {
        if (guildDetail == null)
        {
            Debug.LogError("guildDetail is null");
        }
        GuildDetailPrefab = guildDetail;
        Close = close;
        // Defaults to the main scene's UI anchor and a zero offset, so MainScene.Instance must
        // exist when this constructor runs.
        Parent = MainScene.Instance.Anchor.gameObject;
        Offset = Vector3.zero;
    }

    /// <summary>
    /// ギルド詳細ウィンドウクラス
    /// </summary>
    private GuildDetail GuildDetailPrefab { get; set; }

    /// <summary>
    /// ウィンドウを閉じるデリゲート
    /// </summary>
    private Action<GuildDetail> Close { get; set; }

    /// <summary>
    /// ギルド詳細ウィンドウの親オブジェクト
    /// </summary>
    private GameObject Parent { get; set; }

    /// <summary>
    /// ギルド詳細ウィンドウのオフセット
    /// </summary>
    private Vector3 Offset { get; set; }

    /// <summary>
    /// ギルド詳細ウィンドウ
    /// </summary>
    private GuildDetail GuildDetailWindow { get; set; }

    /// <summary>
    /// ギルド詳細情報ウィンドウを表示する
    /// </summary>
    /// <param name="guildUID">ギルドUID</param>
    public void ShowGuildDetail(SolteRex.GuildID guildUID)
    {
        // The darkening stays until one of the two reply handlers calls WaiterClear.
        GuildCommonParameterByClient.Instance.Waiter.Darken();
        sendGuildDetailsInfoRequest(guildUID);
    }

    /// <summary>
    /// ギルド詳細情報ウィンドウを表示する
    /// </summary>
    /// <param name="characterUID">キャラクターUID</param>
    public void ShowGuildDetail(SolteRex.CharacterUID characterUID)
    {
        GuildCommonParameterByClient.Instance.Waiter.Darken();
        sendGuildDetailsInfoRequest(characterUID);
    }

    /// <summary>
    /// 通常時のギルド情報受信
    /// </summary>
    /// <param name="param">ギルド情報</param>
    private void RecvGmsvGuildDetailedInfoResultForMember(SolteRex.GmsvGuildDetailedInfoResultForMember param)
    {
        // Cleared before the result check so the screen is restored on the error path too.
        GuildCommonParameterByClient.Instance.WaiterClear();

        var client = CGmClCli.Instance;

        // ギルド情報受信通知を解除
        client.OnRecvGmsvGuildDetailedInfoResultForMember -= RecvGmsvGuildDetailedInfoResultForMember;
        // Both handlers come off even though only this one fired, undoing the pair added in
        // sendGuildDetailsInfoRequest so later replies do not reach this instance.
        client.OnRecvGmsvGuildDetailedInfoResultForNonMember -= RecvGmsvGuildDetailedInfoResultForNonMember;

        // ギルド情報取得失敗
        if (param.result == SolteRex.e_GuildInfoRep.ErrorGuildIsNotFound)
        {
            // Only ErrorGuildIsNotFound is treated as failure; any other result value goes on to
            // open the window, and no window is created on this path.
            GuildCommonParameterByClient common = GuildCommonParameterByClient.Instance;
            common.ErrorDialogWindow(common.GetMessage(GuildUseMessageId.MessageID.ErrorNotFoundGuild));
            return;
        }

        GuildDetailWindow = UnityExtensions.InstantiateAsChildOf<GuildDetail>(GuildDetailPrefab, Parent);
        // Offset is added to the prefab's own local position, e.g. a prefab at (0, 20, 0) with
        // Offset (100, 0, 0) ends at (100, 20, 0) relative to Parent.
        GuildDetailWindow.transform.localPosition = GuildDetailWindow.transform.localPosition + Offset;

        if (Close != null)
        {
            // Close receives the window before it is filled with the reply, and may be null here
            // without harm.
            Close(GuildDetailWindow);
        }

        GuildDetailWindow.RecvGmsvGuildDetailedInfoResultForMember(param);
    }

    /// <summary>
    /// 非所属時のギルド情報受信
    /// </summary>
    /// <param name="param">ギルド情報</param>
    private void RecvGmsvGuildDetailedInfoResultForNonMember(SolteRex.GmsvGuildDetailedInfoResultForNonMember param)
    {
        GuildCommonParameterByClient.Instance.WaiterClear();

        var client = CGmClCli.Instance;

        // ギルド情報受信通知を解除
        client.OnRecvGmsvGuildDetailedInfoResultForMember -= RecvGmsvGuildDetailedInfoResultForMember;
        // Same cleanup as the member handler; the two handlers differ only in which window method
        // receives the reply.
        client.OnRecvGmsvGuildDetailedInfoResultForNonMember -= RecvGmsvGuildDetailedInfoResultForNonMember;

        // ギルド情報取得失敗
        if (param.result == SolteRex.e_GuildInfoRep.ErrorGuildIsNotFound)
        {
            GuildCommonParameterByClient common = GuildCommonParameterByClient.Instance;
            common.ErrorDialogWindow(common.GetMessage(GuildUseMessageId.MessageID.ErrorNotFoundGuild));
            return;
        }

        GuildDetailWindow = UnityExtensions.InstantiateAsChildOf<GuildDetail>(GuildDetailPrefab, Parent);
        GuildDetailWindow.transform.localPosition = GuildDetailWindow.transform.localPosition + Offset;

        if (Close != null)
        {
            Close(GuildDetailWindow);
        }

        GuildDetailWindow.RecvGmsvGuildDetailedInfoResultForNonMember(param);
    }

    /// <summary>
    /// ギルド情報取得要求を送信
    /// </summary>
    /// <param name="guildUID">ギルドUID</param>
    private void sendGuildDetailsInfoRequest(SolteRex.GuildID guildUID)
    {
        var client = CGmClCli.Instance;

        // Subscribed before sending so a reply cannot arrive ahead of its handlers.
        client.OnRecvGmsvGuildDetailedInfoResultForMember += RecvGmsvGuildDetailedInfoResultForMember;
        client.OnRecvGmsvGuildDetailedInfoResultForNonMember += RecvGmsvGuildDetailedInfoResultForNonMember;

        client.sendGmsvGuildDetailedInfoRequest(new SolteRex.GmsvGuildDetailedInfoRequest() {
            guildID = guildUID
        });
    }

    /// <summary>
    /// ギルド情報取得要求を送信
    /// </summary>
    /// <param name="characterUID">キャラクターUID</param>
    private void sendGuildDetailsInfoRequest(SolteRex.CharacterUID characterUID)
    {
        var client = CGmClCli.Instance;

        client.OnRecvGmsvGuildDetailedInfoResultForMember += RecvGmsvGuildDetailedInfoResultForMember;
        client.OnRecvGmsvGuildDetailedInfoResultForNonMember += RecvGmsvGuildDetailedInfoResultForNonMember;

        // Looks the guild up by a character's UID instead of a guild ID; the reply arrives on the
        // same two events.
        CGmClCli.Instance.sendGmsvGuildDetailedInfoRequestFromCharacterUID(new SolteRex.GmsvGuildDetailedInfoRequestFromCharacterUID() {
            searchCharacterUID = characterUID
        });
    }
}
