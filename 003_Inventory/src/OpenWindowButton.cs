using System;
using UnityEngine;

/// <summary>
/// Button that opens a window prefab under the main scene anchor when clicked and hands the new
/// window to OpenWindow.
/// </summary>
public class OpenWindowButton : MonoBehaviour
{
	[SerializeField]
	private GameObject windowPrefab;

	public event Action<GameObject> OpenWindow;

	private void Awake()
	{
		UIClickListener.Get(gameObject).onClick += _ =>
		{
			if (!enabled) return;
			var window = windowPrefab.InstantiateAsChildOf(MainScene.Instance.Anchor);
			if (OpenWindow != null) OpenWindow(window);
		};
	}
}
