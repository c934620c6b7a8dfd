namespace SolteRex
{
	/// <summary>Ids of the connection-level packets that come before any message: Accept opens the session, HeartBeat keeps it alive.</summary>
	public enum ProtocolId
	{
		Accept = 0,
		HeartBeat = 1,
	}

	public sealed partial class MessageDataId
	{
		/// <summary>Upper part of a message id: which kind of message sheet it belongs to.</summary>
		public static class Kind
		{
			public const uint Common = 0;
			public const uint System = 1;
		}
	}
}
