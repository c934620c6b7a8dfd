/*
 * Shows the rooms open for one dungeon group and lets the player refresh them, filter by
 * difficulty, create a room, auto-join or open a detail web page. The two SetDungeonData overloads
 * pick the mode: a group starts a server room-list request, while a pass number plus one room
 * shows only that room and disables the list controls. Awake wires the button clicks and
 * subscribes to the client's reply events, and OnDestroy removes those subscriptions again.
 * Requests push the shared darken overlay, and their reply handlers pop it after rebuilding the
 * grid items from the reply.
 */
using UnityEngine;
using SolteRex;
using System;
using System.Linq;


public class DungeonRoomList : Window
{
	[SerializeField]
	private UISysFontLabel dungeonName;
	[SerializeField]
	private GameObject detailButton;
	[SerializeField]
	private GameObject autoJoinButton;
	[SerializeField]
	private GameObject roomCreateButton;
	[SerializeField]
	private GameObject difficultyButton;
	[SerializeField]
	private GameObject refleshButton;
	[SerializeField]
	private UIGrid grid;
    [SerializeField]
    private GameObject CloseButton;
    [SerializeField]
    private SuspendForLoadScreen waiter;
	[SerializeField]
	private UISysFontLabel noRoomMsg;
	[SerializeField]
	private WebWindow webWindowPrefab;
	[SerializeField]
	private DungeonRoomListItem listItemPrefab;
	[SerializeField]
	private RoomCreateWindow roomCreateWindowPrefab;
	[SerializeField]
	private SelectDifficulty selectDifficultyPrefab;

	private DungeonList.Group dungeonSrc;
	private DungeonRewardItemInfo[] rewardItemInfo;
	/// <summary>
	/// Starts at ALL and is sent with both the room-list and the auto-join requests, so it filters
	/// both.
	/// </summary>
	private e_DungeonRoomListDifficulty selectedDifficulty = e_DungeonRoomListDifficulty.ALL;
    private UIAPRecovery apRecovery;
	/// <summary>
	/// 9999 is the initial value; isSetPassNumber compares against it, and RefreshRoomList uses
	/// that result to choose between a pass-number lookup and a group listing.
	/// </summary>
	private MatchingPassNumber passNumber = new MatchingPassNumber(9999);
	private DarkenStack darken;
	private UISysFontLabel difficultyLabel;
	private DungeonList dungeonList;


	/// <summary>
	/// Returns true once passNumber differs from a fresh MatchingPassNumber(9999), as judged by
	/// that type's != operator.
	/// </summary>
	public bool isSetPassNumber()
	{
		return new MatchingPassNumber(9999) != passNumber;
	}

	/// <summary>
	/// Group mode: stores the group, its rewards and the owning DungeonList, disables the controls
	/// that have nothing to act on, then loads the list from the server.
	/// </summary>
	public void SetDungeonData(DungeonList.Group src, DungeonList window, DungeonRewardItemInfo[] reward)
	{
		dungeonSrc = src;
		rewardItemInfo = reward;
		dungeonList = window;
		dungeonName.Text = src.name;

		// With exactly one dungeon in the group there is no difficulty to choose between.
		if(dungeonSrc.dungeons.Count == 1)
		{
			difficultyButton.GetComponentInChildren<UIImageButton>().isEnabled = false;
		}

		if(dungeonSrc.infoUrl == string.Empty)
		{
			detailButton.GetComponentInChildren<UIImageButton>().isEnabled = false;
		}

		RefreshRoomList();
	}

	/// <summary>
	/// Pass-number mode: auto-join, create, difficulty and refresh are all disabled, and the single
	/// room is shown straight from roomInfo without a server request.
	/// </summary>
	public void SetDungeonData(uint pass,DungeonRoomInfo roomInfo, DungeonList window)
	{
		autoJoinButton.GetComponentInChildren<UIImageButton>().isEnabled = false;
		roomCreateButton.GetComponentInChildren<UIImageButton>().isEnabled = false;
		difficultyButton.GetComponentInChildren<UIImageButton>().isEnabled = false;
		refleshButton.GetComponentInChildren<UIImageButton>().isEnabled = false;
		
		if(dungeonSrc.infoUrl == string.Empty)
		{
			detailButton.GetComponentInChildren<UIImageButton>().isEnabled = false;
		}
		
		// Setting a value other than 9999 makes isSetPassNumber true, so later refreshes look the
		// room up by this pass number.
		passNumber = new MatchingPassNumber(pass);
		GameObject obj = listItemPrefab.gameObject.InstantiateAsChildOf(grid);
		DungeonRoomListItem item = obj.GetComponent<DungeonRoomListItem>();
		item.SetData(roomInfo,passNumber,this);

		dungeonList = window;
		// The title comes from the loaded area map data for the room's dungeonID rather than from
		// a group.
		dungeonName.Text = AreaMapDataLoader.Instance.Dungeons[roomInfo.dungeonID].Name;
	}

	public UIMixedEventListener CloseButtonListener { get; private set; }
	private void OnClick_CloseButton(GameObject go)
	{
		CloseWidows();
	}
	
	/// <summary>
	/// The null checks only log and do not return, so setup continues past a missing reference.
	/// </summary>
	void Awake()
	{
		if(null == dungeonName)
		{
			Debug.LogError("dungeonName is null");
		}

		if(null == detailButton)
		{
			Debug.LogError("detailButton is null");
		}

		if(null == autoJoinButton)
		{
			Debug.LogError("autoJoinButton is null");
		}

		if(null == grid)
		{
			Debug.LogError("table is null");
		}

		if(null == roomCreateButton)
		{
			Debug.LogError("roomCreateButton is null");
		}

		if(null == difficultyButton)
		{
			Debug.LogError("difficulty is null");
		}

		if(null == refleshButton)
		{
			Debug.LogError("reflesh is null");
		}

		if(null == noRoomMsg)
		{
			Debug.LogError("noRoomMsg is null");
		}

        CloseButtonListener = UIMixedEventListener.Get(CloseButton.gameObject);
        CloseButtonListener.SetClickOrAndroidback(OnClick_CloseButton);

		// Clicks are registered on each button's child named "Sprite", so that child must exist in
		// the prefab.
		UIClickListener.Get(detailButton.transform.FindChild("Sprite").gameObject).onClick += delegate(GameObject gameObject) {
			OpenWebView(dungeonSrc.infoUrl);
		};

		UIClickListener.Get(refleshButton.transform.FindChild("Sprite").gameObject).onClick += delegate(GameObject gameObject) {
			RefreshRoomList();
		};

		UIClickListener.Get(roomCreateButton.transform.FindChild("Sprite").gameObject).onClick += delegate(GameObject gameObject) {
			OpenRoomCreateWindow();
		};

		UIClickListener.Get(difficultyButton.transform.FindChild("Sprite").gameObject).onClick += delegate(GameObject gameObject) {
			OpenSelectDifficulty();
		};
		
		UIClickListener.Get(autoJoinButton.transform.FindChild("Sprite").gameObject).onClick += delegate(GameObject gameObject) {
			AutoJoin();
		};

		noRoomMsg.enabled = false;

        darken = MainScene.Instance.Darken;

        // These handlers stay subscribed for the window's lifetime and are removed in OnDestroy;
        // the pass-number reply handler is instead added per request in RefreshRoomList.
        CGmClCli.Instance.OnRecvGmsvStaminaNotify += RecvGmsvStaminaNotify;
        CGmClCli.Instance.OnRecvGmsvReplyDungeonRoomList += RecvDungeonRoomList;
		CGmClCli.Instance.OnRecvGmsvReplyDungeonRoomAutoSelectEntry += RecvDungeonRoomAutoJoin;

		SetButtonName();
	}
	
	private void SetButtonName()
	{
		detailButton.GetComponentInChildren<UISysFontLabel>().Text = DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.DetailButton);
		autoJoinButton.GetComponentInChildren<UISysFontLabel>().Text = DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.AutoJoinButton);
		roomCreateButton.GetComponentInChildren<UISysFontLabel>().Text = DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CreateRoomButton);
		difficultyLabel = difficultyButton.GetComponentInChildren<UISysFontLabel>();
		difficultyLabel.Text = DecideDifficultyButtonName();
		refleshButton.GetComponentInChildren<UISysFontLabel>().Text = DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.RefleshButton);
	}
	
	private string DecideDifficultyButtonName()
	{
		// With a difficulty chosen the label is the difficulty format filled with its name; with
		// ALL the plain message for that value is used.
		return selectedDifficulty != e_DungeonRoomListDifficulty.ALL ?
			string.Format(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.Difficulty),DungeonRoomMessageId.GetMessage(selectedDifficulty)) :
			DungeonRoomMessageId.GetMessage(selectedDifficulty);
	}

    private void RecvGmsvStaminaNotify(GmsvStaminaNotify Param)
    {
        if (apRecovery != null)
        {
            apRecovery.waitUpdatingStamina = false;
        }
    }

    protected override void OnDestroy()
    {
        CGmClCli.Instance.OnRecvGmsvStaminaNotify -= RecvGmsvStaminaNotify;
        CGmClCli.Instance.OnRecvGmsvReplyDungeonRoomList -= RecvDungeonRoomList;
        CGmClCli.Instance.OnRecvGmsvReplyDungeonRoomAutoSelectEntry -= RecvDungeonRoomAutoJoin;
    }

	void OpenWebView(string uri)
	{
		Debug.Log(string.Format("open url : {0}", uri));
		
		if (string.Empty == uri)
		{
			return;
		}

		WebWindow Window = webWindowPrefab.InstantiateAsChildOf(MainScene.Instance.Anchor);
		Window.Uri = uri;
		Window.Title = DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.WebWindowTitle);
		Window.transform.localPosition = new Vector3(0.0f, 0.0f, -310.0f);
	}
	
	/// <summary>
	/// Asks the owning DungeonList to request room counts again, then closes the window found under
	/// the anchor by its instantiated name.
	/// </summary>
	public void CloseWidows()
	{
		dungeonList.RequestDungeonRoomCount();
		DungeonRoomList devMenu = MainScene.Instance.Anchor.FindChildAs<DungeonRoomList>("DungeonRoomListWindow(Clone)");
		if(null != devMenu) 
		{
			devMenu.Close();
		}
	}

	public void RefreshRoomList()
	{
		// In pass-number mode the refresh looks up only that room; the grid is cleared later, in
		// RecvPassNumber.
		if(isSetPassNumber())
		{
			darken.Push();
			// The handler is added just before sending and removed again in RecvPassNumber, so it
			// is active only while a reply is awaited.
			CGmClCli.Instance.OnRecvGmsvReplyDungeonRoomPassNumber += RecvPassNumber;
			CGmClCli.Instance.sendGmsvRequestDungeonRoomPassNumber(new GmsvRequestDungeonRoomPassNumber(){passnumber = new MatchingPassNumber(passNumber.Value)});
			return;	
		}

		// A null group id returns before the darken push, so no Pop is then expected.
		if(dungeonSrc.groupId == null)
		{
			return;
		}

		// Old items are removed and the no-room message hidden before the request, so the grid
		// stays empty until RecvDungeonRoomList fills it.
		grid.transform.DestroyChildren();
		grid.Reposition();
		noRoomMsg.enabled = false;
		darken.Push();
		if(null != CGmClCli.Instance)
		{
			GmsvRequestDungeonRoomList param;
			param = new GmsvRequestDungeonRoomList();
			param.dgid = dungeonSrc.groupId;
			param.difficulty = selectedDifficulty;
			CGmClCli.Instance.sendGmsvRequestDungeonRoomList(param);
		}
	}
	
	/// <summary>
	/// Rebuilds the grid with the one room on SUCCESS; any other result closes the window through
	/// CloseWidows. In both cases it unsubscribes itself and pops the darken pushed by
	/// RefreshRoomList.
	/// </summary>
	private void RecvPassNumber(GmsvReplyDungeonRoomPassNumber param)
	{
		grid.transform.DestroyChildren();
		grid.Reposition();
		noRoomMsg.enabled = false;

		if(param.result == e_ReplyPassNumberDungeonRoom.SUCCESS)
		{
			GameObject obj = listItemPrefab.gameObject.InstantiateAsChildOf(grid);
			DungeonRoomListItem item = obj.GetComponent<DungeonRoomListItem>();
			item.SetData(param.roomInfo,passNumber,this);
			grid.Reposition();
		}
		else
		{
			CloseWidows();
		}
		
		CGmClCli.Instance.OnRecvGmsvReplyDungeonRoomPassNumber -= RecvPassNumber;
		darken.Pop();
	}

	private void RecvDungeonRoomList(GmsvReplyDungeonRoomList param)
	{
		// An array of structs lets each element's fields be assigned in place; the difficulty is
		// looked up from the room's dungeonID so it can serve as a sort key.
		var arrayRoomInfo = new DungeonRoomInfoForSort[param.roomInfo.Length];
		for(int i=0; i<param.roomInfo.Length; ++i)
		{
			arrayRoomInfo[i].index = i;
			arrayRoomInfo[i].info = param.roomInfo[i];
			arrayRoomInfo[i].difficulty = AreaMapDataLoader.Instance.Dungeons[param.roomInfo[i].dungeonID].Difficulty;
		}
		
		// Sorts by difficulty, then member count, both descending, with the reply index as the
		// last key. For example, two rooms of equal difficulty with 1 and 3 members appear with
		// the 3-member room first, and rooms equal on both keys keep their reply order.
		var query = 
			from roomInfo in arrayRoomInfo
			orderby roomInfo.difficulty descending,roomInfo.info.members.Length descending ,roomInfo.index
			select roomInfo;
		// At most 30 rooms are shown; with 45 in the reply, only the first 30 after sorting get
		// items.
		var join = query.Take(30);

		foreach(var roomInfo in join)
		{
			GameObject obj = listItemPrefab.gameObject.InstantiateAsChildOf(grid);
			DungeonRoomListItem item = obj.GetComponent<DungeonRoomListItem>();
			item.SetData(roomInfo.info,passNumber,this);
		}

		grid.Reposition();
		darken.Pop();
		
		// This tests the reply's full count, so the message appears only when the server returned
		// no rooms at all.
		if(param.roomInfo.Length == 0)
		{
			noRoomMsg.enabled = true;
		}
	}

	/// <summary>
	/// Pairs a room with its position in the reply and its difficulty, so the sort can order by
	/// these fields.
	/// </summary>
	private struct DungeonRoomInfoForSort
	{
		public int index;
		public DungeonRoomInfo info;
		public e_DungeonDifficulty difficulty;
	}

	private void OpenRoomCreateWindow()
	{
		// Created under the same parent as this window and shifted by -400 on z from this window's
		// position; OpenSelectDifficulty places its window the same way.
		RoomCreateWindow window = roomCreateWindowPrefab.InstantiateAsChildOf(transform.parent) as RoomCreateWindow;
		window.transform.localPosition = gameObject.transform.position + new Vector3(0.0f,0.0f,-400.0f);
		window.SetData(dungeonSrc,dungeonList,rewardItemInfo);
	}
	private void OpenSelectDifficulty()
	{
		SelectDifficulty window = selectDifficultyPrefab.InstantiateAsChildOf(transform.parent) as SelectDifficulty;
		window.transform.localPosition = gameObject.transform.position + new Vector3(0.0f,0.0f,-400.0f);
		window.SetDifficutyItem(dungeonSrc,this,selectedDifficulty);
	}

	/// <summary>
	/// Updates the button label for the new filter and reloads the list with it.
	/// </summary>
	public void SetDifficulty(e_DungeonRoomListDifficulty eDifficulty)
	{
		selectedDifficulty = eDifficulty;
		difficultyLabel.Text = DecideDifficultyButtonName();
		RefreshRoomList();
	}
	/// <summary>
	/// Asks the server to pick a room in this group at the selected difficulty; the darken pushed
	/// here is popped in RecvDungeonRoomAutoJoin.
	/// </summary>
	private void AutoJoin()
	{
		MainScene.Instance.Darken.Push();
		GmsvRequestDungeonRoomAutoSelectEntry param;
		param = new GmsvRequestDungeonRoomAutoSelectEntry();
		param.dungeonGroupID = dungeonSrc.groupId;
		param.difficulty = selectedDifficulty;
		CGmClCli.Instance.sendGmsvRequestDungeonRoomAutoSelectEntry(param);
	}
	
	private void RecvDungeonRoomAutoJoin(GmsvReplyDungeonRoomAutoSelectEntry param) 
	{
		// SUCCESS shows nothing here, each listed failure shows a caution dialog, and any result
		// not listed falls through silently; the darken is popped in every case.
		switch (param.result)
		{
		case e_ReplyEntryDungeonRoom.SUCCESS:
			break;
		case e_ReplyEntryDungeonRoom.ROOM_UNAVAILABLE:
		case e_ReplyEntryDungeonRoom.WRONG_PARAMETER:
			CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.NoExistRoom));
			break;
		case e_ReplyEntryDungeonRoom.ERROR_NOT_ROOM:
			CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.NoExistRoomError));
			break;
		case e_ReplyEntryDungeonRoom.ERROR_DISAGREEMENT_PASSNUMBER:
			CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.NoMatchPasswordError));
			break;
		case e_ReplyEntryDungeonRoom.CLOSING_TAILSKIP:
		case e_ReplyEntryDungeonRoom.OPENING_TAILSKIP:
			CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.UnqualifiedJoinError));
			break;
		case e_ReplyEntryDungeonRoom.ENTRY_OVER_FOR_DUNGEON:
			CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.FillRoomError));
			break;
		case e_ReplyEntryDungeonRoom.DIRTY_DATA:
		case e_ReplyEntryDungeonRoom.HAVE_NOT_AUTHORITY:
		case e_ReplyEntryDungeonRoom.ERROR_UNKNOWN:
			CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.UnknownError));
			break;
		}
		MainScene.Instance.Darken.Pop();
	}

	/// <summary>
	/// Shows a caution dialog with one OK button; pressing it closes the dialog and refreshes the
	/// room list, so the player sees the current rooms after a failed join.
	/// </summary>
	private void CreateBasicDialog(string body)
	{
		BasicDialog dialog = BasicDialog.Instantiate (510.0f);
		dialog.Setup (DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CaptionCaution), body, DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.ButtonOk),delegate(GameObject caller)
		              {
			dialog.Close();
			RefreshRoomList();
		}, SysFont.Alignment.LEFT);
	}
}
