/*
 * Wraps one equipment socket by keeping its level and, when the socket's bonus effect has a
 * nonzero uid, a magic effect built from that bonus.
 */
using System;
using System.Text;

using Object = UnityEngine.Object;

using SolteRex;

public sealed class CGemSocketOne
{
	private static readonly MessageDataId GemDataId = new MessageDataId(40, 0, 25);

	public CMagicEffectOne MagicEffect { get; private set; }
	public byte SocketLevel { get; private set; }
	public string Name
	{
		get { return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, GemDataId); }
	}

	public CGemSocketOne(EquipmentSocket socket)
	{
		// A zero uid means no bonus, so MagicEffect stays null and readers must check it.
		if (socket.bonusEffect.m_uid != 0) {
			MagicEffect = new CMagicEffectOne(socket.bonusEffect);
		}
		SocketLevel = socket.level;
	}
}
