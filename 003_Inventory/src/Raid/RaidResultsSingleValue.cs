/*
 * Shows a title and a value as text; Awake logs an error if either label is missing.
 */
using UnityEngine;
using SolteRex;

namespace Raid
{
	public class RaidResultsSingleValue : MonoBehaviour
	{
		[SerializeField]
		private UISysFontLabel title;
		[SerializeField]
		private UISysFontLabel value;

		private void Awake()
		{
			if (null == this.title) {
				Debug.LogError("title is null!!!");
			}
			if (null == this.value) {
				Debug.LogError("value is null!!!");
			}
		}

		public void Setup(string title, string value)
		{
			this.title.Text = title;
			this.value.Text = value.ToString();
		}
	}
}
