/*
 * Places this object at an anchor's position plus an offset chosen by State from a serialized
 * list. The anchor position is read once in Awake, and State 0 is applied there, so the list needs
 * at least one offset.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ある GameObject を アンカーにして、相対的に配置された要素の座標を stateの値によって切り替える
/// </summary>
public class UIStatePositionAdjuster : MonoBehaviour
{
	[SerializeField] GameObject _anchor;
	[SerializeField] List<Vector3> _offsets = new List<Vector3>();

	private Vector3 _basePosition;
	private int state;

	void Awake()
	{
		_basePosition = _anchor.transform.localPosition;
		State = 0;
	}

	public int State
	{
		get { return state; }
		set
		{
			// An invalid index is still stored, but it is logged and the position is left
			// unchanged.
			state = value;

			if (state < 0 || state >= _offsets.Count)
			{
				Debug.LogError("provided invalid state index : " + state);
				return;
			}

			AdjustPosition(_offsets[state]);
		}
	}

	private void AdjustPosition(Vector3 offset)
	{
		transform.localPosition = _basePosition + offset;
	}
}
