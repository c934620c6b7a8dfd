/*
 * Holds another player's dressing equipment from a server reply, keyed by each item's unique id.
 * The reply handler replaces the whole set, and Equipments builds a fresh copy keyed by slot
 * number for the panel.
 */
using System.Collections.Generic;
using System.Linq;
using SolteRex;

public sealed class OtherPlayerDressingEquipData
{
    private Dictionary<ValueWrapper<ulong>, ItemInstance> equippingItems = new Dictionary<ValueWrapper<ulong>, ItemInstance>();
    public Dictionary<ValueWrapper<int>, ItemInstance> Equipments { get {
        return equippingItems
            .Select(pair => pair.Value)
            .ToDictionary(item => (ValueWrapper<int>)item.SlotNo);
    }}
    public void OnRecvGmsvReplyOtherPlayerDressingEquipment(GmsvReplyOtherPlayerDressingEquipment param) {
        equippingItems.Clear();
        foreach (var item in param.dressingEquipItemList.Select(itemData => new ItemInstance(itemData)).ToList()) {
            // A repeated unique id keeps only the last item.
            equippingItems[item.UniqueId] = item;
        }
    }
}
