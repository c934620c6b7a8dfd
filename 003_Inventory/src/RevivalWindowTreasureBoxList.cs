/*
 * Fills a UITable with one prefab item per treasure box icon entry, each showing an icon and a
 * count. The entries come from a CTreasureBox passed through TreasureBoxIconSorter, which orders
 * them by category. Each call first destroys the table's existing children, so the list is rebuilt
 * rather than appended to. It then starts a coroutine that repositions the table one frame later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// グリッド状にコンテンツを表示するためのクラス
public class RevivalWindowTreasureBoxList : MonoBehaviour
{
	[SerializeField]
	private UITable table;										// グリッドオブジェクト
	[SerializeField]
	private GameObject treasureBoxItemPrefab; 	                // 表示するオブジェクトのprefab
    
	void Awake()
	{
	  // Missing serialized references are only logged here; the component stays enabled.
	  if (table == null) {
	    Debug.LogError("grid is null");
	  }
	  if (treasureBoxItemPrefab == null) {
	    Debug.LogError("treasureBoxItemPrefab is null");
	  }
	}

	// --------------------------------------------------
	// 表示アイテム設定
	// 「CTreasureBox」の宝箱をアイコンと個数で一覧表示する
	// --------------------------------------------------
	public void SetTreasureBoxList(CTreasureBox treasureBoxes)
	{
		// 宝箱をカテゴリ順に並べた表示用リストを取得する
		List<TreasureBoxIconSorter.TreasureBoxIconCount> treasureBoxList = TreasureBoxIconSorter.TreasureBoxesSortByCategoryForDisplay(treasureBoxes.GetTreasureBoxes());

		// 以前のボタンクラスを削除
		table.transform.DestroyChildren();

        // One item is created per sorted entry, in list order, so the display order follows the
        // sorter's category order.
        foreach (TreasureBoxIconSorter.TreasureBoxIconCount data in treasureBoxList)
        {
            // プレハブからオブジェクト作成と子要素に設定
            GameObject itemObject = treasureBoxItemPrefab.InstantiateAsChildOf(table);
            itemObject.RemovePanel();

            // アイコン設定
            UIIconSprite iconSprite = itemObject.FindChildAs<UIIconSprite>("BoxSprite");

            iconSprite._doMakePixelPerfect = false;
            iconSprite.SetIcon(e_IconType.TreasureBox, data.IconID);

            UISysFontLabel numLabel = itemObject.FindChildAs<UISysFontLabel>("BoxNumLabel");

            // The alignment part 00 is a width of zero, so no padding is added; for example, a
            // Count of 7 shows as "7".
            numLabel.Text = string.Format("{0,00}", data.Count);
        }

        // Tableは一度にRepositionすると崩れる場合があるようなので、時間差で行う
		StartCoroutine(DoRepositionGrid());
	}

	//  coroutin [DoRepositionGrid]
	private IEnumerator DoRepositionGrid()
	{
		// フレーム待ち
		yield return null;

		// 並び替える
		table.Reposition();
	}
}
