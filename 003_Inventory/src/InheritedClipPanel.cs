using UnityEngine;

/// <summary>
/// 親のパネルの切り抜きを引き継ぐパネル(切り抜きを外すときは Panel を触る)
/// </summary>
public class InheritedClipPanel : MonoBehaviour
{
	public UIPanel Panel
	{
		get { return GetComponent<UIPanel>(); }
	}
}
