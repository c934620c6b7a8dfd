/*
 * Maps each raid achievement message kind to a sheet and ID pair and resolves the text through the
 * message loader. GetMessage indexes the static table, so every MessageID value needs an entry; a
 * value without one makes the indexer throw KeyNotFoundException. The text is looked up on each
 * call, so it follows whatever the loader currently holds.
 */
using System;
using SolteRex;
using System.Collections.Generic;

namespace Raid
{
	public class RaidAchievementMessages
	{
		public enum MessageID
		{
			/// <summary>
			/// 報酬を受け取れるようになるまで@1ヶ月の期限があります。
			/// </summary>
			ReceivableTimeLimit = 0,
			/// <summary>
			/// 撃破数
			/// </summary>
			KillCount = 1,
			/// <summary>
			/// 達成したもの
			/// </summary>
			Achievement = 2,
			/// <summary>
			/// 報酬*以下の実績を達成すると付与
			/// </summary>
			RewardDetail1 = 3,
			/// <summary>
			/// 報酬*の所持数上限を超えるとアイテムは付与されません。
			/// </summary>
			RewardDetail2 = 4,
			/// <summary>
			/// 実績/報酬
			/// </summary>
			DetailWindowTitle = 5,
			/// <summary>
			/// 報酬受け取り時のメッセージ
			/// </summary>
			ReceiveRewardAttention = 6,
			/// <summary>
			/// 注釈
			/// </summary>
			NotingAchievement = 7,
			/// <summary>
			/// 「プレイヤー選択」で『敵陣の支配権』を獲得するとサーバーから付与される報酬[FF0000]受け取れませんでした[-]
			/// </summary>
			AchievementError = 8
		}
		/// <summary>
		/// All nine enum values have an entry, all on the RAID sheet; the order of entries does not
		/// matter because lookup is by key, and the enum's numbers are not used to form the IDs.
		/// </summary>
		private static readonly Dictionary<MessageID, Tuple<MessageDataSheetName, MessageDataId>> messages
		 = new Dictionary<MessageID, Tuple<MessageDataSheetName, MessageDataId>>
			{
				{ MessageID.ReceivableTimeLimit, new Tuple<MessageDataSheetName, MessageDataId>(MessageDataSheetNames.RAID, new MessageDataId(1, 1, 100)) },
				{ MessageID.KillCount, new Tuple<MessageDataSheetName, MessageDataId>(MessageDataSheetNames.RAID, new MessageDataId(1, 1, 101)) },
				{ MessageID.Achievement, new Tuple<MessageDataSheetName, MessageDataId>(MessageDataSheetNames.RAID, new MessageDataId(1, 1, 103)) },
				{ MessageID.RewardDetail1, new Tuple<MessageDataSheetName, MessageDataId>(MessageDataSheetNames.RAID, new MessageDataId(1, 1, 104)) },
				{ MessageID.RewardDetail2, new Tuple<MessageDataSheetName, MessageDataId>(MessageDataSheetNames.RAID, new MessageDataId(1, 1, 105)) },
				{ MessageID.DetailWindowTitle, new Tuple<MessageDataSheetName, MessageDataId>(MessageDataSheetNames.RAID, new MessageDataId(1, 1, 106)) },
				{ MessageID.NotingAchievement, new Tuple<MessageDataSheetName, MessageDataId>(MessageDataSheetNames.RAID, new MessageDataId(1, 1, 108)) },
				{ MessageID.ReceiveRewardAttention, new Tuple<MessageDataSheetName, MessageDataId>(MessageDataSheetNames.RAID, new MessageDataId(1, 1, 109)) },
				{ MessageID.AchievementError, new Tuple<MessageDataSheetName, MessageDataId>(MessageDataSheetNames.RAID, new MessageDataId(1, 1, 112)) }
			};

		/// <summary>
		/// Returns the text for the given kind; for example, KillCount resolves to the RAID sheet
		/// entry with the ID built from (1, 1, 101).
		/// </summary>
		public static string GetMessage(MessageID messageId)
		{
			return MessageDataLoader.Instance.GetString(messages[messageId]);
		}
	}
}
