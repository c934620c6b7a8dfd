/*
 * Two exceptions for failures at the wire level: one reports a packet sequence counter that
 * differs from the expected value, the other a message id that CMgClCliBase.Dispatch has no
 * handler for.
 */
using System;

namespace SolteRex
{
    public class IllegalPacketCounterException : Exception
    {
        public IllegalPacketCounterException(int expected, int actual)
            : base(string.Format("illegal packet sequence counter (expected {0} but got {1})", expected, actual))
        {
        }
    }
    public class IllegalMessageIdException : Exception
    {
        public IllegalMessageIdException(int id) : base("unknown packet id '" + id.ToString() + "'")
        {
        }
    }
}
