/*
 * Rebuilds a grid with one star sprite per evo level every time Item is assigned, clearing the old
 * stars first.
 */
using UnityEngine;

namespace EvoFusion
{
	internal class EvoLevelList : MonoBehaviour
	{
		[SerializeField]
		private UISprite evoLevelListItemPrefab;
		[SerializeField]
		private UIGrid grid;
		private ItemInstance item = null;
		public ItemInstance Item {
			set {
				item = value;
				RefreshItemList();
			}
			get {
				return item;
			}
		}

		private void RefreshItemList()
		{
			if (item == null) {
				grid.transform.DestroyChildren();
				return;
			}
			grid.transform.DestroyChildren();

			// 進化素材が存在するか
			var isEvolutionParent = null != EvoFusionSourceLoader.Instance.GetRequiredMaterialsList(item);
			uint level = item.EvoFusionLevel.Value;

			// 進化素材があり、Lv0なら進化段階Lv1に強制
			if (0 == level) {
				// A level-0 item that has materials shows one star, while a level-0 item without
				// materials shows none. For example, an item at level 2 shows two stars.
				level = isEvolutionParent ? 1u : 0;
			}

			for (int i = 0; i < level; i++)
			{
				var copy = evoLevelListItemPrefab.InstantiateAsChildOf(grid.gameObject);
				copy.transform.localScale = evoLevelListItemPrefab.transform.localScale;
				copy.enabled = true;
				// Every copy gets the same color, taken from the item's current evolve state.
				copy.color = EvoFusionHelper.GetEvoLevelColor(item);
			}
			grid.Reposition();
		}
	}
}
