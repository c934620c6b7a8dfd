/*
 * Opens the selling window for one treasure box. The button is disabled in Awake until Setup
 * stores the box ID, display data and selling callback. After that, each click creates a new
 * window under the main scene anchor and passes it those stored values.
 */
using UnityEngine;
using SolteRex;
using System;

/// <summary>宝箱購入ボタン割り当て</summary>
public class OpenTreasureBoxSellingWindowButton : MonoBehaviour {

	[SerializeField]
	private TreasureBoxSellingWindow WindowPrefab;
	
	[SerializeField]
	private UIImageLabelButton OpenWindowButton;

	/// <summary>購入対象の宝箱ID</summary>
	private TreasureBoxId targetID;

	/// <summary>宝箱の表示データ</summary>
	private TreasureBoxDisplayData displayData;

	/// <summary>
	/// Passed unchanged to every window this button opens.
	/// </summary>
	private System.Action onSelling;

	private void Awake()
	{
		OpenWindowButton.enabled = false;
		UIClickListener.Get(OpenWindowButton.gameObject).onClick += OpenSellingWindow;
	}

	public void Setup(TreasureBoxId id, TreasureBoxDisplayData displayData, Action onSelling)
	{
		targetID = id;
		this.displayData = displayData;
		this.onSelling = onSelling;
		OpenWindowButton.enabled = true;
	}

	private void OpenSellingWindow(GameObject go)
	{
		var window = WindowPrefab.InstantiateAsChildOf(MainScene.Instance.Anchor);
		// 奥に出したい場合に使うオフセット
		window.transform.localPosition += 75 * Vector3.back;
		window.Setup(targetID, displayData, onSelling);
	}
}
