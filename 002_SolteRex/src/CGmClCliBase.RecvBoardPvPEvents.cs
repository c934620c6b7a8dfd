
/*
 * Turns decoded server messages into callbacks on a CGmClCliBase client, with one pair of methods
 * per message type. For each type, a static dispatcher receives the client as self and the decoded
 * data as an IDecoded. It unboxes the data into a typed local through the matching Boxers.Unbox_
 * method, invokes the public OnRecv handler when one is attached, and then calls the protected
 * virtual hook of the same name. The hooks do nothing in this class and return 0, so a
 * dispatcher's int result is whatever a subclass override returns, or 0 without one. In every pair
 * the handler runs before the hook, and no pair reads or writes state used by another.
 */
namespace SolteRex {
public partial class CGmClCliBase : CTcpClientMgr
{
        /// <summary>
        /// Base hook for the guild ranking rankers message. It ignores param and returns 0, so a
        /// subclass overrides it to act on the message and to choose the status the dispatcher
        /// passes back.
        /// </summary>
        protected virtual int recvGmsvGuildRankingRankers(GmsvGuildRankingRankers param)
        {
            return 0;
        }
        
        /// <summary>
        /// The two recvGmsvGuildRankingRankers methods share a name but take different parameters.
        /// The call on the last line binds to the instance hook only because param has the
        /// GmsvGuildRankingRankers type, so changing that local's type would change which overload
        /// is picked.
        /// </summary>
        static int recvGmsvGuildRankingRankers(CGmClCliBase self, IDecoded v)
        {
            GmsvGuildRankingRankers param;
            // An out argument must be assigned by the callee before it returns normally, so param
            // is set once this line completes. If unboxing throws, neither the handler nor the
            // hook runs and the exception leaves the dispatcher.
            Boxers.Unbox_GmsvGuildRankingRankers(out param, v);
            
            // With no handler attached, this check skips straight to the hook, so the message
            // still reaches any subclass override.
            if (self.OnRecvGmsvGuildRankingRankers != null) {
                self.OnRecvGmsvGuildRankingRankers((GmsvGuildRankingRankers)param);
            }
            
            return self.recvGmsvGuildRankingRankers(param);
        }
        /// <summary>
        /// Base hook for the personal ranking message, returning 0 and touching nothing.
        /// </summary>
        protected virtual int recvGmsvPersonalGuildRankingRankers(GmsvPersonalGuildRankingRankers param)
        {
            return 0;
        }
        
        /// <summary>
        /// Example: with OnRecvGmsvPersonalGuildRankingRankers null and no override, the dispatcher
        /// unboxes v, skips the handler and returns 0.
        /// </summary>
        static int recvGmsvPersonalGuildRankingRankers(CGmClCliBase self, IDecoded v)
        {
            GmsvPersonalGuildRankingRankers param;
            Boxers.Unbox_GmsvPersonalGuildRankingRankers(out param, v);
            
            if (self.OnRecvGmsvPersonalGuildRankingRankers != null) {
                // Any value the handler returns is discarded. Only the hook's int becomes the
                // dispatcher's result.
                self.OnRecvGmsvPersonalGuildRankingRankers((GmsvPersonalGuildRankingRankers)param);
            }
            
            return self.recvGmsvPersonalGuildRankingRankers(param);
        }
        /// <summary>
        /// Overriding this hook lets a subclass react to guild ranking points without subscribing
        /// to OnRecvGmsvGuildRankingPoints. Both may be used on the same client.
        /// </summary>
        protected virtual int recvGmsvGuildRankingPoints(GmsvGuildRankingPoints param)
        {
            return 0;
        }
        
        /// <summary>
        /// The handler runs first and the hook second. If GmsvGuildRankingPoints is a reference
        /// type, any change a handler makes to param is what the override sees.
        /// </summary>
        static int recvGmsvGuildRankingPoints(CGmClCliBase self, IDecoded v)
        {
            GmsvGuildRankingPoints param;
            Boxers.Unbox_GmsvGuildRankingPoints(out param, v);
            
            if (self.OnRecvGmsvGuildRankingPoints != null) {
                self.OnRecvGmsvGuildRankingPoints((GmsvGuildRankingPoints)param);
            }
            
            return self.recvGmsvGuildRankingPoints(param);
        }
        /// <summary>
        /// Receives points looked up by character UID after any subscriber has seen them. Its 0 is
        /// also the dispatcher's result when no subclass replaces it.
        /// </summary>
        protected virtual int recvGmsvGuildRankingPointsFromCharacterUID(GmsvGuildRankingPointsFromCharacterUID param)
        {
            return 0;
        }
        
        /// <summary>
        /// If OnRecvGmsvGuildRankingPointsFromCharacterUID throws, control leaves this method
        /// before the hook, so an override cannot count on running for every message.
        /// </summary>
        static int recvGmsvGuildRankingPointsFromCharacterUID(CGmClCliBase self, IDecoded v)
        {
            GmsvGuildRankingPointsFromCharacterUID param;
            Boxers.Unbox_GmsvGuildRankingPointsFromCharacterUID(out param, v);
            
            if (self.OnRecvGmsvGuildRankingPointsFromCharacterUID != null) {
                self.OnRecvGmsvGuildRankingPointsFromCharacterUID((GmsvGuildRankingPointsFromCharacterUID)param);
            }
            
            return self.recvGmsvGuildRankingPointsFromCharacterUID(param);
        }
        /// <summary>
        /// Default handling of the ranking guide notification is to do nothing and report 0.
        /// </summary>
        protected virtual int recvGmsvGuildRankingGuideNotification(GmsvGuildRankingGuideNotification param)
        {
            return 0;
        }
        
        /// <summary>
        /// The dispatcher has no instance of its own. Both the handler it checks and the hook it
        /// calls are read from the client passed in as self.
        /// </summary>
        static int recvGmsvGuildRankingGuideNotification(CGmClCliBase self, IDecoded v)
        {
            GmsvGuildRankingGuideNotification param;
            Boxers.Unbox_GmsvGuildRankingGuideNotification(out param, v);
            
            if (self.OnRecvGmsvGuildRankingGuideNotification != null) {
                self.OnRecvGmsvGuildRankingGuideNotification((GmsvGuildRankingGuideNotification)param);
            }
            
            return self.recvGmsvGuildRankingGuideNotification(param);
        }
        /// <summary>
        /// Story replies for the guild message board arrive here after the handler has fired. The
        /// base version does no work.
        /// </summary>
        protected virtual int recvGmsvReplyGuildMessageBoardStories(GmsvReplyGuildMessageBoardStories param)
        {
            return 0;
        }
        
        /// <summary>
        /// Unbox_GmsvReplyGuildMessageBoardStories writes into a local, so the decoded value
        /// belongs to this call alone unless a handler or override keeps a reference to it.
        /// </summary>
        static int recvGmsvReplyGuildMessageBoardStories(CGmClCliBase self, IDecoded v)
        {
            GmsvReplyGuildMessageBoardStories param;
            Boxers.Unbox_GmsvReplyGuildMessageBoardStories(out param, v);
            
            if (self.OnRecvGmsvReplyGuildMessageBoardStories != null) {
                self.OnRecvGmsvReplyGuildMessageBoardStories((GmsvReplyGuildMessageBoardStories)param);
            }
            
            return self.recvGmsvReplyGuildMessageBoardStories(param);
        }
        /// <summary>
        /// Hook for the result of posting a story. The 0 here is the status reported when a
        /// subclass leaves it alone.
        /// </summary>
        protected virtual int recvGmsvReplyPostedGuildMessageBoardStoryResult(GmsvReplyPostedGuildMessageBoardStoryResult param)
        {
            return 0;
        }
        
        /// <summary>
        /// Returning the hook's value unchanged means a nonzero status from an override reaches
        /// whatever invoked this dispatcher.
        /// </summary>
        static int recvGmsvReplyPostedGuildMessageBoardStoryResult(CGmClCliBase self, IDecoded v)
        {
            GmsvReplyPostedGuildMessageBoardStoryResult param;
            Boxers.Unbox_GmsvReplyPostedGuildMessageBoardStoryResult(out param, v);
            
            if (self.OnRecvGmsvReplyPostedGuildMessageBoardStoryResult != null) {
                self.OnRecvGmsvReplyPostedGuildMessageBoardStoryResult((GmsvReplyPostedGuildMessageBoardStoryResult)param);
            }
            
            return self.recvGmsvReplyPostedGuildMessageBoardStoryResult(param);
        }
        /// <summary>
        /// Hook for the modify result. Replacing it does not stop
        /// OnRecvGmsvReplyModifyGuildMessageBoardStoryResult from firing, because the handler is
        /// invoked before this method.
        /// </summary>
        protected virtual int recvGmsvReplyModifyGuildMessageBoardStoryResult(GmsvReplyModifyGuildMessageBoardStoryResult param)
        {
            return 0;
        }
        
        /// <summary>
        /// Subscribers observe the modify result before subclass logic does. Swapping the handler
        /// and hook steps would reverse that order for every consumer.
        /// </summary>
        static int recvGmsvReplyModifyGuildMessageBoardStoryResult(CGmClCliBase self, IDecoded v)
        {
            GmsvReplyModifyGuildMessageBoardStoryResult param;
            Boxers.Unbox_GmsvReplyModifyGuildMessageBoardStoryResult(out param, v);
            
            if (self.OnRecvGmsvReplyModifyGuildMessageBoardStoryResult != null) {
                self.OnRecvGmsvReplyModifyGuildMessageBoardStoryResult((GmsvReplyModifyGuildMessageBoardStoryResult)param);
            }
            
            return self.recvGmsvReplyModifyGuildMessageBoardStoryResult(param);
        }
        /// <summary>
        /// Default hook for the remove result, returning 0.
        /// </summary>
        protected virtual int recvGmsvReplyRemoveGuildMessageBoardStoryResult(GmsvReplyRemoveGuildMessageBoardStoryResult param)
        {
            return 0;
        }
        
        /// <summary>
        /// Like the post and modify results, the remove result passes through unbox, handler and
        /// hook in that order, and only the hook's value is returned.
        /// </summary>
        static int recvGmsvReplyRemoveGuildMessageBoardStoryResult(CGmClCliBase self, IDecoded v)
        {
            GmsvReplyRemoveGuildMessageBoardStoryResult param;
            Boxers.Unbox_GmsvReplyRemoveGuildMessageBoardStoryResult(out param, v);
            
            if (self.OnRecvGmsvReplyRemoveGuildMessageBoardStoryResult != null) {
                self.OnRecvGmsvReplyRemoveGuildMessageBoardStoryResult((GmsvReplyRemoveGuildMessageBoardStoryResult)param);
            }
            
            return self.recvGmsvReplyRemoveGuildMessageBoardStoryResult(param);
        }
        /// <summary>
        /// Base hook for the message board guide notification, a no-op that reports 0.
        /// </summary>
        protected virtual int recvGmsvGuildMessageBoardGuideNotification(GmsvGuildMessageBoardGuideNotification param)
        {
            return 0;
        }
        
        /// <summary>
        /// The handler receives the already unboxed GmsvGuildMessageBoardGuideNotification, so
        /// subscribers never deal with the raw IDecoded.
        /// </summary>
        static int recvGmsvGuildMessageBoardGuideNotification(CGmClCliBase self, IDecoded v)
        {
            GmsvGuildMessageBoardGuideNotification param;
            Boxers.Unbox_GmsvGuildMessageBoardGuideNotification(out param, v);
            
            if (self.OnRecvGmsvGuildMessageBoardGuideNotification != null) {
                self.OnRecvGmsvGuildMessageBoardGuideNotification((GmsvGuildMessageBoardGuideNotification)param);
            }
            
            return self.recvGmsvGuildMessageBoardGuideNotification(param);
        }
        /// <summary>
        /// Hook for the joinable guild list. An override chooses the int the dispatcher returns for
        /// this message.
        /// </summary>
        protected virtual int recvGmsvJoinableGuildList(GmsvJoinableGuildList param)
        {
            return 0;
        }
        
        /// <summary>
        /// Example: an override that returns 1 together with a null handler gives unbox, skipped
        /// handler, then 1 as the result.
        /// </summary>
        static int recvGmsvJoinableGuildList(CGmClCliBase self, IDecoded v)
        {
            GmsvJoinableGuildList param;
            Boxers.Unbox_GmsvJoinableGuildList(out param, v);
            
            if (self.OnRecvGmsvJoinableGuildList != null) {
                self.OnRecvGmsvJoinableGuildList((GmsvJoinableGuildList)param);
            }
            
            return self.recvGmsvJoinableGuildList(param);
        }
        /// <summary>
        /// Base hook for the tutorial join check result, ignoring param.
        /// </summary>
        protected virtual int recvGmsvResultToCheckJoiningGuildTutorial(GmsvResultToCheckJoiningGuildTutorial param)
        {
            return 0;
        }
        
        /// <summary>
        /// The check result follows the same path as every other message here: decode, optional
        /// subscriber, virtual hook.
        /// </summary>
        static int recvGmsvResultToCheckJoiningGuildTutorial(CGmClCliBase self, IDecoded v)
        {
            GmsvResultToCheckJoiningGuildTutorial param;
            Boxers.Unbox_GmsvResultToCheckJoiningGuildTutorial(out param, v);
            
            if (self.OnRecvGmsvResultToCheckJoiningGuildTutorial != null) {
                self.OnRecvGmsvResultToCheckJoiningGuildTutorial((GmsvResultToCheckJoiningGuildTutorial)param);
            }
            
            return self.recvGmsvResultToCheckJoiningGuildTutorial(param);
        }
        /// <summary>
        /// Hook for the failed tutorial join, returning 0 unless overridden.
        /// </summary>
        protected virtual int recvGmsvFailedToJoinGuildForTutorial(GmsvFailedToJoinGuildForTutorial param)
        {
            return 0;
        }
        
        /// <summary>
        /// Failure and success of the tutorial guild join are separate message types with separate
        /// dispatchers, so a client that needs both outcomes must handle both.
        /// </summary>
        static int recvGmsvFailedToJoinGuildForTutorial(CGmClCliBase self, IDecoded v)
        {
            GmsvFailedToJoinGuildForTutorial param;
            Boxers.Unbox_GmsvFailedToJoinGuildForTutorial(out param, v);
            
            if (self.OnRecvGmsvFailedToJoinGuildForTutorial != null) {
                self.OnRecvGmsvFailedToJoinGuildForTutorial((GmsvFailedToJoinGuildForTutorial)param);
            }
            
            return self.recvGmsvFailedToJoinGuildForTutorial(param);
        }
        /// <summary>
        /// Hook for the successful tutorial join. It is the counterpart of the failure hook above
        /// and shares no state with it.
        /// </summary>
        protected virtual int recvGmsvSuccessToJoinGuildForTutorial(GmsvSuccessToJoinGuildForTutorial param)
        {
            return 0;
        }
        
        /// <summary>
        /// The success handler is checked against null right before the call. An unset handler is
        /// skipped without error.
        /// </summary>
        static int recvGmsvSuccessToJoinGuildForTutorial(CGmClCliBase self, IDecoded v)
        {
            GmsvSuccessToJoinGuildForTutorial param;
            Boxers.Unbox_GmsvSuccessToJoinGuildForTutorial(out param, v);
            
            if (self.OnRecvGmsvSuccessToJoinGuildForTutorial != null) {
                self.OnRecvGmsvSuccessToJoinGuildForTutorial((GmsvSuccessToJoinGuildForTutorial)param);
            }
            
            return self.recvGmsvSuccessToJoinGuildForTutorial(param);
        }
        /// <summary>
        /// Base hook for the debug command message. It does nothing, so the command has no effect
        /// on a plain CGmClCliBase unless a handler or override acts on it.
        /// </summary>
        protected virtual int recvGmsvRecvDebugCommand(GmsvRecvDebugCommand param)
        {
            return 0;
        }
        
        /// <summary>
        /// The debug command is decoded by Unbox_GmsvRecvDebugCommand before any consumer sees it,
        /// exactly as the other message types are.
        /// </summary>
        static int recvGmsvRecvDebugCommand(CGmClCliBase self, IDecoded v)
        {
            GmsvRecvDebugCommand param;
            Boxers.Unbox_GmsvRecvDebugCommand(out param, v);
            
            if (self.OnRecvGmsvRecvDebugCommand != null) {
                self.OnRecvGmsvRecvDebugCommand((GmsvRecvDebugCommand)param);
            }
            
            return self.recvGmsvRecvDebugCommand(param);
        }
        /// <summary>
        /// Hook for the fixed phrase correction result, returning 0.
        /// </summary>
        protected virtual int recvGmsvCorrectFixedPhraseResult(GmsvCorrectFixedPhraseResult param)
        {
            return 0;
        }
        
        /// <summary>
        /// The handler and the hook receive the same param value from a single unbox call, so the
        /// data is decoded once per message.
        /// </summary>
        static int recvGmsvCorrectFixedPhraseResult(CGmClCliBase self, IDecoded v)
        {
            GmsvCorrectFixedPhraseResult param;
            Boxers.Unbox_GmsvCorrectFixedPhraseResult(out param, v);
            
            if (self.OnRecvGmsvCorrectFixedPhraseResult != null) {
                self.OnRecvGmsvCorrectFixedPhraseResult((GmsvCorrectFixedPhraseResult)param);
            }
            
            return self.recvGmsvCorrectFixedPhraseResult(param);
        }
        /// <summary>
        /// Hook for the chase warp state. Overrides decide how the client reacts; the base does
        /// nothing.
        /// </summary>
        protected virtual int recvGmsvChaseWarpState(GmsvChaseWarpState param)
        {
            return 0;
        }
        
        /// <summary>
        /// As in every dispatcher here, an exception from the handler stops the hook from running
        /// for that chase warp message.
        /// </summary>
        static int recvGmsvChaseWarpState(CGmClCliBase self, IDecoded v)
        {
            GmsvChaseWarpState param;
            Boxers.Unbox_GmsvChaseWarpState(out param, v);
            
            if (self.OnRecvGmsvChaseWarpState != null) {
                self.OnRecvGmsvChaseWarpState((GmsvChaseWarpState)param);
            }
            
            return self.recvGmsvChaseWarpState(param);
        }
        /// <summary>
        /// Base hook for the server command list result, returning 0.
        /// </summary>
        protected virtual int recvGmsvServerCommandListResult(GmsvServerCommandListResult param)
        {
            return 0;
        }
        
        /// <summary>
        /// The hook is reached through self, so an override in the client's runtime subclass is
        /// what runs, not this base version.
        /// </summary>
        static int recvGmsvServerCommandListResult(CGmClCliBase self, IDecoded v)
        {
            GmsvServerCommandListResult param;
            Boxers.Unbox_GmsvServerCommandListResult(out param, v);
            
            if (self.OnRecvGmsvServerCommandListResult != null) {
                self.OnRecvGmsvServerCommandListResult((GmsvServerCommandListResult)param);
            }
            
            return self.recvGmsvServerCommandListResult(param);
        }
        /// <summary>
        /// Hook for the start of a PvP game. The base returns 0 and keeps no state.
        /// </summary>
        protected virtual int recvGmsvPvPBeginGame(GmsvPvPBeginGame param)
        {
            return 0;
        }
        
        /// <summary>
        /// Example: with a handler attached and no override, the handler runs once with the unboxed
        /// GmsvPvPBeginGame and the dispatcher returns 0.
        /// </summary>
        static int recvGmsvPvPBeginGame(CGmClCliBase self, IDecoded v)
        {
            GmsvPvPBeginGame param;
            Boxers.Unbox_GmsvPvPBeginGame(out param, v);
            
            if (self.OnRecvGmsvPvPBeginGame != null) {
                self.OnRecvGmsvPvPBeginGame((GmsvPvPBeginGame)param);
            }
            
            return self.recvGmsvPvPBeginGame(param);
        }
        /// <summary>
        /// Hook for the PvP conclusion, a no-op in this class.
        /// </summary>
        protected virtual int recvGmsvPvPConclusion(GmsvPvPConclusion param)
        {
            return 0;
        }
        
        /// <summary>
        /// The conclusion goes to the subscriber first, then to the hook, whose int is returned
        /// unchanged.
        /// </summary>
        static int recvGmsvPvPConclusion(CGmClCliBase self, IDecoded v)
        {
            GmsvPvPConclusion param;
            Boxers.Unbox_GmsvPvPConclusion(out param, v);
            
            if (self.OnRecvGmsvPvPConclusion != null) {
                self.OnRecvGmsvPvPConclusion((GmsvPvPConclusion)param);
            }
            
            return self.recvGmsvPvPConclusion(param);
        }
        /// <summary>
        /// Hook for PvP info updates. The 0 it returns is the default status.
        /// </summary>
        protected virtual int recvGmsvPvPUpdateInfo(GmsvPvPUpdateInfo param)
        {
            return 0;
        }
        
        /// <summary>
        /// The dispatcher keeps nothing between calls, so an override that needs earlier updates
        /// must store them itself.
        /// </summary>
        static int recvGmsvPvPUpdateInfo(CGmClCliBase self, IDecoded v)
        {
            GmsvPvPUpdateInfo param;
            Boxers.Unbox_GmsvPvPUpdateInfo(out param, v);
            
            if (self.OnRecvGmsvPvPUpdateInfo != null) {
                self.OnRecvGmsvPvPUpdateInfo((GmsvPvPUpdateInfo)param);
            }
            
            return self.recvGmsvPvPUpdateInfo(param);
        }
        /// <summary>
        /// Hook for opening the PvP revival window, returning 0 unless overridden.
        /// </summary>
        protected virtual int recvGmsvPvPOpenRevivalWindow(GmsvPvPOpenRevivalWindow param)
        {
            return 0;
        }
        
        /// <summary>
        /// When OnRecvGmsvPvPOpenRevivalWindow is null, the override is the only consumer of this
        /// message.
        /// </summary>
        static int recvGmsvPvPOpenRevivalWindow(CGmClCliBase self, IDecoded v)
        {
            GmsvPvPOpenRevivalWindow param;
            Boxers.Unbox_GmsvPvPOpenRevivalWindow(out param, v);
            
            if (self.OnRecvGmsvPvPOpenRevivalWindow != null) {
                self.OnRecvGmsvPvPOpenRevivalWindow((GmsvPvPOpenRevivalWindow)param);
            }
            
            return self.recvGmsvPvPOpenRevivalWindow(param);
        }
        /// <summary>
        /// Hook for the start of PvP matching. It does no work here.
        /// </summary>
        protected virtual int recvGmsvPvPMatchingStart(GmsvPvPMatchingStart param)
        {
            return 0;
        }
        
        /// <summary>
        /// Matching start and matching cancel use independent dispatchers, so nothing here ties one
        /// to the other. Any such pairing has to live in handlers or overrides.
        /// </summary>
        static int recvGmsvPvPMatchingStart(CGmClCliBase self, IDecoded v)
        {
            GmsvPvPMatchingStart param;
            Boxers.Unbox_GmsvPvPMatchingStart(out param, v);
            
            if (self.OnRecvGmsvPvPMatchingStart != null) {
                self.OnRecvGmsvPvPMatchingStart((GmsvPvPMatchingStart)param);
            }
            
            return self.recvGmsvPvPMatchingStart(param);
        }
        /// <summary>
        /// Hook for cancelled PvP matching, returning 0.
        /// </summary>
        protected virtual int recvGmsvPvPMatchingCancel(GmsvPvPMatchingCancel param)
        {
            return 0;
        }
        
        /// <summary>
        /// The cancel message is unboxed by its own Boxers method, so a change to its decoding
        /// affects only this dispatcher.
        /// </summary>
        static int recvGmsvPvPMatchingCancel(CGmClCliBase self, IDecoded v)
        {
            GmsvPvPMatchingCancel param;
            Boxers.Unbox_GmsvPvPMatchingCancel(out param, v);
            
            if (self.OnRecvGmsvPvPMatchingCancel != null) {
                self.OnRecvGmsvPvPMatchingCancel((GmsvPvPMatchingCancel)param);
            }
            
            return self.recvGmsvPvPMatchingCancel(param);
        }
        /// <summary>
        /// Hook for the server's response to a revival. The base ignores it and returns 0.
        /// </summary>
        protected virtual int recvGmsvPvPResponseRevival(GmsvPvPResponseRevival param)
        {
            return 0;
        }
        
        /// <summary>
        /// The response follows the revival window message as its own type, with the same
        /// handler-then-hook order.
        /// </summary>
        static int recvGmsvPvPResponseRevival(CGmClCliBase self, IDecoded v)
        {
            GmsvPvPResponseRevival param;
            Boxers.Unbox_GmsvPvPResponseRevival(out param, v);
            
            if (self.OnRecvGmsvPvPResponseRevival != null) {
                self.OnRecvGmsvPvPResponseRevival((GmsvPvPResponseRevival)param);
            }
            
            return self.recvGmsvPvPResponseRevival(param);
        }
        /// <summary>
        /// Hook for the PvP schedule, a no-op returning 0.
        /// </summary>
        protected virtual int recvGmsvPvPSchedule(GmsvPvPSchedule param)
        {
            return 0;
        }
        
        /// <summary>
        /// Example: OnRecvGmsvPvPSchedule null and no override means the schedule is decoded and
        /// then dropped, with 0 returned.
        /// </summary>
        static int recvGmsvPvPSchedule(CGmClCliBase self, IDecoded v)
        {
            GmsvPvPSchedule param;
            Boxers.Unbox_GmsvPvPSchedule(out param, v);
            
            if (self.OnRecvGmsvPvPSchedule != null) {
                self.OnRecvGmsvPvPSchedule((GmsvPvPSchedule)param);
            }
            
            return self.recvGmsvPvPSchedule(param);
        }
        /// <summary>
        /// Hook for the server clock result, returning 0 unless replaced.
        /// </summary>
        protected virtual int recvGmsvServerClockResult(GmsvServerClockResult param)
        {
            return 0;
        }
        
        /// <summary>
        /// The handler sees the clock result before any override, so code that depends on the
        /// override having run first cannot live in the handler.
        /// </summary>
        static int recvGmsvServerClockResult(CGmClCliBase self, IDecoded v)
        {
            GmsvServerClockResult param;
            Boxers.Unbox_GmsvServerClockResult(out param, v);
            
            if (self.OnRecvGmsvServerClockResult != null) {
                self.OnRecvGmsvServerClockResult((GmsvServerClockResult)param);
            }
            
            return self.recvGmsvServerClockResult(param);
        }
        /// <summary>
        /// Hook for the character name check result, returning 0.
        /// </summary>
        protected virtual int recvGmsvCheckCharacterName(GmsvCheckCharacterName param)
        {
            return 0;
        }
        
        /// <summary>
        /// Unbox_GmsvCheckCharacterName fills param; the handler and hook then receive that same
        /// value.
        /// </summary>
        static int recvGmsvCheckCharacterName(CGmClCliBase self, IDecoded v)
        {
            GmsvCheckCharacterName param;
            Boxers.Unbox_GmsvCheckCharacterName(out param, v);
            
            if (self.OnRecvGmsvCheckCharacterName != null) {
                self.OnRecvGmsvCheckCharacterName((GmsvCheckCharacterName)param);
            }
            
            return self.recvGmsvCheckCharacterName(param);
        }
        /// <summary>
        /// Hook for a player entry message. It does nothing in the base class.
        /// </summary>
        protected virtual int recvGmsvEntryPlayerMessage(GmsvEntryPlayerMessage param)
        {
            return 0;
        }
        
        /// <summary>
        /// Each entry message goes through one decode, one optional handler call and one hook call.
        /// </summary>
        static int recvGmsvEntryPlayerMessage(CGmClCliBase self, IDecoded v)
        {
            GmsvEntryPlayerMessage param;
            Boxers.Unbox_GmsvEntryPlayerMessage(out param, v);
            
            if (self.OnRecvGmsvEntryPlayerMessage != null) {
                self.OnRecvGmsvEntryPlayerMessage((GmsvEntryPlayerMessage)param);
            }
            
            return self.recvGmsvEntryPlayerMessage(param);
        }
        /// <summary>
        /// Hook for a player leave message, the counterpart of the entry hook, returning 0.
        /// </summary>
        protected virtual int recvGmsvLeavePlayerMessage(GmsvLeavePlayerMessage param)
        {
            return 0;
        }
        
        /// <summary>
        /// Leave and entry share no state here. An override that tracks present players must keep
        /// both in step itself.
        /// </summary>
        static int recvGmsvLeavePlayerMessage(CGmClCliBase self, IDecoded v)
        {
            GmsvLeavePlayerMessage param;
            Boxers.Unbox_GmsvLeavePlayerMessage(out param, v);
            
            if (self.OnRecvGmsvLeavePlayerMessage != null) {
                self.OnRecvGmsvLeavePlayerMessage((GmsvLeavePlayerMessage)param);
            }
            
            return self.recvGmsvLeavePlayerMessage(param);
        }
        /// <summary>
        /// Hook for a failure to enter a cleared floor, returning 0.
        /// </summary>
        protected virtual int recvGmsvFailToEnterFloorAfterCleared(GmsvFailToEnterFloorAfterCleared param)
        {
            return 0;
        }
        
        /// <summary>
        /// The failure is surfaced through the handler first, so a subscriber can react even if a
        /// subclass also overrides this hook.
        /// </summary>
        static int recvGmsvFailToEnterFloorAfterCleared(CGmClCliBase self, IDecoded v)
        {
            GmsvFailToEnterFloorAfterCleared param;
            Boxers.Unbox_GmsvFailToEnterFloorAfterCleared(out param, v);
            
            if (self.OnRecvGmsvFailToEnterFloorAfterCleared != null) {
                self.OnRecvGmsvFailToEnterFloorAfterCleared((GmsvFailToEnterFloorAfterCleared)param);
            }
            
            return self.recvGmsvFailToEnterFloorAfterCleared(param);
        }
        /// <summary>
        /// Hook for the birthday check request result, returning 0.
        /// </summary>
        protected virtual int recvGmsvCheckBirthdayRequestResult(GmsvCheckBirthdayRequestResult param)
        {
            return 0;
        }
        
        /// <summary>
        /// The hook's return value is the dispatcher's only output, and the base 0 applies whenever
        /// no override exists.
        /// </summary>
        static int recvGmsvCheckBirthdayRequestResult(CGmClCliBase self, IDecoded v)
        {
            GmsvCheckBirthdayRequestResult param;
            Boxers.Unbox_GmsvCheckBirthdayRequestResult(out param, v);
            
            if (self.OnRecvGmsvCheckBirthdayRequestResult != null) {
                self.OnRecvGmsvCheckBirthdayRequestResult((GmsvCheckBirthdayRequestResult)param);
            }
            
            return self.recvGmsvCheckBirthdayRequestResult(param);
        }
        /// <summary>
        /// Hook for a birthday registration error. It is a no-op here.
        /// </summary>
        protected virtual int recvGmsvRegisterUserBirthdayError(GmsvRegisterUserBirthdayError param)
        {
            return 0;
        }
        
        /// <summary>
        /// The error arrives as its own message type, separate from the check result above, with
        /// its own handler and hook.
        /// </summary>
        static int recvGmsvRegisterUserBirthdayError(CGmClCliBase self, IDecoded v)
        {
            GmsvRegisterUserBirthdayError param;
            Boxers.Unbox_GmsvRegisterUserBirthdayError(out param, v);
            
            if (self.OnRecvGmsvRegisterUserBirthdayError != null) {
                self.OnRecvGmsvRegisterUserBirthdayError((GmsvRegisterUserBirthdayError)param);
            }
            
            return self.recvGmsvRegisterUserBirthdayError(param);
        }
        /// <summary>
        /// Hook for the dying demon lord human notification, returning 0.
        /// </summary>
        protected virtual int recvGmsvNotifyDyingDemonLordHuman(GmsvNotifyDyingDemonLordHuman param)
        {
            return 0;
        }
        
        /// <summary>
        /// The notification is unboxed before the null check, so it is decoded even when nothing
        /// consumes it.
        /// </summary>
        static int recvGmsvNotifyDyingDemonLordHuman(CGmClCliBase self, IDecoded v)
        {
            GmsvNotifyDyingDemonLordHuman param;
            Boxers.Unbox_GmsvNotifyDyingDemonLordHuman(out param, v);
            
            if (self.OnRecvGmsvNotifyDyingDemonLordHuman != null) {
                self.OnRecvGmsvNotifyDyingDemonLordHuman((GmsvNotifyDyingDemonLordHuman)param);
            }
            
            return self.recvGmsvNotifyDyingDemonLordHuman(param);
        }
        /// <summary>
        /// Hook for disabling control during a teleport. The base does nothing, so control state
        /// only changes where a handler or override changes it.
        /// </summary>
        protected virtual int recvGmsvDisableToControllForTeleport(GmsvDisableToControllForTeleport param)
        {
            return 0;
        }
        
        /// <summary>
        /// Disable and enable arrive as separate messages, and each dispatcher reaches only its own
        /// hook.
        /// </summary>
        static int recvGmsvDisableToControllForTeleport(CGmClCliBase self, IDecoded v)
        {
            GmsvDisableToControllForTeleport param;
            Boxers.Unbox_GmsvDisableToControllForTeleport(out param, v);
            
            if (self.OnRecvGmsvDisableToControllForTeleport != null) {
                self.OnRecvGmsvDisableToControllForTeleport((GmsvDisableToControllForTeleport)param);
            }
            
            return self.recvGmsvDisableToControllForTeleport(param);
        }
        /// <summary>
        /// Hook for re-enabling control after a teleport, returning 0.
        /// </summary>
        protected virtual int recvGmsvEnableToControllForTeleport(GmsvEnableToControllForTeleport param)
        {
            return 0;
        }
        
        /// <summary>
        /// Because of the handler-then-hook order, a subscriber to
        /// OnRecvGmsvEnableToControllForTeleport is notified before subclass code runs.
        /// </summary>
        static int recvGmsvEnableToControllForTeleport(CGmClCliBase self, IDecoded v)
        {
            GmsvEnableToControllForTeleport param;
            Boxers.Unbox_GmsvEnableToControllForTeleport(out param, v);
            
            if (self.OnRecvGmsvEnableToControllForTeleport != null) {
                self.OnRecvGmsvEnableToControllForTeleport((GmsvEnableToControllForTeleport)param);
            }
            
            return self.recvGmsvEnableToControllForTeleport(param);
        }
        /// <summary>
        /// Hook for a fixed camera point, returning 0 unless overridden.
        /// </summary>
        protected virtual int recvGmsvFixedCameraPoint(GmsvFixedCameraPoint param)
        {
            return 0;
        }
        
        /// <summary>
        /// The camera point data is passed on exactly as Unbox_GmsvFixedCameraPoint produced it.
        /// </summary>
        static int recvGmsvFixedCameraPoint(CGmClCliBase self, IDecoded v)
        {
            GmsvFixedCameraPoint param;
            Boxers.Unbox_GmsvFixedCameraPoint(out param, v);
            
            if (self.OnRecvGmsvFixedCameraPoint != null) {
                self.OnRecvGmsvFixedCameraPoint((GmsvFixedCameraPoint)param);
            }
            
            return self.recvGmsvFixedCameraPoint(param);
        }
        /// <summary>
        /// Hook for setting the camera distance, a no-op in the base.
        /// </summary>
        protected virtual int recvGmsvSetCameraDistance(GmsvSetCameraDistance param)
        {
            return 0;
        }
        
        /// <summary>
        /// Example: a handler plus an override returning 2 gives unbox, handler call, then 2 as the
        /// result.
        /// </summary>
        static int recvGmsvSetCameraDistance(CGmClCliBase self, IDecoded v)
        {
            GmsvSetCameraDistance param;
            Boxers.Unbox_GmsvSetCameraDistance(out param, v);
            
            if (self.OnRecvGmsvSetCameraDistance != null) {
                self.OnRecvGmsvSetCameraDistance((GmsvSetCameraDistance)param);
            }
            
            return self.recvGmsvSetCameraDistance(param);
        }
        /// <summary>
        /// Hook for the fade out around a teleport grid, returning 0.
        /// </summary>
        protected virtual int recvGmsvFadeOutByTeleportGrid(GmsvFadeOutByTeleportGrid param)
        {
            return 0;
        }
        
        /// <summary>
        /// Fade out and fade in use separate dispatchers, so their order on screen follows the
        /// order in which the messages are dispatched.
        /// </summary>
        static int recvGmsvFadeOutByTeleportGrid(CGmClCliBase self, IDecoded v)
        {
            GmsvFadeOutByTeleportGrid param;
            Boxers.Unbox_GmsvFadeOutByTeleportGrid(out param, v);
            
            if (self.OnRecvGmsvFadeOutByTeleportGrid != null) {
                self.OnRecvGmsvFadeOutByTeleportGrid((GmsvFadeOutByTeleportGrid)param);
            }
            
            return self.recvGmsvFadeOutByTeleportGrid(param);
        }
        /// <summary>
        /// Hook for the matching fade in, returning 0.
        /// </summary>
        protected virtual int recvGmsvFadeInByTeleportGrid(GmsvFadeInByTeleportGrid param)
        {
            return 0;
        }
        
        /// <summary>
        /// The fade in follows the same decode, handler, hook sequence as the fade out above.
        /// </summary>
        static int recvGmsvFadeInByTeleportGrid(CGmClCliBase self, IDecoded v)
        {
            GmsvFadeInByTeleportGrid param;
            Boxers.Unbox_GmsvFadeInByTeleportGrid(out param, v);
            
            if (self.OnRecvGmsvFadeInByTeleportGrid != null) {
                self.OnRecvGmsvFadeInByTeleportGrid((GmsvFadeInByTeleportGrid)param);
            }
            
            return self.recvGmsvFadeInByTeleportGrid(param);
        }
        /// <summary>
        /// Hook for showing an effect at a specified time, returning 0.
        /// </summary>
        protected virtual int recvGmsvShowEffectAtSpecifiedTime(GmsvShowEffectAtSpecifiedTime param)
        {
            return 0;
        }
        
        /// <summary>
        /// Any timing inside GmsvShowEffectAtSpecifiedTime is passed through untouched; the
        /// dispatcher only routes the value.
        /// </summary>
        static int recvGmsvShowEffectAtSpecifiedTime(CGmClCliBase self, IDecoded v)
        {
            GmsvShowEffectAtSpecifiedTime param;
            Boxers.Unbox_GmsvShowEffectAtSpecifiedTime(out param, v);
            
            if (self.OnRecvGmsvShowEffectAtSpecifiedTime != null) {
                self.OnRecvGmsvShowEffectAtSpecifiedTime((GmsvShowEffectAtSpecifiedTime)param);
            }
            
            return self.recvGmsvShowEffectAtSpecifiedTime(param);
        }
        /// <summary>
        /// Hook for starting a motion, returning 0 unless replaced.
        /// </summary>
        protected virtual int recvGmsvStartToMotion(GmsvStartToMotion param)
        {
            return 0;
        }
        
        /// <summary>
        /// An exception from the motion handler skips the hook and leaves this method.
        /// </summary>
        static int recvGmsvStartToMotion(CGmClCliBase self, IDecoded v)
        {
            GmsvStartToMotion param;
            Boxers.Unbox_GmsvStartToMotion(out param, v);
            
            if (self.OnRecvGmsvStartToMotion != null) {
                self.OnRecvGmsvStartToMotion((GmsvStartToMotion)param);
            }
            
            return self.recvGmsvStartToMotion(param);
        }
        /// <summary>
        /// Hook for the battle power result, returning 0.
        /// </summary>
        protected virtual int recvGmsvBattlePowerResult(GmsvBattlePowerResult param)
        {
            return 0;
        }
        
        /// <summary>
        /// The result reaches the handler first, then the hook, and the hook's int is returned.
        /// </summary>
        static int recvGmsvBattlePowerResult(CGmClCliBase self, IDecoded v)
        {
            GmsvBattlePowerResult param;
            Boxers.Unbox_GmsvBattlePowerResult(out param, v);
            
            if (self.OnRecvGmsvBattlePowerResult != null) {
                self.OnRecvGmsvBattlePowerResult((GmsvBattlePowerResult)param);
            }
            
            return self.recvGmsvBattlePowerResult(param);
        }
        /// <summary>
        /// Hook for the try-equip battle power result, separate from the battle power result hook
        /// above.
        /// </summary>
        protected virtual int recvGmsvTryEquipBattlePowerResult(GmsvTryEquipBattlePowerResult param)
        {
            return 0;
        }
        
        /// <summary>
        /// The try-equip result has its own unbox method and handler, so subscribers to one battle
        /// power message are not told of the other.
        /// </summary>
        static int recvGmsvTryEquipBattlePowerResult(CGmClCliBase self, IDecoded v)
        {
            GmsvTryEquipBattlePowerResult param;
            Boxers.Unbox_GmsvTryEquipBattlePowerResult(out param, v);
            
            if (self.OnRecvGmsvTryEquipBattlePowerResult != null) {
                self.OnRecvGmsvTryEquipBattlePowerResult((GmsvTryEquipBattlePowerResult)param);
            }
            
            return self.recvGmsvTryEquipBattlePowerResult(param);
        }
        /// <summary>
        /// Hook for the PvP floor in session message, returning 0.
        /// </summary>
        protected virtual int recvGmsvPvPFloorInSession(GmsvPvPFloorInSession param)
        {
            return 0;
        }
        
        /// <summary>
        /// The client passed as self supplies both the handler and the override, so two clients can
        /// process the same message differently.
        /// </summary>
        static int recvGmsvPvPFloorInSession(CGmClCliBase self, IDecoded v)
        {
            GmsvPvPFloorInSession param;
            Boxers.Unbox_GmsvPvPFloorInSession(out param, v);
            
            if (self.OnRecvGmsvPvPFloorInSession != null) {
                self.OnRecvGmsvPvPFloorInSession((GmsvPvPFloorInSession)param);
            }
            
            return self.recvGmsvPvPFloorInSession(param);
        }
        /// <summary>
        /// Hook for the PvP watch result, returning 0.
        /// </summary>
        protected virtual int recvGmsvPvPWatchResult(GmsvPvPWatchResult param)
        {
            return 0;
        }
        
        /// <summary>
        /// Watching has two messages, this result and the warp failure below, each with its own
        /// dispatcher.
        /// </summary>
        static int recvGmsvPvPWatchResult(CGmClCliBase self, IDecoded v)
        {
            GmsvPvPWatchResult param;
            Boxers.Unbox_GmsvPvPWatchResult(out param, v);
            
            if (self.OnRecvGmsvPvPWatchResult != null) {
                self.OnRecvGmsvPvPWatchResult((GmsvPvPWatchResult)param);
            }
            
            return self.recvGmsvPvPWatchResult(param);
        }
        /// <summary>
        /// Hook for a failed warp into a watched PvP match, returning 0.
        /// </summary>
        protected virtual int recvGmsvPvPWatchWarpFailure(GmsvPvPWatchWarpFailure param)
        {
            return 0;
        }
        
        /// <summary>
        /// When no handler is attached, the failure reaches only the hook, and the base hook
        /// ignores it.
        /// </summary>
        static int recvGmsvPvPWatchWarpFailure(CGmClCliBase self, IDecoded v)
        {
            GmsvPvPWatchWarpFailure param;
            Boxers.Unbox_GmsvPvPWatchWarpFailure(out param, v);
            
            if (self.OnRecvGmsvPvPWatchWarpFailure != null) {
                self.OnRecvGmsvPvPWatchWarpFailure((GmsvPvPWatchWarpFailure)param);
            }
            
            return self.recvGmsvPvPWatchWarpFailure(param);
        }
        /// <summary>
        /// Hook for a battle UI value, returning 0.
        /// </summary>
        protected virtual int recvGmsvBattleUIValue(GmsvBattleUIValue param)
        {
            return 0;
        }
        
        /// <summary>
        /// Unbox_GmsvBattleUIValue decodes the value once, and both consumers share it.
        /// </summary>
        static int recvGmsvBattleUIValue(CGmClCliBase self, IDecoded v)
        {
            GmsvBattleUIValue param;
            Boxers.Unbox_GmsvBattleUIValue(out param, v);
            
            if (self.OnRecvGmsvBattleUIValue != null) {
                self.OnRecvGmsvBattleUIValue((GmsvBattleUIValue)param);
            }
            
            return self.recvGmsvBattleUIValue(param);
        }
        /// <summary>
        /// Hook for the anarchy start message, returning 0.
        /// </summary>
        protected virtual int recvGmsvAnarchyStart(GmsvAnarchyStart param)
        {
            return 0;
        }
        
        /// <summary>
        /// Anarchy start and end are separate types. The dispatcher keeps no flag between them, so
        /// tracking whether anarchy is active falls to handlers or overrides.
        /// </summary>
        static int recvGmsvAnarchyStart(CGmClCliBase self, IDecoded v)
        {
            GmsvAnarchyStart param;
            Boxers.Unbox_GmsvAnarchyStart(out param, v);
            
            if (self.OnRecvGmsvAnarchyStart != null) {
                self.OnRecvGmsvAnarchyStart((GmsvAnarchyStart)param);
            }
            
            return self.recvGmsvAnarchyStart(param);
        }
        /// <summary>
        /// Hook for the anarchy end message, returning 0.
        /// </summary>
        protected virtual int recvGmsvAnarchyEnd(GmsvAnarchyEnd param)
        {
            return 0;
        }
        
        /// <summary>
        /// The end message follows the same handler-then-hook order as the start.
        /// </summary>
        static int recvGmsvAnarchyEnd(CGmClCliBase self, IDecoded v)
        {
            GmsvAnarchyEnd param;
            Boxers.Unbox_GmsvAnarchyEnd(out param, v);
            
            if (self.OnRecvGmsvAnarchyEnd != null) {
                self.OnRecvGmsvAnarchyEnd((GmsvAnarchyEnd)param);
            }
            
            return self.recvGmsvAnarchyEnd(param);
        }
        /// <summary>
        /// Hook for the mission start, returning 0 unless overridden.
        /// </summary>
        protected virtual int recvGmsvMissionStart(GmsvMissionStart param)
        {
            return 0;
        }
        
        /// <summary>
        /// Example: with no handler and no override, the mission start message still goes through
        /// Unbox_GmsvMissionStart before 0 is returned.
        /// </summary>
        static int recvGmsvMissionStart(CGmClCliBase self, IDecoded v)
        {
            GmsvMissionStart param;
            Boxers.Unbox_GmsvMissionStart(out param, v);
            
            if (self.OnRecvGmsvMissionStart != null) {
                self.OnRecvGmsvMissionStart((GmsvMissionStart)param);
            }
            
            return self.recvGmsvMissionStart(param);
        }
        /// <summary>
        /// Hook for the start of a countdown, a no-op here.
        /// </summary>
        protected virtual int recvGmsvStartCountdown(GmsvStartCountdown param)
        {
            return 0;
        }
        
        /// <summary>
        /// The countdown data goes unchanged from the unbox step to the handler and then to the
        /// hook.
        /// </summary>
        static int recvGmsvStartCountdown(CGmClCliBase self, IDecoded v)
        {
            GmsvStartCountdown param;
            Boxers.Unbox_GmsvStartCountdown(out param, v);
            
            if (self.OnRecvGmsvStartCountdown != null) {
                self.OnRecvGmsvStartCountdown((GmsvStartCountdown)param);
            }
            
            return self.recvGmsvStartCountdown(param);
        }
        /// <summary>
        /// Hook for the dungeon wave banner, returning 0.
        /// </summary>
        protected virtual int recvGmsvShowDungeonWaveBanner(GmsvShowDungeonWaveBanner param)
        {
            return 0;
        }
        
        /// <summary>
        /// The banner is shown only by whatever a handler or override does; this dispatcher only
        /// routes the message.
        /// </summary>
        static int recvGmsvShowDungeonWaveBanner(CGmClCliBase self, IDecoded v)
        {
            GmsvShowDungeonWaveBanner param;
            Boxers.Unbox_GmsvShowDungeonWaveBanner(out param, v);
            
            if (self.OnRecvGmsvShowDungeonWaveBanner != null) {
                self.OnRecvGmsvShowDungeonWaveBanner((GmsvShowDungeonWaveBanner)param);
            }
            
            return self.recvGmsvShowDungeonWaveBanner(param);
        }
        /// <summary>
        /// Hook for the wave dungeon game over window, returning 0.
        /// </summary>
        protected virtual int recvGmsvShowWaveDungeonGameOverWindow(GmsvShowWaveDungeonGameOverWindow param)
        {
            return 0;
        }
        
        /// <summary>
        /// The game over window message and the resurrection window below are separate types.
        /// Neither dispatcher refers to the other.
        /// </summary>
        static int recvGmsvShowWaveDungeonGameOverWindow(CGmClCliBase self, IDecoded v)
        {
            GmsvShowWaveDungeonGameOverWindow param;
            Boxers.Unbox_GmsvShowWaveDungeonGameOverWindow(out param, v);
            
            if (self.OnRecvGmsvShowWaveDungeonGameOverWindow != null) {
                self.OnRecvGmsvShowWaveDungeonGameOverWindow((GmsvShowWaveDungeonGameOverWindow)param);
            }
            
            return self.recvGmsvShowWaveDungeonGameOverWindow(param);
        }
        /// <summary>
        /// Hook for opening the wave dungeon resurrection window, returning 0 unless overridden.
        /// </summary>
        protected virtual int recvGmsvOpenWaveDungeonResurrectionWindow(GmsvOpenWaveDungeonResurrectionWindow param)
        {
            return 0;
        }
        
        /// <summary>
        /// Like every dispatcher in this class, it returns the hook's value as is, so the base
        /// class reports 0 for this message.
        /// </summary>
        static int recvGmsvOpenWaveDungeonResurrectionWindow(CGmClCliBase self, IDecoded v)
        {
            GmsvOpenWaveDungeonResurrectionWindow param;
            Boxers.Unbox_GmsvOpenWaveDungeonResurrectionWindow(out param, v);
            
            if (self.OnRecvGmsvOpenWaveDungeonResurrectionWindow != null) {
                self.OnRecvGmsvOpenWaveDungeonResurrectionWindow((GmsvOpenWaveDungeonResurrectionWindow)param);
            }
            
            return self.recvGmsvOpenWaveDungeonResurrectionWindow(param);
        }
    }
}
