// Stands in for the game server's debug console: the list of server commands it runs, and running one
// ("createitem <item id>" gives the character that item); any other command is answered as unknown.
using SolteRex;
using P = SolteRex.CGmClCliBase.e_Protocol;

namespace Servers
{
	public sealed partial class GameServer
	{
		static readonly string[] debugCommands = { "createitem" };

		static readonly int debugHandlers = Register(
			(P.E_PROTOCOL_GmsvServerCommandListRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvServerCommandListResult,
				new GmsvServerCommandListResult { m_CommandName = debugCommands }.Pack())),
			(P.E_PROTOCOL_GmsvSendDebugCommand, (g, l, a, c, b) =>
			{
				var words = GmsvSendDebugCommand.Unpack(b).m_MessageBody.Split(' ');
				string result;
				lock (g.Accounts)
					result = words[0] == "createitem" && words.Length == 2 && (c = Me(a, c)) != null && ItemSrcId.TryParse(words[1], out var id)
						? "createitem: " + c.Give(id.Value).m_uid
						: "unknown command: " + words[0];
				g.Reply(l, P.E_PROTOCOL_GmsvRecvDebugCommand, new GmsvRecvDebugCommand { m_MessageBody = result }.Pack());
			}));
	}
}
