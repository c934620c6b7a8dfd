namespace SolteRex
{
	/// <summary>
	/// Equip is zero, so a default request equips.
	/// </summary>
	public enum e_EquipRequestType
	{
		Equip,
		Remove,
		Swap,
		AUTO,
		EQUIP_REQUEST_TYPE_NONE,
		eEQUIP_REQ_TYPE_CHANGE_ARM,
	}
}
