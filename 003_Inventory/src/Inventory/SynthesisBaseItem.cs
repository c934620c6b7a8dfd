/*
 * Shows the base item chosen for synthesis and previews how the given materials would change its
 * level and experience bars. Awake and Reset put an empty icon in the slot that accepts clicks and
 * drops, and Start hides the item details. SetBaseItem shows the item's name and level.
 * CalcExpGauge adds the materials' total gain to the item's experience, works out the resulting
 * level, and hands off to one of two bar builders, depending on whether the level rises.
 */
using System.Collections.Generic;
using UnityEngine;
using SolteRex;

namespace Inventory
{
	public class SynthesisBaseItem : MonoBehaviour
	{
		[SerializeField]
		ItemInstanceSlot iconSlot;
		[SerializeField]
		UISysFontLabel baseItemName;
		[SerializeField]
		UISysFontLabel enforceLevel;
		[SerializeField]
		UISysFontLabel enforceLevelAfter;
		[SerializeField]
		UISysFontLabel enforceLevelMaxLabel;
		[SerializeField]
		UISprite enforceLevelArrow;
		[SerializeField]
		UISlider expBarBefore;
		[SerializeField]
		UISlider expBarAfter;


		[SerializeField]
		UISysFontLabel notItemLabel;


		public ItemInstanceSlot Icon { get { return this.iconSlot; } }
		public ItemInstance Item { get { return this.iconSlot.Item; } }
		

		void Awake ()
		{
			this.iconSlot.SetData( new SlotIconInfo(), ItemIconSlot.Parts.EnableClick, ItemIconSlot.Parts.EnableDrop );
		}

		void Start ()
		{
			this.ItemInfoEnabled( false );
		}

		public void SetBaseItem ( ItemInstance item )
		{
			this.iconSlot.SetData( item,
					ItemIconSlot.Parts.EnableClick,
					ItemIconSlot.Parts.RarityFrame,
					ItemIconSlot.Parts.EnableDrop,
					ItemIconSlot.Parts.EnableDrag  );

			this.baseItemName.enabled = true;
			this.baseItemName.Text = item.ItemFullName();
			this.enforceLevel.enabled = true;
			this.enforceLevel.Text = string.Format( MessageDataLoader.Instance.GetString( MessageDataSheetNames.SYSM, new MessageDataId( 80, 0, 5 ) ), item.Level );
			this.notItemLabel.enabled = false;
		}

		public void Reset ()
		{
			this.iconSlot.Reset();
			this.iconSlot.SetData( new SlotIconInfo(), ItemIconSlot.Parts.EnableClick, ItemIconSlot.Parts.EnableDrop );
			this.ItemInfoEnabled( false );
		}

		void ItemInfoEnabled ( bool enabled )
		{
			this.notItemLabel.enabled = !enabled;
			// Showing the details keeps the current bar values; hiding them resets both bars to
			// zero.
			this.expBarBefore.sliderValue = !enabled ? 0f : this.expBarBefore.sliderValue;
			this.expBarAfter.sliderValue = !enabled ? 0f : this.expBarAfter.sliderValue;
			this.baseItemName.enabled = enabled;
			this.enforceLevel.enabled = enabled;
			this.enforceLevelAfter.enabled = enabled;
			this.enforceLevelMaxLabel.enabled = enabled;
			this.enforceLevelArrow.enabled = enabled;
		}

		public void CalcExpGauge ( IEnumerable<ItemInstance> materials )
		{
			// With no base item in the slot the gauge is left as it is.
			if ( this.iconSlot.Item == null )
			{
				return;
			}
			this.ItemInfoEnabled( true );
			var afterExp = this.iconSlot.Item.Exp + GainExperienceCalculator.CalcTotalGainExperience( materials );
			var afterLevel = RequiredExperienceCalculator.CalcAfterLevel( this.iconSlot.Item, afterExp );
			if ( this.iconSlot.Item.Level < afterLevel )
			{
				this.BuildExpBarOfLevelUp( this.iconSlot.Item, afterExp, afterLevel );
			}
			else
			{
				this.BuildExpBarOfNotLevelUp( this.iconSlot.Item, afterExp );
			}
			// The max label appears once the predicted level reaches or passes MaxLevel.
			this.enforceLevelMaxLabel.enabled = afterLevel >= this.iconSlot.Item.MaxLevel;
		}

		void BuildExpBarOfLevelUp ( ItemInstance baseItem, double afterExp, uint afterLevel )
		{
			// ゲージの見た目の設定
			this.enforceLevelAfter.enabled = true;
			this.enforceLevelArrow.enabled = true;
			this.enforceLevel.Text = string.Format( MessageDataLoader.Instance.GetString( MessageDataSheetNames.SYSM, new MessageDataId( 80, 0, 5 ) ), baseItem.Level );
			this.enforceLevelAfter.Text = string.Format( "{0}/{1}", afterLevel, baseItem.MaxLevel );
			var neededExpToNextLevel = RequiredExperienceCalculator.CalcRequiredExperienceToTargetLevel( baseItem, afterLevel );
			var currentLevelNeedExp = (float) RequiredExperienceCalculator.CalcRequiredExperienceToTargetLevel( baseItem, afterLevel - 1u );
			// The before bar is emptied, because the current progress belongs to a lower level.
			this.expBarBefore.sliderValue = 0f;
			// Places afterExp between the values for afterLevel - 1 and afterLevel; for example,
			// 100 and 250 with afterExp 175 give 0.5.
			var ratio = (float) (afterExp - currentLevelNeedExp) / (neededExpToNextLevel - currentLevelNeedExp);
			// At the maximum level the bar is shown full instead of the ratio.
			this.expBarAfter.sliderValue = afterLevel != baseItem.MaxLevel ? ratio : 1f;
		}

		void BuildExpBarOfNotLevelUp ( ItemInstance baseItem, double afterExp )
		{
			this.enforceLevelAfter.enabled = false;
			this.enforceLevelArrow.enabled = false;
			// "/{1}" is appended to the message so that the text shows the level over MaxLevel.
			this.enforceLevel.Text = string.Format( MessageDataLoader.Instance.GetString( MessageDataSheetNames.SYSM, new MessageDataId( 80, 0, 5 ) ) + "/{1}", baseItem.Level, baseItem.MaxLevel );
			var levelUpNeedExp = (float) RequiredExperienceCalculator.CalcRequiredExperienceToNextLevel( baseItem );
			// At level 0 the lower bound is 0 instead of the previous level's requirement.
			var currentLevelNeedExp = (float) (baseItem.Level != 0u ? RequiredExperienceCalculator.CalcRequiredExperienceToPrevLevel( baseItem ) : 0u);
			// Both bars use the same bounds; with 100 and 200, Exp 120 and afterExp 180 give 0.2
			// and 0.8.
			this.expBarBefore.sliderValue = (float) ((baseItem.Exp - currentLevelNeedExp) / (levelUpNeedExp - currentLevelNeedExp));
			this.expBarAfter.sliderValue = (float) ((afterExp - currentLevelNeedExp) / (levelUpNeedExp - currentLevelNeedExp));
		}
	}
}
