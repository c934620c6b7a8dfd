/*
 * One row of the evolution material list: an icon slot, name, rarity and evolution-stage labels,
 * and a background whose sprite shows whether the row is filled, can be filled from owned items,
 * or neither. Initialize stores the required material data and shows its default name. SetMaterial
 * switches the row to show an actual item, and RemoveMaterial restores the default display.
 * Clicks, double-clicks and drops reach the row from the icon slot, its ClickNotification or
 * NGUI's UIEventListener, and all are funneled into three public actions the owning list
 * subscribes to. CheckIsSuitableMaterials decides whether an item meets the row's special or
 * normal material rules.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Inventory
{
	[RequireComponent(typeof(ClickNotification))]
	public class EvolutionMaterialListItem : MonoBehaviour
	{
		[SerializeField] private ItemInstanceSlot iconSlot;
		[SerializeField] private UISysFontLabel itemName;
		[SerializeField] private RarityIcon rarityIcon;
		[SerializeField] private UISysFontLabel evoLevelLabel;
		[SerializeField] private UISlicedSprite background;
		[SerializeField] private UISlicedSprite frame;
		[SerializeField] private GameObject moreRarityText;

		private ClickNotification clickNotice;
		/// <summary>
		/// Background state that RemoveMaterial restores; changed only by SetHavingMaterial.
		/// </summary>
		private MaterialsState defaultState = MaterialsState.None;
		private enum MaterialsState
		{
			Set,
			None,
			Empty,
		}
		private static readonly Dictionary<MaterialsState, string> BackgroundSpriteList = new Dictionary<MaterialsState, string>()
		{
			{ MaterialsState.Set, "evolution_item_set" },
			{ MaterialsState.None, "evolution_item_none" },
			{ MaterialsState.Empty, "evolution_item_empty" },
		};

		/// <summary>
		/// Empty default lambdas let the row invoke these without a null check when nothing is
		/// subscribed.
		/// </summary>
		public Action<ItemInstanceSlot, string, e_ItemGrade> OnClickMaterial = (slot, itemName, grade) => { };
		public Action<ItemInstanceSlot> OnDoubleClickMaterial = (slot) => { };
		public Action<ItemInstanceSlot, ItemInstanceSlot> OnDropMaterial = (dropped, dragging) => { };

		public ItemInstanceSlot Icon => iconSlot;
		public ItemInstance Item => iconSlot.Item;
		public EvoMaterialsData MaterialData { get; private set; }

		/// <summary>
		/// Static, so one cached format string is shared by every row; it is loaded on first use
		/// and reloaded whenever it is still empty.
		/// </summary>
		private static string evoLevelText = string.Empty;
		private string EvoLevelText
		{
			get
			{
				if (evoLevelText == string.Empty)
				{
					evoLevelText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(30, 1, 9));
				}
				return evoLevelText;
			}
		}

		private void Awake()
		{
			// Reset runs before subscribing so the slot starts with empty icon info and no
			// selection.
			Reset();
			iconSlot.OnClickItemSlot += OnClickIcon;
			iconSlot.OnDoubleClickItemSlot += OnDoubleClickIcon;
			iconSlot.OnDrop += OnDropIcon;
			// RequireComponent guarantees the ClickNotification exists on this object.
			clickNotice = GetComponent<ClickNotification>();
			clickNotice.OnClick += OnClickIcon;
			clickNotice.OnDoubleClick += OnDoubleClickIcon;
			UIEventListener.Get(gameObject).onDrop += OnDropIcon;
		}
		private void OnDestroy()
		{
			// Unsubscribes exactly the handlers added in Awake.
			iconSlot.OnClickItemSlot -= OnClickIcon;
			iconSlot.OnDoubleClickItemSlot -= OnDoubleClickIcon;
			iconSlot.OnDrop -= OnDropIcon;
			clickNotice.OnClick -= OnClickIcon;
			clickNotice.OnDoubleClick -= OnDoubleClickIcon;
			UIEventListener.Get(gameObject).onDrop -= OnDropIcon;
		}

		private void OnClickIcon()
		{
			ClickIcon();
		}
		private void OnClickIcon(ItemInstanceSlot slot)
		{
			ClickIcon();
		}
		private void ClickIcon()
		{
			// Stays 0 when the slot holds an item; only an empty slot reports the required
			// material's default grade.
			e_ItemGrade grade = 0;

			if (iconSlot.Item == null)
			{
				grade = EvoFusion.EvoFusionHelper.GetDefaultMaterialsItemGrade(MaterialData);
			}

			OnClickMaterial(iconSlot, itemName.Text, grade);
			SoundEffect.Play2dSound(PlaySeType.SelectItemSlot);
		}

		private void OnDoubleClickIcon()
		{
			DoubleClickIcon();
		}
		private void OnDoubleClickIcon(ItemInstanceSlot slot)
		{
			DoubleClickIcon();
		}
		private void DoubleClickIcon()
		{
			OnDoubleClickMaterial(iconSlot);
			SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
		}

		private void OnDropIcon(GameObject target, GameObject _)
		{
			// A drop on the row itself takes the dragged slot from the shared holder and is
			// ignored when nothing is being dragged.
			var draggingHolder = MainScene.Instance.DraggingHolder;
			if (!draggingHolder.Dragging)
			{
				return;
			}

			DropIcon(draggingHolder.PopDraggingSlot());
		}
		/// <summary>
		/// The dropped argument is ignored; this row's own slot is always reported as the target.
		/// </summary>
		private void OnDropIcon(ItemInstanceSlot dropped, ItemInstanceSlot dragging)
		{
			DropIcon(dragging);
		}
		private void DropIcon(ItemInstanceSlot dragging)
		{
			OnDropMaterial(iconSlot, dragging);
		}

		public void Initialize(EvoMaterialsData materialsData)
		{
			MaterialData = materialsData;
			SetMaterialsInfomationDisplay();
			// Always starts from the None sprite; the list applies the owned-item state afterwards
			// through SetHavingMaterial.
			background.spriteName = BackgroundSpriteList[MaterialsState.None];
		}

		public void Reset()
		{
			// With MaterialData null, CheckIsSuitableMaterials rejects every item until Initialize
			// runs again.
			MaterialData = null;

			iconSlot.SetData(
				new SlotIconInfo(),
				ItemIconSlot.Parts.EnableClick,
				ItemIconSlot.Parts.EnableDrop
			);
			SelectItem(false);
		}

		/// <summary>
		/// 進化に必要な素材の情報を表示する
		/// </summary>
		private void SetMaterialsInfomationDisplay()
		{
			if (MaterialData == null)
			{
				return;
			}

			var name = EvoFusion.EvoFusionHelper.GetDefaultMaterialsFullname(MaterialData);
			var grade = EvoFusion.EvoFusionHelper.GetDefaultMaterialsItemGrade(MaterialData);
			// An empty default name leaves the labels as they were.
			if (string.Empty == name)
			{
				return;
			}

			this.itemName.color = ItemRarityUtility.itemGradeColor(grade);
			this.itemName.Text = ItemInstance.ClippedItemName(name, itemName.ClippingWidthPixels, itemName.FontSize);
			this.rarityIcon.Rarity = grade;
		}

		/// <summary>
		/// 素材所持設定
		/// </summary>
		public void SetHavingMaterial(bool isContainMaterials)
		{
			// true selects the Empty sprite, false the None sprite.
			defaultState = isContainMaterials ? MaterialsState.Empty : MaterialsState.None;
			background.spriteName = BackgroundSpriteList[defaultState];
		}

		/// <summary>
		/// 素材セット時の表示設定
		/// </summary>
		public void SetMaterial(ItemInstance item)
		{
			if (item == null)
			{
				return;
			}

			//	初期値をアイテムの情報に書き換え
			SetItemName(item.ItemFullName(), (e_ItemGrade)item.Grade);

			iconSlot.SetData(item,
				ItemIconSlot.Parts.RarityFrame,
				ItemIconSlot.Parts.EnableClick,
				ItemIconSlot.Parts.EnableDrag,
				ItemIconSlot.Parts.EnableDrop
			);

			//	レアリティ
			this.rarityIcon.gameObject.SetActive(true);
			this.rarityIcon.Rarity = (e_ItemGrade)item.Grade;

			//	進化段階
			this.evoLevelLabel.enabled = false;
			// The stage label is shown only for items with evolution stages, filled as
			// "current/usable" inside the EvoLevelText format.
			if (item.SrcData.EvoStages.Count != 0)
			{
				this.evoLevelLabel.enabled = true;
				string value = string.Format(
					"{0}/{1}",
					item.EvoFusionLevel,
					EvoFusion.EvoFusionHelper.CheckUsableEvoCount(item.SrcData, (e_ItemGrade)item.Grade, item.EvoFusionLevel.Value)
				);
				evoLevelLabel.Text = string.Format(EvoLevelText, value);
			}

			// （＋よりレアの文字を非表示にする）
			moreRarityText.gameObject.SetActive(false);
			background.spriteName = BackgroundSpriteList[MaterialsState.Set];
		}

		public void RemoveMaterial()
		{
			// Hides the item labels, then redraws the required material's default name and rarity.
			iconSlot.Reset();

			itemName.enabled = false;
			rarityIcon.gameObject.SetActive(false);
			moreRarityText.gameObject.SetActive(false);
			evoLevelLabel.enabled = false;

			SetMaterialsDefaultDisplay();
			background.spriteName = BackgroundSpriteList[this.defaultState];
		}

		/// <summary>
		/// 進化に必要な素材の情報を表示する
		/// </summary>
		private void SetMaterialsDefaultDisplay()
		{
			if (MaterialData == null)
			{
				return;
			}

			var name = EvoFusion.EvoFusionHelper.GetDefaultMaterialsFullname(MaterialData);
			var grade = EvoFusion.EvoFusionHelper.GetDefaultMaterialsItemGrade(MaterialData);

			if (string.Empty == name)
			{
				return;
			}

			this.SetItemName(name, grade);
			this.rarityIcon.Rarity = grade;
			this.rarityIcon.gameObject.SetActive(true);
			this.moreRarityText.gameObject.SetActive(true);
		}

		private void SetItemName(string name, e_ItemGrade grade)
		{
			itemName.color = ItemRarityUtility.itemGradeColor(grade);
			itemName.Text = ItemInstance.ClippedItemName(name, itemName.ClippingWidthPixels, itemName.FontSize);
			itemName.enabled = true;
		}

		public void SelectItem(bool enable)
		{
			frame.gameObject.SetActive(enable);
			// The frame and the slot's selection cursor are always toggled together.
			iconSlot.UpdateParts(enable, ItemIconSlot.Parts.SelectCursor);
		}

		public bool CheckIsSuitableMaterials(ItemInstance item)
		{
			if (item == null) { return false; }
			if (MaterialData == null) { return false; }

			// 進化素材に該当するIDかどうか
			if (MaterialData.specialMaterials.Count() != 0)
			{
				foreach (var specialMaterial in MaterialData.specialMaterials)
				{
					if (specialMaterial.evoItemId.Value == 0)
					{
						continue;
					}
					if (specialMaterial.evoItemId != item.SrcId)
					{
						continue;
					}
					// レアリティ指定があるかどうか
					if (!specialMaterial.itemRarity.isValidValue)
					{
						return true;
					}
					// レアリティの値が条件以上かどうか
					if ((int)item.Grade.Value >= (int)specialMaterial.itemRarity.itemGrade)
					{
						return true;
					}
				}
			}

			// The normal rule checks id and rarity when both are set, or only the one that is set;
			// with id 0 and a valid rarity of grade 3, any item of grade 3 or higher passes.
			// Neither set means no item passes.
			bool isAvailableItemId = MaterialData.normalMaterials.evoItemId.Value != 0;
			bool isValidItemRarity = MaterialData.normalMaterials.itemRarity.isValidValue;

			if (isAvailableItemId && isValidItemRarity)
			{
				return item.SrcId == MaterialData.normalMaterials.evoItemId
					&& (int)item.Grade.Value >= (int)MaterialData.normalMaterials.itemRarity.itemGrade;
			}
			else if (isAvailableItemId)
			{
				return item.SrcId == MaterialData.normalMaterials.evoItemId;
			}
			else if (isValidItemRarity)
			{
				return (int)item.Grade.Value >= (int)MaterialData.normalMaterials.itemRarity.itemGrade;
			}

			return false;
		}
	}
}
