/*
 * Shows a name and a damage value as text in two labels.
 */
using UnityEngine;
using SolteRex;

namespace Raid
{
	public class RaidResultsSelfInfo : MonoBehaviour
	{
		[SerializeField]
		private UISysFontLabel title;
		[SerializeField]
		private UISysFontLabel damageLabel;
		
		public void Setup(string name, uint damage)
		{
			this.title.Text = name;
			damageLabel.Text = damage.ToString();
		}
	}
}
