/*
 * Page-number button that raises OnGotoBannerPage with its Index and false when clicked, and does
 * nothing if no handler is attached.
 */
using System;
using UnityEngine;

/// <summary>
/// バナーのページ番号ボタン (押すとそのページへ移る)
/// </summary>
public class BannerButtonItem : MonoBehaviour
{
    public int Index { get; set; }

    public event Action<int, bool> OnGotoBannerPage;

    private void Awake()
    {
        UIClickListener.Get(gameObject).onClick += _ => { if (OnGotoBannerPage != null) OnGotoBannerPage(Index, false); };
    }
}
