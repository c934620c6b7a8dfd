/*
 * Builds and runs one row of the joinable raid list. IsInitializable lets the caller skip battles
 * whose end time has already passed. Initialize fills the labels, HP bar, requester and icon from
 * the battle and its key source, and routes entry-button clicks into RPRecovery, which gets Entry
 * and ShowSelectingRPWindow as callbacks. Entry sends the join request and waits for the server's
 * reply, and failures are handed back through the onFailEntrying callback. Update counts down to
 * RemainingEndTime every frame and disables the entry button when it reaches zero.
 */
using Aiming.IteratorTasks;
using SolteRex;
using System;
using System.Linq;
using UnityEngine;

namespace Raid
{
    class EntryableRaidBattleItem : MonoBehaviour
    {
        [SerializeField]
        UISysFontLabel requestMessage;

        [SerializeField]
        UISysFontLabel remainingTime;

        [SerializeField]
        UIImageLabelButton entryingButton;

        [SerializeField]
        EntryableRaidBattleBossHP hp;

        [SerializeField]
        EntryableRaidBattleRequester requester;

        [SerializeField]
        RaidBossIcon bossIcon;

        [SerializeField]
        UISprite newIcon;

        [SerializeField]
        SelectingRPWindow selectingRPWindowPrefab;

        [SerializeField]
        UIButtonBase damageRankingButton;

        RaidUID raidUID;
        RPRecovery rpRecovery;
        DarkenStack darken;
        /// <summary>
        /// Both callbacks start as no-op lambdas, so they can be invoked before Initialize assigns
        /// real handlers.
        /// </summary>
        System.Action<EntryingRaidBattleResult> onFailEntrying = _ => { };
        System.Action<RaidUID> onDamageRankingButtonClickedCallback = _ => { };

        /// <summary>
        /// Stays at default(DateTime) until Initialize sets it, and Update treats that zero-tick
        /// value as "not set up yet".
        /// </summary>
        public DateTime RemainingEndTime { get; private set; }

        /// <summary>
        /// Converts the battle's end time with the same ClockSynchronizer used for the countdown
        /// and compares it with the server clock, so a battle whose end equals the current server
        /// time counts as over.
        /// </summary>
        public static bool IsInitializable(EntryableRaidBattle battle)
        {
            var main = MainSystem.Instance;
            var now = main.ClockSynchronizer.ServerClock;
            var endTime = main.ClockSynchronizer.GetServerTime(battle.endTime);
            return now < endTime;
        }

        public void Initialize(EntryableRaidBattle battle, Action<CharacterUID> showingMypage, Action<EntryingRaidBattleResult> onFailEntrying, Action<RaidUID> onDamageRankingButtonClicked, DarkenStack darken)
        {
            raidUID = battle.uid;

            // First throws if no key source matches battle.keyId, so callers must filter battles
            // by key availability first, as the list does with ContainsKey.
            var data = RaidSourceLoader.Instance.RaidKeySources.First(y => y.Key == battle.keyId);

            requestMessage.Text = string.Format(RaidMessage.RequestMessage, MessageDataLoader.Instance.GetString(MessageDataSheetNames._NPC, new MessageDataId(battle.bossId.Value)), RaidMessages.GetRaidDifficulty(data.Value.difficulty));

            var main = MainSystem.Instance;
            RemainingEndTime = main.ClockSynchronizer.GetServerTime(battle.endTime);

            hp.Percentage = (float)battle.bossHPPercentage;
            hp.BarSetting(battle.bossHPNo, battle.bossHPValue, data.Value.difficulty);

            requester.Initialize(battle, showingMypage);

            bossIcon.SetIcon(battle.keyId);

            // Battles already joined show the re-entry label and hide the "new" sprite.
            entryingButton.label.Text = !battle.isAlreadyEntried ? RaidMessage.Entrying : RaidMessage.Reentrying;
            newIcon.enabled = !battle.isAlreadyEntried;

            // Assigning onClick replaces any earlier handler; the click only opens RP selection
            // through rpRecovery, and the join request is sent later, from Entry.
            UIClickListener.Get(entryingButton.gameObject).onClick = ConfirmToEntry;
            rpRecovery = new RPRecovery(raidUID, Entry, ShowSelectingRPWindow, darken);

            this.onFailEntrying = onFailEntrying;
            onDamageRankingButtonClickedCallback = onDamageRankingButtonClicked;
            this.darken = darken;

            UIClickListener.Get(damageRankingButton.gameObject).onClick += OnDamageRankingButtonClicked;
        }

        void OnDamageRankingButtonClicked(GameObject go)
        {
            onDamageRankingButtonClickedCallback(raidUID);
        }

        void ShowSelectingRPWindow(Action<RaidPoint> onDecide)
        {
            // The window is created under this item, then moved under the main scene anchor and
            // set to z = -200 in that anchor's local space.
            var window = selectingRPWindowPrefab.InstantiateAsChildOf(gameObject);
            window.transform.parent = MainScene.Instance.Anchor.transform;
            window.transform.localPosition = Vector3.back * 200;

            window.Initialize(onDecide);
        }

        /// <summary>
        /// Each property reads its text from the RAID sheet at the moment of access, so nothing is
        /// cached.
        /// </summary>
        static class RaidMessage
        {
            static MessageDataId requestMessage = new MessageDataId(1, 1, 30);
            static MessageDataId remainingTime = new MessageDataId(1, 1, 31);
            static MessageDataId entrying = new MessageDataId(1, 1, 32);
            static MessageDataId reentrying = new MessageDataId(1, 1, 33);

            static string GetMessage(MessageDataId id) { return MessageDataLoader.Instance.GetString(MessageDataSheetNames.RAID, id); }
            public static string RequestMessage { get { return GetMessage(requestMessage); } }
            public static string RemainingTime { get { return GetMessage(remainingTime); } }
            public static string Entrying { get { return GetMessage(entrying); } }
            public static string Reentrying { get { return GetMessage(reentrying); } }
        }

        void Update()
        {
            // Once expiry disables the button, this guard stops all later updates, so the zero
            // text is written only once.
            if (RemainingEndTime == new DateTime(0) || !entryingButton.isEnabled) { return; }

            var main = MainSystem.Instance;
            var now = main.ClockSynchronizer.ServerClock;

            if (RemainingEndTime <= now)
            {
                remainingTime.Text = string.Format(RaidMessage.RemainingTime, 0, 0);
                entryingButton.isEnabled = false;
                return;
            }

            var remainingTimeSpan = RemainingEndTime - now;
            // Hours are folded into the minute count, e.g. 1 h 5 min 30 s displays as 65 minutes
            // and 30 seconds.
            var remainingMinutes = remainingTimeSpan.Hours * 60 + remainingTimeSpan.Minutes;
            remainingTime.Text = string.Format(RaidMessage.RemainingTime, remainingMinutes, remainingTimeSpan.Seconds);
            // Below 2 minutes the text turns red; the colour check avoids reassigning it every
            // frame.
            if (2 > remainingMinutes && Color.red != remainingTime.color) { remainingTime.color = Color.red; }
        }

        void ConfirmToEntry(GameObject go) { rpRecovery.ShowSelectingRPWindow(); }

        /// <summary>
        /// Returns without pushing the darken if no client exists. Otherwise it pushes the darken,
        /// sends the request and subscribes for the result.
        /// </summary>
        void Entry(RaidUID uid, RaidPoint usingRP)
        {
            var client = CGmClCli.Instance;
            if (null == client) { return; }

            darken.Push();

            client.sendGmsvEntryRaidBattle(new GmsvEntryRaidBattle { raidUID = uid, usingRP = usingRP });
            client.OnRecvGmsvEntryingRaidBattleResult += ReceiveEntryingRaidBattleResult;
        }

        /// <summary>
        /// Only the failure path pops the darken here. The handler unsubscribes itself on every
        /// result, so each request gets one reply.
        /// </summary>
        void ReceiveEntryingRaidBattleResult(GmsvEntryingRaidBattleResult param)
        {
            if (param.result != EntryingRaidBattleResult.Success)
            {
                onFailEntrying(param.result);
                darken.Pop();
            }

            var client = CGmClCli.Instance;
            if (null != client) { client.OnRecvGmsvEntryingRaidBattleResult -= ReceiveEntryingRaidBattleResult; }
        }
    }
}
