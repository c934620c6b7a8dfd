/*
 * Shows the joinable raids for a chosen difficulty. Selecting a difficulty requests two server
 * lists, no-random and random, and pushes the darken once for each. Each reply stores its list,
 * unsubscribes its own handler and pops the darken. RefreshList then waits until both lists exist
 * before merging, ordering, capping and filtering them into item rows. Items call back into this
 * list to show failure dialogs, which re-request the list, and to open a damage-ranking window for
 * a raid.
 */
using Aiming.IteratorTasks;
using SolteRex;
using Garvoria.UI;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Raid
{
    class EntryableRaidBattleList : MonoBehaviour
    {
        [SerializeField]
        EntryableRaidBattleSelectDifficultyButton difficultyButton;

        [SerializeField]
        UIGrid grid;

        [SerializeField]
        UIDraggablePanel draggablePanel;

        [SerializeField]
        EntryableRaidBattleItem itemPrefab;

        [SerializeField]
        UISysFontLabel noEntryableListLabel;

        [SerializeField]
        DamageRankList damageRankingPrefab;

        static class RaidMessage
        {
            static MessageDataId errorMessage = new MessageDataId(1, 1, 52);
            static MessageDataId finished = new MessageDataId(1, 1, 37);
            static MessageDataId maxEntryingCount = new MessageDataId(1, 1, 54);

            static string GetMessage(MessageDataId id) { return MessageDataLoader.Instance.GetString(MessageDataSheetNames.RAID, id); }
            public static string ErrorMessage { get { return GetMessage(errorMessage); } }
            public static string Finished { get { return GetMessage(finished); } }
            public static string MaxEntryingCount { get { return GetMessage(maxEntryingCount); } }
        }

        static class SystemMessage
        {
            static MessageDataId warning = new MessageDataId(1, 1, 1);
            static MessageDataId confirmation = new MessageDataId(1, 0, 10);

            static string GetMessage(MessageDataId id) { return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, id); }
            public static string Warning { get { return GetMessage(warning); } }
            public static string Confirmation { get { return GetMessage(confirmation); } }
        }

        /// <summary>
        /// Taken from this GameObject in Initialize, which must run before any request, because
        /// every request pushes on it.
        /// </summary>
        DarkenComponent darken;
        GameObject parent;
        System.Action<CharacterUID> showingMypage;

        /// <summary>
        /// Null means that reply hasn't arrived yet. Both are reset on every request so RefreshList
        /// cannot mix lists from different requests.
        /// </summary>
        List<EntryableRaidBattle> noRandomList;
        List<EntryableRaidBattle> randomList;

        int maxListItemCount;
        UIScrollBar scrollBar;

        void Awake()
        {
            // Falls back to 0 when the setting is missing. With 0 and any battles present,
            // GetRange(0, 0) empties the list and the "no entryable" label is shown.
            maxListItemCount = RaidSettingsLoader.Instance.Settings.GetOr(RaidSettingIntegerValueKind.EntryableListMaxNum, 0);
            scrollBar = GetComponentInChildren<UIScrollBar>();
        }

        public void Initialize(GameObject parent, System.Action<CharacterUID> showingMypage)
        {
            this.parent = parent;
            this.showingMypage = showingMypage;

            difficultyButton.Initialize(parent, SelectDifficulty);
            scrollBar.scrollValue = 0f;

            darken = GetComponent<DarkenComponent>();
            // If the darken times out while waiting for a reply, the game returns to the title
            // screen.
            darken.Darken.OnTimeout += _ => MainSystem.Instance.ReturnTitleByTimeouted();
        }

        public void ReupdateList()
        {
            SelectDifficulty(difficultyButton.Difficulty);
        }

        void SelectDifficulty(EntryableRaidDifficulty difficulty)
        {
            noRandomList = null;
            randomList = null;

            // Two pushes match the two expected replies; each receiver pops once, so the darken
            // stays up until both lists have arrived.
            CGmClCli.Instance.sendGmsvRequestEntryableRaidBattleList(new GmsvRequestEntryableRaidBattleList { difficulty = difficulty });

            darken.Darken.Push();
            CGmClCli.Instance.OnRecvGmsvEntryableRaidBattleListForNoRandom += ReceiveNoRandomList;

            darken.Darken.Push();
            CGmClCli.Instance.OnRecvGmsvEntryableRaidBattleListForRandom += ReceiveRandomList;
        }

        void ReceiveNoRandomList(GmsvEntryableRaidBattleListForNoRandom param)
        {
            CGmClCli.Instance.OnRecvGmsvEntryableRaidBattleListForNoRandom -= ReceiveNoRandomList;
            noRandomList = param.list.ToList();

            darken.Darken.Pop();
            RefreshList();
        }

        void ReceiveRandomList(GmsvEntryableRaidBattleListForRandom param)
        {
            CGmClCli.Instance.OnRecvGmsvEntryableRaidBattleListForRandom -= ReceiveRandomList;
            randomList = param.list.ToList();

            darken.Darken.Pop();
            RefreshList();
        }

        void RefreshList()
        {
            // The first reply to arrive returns here; only the second one builds the list.
            if (null == randomList || null == noRandomList) { return; }

            // Old rows are cleared first, so an empty result leaves only the label visible.
            grid.transform.DestroyChildren();
            grid.Reposition();

            if (!randomList.Any() && !noRandomList.Any())
            {
                noEntryableListLabel.gameObject.SetActive(true);
                return;
            }
            else
            {
                noEntryableListLabel.gameObject.SetActive(false);
            }

            // OrderBy is stable: battles the player requested come first (0), then ones already
            // joined (1), then the rest (2), with server order kept inside each group.
            var priorityNoRandomList = noRandomList.OrderBy(x => PriorityListItem(x));

            var additionalNoRandomList = new List<EntryableRaidBattle>();
            // Random-list battles are appended only if their uid isn't already in the no-random
            // list, e.g. no-random {A, B} and random {B, C} give A, B, C.
            foreach (var battle in randomList)
            {
                if (!priorityNoRandomList.Any(x => x.uid == battle.uid))
                {
                    additionalNoRandomList.Add(battle);
                }
            }

            var integratedList = priorityNoRandomList.Concat(additionalNoRandomList).ToList();
            // The cap applies after merging, so random-only battles are dropped first. For
            // example, 12 battles with a maximum of 10 keep the first 10.
            if (integratedList.Count > maxListItemCount)
            {
                integratedList = integratedList.GetRange(0, maxListItemCount);
            }
            // Keeps only battles whose key source exists, because the item's Initialize looks the
            // key up with First. This filter runs after capping, so fewer than the maximum may
            // appear.
            var canLoadList = integratedList.Where(x => RaidSourceLoader.Instance.RaidKeySources.ContainsKey(x.keyId));

            if (!canLoadList.Any()) { noEntryableListLabel.gameObject.SetActive(true); return; }
            foreach (var battle in canLoadList)
            {
                // Battles whose end time has passed are skipped without creating a row.
                if (!EntryableRaidBattleItem.IsInitializable(battle)) { continue; }

                var item = itemPrefab.InstantiateAsChildOf(grid.gameObject);
                item.Initialize(battle, showingMypage, OnFailEntrying, OnDamageRankingButtonClicked, darken.Darken);
                item.RemovePanel();
            }

            // Lays out the new rows and returns the scroll panel to its start.
            grid.Reposition();
            draggablePanel.ResetPosition();
        }

        /// <summary>
        /// Lower values sort earlier in RefreshList; a battle the player requested ranks 0 even if
        /// it is also already joined.
        /// </summary>
        int PriorityListItem(EntryableRaidBattle battle)
        {
            //自分が起動したラウンドを1番ヘッダーに表示させる。
            if (battle.requester == COwnPlayerData.Instance.Uid) { return 0; }

            //既に参加しているラウンドを2番目のヘッダーに表示させる。
            if (battle.isAlreadyEntried) { return 1; }

            return 2;
        }

        void OnDamageRankingButtonClicked(RaidUID raidUID)
        {
            // The darken is popped when the ranking result arrives, and the handler removes itself
            // before the window is created.
            darken.Darken.Push();

            var client = CGmClCli.Instance;
            client.OnRecvGmsvShowRaidDamageRankingResult += OnRecvGmsvShowRaidDamageRankingResult;
            client.sendGmsvShowHoldingRaidDamageRankingRequest(new GmsvShowHoldingRaidDamageRankingRequest { raidUID = raidUID });
        }

        void OnRecvGmsvShowRaidDamageRankingResult(GmsvShowRaidDamageRankingResult result)
        {
            var client = CGmClCli.Instance;
            client.OnRecvGmsvShowRaidDamageRankingResult -= OnRecvGmsvShowRaidDamageRankingResult;

            darken.Darken.Pop();

            // The ranking list is parented to the screen object given in Initialize and placed at
            // z = -50.
            var list = damageRankingPrefab.InstantiateAsChildOf(parent);
            list.Initialize(result.data, showingMypage);
            list.transform.localPosition = Vector3.back * 50;
        }

        /// <summary>
        /// Three groups of results each show a warning dialog, and the confirm button re-requests
        /// the current difficulty's list before closing. Any other result shows nothing.
        /// </summary>
        void OnFailEntrying(EntryingRaidBattleResult result)
        {
            switch (result)
            {
                case EntryingRaidBattleResult.NotFoundRaidBattle:
                case EntryingRaidBattleResult.Failure_Corrupted:
                case EntryingRaidBattleResult.Failure_OverFriendlyRaidEntryingLimit:
                    CreateDialog(SystemMessage.Warning, RaidMessage.ErrorMessage, new List<CommonWindow.ButtonCreateParam>
                {
                    new CommonWindow.ButtonCreateParam
                    {
                        text = SystemMessage.Confirmation,
                        onButtonClicked = w =>
                        {
                            ReupdateList();
                            w.CloseDestroyDialogBackground();
                        }
                    },
                });
                    break;
                case EntryingRaidBattleResult.MaxEntryingCount:
                    CreateDialog(SystemMessage.Warning, RaidMessage.MaxEntryingCount, new List<CommonWindow.ButtonCreateParam>
                {
                    new CommonWindow.ButtonCreateParam
                    {
                        text = SystemMessage.Confirmation,
                        onButtonClicked = w =>
                        {
                            ReupdateList();
                            w.CloseDestroyDialogBackground();
                        }
                    },
                });
                    break;
                case EntryingRaidBattleResult.Finished:
                    CreateDialog(SystemMessage.Warning, RaidMessage.Finished, new List<CommonWindow.ButtonCreateParam>
                {
                    new CommonWindow.ButtonCreateParam
                    {
                        text = SystemMessage.Confirmation,
                        onButtonClicked = w =>
                        {
                            ReupdateList();
                            w.CloseDestroyDialogBackground();
                        }
                    },
                });
                    break;
            }
        }

        /// <summary>
        /// The dialog is created asynchronously under the Initialize parent at z offset -100, with
        /// its task run by a coroutine runner bound to the main scene.
        /// </summary>
        void CreateDialog(string title, string mainText, List<CommonWindow.ButtonCreateParam> buttons)
        {
            var task = CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam
            {
                parent = parent,
                offsetZ = -100,
                title = title,
                mainText = mainText,
                buttons = buttons,
            });
            task.Start(new CoroutineRunner(MainScene.Instance));
        }
    }
}
