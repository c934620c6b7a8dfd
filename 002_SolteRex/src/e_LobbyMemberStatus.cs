/*
 * Lobby member statuses numbered 0–4; NORMAL 3 and WARPING 4 follow Disconnect.
 */
namespace SolteRex
{
	public enum e_LobbyMemberStatus
	{
		NotReady,
		Ready,
		Disconnect,
		NORMAL,
		WARPING,
	}
}
