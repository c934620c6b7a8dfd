/*
 * Builds a guild invitation page and routes the player from it to other windows. Awake checks the
 * serialized references, finds the "GuildPageBase" child, sets its title and close handler, and
 * starts an asynchronous load of the guild cache that later fills in the guild name. The
 * navigation handlers place a new window under this object's parent at this page's depth, then
 * destroy this page. Assent and reject both open a yes/no dialog. CheckSameGuildPlayers and its
 * receive handler pass results through shared fields, so IsSameGuild must wait until that check
 * has finished.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;
using Aiming.IteratorTasks;

public class GuildInvitationMessage : MonoBehaviour
{
	 [SerializeField]
	 private GameObject invitationMessageOnePrefab;

	 [SerializeField]
	 private GameObject mypageWindowPrefab;

	 [SerializeField]
	 private GameObject guildDetailPrefab;

     [SerializeField]
     private GameObject guildMemberWindowPrefab;

	 [SerializeField]
	 private UISysFontLabel noDataLabel;

	 [SerializeField]
	 private UIPageScrollList pagescroll;

	 private GameObject background;
	 private GuildCache cache;
	 /// <summary>
	 /// Static, so every instance of this page reads and writes the same flag while a same-guild
	 /// check is pending.
	 /// </summary>
	 private static bool waitToCheckSameGuild;
	 private List<CharacterUID> sameGuildPlayers;

	 /// <summary>
	 /// Lookups pass a bare message value, which relies on an implicit conversion to the wrapper
	 /// key type.
	 /// </summary>
	 private static readonly Dictionary<ValueWrapper<message>, MessageDataId> messageIds = new Dictionary<ValueWrapper<message>, MessageDataId>()
	 {
		{ new ValueWrapper<message>(message.PageName), new MessageDataId(1, 4, 801) },
		{ new ValueWrapper<message>(message.NoData), new MessageDataId(1, 4, 804) },
		{ new ValueWrapper<message>(message.WindowTitle), new MessageDataId(0, 4, 5) },
		{ new ValueWrapper<message>(message.AssentCheck), new MessageDataId(1, 4, 1108) },
		{ new ValueWrapper<message>(message.RejectCheck), new MessageDataId(1, 4, 1109) },
		{ new ValueWrapper<message>(message.AssentOk), new MessageDataId(1, 4, 1110) },
		{ new ValueWrapper<message>(message.RejectOk), new MessageDataId(1, 4, 1111) },
		{ new ValueWrapper<message>(message.BlackListError_ToBlackList), new MessageDataId(1, 4, 1128) },
		{ new ValueWrapper<message>(message.BlackListError_FromBlackList), new MessageDataId(1, 4, 1127) },
	 };

	 private void Awake()
	 {
	 	if (null == invitationMessageOnePrefab) Debug.LogError("invitationMessageOnePrefab is null");
	 	if (null == noDataLabel) Debug.LogError("noDataLabel is null");
	 	if (null == guildDetailPrefab) Debug.LogError("guildDetailPrefab is null");
	 	if (null == pagescroll) Debug.LogError("pagescroll is null");
        if (null == mypageWindowPrefab) Debug.LogError("mypageWindowPrefab is null");

        // Awake depends on this child existing and carrying GuildPageBaseUI; otherwise the next
        // lines fail.
        background = base.gameObject.FindChildObject("GuildPageBase");
        var ui = background.GetComponent<GuildPageBaseUI>();
        ui.setPageName(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.PageName]));
        ui.onCloseButton += close;
		// The load runs on this component's coroutines, so cache stays null until OnComplete
		// fires; code that reads cache assumes the load has finished.
		GuildCache.Load(false)
		.OnComplete(x => {
			cache = x.Result;
	        ui.setGuildName(cache.guildData.guildName);
		})
		.Start(new CoroutineRunner(this));

		pagescroll.OnChangedPage += (x) => goChangePage();

		// The list and the no-data label both start hidden.
		NGUITools.SetActive(noDataLabel.		      gameObject, false);
		NGUITools.SetActive(    pagescroll.	          gameObject, false);
	 }
	
	 private void OnDestroy()
	 {
	   if (CGmClCli.Instance != null)
	   {
	   }
	 }

	 /// <summary>
	 /// Sends the player list to the server, then yields null each frame until
	 /// ReceiveResultOfSameGuildPlayers clears the flag. The caller must drive this iterator to
	 /// completion before using IsSameGuild.
	 /// </summary>
	 private IEnumerator<IEnumerable<CharacterUID>> CheckSameGuildPlayers(IEnumerable<CharacterUID> list)
	 {
	 	waitToCheckSameGuild = true;
	 	CGmClCli.Instance.OnRecvGmsvResultOfSameGuildPlayers += ReceiveResultOfSameGuildPlayers;
	 	CGmClCli.Instance.sendGmsvRequestToCheckSameGuildForPlayers(
	 		new GmsvRequestToCheckSameGuildForPlayers { players = list.ToArray() });
	 	while (waitToCheckSameGuild) yield return null;
	 }

	 private void ReceiveResultOfSameGuildPlayers(GmsvResultOfSameGuildPlayers param)
	 {
	 	// Unsubscribes first so that a single request is handled only once, even if further
	 	// results arrive.
	 	CGmClCli.Instance.OnRecvGmsvResultOfSameGuildPlayers -= ReceiveResultOfSameGuildPlayers;
	 	// Replaces any earlier result; it does not merge with it.
	 	sameGuildPlayers = param.players.ToList();
	 	waitToCheckSameGuild = false;
	 }

	 /// <summary>
	 /// Linear search. It needs sameGuildPlayers to be set by a completed check.
	 /// </summary>
	 private bool IsSameGuild(CharacterUID cuid)
	 {
	 	return sameGuildPlayers.Any(x => x == cuid);
	 }

	 private void goGuildMemberList(GuildID guildUID)
	 {
		 // Only the player's own guild, as read from the loaded cache, opens the member window.
		 if(guildUID != cache.guildData.guildUID) return;
		 var parentWindow = gameObject.transform.parent.gameObject;
		 var okbtn = NGUITools.AddChild(parentWindow,   guildMemberWindowPrefab);
	 	 // Adds this page's local z so the new window stacks at the same depth as this page.
	 	 okbtn.transform.localPosition += new Vector3(0f, 0f, base.transform.localPosition.z);
	 	 close();
	 }
	 
	 private void goGuildDetail(GuildID guildUID)
	 {
	 	var parentWindow = gameObject.transform.parent.gameObject;
	 	if (null == parentWindow) return;
	 	// The detail window gets a callback that closes this page.
	 	var creator = new GuildDetailCreator(
	 		guildDetailPrefab.GetComponent<GuildDetail>(),
	 		(x)=>{close();},
	 		parentWindow,
	 		new Vector3(0, 0, base.transform.localPosition.z)
	 	);
	 	creator.ShowGuildDetail(guildUID);
	 }
	
	 private void goPlayerPage(CharacterUID uid)
	 {
	 	var wnd = this.mypageWindowPrefab.InstantiateAsChildOf(gameObject.transform.parent.gameObject);
	 	wnd.transform.localPosition += new Vector3(0f, 0f, base.transform.localPosition.z);

		var ctrl = wnd.GetComponent<MypageWindow>();
        // The coroutine runs on the new window's own component, so it keeps running after close()
        // destroys this page.
        ctrl.StartCoroutine(ctrl.ShowPageAsync(uid));

	 	close();
	 }

	 private void goChangePage()
	 {
	 }

	 private void close()
	 {
	    // Unity runs both destroys at the end of the frame, so the code after them in the caller
	    // still runs.
	    Destroy(this);
	    Destroy(base.gameObject);
	 }

	 // 同意する
	 private void goAssent(GuildID guildUID, string fromInvitationName)
	 {
	 	messageDialogWindow(guildUID, fromInvitationName, isAssent:true);
	 }

	 // 同意しない
	 private void goReject(GuildID guildUID, string fromInvitationName)
	 {
	 	messageDialogWindow(guildUID, fromInvitationName, isAssent:false);
	 }

	// 同意するかしないかの確認ウィンドウを出す
	private void messageDialogWindow(GuildID guildUID, string fromInvitationName, bool isAssent){
		// 紐付け
		var anchor = NGUITools.AddChild(base.gameObject);
		// A named child placed at local z -300 under this page.
		anchor.gameObject.name = "DialogAnchor";
		anchor.transform.localPosition = Vector3.back * 300f;

		// 設定の作成
		var p = new CommonWindow.BasicDialogCreateParam
		{
			parent = base.gameObject,
			offsetZ = -100f,
			title = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.WindowTitle]),
			mainText = string.Format(
				(isAssent)?
				MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.AssentCheck]):
				MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.RejectCheck]), fromInvitationName),
			buttons = new[]
			{
				new CommonWindow.ButtonCreateParam
				{
	                // The button labels come from the SYSM sheet, while the title and body come
	                // from GILD. The body formats the AssentCheck or RejectCheck template, picked
	                // by isAssent, with fromInvitationName as {0}.
	                text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 0, 0)), // はい
					onButtonClicked = (w) => w.CloseDestroyDialogBackground(),
				},
				new CommonWindow.ButtonCreateParam
				{
	                text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 0, 1)), // いいえ
					onButtonClicked = (w) => w.CloseDestroyDialogBackground(),
				},
			}.ToList(),
		};

		// ポップアップウィンドウ生成
		CommonWindow.CreateAsync(p)
			.Start(new CoroutineRunner(this));
	}

    /// <summary>
    /// Keys for messageIds. Each value maps to one text entry in the GILD message sheet.
    /// </summary>
    private enum message
    {
        PageName,
        NoData,
        WindowTitle,
        AssentCheck,
        RejectCheck,
        AssentOk,
        RejectOk,
        BlackListError_ToBlackList,
        BlackListError_FromBlackList,
    }
}
