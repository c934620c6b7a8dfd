/*
 * Shows the guild points and raid ranking points gained, each as its ToString text in its own
 * label.
 */
using UnityEngine;
using SolteRex;

namespace Raid
{
	public class RaidResultsGainPoints : MonoBehaviour
	{
		[SerializeField]
		private UISysFontLabel guildPointLabel;
		[SerializeField]
		private UISysFontLabel raidRankingPointLabel;

		public void Setup(GuildPoint guildPoint, RaidRankingPoint raidRankingPoint)
		{
			this.guildPointLabel.Text = guildPoint.ToString();
			this.raidRankingPointLabel.Text = raidRankingPoint.ToString();
		}
	}
}
