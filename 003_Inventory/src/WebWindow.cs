using System;
using UnityEngine;

/// <summary>
/// Web ページを表示するウィンドウ(タイトルと URL を入れて開く)
/// 子の "CloseButton" で閉じ、閉じたら OnClose を呼ぶ。
/// </summary>
public class WebWindow : MonoBehaviour
{
	/// <summary>
	/// Web API の問い合わせキーの前に付ける値(Web サーバと共有する。コードには無い)
	/// </summary>
	public static readonly string SaltForWebAPI = string.Empty;

	[SerializeField] private UISysFontLabel titleLabel;

	private string title = string.Empty;

	public event Action OnClose = () => { };

	/// <summary>表示しているページ</summary>
	public string Uri { get; set; }

	public string Title
	{
		get { return title; }
		set
		{
			title = value ?? string.Empty;
			if (titleLabel != null)
			{
				titleLabel.Text = title;
			}
		}
	}

	private void Start()
	{
		Debug.Log("web view: " + Uri);
		var closeButton = gameObject.FindChildObject("CloseButton");
		if (closeButton != null)
		{
			UIClickListener.Get(closeButton).onClick += _ => Close();
		}
	}

	public void Close()
	{
		OnClose();
		Destroy(gameObject);
	}
}
