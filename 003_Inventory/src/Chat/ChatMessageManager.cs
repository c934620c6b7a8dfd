/*
 * Keeps a separate chat log for each chat group, capped at a configured length, fills it from
 * server chat events and raises events so views can react. Awake creates the Channel, Area and
 * Guild lists and hooks the handlers on the client singleton. Start sends the chat login with
 * either room zero (auto select) or the saved manual room, then posts the guild's online-member
 * count. A room change is a pair of calls: SendMoveChannelChatRoomRequest records the wanted room
 * and darkens the screen, and RecvMoveChannelChatRoomResult clears the darkening, posts a notice
 * and sets the new current room.
 */
using Aiming.IteratorTasks;
using SolteRex;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Chat
{
	/// <summary>
	/// Keeps a capped log for each chat group (Channel, Area, Guild), feeds server chat events
	/// into it and tracks the current channel room. Room zero means no room yet.
	/// </summary>
	public class ChatMessageManager : MonoBehaviour
	{
		/// <summary>
		/// Read once, when the type is first used; every list is trimmed to this many entries.
		/// </summary>
		private static readonly int MaxLog = CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.CHAT_ROOM_LOG_KEEP_NUMBER);
		private static readonly ChannelChatRoomNo RoomZero = new ChannelChatRoomNo(0);
		private Dictionary<ChatGroup, List<ChatLog>> chatLogLists;
		/// <summary>
		/// Stays at RoomZero until a move result names a room, and returns to it when a result of
		/// zero arrives.
		/// </summary>
		private ChannelChatRoomNo currentRoomNo = RoomZero;
		/// <summary>
		/// Holds the room of the pending move request; it is reset to RoomZero after each result so
		/// it is only set while a request is outstanding.
		/// </summary>
		private ChannelChatRoomNo requestRoomNo = RoomZero;
		public List<AnnounceMessage> announceMessages = new List<AnnounceMessage>();
		public DateTime nextInquiryTime = new DateTime(0L);
		/// <summary>
		/// Each event starts with an empty delegate so it can be raised without a null check.
		/// </summary>
		public event Action<ChatLog> OnRecvChat = delegate {};
		public event Action<ChatLog, ChatGroup> UpdateMessage = delegate {};
		public event Action<ChannelChatRoomNo> ChangeChannelChatRoomNo = delegate {};

		public ChannelChatRoomNo CurrentRoomNo { get { return currentRoomNo; } }

		/// <summary>
		/// Throws for a group that has no list; only Channel, Area and Guild are created in Awake.
		/// </summary>
		public IList<ChatLog> GetChatLogList(ChatGroup group)
		{
			return chatLogLists[group].AsReadOnly();
		}

		private void Awake()
		{
			// The object outlives scene loads; OnLevelWasLoaded either destroys it or re-hooks the
			// handlers.
			DontDestroyOnLoad(this.gameObject);
			AttachChatMessageReciever();
			chatLogLists = new Dictionary<ChatGroup, List<ChatLog>>
			{
				{ChatGroup.Channel, new List<ChatLog>()},
				{ChatGroup.Area, new List<ChatLog>()},
				{ChatGroup.Guild, new List<ChatLog>()},
			};
		}

		private void Start()
		{
			// Room zero in the login lets the server pick the room; otherwise the manually saved
			// room is requested.
			ChannelChatRoomNo firstChatRoomNo = ChatSettingDataManager.Instance.AutoChannelSelect ? RoomZero : ChatSettingDataManager.Instance.ManualChannelChatRoomNo;
			CGmClCli.Instance.sendGmsvChatLogin(new GmsvChatLogin { requestNo = firstChatRoomNo });

			GuildCache.Load(false).OnComplete(x =>
			{
				var group = ChatGroup.Guild;
				var formatText = ChatUseMessage.GetMessage(ChatUseMessage.MessageID.GuildLoginMemberNumMessage);
				var guildMemberList = x.Result.guildData.getGuildMemberList();
				AddSystemMessage(new SystemChatLog(group, string.Format(formatText, guildMemberList.Count(y => y.online))));
			}).Start(new CoroutineRunner(this));
		}

		private void OnDestroy()
		{
			DetachChatMessageReciever();
		}

		protected void OnLevelWasLoaded()
		{
			if (Application.loadedLevelName != "Main") {
				Destroy(this.gameObject);
			}else {
				AttachChatMessageReciever();
			}
		}

		private void AttachChatMessageReciever()
		{
			CGmClCli inst = CGmClCli.Instance;
			if (inst == null) return;
			// Each handler is added only when the event has no subscriber, so the calls from Awake
			// and OnLevelWasLoaded do not stack duplicates; if some other subscriber is present
			// the handler is not added.
			if (inst.OnRecvGmClPlayerChatResult == null) {
				inst.OnRecvGmClPlayerChatResult += RecvPlayerChat;
			}
			if (inst.OnRecvGmClItemChatResult == null) {
				inst.OnRecvGmClItemChatResult += RecvItemChat;
			}
			if (inst.OnRecvGmClSystemChatResult == null) {
				inst.OnRecvGmClSystemChatResult += RecvSystemChat;
			}
			if (inst.OnRecvGmsvMoveChannelChatRoomResult == null) {
				inst.OnRecvGmsvMoveChannelChatRoomResult += RecvMoveChannelChatRoomResult;
			}
			if (inst.OnRecvGmsvEntryPlayerMessage == null) {
				inst.OnRecvGmsvEntryPlayerMessage += RecvEntryPlayerMessage;
			}
			if (inst.OnRecvGmsvLeavePlayerMessage == null) {
				inst.OnRecvGmsvLeavePlayerMessage += RecvLeavePlayerMessage;
			}
			if (inst.OnRecvGmsvVariationNotice == null) {
				inst.OnRecvGmsvVariationNotice += RecvGmsvVariationNotice;
			}
		}

		private void DetachChatMessageReciever()
		{
			CGmClCli inst = CGmClCli.Instance;
			if (inst == null)
				return;
			inst.OnRecvGmClPlayerChatResult -= RecvPlayerChat;
			inst.OnRecvGmClItemChatResult -= RecvItemChat;
			inst.OnRecvGmClSystemChatResult -= RecvSystemChat;
			inst.OnRecvGmsvMoveChannelChatRoomResult -= RecvMoveChannelChatRoomResult;
			inst.OnRecvGmsvEntryPlayerMessage -= RecvEntryPlayerMessage;
			inst.OnRecvGmsvLeavePlayerMessage -= RecvLeavePlayerMessage;
			inst.OnRecvGmsvVariationNotice -= RecvGmsvVariationNotice;
		}

		public void SendComplementChatRequest()
		{
			if (CGmClCli.Instance == null)
				return;
			CGmClCli inst = CGmClCli.Instance;
			// Sends the SendTime of the newest entry in the Channel and Guild lists, or a default
			// ServerTime when a list is empty; that entry may be a system message or, for Channel,
			// a mirrored guild chat.
			inst.sendGmsvChatRemarkComplementRequest(new GmsvChatRemarkComplementRequest
			{
				channelChatLastReceiveTime = chatLogLists[ChatGroup.Channel].Any() ? chatLogLists[ChatGroup.Channel].Last().SendTime : new ServerTime(),
				guildChatLastReceiveTime = chatLogLists[ChatGroup.Guild].Any() ? chatLogLists[ChatGroup.Guild].Last().SendTime : new ServerTime(),
			});
		}

		public void SendPlayerChat(ChatGroup group, string message)
		{
			if (CGmClCli.Instance == null)
				return;
			// Channel chat is not sent while no room has been assigned.
			if (group == ChatGroup.Channel && currentRoomNo == RoomZero)
				return;
			CGmClCli inst = CGmClCli.Instance;
			inst.sendGmClPlayerChat(new GmClPlayerChat { chatGroup = group, text = message });
		}

		private void RecvPlayerChat(GmClPlayerChatResult result)
		{
			PlayerChatLog playerChatLog;
			// Without an own player the log is built as non-PvP with the Blue group.
			if (CharManager.Instance.OwnPlayer == null) {
				playerChatLog = new PlayerChatLog(result, false, e_CharGroup.Blue);
			}else {
				playerChatLog = new PlayerChatLog(result, MainScene.IsPvPMap(), CharManager.Instance.OwnPlayer.CharGroup);
			}
			AddChatLog(playerChatLog);
			// A guild chat is thus stored in three lists, each copy raising UpdateMessage with its
			// own group and counting toward that list's cap.
			if (result.message.chatGroup == ChatGroup.Guild)
			{
				// 逃亡同盟チャットの時は他のチャットにもログを流す
				AddChatLog(playerChatLog, ChatGroup.Channel);
				AddChatLog(playerChatLog, ChatGroup.Area);
			}
			// While a scene is loading the log is still stored but OnRecvChat is not raised; item
			// and system chats have no such check.
			if (MainSystem.Instance.IsLoadingScene) {
				return;
			}
			OnRecvChat(playerChatLog);
		}

		private void RecvItemChat(GmClItemChatResult result) 
		{
			ItemChatLog willAddItemChatLog = new ItemChatLog(result);
			AddChatLog(willAddItemChatLog);
			OnRecvChat(willAddItemChatLog);
		}

		private void RecvSystemChat(GmClSystemChatResult result) 
		{
			SystemChatLog systemChatLog = new SystemChatLog(result);
			AddChatLog(systemChatLog);
			OnRecvChat(systemChatLog);
		}

		private void AddChatLog(ChatLog message)
		{
			AddChatLog(message, message.Group);
		}

		private void AddChatLog(ChatLog message, ChatGroup dispGroup)
		{
			// UpdateMessage fires before the add, so handlers see the list without the new entry.
			UpdateMessage(message, dispGroup);
			chatLogLists[dispGroup].Add(message);
			// Only one entry is dropped per add, which keeps each list at MaxLog at most; with
			// MaxLog 50, the 51st add removes the oldest.
			if (chatLogLists[dispGroup].Count > MaxLog) {
				chatLogLists[dispGroup].RemoveAt(0);
			}
		}

		public void AddSystemMessage(SystemChatLog log)
		{
			// Unlike the receive handlers, OnRecvChat is raised before the log is stored.
			OnRecvChat(log);
			AddChatLog(log);
		}

		public void RemoveChatLog(ChatGroup group, ChatMessageType type)
		{
			// Removes matching entries from this one group only; copies mirrored into other groups
			// stay.
			chatLogLists[group].RemoveAll(x => x.MessageType == type);
		}

		private void RecvEntryPlayerMessage(GmsvEntryPlayerMessage param)
		{
			// Entry and leave notices are not posted in town.
			if (MainScene.IsTown()) return;
			foreach (var p in param.players) {
				// The type's display name is used as a format string with the player name as its
				// argument.
				string message = string.Format(p.type.ToDisplayName(), p.name);
				AddSystemMessage(new SystemChatLog(ChatGroup.Area, message));
			}
		}

		private void RecvLeavePlayerMessage(GmsvLeavePlayerMessage param)
		{
			if (MainScene.IsTown()) return;
			string message = string.Format(param.type.ToDisplayName(), param.name);
			AddSystemMessage(new SystemChatLog(ChatGroup.Area, message));
		}

		private void RecvGmsvVariationNotice(GmsvVariationNotice param)
		{
			// Decrease notices are only logged and produce no chat message.
			if (param.type == e_VariationNoticeType.Decrease) {
				Debug.Log("Guild Decrease Member System Message is not implemented");
				return;
			}
			// One guild system message is posted per returned page entry, worded differently when
			// that entry is the own player.
			MyPageData.Instance.FetchMypageDataAsync(param.variationCharacterUIDs).OnComplete(t =>
			 	{
					Dictionary<CharacterUID, t_MypageData> dict = t.Result;
					foreach (t_MypageData data in dict.Values ) 
					{
						bool isMine = data.m_cuid == COwnPlayerData.Instance.Uid;
						var message = param.type.GetDisplayName(isMine, data.m_name);
						AddSystemMessage(new SystemChatLog(ChatGroup.Guild, message));
					}
				}).Start(new CoroutineRunner(this));
		}

		public void SendMoveChannelChatRoomRequest(ChannelChatRoomNo roomNo)
		{
			// No request is sent if already in that room, so no Darken push happens either.
			if (currentRoomNo == roomNo)
				return;
			requestRoomNo = roomNo;
			CGmClCli inst = CGmClCli.Instance;
			inst.sendGmsvMoveChannelChatRoomRequest(new GmsvMoveChannelChatRoomRequest { requestNo = roomNo });
			// Balanced by the Pop at the start of RecvMoveChannelChatRoomResult.
			MainScene.Instance.Darken.Push();
		}

		private void RecvMoveChannelChatRoomResult(GmsvMoveChannelChatRoomResult result)
		{
			MainScene.Instance.Darken.Pop();
			if (result.resultNo == RoomZero) {
				// 0が返ってきて移動できない
				AddSystemMessage(new SystemChatLog(ChatGroup.Channel, ChatUseMessage.GetMessage(ChatUseMessage.MessageID.ChannelMoveFaildMessage)));
			}else if (currentRoomNo == RoomZero || requestRoomNo == result.resultNo) {
				// ログイン時、または要求番号で移動できた時
				AddSystemMessage(new SystemChatLog(ChatGroup.Channel, string.Format(ChatUseMessage.GetMessage(ChatUseMessage.MessageID.ChannelMoveMessage), result.resultNo)));
			}else if ( requestRoomNo != result.resultNo ){
				// チャット人数
				AddSystemMessage(new SystemChatLog(ChatGroup.Channel, ChatUseMessage.GetMessage(ChatUseMessage.MessageID.ChannelFilledMessage)));
				// For example, asking for room 5 and receiving room 7 lands here, posting the
				// filled notice and then the move to 7.
				AddSystemMessage(new SystemChatLog(ChatGroup.Channel, string.Format(ChatUseMessage.GetMessage(ChatUseMessage.MessageID.ChannelMoveMessage),result.resultNo)));
			}
			// Set in every branch, so a zero result puts the manager back to no room and
			// SendPlayerChat drops channel chat until a later move succeeds.
			currentRoomNo = result.resultNo;
			requestRoomNo = RoomZero;
			ChangeChannelChatRoomNo(currentRoomNo);
		}
	}
}
