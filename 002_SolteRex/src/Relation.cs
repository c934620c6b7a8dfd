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
        ASKED,
        ASKING,
        KBN_RELATION_WAITING_FOR_ACCEPTANCE,
        None,
        NOT,
        OutgoingAccepted,
        Stranger,
        Unknown,
        Unrelated,
        NoneRelation,
        MyslefRelation,
    }
}
