/*
 * Revival errors where None (0) means no error.
 */
namespace SolteRex
{
    public enum e_RevivalError
    {
        None,
        RevivalTicketShortage,
        AccountPointShortage,
        NotDied,
        DoneTutorial,
        InvalidKind,
        BPShortage,
        InvalidServer,
        RaidlimitTimeOver,
        DONT_TUTORIAL_COMPLETE,
        /// <summary>
        /// Other is the last member, at 10.
        /// </summary>
        Other,
    }
}
