using UnityEngine;

/// <summary>
/// レイドメニューのランキングの中身
/// </summary>
public class RankingList : MonoBehaviour
{
	/// <summary>
	/// 開いたウィンドウ(マイページなどはこの上に開く)
	/// </summary>
	public GameObject ParentWindow { get; private set; }

	public void Initialize(GameObject parentWindow)
	{
		ParentWindow = parentWindow;
	}
}
