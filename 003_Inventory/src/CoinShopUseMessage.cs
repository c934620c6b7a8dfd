/*
 * Maps coin-shop prompt kinds and trade results to entries in the SYS2 message sheet and returns
 * the loaded text. Each GetMessage overload indexes a static dictionary, so a value with no entry
 * throws KeyNotFoundException. The keys are ValueWrapper instances while callers pass the bare
 * enum, which relies on a conversion from the enum to ValueWrapper.
 */
using System.Collections.Generic;
using System;
using SolteRex;

public class CoinShopUseMessage
{
	private static readonly MessageDataSheetName sheetSYS2 = MessageDataSheetNames.SYS2;

	private static readonly Dictionary<ValueWrapper<MessageID>, Tuple<MessageDataSheetName, MessageDataId>> messageIds =
		new Dictionary<ValueWrapper<MessageID>, Tuple<MessageDataSheetName, MessageDataId>>()
	{
		{ new ValueWrapper<MessageID>(MessageID.Trade),					Tuple.Create(sheetSYS2, new MessageDataId(26, 3,  1)) },
		{ new ValueWrapper<MessageID>(MessageID.AccountLimit),			Tuple.Create(sheetSYS2, new MessageDataId(26, 3,  2)) },
		{ new ValueWrapper<MessageID>(MessageID.CharacterLimit),		Tuple.Create(sheetSYS2, new MessageDataId(26, 3,  3)) },
	};

	/// <summary>
	/// FailureAccountLimit and FailureCharacterLimit share one entry (26, 3, 5), so both limits
	/// show the same text. Callers format the success text with the traded item's name.
	/// </summary>
	private static readonly Dictionary<ValueWrapper<e_CoinPrizeTradeResult>, Tuple<MessageDataSheetName, MessageDataId>> resultMessageIds =
		new Dictionary<ValueWrapper<e_CoinPrizeTradeResult>, Tuple<MessageDataSheetName, MessageDataId>>()
	{
		{ new ValueWrapper<e_CoinPrizeTradeResult>(e_CoinPrizeTradeResult.Success),					Tuple.Create(sheetSYS2, new MessageDataId(26, 3,  4)) },
		{ new ValueWrapper<e_CoinPrizeTradeResult>(e_CoinPrizeTradeResult.FailureAccountLimit),	Tuple.Create(sheetSYS2, new MessageDataId(26, 3,  5)) },
		{ new ValueWrapper<e_CoinPrizeTradeResult>(e_CoinPrizeTradeResult.FailureCharacterLimit),	Tuple.Create(sheetSYS2, new MessageDataId(26, 3,  5)) },
		{ new ValueWrapper<e_CoinPrizeTradeResult>(e_CoinPrizeTradeResult.FailureCoinLack),			Tuple.Create(sheetSYS2, new MessageDataId(26, 3,  6)) },
		{ new ValueWrapper<e_CoinPrizeTradeResult>(e_CoinPrizeTradeResult.RESULT_NG),			Tuple.Create(sheetSYS2, new MessageDataId(26, 3,  7)) },
		{ new ValueWrapper<e_CoinPrizeTradeResult>(e_CoinPrizeTradeResult.FailureItemFull),			Tuple.Create(sheetSYS2, new MessageDataId(26, 3,  8)) },
		{ new ValueWrapper<e_CoinPrizeTradeResult>(e_CoinPrizeTradeResult.STOCK_OUT),			Tuple.Create(sheetSYS2, new MessageDataId(26, 3,  9)) },
		{ new ValueWrapper<e_CoinPrizeTradeResult>(e_CoinPrizeTradeResult.FailureTimeLimit),		Tuple.Create(sheetSYS2, new MessageDataId(26, 3, 10)) },
		{ new ValueWrapper<e_CoinPrizeTradeResult>(e_CoinPrizeTradeResult.RESULT_SOLD_OUT),		Tuple.Create(sheetSYS2, new MessageDataId(26, 3, 11)) },
		{ new ValueWrapper<e_CoinPrizeTradeResult>(e_CoinPrizeTradeResult.Error),			Tuple.Create(sheetSYS2, new MessageDataId(26, 3, 12)) },
	};

	public enum MessageID
	{
		Trade,					//の交換：

		AccountLimit,			//アカウント交換制限回数
		CharacterLimit,			//キャラ交換制限回数
	};

	public static string GetMessage(MessageID kind)
	{
		// Every MessageID value has an entry, so this lookup succeeds for all three kinds.
		return MessageDataLoader.Instance.GetString(messageIds[kind]);
	}

	public static string GetMessage(e_CoinPrizeTradeResult kind)
	{
		// Any trade result not listed in resultMessageIds throws KeyNotFoundException here.
		return MessageDataLoader.Instance.GetString(resultMessageIds[kind]);
	}
}
