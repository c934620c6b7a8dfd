/*
 * Provides the gem screens' text as static properties. Each property pairs a fixed MessageDataId
 * with a sheet and reads the string through the private message helper. That helper asks
 * MessageDataLoader.Instance on every access, so this class holds no strings of its own.
 * GetGemKindName builds its id from a kind id. GetGemFullName formats a kind name and a level into
 * the string that Lv also returns.
 */
using SolteRex;

public static class GemMessageData
{
	/// <summary>
	/// Most properties read from SYS2. BonusEffect, ItemInformation, Yes and No read from SYSM, and
	/// only GetGemKindName reads from GEM_.
	/// </summary>
	private static readonly MessageDataSheetName SYSM = MessageDataSheetNames.SYSM;

	private static readonly MessageDataSheetName SYS2 = MessageDataSheetNames.SYS2;

	private static readonly MessageDataSheetName GEM_ = MessageDataSheetNames.GEM_;

	/// <summary>
	/// Each id counts only together with the sheet its property passes, so check both when moving
	/// or reusing an entry.
	/// </summary>
	private static readonly MessageDataId lv = new MessageDataId(8u, 0u, 1u);

	private static readonly MessageDataId weaponGem = new MessageDataId(8u, 2u, 100u);

	private static readonly MessageDataId armorGem = new MessageDataId(8u, 2u, 101u);

	private static readonly MessageDataId remainVCAndUseVC = new MessageDataId(8u, 3u, 2001u);

	private static readonly MessageDataId detachGem = new MessageDataId(8u, 3u, 0u);

	private static readonly MessageDataId detachGemMessage = new MessageDataId(8u, 3u, 5000u);

	private static readonly MessageDataId salvageGemMessage = new MessageDataId(8u, 3u, 5001u);

	private static readonly MessageDataId shortOfMoney = new MessageDataId(8u, 3u, 1003u);

	private static readonly MessageDataId failed = new MessageDataId(8u, 3u, 1002u);

	private static readonly MessageDataId attention = new MessageDataId(8u, 1u, 2u);

	private static readonly MessageDataId collideCategory = new MessageDataId(8u, 1u, 3u);

	private static readonly MessageDataId noneWeaponGem = new MessageDataId(8u, 2u, 1u);

	private static readonly MessageDataId noneArmorGem = new MessageDataId(8u, 2u, 2u);

	private static readonly MessageDataId emptyTarget = new MessageDataId(8u, 0u, 2u);

	private static readonly MessageDataId setAttention = new MessageDataId(8u, 0u, 10010u);

	private static readonly MessageDataId onlyExistSockets = new MessageDataId(8u, 0u, 10011u);

	private static readonly MessageDataId confirm = new MessageDataId(8u, 1u, 0u);

	/// <summary>
	/// These two ids differ in their first part from the gem ids around them, yet their properties
	/// still read SYS2.
	/// </summary>
	private static readonly MessageDataId mainEquipment = new MessageDataId(5u, 0u, 1u);

	private static readonly MessageDataId subEquipment = new MessageDataId(5u, 1u, 3u);

	private static readonly MessageDataId bonusEffect = new MessageDataId(1u, 0u, 5u);

	private static readonly MessageDataId itemInformation = new MessageDataId(1u, 0u, 6u);

	/// <summary>
	/// Has the same three values as confirm, so GemSelectConfirm and Confirm return the same text.
	/// </summary>
	private static readonly MessageDataId gemSelectConfirm = new MessageDataId(8u, 1u, 0u);

	private static readonly MessageDataId attachGem = new MessageDataId(8u, 1u, 1u);

	private static readonly MessageDataId yes = new MessageDataId(1u, 0u, 0u);

	private static readonly MessageDataId no = new MessageDataId(1u, 0u, 1u);

	/// <summary>
	/// The overflow and cost-over titles and messages come in pairs whose last parts differ by one:
	/// 10000/10001 and 11000/11001.
	/// </summary>
	private static readonly MessageDataId detachGemOverFlowTitle = new MessageDataId(8u, 3u, 10000u);

	private static readonly MessageDataId detachGemOverFlow = new MessageDataId(8u, 3u, 10001u);

	private static readonly MessageDataId attachCostOverWindowTitle = new MessageDataId(8u, 1u, 10000u);

	private static readonly MessageDataId attachCostOverWindowMessage = new MessageDataId(8u, 1u, 10001u);

	private static readonly MessageDataId detachCostOverWindowTitle = new MessageDataId(8u, 3u, 11000u);

	private static readonly MessageDataId detachCostOverWindowMessage = new MessageDataId(8u, 3u, 11001u);

	/// <summary>
	/// Every property and method here goes through this helper, so a lookup happens on each
	/// property read.
	/// </summary>
	private static string message(MessageDataSheetName sheet, MessageDataId id)
	{
		return MessageDataLoader.Instance.GetString(sheet, id);
	}

	/// <summary>
	/// Uses the one-argument MessageDataId constructor with the kind's Value, and looks it up in
	/// GEM_ rather than SYS2.
	/// </summary>
	public static string GetGemKindName(GemKindId kindId)
	{
		return GemMessageData.message(GEM_, new MessageDataId(kindId.Value));
	}

	/// <summary>
	/// Builds the same ids as the lv field, so the format string is the one Lv returns. The kind
	/// name goes in as argument {0} and lv.Value as {1}; the string decides where each one appears.
	/// </summary>
	public static string GetGemFullName(GemKindId kindId, GemLv lv)
	{
		return string.Format(GemMessageData.message(SYS2, new MessageDataId(8u, 0u, 1u)), GemMessageData.GetGemKindName(kindId), lv.Value);
	}

	/// <summary>
	/// Returns the format string from GetGemFullName with its placeholders still unfilled.
	/// </summary>
	public static string Lv
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.lv);
		}
	}

	public static string WeaponGem
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.weaponGem);
		}
	}

	public static string ArmorGem
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.armorGem);
		}
	}

	public static string RemainVCAndUseVC
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.remainVCAndUseVC);
		}
	}

	public static string DetachGem
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.detachGem);
		}
	}

	public static string DetachGemMessage
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.detachGemMessage);
		}
	}

	public static string SalvageGemMessage
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.salvageGemMessage);
		}
	}

	public static string ShortOfMoney
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.shortOfMoney);
		}
	}

	public static string Failed
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.failed);
		}
	}

	public static string Attention
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.attention);
		}
	}

	public static string CollideCategory
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.collideCategory);
		}
	}

	public static string NoneWeaponGem
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.noneWeaponGem);
		}
	}

	public static string NoneArmorGem
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.noneArmorGem);
		}
	}

	public static string EmptyTarget
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.emptyTarget);
		}
	}

	public static string SetAttention
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.setAttention);
		}
	}

	public static string OnlyExistSockets
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.onlyExistSockets);
		}
	}

	public static string Confirm
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.confirm);
		}
	}

	public static string MainEquipment
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.mainEquipment);
		}
	}

	public static string SubEquipment
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.subEquipment);
		}
	}

	/// <summary>
	/// Reads SYSM, like ItemInformation, Yes and No.
	/// </summary>
	public static string BonusEffect
	{
		get
		{
			return GemMessageData.message(SYSM, GemMessageData.bonusEffect);
		}
	}

	public static string ItemInformation
	{
		get
		{
			return GemMessageData.message(SYSM, GemMessageData.itemInformation);
		}
	}

	/// <summary>
	/// Returns the same entry as Confirm, because its id values match.
	/// </summary>
	public static string GemSelectConfirm
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.gemSelectConfirm);
		}
	}

	public static string AttachGem
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.attachGem);
		}
	}

	public static string Yes
	{
		get
		{
			return GemMessageData.message(SYSM, GemMessageData.yes);
		}
	}

	public static string No
	{
		get
		{
			return GemMessageData.message(SYSM, GemMessageData.no);
		}
	}

	/// <summary>
	/// Paired with DetachGemOverFlow, whose id differs only by one in the last part.
	/// </summary>
	public static string DetachGemOverFlowTitle
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.detachGemOverFlowTitle);
		}
	}

	public static string DetachGemOverFlow
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.detachGemOverFlow);
		}
	}

	/// <summary>
	/// The attach cost-over pair uses the same last parts as the detach overflow pair, 10000 and
	/// 10001, but a different middle part.
	/// </summary>
	public static string AttachCostOverWindowTitle
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.attachCostOverWindowTitle);
		}
	}

	public static string AttachCostOverWindowMessage
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.attachCostOverWindowMessage);
		}
	}

	/// <summary>
	/// Paired with DetachCostOverWindowMessage as 11000 and 11001.
	/// </summary>
	public static string DetachCostOverWindowTitle
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.detachCostOverWindowTitle);
		}
	}

	public static string DetachCostOverWindowMessage
	{
		get
		{
			return GemMessageData.message(SYS2, GemMessageData.detachCostOverWindowMessage);
		}
	}
}
