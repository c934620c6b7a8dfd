/*
 * Shows the chat messages of the current group in one of two UI layouts, adds new messages as they
 * arrive, and lets the player type, switch group and open related windows. The current group and
 * window size are kept on ChatSystem, so it must be assigned before Start. CreateChatMessage puts
 * message objects into mChatLogList with the newest at index 0, and AdjustMessagePositions lays
 * them out by line count. Changes of group, size or sort setting go through
 * UpdateChatSortDirection or DoRefreshChatWindow, which rebuild the list from the logs stored in
 * ChatSystem.MessageManager.
 */
using System;
using System.Text;
using SolteRex;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Chat
{
	/// <summary>
	/// チャットのWindow
	/// </summary>
	public class ChatWindow : Window {

		public enum WindowSize {
			Normal,     //通常サイズ
			Large,      //大きいサイズ
		}

		[SerializeField] private ChatWindowUI normalWindowUI; //通常サイズのUI
		[SerializeField] private ChatWindowUI largeWindowUI;  //大きいサイズのUI

		public ChatSystem ChatSystem { private get; set; }

		[SerializeField] private UISysFontInput inputField;                         //メッセージ欄
		[SerializeField] private SendFixedPhraseWindow fixedPhraseWindowPrefab;     //定型文ウィンドウのプレハブ
		[SerializeField] private GameObject chatMessagePrefab;                      //チャットメッセージのプレハブ
		[SerializeField] private MypageWindow mypageWindowPrefab;                   //マイページウィンドウのプレハブ
		[SerializeField] private ItemDetailWindow itemDetailWindowPrefab;           //装備詳細ウィンドウのプレハブ

		[SerializeField] private BoxCollider keyboardCloser;   //キーボードを閉じるための透明ボタン

		[SerializeField] private float lineSpace;  //会話と会話の間隔

		/// <summary>
		/// Display objects in list order; index 0 is the newest, and AddChatMessage trims from the
		/// end.
		/// </summary>
		private List<GameObject> mChatLogList = new List<GameObject>();  //全てのメッセージのリスト
		/// <summary>
		/// Read from ChatSettingDataManager by UpdateChatSortDirection; it selects which layout
		/// branch AdjustMessagePositions uses.
		/// </summary>
		private bool mSortUpper = true; //上側に新規メッセージを追加するかどうか

		private bool mIsInputable;
		private ChatGroup mCurrentChatGroup;
		private IEnumerator mCoroutine;

		private const float CHAT_SYSTEM_ADJUST_Z = 10f;
		private static readonly MessageDataId AREA_BUTTON_MESSAGE_ID = new MessageDataId(61,0,3);
		private static readonly MessageDataId GUILD_BUTTON_MESSAGE_ID = new MessageDataId(61,0,4);
		private static readonly Vector3 SCROLL_LIST_ORIGINAL_POSITION = Vector3.back * 5;
		/// <summary>
		/// These clip ranges are restored on every refresh; the z component is the width that
		/// MaxMessageWidth derives from.
		/// </summary>
		private static readonly Vector4 SCROLL_LIST_CLIP_RANGE = new Vector4(-8, -12, 336 ,96);
		private static readonly Vector4 SCROLL_LIST_CLIP_RANGE_LARGE = new Vector4(-8, -30, 808, 340);
		private const float MESSAGE_SIDE_MARGIN = 10f;
		private string mAreaButtonLabel;
		private string mGuildButtonLabel;
		private string mChannelButtonLabel;

		/// <summary>
		/// Stored on ChatSystem rather than on this window, so reading it requires ChatSystem to be
		/// set.
		/// </summary>
		public ChatGroup CurrentChatGroup
		{
			get
			{
				return ChatSystem.CurrentChatGroup;
			}
			private set
			{
				ChatSystem.CurrentChatGroup = value;
			}
		}
		public WindowSize CurrentWindowSize
		{
			get
			{
				return ChatSystem.CurrentWindowSize;
			}
			private set
			{
				ChatSystem.CurrentWindowSize = value;
			}
		}
		private ChatWindowUI CurrentWindowUI{get{return CurrentWindowSize==WindowSize.Normal ? normalWindowUI : largeWindowUI;}}
		/// <summary>
		/// Example: the normal clip width 336 gives 326, and the large width 808 gives 798.
		/// </summary>
		private float MaxMessageWidth{get{return CurrentWindowUI.draggablePanel.panel.clipRange.z - MESSAGE_SIDE_MARGIN;}}
		private Vector4 ClipRange
		{
			get{return CurrentWindowUI.draggablePanel.panel.clipRange;}
			set{CurrentWindowUI.draggablePanel.panel.clipRange = value;}
		}
		/// <summary>
		/// Example: a window local z of -100 gives (0, 0, -150), 50 units further along -z than
		/// this window.
		/// </summary>
		private Vector3 OtherWindowPosition {get{
				Vector3 pos = Vector3.back * 50f;
				pos.z += transform.localPosition.z;
				return pos;
			}}
		/// <summary>
		/// Does nothing when the size is unchanged, so repeated clicks do not trigger a rebuild.
		/// </summary>
		private void ResizeWindow(WindowSize size)
		{
			if(CurrentWindowSize != size)
			{
				CurrentWindowSize = size;
				ResetWindow();
			}
		}
		/// <summary>
		/// UpdateChatSortDirection also rebuilds the message list for the newly active UI; after
		/// that, ChatSystem repositions its windows.
		/// </summary>
		public void ResetWindow()
		{
			normalWindowUI.gameObject.SetActive(CurrentWindowSize == WindowSize.Normal);
			largeWindowUI.gameObject.SetActive(CurrentWindowSize != WindowSize.Normal);
			UpdateChatSortDirection();
			ChatSystem.AdjustPositions();
		}
		private void Start()
		{
			mIsInputable = false;
			//画面サイズ変更ボタン
			UIClickListener.Get(normalWindowUI.resizeButton).onClick += (handled) =>
			{
				ResizeWindow(WindowSize.Large);
			};
			// Android back on the normal-size button toggles the chat window only while a dungeon
			// result, first reward or revival window is under the main anchor; otherwise it does
			// nothing.
			UIMixedEventListener.Get(normalWindowUI.resizeButton).SetAndroidback(handled =>
			{
				if (MainScene.Instance.Anchor.GetComponentInChildren<DungeonResultWindow.DungeonResultWindowBase>() != null
					|| MainScene.Instance.Anchor.GetComponentInChildren<FirstRewardWindow>() != null
					|| MainScene.Instance.Anchor.GetComponentInChildren<RevivalWindow>() != null)
				{
					ChatSystem.OpenOrCloseChatWindow();
				}
			});

			UIMixedEventListener.Get(largeWindowUI.resizeButton).SetClickOrAndroidback(handled =>
			{
				ResizeWindow(WindowSize.Normal);
			});
			//文字数制限
			inputField.maxChars = CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.CHAT_MESSAGE_LENGTH_MAXIMUM);
			inputField.validator += inputField.validator = delegate(string text, char next) {
				return (text.Length <= inputField.maxChars + 1 ? next : '\0');
            };
			//チャット欄に入力後、決定を押して送信
			UIEventListener.Get(inputField.gameObject).onSubmit += OnCommit;
			inputField.transform.localPosition = new Vector3(10000f, 10000f, 0f);
			//会話開始ボタン
			UIClickListener.Get(normalWindowUI.openEditChatButton.gameObject).onClick += (handled) =>
			{
				ShowInputField(!mIsInputable);
			};
			UIClickListener.Get(largeWindowUI.openEditChatButton.gameObject).onClick += (handled) =>
			{
				ShowInputField(!mIsInputable);
			};
			// Reads CurrentWindowSize, so ChatSystem must already be set; this call also performs
			// the first refresh.
			UpdateChatSortDirection();

			normalWindowUI.openSettingWindowButton.OpenWindow+=OpenChatSettingWindow;
			largeWindowUI.openSettingWindowButton.OpenWindow+=OpenChatSettingWindow;

			// The collider is enabled only while the field is shown (see ShowInputField), and a
			// press on it hides the field.
			UIClickListener.Get(keyboardCloser.gameObject).onPress += (handled, isPressed) =>
			{
				ShowInputField(false);
			};

			UIClickListener.Get(normalWindowUI.categorySwitch).onClick += (handled) =>
			{
				OnCategorySwitched();
			};
			UIClickListener.Get(largeWindowUI.categorySwitch).onClick += (handled) =>
			{
				OnCategorySwitched();
			};
			UIClickListener.Get(largeWindowUI.inputBlocker).onClick += (handled) =>
			{
				ChatSystem.OpenOrCloseChatWindow();
			};

			// Subscribed here and removed in OnClose; the channel tab's label text is set by this
			// callback.
			if (ChatSystem)
			{
				ChatSystem.MessageManager.ChangeChannelChatRoomNo += ChangeChannelChatRoomNo;
			}
		}

		/// <summary>
		/// Only the large UI has its back frame toggled; in normal size the call has no effect.
		/// </summary>
		public void SetBackFrameEnable(bool isEnable)
		{
			if(CurrentWindowSize == WindowSize.Large)
			{
				CurrentWindowUI.backFrame.SetActive(isEnable);
			}
		}

		/// <summary>
		/// A coroutine that the caller must start. Messages for another group are dropped.
		/// Otherwise the new object is inserted at index 0, and one frame later, if the count
		/// exceeds 50, the single last (oldest) entry is removed before the layout is recomputed.
		/// </summary>
		public IEnumerator AddChatMessage(ChatLog log, ChatGroup dispGroup)
		{
			if(CurrentChatGroup != dispGroup) //現在のチャットグループとメッセージのグループが違うときは表示しない
			{
				yield break;
			}
			CreateChatMessage(log, 0);
			yield return 0;
			//古い会話は削除する
			if (mChatLogList.Count > 50)
			{
				var last = mChatLogList.ElementAt(mChatLogList.Count-1);
				mChatLogList.Remove(last);
				Destroy(last);
			}
			AdjustMessagePositions();
		}

		/// <summary> 発言が重ならないようにy座標をずらす </summary>
		private void AdjustMessagePositions()
		{
			// Upward layout: the first entry keeps its y, or is set half its height above 0 if it
			// spans several lines, and each later entry sits its own height plus lineSpace above
			// the previous one. Example: with LineHeight 20 and lineSpace 4, a one-line first
			// entry at 0 followed by a two-line entry puts the second at 0 + 40 + 4 = 44.
			if (mSortUpper)
			{
				var lastY = 0f;
				for (var i = 0; i < mChatLogList.Count; i++)
				{
					var disp = mChatLogList[i].GetComponent<DisplayChatMessage>();
					var pos = disp.transform.localPosition;
					if (i == 0)
					{
						if (disp.LineCount > 1)
						{
							pos.y = lastY + disp.LineHeight * disp.LineCount * 0.5f;
						}
					}
					else
					{
						pos.y = lastY + disp.LineHeight*disp.LineCount + lineSpace;
					}

					disp.transform.localPosition = pos;
					lastY = pos.y;
				}
			}
			else
			{
				// Downward layout: each entry is placed at lastY, and the next is lowered by this
				// entry's height plus lineSpace; one-line entries of height 20 with lineSpace 4
				// land at 0, -24 and -48.
				var lastY = 0f;
				for (var i = 0; i < mChatLogList.Count; i++)
				{
					var disp = mChatLogList[i].GetComponent<DisplayChatMessage>();
					var pos = disp.transform.localPosition;
					pos.y = lastY;
					disp.transform.localPosition = pos;
					lastY = lastY - (disp.LineHeight*disp.LineCount + lineSpace);
				}
			}
		}

		/// <summary>
		/// Room 0 uses the plain tab label; other rooms put the room number's string form before
		/// it. The area and guild labels are read from the SYSM sheet only on the first call and
		/// reused afterwards.
		/// </summary>
		public void ChangeChannelChatRoomNo(ChannelChatRoomNo roomNo)
		{
			var defaultLabel = ChatUseMessage.GetMessage(ChatUseMessage.MessageID.ChannelTabMessage);
			mChannelButtonLabel = roomNo.Value == 0 ? defaultLabel : roomNo.ToString() + defaultLabel;
			var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
			if(mAreaButtonLabel == null)
			{
				mAreaButtonLabel = sheet.GetString(AREA_BUTTON_MESSAGE_ID);
			}
			if(mGuildButtonLabel == null)
			{
				mGuildButtonLabel = sheet.GetString(GUILD_BUTTON_MESSAGE_ID);
			}
			UpdateCategorySwitchLabel();
		}

		protected override void OnClose()
		{
			// Closing while typing clears and hides the field first.
			if (mIsInputable)
			{
				ShowInputField(false);
			}

			if (ChatSystem)
			{
				ChatSystem.MessageManager.ChangeChannelChatRoomNo -= ChangeChannelChatRoomNo;
			}

			// Listeners are notified before the base close runs.
			if(OnCloseWindow != null) {OnCloseWindow();}
			base.OnClose();
		}
		public event Action OnCloseWindow;

		protected override void OnPop()
		{
			ChatSystem.AdjustPositions();
		}

		/// <summary>
		/// When showing, the object is activated before its text and selection are set; when
		/// hiding, the text is cleared and selection dropped before it is deactivated, so the
		/// object is active during both changes. The keyboard closer follows the same visibility.
		/// </summary>
		private void ShowInputField(bool isVisible)
		{
			if (isVisible)
			{
				inputField.gameObject.SetActive(isVisible);
				inputField.text = string.Empty;
				inputField.selected = isVisible;
			}
			else
			{
				inputField.text = string.Empty;
				inputField.selected = isVisible;
				inputField.gameObject.SetActive(isVisible);
			}
			keyboardCloser.enabled = isVisible;
		}

		private void OnCommit(GameObject go)
		{
			// Empty text or a missing ChatSystem leaves the field open and sends nothing; a sent
			// message closes the field.
			if (inputField.text != string.Empty && ChatSystem)
			{
				ChatSystem.SendPlayerChat(CurrentChatGroup, inputField.text);
				ShowInputField(false);
			}
		}

		private void OnCategorySwitched()
		{
			// Cycles Area to Guild to Channel and back to Area; any other group leaves the
			// category unchanged.
			switch(CurrentChatGroup)
			{
			case ChatGroup.Area:
				EnableGuild();
				break;
			case ChatGroup.Guild:
				EnableChannel();
				break;
			case ChatGroup.Channel:
				EnableArea();
				break;
			}
		}
		private void EnableChannel()
		{
			if(CurrentChatGroup != ChatGroup.Channel)
			{
				// When the current room number equals room 0, a move request to room 0 is sent
				// before switching.
				if(ChatSystem.MessageManager.CurrentRoomNo == new ChannelChatRoomNo(0))
				{
					ChatSystem.MessageManager.SendMoveChannelChatRoomRequest(new ChannelChatRoomNo(0));
				}
				CurrentChatGroup = ChatGroup.Channel;
				DoRefreshChatWindow();
			}
		}
		private void EnableArea()
		{
			if (CurrentChatGroup != ChatGroup.Area)
			{
				CurrentChatGroup = ChatGroup.Area;
				DoRefreshChatWindow();
			}
		}
		private void EnableGuild()
		{
			if (CurrentChatGroup != ChatGroup.Guild)
			{
				CurrentChatGroup = ChatGroup.Guild;
				DoRefreshChatWindow();
			}
		}

		/// <summary>
		/// Stops a previous refresh so that only the latest rebuild runs. RefreshChatWindow
		/// contains no yield other than yield break, so the whole rebuild finishes inside
		/// StartCoroutine.
		/// </summary>
		private void DoRefreshChatWindow()
		{
			if (mCoroutine != null)
			{
				StopCoroutine(mCoroutine);
			}
			mCoroutine = RefreshChatWindow();
			StartCoroutine(mCoroutine);
		}
		private IEnumerator RefreshChatWindow()
		{
			if(!ChatSystem)
			{
				yield break;
			}
			// Clears both the tracked list and the table's children, then resets the scroll
			// position and clip range for the current size.
			mChatLogList.Clear();
			CurrentWindowUI.table.transform.DestroyChildren();
			CurrentWindowUI.draggablePanel.transform.localPosition = SCROLL_LIST_ORIGINAL_POSITION;
			CurrentWindowUI.draggablePanel.panel.clipRange = CurrentWindowSize == WindowSize.Normal ? SCROLL_LIST_CLIP_RANGE : SCROLL_LIST_CLIP_RANGE_LARGE;

			// The normal UI keeps 10 entries and the large one 50; with 80 stored logs, the large
			// window shows the last 50 of the returned list.
			var logNumber = CurrentWindowSize == WindowSize.Normal ? 10 : 50;
			var logs = ChatSystem.MessageManager.GetChatLogList(CurrentChatGroup).Reverse().Take(logNumber).ToList();
			// Sorted oldest first so that CreateChatMessage appends in time order; the reverse
			// below then puts the newest at index 0, the order that AddChatMessage maintains.
			logs.Sort((e1, e2) => { return e1.SendTime.Value.CompareTo(e2.SendTime.Value); });
			logs.ForEach(e => { CreateChatMessage(e, -1); });
			UpdateCategorySwitchLabel();

			mChatLogList.Reverse();
			AdjustMessagePositions();
		}

		/// <summary>
		/// An index of -1 or one past the end appends; any other index inserts, such as 0 for a new
		/// message. Both the root's and a child's drag component are linked to the scroll panel.
		/// Player and item messages get their click handlers only in the large UI; an unhandled
		/// type returns null after the object has been added.
		/// </summary>
		private DisplayChatMessage CreateChatMessage(ChatLog log, int index = -1)
		{
			var obj = NGUITools.AddChild(CurrentWindowUI.table.gameObject, chatMessagePrefab);
			obj.GetComponent<UIDragPanelContents>().draggablePanel = CurrentWindowUI.draggablePanel;
			obj.GetComponentInChildren<UIDragPanelContents>().draggablePanel = CurrentWindowUI.draggablePanel;

			if(index == -1 || index > mChatLogList.Count-1)
			{
				mChatLogList.Add(obj);
			}
			else
			{
				mChatLogList.Insert(index, obj);
			}

			switch(log.MessageType)
			{
			case ChatMessageType.Player:
				var disp = obj.AddComponent<PlayerChatMessage>();
				if (CurrentWindowSize == WindowSize.Large)
				{
					disp.OpenOtherUserPage += OpenOtherUserPage;
				}
				disp.SetMessageData(log, MaxMessageWidth);
				return disp;
			case ChatMessageType.Item:
				var disp2 = obj.AddComponent<ItemChatMessage>();
				if (CurrentWindowSize == WindowSize.Large)
				{
					disp2.OpenItemDetailWindow += SendItemDetailRequest;
				}
				disp2.SetMessageData(log, MaxMessageWidth);
				return disp2;
			case ChatMessageType.System:
				var disp3 = obj.AddComponent<SystemChatMessage>();
				disp3.SetMessageData(log, MaxMessageWidth);
				return disp3;
			}
			return null;
		}

		private void OpenOtherUserPage(CharacterUID cuid)
		{
			var window = mypageWindowPrefab.InstantiateAsChildOf<MypageWindow, UIAnchor>(MainScene.Instance.Anchor);
			window.transform.localPosition = OtherWindowPosition;
			window.StartCoroutine(window.ShowPageAsync(cuid));
		}

		/// <summary>
		/// Places the opened setting window in front of this one and rebuilds the list whenever its
		/// setting changes.
		/// </summary>
		private void OpenChatSettingWindow(GameObject obj)
		{
			var window = obj.GetComponent<ChatSettingWindow>();
			window.transform.localPosition = OtherWindowPosition;
			window.UpdateChatWindow += UpdateChatSortDirection;
		}

		/// <summary>
		/// Darken is pushed here and popped in the result handler, which also unsubscribes itself,
		/// so each request gets one handled reply.
		/// </summary>
		private void SendItemDetailRequest(CharacterUID cuid, ulong requestItemUID, uint partitionNo)
		{
			MainScene.Instance.Darken.Push();
			CGmClCli.Instance.OnRecvGmsvEquipmentDetailResult += OnRecvGmsvEquipmentDetailResult;
			CGmClCli.Instance.sendGmsvEquipmentDetailRequest(new GmsvEquipmentDetailRequest{targetUID = cuid, itemUID = requestItemUID, dbPartitionNo = partitionNo});
		}
		private void OnRecvGmsvEquipmentDetailResult(GmsvEquipmentDetailResult param)
		{
			CGmClCli.Instance.OnRecvGmsvEquipmentDetailResult -= OnRecvGmsvEquipmentDetailResult;
			MainScene.Instance.Darken.Pop();
			// An item uid of 0 in the reply shows a not-found dialog instead of the detail window.
			if (param.itemDetail.m_uid == 0)
			{
				var dialog = BasicDialog.Instantiate(300);
				dialog.Setup(ChatUseMessage.GetMessage(ChatUseMessage.MessageID.EquipmentNotExistTitle),
					ChatUseMessage.GetMessage(ChatUseMessage.MessageID.EquipmentNotExistText),
					ChatUseMessage.GetMessage(ChatUseMessage.MessageID.EquipmentNotExistConfirm),
					(go) =>
					{ dialog.Close(); },
					SysFont.Alignment.MIDDLE);
			}
			else
			{
				var window = itemDetailWindowPrefab.InstantiateAsChildOf<ItemDetailWindow, UIAnchor>(MainScene.Instance.Anchor);
				window.transform.localPosition = OtherWindowPosition;
				window.SetUI(new ItemInstance(param.itemDetail));
			}
		}

		/// <summary>
		/// 新着メッセージを上下どちらに追加するか更新し、
		/// チャット欄にドラッグした時に反応する方向を設定
		/// </summary>
		private void UpdateChatSortDirection()
		{
			// The table's y offset depends on size and direction: -30 or 30 in normal size, -170
			// or 140 in large. The refresh afterwards rebuilds the list for the new direction.
			mSortUpper = ChatSettingDataManager.Instance.ChatSortUpper;

			if(CurrentWindowSize == WindowSize.Normal)
			{
				var posM = CurrentWindowUI.table.transform.localPosition;
				posM.y = mSortUpper ? -30f : 30f;
				CurrentWindowUI.table.transform.localPosition = posM;
			}
			else
			{
				var posM = CurrentWindowUI.table.transform.localPosition;
				posM.y = mSortUpper ? -170f : 140f;
				CurrentWindowUI.table.transform.localPosition = posM;
			}

			DoRefreshChatWindow();
		}

		/// <summary>
		/// Shows the label for the current group; any other group leaves the text unchanged.
		/// </summary>
		private void UpdateCategorySwitchLabel()
		{
			var label = CurrentWindowUI.categorySwitch.GetComponentInChildren<UISysFontLabel>();
			switch(CurrentChatGroup)
			{
			case ChatGroup.Channel:
				label.Text = mChannelButtonLabel;
				break;
			case ChatGroup.Area:
				label.Text = mAreaButtonLabel;
				break;
			case ChatGroup.Guild:
				label.Text = mGuildButtonLabel;
				break;
			}
		}
	}

	/// <summary>
	/// One instance per window size; ChatWindow activates one of them and reaches all controls
	/// through CurrentWindowUI.
	/// </summary>
	public class ChatWindowUI : MonoBehaviour
	{
		public GameObject categorySwitch;       //チャットの種類を切り替えるボタン
		public ChatAnnouncer announcer;         //チャンネル名を表示するオブジェクト
		public GameObject resizeButton;                   //画面サイズ調整ボタン
		public UIImageButton openEditChatButton;          //発言欄を開くボタン
		public UIDraggablePanel draggablePanel;			  //チャットの表示部分のパネル
        public GameObject table;						  //チャットを表示する要素
		public OpenWindowButton openSettingWindowButton;  //設定画面を開くボタン
		public GameObject inputBlocker;                   //GMメニューを表示しているときにチャットを押すのを無効化するボタン
		public GameObject backFrame;                      //ウィンドウ背景画像（拡大時のみ表示）
	}
}
