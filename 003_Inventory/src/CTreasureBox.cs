/*
 * Holds the latest snapshot of treasure boxes, keyed by box id, each with a count and a confirmed
 * flag. ReceiveOperation replaces the whole snapshot, and the getters read from it.
 */
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using System;

public class CTreasureBox
{
    protected TreasureBoxType m_BoxType;
    protected Dictionary<TreasureBoxId, Tuple<uint, bool>> m_TreasureBox = new Dictionary<TreasureBoxId, Tuple<uint, bool>>();

    //内容をクリアしてから格納する
    public virtual void ReceiveOperation(TreasureBox[] boxOperate)
    {
        // Clearing first means ids missing from the new array disappear. An id repeated within the
        // array makes Dictionary.Add throw.
        m_TreasureBox.Clear();
        foreach (var boxInfo in boxOperate)
        {
            TreasureBoxId boxType = boxInfo.m_TreasureBoxId;
            m_TreasureBox.Add (boxType, Tuple.Create(boxInfo.m_Num, boxInfo.m_Confirmed));
        }
    }

    public bool HasAnyTreasureBoxes 
    {
        get
        {
            // True when at least one box has a nonzero count; an empty snapshot gives false.
            return m_TreasureBox.Values.Any(n => n.Item1 != 0);
        }
    }

    public Dictionary<TreasureBoxId, uint> GetTreasureBoxes()
    {
        Dictionary<TreasureBoxId, uint> treasureBoxes = m_TreasureBox.ToDictionary(x => x.Key, y => y.Value.Item1);

        return treasureBoxes;
    }

    /// <summary>
    /// Returns the live dictionary rather than a copy, so the next ReceiveOperation empties what
    /// the caller holds.
    /// </summary>
    public Dictionary<TreasureBoxId, Tuple<uint, bool>> GetTreasureBoxesContainsConfirmed()
    {
        return m_TreasureBox;
    }
}
