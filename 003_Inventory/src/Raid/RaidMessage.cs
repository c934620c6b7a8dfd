/*
 * Supplies the texts for the raid battle record screen. Each public property resolves its message
 * ID through the message loader on every access, so no string is cached. Close reads the system
 * sheet and all the others read the RAID sheet. BattleRecordItem passes ParticipantCount and
 * BeginTime to string.Format with one argument, so those texts may only reference placeholder {0};
 * a higher index would make string.Format throw FormatException.
 */
using SolteRex;

namespace Raid
{
	namespace BattleRecord
	{
		public class RaidMessage
		{
			// 司令官
			private static MessageDataId requestor = new MessageDataId(1, 1, 70);

			// 参加者
			private static MessageDataId participant = new MessageDataId(1, 1, 71);

			// 受取可能アイテム
			private static MessageDataId receiveReward = new MessageDataId(1, 1, 73);

			// 詳細
			private static MessageDataId detail = new MessageDataId(1, 1, 76);

			// 日時
			private static MessageDataId beginTime = new MessageDataId(1, 1, 74);

			// 参加人数
			private static MessageDataId participantCount = new MessageDataId(1, 1, 75);

			// 報酬内訳ウィンドウタイトル
			private static MessageDataId rewardWindowTitle = new MessageDataId(1, 1, 79);

			// 報酬内訳の報酬欄の注意文
			private static MessageDataId rewardAttention = new MessageDataId(1, 1, 80);

			// 報酬内訳の文
			private static MessageDataId rewardMessage = new MessageDataId(1, 1, 81);

			// 閉じる
			private static MessageDataId close = new MessageDataId(1, 0, 8);

			/// <summary>
			/// Reads from the RAID sheet; every property except Close goes through here.
			/// </summary>
			private static string GetMessage(MessageDataId id)
			{
				return MessageDataLoader.Instance.GetString(MessageDataSheetNames.RAID, id);
			}

			/// <summary>
			/// Reads from the system sheet and is used only by Close.
			/// </summary>
			private static string GetSystemMessage(MessageDataId id)
			{
				return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, id);
			}

			/// <summary>
			/// Reads from the NPC sheet, the same sheet BattleRecordItem uses for boss names.
			/// </summary>
			private static string GetBossName(MessageDataId id)
			{
				return MessageDataLoader.Instance.GetString(MessageDataSheetNames._NPC, id);
			}

			public static string Requestor
			{
				get
				{
					return GetMessage(requestor);
				}
			}

			public static string Participant
			{
				get
				{
					return GetMessage(participant);
				}
			}

			public static string ReceiveReward
			{
				get
				{
					return GetMessage(receiveReward);
				}
			}
			
			public static string Detail
			{
				get
				{
					return GetMessage(detail);
				}
			}
			
			/// <summary>
			/// Used as a format string that receives the server start time formatted as MM/dd
			/// HH:mm.
			/// </summary>
			public static string BeginTime
			{
				get
				{
					return GetMessage(beginTime);
				}
			}

			public static string ParticipantCount
			{
				get
				{
					return GetMessage(participantCount);
				}
			}
			
			public static string RewardWindowTitle
			{
				get
				{
					return GetMessage(rewardWindowTitle);
				}
			}

			public static string RewardAttention
			{
				get
				{
					return GetMessage(rewardAttention);
				}
			}

			public static string RewardMessage
			{
				get
				{
					return GetMessage(rewardMessage);
				}
			}

			public static string Close
			{
				get
				{
					return GetSystemMessage(close);
				}
			}
		}
	}
}
