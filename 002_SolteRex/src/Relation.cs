namespace SolteRex
{
    public enum Relation
    {
        /// <summary>
        /// Member names are lowercase and kept as written; notFriend is 0.
        /// </summary>
        notFriend,
        friendship,
        sendingRequest,
        /// <summary>
        /// ASKED and MyslefRelation keep clear of friendship's bit: the lobby tests relations with
        /// HasFlag(friendship).
        /// </summary>
        ASKED = 4,
        MyslefRelation = 8,
    }
}
