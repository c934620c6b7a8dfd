/*
 * Shows one star sprite for an item's evo fusion level, and refreshes the sprite each time Item is
 * assigned.
 */
using UnityEngine;

namespace EvoFusion
{
	[RequireComponent(typeof(UISprite))]
	internal class EvoLevelIcon : MonoBehaviour
	{
		/// <summary>
		/// This array is indexed by EvoFusionLevel. Levels 0 and 1 share the first star, and a
		/// level of 4 or more hides the sprite.
		/// </summary>
		private static readonly string[] evoLevelSpriteList = new string[] {
			"evolution_star_first",
			"evolution_star_first",
			"evolution_star_second",
			"evolution_star_third"
		};

		private UISprite sprite;
		private ItemInstance item = null;
		public ItemInstance Item {
			set {
				item = value;
				SetSprite();
			}
			get {
				return item;
			}
		}

		private void Awake()
		{
			sprite = GetComponent<UISprite>();
		}

		private void SetSprite()
		{
			if (item == null) {
				sprite.enabled = false;
				return;
			}

			uint level = item.EvoFusionLevel.Value;
			if (level < 0 || level >= evoLevelSpriteList.Length)
			{
				Debug.LogWarning($"value is out of range: value:{level} names.length:{evoLevelSpriteList.Length}");
				sprite.enabled = false;
				return;
			}

			// 進化素材が存在するか
			var isEvolutionParent = null != EvoFusionSourceLoader.Instance.GetRequiredMaterialsList(item);

			sprite.spriteName = evoLevelSpriteList[level];
			// The star is shown when the item can still evolve or has already evolved. Its tint
			// follows EvoFusionHelper.GetEvoLevelColor.
			sprite.enabled = isEvolutionParent || 0 != item.EvoFusionLevel;
			sprite.color = EvoFusionHelper.GetEvoLevelColor(item);
		}
	}
}
