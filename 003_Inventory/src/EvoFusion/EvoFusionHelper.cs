/*
 * Static helpers that predict what an evo fusion would do to an item and decide whether the item
 * may be its base: the grade after fusion, the fusion cost, the resulting max level and socket
 * count, and the star color to show. CheckBaseEquipmentQualification runs its checks in a fixed
 * order and returns the first failure it finds. That check relies on
 * CalculateItemGradeAfterEvoFusion handing back the current grade when no higher grade exists.
 * Material lookups all go through EvoFusionSourceLoader.Instance, so that singleton must exist
 * before these are called.
 */
using System;
using System.Linq;
using SolteRex;
using UnityEngine;

namespace EvoFusion
{
	internal class EvoFusionHelper
	{
		/// <summary>
		/// These three colors are returned by GetEvoLevelColor: one for a level-0 item that can
		/// evolve, one for an evolved item that can evolve again, and one for an evolved item that
		/// has no further materials.
		/// </summary>
		private static readonly Color Level0_EvolvableItemColor = new Color(142.0f / 255.0f, 160.0f / 255.0f, 160.0f / 255.0f);
		private static readonly Color EvolvableItemColor = new Color(1f, 1f, 0);
		private static readonly Color MaxEvoLevelItemColor = new Color(1f, 100.0f / 255.0f, 194.0f / 255.0f);

		/// <summary>
		/// アイテムのEvoFusion後のグレードを求める
		/// </summary>
		public static e_ItemGrade CalculateItemGradeAfterEvoFusion(ItemInstance item)
		{
			if (item == null) {
				// A null item gives the grade whose numeric value is 0.
				return 0;
			}

			int addedGrade = 0;
			// Shields, accessories and materials gain one grade from Common and two from UnCommon
			// through GodRare; any other grade adds 0 and so stays put. Every other item kind
			// always gains one grade.
			if (item.SrcData.IsShield || item.SrcData.IsAccessory || item.SrcData.IsMaterial) {
				switch (item.Grade.Value) {
				case e_ItemGrade.Common:
					addedGrade = 1;
					break;
				case e_ItemGrade.UnCommon:
				case e_ItemGrade.Rare:
				case e_ItemGrade.SuperRare:
				case e_ItemGrade.UltraRare:
				case e_ItemGrade.GodRare:
					addedGrade = 2;
					break;
				default:
					break;
				}
			} else {
				addedGrade = 1;
			}

			// The grades are treated as consecutive integers. For example, a Rare shield becomes
			// the grade whose number is Rare plus 2.
			int newGrade = (int)item.Grade.Value + addedGrade;

			// If the target is past GodRarePlus or not a defined enum value, the grade is unchanged,
			// which CheckBaseEquipmentQualification treats as highest grade.
			if (newGrade <= (int)e_ItemGrade.GodRarePlus &&
				Enum.IsDefined(typeof(e_ItemGrade), newGrade))
			{
				return (e_ItemGrade)newGrade;
			}
			else
			{
				return item.Grade.Value;
			}
		}

		/// <summary>
		/// アイテムのEvoFusion費用を求める
		/// </summary>
		public static uint CalculateEvoFusionCost(ItemInstance item)
		{
			if (item == null) {
				return 0;
			}
			// The cost is the base cost for the current grade multiplied by the item's
			// ConstraintLv, so a ConstraintLv of 0 gives a cost of 0.
			return EvoFusionSourceLoader.Instance.GetEvoFusionCost((e_ItemGrade)item.Grade) * item.SrcData.ConstraintLv;
		}

		/// <summary>
		/// アイテムのEvoFusion後の最大レベルを求める
		/// </summary>
		public static uint CalculateMaxLevelAfterEvofusion(ItemInstance item)
		{
			if (item == null) {
				return 0;
			}
			// Both this value and the socket count come from the predicted grade. When no higher
			// grade exists, they equal the values for the current grade.
			var newGrade = CalculateItemGradeAfterEvoFusion(item);
			return ItemInstance.GetMaxLevel(newGrade);
		}

		/// <summary>
		/// アイテムのEvoFusion後の最大ソケット数を求める
		/// </summary>
		public static uint CalculateMaxSocketCountAfterEvofusion(ItemInstance item)
		{
			if (item == null) {
				return 0;
			}
			var newGrade = CalculateItemGradeAfterEvoFusion(item);
			return ItemInstance.GetMaxSocketCountFromItemGrade(item.SrcData, newGrade);
		}

		/// <summary>
		/// ベースになる装備が要件を満たしているかを判定する
		/// </summary>
		public static BaseEquipmentSetResult CheckBaseEquipmentQualification(ItemInstance item)
		{
			if (item == null) {
				// 呼ばれないはずだが
				return BaseEquipmentSetResult.Error;
			}

			if (item.SrcData.EvoStages.Count() == 0)
			{
				// evostages情報が空＝そもそもEVOが可能ではない
				return BaseEquipmentSetResult.Failed_NotEvoEquipment;
			}

			// When there are no materials for the current evo stage and grade, an item that has
			// never evolved is reported as not being evo equipment. An item that has evolved is
			// reported as being at its max evo level.
			if ( EvoFusionSourceLoader.Instance.GetRequiredMaterialsList(item) == null ) {
				if ( 0 >= item.EvoFusionLevel ) {
					return BaseEquipmentSetResult.Failed_NotEvoEquipment;
				}
				else {
					return BaseEquipmentSetResult.Failed_MaxEvoLevel;
				}
			}

			// The base must be at exactly its MaxLevel. Any lower level fails here.
			if (item.Level != item.MaxLevel)
			{
				return BaseEquipmentSetResult.Failed_NotEnoughLevel;
			}

			if (!item.SrcData.EvoStages.ContainsKey(item.EvoFusionLevel)) {
				return BaseEquipmentSetResult.Failed_MaxEvoLevel;
			}

			// An item counts as highest grade in two cases: its grade is already GodRarePlus or
			// above, or fusion would not change its grade.
			if ((int)(e_ItemGrade)item.Grade >= (int)e_ItemGrade.GodRarePlus) {
				return BaseEquipmentSetResult.Failed_HighestGrade;
			}

			if ((e_ItemGrade)item.Grade == CalculateItemGradeAfterEvoFusion(item)) {
				return BaseEquipmentSetResult.Failed_HighestGrade;
			}

			// The cap on the evo level comes from the common parameters and is checked last, after
			// all the per-item checks.
			if (item.EvoFusionLevel.Value >= CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.EVOFUSION_MAX_LEVEL)) {
				return BaseEquipmentSetResult.Failed_MaxEvoLevel;
			}

			return BaseEquipmentSetResult.Success;
		}

		/// <summary>
		/// 素材アイテム情報から、デフォルトのアイテム名一覧を求める
		/// </summary>
		/// <param name="materials">素材アイテムの情報が記載されているもの</param>
		/// <returns>カンマ区切りされたアイテム名一覧</returns>
		public static string GetDefaultMaterialsFullname(EvoMaterialsData materials)
		{
			// A specific item id takes precedence over a rarity rule. If that id is not found in
			// ItemSrcDataLoader, the result stays an empty string.
			bool hasItemId = materials.normalMaterials.evoItemId != new ItemSrcId(0);
			bool itemRarityIsValid = materials.normalMaterials.itemRarity.isValidValue;

			string fullname = string.Empty;
			if (hasItemId) {
				var src = ItemSrcDataLoader.Instance.Find(materials.normalMaterials.evoItemId);
				if (src != null) {
					fullname = src.Name;
				}
			} else if (itemRarityIsValid) {
				// 通常アイテムが無く、レアリティで指定されている場合は
				// ３つ全部いるはずです。
				fullname = EvoMessage.AllItem;
			}
			return fullname;
		}

		/// <summary>
		/// 必要素材の一覧を素材スロット番号 (0 から) をキーにした表にする (null はそのまま)
		/// </summary>
		public static System.Collections.Generic.Dictionary<uint, EvoMaterialsData> ToSlotDictionary(System.Collections.Generic.List<EvoMaterialsData> list)
		{
			// For example, the list [a, b, c] becomes {0: a, 1: b, 2: c}.
			return list == null ? null : list.Select((m, i) => new { m, i }).ToDictionary(x => (uint)x.i, x => x.m);
		}

		/// <summary>
		/// 素材アイテムのグレードを取得する
		/// </summary>
		public static e_ItemGrade GetDefaultMaterialsItemGrade(EvoMaterialsData materials)
		{
			// The result is grade 0 unless the materials are specified by a valid rarity.
			e_ItemGrade defaultGrade = 0;
			if (materials.normalMaterials.itemRarity.isValidValue) {
				defaultGrade = materials.normalMaterials.itemRarity.itemGrade;
			}
			return defaultGrade;
		}

		/// <summary>
		/// 進化段階の解放状態を返す
		/// </summary>
		/// <param name="item">アイテム</param>
		/// <param name="grade">進化後アイテムグレード</param>
		/// <param name="nowLevel">進化前アイテムレベル</param>
		/// <returns>解放されている進化石の段階</returns>
		public static uint CheckUsableEvoCount(ItemSrc item, e_ItemGrade grade, uint nowLevel)
		{
			// 表示できる進化数
			// 	nowLevelの位置から最大３個分を表示できる位置にする
			// 	e_EvoLevel_Firstだと３個分を表示できる位置、e_EvoLevel_Sedondだと２個、e_EvoLevel_Thirdだと１個

			if (item.EvoStages.Count == 0)
			{
				// 進化要素が無い
				return 0;
			}

			// Each stage from 0 to 2 that the item defines is counted if materials exist for the
			// grade stepped back from grade by (nowLevel - stage). The step is doubled for
			// shields, accessories and materials, and is 0 once the stage exceeds nowLevel. For
			// example, with nowLevel 2 on a shield, stage 0 checks grade minus 4 and stage 2
			// checks grade itself.
			uint evoCount = 0;
			var loader = EvoFusionSourceLoader.Instance;

			//	上位(e_EvoLevel_First以降)の装備(Grade +0)の状態で進化可能な状態まで上げてから、
			//	進化して真っ白を表示するのが運営の要望だと思われるのでifではなくforを使う
			for (uint evoStage = 0; evoStage < 3; evoStage++)
			{
				if (!item.EvoStages.ContainsKey((EvoLevel)evoStage))
				{
					// アイテムが無い進化段階は進まない
					continue;
				}

				int gradeScale = nowLevel >= evoStage ? (int)(nowLevel - evoStage) : 0;
				gradeScale = !(item.IsShield || item.IsAccessory || item.IsMaterial) ? gradeScale : gradeScale * 2;
				var usableGrade = (e_ItemGrade)((int)grade - gradeScale);
				if (loader.GetRequiredMaterialsList(usableGrade, item.EvoStages[(EvoLevel)evoStage]) != null)
				{
					evoCount++;
				}
			}
			return evoCount;
		}

		public static Color GetEvoLevelColor(ItemInstance item)
		{
			// Black is returned for a null item, and also for a level-0 item with no materials.
			if (item == null) {
				return Color.black;
			}

			// 進化素材が存在するか
			if (EvoFusionSourceLoader.Instance.GetRequiredMaterialsList(item) != null) {
				if ( 0 == item.EvoFusionLevel ) {
					return Level0_EvolvableItemColor;
				} else {
					return EvolvableItemColor;
				}
			}
			else {
				if (0 != item.EvoFusionLevel) {
					return MaxEvoLevelItemColor;
				} else {
					return Color.black;
				}
			}
		}

		/// <summary>
		/// ベース装備の判定結果
		/// </summary>
		public enum BaseEquipmentSetResult
		{
			Success = 0,
			/// <summary>
			/// レベルが満たしていない
			/// </summary>
			Failed_NotEnoughLevel,
			/// <summary>
			/// EVO装備ではない
			/// </summary>
			Failed_NotEvoEquipment,
			/// <summary>
			/// Evo限界値を超えている
			/// </summary>
			Failed_MaxEvoLevel,
			/// <summary>
			/// 最大グレードになっている
			/// </summary>
			Failed_HighestGrade,
			/// <summary>
			/// 予期せぬエラー
			/// </summary>
			Error,
		}
	}
}
