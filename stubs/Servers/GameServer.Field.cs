// Stands in for the game server's field drops and confusion: an item that drops near a character, a confusion that walks
// it somewhere and its end (what the server itself starts, played by a test's call); the pick-up request, which moves the
// dropped items the character names into its held items; the confused walk's reports of where it is, and its request for
// another place when it is stuck. The demon lord human's death (DemonLordHumanDies) is told at each appear until the
// character closes its window.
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
		public bool DemonLordHumanDied;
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

		/// <summary>c is confused: it walks on its own towards (x, y), its stick and buttons off, until EndAnarchy.</summary>
		public void Anarchy(Chara c, float x, float y)
		{
			lock (Accounts) Reply(LinkOf(c), P.E_PROTOCOL_GmsvAnarchyStart, new GmsvAnarchyStart { uid = new CharacterUID(c.Uid), toPositionX = x, toPositionY = y }.Pack());
		}

		public void EndAnarchy(Chara c)
		{
			lock (Accounts) Reply(LinkOf(c), P.E_PROTOCOL_GmsvAnarchyEnd, new GmsvAnarchyEnd { uid = new CharacterUID(c.Uid) }.Pack());
		}

		public void DemonLordHumanDies(Chara c)
		{
			lock (Accounts)
			{
				c.DemonLordHumanDied = true;
				Push(c, P.E_PROTOCOL_GmsvNotifyDyingDemonLordHuman, new GmsvNotifyDyingDemonLordHuman().Pack());
			}
		}

		static readonly System.Random anarchyPlaces = new System.Random();

		static readonly int fieldHandlers = Register(
			(P.E_PROTOCOL_GmsvCloseNotifingToDieDemonLordHumanWindow, (g, l, a, c, b) => { if (c != null) c.DemonLordHumanDied = false; }),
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
			}),
			(P.E_PROTOCOL_GmsvAnarchyRePosition, (g, l, a, c, b) =>
			{
				var r = GmsvAnarchyRePosition.Unpack(b);
				if (c != null) (c.X, c.Y) = (r.fromPositionX, r.fromPositionY);
			}),
			(P.E_PROTOCOL_GmsvAnarchyResetRandomPosition, (g, l, a, c, b) =>
			{
				var r = GmsvAnarchyResetRandomPosition.Unpack(b);
				if (c == null) return;
				(c.X, c.Y) = (r.fromPositionX, r.fromPositionY);
				g.Reply(l, P.E_PROTOCOL_GmsvAnarchyStart, new GmsvAnarchyStart { uid = new CharacterUID(c.Uid), toPositionX = c.X + anarchyPlaces.Next(-3, 4), toPositionY = c.Y + anarchyPlaces.Next(-3, 4) }.Pack());
			}));
	}
}
