/*
 * Confirmation dialog for selling the items placed in an ItemSale table. InstantiateShowAsync,
 * called on the prefab, creates a copy and fills it through SetData with the items, their total
 * price and the player's money, then wires the commit button to Sell. Sell sends one request
 * grouped by box type and waits for the next player-status message, which raises OnSaled and
 * destroys the dialog. Cancel destroys the dialog without selling. SetData toggles warning labels,
 * prints the price, spawns item icons over several frames and grows the window when many warnings
 * show.
 */
using SolteRex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Inventory
{
	public class ItemSaleConfirmDialog : MonoBehaviour
	{
		[SerializeField]
		private UIGrid labelGrid;

		[SerializeField]
		private UISysFontLabel rareLabel;
		[SerializeField]
		private UISysFontLabel synthesisLabel;
		[SerializeField]
		private UISysFontLabel pocketMonyFlowLabel;
		[SerializeField]
		private UISysFontLabel priceLabel;

		[SerializeField]
		private Transform backGroundTransform;
		[SerializeField]
		private GameObject commitButton;
		[SerializeField]
		private GameObject cancelButton;

		[SerializeField]
		private UIGrid iconGrid;

		[SerializeField]
		private ItemIconSlot iconSlotPrefab;

		/// <summary>売却が済んだとき (InstantiateShowAsync で開いた場合)</summary>
		public event Action OnSaled = () => { };

		/// <summary>
		/// 売却欄 (ItemSale) の装備で開く。決定で売却を送り、所持状態の変化を受けたら OnSaled を呼んで閉じる。
		/// </summary>
		public Aiming.IteratorTasks.Task<ItemSaleConfirmDialog> InstantiateShowAsync(GameObject parent, ItemSale itemSale)
		{
			var dialog = this.InstantiateAsChildOf(parent);
			var items = itemSale.SaleSlotTable.ItemExistSlots.Select(x => x.Item).ToList();
			dialog.SetData(items, (uint)items.Sum(x => (long)x.SellPrice), COwnPlayerData.Instance.Money, () => dialog.Sell(items));
			// Returns an already completed task holding the new dialog; the sale itself finishes
			// later through OnSaled.
			return Aiming.IteratorTasks.Task.Return(dialog);
		}

		private void Sell(List<ItemInstance> items)
		{
			// Any player-status message completes the dialog, not only a sale result.
			CGmClCli.Instance.OnRecvGmsvPlayerStatusChanged += OnSold;
			// Builds one SellEquipments entry per box type. For example, three items of box A and
			// one of box B give two entries, listing three uids and one uid.
			CGmClCli.Instance.sendGmsvSellEquipments(new GmsvSellEquipments
			{
				sellEquipments = items.GroupBy(x => x.SrcData.BoxType)
					.Select(g => new SellEquipments { boxType = g.Key, itemUIDs = g.Select(x => x.UniqueId).ToArray() }).ToArray()
			});
		}

		private void OnSold(GmsvPlayerStatusChanged msg)
		{
			CGmClCli.Instance.OnRecvGmsvPlayerStatusChanged -= OnSold;
			OnSaled();
			Destroy(gameObject);
		}

		private void OnDestroy()
		{
			// Unsubscribes when the dialog is destroyed some other way, such as by cancel, so a
			// later status message is not routed to it. The null check covers the case where the
			// client instance is already gone.
			if (CGmClCli.Instance != null) CGmClCli.Instance.OnRecvGmsvPlayerStatusChanged -= OnSold;
		}

		public void SetData(List<ItemInstance> saleItemList, uint salePrice, uint pocketMoney, Action saleAction)
		{
			UIClickListener.Get(commitButton).onClick += (x) => saleAction.Invoke();
			UIClickListener.Get(cancelButton).onClick += (x) => Destroy(gameObject);

			// レア物へ注意の文言
			rareLabel.gameObject.SetActive(saleItemList.Any(x => (int)x.Grade.Value > (int)e_ItemGrade.Common));

			// 精鍊度へ注意の文言
			synthesisLabel.gameObject.SetActive(saleItemList.Any(x => x.Level >= 1));

			// ポケットマネー上限超過の文言
			bool isPocketMonyFlows = CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.MONEY_UPPER_LIMIT) < (salePrice + pocketMoney);
			pocketMonyFlowLabel.gameObject.SetActive(isPocketMonyFlows);

			// Re-lays out the grid so that only the visible labels take up rows.
			labelGrid.Reposition();

			// 売却価格
			priceLabel.Text = salePrice.ToString("#,0");

			StartCoroutine(DoSetSaleItemIcon(saleItemList));

			AdjustWindowSize();
		}

		private IEnumerator DoSetSaleItemIcon(List<ItemInstance> itemList)
		{
			for (int i = 0; i < itemList.Count; i++)
			{
				var item = iconSlotPrefab.InstantiateAsChildOf(iconGrid);
				item.SetData(new SlotIconInfo(itemList[i]), ItemIconSlot.Parts.RarityFrame);
				// Repositions and yields a frame at i = 0, 10, 20 and so on, spreading large lists
				// over frames. The final Reposition after the loop places the icons added after
				// the last yield.
				if ((i % 10) == 0)
				{
					iconGrid.Reposition();
					yield return null;
				}
			}

			iconGrid.Reposition();
		}

		/// <summary>
		/// 表示している注意文の量に応じてウィンドウサイズを変更する.
		/// </summary>
		private void AdjustWindowSize()
		{
			var activeChildCount = 0;
			for (int i = 0; i < labelGrid.transform.childCount; i++)
			{
				activeChildCount += (!labelGrid.transform.GetChild(i).gameObject.activeSelf) ? 0 : 1;
			}

			// Up to four visible labels fit the base layout.
			if (activeChildCount < 4) return;

			// Each label beyond four grows the background by 20 on y, moves the window up 10 and
			// moves both buttons down 20. For example, six visible labels give two extra, so the
			// changes are +40, +20 and -40.
			activeChildCount -= 4;
			backGroundTransform.localScale += Vector3.up * 20 * activeChildCount;
			transform.localPosition += Vector3.up * 10 * activeChildCount;
			commitButton.transform.localPosition += Vector3.down * 20 * activeChildCount;
			cancelButton.transform.localPosition += Vector3.down * 20 * activeChildCount;
		}
	}
}
