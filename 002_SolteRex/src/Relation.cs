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
    }
}
