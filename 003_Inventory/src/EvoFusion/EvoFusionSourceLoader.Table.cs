/*
 * Coroutine that loads the evolution table into three dictionaries: materials by group id, cost by
 * grade, and, for each group, the materials group id required at each grade.
 */
using System.Collections;
using System.Linq;
using SolteRex;

namespace EvoFusion
{
	internal sealed partial class EvoFusionSourceLoader
	{
		/// <summary>
		/// 進化の素材・費用・必要条件の表を読む(同じ ID が二つあると例外)。
		/// </summary>
		private IEnumerator DoLoad()
		{
			_loading = true;
			var bundle = EnterTableBundle();
			try
			{
				yield return bundle.Wait();
				var source = ReadTable(bundle, EvoFusionSourceData.Unpack);
				materials = source.materialsTable.ToDictionary(x => x.groupId, x => x.materials.ToList());
				costs = source.costTable.ToDictionary(x => x.grade, x => x.cost);
				// ToDictionary throws on a repeated grade within one group as well as on a
				// repeated group id.
				evoRequirements = source.requirementTable.ToDictionary(x => x.groupId, x => x.datas.ToDictionary(y => y.grade, y => y.materialsGroupId));
			}
			finally
			{
				AssetBundleLoader.Instance.LeaveGlobalLoadTask();
				_loading = false;
			}
		}
	}
}
