/*
 * Shows raid achievement rewards as a grid of items, one per model. SetAchievementModels and
 * AllClearItem first undo every model subscription and destroy the grid's children, so a rebuild
 * never leaves stale items listening to models. Each new item listens to its model's RefreshEvent,
 * opens an item detail window when its icon is clicked and is drawn once right away. Awake must
 * run before these calls because it finds the grid and the darken stack.
 */
using SolteRex;
using System.Collections.Generic;
using UnityEngine;

namespace Raid
{
	/// <summary>
	/// Raid報酬リスト
	/// </summary>
	public class RaidAchievementRewardList : MonoBehaviour
	{
		[SerializeField]
		private RaidAchievementItem achievementItemPrefab;

		[SerializeField]
		private ItemDetailWindow itemDetailWindow;
		
		private UIGrid grid;

		private DarkenStack darken;

		private readonly List<System.Action> unsubscribeActions = new List<System.Action>();

		public void SetAchievementModels(List<RaidAchievementModel> achievementModelList)
		{
			UnsubscribeAll();
			grid.transform.DestroyChildren();

			foreach (var model in achievementModelList)
			{
				this.CreateAchievementItem(grid.gameObject, model);
			}
			grid.Reposition();
		}
		
		public void AllClearItem()
		{
			UnsubscribeAll();
			grid.transform.DestroyChildren();
			grid.Reposition();
		}
		
		private void Awake()
		{
			grid = transform.GetComponentInChildren<UIGrid>();

			darken = MainScene.Instance.Darken;
		}

		private void OnDestroy()
		{
			// Without this, models that outlive the list would still call Refresh on destroyed
			// items.
			UnsubscribeAll();
		}

		private void UnsubscribeAll()
		{
			foreach (var unsubscribe in unsubscribeActions)
			{
				unsubscribe();
			}
			unsubscribeActions.Clear();
		}
		
		private void CreateAchievementItem(GameObject parent, RaidAchievementModel model)
		{
			// Each item subscribes to the model's RefreshEvent and is unsubscribed when the list
			// is cleared, rebuilt or destroyed.
			var page = achievementItemPrefab.InstantiateAsChildOf(grid.gameObject);
			model.RefreshEvent += page.Refresh;
			unsubscribeActions.Add(() => model.RefreshEvent -= page.Refresh);

			page.OnClickIcon += OpenDetailWindow;

			page.Refresh(model);

			page.RemovePanel();
		}
		
		private void OpenDetailWindow(t_Commodity commodity, e_ItemGrade grade)
		{
			var window = itemDetailWindow.InstantiateAsChildOf<ItemDetailWindow, UIAnchor>(MainScene.Instance.Anchor);

			// Vector3.back is (0, 0, -1), so the window is placed at z = -50 relative to the
			// anchor.
			window.transform.localPosition = Vector3.back * 50f;

			window.SetUI(commodity, grade);
		}

		private void OnSendReceiveRequest()
		{
			darken.Push();
		}
	}
}
