/*
 * Shows a topic with a value and the player's level, class icon and name, laying the last three
 * out left to right.
 */
using SolteRex;
using UnityEngine;

namespace DungeonResultWindow
{
	public sealed class TopicWithPlayerInfoView : MonoBehaviour
	{
		[SerializeField]
		private UISysFontLabel topic;

		[SerializeField]
		private UISysFontLabel valueLabel;

		[SerializeField]
		private UISysFontLabel levelLabel;

		[SerializeField]
		private UISysFontLabel nameLabel;

		[SerializeField]
		private ClassIcon classIcon;

		private readonly string lvTextFormat = "Lv {0}";

		public void InitWith(string topicName, string playerName, CharacterLevel playerLevel, e_Class playerClass, string value)
		{
			this.topic.Text = topicName;
			this.valueLabel.Text = value;
			this.nameLabel.Text = playerName;
			this.classIcon.ClassType = playerClass;
			this.levelLabel.Text = string.Format(this.lvTextFormat, playerLevel.ToString());
			// The level label is refreshed and made pixel perfect first, so its localScale.x, used
			// here as its width, matches the new text.
			this.levelLabel.OnUpdate();
			this.levelLabel.MakePixelPerfect();
			// The icon x is level x plus level width plus icon width, for example 10 + 40 + 20 =
			// 70; the name then sits one icon width further on, at 90.
			float num = this.levelLabel.transform.localPosition.x + this.levelLabel.transform.localScale.x + this.classIcon.transform.localScale.x;
			this.classIcon.transform.localPosition = new Vector3(num, this.classIcon.transform.localPosition.y, this.classIcon.transform.localPosition.z);
			this.nameLabel.OnUpdate();
			this.nameLabel.MakePixelPerfect();
			this.nameLabel.transform.localPosition = new Vector3(num + this.classIcon.transform.localScale.x, this.nameLabel.transform.localPosition.y, this.nameLabel.transform.localPosition.z);
		}

		public void SetNameColor(Color color)
		{
			this.nameLabel.color = color;
		}
	}
}
