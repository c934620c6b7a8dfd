using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SolteRex;

/// <summary>
/// 持っているサブ装備の情報
/// </summary>
public class SubEquipmentHolder
{
    /// <summary>
    /// Keyed by ValueWrapper so enum keys compare by value; each list holds at most four items, one
    /// per slot.
    /// </summary>
    private Dictionary<ValueWrapper<e_EquipType>, List<SubEquipment>> equipments =
            new Dictionary<ValueWrapper<e_EquipType>, List<SubEquipment>>();

    /// <summary>
    /// 現在持っている全てのサブ装備
    /// </summary>
    public Dictionary<ValueWrapper<e_EquipType>, List<SubEquipment>> Equipments
    { get { return equipments; } }

    /// <summary>
    /// Builds a fresh flattened copy on every read, so callers cannot modify the holder through it.
    /// </summary>
    public ReadOnlyCollection<SubEquipment> AllSubEquipments
    { get { return equipments.SelectMany(x => x.Value).ToList().AsReadOnly(); } }

    /// <summary>
    /// サーバーから受け取ったデータを持つクラスの新規作成
    /// </summary>
    /// <param name="dataLists"></param>
    public SubEquipmentHolder(List<SubEquipmentDataList> dataLists)
    {
        // A type appearing twice in dataLists makes Dictionary.Add throw, so each type is expected
        // once.
        foreach (var dataList in dataLists)
        {
            // データを複製してローカルに持つだけなのでswapInfoはここではみない。
            var equipments = dataList.equipments
                    .Select(x =>
                    {
                        // Marks the server item as confirmed on the incoming object itself before
                        // wrapping it.
                        x.itemData.confirmed = true;
                        return new SubEquipment(x.itemData, x.place, dataList.type);
                    })
                    .ToList();
            this.equipments.Add(new ValueWrapper<e_EquipType>(dataList.type), equipments);
        }
    }

    public List<SubEquipment> GetFromType(e_EquipType type)
    {
        // Returns null, not an empty list, for a type never received; use GetSubEquipments for an
        // empty list.
        return equipments.GetOr(new ValueWrapper<e_EquipType>(type), null);
    }

    /// <summary>
    /// サブ装備から探す
    /// </summary>
    /// <param name="equipment"></param>
    /// <returns>無かったらnull</returns>
    public SubEquipment FindEquipment(ItemInstance equipment)
    {
        return equipments
                .SelectMany(x => x.Value)
                .FirstOrDefault(x => equipment.UniqueId == x.Item.UniqueId);
    }

    /// <summary>
    /// ユニークIDからサブ装備を探す
    /// </summary>
    /// <param name="uid"></param>
    /// <returns>無かったらnull</returns>
    public SubEquipment FindEquipment(ulong uid)
    {
        return equipments
                .SelectMany(x => x.Value)
                .FirstOrDefault(x => uid == x.Item.UniqueId);
    }

    /// <summary>
    /// itemDataでサブ装備の情報を更新する
    /// </summary>
    /// <param name="data"></param>
    public void UpdateSubEquipment(t_ItemData data)
    {
        // If no item has this uid, subEquipment is null and the next line throws.
        var subEquipment = equipments
                .SelectMany(x => x.Value)
                .FirstOrDefault(x => data.m_uid == x.Item.UniqueId);
        // Remove then Add moves the updated item to the end of its list while keeping its original
        // Place.
        equipments[subEquipment.Type].Remove(subEquipment);
        equipments[subEquipment.Type].Add(new SubEquipment(data, subEquipment.Place, subEquipment.Type));
    }

    /// <summary>
    /// サブ装備が一つ以上空いているか判定する
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public bool ExistEmpty(e_EquipType type)
    {
        // A two-handed item shares the right hand's slots, so it is looked up under RHand.
        type = (type == e_EquipType.TwoHand) ? e_EquipType.RHand : type;

        if (!equipments.ContainsKey(type))
        {
            // A type with no entry counts as having room.
            return true;
        }
        // 装備は4つまで
        return equipments.GetOrDefault(type).Count() != 4;
    }

    /// <summary>
    /// 空いている場所を返す
    /// </summary>
    /// <param name="type"></param>
    /// <returns>全部使用中ならnull</returns>
    public SubSlotPlace? GetEmpty(e_EquipType type)
    {
        // A two-handed item shares the right hand's slots, so it is looked up under RHand.
        type = (type == e_EquipType.TwoHand) ? e_EquipType.RHand : type;

        if (!equipments.ContainsKey(type))
        {
            return SubSlotPlace.First;
        }

        // The first place not used by any held item is returned.
        var held = equipments.GetOrDefault(type);
        for (var emptyIndex = 0; emptyIndex <= 3; emptyIndex++)
        {
            if (!held.Any(x => x.Place == (SubSlotPlace)emptyIndex))
            {
                return (SubSlotPlace)emptyIndex;
            }
        }
        // 装備は4つまで
        // (見つからない場合はnull)
        return null;
    }

    /// <summary>
    /// サブ装備を取得する。無い場合は空のリスト
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public List<SubEquipment> GetSubEquipments(e_EquipType type)
    {
        if (!equipments.ContainsKey(type))
        {
            return new List<SubEquipment>();
        }
        // Returns the stored list itself, so changes to it change the holder.
        return equipments[type];
    }
}
