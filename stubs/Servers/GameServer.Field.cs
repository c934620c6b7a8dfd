// Stands in for the game server's field drops: an item that drops near a character (what the server itself starts,
// played by a test's call) and the pick-up request, which moves the dropped items the character names into its held items.
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using P = SolteRex.CGmClCliBase.e_Protocol;

namespace Servers
{
	public sealed partial class Chara
	{
		/// <summary>Items dropped for c that still lie on the field, by their uid.</summary>
		public readonly Dictionary<ulong, t_DropItemData> Drops = new Dictionary<ulong, t_DropItemData>();
	}

	public sealed partial class GameServer
	{
		int lastDrop;

		/// <summary>An item of srcId drops for c at (x, y) on c's map.</summary>
		public void Drop(Chara c, uint srcId, float x, float y)
		{
			lock (Accounts)
			{
				lastDrop++;
				var d = new t_DropItemData { m_uid = (ulong)lastDrop, m_srcId = new ItemSrcId(srcId), m_slotNo = lastDrop, m_x = x, m_y = y };
				c.Drops[d.m_uid] = d;
				Reply(LinkOf(c), P.E_PROTOCOL_GmsvDropItem, new GmsvDropItem { m_aDropItem = new[] { d } }.Pack());
			}
		}

		static readonly int fieldHandlers = Register(
			(P.E_PROTOCOL_GmsvRequestDropItemPickUp, (g, l, a, c, b) =>
			{
				if (c == null) return;
				var picked = GmsvRequestDropItemPickUp.Unpack(b).m_aItemUID.Where(c.Drops.ContainsKey).Select(u => c.Drops[u]).ToList();
				foreach (var d in picked)
				{
					c.Drops.Remove(d.m_uid);
					c.Give(d.m_srcId.Value);
				}
				g.Reply(l, P.E_PROTOCOL_GmsvDropItemDelete, new GmsvDropItemDelete { m_eKind = (sbyte)e_ItemOperateKind.Pickup, m_aItemSlotNo = picked.Select(d => d.m_slotNo).ToArray() }.Pack());
			}));
	}
}
