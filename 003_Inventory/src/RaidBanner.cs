/*
 * Downloads a raid banner image from a URL into a UISprite. Once an info URL is given, tapping the
 * banner opens a web window showing that page. The two setters work independently, and an empty
 * URL leaves its part unchanged.
 */
using System.Collections;
using UnityEngine;

public class RaidBanner : MonoBehaviour
{
	[SerializeField] private UISprite banner;
	[SerializeField] private WebWindow webWindowPrefab;

	void Awake()
	{
		if (null == banner)
		{
			Debug.LogError("banner is null");
		}

		if (null == webWindowPrefab)
		{
			Debug.LogError("webWindowPrefab is null");
		}
	}

	public void SetImageUrl(string bannerImageUrl)
	{
		if (string.Empty == bannerImageUrl) return;
		Debug.Log("raid banner image url : " + bannerImageUrl);

		StartCoroutine(GetTexture(bannerImageUrl));
	}

	public void SetInfoUrl(string bannerInfoUrl)
	{
		if (string.Empty == bannerInfoUrl) return;
		Debug.Log("raid banner info url : " + bannerInfoUrl);
		// Assigning onClick replaces any earlier handler, so the latest info URL is the one
		// opened.
		UIClickListener.Get(banner.gameObject).onClick = _ => OpenWebView(bannerInfoUrl);
	}

	IEnumerator GetTexture(string url)
	{
		using (var www = new WWW(url))
		{
			yield return www;

			if (!string.IsNullOrEmpty(www.error))
			{
				Debug.LogError(www.error);
				// On a download error nothing is drawn, and the banner keeps its previous texture.
				yield break;
			}

			SetTexture(www.texture);
		}
	}

	void SetTexture(Texture2D texture)
	{
		// Stretches the texture to a fixed 580 by 104 banner and pins its pivot to the left edge.
		banner.SetTextureAsBanner(texture, new Vector3(580f, 104f, 0f));
		banner.pivot = UIWidget.Pivot.Left;
	}

	void OpenWebView(string uri)
	{
		var webWindow = this.webWindowPrefab
			.InstantiateAsChildOf(MainScene.Instance.Anchor);

		webWindow.Uri = uri;
		webWindow.Title = Raid.RaidMessages.GetMessage(Raid.RaidMessages.MessageID.WebView_Title);
		webWindow.transform.localPosition = new Vector3(0f, 0f, -300f);
	}

}
