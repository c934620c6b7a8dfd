/*
 * Keeps a UIGrid inside a clipped draggable panel cheap by creating the prefab only for rows that
 * can be visible, plus a margin. The remaining slots get empty placeholders. As the panel scrolls,
 * Update swaps a real item with the placeholder at the far end of the visible window, exchanging
 * their positions and names, then raises OnEnter so the caller fills the item. CreateGridItem must
 * be called to build or rebuild the list; until then Update does nothing.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// UIGridの軽量版
/// 表示できる最大数を決めて、見えていない要素は再利用してリストを回す仕組み。
/// UIGridLightWeightをアタッチしたオブジェクトの子オブジェクトにUIGridがアタッチされていることが前提
/// </summary>
[RequireComponent(typeof(UIGrid))]
public class UIGridLightWeight : MonoBehaviour
{
    [SerializeField]
    private GameObject listItemPrefab;

    private UIGrid grid;
    private UIDraggablePanel draggablePanel;
    private UIPanel gridPanel;

    /// <summary>
    /// Receives the data index and the item object whenever a real item takes a slot; the caller
    /// fills in its content.
    /// </summary>
    public event Action<int, GameObject> OnEnter = delegate { };

    private static readonly int NumItemMargin = 1; // パネル外に何アイテム余分に置いておくか

    // リストのアイテムの最大数
    private int listItemMax;

    // 作られたすべてのリストアイテムのリスト
    private List<GameObject> allListItems = new List<GameObject>();

    // ひとつ前に表示されていた子UIの位置
    private int from_i;

    /// <summary>
    /// Index of the last real item; real items occupy allListItems from from_i to end_i inclusive.
    /// </summary>
    private int end_i;

    void Awake()
    {
        if (listItemPrefab == null)
        {
            Debug.LogError("listItemPrefab is null");
        }

        grid = gameObject.GetComponent<UIGrid>();
        if (grid == null)
        {
            Debug.LogError("grid is null");
        }

        // The panel is found among the parents, and its clipRange gives the visible size used for
        // all thresholds.
        draggablePanel = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
        if (draggablePanel == null)
        {
            Debug.LogError("draggablePanel is null");
        }

        gridPanel = draggablePanel.GetComponent<UIPanel>();
        if (gridPanel == null)
        {
            Debug.LogError("gridPanel is null");
        }
    }

    void Start()
    {
    }

    public void CreateGridItem(int _listItemMax)
    {
        listItemMax = _listItemMax;

        // リストアイテムの初期化
        foreach (GameObject elem in allListItems)
        {
            // Items are unparented before Destroy, which only takes effect at frame end, so the
            // grid no longer holds them while the new list is built.
            elem.transform.parent = null;
            GameObject.Destroy(elem);
        }
        allListItems.Clear();

        // リストアイテムと同じ分だけ最大要素数で列ごと一気に生成
        int create_tate = Math.Min(listItemMax, NeedMaxItemHeight);
        // For example, panel height 400 and cell height 100 give 400/100 + 2 + 2 = 8 real items. A
        // list of 5 then gets 5 real items and no placeholders.
        from_i = 0;

        for (int i = 0; i < create_tate; i++)
        {
            GameObject obj = listItemPrefab.InstantiateAsChildOf(grid.gameObject);
            obj.name = MakeItemName(i);
            allListItems.Add(obj);
            OnEnter(i, obj);
        }
        // An empty list leaves end_i at -1; Update returns early because allListItems is empty.
        end_i = create_tate - 1;

        // それを越えたら余りスロットを生成
        for (int i = create_tate; i < _listItemMax; i++)
        {
            GameObject obj = MakeDummyListItem(grid.gameObject);
            allListItems.Add(obj);
            obj.name = MakeItemName(i);
        }

        grid.Reposition();
        draggablePanel.ResetPosition();
    }

    void Update()
    {
        if (allListItems.Count == 0)
        {
            return;
        }

        #region display check & reacting
        // 未表示(上)->表示されるべき場合
        while (end_i < listItemMax - 1 && gridPanel.transform.localPosition.y > (((PanelHeight / 2.0f) + (GridCellHeight / 2.0f)) + (from_i + NumItemMargin) * GridCellHeight))
        {
            // Scrolling up moves the top real item to the slot after end_i once panel y passes
            // this threshold. With height 400, cell 100 and from_i 0, the threshold is 200 + 50 +
            // 100 = 350.
            SwapListItems(from_i, end_i + 1);
            from_i++;
            end_i++;
            // After the swap, allListItems[end_i] is the real object now sitting in that slot.
            OnEnter(end_i, allListItems[end_i]);
        }

        // 未表示(下)->表示されるべき場合
        while (from_i > 0 && gridPanel.transform.localPosition.y < ((PanelHeight / 2.0f) - (GridCellHeight / 2.0f)) - (-from_i - NumItemMargin) * GridCellHeight)
        {
            // Scrolling back uses this threshold instead. With the same numbers and from_i 1 it is
            // 150 + 200 = 350, while moving further up from there needs more than 450.
            SwapListItems(from_i - 1, end_i);
            from_i--;
            end_i--;
            OnEnter(from_i, allListItems[from_i]);
        }
        #endregion
    }

    /// <summary>
    /// 1 = 0.5 + 0.5
    /// 出来うる最大のアイテム描画数.
    /// </summary>
    /// <value>最大アイテム数.</value>
    private int NeedMaxItemWidth
    {
        get
        {
            // The cells that fit, plus 2 for partly visible cells, plus the margin on both sides.
            return (int)(PanelWidth / GridCellWidth) + 2 + NumItemMargin * 2;
        }
    }

    private int NeedMaxItemHeight
    {
        get
        {
            return (int)(PanelHeight / GridCellHeight) + 2 + NumItemMargin * 2;
        }
    }

    private float PanelWidth
    {
        get
        {
            return gridPanel.clipRange.z;
        }
    }

    public float PanelHeight
    {
        get
        {
            return gridPanel.clipRange.w;
        }
    }

    public float GridCellWidth
    {
        get
        {
            return grid.cellWidth;
        }
    }

    public float GridCellHeight
    {
        get
        {
            return grid.cellHeight;
        }
    }

    /// <summary>
    /// Swaps the list entries and then their local positions and names, so each slot keeps its
    /// place and name while the object in it changes.
    /// </summary>
    private void SwapListItems(int a, int b)
    {
        var tmpList = allListItems[a];
        allListItems[a] = allListItems[b];
        allListItems[b] = tmpList;

        var orgObj = allListItems[a];
        var newObj = allListItems[b];

        Vector3 tmpV = orgObj.transform.localPosition;

        string tmpName = orgObj.gameObject.name;

        orgObj.transform.localPosition = newObj.transform.localPosition;

        orgObj.gameObject.name = newObj.gameObject.name;

        newObj.transform.localPosition = tmpV;

        newObj.gameObject.name = tmpName;
    }

    /// <summary>
    /// 枠だけ作る
    /// 空アイテム
    /// </summary>
    /// <returns>The dummy list item.</returns>
    /// <param name="parent">Parent.</param>
    private GameObject MakeDummyListItem(GameObject parent)
    {
        // A placeholder gets a collider sized to one cell, drag contents tied to the panel, and an
        // empty UISprite, so its slot can still be dragged.
        var obj = parent.AddChild();
        var collider = obj.AddComponent<BoxCollider>();
        collider.size = new Vector3(GridCellWidth, GridCellHeight, 1);
        var panelContents = obj.AddComponent<UIDragPanelContents>();
        panelContents.draggablePanel = draggablePanel;
        obj.AddComponent<UISprite>();
        return obj;
    }

    private string MakeItemName(int index)
    {
        // D10 pads the index to ten digits, for example 7 gives 0000000007 followed by the prefab
        // name.
        return string.Format("{0}_{1}", index.ToString("D10"), listItemPrefab.name);
    }

}
