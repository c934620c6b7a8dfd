/*
 * Drives a lightweight ranking grid with two lists, the top rankers and the ranks around the
 * player's own, and scrolls its draggable panel to a target. SetUp stores the item counts and the
 * player's index, and should be called before the scroll methods. Each scroll method switches the
 * grid to a list type and then starts DoScroll. Each grid item reported through OnEnter is
 * forwarded, with the current list type, to OnEnterGridItemInternalAction.
 */
using System;
using System.Collections;
using UnityEngine;

public class UIRanking : MonoBehaviour
{
    [SerializeField] private UIGridLightWeight gridLightWeight;
    [SerializeField] private UIDraggablePanel draggablePanel;

    /// <summary>
    /// Receives the list type, item index and item object for each item the grid reports through
    /// OnEnter.
    /// </summary>
    public Action<ListType, int, GameObject> OnEnterGridItemInternalAction;

    private int topRankersCount;
    private int aroundMineRankersCount;
    /// <summary>
    /// A negative value makes ScrollToAroundMineInternal switch lists without scrolling.
    /// </summary>
    private int myIndexInArounMineRanking; //自分の順位として見ない

    private ListType listType;

    public enum ListType
    {
        Unknown,
        TopRankers,
        AroundMine,
    }

    private GameObject toPosObj;

    private void Awake()
    {
        if(gridLightWeight == null)
        {
            Debug.LogError("gridLightWeight is null");
        }

        if(draggablePanel == null)
        {
            Debug.LogError("draggablePanel is null");
        }
    }

    public void SetUp(int topRankersCount, int aroundMineRankersCount, int myIndexInArounMineRanking)
    {
        this.topRankersCount = topRankersCount;
        this.aroundMineRankersCount = aroundMineRankersCount;
        this.myIndexInArounMineRanking = myIndexInArounMineRanking;
    }

    private void SetListTypeForGrid(ListType listType)
    {
        // The grid is rebuilt only when the list type changes. The starting value is Unknown, so
        // the first call always builds.
        if(this.listType == listType)
        {
            return;
        }
        this.listType = listType;

        switch(listType)
        {
            case ListType.TopRankers:
                SetTopRankersGrid(topRankersCount);
                break;
            case ListType.AroundMine:
                SetAroundMineGrid(aroundMineRankersCount);
                break;
        }
    }

    private void SetTopRankersGrid(int itemCount)
    {
        //イベントの多重登録を防ぐ目的
        gridLightWeight.OnEnter -= OnEnterGridItemInternal;
        gridLightWeight.OnEnter += OnEnterGridItemInternal;
        gridLightWeight.CreateGridItem(itemCount);

    }

    private void SetAroundMineGrid(int itemCount)
    {
        // Removing the handler before adding it keeps a single subscription, however often the
        // grid is rebuilt.
        gridLightWeight.OnEnter -= OnEnterGridItemInternal;
        gridLightWeight.OnEnter += OnEnterGridItemInternal;
        gridLightWeight.CreateGridItem(itemCount);
    }

    /// <summary>
    /// TOP/自分周辺の統合化
    /// TOP/自分周辺のがあまりにも煩雑してしまった為、
    /// どちらもListTypeで判断し、処理するべき内容を案切り分けて処理する
    /// </summary>
    /// <param name="index"></param>
    /// <param name="go"></param>
    private void OnEnterGridItemInternal(int index, GameObject go)
    {
        if (OnEnterGridItemInternalAction == null)
        {
            return;
        }

        OnEnterGridItemInternalAction(listType, index, go);
    }

    public void ScrollToTopInternal()
    {
        // String-based start and stop let a new request cancel a running scroll.
        StopCoroutine("DoScroll");
        SetListTypeForGrid(ListType.TopRankers);
        StartCoroutine("DoScroll", Vector3.zero);
    }

    public void ScrollToAroundMineInternal()
    {
        StopCoroutine("DoScroll");
        SetListTypeForGrid(ListType.AroundMine);

        int myAroundIndex = myIndexInArounMineRanking;
        if (myAroundIndex < 0)
        {
            return;
        }

        //自分の位置にUIPanelスクロール
        float offetY = -gridLightWeight.PanelHeight / 2.0f + gridLightWeight.GridCellHeight / 2.0f + (gridLightWeight.GridCellHeight * myAroundIndex);
        float maxYPos = -gridLightWeight.PanelHeight + (gridLightWeight.GridCellHeight * aroundMineRankersCount);
        offetY = Utility.Clamp(offetY, 0f, maxYPos);

        StartCoroutine("DoScroll", Vector3.up * offetY);
    }

    /// <summary>
    /// UIPanelの移動処理
    /// </summary>
    private IEnumerator DoScroll(Vector3 toPos)
    {
        // A scroll stopped early leaves its helper object behind, so it is removed here.
        if (toPosObj != null)
        {
            Destroy(toPosObj);
        }

        toPosObj = draggablePanel.transform.parent.gameObject.AddChild();
        toPosObj.transform.localPosition = draggablePanel.transform.localPosition;
        Vector3 prevPos = toPosObj.transform.localPosition;
        // The helper object is sprung toward toPos with strength 3, and the panel follows it.
        var spring = SpringPosition.Begin(toPosObj, toPos, 3);

        //内部で値を直接いじってdraggablePanelを移動させる為に、
        //差分だけを更新してDragしたように振る舞わせる様に変更
        Action NextMove = () =>
        {
            Vector3 curPos = toPosObj.transform.localPosition;
            // Only the change since the last step is applied, so the panel moves as if dragged.
            draggablePanel.MoveRelative(curPos - prevPos);
            prevPos = curPos;
        };

        bool finished = false;

        spring.onFinished = _ =>
        {
            finished = true;
        };

        //Update内で処理が実行されるので毎フレ一度呼んで位置を更新させる
        while (!finished)
        {
            NextMove();
            yield return null;
        }

        //次フレだと遅いのでFrame待たずに位置反映する
        NextMove();

        // The helper is destroyed and cleared once the spring finishes.
        Destroy(toPosObj);
        toPosObj = null;
    }
}
