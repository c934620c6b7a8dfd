/*
 * Lets the user pick which contents tab the parent list window shows. SetData highlights the
 * button for the current tab and wires up all three buttons. A click sets the parent's
 * SelectContentsType, which rebuilds the parent's list, and then destroys this window.
 */
using UnityEngine;
using SolteRex;

/// <summary>宝箱の中身絞込窓</summary>
public class TreasureBoxContentsSelectWindow : MonoBehaviour {

	[SerializeField]
	UIImageLabelButton equipmentButton;
	[SerializeField]
	UIImageLabelButton gemButton;
	[SerializeField]
	UIImageLabelButton commodityButton;

	public void SetData(TreasureBoxContentsListWindow parent)
	{
		switch (parent.SelectContentsType)
		{
			case TreasureBoxContentsListWindow.ContentsType.Equipment:
				NowSelectButton(equipmentButton);
				break;
			case TreasureBoxContentsListWindow.ContentsType.Gem:
				NowSelectButton(gemButton);
				break;
			case TreasureBoxContentsListWindow.ContentsType.Commodity:
				NowSelectButton(commodityButton);
				break;
			// None, or any other value, leaves every button unhighlighted.
			default:
				break;
		}

		UIClickListener.Get(equipmentButton.gameObject).onClick += (_) =>
		{
			parent.SelectContentsType = TreasureBoxContentsListWindow.ContentsType.Equipment;
			Destroy(this.gameObject);
		};
		UIClickListener.Get(gemButton.gameObject).onClick += (_) =>
		{
			parent.SelectContentsType = TreasureBoxContentsListWindow.ContentsType.Gem;
			Destroy(this.gameObject);
		};
		UIClickListener.Get(commodityButton.gameObject).onClick += (_) =>
		{
			parent.SelectContentsType = TreasureBoxContentsListWindow.ContentsType.Commodity;
			Destroy(this.gameObject);
		};
	}

	// 現在の絞込条件に相当するボタン処理
	private void NowSelectButton(UIImageLabelButton button)
	{

		if (button)
		{
			// The current tab's button uses the select sprite for both the normal and hover
			// states, so it stays highlighted under the pointer.
			button.normalSprite = "but_long_green_select";
			button.hoverSprite = "but_long_green_select";
		}
		var label = button.FindChildAs<UISprite>("Background");
		if (label)
		{
			label.spriteName = "but_long_green_select";
		}
	}
}
