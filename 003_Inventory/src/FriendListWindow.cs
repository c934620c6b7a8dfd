/*
 * Shows the player's friends and pending friend requests as a paged list. Reload subscribes to the
 * friend-list response and then sends the request. The handler unsubscribes itself, stores each
 * entry's relation, and fetches page data and greet highlights together before starting
 * DoRefreshMemberList. That coroutine rebuilds the list in three groups: online friends, offline
 * friends and sent requests. addItem fills each row and wires its greet, remove and decline
 * buttons; remove and decline call Reload when they finish.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public class FriendListWindow : ListWindow
{
  /// <summary>
  /// Maps each character to its entry from the latest friend list. DoRefreshMemberList and addItem
  /// index it by every fetched member key, so every such key must be present here.
  /// </summary>
  private Dictionary<CharacterUID, FriendListElement> relations;

  /// <summary>
  /// あいさつボタンを押した場合のデリゲート
  /// </summary>
  private Action<t_MypageData> onClickGreetButton = t_MypageData => { };

  /// <summary>
  /// The backing field starts as an empty lambda, so it can be invoked with no subscribers and
  /// without a null check.
  /// </summary>
  public event Action<t_MypageData> OnClickGreetButton
  {
    add => onClickGreetButton += value;
    remove => onClickGreetButton -= value;
  }

  /// <summary>
  ///     最近の出会いボタンを押した場合のデリゲート
  /// </summary>
  private Action onClickRecentlyEncounteredPlayersButton = () => { };

  /// <summary>
  /// Backed by a field that starts as an empty lambda, so the button handler can always invoke it.
  /// </summary>
  public event Action OnClickRecentlyEncounteredPlayersButton
  {
    add => onClickRecentlyEncounteredPlayersButton += value;
    remove => onClickRecentlyEncounteredPlayersButton -= value;
  }

  protected override void Awake()
  {
    // The greet-to-all button is disabled before base.Awake runs; nothing in this class enables it
    // again.
    var allGreetButton = this.FindChildObject("GreetToAllButton");
    allGreetButton.GetComponent<UILabelButton>().isEnabled = false;
    base.Awake();
  }

  private void Start()
  {
    // The list loads only if WindowOpen returns true.
    if (!WindowOpen()) return;
    Reload();
  }

  public void Reload()
  {
    var GmClCli = CGmClCli.Instance;
    // The handler is attached before the request is sent, so it is in place when the response
    // arrives.
    GmClCli.OnRecvGmsvFriendList += OnRecvFriendList;
    CGmClCli.Instance.sendGmsvRequestFriendList(new GmsvRequestFriendList());
  }

  private void OnRecvFriendList(GmsvFriendList param)
  {
    var GmClCli = CGmClCli.Instance;
    // Detaching here makes the handler run once for each Reload.
    GmClCli.OnRecvGmsvFriendList -= OnRecvFriendList;

    var noDataLabel = this.FindChildAs<UISysFontLabel>("NoDataLabel");
    // The no-data label is hidden first and shown again only when the list has no entries.
    NGUITools.SetActive(noDataLabel.gameObject, false);
    if (param.friends.Count() == 0)
    {
      NGUITools.SetActive(noDataLabel.gameObject, true);
      noDataLabel.Text = MessageData.NoFriend;
    }

    // フレンド関係情報を保持
    relations = new Dictionary<CharacterUID, FriendListElement>();
    // ToDictionary throws on a duplicate characterUID.
    relations = param.friends.ToDictionary(a => a.characterUID, a => a);

    // Only accepted friendships are counted. For example, three friends and two pending requests
    // show 3.
    var currentFriendNumber = param.friends.Where(x => x.relation == Relation.friendship).Count();
    var friendNumberLabel = gameObject.FindChildAs<UISysFontLabel>("FriendNumber", "NumberLabel");
    friendNumberLabel.Text = string.Format(MessageData.RecentNumber, currentFriendNumber);

    var members = param.friends.Select(m => m.characterUID).ToList();
    var loadMypageData = _mypageData.FetchMypageDataAsync(members);
    var loadRecentGreeteds = _mypageData.FetchRecentlyGreetedTargetsAsync();

    // The row rebuild starts only after both the page data and the highlight list have loaded. The
    // tasks run as coroutines on this component.
    Task.WhenAllTask(loadMypageData, loadRecentGreeteds)
        .OnComplete(x => StartCoroutine(DoRefreshMemberList(loadMypageData.Result, loadRecentGreeteds.Result)))
        .Start(new CoroutineRunner(this));
  }

  /// <summary>
  /// フレンドを表示する
  /// </summary>
  private System.Collections.IEnumerator DoRefreshMemberList(Dictionary<CharacterUID, t_MypageData> members, IEnumerable<CharacterUID> hilights)
  {
    // The current page is saved before Clear, and the cleared list waits one frame before the
    // rebuild.
    var pagescroll = memberPanel.FindChildAs<UIPageScrollList>("PageScrollList");
    var oldpage = pagescroll.CurrentPage;
    pagescroll.Clear();
    denotativeCharacterUIDList.Clear();
    yield return null;

    // フレンド一覧は、一度にすべてのメンバーを表示して問題無いが、一応オフラインの人が多いので
    // ギルドメンバー一覧と同様に、オンライン、オフライン、依頼中の順に表示する処理にしています。
    var checker = new CheckingSameGuildPlayers();
    // Online friends come first, then offline friends by lastOnlineTime with the most recent
    // first, then sent requests by requestDate with the oldest first. Members with any other
    // relation are not shown. The offline and request sorts read .Value, so those dates must be
    // set.
    checker.Check(members.Keys.ToList()).OnComplete(checking =>
    {
      // オンライン
      foreach (var x in members.Where(x => relations[x.Key].relation == Relation.friendship && relations[x.Key].isOnline))
        addItem(pagescroll, x.Key, x.Value, checking.Result.SameGuildPlayers.Any(cuid => cuid == x.Key), hilights);

      // オフライン
      foreach (var x in members.Where(x => relations[x.Key].relation == Relation.friendship && !relations[x.Key].isOnline).OrderByDescending(x => relations[x.Key].lastOnlineTime.Value))
        addItem(pagescroll, x.Key, x.Value, checking.Result.SameGuildPlayers.Any(cuid => cuid == x.Key), hilights);

      // 依頼中
      foreach (var x in members.Where(x => relations[x.Key].relation == Relation.sendingRequest).OrderBy(x => relations[x.Key].requestDate.Value))
        addItem(pagescroll, x.Key, x.Value, checking.Result.SameGuildPlayers.Any(cuid => cuid == x.Key), hilights);

      var allGreetButton = memberPanel.FindChildObject("GreetToAllButton");
      // Passes the page data of every fetched member, pending requests included.
      UIClickListener.Get(allGreetButton).onClick = _ => GreetToAll(members.Values.AsEnumerable());

      var recentlyEncounteredPlayersButton = memberPanel.FindChildObject("RecentlyEncounteredPlayersButton");
      UIClickListener.Get(recentlyEncounteredPlayersButton).onClick = _ => onClickRecentlyEncounteredPlayersButton();

      // Restores the saved page, clamped to the new range. For example, if the old page was 4 and
      // MaxPage is now 2, the list shows page 2.
      pagescroll.CurrentPage = (oldpage >= pagescroll.MaxPage) ? pagescroll.MaxPage : oldpage;
    }).RunInGlobalContext();
  }


  private void addItem(UIPageScrollList pagescroll, CharacterUID cuid, t_MypageData m, bool isSameGuild, IEnumerable<CharacterUID> hilights)
  {
    // The UID is recorded in display order, before the null check below. A row that fails to be
    // created still leaves its UID in the list.
    denotativeCharacterUIDList.Add(cuid);

    // マイページ(　ボタンもどき)
    var listItem = pagescroll.AddChild<UIDragPanelContents>(memberPrefab);
    if (listItem == null) return;

    // ドラッグパネルで抱えているUIPanelはNGUIの内部情報を保持する関係で
    // 子オブジェクトに所属させることができず、タブ表示非表示を制御できないため
    // UIPanel を消して子供要素の表示非表示で対応します。
    var listWindow = listItem.GetComponent<UIPanel>();
    if (listWindow != null)
      Destroy(listWindow);

    // 以下、otherPlayerInfoLine処理
    var nameLabel = listItem.FindChildAs<UISysFontLabel>("ClassLabel");
    var classIcon = listItem.FindChildAs<ClassIcon>("ClassIcon");
    var playerLevel = listItem.FindChildAs<UISysFontLabel>("LevelLabel");
    var introductionLabel = listItem.FindChildAs<UISysFontLabel>("Introduction");
    var memberButton = listItem.FindChildObject("MemberButton");
    var rejectButton = listItem.FindChildObject("RejectButton");
    var allyButton = listItem.FindChildObject("ChangeButton");

    var onlineState = listItem.FindChildAs<UISysFontLabel>("OnlineState");
    var lastOnlineTimeLabel = listItem.FindChildAs<UISysFontLabel>("LastOnlineDate");

    playerLevel.Text = string.Format(MessageData.Level, m.m_level);
    // The label found as "ClassLabel" gets the class display name; the player name goes on the
    // member button.
    nameLabel.Text = ((e_Class)m.m_class).ToDisplayName();

    classIcon.ClassType = (SolteRex.e_Class)m.m_class;
    introductionLabel.Text = m.m_comment;

    var guildLabelColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Guild_MemberNameLabel);
    var guildSameLabelColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Guild_SelfNameLabel);
    var requestingButtonLabelColor = new Color(0.12f, 0.56f, 1f);
    var isFriend = relations[cuid].relation == Relation.friendship;
    var buttonPlayerNameColor = Color.white;

    // Friends in the same guild get the self-name colour and other friends get the member-name
    // colour. Pending requests get a fixed blue.
    if (isFriend)
    {
      if (isSameGuild)
      {
        buttonPlayerNameColor = guildSameLabelColor;
      }
      else
      {
        buttonPlayerNameColor = guildLabelColor;
      }
    }
    else
    {
      buttonPlayerNameColor = requestingButtonLabelColor;
    }

    // Unity's Color multiply scales alpha too. For example, white (1,1,1,1) becomes
    // (0.7,0.7,0.7,0.7).
    var buttonPlayerNameColorPressed = buttonPlayerNameColor * 0.7f;

    // キャラ名ボタン
    memberButton.FindChildAs<UISysFontLabel>("Label").Text = m.m_name;
    changeButtonColor(memberButton, buttonPlayerNameColor, buttonPlayerNameColorPressed);

    UIClickListener.Get(memberButton).onClick += _ => ShowMyPage(cuid);
    // A character found in hilights gets a red greet button, with dark red when pressed; all
    // others get white and grey.
    var isHilight = hilights.Contains(cuid);
    var hilightColor = isHilight ? Color.red : Color.white;
    var hilightColorPressed = isHilight ? new Color(0.7f, 0.0f, 0.0f, 1f) : new Color(0.7f, 0.7f, 0.7f, 1f);

    // あいさつボタン
    allyButton.FindChildAs<UISysFontLabel>("Label").Text = MessageData.Greet;
    changeButtonColor(allyButton, hilightColor, hilightColorPressed);

    // Raises OnClickGreetButton with this row's page data.
    UIClickListener.Get(allyButton).onClick += _ => onClickGreetButton(m);

    // オンライン状態　オンラインになった日時表示
    var isFriendRelation = (relations[cuid].relation == Relation.friendship);

    // An online friend shows only the online text. An offline friend shows the last-online caption
    // and a time-ago string. lastOnlineTime is converted to server time before formatting.
    if (isFriendRelation)
    {
      onlineState.Text = string.Empty;
      lastOnlineTimeLabel.Text = string.Empty;
      if (relations[cuid].isOnline)
      {
        lastOnlineTimeLabel.Text = MessageData.Online;
      }
      else
      {
        onlineState.Text = MessageData.LastOnline;
        var clockSync = MainSystem.Instance.ClockSynchronizer;

        // フレンドリストの登録日時は最終ログイン時刻が表示されます
        lastOnlineTimeLabel.Text = clockSync.ToDisplayStringTimeAgo(clockSync.GetServerTime(relations[cuid].lastOnlineTime));
      }
    }
    else
    {
      // Pending requests show the request caption and how long ago the request was sent.
      onlineState.Text = MessageData.SendingRequest;
      var clockSync = MainSystem.Instance.ClockSynchronizer;
      lastOnlineTimeLabel.Text = clockSync.ToDisplayStringTimeAgo(clockSync.GetServerTime(relations[cuid].requestDate));
    }

    // ゲーム仕様により、 同じ相手に対して、「フレンド申請」「フレンド解除」「フレンド申請を拒否」の3つの状態を持つことができるため、
    // 画面表示はこの状態を画像表示とテキスト切り替えで表現しています。
    switch (relations[cuid].relation)
    {
      // Removing a friend passes Reload as the callback, so the list is fetched again. Relations
      // other than these two cases leave the reject button's text and handler as the prefab has
      // them.
      case Relation.friendship:
        {
          rejectButton.FindChildAs<UISysFontLabel>("Label").Text = MessageData.FriendButton.RemoveFriend;
          UIClickListener.Get(rejectButton.gameObject).onClick = _ => Friend.RemoveFriend(cuid, m.m_name, () => Reload());
          break;
        }
      case Relation.sendingRequest:
        {
          rejectButton.FindChildAs<UISysFontLabel>("Label").Text = MessageData.FriendButton.DeclineRequest;
          // Declines with reason Cancel and then reloads the list.
          UIClickListener.Get(rejectButton.gameObject).onClick = _ => Friend.DeclineFriendRequest(cuid, m.m_name, DeclineFriendRequestReason.Cancel, () => Reload());
          break;
        }
    }
  }

  /// <summary>
  /// Sets the label's colour now and gives the UILabelButton its default, hover and pressed
  /// colours. Hover uses the same colour as default.
  /// </summary>
  private void changeButtonColor(GameObject button, Color defaultLabelColor, Color pressedLabelColor) {
    button.FindChildAs<UISysFontLabel>("Label").color = defaultLabelColor;

    button.GetComponent<UILabelButton>().labelDefaultColor = defaultLabelColor;
    button.GetComponent<UILabelButton>().labelHoverColor = defaultLabelColor;
    button.GetComponent<UILabelButton>().labelPressedColor = pressedLabelColor;
  }

  /// <summary>
  /// Each property calls MessageDataLoader on every read; no string is cached.
  /// </summary>
  private static class MessageData
  {
    private static readonly MessageDataSheetName SYSM = MessageDataSheetNames.SYSM;

    private static readonly MessageDataSheetName SYS2 = MessageDataSheetNames.SYS2;

    // ギルド関連で使うメッセージなので
    private static readonly MessageDataSheetName GILD = MessageDataSheetNames.GILD;

    private static string message(MessageDataSheetName sheet, MessageDataId id)
    {
      return MessageDataLoader.Instance.GetString(sheet, id);
    }

    /// <summary>
    /// Used as a format string with the character's level.
    /// </summary>
    public static string Level          => message(GILD, new MessageDataId(1u, 4u, 1u));

    /// あいさつ
    public static string Greet          => message(SYSM, new MessageDataId(70u, 0u, 5u));
    public static string NoFriend       => message(SYSM, new MessageDataId(110u, 0u, 6u));
    public static string LastOnline     => message(SYSM, new MessageDataId(100u, 1u, 5u));
    public static string Online         => message(SYSM, new MessageDataId(100u, 1u, 6u));
    public static string SendingRequest => message(GILD, new MessageDataId(1u, 4u, 1013u));
    /// <summary>
    /// Used as a format string with the number of accepted friends.
    /// </summary>
    public static string RecentNumber   => message(SYS2, new MessageDataId(17u, 0u, 19u));

    public static class FriendButton
    {
      public static string FriendRequest => message(SYSM, new MessageDataId(70u, 0u, 14u));
      public static string RemoveFriend   => message(SYSM, new MessageDataId(70u, 0u, 15u));
      public static string DeclineRequest => message(SYSM, new MessageDataId(70u, 0u, 16u));
    }
  }
}
