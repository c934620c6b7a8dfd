/*
 * A singleton Unity component that holds the evo fusion tables: the cost per grade, and a two-step
 * map from requirement group and grade to a materials group, then to that group's material list.
 * Awake registers the one instance and throws if a second exists. Start subscribes to MainSystem's
 * before-level-load event. The first time that event fires, the handler unsubscribes and starts
 * the DoLoad coroutine.
 */
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

namespace EvoFusion
{
	[RequireComponent(typeof(AssetBundleLoader))]
	internal sealed partial class EvoFusionSourceLoader : Loader
	{
		public static EvoFusionSourceLoader Instance { get; private set; }
		private bool _loading;
		public override bool Loading { get { return _loading; } }

		/// <summary>
		/// The keys are materials group ids, and each value is the ordered material list for one
		/// evo step.
		/// </summary>
		private Dictionary<EvoMaterialsGroupId, List<EvoMaterialsData>> materials;
		private Dictionary<e_ItemGrade, uint> costs;
		/// <summary>
		/// For each requirement group, this maps each item grade to the materials group needed at
		/// that grade.
		/// </summary>
		private Dictionary<EvoRequirementGroupId, Dictionary<e_ItemGrade, EvoMaterialsGroupId>> evoRequirements;

		private void Awake()
		{
			if (null != Instance) { throw new DuplicatedSingletonInstanceException(); }
			Instance = this;
		}

		private void OnDestroy()
		{
			Instance = null;
		}

		private void Start()
		{
			MainSystem.Instance.OnBeforeLoadLevel+=startLoad;
		}

		private void startLoad(string levelName){
			MainSystem.Instance.OnBeforeLoadLevel-=startLoad;
			StartCoroutine(DoLoad());
		}

		public uint GetEvoFusionCost(e_ItemGrade grade)
		{
			return costs.GetOrDefault(grade);
		}

		/// <summary>
		/// 必要となる素材の配列を取得する
		/// </summary>
		public List<EvoMaterialsData> GetRequiredMaterialsList(e_ItemGrade itemGrade, EvoRequirementGroupId groupId)
		{
			Dictionary<e_ItemGrade, EvoMaterialsGroupId> evoRequirement;
			// Any missing key along the three lookups returns null. Callers read null as meaning
			// no further evolution is possible.
			if (!evoRequirements.TryGetValue(groupId, out evoRequirement) ) {
				return null;
			}

			EvoMaterialsGroupId materialsGroup;
			if ( !evoRequirement.TryGetValue(itemGrade, out materialsGroup) ) {
				return null;
			}

			List<EvoMaterialsData> materials;
			if ( !this.materials.TryGetValue(materialsGroup, out materials) ) {
				return null;
			}

			return materials;
		}

		/// <summary>
		/// The requirement group is taken from the item's current evo level in SrcData.EvoStages.
		/// An item with no entry for that level gives null.
		/// </summary>
		public List<EvoMaterialsData> GetRequiredMaterialsList( ItemInstance item ) {
			if (item == null) {
				return null;
			}

			if (!item.SrcData.EvoStages.ContainsKey(item.EvoFusionLevel)) {
				return null;
			}
			return GetRequiredMaterialsList( (e_ItemGrade)item.Grade, item.SrcData.EvoStages[item.EvoFusionLevel] );
		}
	}
}
