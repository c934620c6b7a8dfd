/*
 * Shows one dot per page in a UIGrid by cloning the hidden on-sprite, then marks the current page
 * by copying the on or off sprite's atlas and name onto each dot. Rebuilding runs as a coroutine
 * guarded by a flag, so a rebuild waits for one already running. State changes are ignored until
 * the dot list matches the page count.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIPageDots : MonoBehaviour
{
	// this grid is used to layout the page dots
	[SerializeField]  private UIGrid targetGrid;

	// Sprites for the page on and off
	[SerializeField]  private UISprite pageOnSprite;
	[SerializeField]  private UISprite pageOffSprite;

	[SerializeField]  private int numberOfPages;

	private List<UISprite> dotSprites;
	
	private int currentPage = 0;
	
	private Vector3 startPos;
	private bool beingSetup;

	// Use this for initialization
	void Awake ()
	{
		pageOnSprite.enabled = false;
		pageOffSprite.enabled = false;

		// The grid's original position, used as the centre reference when the grid is shifted.
		startPos = targetGrid.transform.localPosition;
	}

	void Start()
	{
		SetupPageDots (numberOfPages);
		ChangeDotsState (currentPage);
	}

	private void SetupPageDots(int pages)
	{
		StartCoroutine (DoSetupPageDots (pages));
	}
	
	private IEnumerator DoSetupPageDots(int pages)
	{
		while (beingSetup)
			yield return null;

		beingSetup = true;
		
		//destroy all old sprites
		foreach (UISprite sprite in targetGrid.GetComponentsInChildren<UISprite>())
		{
			Destroy(sprite.gameObject);
		}

		//make new ones
		dotSprites = new List<UISprite> ();

		// With one page or none, no dots are made; the dot count then differs from the page count,
		// so ChangeDotsState does nothing.
		if (numberOfPages > 1)
		{
			for (int i = 0; i < numberOfPages; i++)
			{
				UISprite currentDot = pageOnSprite.InstantiateAsChildOf<UISprite>(targetGrid.gameObject);
				currentDot.name = string.Format("{0:D2}_dot",i);
				currentDot.enabled = true;
				dotSprites.Add (currentDot);
			}
		}

		// Destroy only takes effect at the end of a frame, so waiting one frame lets Reposition
		// lay out only the new dots.
		yield return null;
		targetGrid.Reposition ();
		
		// shift it so that it's centered
		targetGrid.transform.localPosition = new Vector3 (startPos.x - targetGrid.cellWidth * (pages - 1)/2f, startPos.y, startPos.z);

		beingSetup = false;
		ChangeDotsState (currentPage);
	}

	private void ChangeDotsState(int current)
	{
		if (dotSprites.Count != numberOfPages)
			return;

		for (int i = 0; i < numberOfPages; i++)
		{
			var sprite = dotSprites [i];

			var refSprite = i == current ? pageOnSprite : pageOffSprite;
			
			sprite.atlas = refSprite.atlas;
			sprite.spriteName = refSprite.spriteName;
			sprite.MakePixelPerfect ();
		}
	}
	
	public void ChangeCurrentPage(int page)
	{
		// Clamped to 0 through numberOfPages − 1; with zero pages, Min gives −1 and Max raises it
		// to 0.
		currentPage = System.Math.Max (0, System.Math.Min (numberOfPages - 1, page));
		ChangeDotsState (currentPage);
	}

	public int NumberOfPages
	{
		get
		{
			return numberOfPages;
		}

		set
		{
			numberOfPages = value;
			currentPage = System.Math.Max(0, System.Math.Min(numberOfPages - 1, currentPage));
			// The rebuild coroutine reapplies the current page when it finishes, so the call on
			// the next line can be skipped until the count matches.
			SetupPageDots (numberOfPages);
			ChangeDotsState (currentPage);
		}
	}

	public void MoveNextPage()
	{
		ChangeCurrentPage (currentPage + 1);
	}

	public void MovePreviousPage()
	{
		ChangeCurrentPage (currentPage - 1);
	}
}
