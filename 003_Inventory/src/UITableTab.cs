using System;
using UnityEngine;

/// <summary>
/// タブを並べ、押されたタブを OnSelectTab に渡す
/// </summary>
public class UITableTab : MonoBehaviour
{
	[SerializeField] private UITable table;

	public event Action<GameObject> OnSelectTab = _ => { };

	/// <summary>
	/// prefab からタブを作って並べる
	/// </summary>
	public GameObject AddItem(GameObject prefab)
	{
		var parent = table != null ? table.gameObject : gameObject;
		var item = prefab.InstantiateAsChildOf(parent);
		item.SetActive(true);
		UIClickListener.Get(item).onClick += go => OnSelectTab(go);
		if (table != null)
		{
			table.repositionNow = true;
		}
		return item;
	}

	/// <summary>
	/// タブを全部消す
	/// </summary>
	public void Clear()
	{
		(table != null ? table.transform : transform).DestroyChildren();
	}
}
