/*
 * Holds the display data for one treasure box stack: name, count, level, icon, category and sort
 * order, read from the treasure box master data. Instances come only from
 * GenerateTreasureBoxDisplayData, which first loads the shared display upper limit and returns
 * null for an unknown ID. The text properties combine these values with message strings fetched
 * again on every read.
 */
using UnityEngine;
using SolteRex;

public class TreasureBoxDisplayData
{
	public const e_IconType IconType = e_IconType.TreasureBox;

	/// <summary>名前</summary>
	public readonly string Name;

	/// <summary>数</summary>
	public readonly uint Number;

	/// <summary>宝箱レベル</summary>
	public readonly int Level;

	/// <summary>アイコンのmulid</summary>
	public readonly MulId IconID;

	/// <summary>カテゴリ</summary>
	public readonly TreasureBoxCategoryID CategoryID;

	/// <summary>ソート順</summary>
	public readonly uint SortOrder;

	/// <summary>宝箱情報からコンストラクト
	/// 内容
	/// ・名前
	/// ・カテゴリ
	/// ・レベル
	/// ・ソート順
	/// ・宝箱の数
	/// ・他
	/// </summary>
	private TreasureBoxDisplayData(DropTreasureBoxCli data, uint number)
	{
		var masterData = TreasureBoxDataLoader.Instance;
		this.Name = masterData.GetTreasureboxName(data.m_TreasureBoxId);
		this.Number = number;
		this.Level = data.m_BoxLevel;
		this.IconID = new MulId(data.m_IconId);
		this.CategoryID = data.m_CategoryID;
		this.SortOrder = data.m_SortOrder;

		// The category setting decides whether NameWithLv leaves out the level.
		this.notDisplayLv = masterData.FindCategorySetting(this.CategoryID).NotDisplayLevel;
	}

	/// <summary>表示数値の上限値を規定しているサーバー設定</summary>
	static int displayUppperLimit = 0;

	// 宝箱名表示用のメッセージ関連
	/// <summary>Lvメッセージ</summary>
	static readonly MessageDataId lvMessageID = new MessageDataId(27, 0, 3);
	/// <summary>lv</summary>
	public static string LvMessage { get { return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, lvMessageID); } }
	/// <summary>掛け算記号メッセージ</summary>
	static readonly MessageDataId multiplicationSignMessageID = new MessageDataId(27, 0, 4);
	public static string MultiplicationSignMessage { get { return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, multiplicationSignMessageID); } }
	/// <summary>+メッセージ</summary>
	static readonly MessageDataId plusMessageID = new MessageDataId(27, 0, 5);
	public static string PlusMessage { get { return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, plusMessageID); } }
	/// <summary>名前とレベルの結合用書式</summary>
	static string nameLvConcatenateFormat { get { return "{0} " + LvMessage + "{1}"; } }
	/// <summary>名前とレベルを結合</summary>
	public string NameWithLv
	{
		// For a box named Box at level 3, this gives Box, a space, the Lv message, then 3.
		get { return notDisplayLv ? Name : string.Format(nameLvConcatenateFormat, this.Name, this.Level); }
	}
	/// <summary>掛け算記号付きの数表示用書式</summary>
	static string multiplicationSignConcatenateFormat { get { return MultiplicationSignMessage + "{0, 5}"; } }
	/// <summary>数表示用文字列</summary>
	public string NumberText { get { return this.Number <= displayUppperLimit ? this.Number.ToString() : displayUppperLimit.ToString() + PlusMessage; } }
	/// <summary>かけ算記号+数表示用文字列</summary>
	public string NumberWithMultiplicationSign { get { return string.Format(multiplicationSignConcatenateFormat, NumberText); } }
	/// <summary>名前と数を結合</summary>
	public string NameWithNumber
	{
		// NumberText caps the count. With a limit of 99, a count of 150 reads 99 followed by the
		// plus message, while 99 or less reads as is. Here the count follows the sign directly,
		// whereas NumberWithMultiplicationSign right-aligns it to width five, so 12 becomes three
		// spaces followed by 12.
		get { return string.Format("{0}{1}{2}", this.Name, MultiplicationSignMessage, NumberText); }
	}

	/// <summary>宝箱数表示データ生成</summary>
	/// <param name="id">宝箱ID</param>
	/// <param name="number">宝箱数</param>
	/// <returns>宝箱数表示データ</returns>
	public static TreasureBoxDisplayData GenerateTreasureBoxDisplayData(TreasureBoxId id, uint number)
	{
		// A limit of 0 counts as not yet loaded, so it is fetched again on each call until it is
		// nonzero.
		if (TreasureBoxDisplayData.displayUppperLimit == 0)
		{
			displayUppperLimit = CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.TREASURE_BOX_DISPLAY_UPPER_LIMIT);
		}
		var data = TreasureBoxDataLoader.Instance.Find(id);
		// An ID missing from the master data gives null, so callers must check the result.
		return data == null ? null : new TreasureBoxDisplayData(data, number);
	}

	/// <summary>レベル置き換えフラグ</summary>
	private bool notDisplayLv;
}
