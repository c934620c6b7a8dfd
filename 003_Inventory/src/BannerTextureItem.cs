/*
 * Banner image that raises OnGotoBannerLink with its Link when clicked. The call is skipped when
 * no handler is attached or Link is null or empty.
 */
using System;
using UnityEngine;

/// <summary>
/// バナー画像 (押すとリンク先を開く)
/// </summary>
public class BannerTextureItem : MonoBehaviour
{
    public string Link { get; set; }

    public event Action<string> OnGotoBannerLink;

    private void Awake()
    {
        UIClickListener.Get(gameObject).onClick += _ => { if (OnGotoBannerLink != null && !string.IsNullOrEmpty(Link)) OnGotoBannerLink(Link); };
    }
}
