/*
 * Turns decoded incoming messages into typed callbacks on the client. For each message kind, a
 * private static entry point takes a client and an IDecoded, unboxes it through Boxers into that
 * kind's own type, and passes the value first to the client's OnRecv delegate when one is
 * attached. It then passes the same value to a protected virtual overload of the same name, and
 * that overload's int becomes the entry point's result. Every virtual overload declared in this
 * file does nothing and returns 0, so a derived client reacts by overriding, by subscribing, or
 * both. No state is shared between kinds: each entry point reads only its own delegate and calls
 * only its own overload.
 */
namespace SolteRex
{
    public partial class CGmClCliBase : CTcpClientMgr
    {
        /// <summary>
        /// Entry point for one message kind, and the shape every other pair in this class repeats:
        /// unbox v, notify the attached delegate, then defer to the instance overload of the same
        /// name. It is static with self passed explicitly, so one method works for whichever client
        /// instance it is handed, and its result is whatever that overload returns.
        /// </summary>
        private static int recvGmsvRaidPointNotify(CGmClCliBase self, IDecoded v)
        {
            // Left unassigned because the out argument on the next line gives it a value. The
            // compiler allows the later reads only because Unbox must assign it before returning
            // normally.
            GmsvRaidPointNotify param;
            // Converts the generic decoded message into this kind's own type. If the conversion
            // throws, the exception leaves this method before the delegate or the overload runs,
            // so neither ever sees a half-built value.
            Boxers.Unbox_GmsvRaidPointNotify(out param, v);
            // A null delegate means nothing has subscribed, and the call is skipped rather than
            // attempted. The delegate always runs before the virtual overload, so a subscriber
            // sees the message before any subclass override reacts to it.
            if (self.OnRecvGmsvRaidPointNotify != null) {
                // Any value the delegate might return is not used, so a subscriber can observe the
                // message but cannot change this entry point's result. The overload gets the same
                // param next. Whether changes made here reach the overload depends on whether the
                // message type is a class or a struct.
                self.OnRecvGmsvRaidPointNotify(param);
            }
            // The overload's int is passed back unchanged, so the result comes entirely from the
            // instance method. That method still runs when no delegate is attached.
            return self.recvGmsvRaidPointNotify(param);
        }
        /// <summary>
        /// Default reaction to this kind: do nothing and report 0. The static entry point below
        /// calls it through self, so when self is a subclass that overrides it, the override runs
        /// instead.
        /// </summary>
        protected virtual int recvGmsvStopRaidIconAnimationReply(GmsvStopRaidIconAnimationReply param) { return 0; }
        private static int recvGmsvStopRaidIconAnimationReply(CGmClCliBase self, IDecoded v)
        {
            GmsvStopRaidIconAnimationReply param;
            Boxers.Unbox_GmsvStopRaidIconAnimationReply(out param, v);
            if (self.OnRecvGmsvStopRaidIconAnimationReply != null) {
                self.OnRecvGmsvStopRaidIconAnimationReply(param);
            }
            // This call binds to the one-argument instance overload, not back to the static
            // method. The static version takes a client and an IDecoded, while param has the
            // message type, so overload resolution cannot pick it and there is no recursion.
            return self.recvGmsvStopRaidIconAnimationReply(param);
        }
        protected virtual int recvGmsvRaidDamageReachedNotification(GmsvRaidDamageReachedNotification param) { return 0; }
        private static int recvGmsvRaidDamageReachedNotification(CGmClCliBase self, IDecoded v)
        {
            GmsvRaidDamageReachedNotification param;
            Boxers.Unbox_GmsvRaidDamageReachedNotification(out param, v);
            if (self.OnRecvGmsvRaidDamageReachedNotification != null) {
                self.OnRecvGmsvRaidDamageReachedNotification(param);
            }
            // With no subscriber and no override, a message of this kind passes through unboxing
            // and then returns 0, with no other effect from this class.
            return self.recvGmsvRaidDamageReachedNotification(param);
        }
        protected virtual int recvGmsvRaidObtainDamageRewardNotification(GmsvRaidObtainDamageRewardNotification param) { return 0; }
        private static int recvGmsvRaidObtainDamageRewardNotification(CGmClCliBase self, IDecoded v)
        {
            GmsvRaidObtainDamageRewardNotification param;
            Boxers.Unbox_GmsvRaidObtainDamageRewardNotification(out param, v);
            if (self.OnRecvGmsvRaidObtainDamageRewardNotification != null) {
                self.OnRecvGmsvRaidObtainDamageRewardNotification(param);
            }
            return self.recvGmsvRaidObtainDamageRewardNotification(param);
        }
        /// <summary>
        /// Worked example: a subclass overrides this to return 1, and a delegate is attached. When
        /// the message arrives, it is unboxed, the delegate runs, then the override runs, and the
        /// static entry point returns 1. With the delegate detached, the result is still 1.
        /// </summary>
        protected virtual int recvGmsvUseRaidKeyResult(GmsvUseRaidKeyResult param) { return 0; }
        private static int recvGmsvUseRaidKeyResult(CGmClCliBase self, IDecoded v)
        {
            GmsvUseRaidKeyResult param;
            Boxers.Unbox_GmsvUseRaidKeyResult(out param, v);
            if (self.OnRecvGmsvUseRaidKeyResult != null) {
                // If the delegate throws, the exception propagates out of the entry point and the
                // overload on the next return line is never reached for this message.
                self.OnRecvGmsvUseRaidKeyResult(param);
            }
            return self.recvGmsvUseRaidKeyResult(param);
        }
        /// <summary>
        /// An override has no base behavior to preserve, since the base only returns 0. Calling
        /// base adds nothing beyond that 0.
        /// </summary>
        protected virtual int recvGmsvConfirmationToPayForRaidPoint(GmsvConfirmationToPayForRaidPoint param) { return 0; }
        private static int recvGmsvConfirmationToPayForRaidPoint(CGmClCliBase self, IDecoded v)
        {
            GmsvConfirmationToPayForRaidPoint param;
            Boxers.Unbox_GmsvConfirmationToPayForRaidPoint(out param, v);
            if (self.OnRecvGmsvConfirmationToPayForRaidPoint != null) {
                self.OnRecvGmsvConfirmationToPayForRaidPoint(param);
            }
            return self.recvGmsvConfirmationToPayForRaidPoint(param);
        }
        protected virtual int recvGmsvConfirmationToUseRPPotion(GmsvConfirmationToUseRPPotion param) { return 0; }
        private static int recvGmsvConfirmationToUseRPPotion(CGmClCliBase self, IDecoded v)
        {
            GmsvConfirmationToUseRPPotion param;
            Boxers.Unbox_GmsvConfirmationToUseRPPotion(out param, v);
            if (self.OnRecvGmsvConfirmationToUseRPPotion != null) {
                self.OnRecvGmsvConfirmationToUseRPPotion(param);
            }
            return self.recvGmsvConfirmationToUseRPPotion(param);
        }
        /// <summary>
        /// Entry and re-entry confirmations are separate kinds with separate delegates and
        /// overloads. Handling one does not cover the other; each must be subscribed or overridden
        /// on its own.
        /// </summary>
        protected virtual int recvGmsvConfirmationToEntryRaidBattle(GmsvConfirmationToEntryRaidBattle param) { return 0; }
        private static int recvGmsvConfirmationToEntryRaidBattle(CGmClCliBase self, IDecoded v)
        {
            GmsvConfirmationToEntryRaidBattle param;
            Boxers.Unbox_GmsvConfirmationToEntryRaidBattle(out param, v);
            if (self.OnRecvGmsvConfirmationToEntryRaidBattle != null) {
                self.OnRecvGmsvConfirmationToEntryRaidBattle(param);
            }
            return self.recvGmsvConfirmationToEntryRaidBattle(param);
        }
        protected virtual int recvGmsvConfirmationToReEntryRaidBattle(GmsvConfirmationToReEntryRaidBattle param) { return 0; }
        private static int recvGmsvConfirmationToReEntryRaidBattle(CGmClCliBase self, IDecoded v)
        {
            GmsvConfirmationToReEntryRaidBattle param;
            Boxers.Unbox_GmsvConfirmationToReEntryRaidBattle(out param, v);
            if (self.OnRecvGmsvConfirmationToReEntryRaidBattle != null) {
                self.OnRecvGmsvConfirmationToReEntryRaidBattle(param);
            }
            return self.recvGmsvConfirmationToReEntryRaidBattle(param);
        }
        /// <summary>
        /// The success-style result here and the warp failure below arrive as distinct message
        /// kinds. A client that wants every outcome of an entry attempt must handle both, because
        /// neither entry point calls the other.
        /// </summary>
        protected virtual int recvGmsvEntryingRaidBattleResult(GmsvEntryingRaidBattleResult param) { return 0; }
        private static int recvGmsvEntryingRaidBattleResult(CGmClCliBase self, IDecoded v)
        {
            GmsvEntryingRaidBattleResult param;
            Boxers.Unbox_GmsvEntryingRaidBattleResult(out param, v);
            if (self.OnRecvGmsvEntryingRaidBattleResult != null) {
                self.OnRecvGmsvEntryingRaidBattleResult(param);
            }
            return self.recvGmsvEntryingRaidBattleResult(param);
        }
        protected virtual int recvGmsvEntryingRaidBattleFailureForWarp(GmsvEntryingRaidBattleFailureForWarp param) { return 0; }
        private static int recvGmsvEntryingRaidBattleFailureForWarp(CGmClCliBase self, IDecoded v)
        {
            GmsvEntryingRaidBattleFailureForWarp param;
            Boxers.Unbox_GmsvEntryingRaidBattleFailureForWarp(out param, v);
            if (self.OnRecvGmsvEntryingRaidBattleFailureForWarp != null) {
                self.OnRecvGmsvEntryingRaidBattleFailureForWarp(param);
            }
            return self.recvGmsvEntryingRaidBattleFailureForWarp(param);
        }
        protected virtual int recvGmsvRaidReEntryResult(GmsvRaidReEntryResult param) { return 0; }
        private static int recvGmsvRaidReEntryResult(CGmClCliBase self, IDecoded v)
        {
            GmsvRaidReEntryResult param;
            Boxers.Unbox_GmsvRaidReEntryResult(out param, v);
            if (self.OnRecvGmsvRaidReEntryResult != null) {
                self.OnRecvGmsvRaidReEntryResult(param);
            }
            return self.recvGmsvRaidReEntryResult(param);
        }
        /// <summary>
        /// The NoRandom and Random list messages share nothing in this class apart from the
        /// pattern. Each has its own Boxers converter, delegate and overload, so changing one
        /// leaves the other untouched.
        /// </summary>
        protected virtual int recvGmsvEntryableRaidBattleListForNoRandom(GmsvEntryableRaidBattleListForNoRandom param) { return 0; }
        private static int recvGmsvEntryableRaidBattleListForNoRandom(CGmClCliBase self, IDecoded v)
        {
            GmsvEntryableRaidBattleListForNoRandom param;
            Boxers.Unbox_GmsvEntryableRaidBattleListForNoRandom(out param, v);
            if (self.OnRecvGmsvEntryableRaidBattleListForNoRandom != null) {
                self.OnRecvGmsvEntryableRaidBattleListForNoRandom(param);
            }
            return self.recvGmsvEntryableRaidBattleListForNoRandom(param);
        }
        protected virtual int recvGmsvEntryableRaidBattleListForRandom(GmsvEntryableRaidBattleListForRandom param) { return 0; }
        private static int recvGmsvEntryableRaidBattleListForRandom(CGmClCliBase self, IDecoded v)
        {
            GmsvEntryableRaidBattleListForRandom param;
            Boxers.Unbox_GmsvEntryableRaidBattleListForRandom(out param, v);
            if (self.OnRecvGmsvEntryableRaidBattleListForRandom != null) {
                self.OnRecvGmsvEntryableRaidBattleListForRandom(param);
            }
            return self.recvGmsvEntryableRaidBattleListForRandom(param);
        }
        protected virtual int recvGmsvRaidTimeoutResult(GmsvRaidTimeoutResult param) { return 0; }
        /// <summary>
        /// These static entry points are private, so only code inside CGmClCliBase, including its
        /// other partial parts, can call them. Subclasses reach a message only through the
        /// protected overload or the public delegate.
        /// </summary>
        private static int recvGmsvRaidTimeoutResult(CGmClCliBase self, IDecoded v)
        {
            GmsvRaidTimeoutResult param;
            Boxers.Unbox_GmsvRaidTimeoutResult(out param, v);
            if (self.OnRecvGmsvRaidTimeoutResult != null) {
                self.OnRecvGmsvRaidTimeoutResult(param);
            }
            return self.recvGmsvRaidTimeoutResult(param);
        }
        protected virtual int recvGmsvRaidFinalResult(GmsvRaidFinalResult param) { return 0; }
        private static int recvGmsvRaidFinalResult(CGmClCliBase self, IDecoded v)
        {
            GmsvRaidFinalResult param;
            Boxers.Unbox_GmsvRaidFinalResult(out param, v);
            if (self.OnRecvGmsvRaidFinalResult != null) {
                self.OnRecvGmsvRaidFinalResult(param);
            }
            return self.recvGmsvRaidFinalResult(param);
        }
        /// <summary>
        /// This error kind is its own message, not a flag on the final result. The final-result
        /// overload above is not invoked when this one arrives.
        /// </summary>
        protected virtual int recvGmsvNotifyRaidFinalResultError(GmsvNotifyRaidFinalResultError param) { return 0; }
        private static int recvGmsvNotifyRaidFinalResultError(CGmClCliBase self, IDecoded v)
        {
            GmsvNotifyRaidFinalResultError param;
            Boxers.Unbox_GmsvNotifyRaidFinalResultError(out param, v);
            if (self.OnRecvGmsvNotifyRaidFinalResultError != null) {
                self.OnRecvGmsvNotifyRaidFinalResultError(param);
            }
            return self.recvGmsvNotifyRaidFinalResultError(param);
        }
        protected virtual int recvGmsvReceiveOneRaidRewardResult(GmsvReceiveOneRaidRewardResult param) { return 0; }
        private static int recvGmsvReceiveOneRaidRewardResult(CGmClCliBase self, IDecoded v)
        {
            GmsvReceiveOneRaidRewardResult param;
            Boxers.Unbox_GmsvReceiveOneRaidRewardResult(out param, v);
            if (self.OnRecvGmsvReceiveOneRaidRewardResult != null) {
                self.OnRecvGmsvReceiveOneRaidRewardResult(param);
            }
            return self.recvGmsvReceiveOneRaidRewardResult(param);
        }
        protected virtual int recvGmsvReceiveRaidRewardResultForBattleRecord(GmsvReceiveRaidRewardResultForBattleRecord param) { return 0; }
        private static int recvGmsvReceiveRaidRewardResultForBattleRecord(CGmClCliBase self, IDecoded v)
        {
            GmsvReceiveRaidRewardResultForBattleRecord param;
            Boxers.Unbox_GmsvReceiveRaidRewardResultForBattleRecord(out param, v);
            if (self.OnRecvGmsvReceiveRaidRewardResultForBattleRecord != null) {
                self.OnRecvGmsvReceiveRaidRewardResultForBattleRecord(param);
            }
            return self.recvGmsvReceiveRaidRewardResultForBattleRecord(param);
        }
        /// <summary>
        /// For each kind, four names stay in step: the Boxers converter, the OnRecv delegate, the
        /// virtual overload and this static method. The compiler rejects a mismatch between the
        /// converter's out type, the local's type and the parameter types of the delegate and
        /// overload, so a rename that misses one fails to build.
        /// </summary>
        protected virtual int recvGmsvRaidRewardResults(GmsvRaidRewardResults param) { return 0; }
        private static int recvGmsvRaidRewardResults(CGmClCliBase self, IDecoded v)
        {
            GmsvRaidRewardResults param;
            Boxers.Unbox_GmsvRaidRewardResults(out param, v);
            if (self.OnRecvGmsvRaidRewardResults != null) {
                self.OnRecvGmsvRaidRewardResults(param);
            }
            return self.recvGmsvRaidRewardResults(param);
        }
        protected virtual int recvGmsvRaidSeasonResults(GmsvRaidSeasonResults param) { return 0; }
        private static int recvGmsvRaidSeasonResults(CGmClCliBase self, IDecoded v)
        {
            GmsvRaidSeasonResults param;
            Boxers.Unbox_GmsvRaidSeasonResults(out param, v);
            if (self.OnRecvGmsvRaidSeasonResults != null) {
                self.OnRecvGmsvRaidSeasonResults(param);
            }
            return self.recvGmsvRaidSeasonResults(param);
        }
        protected virtual int recvGmsvRaidAchievementRewards(GmsvRaidAchievementRewards param) { return 0; }
        private static int recvGmsvRaidAchievementRewards(CGmClCliBase self, IDecoded v)
        {
            GmsvRaidAchievementRewards param;
            Boxers.Unbox_GmsvRaidAchievementRewards(out param, v);
            if (self.OnRecvGmsvRaidAchievementRewards != null) {
                self.OnRecvGmsvRaidAchievementRewards(param);
            }
            return self.recvGmsvRaidAchievementRewards(param);
        }
        protected virtual int recvGmsvReceiveRaidAchievementRewardResult(GmsvReceiveRaidAchievementRewardResult param) { return 0; }
        private static int recvGmsvReceiveRaidAchievementRewardResult(CGmClCliBase self, IDecoded v)
        {
            GmsvReceiveRaidAchievementRewardResult param;
            Boxers.Unbox_GmsvReceiveRaidAchievementRewardResult(out param, v);
            if (self.OnRecvGmsvReceiveRaidAchievementRewardResult != null) {
                self.OnRecvGmsvReceiveRaidAchievementRewardResult(param);
            }
            return self.recvGmsvReceiveRaidAchievementRewardResult(param);
        }
        /// <summary>
        /// The ranking list, ranking ranks and damage ranking results below are three independent
        /// kinds. Receiving one does not trigger the delegates or overloads of the others.
        /// </summary>
        protected virtual int recvGmsvShowRaidRankingListResult(GmsvShowRaidRankingListResult param) { return 0; }
        private static int recvGmsvShowRaidRankingListResult(CGmClCliBase self, IDecoded v)
        {
            GmsvShowRaidRankingListResult param;
            Boxers.Unbox_GmsvShowRaidRankingListResult(out param, v);
            if (self.OnRecvGmsvShowRaidRankingListResult != null) {
                self.OnRecvGmsvShowRaidRankingListResult(param);
            }
            return self.recvGmsvShowRaidRankingListResult(param);
        }
        protected virtual int recvGmsvShowRaidRankingRanksResult(GmsvShowRaidRankingRanksResult param) { return 0; }
        private static int recvGmsvShowRaidRankingRanksResult(CGmClCliBase self, IDecoded v)
        {
            GmsvShowRaidRankingRanksResult param;
            Boxers.Unbox_GmsvShowRaidRankingRanksResult(out param, v);
            if (self.OnRecvGmsvShowRaidRankingRanksResult != null) {
                self.OnRecvGmsvShowRaidRankingRanksResult(param);
            }
            return self.recvGmsvShowRaidRankingRanksResult(param);
        }
        protected virtual int recvGmsvShowRaidDamageRankingResult(GmsvShowRaidDamageRankingResult param) { return 0; }
        private static int recvGmsvShowRaidDamageRankingResult(CGmClCliBase self, IDecoded v)
        {
            GmsvShowRaidDamageRankingResult param;
            Boxers.Unbox_GmsvShowRaidDamageRankingResult(out param, v);
            if (self.OnRecvGmsvShowRaidDamageRankingResult != null) {
                self.OnRecvGmsvShowRaidDamageRankingResult(param);
            }
            return self.recvGmsvShowRaidDamageRankingResult(param);
        }
        protected virtual int recvGmsvRaidDamageRankingCurrentRank(GmsvRaidDamageRankingCurrentRank param) { return 0; }
        private static int recvGmsvRaidDamageRankingCurrentRank(CGmClCliBase self, IDecoded v)
        {
            GmsvRaidDamageRankingCurrentRank param;
            Boxers.Unbox_GmsvRaidDamageRankingCurrentRank(out param, v);
            if (self.OnRecvGmsvRaidDamageRankingCurrentRank != null) {
                self.OnRecvGmsvRaidDamageRankingCurrentRank(param);
            }
            return self.recvGmsvRaidDamageRankingCurrentRank(param);
        }
        protected virtual int recvGmsvRPSelection(GmsvRPSelection param) { return 0; }
        private static int recvGmsvRPSelection(CGmClCliBase self, IDecoded v)
        {
            GmsvRPSelection param;
            Boxers.Unbox_GmsvRPSelection(out param, v);
            if (self.OnRecvGmsvRPSelection != null) {
                self.OnRecvGmsvRPSelection(param);
            }
            return self.recvGmsvRPSelection(param);
        }
        /// <summary>
        /// Message kinds prefixed GmCl go through exactly the same unbox, delegate, overload
        /// sequence as the Gmsv kinds; this class draws no distinction between the two prefixes.
        /// </summary>
        protected virtual int recvGmClPlayerChatResult(GmClPlayerChatResult param) { return 0; }
        private static int recvGmClPlayerChatResult(CGmClCliBase self, IDecoded v)
        {
            GmClPlayerChatResult param;
            Boxers.Unbox_GmClPlayerChatResult(out param, v);
            if (self.OnRecvGmClPlayerChatResult != null) {
                self.OnRecvGmClPlayerChatResult(param);
            }
            return self.recvGmClPlayerChatResult(param);
        }
        protected virtual int recvGmClItemChatResult(GmClItemChatResult param) { return 0; }
        private static int recvGmClItemChatResult(CGmClCliBase self, IDecoded v)
        {
            GmClItemChatResult param;
            Boxers.Unbox_GmClItemChatResult(out param, v);
            if (self.OnRecvGmClItemChatResult != null) {
                self.OnRecvGmClItemChatResult(param);
            }
            return self.recvGmClItemChatResult(param);
        }
        protected virtual int recvGmClSystemChatResult(GmClSystemChatResult param) { return 0; }
        private static int recvGmClSystemChatResult(CGmClCliBase self, IDecoded v)
        {
            GmClSystemChatResult param;
            Boxers.Unbox_GmClSystemChatResult(out param, v);
            if (self.OnRecvGmClSystemChatResult != null) {
                self.OnRecvGmClSystemChatResult(param);
            }
            return self.recvGmClSystemChatResult(param);
        }
        protected virtual int recvGmsvMoveChannelChatRoomResult(GmsvMoveChannelChatRoomResult param) { return 0; }
        private static int recvGmsvMoveChannelChatRoomResult(CGmClCliBase self, IDecoded v)
        {
            GmsvMoveChannelChatRoomResult param;
            Boxers.Unbox_GmsvMoveChannelChatRoomResult(out param, v);
            if (self.OnRecvGmsvMoveChannelChatRoomResult != null) {
                self.OnRecvGmsvMoveChannelChatRoomResult(param);
            }
            return self.recvGmsvMoveChannelChatRoomResult(param);
        }
        protected virtual int recvGmsvChatBlockRequestResult(GmsvChatBlockRequestResult param) { return 0; }
        private static int recvGmsvChatBlockRequestResult(CGmClCliBase self, IDecoded v)
        {
            GmsvChatBlockRequestResult param;
            Boxers.Unbox_GmsvChatBlockRequestResult(out param, v);
            if (self.OnRecvGmsvChatBlockRequestResult != null) {
                self.OnRecvGmsvChatBlockRequestResult(param);
            }
            return self.recvGmsvChatBlockRequestResult(param);
        }
        protected virtual int recvGmsvResetChatBlockingRequestResult(GmsvResetChatBlockingRequestResult param) { return 0; }
        private static int recvGmsvResetChatBlockingRequestResult(CGmClCliBase self, IDecoded v)
        {
            GmsvResetChatBlockingRequestResult param;
            Boxers.Unbox_GmsvResetChatBlockingRequestResult(out param, v);
            if (self.OnRecvGmsvResetChatBlockingRequestResult != null) {
                self.OnRecvGmsvResetChatBlockingRequestResult(param);
            }
            return self.recvGmsvResetChatBlockingRequestResult(param);
        }
        /// <summary>
        /// The block request result, reset result, confirmation result and blocked user list result
        /// are four separate kinds. A client tracking block state must react to each one it cares
        /// about, since none of them forwards to another.
        /// </summary>
        protected virtual int recvGmsvConfirmationToChatBlockResult(GmsvConfirmationToChatBlockResult param) { return 0; }
        private static int recvGmsvConfirmationToChatBlockResult(CGmClCliBase self, IDecoded v)
        {
            GmsvConfirmationToChatBlockResult param;
            Boxers.Unbox_GmsvConfirmationToChatBlockResult(out param, v);
            if (self.OnRecvGmsvConfirmationToChatBlockResult != null) {
                self.OnRecvGmsvConfirmationToChatBlockResult(param);
            }
            return self.recvGmsvConfirmationToChatBlockResult(param);
        }
        protected virtual int recvGmsvChatBlockedUserListRequestResult(GmsvChatBlockedUserListRequestResult param) { return 0; }
        private static int recvGmsvChatBlockedUserListRequestResult(CGmClCliBase self, IDecoded v)
        {
            GmsvChatBlockedUserListRequestResult param;
            Boxers.Unbox_GmsvChatBlockedUserListRequestResult(out param, v);
            if (self.OnRecvGmsvChatBlockedUserListRequestResult != null) {
                self.OnRecvGmsvChatBlockedUserListRequestResult(param);
            }
            return self.recvGmsvChatBlockedUserListRequestResult(param);
        }
        /// <summary>
        /// Kinds from different areas sit side by side in this partial class but share nothing at
        /// run time. Their order in the file has no effect on dispatch.
        /// </summary>
        protected virtual int recvGmsvReplyEvoFusionExecute(GmsvReplyEvoFusionExecute param) { return 0; }
        private static int recvGmsvReplyEvoFusionExecute(CGmClCliBase self, IDecoded v)
        {
            GmsvReplyEvoFusionExecute param;
            Boxers.Unbox_GmsvReplyEvoFusionExecute(out param, v);
            if (self.OnRecvGmsvReplyEvoFusionExecute != null) {
                self.OnRecvGmsvReplyEvoFusionExecute(param);
            }
            return self.recvGmsvReplyEvoFusionExecute(param);
        }
        protected virtual int recvGmsvEquipmentDetailResult(GmsvEquipmentDetailResult param) { return 0; }
        private static int recvGmsvEquipmentDetailResult(CGmClCliBase self, IDecoded v)
        {
            GmsvEquipmentDetailResult param;
            Boxers.Unbox_GmsvEquipmentDetailResult(out param, v);
            if (self.OnRecvGmsvEquipmentDetailResult != null) {
                self.OnRecvGmsvEquipmentDetailResult(param);
            }
            return self.recvGmsvEquipmentDetailResult(param);
        }
        protected virtual int recvGmsvReplyDungeonRoomList(GmsvReplyDungeonRoomList param) { return 0; }
        private static int recvGmsvReplyDungeonRoomList(CGmClCliBase self, IDecoded v)
        {
            GmsvReplyDungeonRoomList param;
            Boxers.Unbox_GmsvReplyDungeonRoomList(out param, v);
            if (self.OnRecvGmsvReplyDungeonRoomList != null) {
                self.OnRecvGmsvReplyDungeonRoomList(param);
            }
            return self.recvGmsvReplyDungeonRoomList(param);
        }
        protected virtual int recvGmsvReplyDungeonRoomPassNumber(GmsvReplyDungeonRoomPassNumber param) { return 0; }
        private static int recvGmsvReplyDungeonRoomPassNumber(CGmClCliBase self, IDecoded v)
        {
            GmsvReplyDungeonRoomPassNumber param;
            Boxers.Unbox_GmsvReplyDungeonRoomPassNumber(out param, v);
            if (self.OnRecvGmsvReplyDungeonRoomPassNumber != null) {
                self.OnRecvGmsvReplyDungeonRoomPassNumber(param);
            }
            return self.recvGmsvReplyDungeonRoomPassNumber(param);
        }
        protected virtual int recvGmsvReplyCreateDungeonRoom(GmsvReplyCreateDungeonRoom param) { return 0; }
        private static int recvGmsvReplyCreateDungeonRoom(CGmClCliBase self, IDecoded v)
        {
            GmsvReplyCreateDungeonRoom param;
            Boxers.Unbox_GmsvReplyCreateDungeonRoom(out param, v);
            if (self.OnRecvGmsvReplyCreateDungeonRoom != null) {
                self.OnRecvGmsvReplyCreateDungeonRoom(param);
            }
            return self.recvGmsvReplyCreateDungeonRoom(param);
        }
        /// <summary>
        /// The entry check reply and the entry reply below are distinct kinds. Handling the check
        /// does not run the entry overload, and the reverse is also true.
        /// </summary>
        protected virtual int recvGmsvReplyDungeonRoomEntryCheck(GmsvReplyDungeonRoomEntryCheck param) { return 0; }
        private static int recvGmsvReplyDungeonRoomEntryCheck(CGmClCliBase self, IDecoded v)
        {
            GmsvReplyDungeonRoomEntryCheck param;
            Boxers.Unbox_GmsvReplyDungeonRoomEntryCheck(out param, v);
            if (self.OnRecvGmsvReplyDungeonRoomEntryCheck != null) {
                self.OnRecvGmsvReplyDungeonRoomEntryCheck(param);
            }
            return self.recvGmsvReplyDungeonRoomEntryCheck(param);
        }
        protected virtual int recvGmsvReplyDungeonRoomEntry(GmsvReplyDungeonRoomEntry param) { return 0; }
        private static int recvGmsvReplyDungeonRoomEntry(CGmClCliBase self, IDecoded v)
        {
            GmsvReplyDungeonRoomEntry param;
            Boxers.Unbox_GmsvReplyDungeonRoomEntry(out param, v);
            if (self.OnRecvGmsvReplyDungeonRoomEntry != null) {
                self.OnRecvGmsvReplyDungeonRoomEntry(param);
            }
            return self.recvGmsvReplyDungeonRoomEntry(param);
        }
        protected virtual int recvGmsvReplyDungeonRoomAutoSelectEntry(GmsvReplyDungeonRoomAutoSelectEntry param) { return 0; }
        private static int recvGmsvReplyDungeonRoomAutoSelectEntry(CGmClCliBase self, IDecoded v)
        {
            GmsvReplyDungeonRoomAutoSelectEntry param;
            Boxers.Unbox_GmsvReplyDungeonRoomAutoSelectEntry(out param, v);
            if (self.OnRecvGmsvReplyDungeonRoomAutoSelectEntry != null) {
                self.OnRecvGmsvReplyDungeonRoomAutoSelectEntry(param);
            }
            return self.recvGmsvReplyDungeonRoomAutoSelectEntry(param);
        }
        protected virtual int recvGmsvReplyDungeonRoomCount(GmsvReplyDungeonRoomCount param) { return 0; }
        private static int recvGmsvReplyDungeonRoomCount(CGmClCliBase self, IDecoded v)
        {
            GmsvReplyDungeonRoomCount param;
            Boxers.Unbox_GmsvReplyDungeonRoomCount(out param, v);
            if (self.OnRecvGmsvReplyDungeonRoomCount != null) {
                self.OnRecvGmsvReplyDungeonRoomCount(param);
            }
            return self.recvGmsvReplyDungeonRoomCount(param);
        }
        protected virtual int recvGmsvCurrentDungeonRoomPassNumber(GmsvCurrentDungeonRoomPassNumber param) { return 0; }
        private static int recvGmsvCurrentDungeonRoomPassNumber(CGmClCliBase self, IDecoded v)
        {
            GmsvCurrentDungeonRoomPassNumber param;
            Boxers.Unbox_GmsvCurrentDungeonRoomPassNumber(out param, v);
            if (self.OnRecvGmsvCurrentDungeonRoomPassNumber != null) {
                self.OnRecvGmsvCurrentDungeonRoomPassNumber(param);
            }
            return self.recvGmsvCurrentDungeonRoomPassNumber(param);
        }
        /// <summary>
        /// With neither delegate nor override, this request is decoded and then dropped with a
        /// result of 0; nothing in this class opens anything in response.
        /// </summary>
        protected virtual int recvGmsvOpenResultWindowRequest(GmsvOpenResultWindowRequest param) { return 0; }
        private static int recvGmsvOpenResultWindowRequest(CGmClCliBase self, IDecoded v)
        {
            GmsvOpenResultWindowRequest param;
            Boxers.Unbox_GmsvOpenResultWindowRequest(out param, v);
            if (self.OnRecvGmsvOpenResultWindowRequest != null) {
                self.OnRecvGmsvOpenResultWindowRequest(param);
            }
            return self.recvGmsvOpenResultWindowRequest(param);
        }
        protected virtual int recvGmsvWaitByLeaderInDungeon(GmsvWaitByLeaderInDungeon param) { return 0; }
        private static int recvGmsvWaitByLeaderInDungeon(CGmClCliBase self, IDecoded v)
        {
            GmsvWaitByLeaderInDungeon param;
            Boxers.Unbox_GmsvWaitByLeaderInDungeon(out param, v);
            if (self.OnRecvGmsvWaitByLeaderInDungeon != null) {
                self.OnRecvGmsvWaitByLeaderInDungeon(param);
            }
            return self.recvGmsvWaitByLeaderInDungeon(param);
        }
        protected virtual int recvGmsvResultInfo(GmsvResultInfo param) { return 0; }
        private static int recvGmsvResultInfo(CGmClCliBase self, IDecoded v)
        {
            GmsvResultInfo param;
            Boxers.Unbox_GmsvResultInfo(out param, v);
            if (self.OnRecvGmsvResultInfo != null) {
                self.OnRecvGmsvResultInfo(param);
            }
            return self.recvGmsvResultInfo(param);
        }
        protected virtual int recvGmsvRequestOpenAreaMap(GmsvRequestOpenAreaMap param) { return 0; }
        private static int recvGmsvRequestOpenAreaMap(CGmClCliBase self, IDecoded v)
        {
            GmsvRequestOpenAreaMap param;
            Boxers.Unbox_GmsvRequestOpenAreaMap(out param, v);
            if (self.OnRecvGmsvRequestOpenAreaMap != null) {
                self.OnRecvGmsvRequestOpenAreaMap(param);
            }
            return self.recvGmsvRequestOpenAreaMap(param);
        }
        /// <summary>
        /// The account login OK, continue login OK and login failed messages are three separate
        /// kinds. Code reacting to the outcome of a login must hook all three, because each arrives
        /// only through its own delegate and overload.
        /// </summary>
        protected virtual int recvGmsvAccountLoginOK(GmsvAccountLoginOK param) { return 0; }
        private static int recvGmsvAccountLoginOK(CGmClCliBase self, IDecoded v)
        {
            GmsvAccountLoginOK param;
            Boxers.Unbox_GmsvAccountLoginOK(out param, v);
            if (self.OnRecvGmsvAccountLoginOK != null) {
                self.OnRecvGmsvAccountLoginOK(param);
            }
            return self.recvGmsvAccountLoginOK(param);
        }
        protected virtual int recvGmsvContinueLoginOK(GmsvContinueLoginOK param) { return 0; }
        private static int recvGmsvContinueLoginOK(CGmClCliBase self, IDecoded v)
        {
            GmsvContinueLoginOK param;
            Boxers.Unbox_GmsvContinueLoginOK(out param, v);
            if (self.OnRecvGmsvContinueLoginOK != null) {
                self.OnRecvGmsvContinueLoginOK(param);
            }
            return self.recvGmsvContinueLoginOK(param);
        }
        protected virtual int recvGmsvLoginFailed(GmsvLoginFailed param) { return 0; }
        private static int recvGmsvLoginFailed(CGmClCliBase self, IDecoded v)
        {
            GmsvLoginFailed param;
            Boxers.Unbox_GmsvLoginFailed(out param, v);
            if (self.OnRecvGmsvLoginFailed != null) {
                self.OnRecvGmsvLoginFailed(param);
            }
            return self.recvGmsvLoginFailed(param);
        }
        /// <summary>
        /// The default overload only returns 0, and this class does nothing else with the session
        /// when this message arrives. Any reaction, such as closing the connection, has to come
        /// from a subscriber or an override.
        /// </summary>
        protected virtual int recvGmsvKillSessionByOverridden(GmsvKillSessionByOverridden param) { return 0; }
        private static int recvGmsvKillSessionByOverridden(CGmClCliBase self, IDecoded v)
        {
            GmsvKillSessionByOverridden param;
            Boxers.Unbox_GmsvKillSessionByOverridden(out param, v);
            if (self.OnRecvGmsvKillSessionByOverridden != null) {
                self.OnRecvGmsvKillSessionByOverridden(param);
            }
            // A new message kind would follow the same sequence as the pairs above: a virtual
            // overload returning a default, and a static entry point that unboxes with its own
            // Boxers converter, invokes its own OnRecv delegate if set, and returns the overload's
            // result.
            return self.recvGmsvKillSessionByOverridden(param);
        }
    }
}
