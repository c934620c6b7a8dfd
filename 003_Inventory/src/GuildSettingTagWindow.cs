/*
 * Builds one button per tag id of the given kind and disables the one already chosen. A click
 * passes the id and kind to the caller, then destroys this window or its parent.
 */
using System;
using SolteRex;
using UnityEngine;

/// <summary>
/// ギルドのタグ (スタイル・時間帯など) を一つ選ぶウィンドウ
/// </summary>
public class GuildSettingTagWindow : MonoBehaviour
{
	[SerializeField] private UISysFontLabel titleLabel;
	[SerializeField] private UIImageLabelButton itemPrefab;
	[SerializeField] private UIGrid grid;
	[SerializeField] private GameObject closeButton;

	/// <summary>開くときにフェードインする</summary>
	public bool IsFading { get; set; }

	private bool closeParent;

	private void Start()
	{
		// IsFading must be set before Start runs, that is before the first frame after
		// instantiation, to take effect.
		if (IsFading) TweenAlpha.Begin(gameObject, 0.2f, 1f);
		UIMixedEventListener.Get(closeButton).SetClickOrAndroidback(_ => Close());
	}

	/// <param name="selectedMessageId">今選ばれているタグ (ボタンを無効にする)</param>
	/// <param name="closeParent">プレハブの子として作られたときは親ごと閉じる</param>
	public void Set(string title, e_GuildSettingKind kind, string selectedMessageId, Action<string, e_GuildSettingKind> onSelect, bool closeParent)
	{
		this.closeParent = closeParent;
		titleLabel.Text = title;
		foreach (var id in GuildSettingTagDataLoader.Instance.Find(kind))
		{
			// Per-iteration copy, so each click handler keeps its own id.
			var messageId = id;
			var button = itemPrefab.InstantiateAsChildOf<UIImageLabelButton>(grid.gameObject);
			button.RemovePanel();
			button.label.Text = GuildCommonParameterByClient.Instance.GetMessage(messageId);
			button.enabled = messageId != selectedMessageId;
			UIClickListener.Get(button.gameObject).onClick += _ =>
			{
				onSelect(messageId, kind);
				Close();
			};
		}
		grid.Reposition();
	}

	private void Close()
	{
		// With closeParent set, the whole parent object is destroyed, taking this window with it.
		Destroy(closeParent ? transform.parent.gameObject : gameObject);
	}
}
