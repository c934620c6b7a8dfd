/*
 * Sets up a paged member-list window that can greet the members on the current page or open one
 * member's page in place of itself. Awake must run first, since it caches the member panel that
 * GreetToAll and ShowMyPage rely on. MaxPerPage sets both the scroll list's page size and the
 * slice of denotativeCharacterUIDList chosen for greeting.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Garvoria;
using SolteRex;

public class ListWindow : Window {
	private static class MessageData {
		private static readonly MessageDataSheetName GILD = MessageDataSheetNames.GILD;
		private static string message(MessageDataSheetName sheet, MessageDataId id) {
			return MessageDataLoader.Instance.GetString(sheet, id);
		}
		public static string GreetAll { get { return message(GILD, new MessageDataId(0, 4, 20)); } }
	}

	[SerializeField]
	protected GameObject memberPrefab;

	[SerializeField]
	protected GameObject mypageWindowPrefab;

	public int MaxPerPage = 10;

	protected MyPageData _mypageData;
	protected UIPanel memberPanel;
    protected List<CharacterUID> denotativeCharacterUIDList = new List<CharacterUID>();

	/// <summary>
	/// Copies MaxPerPage to the scroll list so its paging matches the slice GreetToAll takes.
	/// </summary>
	protected virtual void Awake() {
		_mypageData = MyPageData.Instance;
		memberPanel = this.FindChildAs<UIPanel>("MemberPanel");

		UIPageScrollList slist = memberPanel.FindChildAs<UIPageScrollList>("PageScrollList");
		if (slist != null) {
			slist.MaxPerPage = MaxPerPage;
		}

		var greetToAllButton = this.FindChildObject("GreetToAllButton");
		greetToAllButton.FindChildAs<UISysFontLabel>("Label").Text = MessageData.GreetAll;
		GuildPageBaseUI gPageUI = GetComponentInChildren<GuildPageBaseUI>();
		gPageUI.onCloseButton += () => Close(null);
		gPageUI.setGuildName(string.Empty);
	}

	protected void GreetToAll(IEnumerable<t_MypageData> member) {
		var mypagePrefab = mypageWindowPrefab.GetComponent<MypageWindow>();
		var dialog = mypagePrefab.SendAllGreetingDialogPrefab;

		var slist = memberPanel.FindChildAs<UIPageScrollList>("PageScrollList");
		// CurrentPage is treated as 1-based, with 0 mapped to the first page; CurrentPage 3 with
		// MaxPerPage 10 gives localPageNum 2, which skips 20 UIDs and takes the next 10.
		var localPageNum = (slist.CurrentPage != 0) ? slist.CurrentPage - 1 : 0;
		var targetsCUID = denotativeCharacterUIDList.Skip(localPageNum * MaxPerPage).Take(MaxPerPage);
		var targetMembers = member
			.Where(x => targetsCUID.Contains(x.m_cuid));
		var text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(110, 1, 2));
		dialog.InstantiateShowAsync(gameObject, targetMembers, text).Start(new CoroutineRunner(MainScene.Instance));
	}

	protected void ShowMyPage(CharacterUID uid) {
		var window = mypageWindowPrefab.InstantiateAsChildOf(transform.parent.gameObject);
		window.transform.localPosition += new Vector3(0, 0, -10);
		var page = window.GetComponent<MypageWindow>();
		page.StartCoroutine(page.ShowPageAsync(uid));
		// Close is given the new page after its load coroutine has started.
		Close(page);
	}
}
