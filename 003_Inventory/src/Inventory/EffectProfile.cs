/*
 * Shows one extra effect as an icon sprite beside a text label: callers set the name and icon,
 * switch both on or off together, and read their combined width for layout.
 */
using UnityEngine;

namespace Inventory
{
	/// <summary>
	/// 【INTERNAL】追加効果のプロフィール設定区画
	/// </summary>
	public class EffectProfile : MonoBehaviour
	{
		[SerializeField] private UISysFontLabel effectName;
		[SerializeField] private UISprite effectIcon;

		public void Start()
		{
			this.RemovePanel<EffectProfile>();
		}

		public void Show(bool enabled)
		{
			effectIcon.enabled = effectName.enabled = enabled;
		}

		public string Name
		{
			set { effectName.Text = value; }
		}

		public UISysFontLabel Label
		{
			get { return effectName; }
		}

		public string IconName
		{
			set
			{
				effectIcon.spriteName = value;
				// An empty icon name also hides the icon, even after Show(true), until Show is
				// called again.
				if (string.Empty == value)
				{
					effectIcon.enabled = false;
				}
			}
		}

		public float GetWidthPixels()
		{
			effectName.OnUpdate();
			// UISystemFontLabelはスケールがついているため
			return effectIcon.transform.localScale.x + effectName.TextWidthPixels + 8;
		}
	}
}
