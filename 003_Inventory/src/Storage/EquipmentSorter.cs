/*
 * Puts equipment lists into display order and numbers the result. Each public method orders by one
 * primary key (cost, sort group, grade or level) and uses the other three as tie-breakers. The
 * ordered sequence is turned into a list, and AssignSlotNo writes each item's zero-based position
 * into its SlotNo. Cost and Level are compared through ValueWrapper, while SortGroup and Grade are
 * compared directly.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SolteRex;

namespace Storage
{
    /// <summary>
    /// 装備をソートする機能を持つクラス
    /// </summary>
    public class EquipmentSorter
    {
        /// <summary>
        /// 費用で並び替える
        /// </summary>
        public IEnumerable<ItemInstance> SortByCost(IEnumerable<ItemInstance> equipments)
        {
            // Highest cost comes first, then ascending sort group, then higher grade, then higher
            // level. LINQ ordering is stable, so items equal on all four keys keep their input
            // order.
            return AssignSlotNo(equipments
                .OrderByDescending(e => new ValueWrapper<ushort>(e.SrcData.Cost))
                .ThenBy(e => e.SortGroup)
                .ThenByDescending(e => e.Grade)
                .ThenByDescending(e => new ValueWrapper<uint>(e.Level))
                .ToList());
        }

        /// <summary>
        /// 種別で並び替える
        /// </summary>
        public IEnumerable<ItemInstance> SortByKind(IEnumerable<ItemInstance> equipments)
        {
            // Groups by ascending sort group, then orders each group by descending cost, grade and
            // level.
            return AssignSlotNo(equipments
               .OrderBy(e => e.SortGroup)
               .ThenByDescending(e => new ValueWrapper<ushort>(e.SrcData.Cost))
               .ThenByDescending(e => e.Grade)
               .ThenByDescending(e => new ValueWrapper<uint>(e.Level))
               .ToList());
        }

        /// <summary>
        /// ランクで並び替え
        /// </summary>
        public IEnumerable<ItemInstance> SortByRarity(IEnumerable<ItemInstance> equipments)
        {
            // Highest grade comes first, then sort group, cost and level as tie-breakers.
            return AssignSlotNo(equipments
               .OrderByDescending(e => e.Grade)
               .ThenBy(e => e.SortGroup)
               .ThenByDescending(e => new ValueWrapper<ushort>(e.SrcData.Cost))
               .ThenByDescending(e => new ValueWrapper<uint>(e.Level))
               .ToList());
        }

        /// <summary>
        /// Lvで並び替え
        /// </summary>
        public IEnumerable<ItemInstance> SortByLv(IEnumerable<ItemInstance> equipments)
        {
            // Highest level comes first, then sort group, cost and grade as tie-breakers.
            return AssignSlotNo(equipments
               .OrderByDescending(e => new ValueWrapper<uint>(e.Level))
               .ThenBy(e => e.SortGroup)
               .ThenByDescending(e => new ValueWrapper<ushort>(e.SrcData.Cost))
               .ThenByDescending(e => e.Grade)
               .ToList());
        }

        /// <summary>
        /// Changes the items in place. For example, three items in sorted order get SlotNo 0, 1 and
        /// 2. An empty sequence is returned unchanged.
        /// </summary>
        private IEnumerable<ItemInstance> AssignSlotNo(IEnumerable<ItemInstance> equipments)
        {
            var slotNo = 0;
            foreach (var equipment in equipments)
            {
                equipment.SlotNo = slotNo;
                slotNo++;
            }

            // Returns the same sequence it was given. The callers pass a list they have already
            // built, so enumerating the result again does not redo the sort.
            return equipments;
        }
    }
}
