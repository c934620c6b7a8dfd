/*
 * Quest states; NotAccepted is -1, so Accepted is 0 and On is 4.
 */
namespace SolteRex
{
    public enum QuestState
    {
        NotAccepted = -1,
        Accepted,
        QuestCleared,
        Ended,
        Off,
        On,
    }
}
