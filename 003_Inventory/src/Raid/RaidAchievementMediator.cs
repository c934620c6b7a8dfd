/*
 * Runs the raid achievement reward screen. Initialize darkens the screen, shows the receive
 * deadline and asks the server for the raid's reward status. The status reply undarkens the
 * screen, then either shows a caution message or fills the list with one model per achievement in
 * the Received, Receivable or DontReceive state. The all-receive button sends a bulk request and
 * darkens again. The result reply lists the received commodities in a popup and marks those models
 * Received; once nothing is receivable, it hides or disables the button and raises
 * OnReceivedRewards. Server handlers attach in Awake and detach in OnDestroy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvoria;
using SolteRex;
using Garvoria.UI;
using UnityEngine;

namespace Raid
{
    // レイドの達成度報酬情報を調整するクラス
    public class RaidAchievementMediator : MonoBehaviour
    {
        [SerializeField]
        private RaidAchievementRewardList rewardList;
        [SerializeField]
        private UISysFontLabel receivableTimeLimitLabel;
        [SerializeField]
        private UISysFontLabel alertMessageLabel;
        [SerializeField]
        private UIImageLabelButton allReceiveButton;
        [SerializeField]
        private UISysFontLabel killCountLabel;
        [SerializeField]
        private UISysFontLabel cautionLabel;
        [SerializeField]
        private CommodityList commodityListPrefab;

        /// <summary>
        /// A sibling named Bump under this object's parent; it stays hidden until a status reply
        /// shows the reward list.
        /// </summary>
        private GameObject allReceiveButtonBump;

        /// <summary>
        /// Kill counts above this value are displayed as 999, and the value also fills the format's
        /// second argument.
        /// </summary>
        const uint MaxKillCount = 999u;

        public event Action OnReceivedRewards;

        private RaidId raidId;
        /// <summary>
        /// Rebuilt by each status reply and updated in place by the result handler.
        /// </summary>
        private List<RaidAchievementModel> achievementModels;
        private DarkenStack darken;
        private UIScrollBar scrollBar;

        /// <summary>
        /// Joins the achievement condition, a line break and the commodity name for each popup
        /// entry.
        /// </summary>
        private const string RewardListFormat = "{0}{1}{2}";

        public void Initialize(RaidId raidId)
        {
            // Paired with the Pop at the start of the status reply handler.
            darken.Push();

            this.raidId = raidId;
            // Resets the list scroll to the top each time the screen is opened for a raid.
            scrollBar.scrollValue = 0;

            SetRewardReceivableTimeLimit(this.raidId);
            CGmClCli.Instance.sendGmsvRequestRaidAchievementRewards(new GmsvRequestRaidAchievementRewards
            {
                raidId = this.raidId,
            });
        }

        private void Awake()
        {
            darken = MainScene.Instance.Darken;
            scrollBar = GetComponentInChildren<UIScrollBar>();

            // 遷移時は一括受け取りボタンを非アクティブにしておく
            allReceiveButton.isEnabled = false;
            UIClickListener.Get(allReceiveButton.gameObject).onClick += SendAllReceiveRequest;

            // Handlers attach only if the client exists during Awake, and OnDestroy detaches them
            // under the same check.
            if (CGmClCli.Instance != null)
            {
                CGmClCli.Instance.OnRecvGmsvRaidAchievementRewards += OnReceiveRaidAchievementRewards;
                CGmClCli.Instance.OnRecvGmsvReceiveRaidAchievementRewardResult += OnReceiveRaidAchievementRewardResult;
            }
        }

        private void Start()
        {
            // Runs after Awake, so the bump stays hidden until a status reply turns it on.
            allReceiveButtonBump = transform.parent.FindChild("Bump").gameObject;
            allReceiveButtonBump.SetActive(false);
        }

        private void OnDestroy()
        {
            if (CGmClCli.Instance != null)
            {
                CGmClCli.Instance.OnRecvGmsvRaidAchievementRewards -= OnReceiveRaidAchievementRewards;
                CGmClCli.Instance.OnRecvGmsvReceiveRaidAchievementRewardResult -= OnReceiveRaidAchievementRewardResult;
            }
        }

        // 受け取り期限を設定する
        private void SetRewardReceivableTimeLimit(RaidId raidId)
        {
            var season = RaidSeasonLoader.Instance.FindSeason(raidId);
            if (season != null)
            {
                // The season's deadline is converted through the clock synchronizer and shown as a
                // date only. Without a season, the label keeps its previous text.
                var dateTime = MainSystem.Instance.ClockSynchronizer.GetServerTime(season.RewardReceivableTimeLimit);
                receivableTimeLimitLabel.Text = string.Format(
                    RaidAchievementMessages.GetMessage(RaidAchievementMessages.MessageID.ReceivableTimeLimit),
                    dateTime.ToString("yyyy/MM/dd"));
            }
        }

        // 一括受け取りリクエストを送信する
        private void SendAllReceiveRequest(GameObject go)
        {
            // 受け取りリクエストを送信する
            CGmClCli.Instance.sendGmsvReceiveRaidAchievementRewards(new GmsvReceiveRaidAchievementRewards()
            {
                raidId = raidId,
            });

            // Matched by the Pop in the result handler, which runs on both its early and normal
            // exit.
            darken.Push();
        }

        // 達成度報酬の情報を要求した結果を受け取ったタイミング
        // 遷移したタイミングで要求される
        private void OnReceiveRaidAchievementRewards(GmsvRaidAchievementRewards param)
        {
            // Popping first means every exit path of this handler leaves the screen undarkened.
            darken.Pop();

            var season = RaidSeasonLoader.Instance.FindSeason(raidId);
            // 期間外の時は 受けられる報酬がありません と、報酬リスト表示
            if (season == null || !season.IsWithinRewardReceivableSeason())
            {
                // Outside the receivable season, or with no season at all, only the caution
                // message is shown and the list is not filled.
                NothingAchievement(RaidAchievementMessages.GetMessage(RaidAchievementMessages.MessageID.NotingAchievement));
                return;
            }

            var achievements = RaidAchievementLoader.Instance.FindAchievement(raidId);
            // A missing table entry also opens an error dialog on top of the caution text.
            if (achievements == null)
            {
                NothingAchievement(RaidAchievementMessages.GetMessage(RaidAchievementMessages.MessageID.AchievementError));
                OpenNothingAchievementErrorWindow();
                return;
            }


                        // Receivable ids not yet received, with duplicates dropped by Except. For
                        // receivable {1,2,3} and received {2}, it yields {1,3}. The query is lazy
                        // and is evaluated again at each Any.
                        var idsWillReceive = param.receivableRewardIds.Except(param.receivedRewardIds);
            // 期間が終わっていて 受け取れる報酬が無い場合は 受けられる報酬がありません と、報酬リスト表示
            if (season.IsWithinRewardReceivableSeasonFromEndTime() && !idsWillReceive.Any())
            {
                // After the season's end time with nothing left to take, the screen reduces to the
                // caution message; before that point, the list still appears with the bulk button
                // disabled.
                NothingAchievement(RaidAchievementMessages.GetMessage(RaidAchievementMessages.MessageID.NotingAchievement));
                return;
            }

            allReceiveButtonBump.SetActive(true);
            receivableTimeLimitLabel.gameObject.SetActive(true);
            alertMessageLabel.gameObject.SetActive(true);
            allReceiveButton.gameObject.SetActive(true);

            // Enabled only while at least one reward remains to be taken.
            allReceiveButton.isEnabled = idsWillReceive.Any();

            // 総討伐数
            var killCountString = param.killCount > MaxKillCount ? MaxKillCount : param.killCount;
            killCountLabel.transform.parent.gameObject.SetActive(true);
            // The count is clamped and left-padded to three digits: 7 shows as 007 and 1234 as
            // 999, each followed by the maximum of 999.
            killCountLabel.Text = string.Format(
                RaidAchievementMessages.GetMessage(RaidAchievementMessages.MessageID.KillCount),
                killCountString.ToString().PadLeft(3, '0'),
                MaxKillCount);

            DisplayAchievementList(param, achievements);
        }

        // 受け取りが出来る報酬リストの作成と更新を行う
        private void DisplayAchievementList(GmsvRaidAchievementRewards param,
            List<RaidAchievement> achievements)
        {
            // パラメータから得た情報をRaidAchievementModelに変換してリストを取得する
            achievementModels = achievements.Select(x =>
                new RaidAchievementModel(x,
                    // 受け取り済み、受け取り可能、受け取り不可の順に判定する
                    param.receivedRewardIds.Any(y => x.RewardId == y)
                        ? RaidAchievementRewardState.Received
                        : param.receivableRewardIds.Any(y => x.RewardId == y)
                            ? RaidAchievementRewardState.Receivable
                            : RaidAchievementRewardState.DontReceive)).ToList();

            // Models follow the order of the loaded achievements. An id that appears in both
            // server lists ends up Received, because that check comes first.
            rewardList.SetAchievementModels(achievementModels);
        }

        // 受け取りリクエストの結果を受け取る
        private void OnReceiveRaidAchievementRewardResult(GmsvReceiveRaidAchievementRewardResult param)
        {
            // 受け取り済み達成度報酬表示を生成
            var commodityList = UnityExtensions.InstantiateAsChildOf(commodityListPrefab,
                transform.parent.gameObject.transform.parent.gameObject);
            // The popup is parented to this object's grandparent, with its z set to -15.
            commodityList.transform.localPosition = new Vector3(0, 0, -15);
            commodityList.SetTitle(RaidAchievementMessages.GetMessage(RaidAchievementMessages.MessageID.DetailWindowTitle));

            // 達成度報酬を引く
            var achievements = RaidAchievementLoader.Instance.FindAchievement(raidId);
            if (achievements == null)
            {
                // With no table entry the popup keeps no commodities, but the darken pushed by the
                // bulk request is still popped.
                darken.Pop();
                return;
            }
            var season = RaidSeasonLoader.Instance.FindSeason(raidId);

            // 受け取った達成度報酬の達成度情報
            var result = achievements.Where(x => param.rewardIds.Any(y => y == x.RewardId));

            // Each entry pairs a commodity, with its grade filled in, with two-line text: the
            // achievement condition, then the commodity name.
            var commodities = new List<Tuple<t_Commodity, string>>();

            foreach (var achievement in result)
            {
                //報酬の表示を生成
                var reward = achievement.GetReward(COwnPlayerData.Instance.PlayerClass);
                // Rewards come from the local player's class, falling back to the common row as
                // GetReward does.
                foreach (var item in reward.commodities)
                {
                    var t_commodity = item;
                    t_commodity.grade = ItemRarityUtility.calcItemGrade(item);
                    commodities.Add(new Tuple<t_Commodity, string>(t_commodity,
                        string.Format(RewardListFormat,
                            string.Format(RaidAchievementMessages.GetMessage(RaidAchievementMessages.MessageID.Achievement),
                                season == null ? string.Empty : season.GetCommonBossName(), achievement.Achievement.killCount),
                            Environment.NewLine,
                            CommodityName.GetName(item))));
                }
            }

            commodityList.SetCommodities(commodities);
            commodityList.SetAlert(RaidAchievementMessages.GetMessage(RaidAchievementMessages.MessageID.ReceiveRewardAttention));
            commodityList.SetAlertColor(Color.red);

            // 報酬リストの報酬の状態を更新する
            achievementModels.Where(x => param.rewardIds.Any(y => y == x.Achievement.RewardId))
                .ForEach(x => x.SetRewardState(RaidAchievementRewardState.Received));

            // 受け取り可能報酬があるかどうか
            if (!achievementModels.Any(x => x.State == RaidAchievementRewardState.Receivable))
            {
                // After the season's end time with nothing receivable, the list is cleared and the
                // caution view replaces it. Before the end time, the bulk button stays visible but
                // disabled.
                if (season.IsWithinRewardReceivableSeasonFromEndTime())
                {
                    // 期間を過ぎていた場合は報酬リストを全て消去する
                    rewardList.AllClearItem();
                    // 受けられる報酬がないので、一括受け取りボタンを非表示にしておく
                    NothingAchievement(RaidAchievementMessages.GetMessage(RaidAchievementMessages.MessageID.NotingAchievement));
                }
                else
                {
                    // 受けられる報酬がないので、一括受け取りボタンを非アクティブにしておく
                    allReceiveButton.isEnabled = false;
                }

                // 報酬がなくなったので通知報酬NEWマークのRaidCalling通知をOFFにする
                if (OnReceivedRewards != null)
                {
                    // Raised only when no Receivable model remains, not after every result.
                    OnReceivedRewards();
                }
            }

            // シャドウ
            darken.Pop();
        }

        //受けられる報酬がなかった場合
        private void NothingAchievement(string cautionMessage)
        {
            // レイド総討伐数を非表示にする。真ん中に警告文を表示
            killCountLabel.transform.parent.gameObject.SetActive(false);
            // All these widgets are hidden together, so calling this again leaves the same state.
            allReceiveButtonBump.SetActive(false);
            receivableTimeLimitLabel.gameObject.SetActive(false);
            alertMessageLabel.gameObject.SetActive(false);
            allReceiveButton.gameObject.SetActive(false);

            // 警告文を表示
            cautionLabel.gameObject.SetActive(true);
            cautionLabel.Text = cautionMessage;
        }

        //レイドの達成度報酬が取って来れなかった場合のエラーウインドウ表示
        private void OpenNothingAchievementErrorWindow()
        {
            var textSheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
            // The dialog is parented to the main anchor with an offsetZ 200 less than this
            // object's local z, and its single button only closes it.
            var param = new CommonWindow.BasicDialogCreateParam
            {
                parent = MainScene.Instance.Anchor.gameObject,
                offsetZ = gameObject.transform.localPosition.z - 200,
                title = textSheet.GetString(new MessageDataId(1, 1, 0)),
                mainText = RaidAchievementMessages.GetMessage(RaidAchievementMessages.MessageID.AchievementError),
                buttons = new[]
                {
                    new CommonWindow.ButtonCreateParam
                    {
                        text = textSheet.GetString(new MessageDataId(1, 0, 10)),
                        onButtonClicked = d => {
                            d.CloseDestroyDialogBackground();
                        }
                    }
                }.ToList()
            };

            // The creation task runs on a coroutine runner bound to the main scene rather than to
            // this object.
            CommonWindow.CreateAsync(param).Start(new CoroutineRunner(MainScene.Instance));
        }
    }
}
