/*
 * Connects three panels into one gem selection flow. Picking a kind in the list page shows its
 * grades and clears the profile, and picking a grade shows that gem's profile. The profile's
 * confirm button runs onPrevConfirm before offering to attach the gem. Category changes and page
 * moves clear the grade list and the profile so no earlier selection stays on screen. setGems
 * passes the same dictionary to both the list page and the grade list, and destroying the window
 * raises onClose.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SolteRex;
using System.Linq;

public class GemListWindow : MonoBehaviour
{
    [SerializeField]
    private UIButton closeButton;
    [SerializeField]
    private GemListPage gemListPage;
    [SerializeField]
    private GemGradeList gemGradeList;
    [SerializeField]
    private GemProfile gemProfile;

    public System.Action onClose;
    public System.Action<SolteRex.GemId> onConfirm;
    /// <summary>
    /// A multicast Func returns only the result of the handler added last.
    /// </summary>
    public System.Func<SolteRex.GemId, bool> onPrevConfirm;

    public void AllowConfirm(bool isAllow)
    {
        gemProfile.SetConfirmButtonEnabled(isAllow);
    }

    public void AddConfirmEvent(System.Action<GemId> onConfirm)
    {
        this.onConfirm += onConfirm;
    }

    public void AddPrevConfirmEvent(System.Func<SolteRex.GemId, bool> onPrevConfirm)
    {
        this.onPrevConfirm += onPrevConfirm;
    }

    void Start()
    {
        UIMixedEventListener.Get(closeButton.gameObject).SetClickOrAndroidback(OnClose);
        // Both handlers are attached to every kind slot: the first shows the grades, the second
        // clears the profile.
        gemListPage.SetSelectEvent(gemGradeList.ShowGemGrades);
        gemListPage.SetSelectEvent(x => { gemProfile.Clear(); });
        // GemGradeList.Clear takes a GameObject, so it fits the click delegate directly.
        gemListPage.SetChangeCategoryEvent(gemGradeList.Clear);
        gemListPage.SetChangeCategoryEvent(go => { gemProfile.Clear(); });
        // Assignment replaces any handler set earlier.
        gemListPage.onMovePage = OnMovePage;

        // Selecting a grade row passes its gem id and count to the profile.
        gemGradeList.SetSelectEvent(gemProfile.ShowProfile);

        gemProfile.AddConfirmEvent(OnConfirm);
    }

    void OnDestroy()
    {
        if (onClose != null)
        {
            onClose();
        }
    }

    public void setGems(SortedDictionary<PriorityGemKindId, List<Gem>> gems)
    {
        gemListPage.SetGems(gems);
        gemGradeList.SetGems(gems);
    }

    private void OnConfirm(SolteRex.GemId gemId)
    {
        // Needs at least one handler; true asks for confirmation, false shows the rejection
        // dialog.
        if (onPrevConfirm(gemId))
        {
            CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam()
            {
                parent = MainScene.Instance.Anchor.gameObject,
                offsetZ = -100,
                title = GemMessageData.GemSelectConfirm,
                mainText = GemMessageData.AttachGem,
                buttons = new[] {
                    new CommonWindow.ButtonCreateParam {
                        text = GemMessageData.Yes,
                        onButtonClicked = (w) =>
                        {
                            // Resets every panel, closes the dialog, raises onConfirm, then hides
                            // the window; hiding does not destroy it, so onClose is not raised
                            // here.
                            Clear();

                            w.CloseDestroyDialogBackground();
                            onConfirm(gemId);
                            this.gameObject.SetActive(false);
                        }
                    },
                    new CommonWindow.ButtonCreateParam {
                        text = GemMessageData.No,
                        onButtonClicked = (w) =>
                        {
                            w.CloseDestroyDialogBackground();
                        }
                    },
                }.ToList()
            })
            .Start(new CoroutineRunner(MainScene.Instance.Anchor));
        }
        else
        {
            RejectToAttachGem();
        }
    }

    private void RejectToAttachGem()
    {
        CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam()
        {
            parent = MainScene.Instance.Anchor.gameObject,
            offsetZ = -100,
            title = GemMessageData.Attention,
            mainText = GemMessageData.CollideCategory,
            buttons = new[] {
                new CommonWindow.ButtonCreateParam {
                    text = GemMessageData.Confirm,
                    onButtonClicked = (w) =>
                    {
                        w.CloseDestroyDialogBackground();
                    }
                },
            }.ToList()
        })
        .Start(new CoroutineRunner(MainScene.Instance.Anchor));
    }

    private void OnMovePage()
    {
        // Passes null because the grade list's Clear needs no sender.
        gemGradeList.Clear(null);
        gemProfile.Clear();
    }

    public void OnClose(GameObject go)
    {
        // Destroying the window triggers OnDestroy, which raises onClose.
        Destroy(gameObject);
    }

    public void Clear()
    {
        gemListPage.Clear();
        gemGradeList.Clear(null);
        gemProfile.Clear();
    }
}
