/*
 * Defines guild message classes: a message id, t_GuildBbsListInfo entries, guild setting tables
 * (values, tags, bonuses), the guild experience table, name updates, guild info and bonus info.
 * Each class has the same shape as the gacha messages: public fields, clear() assigning fresh
 * defaults, Pack() going through the matching Boxers.Box_ method and MsgPackEncoder.Encode, and
 * static Unpack() going through MsgPackDecoder.Decode and the matching Boxers.Unbox_ method. The
 * List and Table classes each wrap an array of one record type, so a whole set packs as one
 * message. The classes share no state and need no call order.
 */
using System;


namespace SolteRex
{
    /// <summary>
    /// Identifier made of a string fourCC and an unsigned multiId, reset to an empty string and
    /// zero by clear.
    /// </summary>
    public class t_MessageId
{
	public uint multiId;

	public void clear()
	{
		fourCC = "";
		multiId = (uint)0;
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_MessageId(this)); }

	public static t_MessageId Unpack(byte[] bin)
	{
		t_MessageId __T;
		Boxers.Unbox_t_MessageId(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public string fourCC = "";
}


	/// <summary>
	/// One list entry: a 64-bit sequence, the player's name and CUID, a 32-bit date and the message
	/// text; playerCUID is a raw ulong here, not the CharacterUID type used in
	/// t_GuildNameUpdateData.
	/// </summary>
	public class t_GuildBbsListInfo
{
	public ulong sequence;
	public ulong playerCUID;
	public uint date;

	public void clear()
	{
		sequence = (ulong)0;
		playerName = "";
		playerCUID = (ulong)0;
		date = (uint)0;
		message = "";
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_GuildBbsListInfo(this)); }

	public static t_GuildBbsListInfo Unpack(byte[] bin)
	{
		t_GuildBbsListInfo __T;
		Boxers.Unbox_t_GuildBbsListInfo(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public string playerName = "";
	public string message = "";
}


	/// <summary>
	/// A kind/value pair of signed ints; this class enforces no range on either.
	/// </summary>
	public class t_GuildSettingValueData
{
	public int kind;
	public int value;

	public void clear()
	{
		kind = 0;
		value = 0;
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_GuildSettingValueData(this)); }

	public static t_GuildSettingValueData Unpack(byte[] bin)
	{
		t_GuildSettingValueData __T;
		Boxers.Unbox_t_GuildSettingValueData(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

}


	/// <summary>
	/// Wraps the value settings so the whole set packs as one message; no uniqueness of kind is
	/// enforced.
	/// </summary>
	public class t_GuildSettingValueDataList
{
	public void clear()
	{
		data = new t_GuildSettingValueData[0];
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_GuildSettingValueDataList(this)); }

	public static t_GuildSettingValueDataList Unpack(byte[] bin)
	{
		t_GuildSettingValueDataList __T;
		Boxers.Unbox_t_GuildSettingValueDataList(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public t_GuildSettingValueData[] data = new t_GuildSettingValueData[0];
}


	/// <summary>
	/// Pairs an int kind with a messageid string, which starts and resets as an empty string.
	/// </summary>
	public class t_GuildSettingTagData
{
	public int kind;

	public void clear()
	{
		kind = 0;
		messageid = "";
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_GuildSettingTagData(this)); }

	public static t_GuildSettingTagData Unpack(byte[] bin)
	{
		t_GuildSettingTagData __T;
		Boxers.Unbox_t_GuildSettingTagData(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public string messageid = "";
}


	public class t_GuildSettingTagDataList
{
	public void clear()
	{
		data = new t_GuildSettingTagData[0];
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_GuildSettingTagDataList(this)); }

	public static t_GuildSettingTagDataList Unpack(byte[] bin)
	{
		t_GuildSettingTagDataList __T;
		Boxers.Unbox_t_GuildSettingTagDataList(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public t_GuildSettingTagData[] data = new t_GuildSettingTagData[0];
}


	/// <summary>
	/// Bonus row: kind and messageid as in the tag data, unsigned openlevel and effectlevel, and
	/// both an int and a float value. clear zeroes every one of them, so a reset row cannot be told
	/// apart from one whose values really are zero.
	/// </summary>
	public class t_GuildSettingBonusData
{
	public int kind;
	public uint openlevel;
	public uint effectlevel;
	public int valueint;
	public float valuefloat;

	public void clear()
	{
		kind = 0;
		messageid = "";
		openlevel = (uint)0;
		effectlevel = (uint)0;
		valueint = 0;
		valuefloat = (float)0.0;
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_GuildSettingBonusData(this)); }

	public static t_GuildSettingBonusData Unpack(byte[] bin)
	{
		t_GuildSettingBonusData __T;
		Boxers.Unbox_t_GuildSettingBonusData(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public string messageid = "";
}


	public class t_GuildSettingBonusDataList
{
	public void clear()
	{
		data = new t_GuildSettingBonusData[0];
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_GuildSettingBonusDataList(this)); }

	public static t_GuildSettingBonusDataList Unpack(byte[] bin)
	{
		t_GuildSettingBonusDataList __T;
		Boxers.Unbox_t_GuildSettingBonusDataList(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public t_GuildSettingBonusData[] data = new t_GuildSettingBonusData[0];
}


	/// <summary>
	/// One row of the experience table: a level with a 64-bit exp amount, so values beyond the
	/// 32-bit range still fit.
	/// </summary>
	public class t_GuildExp
{
	public uint level;
	public ulong exp;

	public void clear()
	{
		level = (uint)0;
		exp = (ulong)0;
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_GuildExp(this)); }

	public static t_GuildExp Unpack(byte[] bin)
	{
		t_GuildExp __T;
		Boxers.Unbox_t_GuildExp(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

}


	/// <summary>
	/// Rows of t_GuildExp; this class enforces no ordering by level.
	/// </summary>
	public class t_GuildExpTable
{
	public void clear()
	{
		data = new t_GuildExp[0];
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_GuildExpTable(this)); }

	public static t_GuildExpTable Unpack(byte[] bin)
	{
		t_GuildExpTable __T;
		Boxers.Unbox_t_GuildExpTable(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public t_GuildExp[] data = new t_GuildExp[0];
}


	/// <summary>
	/// Name change payload: the character, the new guild name and the firstGuild flag; clear sets
	/// the name to an empty string rather than null.
	/// </summary>
	public class t_GuildNameUpdateData
{
	public bool firstGuild;

	public void clear()
	{
		characterUID = new CharacterUID();
		firstGuild = false;
		guildName = "";
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_GuildNameUpdateData(this)); }

	public static t_GuildNameUpdateData Unpack(byte[] bin)
	{
		t_GuildNameUpdateData __T;
		Boxers.Unbox_t_GuildNameUpdateData(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public CharacterUID characterUID = new CharacterUID();
	public string guildName = "";
}


	/// <summary>
	/// Guild summary: ids, member counts, three experience figures (current, needed for the next
	/// level, previous level), points, level, name and introduction. These use the GuildExp and
	/// GuildLevel types rather than the t_GuildExp row, and memberNum is not checked against
	/// memberMaxNum here.
	/// </summary>
	public class t_GuildInfo
{
	public uint memberNum;
	public uint memberMaxNum;
	public bool firstGuild;

	public void clear()
	{
		guildID = new GuildID();
		masterID = new CharacterUID();
		memberNum = (uint)0;
		memberMaxNum = (uint)0;
		guildExp = new GuildExp();
		needNextLevelUpExp = new GuildExp();
		prevLevelExp = new GuildExp();
		guildPoint = new GuildPoint();
		guildLevel = new GuildLevel();
		guildName = "";
		introduction = "";
		firstGuild = false;
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_GuildInfo(this)); }

	public static t_GuildInfo Unpack(byte[] bin)
	{
		t_GuildInfo __T;
		Boxers.Unbox_t_GuildInfo(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public GuildID guildID = new GuildID();
	public CharacterUID masterID = new CharacterUID();
	public GuildExp guildExp = new GuildExp();
	public GuildExp needNextLevelUpExp = new GuildExp();
	public GuildExp prevLevelExp = new GuildExp();
	public GuildPoint guildPoint = new GuildPoint();
	public GuildLevel guildLevel = new GuildLevel();
	public string guildName = "";
	public string introduction = "";
}


	/// <summary>
	/// Current bonus values: an unsigned stamina and a float synthesize, both zero after
	/// construction or clear.
	/// </summary>
	public class t_GuildBonusInfo
{
	public uint stamina;
	public float synthesize;

	public void clear()
	{
		stamina = (uint)0;
		synthesize = (float)0.0;
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_GuildBonusInfo(this)); }

	public static t_GuildBonusInfo Unpack(byte[] bin)
	{
		t_GuildBonusInfo __T;
		Boxers.Unbox_t_GuildBonusInfo(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

}

}
