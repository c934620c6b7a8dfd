/*
 * Stacks instantiated rows downward. Each new row goes one row pitch below the last one added, and
 * the first sits at Vector3.back.
 */
using SolteRex;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class MapDetailContents : MonoBehaviour {
    [SerializeField] private float m_RowHeight;
    [SerializeField] private float m_PaddingY;

    private List<GameObject> m_ItemList;

    public I AddItem<I>(GameObject prefab) {
        var obj = prefab.InstantiateAsChildOf(gameObject);
        obj.RemovePanel();
        var position = Vector3.back;
        if (m_ItemList == null || m_ItemList.Count == 0) {
            m_ItemList = new List<GameObject>();
        } else {
            position = m_ItemList.Last().transform.localPosition;
            // Center-to-center spacing. For example, a height of 40 and a padding of 10 put each
            // row 50 units below the previous one.
            position.y -= m_RowHeight / 2f + m_PaddingY + m_RowHeight / 2f;
        }
        obj.transform.localPosition = position;
        m_ItemList.Add(obj);
        return obj.GetComponent<I>();
    }
}
