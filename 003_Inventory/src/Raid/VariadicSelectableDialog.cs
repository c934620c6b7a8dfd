/*
 * Provides a scrollable popup that lists selectable rows and closes itself with a shrink
 * animation. Callers build VariadicSelectableDialogButton entries, and SetButtons creates one grid
 * cell per entry. The cell matching the given difficulty is highlighted, and each click runs its
 * entry's handler and then Close. Close scales the dialog to zero and destroys it when the tween
 * ends.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using SolteRex;

namespace Raid
{
    class VariadicSelectableDialogButton
    {
        public string Title {get; set;}
        public EntryableRaidDifficulty Difficulty {get; set;}
        /// <summary>
        /// Defaults to a no-op so SetButtons can invoke it without a null check.
        /// </summary>
        public Action<GameObject> onClick = go => {};
    }

    class VariadicSelectableDialog : MonoBehaviour
    {
        [SerializeField]
        UISysFontLabel title;

        [SerializeField]
        UIButton closeButton;
        [SerializeField]
        UIDragPanelContents contentPrefab;
        [SerializeField]
        UIDragPanelContents selectedContentPrefab;
        [SerializeField]
        UIGrid grid;
        [SerializeField]
        UIDraggablePanel draggablePanel;
        [SerializeField]
        TweenScale scaleTweener;

        public string Title {
            set {title.Text = value;}
        }

        void Awake()
        {
            UIClickListener.Get(closeButton.gameObject).onClick = Close;
            // Sends tween events to the tweener's own object, the same one that Close animates.
            scaleTweener.eventReceiver = scaleTweener.gameObject;
        }

        public void SetButtons(List<VariadicSelectableDialogButton> buttons, EntryableRaidDifficulty difficulty)
        {
            for(int i=0;i<buttons.Count;i++)
            {
                VariadicSelectableDialogButton content = buttons[i];

                UIDragPanelContents panel;
                // Every entry whose Difficulty equals the argument gets the selected prefab, so
                // duplicate entries would all be highlighted.
                if (difficulty == content.Difficulty) {
                    panel = selectedContentPrefab.InstantiateAsChildOf<UIDragPanelContents, UIGrid>(grid);
                } else {
                    panel = contentPrefab.InstantiateAsChildOf<UIDragPanelContents, UIGrid>(grid);
                }

                // Zero-padded index; for example, i = 3 gives Button03, so the names keep list
                // order for up to 100 rows.
                panel.name = $"Button{i:00}";

                var button = panel.GetComponentInChildren<UIImageLabelButton>();
                button.label.Text = content.Title;
                UIClickListener.Get(button.gameObject).onClick = x => {
                    // Runs the handler first and then closes, so the caller's state is updated
                    // before the dialog starts shrinking.
                    content.onClick.Invoke(x);
                    Close(x);
                };

                panel.RemovePanel();
            }
            // Layout runs once after every cell exists, and then the scroll position is reset.
            grid.Reposition();
            draggablePanel.ResetPosition();
        }

        public void Close(GameObject go)
        {
            TweenScale scaleTweener = this.scaleTweener;
            scaleTweener.to = Vector3.zero;
            // The whole dialog object is destroyed only after the shrink to zero finishes.
            TweenScale.Begin(this.scaleTweener.gameObject, scaleTweener.duration, Vector3.zero).onFinished=tweener => {
                Destroy(gameObject);
            };
        }
    }
}
