/*
 * Shows a raid's battle records and lets the player claim their rewards. Start subscribes to four
 * server responses, dims the screen and requests the records. ReceiveBattleRecords then builds one
 * BattleRecordViewModel per record, sets the all-receive button and hands the models to the list
 * view. The all-receive button sends every record's raidUID, and ReceiveRaidRewards answers with a
 * reward list or an out-of-season dialog, while claims for a single record arrive through
 * ReceiveRaidRewardResultForBattleRecord. OnReceivedRewards fires once every loaded record counts
 * as claimed, and Initialize resets the scroll and shows the claim deadline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using Garvoria.UI;
using UnityEngine;

namespace Raid
{
    public class BattleRecordPage : MonoBehaviour
    {
        [SerializeField]
        BattleRecordListView recordListView;

        // NOTE: ページそのものに使われてるわけではないが、まとめて持ってくるため、Prefabに持たせるのでMonoBehaviourに
        [SerializeField]
        CommodityList commodityListPrefab;

        /// <summary>
        /// The button starts disabled in Start and is enabled only while at least one loaded record
        /// is unclaimed, so recordViewModels is already set whenever its click handler can run.
        /// </summary>
        [SerializeField]
        UIImageLabelButton allReceiveButton;

        [SerializeField]
        UISysFontLabel receivableTimeLimitLabel;

        /// <summary>
        /// 報酬が受け取られたら呼ばれるイベント
        /// </summary>
        public event Action OnReceivedRewards;

        UIScrollBar scrollbar;
        /// <summary>
        /// A shared screen dimmer taken from MainScene. Both requests sent here Push it and their
        /// response handlers Pop it, so a Push with no matching Pop leaves a dim level on the
        /// stack.
        /// </summary>
        DarkenStack darken;

        /// <summary>
        /// This is null until the first ReceiveBattleRecords arrives, and the handlers that search
        /// it assume the records have already come in.
        /// </summary>
        List<BattleRecordViewModel> recordViewModels;

        /// <summary>
        /// Awake runs before Start, so darken is ready for the Push made there.
        /// </summary>
        void Awake()
        {
            darken = MainScene.Instance.Darken;
            scrollbar = GetComponentInChildren<UIScrollBar>();
        }

        void Start()
        {
            if (allReceiveButton != null)
            {
                allReceiveButton.isEnabled = false;
                UIClickListener.Get(allReceiveButton.gameObject).onClick += SendAllReceiveRequest;
            }

            var client = CGmClCli.Instance;
            if (client != null)
            {
                // The handlers are registered before the request is sent, so the reply cannot
                // arrive unobserved. OnDestroy removes the same four handlers.
                client.OnRecvGmsvRaidBattleRecords += ReceiveBattleRecords;
                client.OnRecvGmsvRaidFinalResult += ReceiveFinalResult;
                client.OnRecvGmsvRaidRewardResults += ReceiveRaidRewards;
                client.OnRecvGmsvReceiveRaidRewardResultForBattleRecord += ReceiveRaidRewardResultForBattleRecord;
                darken.Push();

                var param = new GmsvRequestRaidBattleRecords()
                {
                    cuid = CharManager.Instance.OwnPlayer.Uid,
                    raidId = MainScene.Instance.OpenRaidId,
                };
                client.sendGmsvRequestRaidBattleRecords(param);
            }
        }

        /// <summary>
        /// The client is a shared singleton that outlives this page, so the handlers are detached
        /// here to stop callbacks into a destroyed object.
        /// </summary>
        void OnDestroy()
        {
            var client = CGmClCli.Instance;
            if (client != null)
            {
                client.OnRecvGmsvRaidBattleRecords -= ReceiveBattleRecords;
                client.OnRecvGmsvRaidFinalResult -= ReceiveFinalResult;
                client.OnRecvGmsvRaidRewardResults -= ReceiveRaidRewards;
                client.OnRecvGmsvReceiveRaidRewardResultForBattleRecord -= ReceiveRaidRewardResultForBattleRecord;
            }
        }

        /// <summary>
        /// Claims every loaded record at once, and raidUIDs includes records that were already
        /// claimed. The matching Pop happens in ReceiveRaidRewards.
        /// </summary>
        void SendAllReceiveRequest(GameObject go)
        {
            var client = CGmClCli.Instance;
            if (client != null)
            {
                darken.Push();
                var param = new GmsvReceiveRaidRewards
                {
                    raidUIDs = recordViewModels.Select(x => x.BattleRecord.raidUID).ToArray(),
                };
                client.sendGmsvReceiveRaidRewards(param);
            }
        }

        /// <summary>
        /// Pops the level pushed by SendAllReceiveRequest whatever the result. Results other than
        /// Success and Failed_OutSeason show nothing.
        /// </summary>
        void ReceiveRaidRewards(GmsvRaidRewardResults param)
        {
            if (param.result == RaidRewardReceiveResult.Success)
            {
                ShowCommodityList(param);
            }
            else if (param.result == RaidRewardReceiveResult.Failed_OutSeason)
            {
                ShowOutSeasonErrorDialog();
            }

            darken.Pop();
        }

        /// <summary>
        /// Each commodity's caption is the reward message formatted with the boss name, then a
        /// newline, then the commodity name. If a reward's raidUID matches no loaded record, the
        /// method returns at that point: the list is already instantiated but has no title or
        /// commodities, and no state changes.
        /// </summary>
        void ShowCommodityList(GmsvRaidRewardResults param)
        {
            var list = this.commodityListPrefab.InstantiateAsChildOf(this.gameObject);
            list.transform.localPosition = new Vector3(0, 0, -15);

            var commodities = new List<Tuple<t_Commodity, string>>();
            foreach (RaidRewardResult reward in param.rewards)
            {
                var vm = recordViewModels.FirstOrDefault(x => reward.raidUID == x.BattleRecord.raidUID);
                if (vm == null)
                {
                    return;
                }

                var bossName = MessageDataLoader.Instance.GetString(MessageDataSheetNames._NPC, new MessageDataId(vm.BattleRecord.bossId.Value));

                foreach (t_Commodity commodity in reward.commodities)
                {
                    commodities.Add(new Tuple<t_Commodity, string>(commodity, $"{string.Format(Raid.BattleRecord.RaidMessage.RewardMessage, bossName)}{Environment.NewLine}{CommodityName.GetName(commodity)}"));
                }
            }

            list.SetTitle(Raid.BattleRecord.RaidMessage.RewardWindowTitle);
            list.SetAlert(Raid.BattleRecord.RaidMessage.RewardAttention);
            list.SetAlertColor(Color.red);

            list.SetCommodities(commodities);

            // The button is disabled and OnReceivedRewards is raised before the record states
            // below are updated.
            allReceiveButton.isEnabled = false;
            OnReceivedRewards?.Invoke();

            // 報酬を受け取ったものを受け取り済みに変更
            foreach (BattleRecordViewModel viewModel in recordViewModels)
            {
                // Every loaded record is marked, not only those listed in param.rewards, and each
                // model raises its RefreshEvent.
                viewModel.UpdateRewardStateToReceive();
            }
        }

        void ReceiveBattleRecords(GmsvRaidBattleRecords param)
        {
            // Replaces any earlier models with one per received record.
            this.recordViewModels = param.battleRecords.Select(x => new BattleRecordViewModel(x)).ToList();

            // isNull means the server sent no records. In that case the button stays off,
            // OnReceivedRewards fires, and the list view is not built.
            var isNull = recordViewModels.Count == 0;
            if (isNull || recordViewModels.All(x => x.BattleRecord.rewardState == RaidResultRewardState.Receive))
            {
                allReceiveButton.isEnabled = false;
                OnReceivedRewards?.Invoke();
            }
            else
            {
                allReceiveButton.isEnabled = true;
            }

            // The Pop comes before the early return so that the empty case also clears the dim
            // level set in Start.
            darken.Pop();

            if (isNull)
            {
                return;
            }

            recordListView.CreateBattleRecordFromViewModel(this.recordViewModels);
        }

        /// <summary>
        /// Only pops one darken level; the result's contents are not read.
        /// </summary>
        void ReceiveFinalResult(GmsvRaidFinalResult param)
        {
            darken.Pop();
        }

        /// <summary>
        /// Handles a claim for one record. An unknown raidUID is ignored. Example: with three
        /// records and two already claimed, claiming the third disables the button and raises
        /// OnReceivedRewards.
        /// </summary>
        void ReceiveRaidRewardResultForBattleRecord(GmsvReceiveRaidRewardResultForBattleRecord param)
        {
            var viewModel = recordViewModels.FirstOrDefault(x => x.BattleRecord.raidUID == param.reward.raidUID);
            if (viewModel == null)
            {
                return;
            }

            // 報酬受け取りを行ったものを受け取り済みに変更
            viewModel.UpdateRewardStateToReceive();

            if (recordViewModels.All(x => x.BattleRecord.rewardState == RaidResultRewardState.Receive))
            {
                allReceiveButton.isEnabled = false;
                OnReceivedRewards?.Invoke();
            }
            else
            {
                allReceiveButton.isEnabled = true;
            }
        }

        /// <summary>
        /// Must be called after Awake, since scrollbar is found there. It also activates a child
        /// named Bump under this page's parent, and the call throws if that child does not exist.
        /// </summary>
        public void Initialize(RaidId raidId)
        {
            scrollbar.scrollValue = 0;
            this.transform.parent.FindChild("Bump").gameObject.SetActive(true);
            SetRewardReceivableTimeLimit(raidId);
        }

        /// <summary>
        /// An unknown raid leaves the label and the button untouched. The deadline is converted
        /// through the clock synchronizer and shown as yyyy/MM/dd. Outside the claim season the
        /// button is disabled.
        /// </summary>
        void SetRewardReceivableTimeLimit(RaidId raidId)
        {
            var season = RaidSeasonLoader.Instance.FindSeason(raidId);
            if (season != null)
            {
                var timeLimit = MainSystem.Instance.ClockSynchronizer.GetServerTime(season.RewardReceivableTimeLimit);
                receivableTimeLimitLabel.Text =
                    string.Format(RaidAchievementMessages.GetMessage(RaidAchievementMessages.MessageID.ReceivableTimeLimit), timeLimit.ToString("yyyy/MM/dd"));
                if (!season.IsWithinRewardReceivableSeason())
                {
                    allReceiveButton.isEnabled = false;
                }
            }
        }

        /// <summary>
        /// A static method, so it needs no page instance. The dialog is parented to the scene
        /// anchor at z -500 and has one confirmation button, which closes the dialog and destroys
        /// its background.
        /// </summary>
        public static void ShowOutSeasonErrorDialog()
        {
            var anchor = MainScene.Instance.Anchor;

            var param = new CommonWindow.BasicDialogCreateParam()
            {
                parent = anchor.gameObject,
                offsetZ = -500,
                title = RaidMessages.GetMessage(RaidMessages.MessageID.ErrorWindowTitle),
                mainText = RaidMessages.GetMessage(RaidMessages.MessageID.Reward_Receive_Failed_OutSeason),
                textColor = Color.red,
                textAlign = SysFont.Alignment.CENTER,
                buttons = new List<CommonWindow.ButtonCreateParam>()
                {
                    new CommonWindow.ButtonCreateParam()
                    {
                        text = SystemMessage.Confirmation,
                        onButtonClicked = (w) => w.CloseDestroyDialogBackground(),
                    },
                },
            };

            var task = CommonWindow.CreateAsync(param);
            // The creation task runs as a coroutine on a runner bound to the anchor.
            task.Start(new CoroutineRunner(anchor));
        }
    }
}
