using UnityEngine;

namespace Garvoria.UI {
	/// <summary>
	/// ウィンドウ内の通信待ち暗転 (waiter を使う DarkenStack を持つ)
	/// </summary>
	public class DarkenComponent : MonoBehaviour {
		[SerializeField] SuspendForLoadScreen waiter;

		DarkenStack darken;

		public DarkenStack Darken {
			get { return darken ?? (darken = new DarkenStack(waiter)); }
		}
	}
}
