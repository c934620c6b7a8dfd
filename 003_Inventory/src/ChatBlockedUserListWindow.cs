/*
 * Requests the chat blocked-user list from the game server and darkens the screen until the reply
 * arrives. It then fetches profile data for those characters and builds one button per character;
 * a button opens that character's profile page. A character whose profile comes back null gets a
 * reset-blocking request instead of a button, and one caution dialog follows. The close button,
 * Android back and the input blocker all destroy the window.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using Aiming.IteratorTasks;
using Chat;

public class ChatBlockedUserListWindow : MonoBehaviour
{
	[SerializeField]
	private GameObject closeButton = null;
	
	[SerializeField]
	private GameObject blockUserButton = null;
	
	[SerializeField]
	private MypageWindow mypageWindowPrefab = null;
	
	[SerializeField]
	private UIGrid grid = null;
	
	[SerializeField]
	private UISysFontLabel notExistBlockUserLabel = null;

	[SerializeField]
	private GameObject inputBlocker = null;

	void Start()
	{
		UIMixedEventListener.Get(this.closeButton).SetClickOrAndroidback(delegate(GameObject _)
		{
			Destroy(this.gameObject);
		});
	
		UIEventListener.Get(this.inputBlocker).onClick += delegate(GameObject _)
		{
			Destroy(this.gameObject);
		};

		SendChatBlockedUserListRequest();
	}
	
	void SendChatBlockedUserListRequest()
	{
		// The handler is subscribed before the send and removed on the reply, so repeated requests
		// from OpenOtherUserPage never stack handlers.
		CGmClCli.Instance.OnRecvGmsvChatBlockedUserListRequestResult += this.OnRecvGmsvChatBlockedUserListRequestResult;
		CGmClCli.Instance.sendGmsvChatBlockedUserListRequest(new GmsvChatBlockedUserListRequest());
		
		// This is paired with the Pop at the start of the reply handler.
		MainScene.Instance.Darken.Push();
	}
	
	private void OnRecvGmsvChatBlockedUserListRequestResult(GmsvChatBlockedUserListRequestResult param)
	{
		MainScene.Instance.Darken.Pop();
		
		CGmClCli.Instance.OnRecvGmsvChatBlockedUserListRequestResult -= this.OnRecvGmsvChatBlockedUserListRequestResult;
		if (!param.chatBlockedUsers.Any())
		{
			// Buttons from an earlier fill are removed before the empty-list label is shown.
			this.grid.transform.DestroyChildren();
			this.notExistBlockUserLabel.enabled = true;
			return;
		}
		
		this.notExistBlockUserLabel.enabled = false;
		var task = MyPageData.Instance.FetchMypageDataAsync(param.chatBlockedUsers);
		// The profile fetch is awaited on a coroutine runner owned by this component, and its
		// result dictionary is passed to DoRefreshMemberList.
		Task.WhenAllTask(new Task[] { task })
			.OnComplete(delegate(Task x)
		{
			this.DoRefreshMemberList(task.Result);
		})
			.Start(new CoroutineRunner(this));
	}
	
	private void DoRefreshMemberList(Dictionary<CharacterUID, t_MypageData> blockUsers)
	{
		bool notExistChar = false;
		this.grid.transform.DestroyChildren();
		blockUsers.ForEach(delegate(KeyValuePair<CharacterUID, t_MypageData> x)
		{
			if (x.Value == null)
			{
				// The flag is set once per fill, so the caution dialog appears once however many
				// entries were null.
				notExistChar = true;
				CGmClCli.Instance.sendGmsvResetChatBlockingRequest(new GmsvResetChatBlockingRequest()
				{
					blockedCUID = x.Key
				});

				return;
			}
			
			GameObject gameobj = this.blockUserButton.InstantiateAsChildOf(this.grid);
			gameobj.RemovePanel();
			UIImageLabelButton listButton = gameobj.transform.FindChildAs<UIImageLabelButton>("Button");
			listButton.label.Text = x.Value.m_name;
			UIClickListener.Get(listButton.gameObject).onClick += delegate(GameObject _)
			{
				// Each delegate captures its own pair, so every button opens the profile of its
				// own character.
				OpenOtherUserPage(x.Key);
			};
		});
		
		this.grid.Reposition();
		if (!notExistChar)
		{
			return;
		}
		
		var cautionWindow = BasicDialog.Instantiate(300);
		cautionWindow.Setup(
			ChatUseMessage.GetMessage(ChatUseMessage.MessageID.BlockUserNotExistTitle), 
			ChatUseMessage.GetMessage(ChatUseMessage.MessageID.BlockUserNotExistText), 
			ChatUseMessage.GetMessage(ChatUseMessage.MessageID.BlockUserNotExistConfirm), 
			delegate(GameObject go)
		{
			cautionWindow.Close();
		},
			SysFont.Alignment.Center);
	}
	
	private void OpenOtherUserPage(CharacterUID cuid)
	{
		MypageWindow mypage = this.mypageWindowPrefab.InstantiateAsChildOf(MainScene.Instance.Anchor);
		mypage.Parent = this.transform.parent.GetComponent<Window>();
		mypage.transform.localPosition = this.transform.parent.localPosition + (Vector3.back * 100);
		mypage.StartCoroutine(mypage.ShowPageAsync(cuid));
		// The list is requested again after the profile window closes, so it reflects any change
		// made there.
		mypage.AfterCloseEvent += SendChatBlockedUserListRequest;
	}
}
