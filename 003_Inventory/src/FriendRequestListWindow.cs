using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

/// <summary>
/// Incoming request list, newest first, with accept, refuse and open-player-page actions. The list
/// reloads after each server reply.
/// </summary>
public class FriendRequestListWindow : Window
{
  /// <summary>motionMessageOnePrefab</summary>
  [SerializeField] private GameObject motionMessageOnePrefab;

  /// <summary>データなしウィジェット</summary>
  [SerializeField] private UISysFontLabel noDataLabel;

  /// <summary>messageLabel</summary>
  [SerializeField] private UISysFontLabel messageLabel;

  /// <summary>pagescroll</summary>
  [SerializeField] private UIPageScrollList pagescroll;

  /// <summary>mypageWindowPrefab</summary>
  [SerializeField] private MypageWindow mypageWindowPrefab;

  /// <summary>ウィンドウ基底クラス操作用インスタンス</summary>
  [SerializeField] private GuildPageBaseUI windowBase;

  private MyPageData _mypageData;

  /// <summary>閉じるときのイベントを設定できます</summary>
  public System.Action onClose = () => { };

  /// <summary>
  /// Both the list and the no-data label start hidden until the first reply arrives; the error logs
  /// only report missing inspector references, and setup carries on anyway.
  /// </summary>
  private void Awake()
  {
    if (null == motionMessageOnePrefab) Debug.LogError("motionMessageOnePrefab is null");
    if (null == mypageWindowPrefab) Debug.LogError("mypageWindowPrefab is null");
    if (null == noDataLabel) Debug.LogError("noDataLabel is null");
    if (null == messageLabel) Debug.LogError("messageLabel is null");
    if (null == pagescroll) Debug.LogError("pagescroll is null");
    _mypageData = MyPageData.Instance;
    windowBase.onCloseButton += () =>
    {
      onClose();
      Close();
    };

    noDataLabel.Text = MessageData.NoRequest;

    NGUITools.SetActive(pagescroll.gameObject, false);
    NGUITools.SetActive(noDataLabel.gameObject, false);
  }

  /// <summary>
  /// Subscribes for as long as the window exists; OnDestroy removes the handler, so later accept or
  /// refuse reloads still reach this window.
  /// </summary>
  private void Start()
  {
    if (!WindowOpen()) return;
    var GmClCli = CGmClCli.Instance;
    GmClCli.OnRecvGmsvFriendRequestList += this.recvGmsvFriendRequestList;
    ReloadList();
  }

  protected override void OnDestroy()
  {
    // Clears the friend-request guide mark when the window goes away, whatever happened while it
    // was open.
    MainScene.Instance.MainMenu.GetGuide().GuideCheck(e_GuideKind.FriendRequest, false);

    var GmClCli = CGmClCli.Instance;
    GmClCli.OnRecvGmsvFriendRequestList -= this.recvGmsvFriendRequestList;

    base.OnDestroy();
  }

  /// <summary>フレンドリクエスト一覧を取りに行く</summary>
  private void ReloadList()
  {
    CGmClCli.Instance.sendGmsvRequestFriendRequestList(new GmsvRequestFriendRequestList());
  }

  /// <summary>受け取り</summary>
  private void recvGmsvFriendRequestList(GmsvFriendRequestList param)
  {
    // Shown here and not earlier, so an empty list never flashes before the first reply.
    if (!pagescroll.gameObject.activeSelf) NGUITools.SetActive(pagescroll.gameObject, true);

    // 申請の受信日時によっては1ページに表示しきれないため、現在のページ番号を記録する
    var currentPage = pagescroll.CurrentPage;
    pagescroll.Clear();

    // フレンド申請がないとき
    var isNoData = (param.requests.Length == 0);
    // When there are no requests the label shows, the fetch still runs with an empty list, and no
    // rows are added.
    NGUITools.SetActive(noDataLabel.gameObject, isNoData);

    var members = param.requests.Select(m => m.sender).ToList();
    // The page is clamped right after setUI returns. Rows are added later by the same-guild check,
    // so MaxPage here may still reflect the old rows.
    _mypageData.FetchMypageDataAsync(members).OnComplete(mr =>
    {
        setUI(param, mr.Result);

        // 既存のページ番号が最大を超えないように調整する
        pagescroll.CurrentPage = (currentPage >= pagescroll.MaxPage) ? pagescroll.MaxPage : currentPage;
    }).Start(new CoroutineRunner(this));
  }

  /// <summary>セットアップ</summary>
  private void setUI(GmsvFriendRequestList param, System.Collections.Generic.Dictionary<CharacterUID, t_MypageData> members)
  {
    var checker = new CheckingSameGuildPlayers();
    checker.Check(members.Keys.ToList()).OnComplete(checking =>
    {
      // フレンド申請の新しい順に表示
      foreach (var item in param.requests.OrderByDescending(n => n.date))
      {
        // Copied into a local so each row's lambda uses its own request.
        var data = item;

        var listItem = pagescroll.AddChild<UIDragPanelContents>(motionMessageOnePrefab);

        // ドラッグパネルで抱えているUIPanelはNGUIの内部状態を保持する関係で子オブジェクトに所属できず、表示制御できないため消して対応する。
        Destroy(listItem.GetComponent<UIPanel>());
        var ui = listItem.GetComponent<GuildMotionMessageOneUI>();
        // Throws if no page data came back for a sender, since members is indexed directly.
        ui.setMotionPlayer(members[data.sender].m_name, data.sender);
        ui.setMotionPlayerLevel((ushort)members[data.sender].m_level);
        ui.setMotionPlayerClass((e_Class)members[data.sender].m_class);
        ui.changePlayerNameColor(checking.Result.SameGuildPlayers.Any(cuid => cuid == data.sender), false);
        ui.setMotionDate(MainSystem.Instance.ClockSynchronizer.GetServerTime(data.date));
        ui.setMotionMessage(data.message);
        ui.onAssentButton += this.goAssent;
        ui.onRejectButton += this.goReject;
        ui.onMotionPlayerButton += goPlayerPage;
      }
    }).RunInGlobalContext();
  }

  /// <summary>キャラ押すとキャラマイページ表示</summary>
  private void goPlayerPage(CharacterUID uid)
  {
    var window = mypageWindowPrefab.InstantiateAsChildOf(transform.parent.gameObject);
    window.transform.localPosition += new Vector3(0, 0, transform.localPosition.z);
    var windowMypageWindow= window.GetComponent<MypageWindow>();
    windowMypageWindow.StartCoroutine(windowMypageWindow.ShowPageAsync(uid));
    // Closes this window and passes in the player page window that was just opened.
    Close(windowMypageWindow);
  }

  /// <summary>承認した</summary>
  private void goAssent(CharacterUID playerUID, string motionName)
  {
    // Accept and refuse both reload the list once the server has answered.
    Friend.AddFriend(playerUID, motionName, ReloadList);
  }

  /// <summary>拒否した</summary>
  private void goReject(CharacterUID playerUID, string motionName)
  {
    Friend.DeclineFriendRequest(playerUID, motionName, DeclineFriendRequestReason.Decline, ReloadList);
  }

  private static class MessageData
  {
    /// <summary>シート名</summary>
    private static readonly MessageDataSheetName SYS2 = MessageDataSheetNames.SYS2;

    /// <summary>メッセージ取得</summary>
    /// <param name="sheet">シート名</param>
    /// <param name="id">ID</param>
    /// <returns>メッセージ</returns>
    private static string message(MessageDataSheetName sheet, MessageDataId id)
    {
      return MessageDataLoader.Instance.GetString(sheet, id);
    }
    public static string NoRequest => message(SYS2, new MessageDataId(17, 1, 2));
  }
}
