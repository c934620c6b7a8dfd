/*
 * Lays out one player row of the raid results: title, level, class icon, name and, through the
 * longer Setup overload, damage. After setting the texts it refreshes the labels and places the
 * class icon and then the name to the right of the level, using each element's localScale.x as its
 * width.
 */
using UnityEngine;
using SolteRex;

namespace Raid
{
	public class RaidResultsPlayerInfo : MonoBehaviour
	{
		[SerializeField]
		private UISysFontLabel title;
		[SerializeField]
		private UISysFontLabel level;
		[SerializeField]
		private UISysFontLabel nameLabel;
		[SerializeField]
		private UISysFontLabel damageLabel;
		[SerializeField]
		private ClassIcon classIcon;

		private void Awake()
		{
			if (null == this.title) {
				Debug.LogError("title is null!!!");
			}
			if (null == this.level) {
				Debug.LogError("level is null!!!");
			}
			if (null == this.nameLabel) {
				Debug.LogError("nameLabel is null!!!");
			}
			if (null == this.classIcon) {
				Debug.LogError("classIcon is null!!!");
			}
			if (null == this.damageLabel) {
				Debug.LogError("damageLabel is null!!!");
			}
		}

		/// <summary>
		/// Sets the damage label, then runs the shared layout.
		/// </summary>
		public void Setup(string title, string playerName, CharacterLevel playerLevel, e_Class playerClass, uint damage)
		{
			damageLabel.Text = damage.ToString();
			Setup(title, playerName, playerLevel, playerClass);
		}

		public void Setup(string title, string playerName, CharacterLevel playerLevel, e_Class playerClass)
		{
			this.title.Text = title;
			nameLabel.Text = playerName;
			classIcon.ClassType = playerClass;
			this.level.Text = string.Format(RaidMessages.GetMessage(RaidMessages.MessageID.Level), playerLevel.ToString());
			this.level.OnUpdate();
			this.level.MakePixelPerfect();
			// Example: a level at x 10 with scale 40 and an icon scale of 20 puts the icon at 70
			// and the name at 90.
			var next_posX = this.level.transform.localPosition.x + this.level.transform.localScale.x + this.classIcon.transform.localScale.x;
			this.classIcon.transform.localPosition = new Vector3(next_posX, this.classIcon.transform.localPosition.y, this.classIcon.transform.localPosition.z);
			this.nameLabel.OnUpdate();
			this.nameLabel.MakePixelPerfect();
			this.nameLabel.transform.localPosition = new Vector3(next_posX + this.classIcon.transform.localScale.x, this.nameLabel.transform.localPosition.y, this.nameLabel.transform.localPosition.z);
		}
	}
}
