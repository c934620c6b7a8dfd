/*
 * Modal window where the player picks how much RP to use. On Start it requests the current raid
 * point balance and the option list. Balance notifications feed its own RaidPointRepository, which
 * in turn drives the RaidPointBar, and the screen stays darkened until the options arrive. Options
 * become SelectingRPItem rows; clicking one stores its value and marks every row with an equal
 * value as selected. Deciding passes the stored value to the callback from Initialize and destroys
 * the window; an empty option list shows a warning dialog and closes instead.
 */
using System.Collections.Generic;
using System.Linq;
using Garvoria;
using SolteRex;
using UnityEngine;

namespace Raid
{
    class SelectingRPWindow : MonoBehaviour
    {
        [SerializeField]
        private GameObject decidingButton = null;

        [SerializeField]
        private GameObject cancelButton = null;
        
        [SerializeField]
        private GameObject helpButton = null;

        [SerializeField]
        private RaidPointBar bar = null;

        [SerializeField]
        private UIGrid grid = null;
        
        [SerializeField]
        private UIDraggablePanel draggablePanel = null;

        [SerializeField]
        private Garvoria.UI.DarkenComponent darken = null;

        [SerializeField]
        private SelectingRPItem itemPrefab = null;
        
        private List<DisplayingRPSelection> selections;
        private RaidId raidId;
        
        private System.Action<RaidPoint> onDecide;

        private List<SelectingRPItem> items = new List<SelectingRPItem>();
        /// <summary>
        /// The value handed to onDecide; it starts at 1 and is overwritten by the first option
        /// shown.
        /// </summary>
        private RaidPoint selectingRP = new RaidPoint(1);
        
        /// <summary>
        /// A repository owned by this window alone; Update ticks it each frame so the bar's
        /// countdown and recovery advance.
        /// </summary>
        private RaidPointRepository raidPointRepository = new RaidPointRepository();

        /// <summary>
        /// If this is never called, deciding only closes the window.
        /// </summary>
        public void Initialize(System.Action<RaidPoint> onDecide)
        {
            this.onDecide = onDecide;
        }
      
        private void Awake()
        {
            UIClickListener.Get(decidingButton).onClick += OnClickDeciding;
            UIClickListener.Get(cancelButton).onClick += OnClickCancel;
            UIClickListener.Get(helpButton).onClick += OnClickHelp;
        }
        
        private void Start()
        {
            CGmClCli client = CGmClCli.Instance;
            // Without a client instance nothing is requested, the screen is not darkened and no
            // rows ever appear.
            if (client != null)
            {
                client.sendGmsvRequestRaidPoint(null);
                client.OnRecvGmsvRaidPointNotify += raidPointRepository.OnRecvGmsvRaidPointNotify;
                
                // This push is popped in OnRecvRPSelection on both the empty and the non-empty
                // path.
                darken.Darken.Push();
                client.sendGmsvRequestRPSelection(null);
                client.OnRecvGmsvRPSelection += OnRecvRPSelection;
            
                raidPointRepository.onChangeRaidPoint += bar.OnUpdateRaidPoint;
                raidPointRepository.onUpdateSec += bar.OnUpdateSec;
            }
        }

        private void OnDestroy()
        {
            CGmClCli client = CGmClCli.Instance;
            if (client != null)
            {
                if (raidPointRepository != null)
                {
                    client.OnRecvGmsvRaidPointNotify -= raidPointRepository.OnRecvGmsvRaidPointNotify;
                }
                client.OnRecvGmsvRPSelection -= OnRecvRPSelection;
            }

            // Bar handlers are detached even when the client no longer exists.
            if (raidPointRepository != null)
            {
                raidPointRepository.onChangeRaidPoint -= bar.OnUpdateRaidPoint;
                raidPointRepository.onUpdateSec -= bar.OnUpdateSec;
            }
        }

        private void Update()
        {
            raidPointRepository.Update();
        }

        private void OnClickDeciding(GameObject go)
        {
            if (onDecide != null)
            {
                // If the player never clicked a row, this is the first row's value.
                onDecide(selectingRP);
            }
            
            Close();
        }

        private void OnClickCancel(GameObject go)
        {
            Close();
        }

        private void OnClickHelp(GameObject go)
        {
            // raidId is only set once options arrive; the help window opens only when a season is
            // found for it.
            RaidSeason raidSeason = RaidSeasonLoader.Instance.FindSeason(raidId);
            if (raidSeason == null)
                return;
		        
            string url = raidSeason.RPBoostHelpUrl;
            MainScene.Instance.OpenHelpWindow(url);
        }

        /// <summary>
        /// RPが選択された時に呼ばれる
        /// </summary>
        /// <param name="rp"></param>
        private void OnClickSelect(RaidPoint rp)
        {
            selectingRP = rp;
            
            // Rows match by RaidPoint equality, so every row sharing the value becomes selected.
            List<SelectingRPItem> toSelectedItems = items.Where(item => item.rp == rp).ToList();
            List<SelectingRPItem> toUnselectedItems = items.Where(item => item.rp != rp).ToList();

            foreach (var item in toSelectedItems)
            {
                item.Selected = true;
            }
            
            foreach (var item in toUnselectedItems)
            {
                item.Selected = false;
            }
        }

        // MirrorZイベントハンドラ
        private void OnRecvRPSelection(GmsvRPSelection param)
        {
            selections = param.selection.ToList();
            raidId = param.raidId;

            if (selections.Any() == false)
            {
                darken.Darken.Pop();

                // The dialog is parented to the scene anchor, so it stays up after Close destroys
                // this window just below.
                BasicDialog dialog = BasicDialog.Instantiate(150);
                dialog.transform.parent = MainScene.Instance.Anchor.transform;

                dialog.Setup(SystemMessage.Warning, RaidMessage.NotFoundRPSelections,
                    SystemMessage.Confirmation, go => dialog.CloseDestroyDialogBackground(),
                    SysFont.Alignment.Center);

                Close();
                
                return;
            }

            darken.Darken.Pop();
            ShowSelections();
        }

        public void Close() => Destroy(gameObject);

        private void ShowSelections()
        {
            if (selections == null)
                return;
            
            // Only the first non-null option starts out selected, and it becomes the stored choice.
            bool selected = true;

            // Null entries are skipped without using up the initial-selection flag, so the first
            // non-null option is still the one selected.
            foreach (var selection in selections)
            {
                if (selection == null)
                    continue;
                
                var item = itemPrefab.InstantiateAsChildOf(grid.gameObject);
                item.Initialize(selection.usingRP, selection.descriptionMessageId);
                item.onSelectItem = OnClickSelect;
                item.Selected = selected;
                if (selected)
                    selectingRP = selection.usingRP;
                item.RemovePanel();
                items.Add(item);

                selected = false;
            }

            // Reposition runs once after all rows are added, then the scroll view resets to its
            // start.
            grid.Reposition();
            draggablePanel.ResetPosition();
        }

        private static class RaidMessage
        {
            private static MessageDataId notFoundRPSelections = new MessageDataId(1, 9, 3);

            private static string GetMessage(MessageDataId id)
            {
                return MessageDataLoader.Instance.GetString(MessageDataSheetNames.RAID, id);
            }

            public static string NotFoundRPSelections => GetMessage(notFoundRPSelections);
        }
        
        private static class SystemMessage
        {
            private static MessageDataId warning = new MessageDataId(1, 1, 1);
            private static MessageDataId confirmation = new MessageDataId(1, 0, 10);
            private static string GetMessage(MessageDataId id)
            {
                return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, id);
            }
            
            public static string Warning => GetMessage(warning);
            public static string Confirmation => GetMessage(confirmation);
        }
    }
}
