/*
 * Shows a guild point gain as its value with a leading plus sign, such as +120.
 */
using SolteRex;
using UnityEngine;

namespace DungeonResultWindow
{
	public sealed class GuildPointView : MonoBehaviour
	{
		[SerializeField]
		private UISysFontLabel label;

		private readonly string textFormat = "+{0}";

		public void InitWith(GuildPoint point)
		{
			this.label.Text = string.Format(this.textFormat, point.Value);
		}
	}
}
