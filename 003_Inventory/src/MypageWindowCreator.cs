/*
 * Instantiates the my-page window under the main scene's UI anchor, starts its asynchronous page
 * load for the given character on the window's own coroutine runner, and passes it to the close
 * callback.
 */
using System;
using UnityEngine;

class MypageWindowCreator
{
    public MypageWindowCreator(MypageWindow mypageWindow)
    {
        if (mypageWindow == null)
        {
            Debug.LogError("mypageWindow is null");
        }
        this.MypageWindow = mypageWindow;
    }

    private MypageWindow MypageWindow { get; set; }

    public void ShowMyPage(SolteRex.CharacterUID uid, Action<MypageWindow> close)
    {
        UIAnchor anchor = MainScene.Instance.Anchor;

        var window = UnityExtensions.InstantiateAsChildOf(this.MypageWindow, anchor);
        var mypageWindow = window.GetComponent<MypageWindow>();
        // Replaces the prefab's local position with the anchor's origin and a z of -10.
        mypageWindow.transform.localPosition = new Vector3(0f, 0f, -10f);
        mypageWindow.StartCoroutine(mypageWindow.ShowPageAsync(uid));
        close(mypageWindow);
    }
}
