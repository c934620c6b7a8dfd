/*
 * Shows presents in a paged scroll list and reuses its row objects. Reset grows the row pool to
 * the number of presents, fills the first rows and clears and hides the rest, clamps the current
 * page, switches between the empty label and the list, then raises OnRefresh. Clicks on a row's
 * open and detail buttons are forwarded through this list's own events. Open All gathers the UIDs
 * of the active rows, and a page change is forwarded before the scroll position is reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

public class PresentBoxList : MonoBehaviour
{
	[SerializeField] UIPageScrollList m_ScrollList;
	[SerializeField] PresentBoxWindowListItem m_ListItemPrefab;
	[SerializeField] UIButton m_OpenAllButton;
	[SerializeField] UISysFontLabel m_EmptyLabel;

	Action onRefresh = () => { };
	public event Action OnRefresh { add { onRefresh += value; } remove { onRefresh -= value; } }
	Action<PresentUID> onClickOpenButton = presentUID => { };
	public event Action<PresentUID> OnClickOpenButton { add { onClickOpenButton += value; } remove { onClickOpenButton -= value; } }
	Action<PresentData> onClickDetailButton = data => { };
	public event Action<PresentData> OnClickDetailButton { add { onClickDetailButton += value; } remove { onClickDetailButton -= value; } }
	Action<PresentUID[]> onClickOpenAllButton = uids => { };
	public event Action<PresentUID[]> OnClickOpenAllButton { add { onClickOpenAllButton += value; } remove { onClickOpenAllButton -= value; } }
	Action<UIPageScrollList.PageInformation> onClickPageChangeButton = _ => { };
	public event Action<UIPageScrollList.PageInformation> OnClickPageChangeButton { add { onClickPageChangeButton += value; } remove { onClickPageChangeButton -= value; } }

	public int CurrentPage 
	{
		get { return m_ScrollList.CurrentPage; }
		set { m_ScrollList.CurrentPage = value; }
	}

	public int MaxPage
	{
		get { return m_ScrollList.MaxPage; }
	}

	void Awake()
    {
        UIClickListener.Get (m_OpenAllButton.gameObject).onClick += _ => {
			var uids = new List<PresentUID> ();
			// Rows that Reset hid are inactive and skipped, as are rows with no Data.
			foreach (var item in this.m_ScrollList.ScrollListItems.Where(item => item.activeInHierarchy)) {
				var data = item.GetComponent<PresentBoxWindowListItem> ().Data;
				if (data == null)
					continue;
				var uid = data.presentUID;
				uids.Add (uid);
			}
			this.onClickOpenAllButton (uids.ToArray ());
		};
	}

	void Start()
	{
		// Both handlers run on every page change, in this order: forward the event, then reset the
		// scroll.
		m_ScrollList.OnChangedPage += TriggerOnClickPageChangeButtonEvent;
		m_ScrollList.OnChangedPage += ResetScrollPosition;
	}

	void TriggerOnClickPageChangeButtonEvent(UIPageScrollList.PageInformation pageinfo)
	{
		onClickPageChangeButton(pageinfo);
	}

	public bool isEnabled
	{
		get { return gameObject.activeSelf; }
		set {
			if(value == false) {
				StartCoroutine(DoDisable());
			}
			else {
				gameObject.SetActive(value);
				// The scroll list is woken after activation so it can refresh its layout.
				m_ScrollList.WakeUpScrollList();
			}
		}
	}

	System.Collections.IEnumerator DoDisable()
	{
		yield return null;
		gameObject.SetActive(false);
	}

	bool isScrollListEmpty
	{
		get { return m_ScrollList.gameObject.activeSelf; }
		// Setting this to true shows the empty label, disables Open All and hides the scroll list;
		// setting it to false does the reverse and wakes the list.
		set {
			m_EmptyLabel.enabled = value;
			m_OpenAllButton.isEnabled = !value;

			m_ScrollList.gameObject.SetActive(!value);

			if(!value)
			{
				m_ScrollList.WakeUpScrollList();
			}
		}
	}

	void ResetScrollPosition (UIPageScrollList.PageInformation pageInforamation)
	{
		m_ScrollList.ResetScrollPosition();
	}
	
	public void Reset(PresentData[] datas, int max)
	{
		m_ScrollList.MaxCount = max;

		// Rows are only added, never removed, so the pool stays at the largest count seen. For
		// example, 3 rows and 5 presents create 2 more rows; a later Reset with 2 presents clears
		// and hides rows 2 through 4.
		if (m_ScrollList.CurrentItemCount < datas.Length) {
            int createCount = datas.Length - m_ScrollList.CurrentItemCount;

            for (int i = 0; i < createCount; i++)
            {
                var listItem = m_ScrollList.AddChild<PresentBoxWindowListItem>(m_ListItemPrefab.gameObject);
                listItem.RemovePanel();
                // The row receives the delegate value it has at this moment, so handlers
                // subscribed to this list's events later are not added to rows that already exist.
                listItem.OnClickOpenButton += onClickOpenButton;
                listItem.OnClickDetailButton += onClickDetailButton;
            }
		}

		var currentItems = m_ScrollList.ScrollListItems;
		for (int i = 0; i < currentItems.Count; ++i)
		{
			if (i < datas.Length)
			{
				var data = datas [i];
				var item = currentItems [i].GetComponent<PresentBoxWindowListItem> ();
				// Literal "\n" sequences are converted to Environment.NewLine before the row is
				// set up.
				data.message = data.message.Replace ("\n", Environment.NewLine);
				item.Setup(data);
				item.gameObject.SetActive (true);
			}
			else
			{
				var item = currentItems [i];
				item.GetComponent<PresentBoxWindowListItem>().Clear();
				item.SetActive (false);
			}
		}

		// Clamps the page after the count changes; for example, if the list was on page 3 and only
		// 2 pages remain, it moves to page 2.
		if(CurrentPage > MaxPage)
        {
            CurrentPage = MaxPage;
        }
		
		isScrollListEmpty = (datas.Length == 0);
		// The setter above can activate the scroll list even while this object is being disabled,
		// so the list is hidden again in that case.
		if(this.isEnabled == false)
			m_ScrollList.gameObject.SetActive(false);

		m_ScrollList.RefreshPageControlPanel ();
	    onRefresh();
	}
}
