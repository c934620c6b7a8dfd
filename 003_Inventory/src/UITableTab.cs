using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// タブを並べ、押されたタブを OnSelectTab に渡す
/// </summary>
public class UITableTab : MonoBehaviour
{
	[SerializeField] private UITable table;

	public event Action<GameObject> OnSelectTab = _ => { };

	// 並べた順のタブ
	private readonly List<GameObject> items = new List<GameObject>();

	/// <summary>
	/// prefab からタブを作って並べる
	/// </summary>
	public GameObject AddItem(GameObject prefab)
	{
		var parent = table != null ? table.gameObject : gameObject;
		var item = prefab.InstantiateAsChildOf(parent);
		item.SetActive(true);
		items.Add(item);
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
		items.Clear();
	}

	/// <summary>
	/// tab を選ぶ(押されたときと同じく OnSelectTab に渡す)
	/// </summary>
	public void Select(GameObject tab)
	{
		OnSelectTab(tab);
	}

	/// <summary>
	/// index 番目に並べたタブを選ぶ。無ければ何もしない
	/// </summary>
	public void Select(int index)
	{
		if (index >= 0 && index < items.Count)
		{
			Select(items[index]);
		}
	}
}
