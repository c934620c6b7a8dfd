/*
 * Fills the post-synthesis result dialog. The close button, clicked or via Android back, runs
 * commit and then destroys the dialog. The item passed in already carries the grown values, so the
 * before figures are found by subtracting the grew amounts in param. Materials hide the parameter
 * row, and the bonus effects of newly enabled slots are listed in the scroll grid.
 */
using System;
using System.Linq;
using UnityEngine;
using SolteRex;

namespace Inventory
{
	public class SynthesisLevelUpResultDialog : MonoBehaviour
	{
		[SerializeField]
		UISysFontLabel m_EnforceLevelBefore;
		[SerializeField]
		UISysFontLabel m_EnforceLevelAfter;
		[SerializeField]
		UISysFontLabel m_ParamLabel;
		[SerializeField]
		UISysFontLabel m_ParamBefore;
		[SerializeField]
		UISysFontLabel m_ParamAfter;
		[SerializeField]
		GameObject m_ParamRoot;
		[SerializeField]
		GameObject m_CloseButton;
		[SerializeField]
		UIDraggablePanel m_ScrollList;
		[SerializeField]
		GameObject m_MagicEffectListPrefab;


		public void Setup ( GmsvRunSynthesisResult param, ItemInstance item, Action commit )
		{
			// ボタンにコールバック登録
			UIMixedEventListener.Get( this.m_CloseButton.gameObject ).SetClickOrAndroidback( _ =>
			{
				commit();
				Destroy( this.gameObject );
			} );

			// 合成結果(パラメータ更新)
			var orgItem = item;
			var m = MessageDataLoader.Instance;
			MessageDataId messId = null;
			// Weapon is checked first, then accessory, then shield; any other item uses the last
			// label.
			if ( orgItem.SrcData.IsWeapon )
			{
				messId = new MessageDataId( 80, 1, 12 );
			}
			else if ( orgItem.SrcData.IsAccessory  )
			{
				messId = new MessageDataId( 80, 1, 15 );
			}
			else if ( orgItem.SrcData.IsShield )
			{
				messId = new MessageDataId( 80, 1, 14 );
			}
			else
			{
				messId = new MessageDataId( 80, 1, 13 );
			}
			this.m_ParamLabel.Text = m.GetString( MessageDataSheetNames.SYSM, messId );

			// パラメータ(合成前)
			if ( orgItem.SrcData.IsWeapon )
			{
				var atkMin = orgItem.SrcData.AtkMin + orgItem.GrowthValueOfAttack;
				var atkMax = orgItem.SrcData.AtkMax + orgItem.GrowthValueOfAttack;
				// With AtkMin 10, growth 5 and grewAttack 3, the before value is 12 and the after
				// value is 15.
				this.m_ParamBefore.Text = string.Format( "{0:0} - {1:0}", atkMin - param.grewAttack, atkMax - param.grewAttack );
				this.m_ParamAfter.Text = string.Format( "{0:0} - {1:0}", atkMin, atkMax );
			}
			else
			{
				var def = orgItem.SrcData.Def + orgItem.GrowthValueOfDefense;
				this.m_ParamBefore.Text = string.Format( "{0:0}", def - param.grewDefense );
				this.m_ParamAfter.Text = string.Format( "{0:0}", def );
			}

			// 強化値(合成前)
			this.m_EnforceLevelBefore.Text = string.Format( "{0:0}", orgItem.Level - param.grewLevel );
			this.m_EnforceLevelAfter.Text = orgItem.Level.ToString();

			// 素材はパラメーター非表示
			if ( orgItem.SrcData.IsMaterial )
			{
				m_ParamRoot.gameObject.SetActive( false );
			}

			// 新たに有効になったスロットの効果を表示
			if ( param.becameEffectiveSlotCount != 0 )
			{
				var grid = this.m_ScrollList.FindChildAs<UIGrid>( "Grid" );
				// Skipping Count minus the new count leaves the last slots; with 5 enabled slots
				// and 2 newly effective, the first 3 are skipped.
				orgItem.EnableEquipmentSlots.Skip( orgItem.EnableEquipmentSlots.Count - (int) param.becameEffectiveSlotCount ).ForEach( x =>
				{
					var magicEffectOne = x.BonusEffect;
					magicEffectOne.Effects.ForEach( e =>
					{
						var go = m_MagicEffectListPrefab.InstantiateAsChildOf( grid.gameObject );
						go.RemovePanel();
						var name = go.FindChildAs<UISysFontLabel>( "MagicEffectName" );
						name.Text = e.Name;
					} );
					// The grid is repositioned after each slot's effects have been added.
					grid.Reposition();
				} );
				// The grid is nudged down one unit before the scroll panel is reset to its start.
				grid.transform.localPosition += Vector3.down;
				this.m_ScrollList.ResetPosition();
			}
		}
	}
}
