/*
 * Keeps the flag array from a single notify. getState and the indexer search it linearly and
 * return true when the flag appears anywhere in it.
 */
using System.Collections.Generic;
using SolteRex;

/// <summary>
/// GmsvPlayerFlagNotify で届いた、立っているフラグの一覧を覚えておく。
/// </summary>
public class PlayerFlagMemorizer
{
	private readonly PlayerFlag[] m_flags;

	public PlayerFlagMemorizer(GmsvPlayerFlagNotify param)
	{
		// The array is kept by reference, so later changes to the notify's array show through
		// here.
		m_flags = param.m_flags;
	}

	/// <summary> 立っているフラグ </summary>
	public IEnumerable<PlayerFlag> getFlags() { return m_flags; }

	/// <summary> フラグが立っているか </summary>
	public bool getState(PlayerFlag flag) { return System.Array.IndexOf(m_flags, flag) >= 0; }

	public bool this[PlayerFlag flag] { get { return getState(flag); } }
}
