/*
 * Shows one guild message-board post: it fills labels from a MessageBoardStoryParam, enables edit
 * and delete from the viewer's uid and the guild-master flag, and forwards clicks on the poster,
 * edit and delete buttons to public events. Awake has to run before Set, because it caches the
 * removed-message text and builds the nested poster-button helper that Set writes to. That helper
 * switches between a poster-name button, whose name is fetched asynchronously, and a leave label,
 * and it drops fetch results that are no longer current. Localized strings come from a nested
 * lookup that maps each message kind to a sheet and id pair.
 */
using Aiming.IteratorTasks;
using SolteRex;
using System;
using UnityEngine;

public class GuildMessageBoardItem : MonoBehaviour
{
	/// <summary>
	/// メッセージボードの文章
	/// </summary>
	[SerializeField]
	private UISysFontLabel messageLabel;

	/// <summary>
	/// メッセージボードの順序
	/// </summary>
	[SerializeField]
	private UISysFontLabel indexLabel;

	/// <summary>
	/// 投稿日時
	/// </summary>
	[SerializeField]
	private UISysFontLabel postedDateLabel;

	/// <summary>
	/// 投稿ユーザーボタン
	/// </summary>
	[SerializeField]
	private UILabelButton postedUserButtonObject;

	/// <summary>
	/// 編集ボタン
	/// </summary>
	[SerializeField]
	private UILabelButton editButton;

	/// <summary>
	/// 削除ボタン
	/// </summary>
	[SerializeField]
	private UILabelButton delteButton;

	/// <summary>
	/// リーブメンバーの場合のラベル
	/// </summary>
	[SerializeField]
	private GameObject leaveCharacterLabel;

	private static Color NormalTextColor = Color.white;
	private static Color DeletedTextColor = Color.red;

	/// <summary>
	/// 他プレイヤーの情報を見るボタンを押した場合に呼ばれるAction
	/// </summary>
	public event Action OnClickNamePlate = delegate { };

	/// <summary>
	/// 編集ボタンを押した場合に呼ばれるAction
	/// </summary>
	public event Action OnClickEditButton = delegate { };

	/// <summary>
	/// 削除ボタンを押した場合に呼ばれるAction
	/// </summary>
	public event Action OnClickDeleteButton = delegate { };

	private string RemovedStoryMessage = string.Empty;

	private PostedUserButton postedUserButton;

	private void Awake()
	{
		// Fetched once here and reused by every Set call for deleted posts.
		this.RemovedStoryMessage = Messages.GetMessage(Messages.MessageID.RemovedMessage);
		postedUserButton = new PostedUserButton(this.postedUserButtonObject, this.leaveCharacterLabel);

		// The events start with empty delegates, so these forwarding handlers can invoke them with
		// no subscribers.
		UIClickListener.Get(this.postedUserButtonObject.gameObject).onClick += (_) => OnClickNamePlate();
		UIClickListener.Get(this.editButton.gameObject).onClick += (_) => OnClickEditButton();
		UIClickListener.Get(this.delteButton.gameObject).onClick += (_) => OnClickDeleteButton();
	}

	private void Start()
	{
		this.gameObject.RemovePanel();
	}

	/// <summary>
	/// パラメータからセット
	/// </summary>
	public void Set
	(
		MessageBoardStoryParam param,
		bool isGuildMaster
	)
	{
		// A nonzero deletion time marks the post as deleted, and its text is replaced by the
		// cached removed message shown in red.
		var deleted = param.deletedDate.Value != 0;
		var isLeaveMember = param.isLeaveMember;

		this.messageLabel.Text = (deleted ? RemovedStoryMessage : param.message);
		this.messageLabel.color = deleted ? DeletedTextColor : NormalTextColor;
		// The index is right-aligned in three characters, so 7 becomes "  7".
		this.indexLabel.Text = string.Format("{0, 3}", param.storyIndex);
		this.postedDateLabel.Text		= CreatePostedDateLabel(param.postedDate);
		// Passing null hides the name button and shows the leave label, so no name lookup starts
		// for members who left.
		this.postedUserButton.CharacterUID = (param.isLeaveMember) ? null : param.posterId;

		if (isLeaveMember)
		{
			postedUserButton.leaveLabel.Text = Messages.GetMessage(Messages.MessageID.LeavedCharacter);
		}

		// Edit is offered only on the viewer's own post when the post is neither deleted nor from
		// a member who left.
		this.editButton.isEnabled		= !deleted && !isLeaveMember && COwnPlayerData.Instance.Uid == param.posterId;
		// The effective rule is that the post is not deleted and either the viewer is guild master
		// or the post is the viewer's own from a current member. So a master can delete a departed
		// member's post, and a regular member cannot.
		this.delteButton.isEnabled		= !deleted && (isGuildMaster || (!isLeaveMember && (isGuildMaster || (COwnPlayerData.Instance.Uid == param.posterId))));
	}

	/// <summary>
	/// 投稿した時間を文字列変換する
	/// </summary>
	private string CreatePostedDateLabel(ServerTime time)
	{
		// Converts the server time into the clock synchronizer's relative "time ago" text.
		return MainSystem.Instance.ClockSynchronizer.ToDisplayStringTimeAgo(time);
	}

	/// <summary>
	/// 投稿ユーザーを押した際のクラス
	/// </summary>
	private class PostedUserButton
	{
		// ユーザー名を表示するラベル
		private UISysFontLabel nameLabel;

		// Incremented on each assignment so only the latest lookup updates the labels.
		private int requestId;

		public UISysFontLabel leaveLabel { get; private set; }

		public PostedUserButton(
			UILabelButton obj
			,GameObject leaveLabelObj
		)
		{
			this.CharacterNameButton = obj;
			this.nameLabel = obj.FindChildAs<UISysFontLabel>("Label");
			this.LeaveCharacterLabel = leaveLabelObj;
			this.leaveLabel = leaveLabelObj.FindChildAs<UISysFontLabel>("Label");
		}

		public UILabelButton CharacterNameButton{ get; private set; }

		public GameObject LeaveCharacterLabel{ get; private set; }
		
		public CharacterUID CharacterUID
		{
			set
			{
				++this.requestId;
				if( value == null )
				{
					HideCharacterName();
				}
				else
				{
					ShowCharacterName(value);
				}
			}
		}

		/// <summary>
		/// キャラ名の表示
		/// </summary>
		private void ShowCharacterName(CharacterUID uid)
		{
			this.CharacterNameButton.gameObject.SetActive(true);

			// Stays disabled until the name arrives, so a click cannot reach an unresolved poster.
			this.CharacterNameButton.isEnabled = false;

			// If the item is set to poster A and then to poster B, A's callback holds id 1 while
			// the field is 2, so A's result is ignored.
			var request = this.requestId;

			MyPageData
				.Instance
				.FetchMypageDataAsync(uid)
				.OnComplete( m =>
					{
						if (request != this.requestId)
						{
							return;
						}
						// A null result is treated as a deleted character: the leave label is
						// shown with that message in place of a name.
						if(m.Result == null )
						{
							HideCharacterName();
							this.leaveLabel.Text = Messages.GetMessage(Messages.MessageID.DeletedCharacter);
							return;
						}
						this.CharacterNameButton.isEnabled = true;
                        this.nameLabel.Text = m.Result.m_name;
					}
				)
				.Start(new CoroutineRunner(MainScene.Instance));

			// Runs right after the fetch starts, so the leave label is hidden while the name is
			// loading.
			this.LeaveCharacterLabel.SetActive(false);
		}

		/// <summary>
		/// キャラ名の非表示
		/// </summary>
		private void HideCharacterName()
		{
			CharacterNameButton.gameObject.SetActive(false);
			LeaveCharacterLabel.SetActive(true);
		}

	}

	public class Messages
	{
		private static readonly MessageDataSheetName sheetGILD = MessageDataSheetNames.GILD;
		private static readonly MessageDataSheetName sheetSYSM = MessageDataSheetNames.SYSM;

		public enum MessageID
		{
			DeletedCharacter,
			LeavedCharacter,
			RemovedMessage
		}

		#region メッセージID

		/// <summary>
		/// Each of the three MessageID values has an entry that pairs a data sheet with a message
		/// id inside that sheet.
		/// </summary>
		private static readonly System.Collections.Generic.Dictionary<ValueWrapper<MessageID>, Tuple<MessageDataSheetName, MessageDataId>> messageIds
			= new System.Collections.Generic.Dictionary<ValueWrapper<MessageID>,Tuple<MessageDataSheetName, MessageDataId>>()
		{
			{ 
				new ValueWrapper<MessageID>( MessageID.DeletedCharacter ),
				Tuple.Create<MessageDataSheetName, MessageDataId>(
					sheetSYSM, new MessageDataId(70, 0, 11)
				)
			},
			{
				new ValueWrapper<MessageID>( MessageID.LeavedCharacter ),
				Tuple.Create<MessageDataSheetName, MessageDataId>(
					sheetGILD, new MessageDataId(1, 4, 204)
				)
			},
			{
				new ValueWrapper<MessageID>( MessageID.RemovedMessage),
				Tuple.Create<MessageDataSheetName,MessageDataId>(
					sheetGILD, new MessageDataId(1, 11, 7)
				)
			}
			
		};

		#endregion


		public static string GetMessage(MessageID kind)
		{
			// Resolves the sheet and id pair for the given kind and reads the localized string
			// from the loader.
			return MessageDataLoader.Instance.GetString(messageIds[kind]);
		}
	}

}
