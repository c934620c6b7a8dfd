/*
 * Offers two class choices side by side. A click on either model item is forwarded through
 * OnSelectClassUpModel, and the close button raises OnCancel. SetUp fills the left and right items
 * with their classes.
 */
using SolteRex;
using System;
using UnityEngine;

public class ClassUpSelectView : MonoBehaviour
{
	[SerializeField]
	private UIButton _closeButton;
	[SerializeField]
	private ClassUpModelItem _classUpModel_left;
	[SerializeField]
	private ClassUpModelItem _classUpModel_right;

	public event Action<e_Class> OnSelectClassUpModel = _ => {};
	public event Action OnCancel = () => {};

	private void Awake()
	{
		UIClickListener.Get(_closeButton.gameObject).onClick += (o) => 
		{
			OnCancel();
		};

		_classUpModel_left.OnSelectItem += x =>
		{
			OnSelectClassUpModel(x);
		};

		_classUpModel_right.OnSelectItem += x =>
		{
			OnSelectClassUpModel(x);
		};
	}

	public void SetUp(e_Class leftClass, e_Class rightClass)
	{
		_classUpModel_left.Setup(leftClass);
		_classUpModel_right.Setup(rightClass);
	}

	public bool isEnabled
	{
		get
		{
			return gameObject.activeSelf;
		}
		set
		{
			// Deactivation is deferred by one frame through DoDisable, while activation happens at
			// once.
			if (!value)
			{
				StartCoroutine(DoDisable());
			}
			else
			{
				gameObject.SetActive(value);
			}
		}
	}

	private System.Collections.IEnumerator DoDisable()
	{
		yield return null;
		gameObject.SetActive(false);
	}
}
