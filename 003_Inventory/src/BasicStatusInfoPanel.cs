/*
 * Panel showing another player's name, level and status rows. CreateStatusStreamspecificInfoOneUI
 * must run before ShowBasicInfomation, or the rows stay unfilled.
 */
using UnityEngine;

/// <summary>
/// 他のプレイヤーの名前と能力値
/// </summary>
public class BasicStatusInfoPanel : MonoBehaviour
{
	[SerializeField] private UISysFontLabel nameLabel;
	[SerializeField] private UISysFontLabel levelLabel;
	[SerializeField] private StatusStreamspecificInfoOneUI statusListPrefab;

	private StatusStreamspecificInfoOneUI statusList;

	/// <summary>
	/// 能力値の行を作る
	/// </summary>
	public void CreateStatusStreamspecificInfoOneUI()
	{
		// Creates the row object at most once, and only when a prefab is assigned.
		if (statusList == null && statusListPrefab != null)
		{
			statusList = statusListPrefab.InstantiateAsChildOf(gameObject);
		}
	}

	public void ShowBasicInfomation(string targetName, PlayerStatusSeed statusSeed, PlayerStatus status, EquippingItems equippingData)
	{
		if (nameLabel != null)
		{
			nameLabel.Text = targetName;
		}
		if (levelLabel != null)
		{
			// For example, level 25 shows as "Lv.25".
			levelLabel.Text = "Lv." + statusSeed.Level;
		}
		if (statusList != null)
		{
			statusList.SetStreamspecific(status, equippingData);
		}
	}
}
