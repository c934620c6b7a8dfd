/*
 * Clicking this object instantiates the blocked-user list prefab beside it under the same parent,
 * offset 20 units along negative z.
 */
using UnityEngine;
using Aiming.IteratorTasks;
using SolteRex;

public class ChatBlockedUserListButton : MonoBehaviour
{
	[SerializeField]
	private GameObject blockedListPrefab = null;
	
	void Start ()
	{
		UIClickListener.Get(gameObject).onClick += delegate(GameObject x)
		{
			GameObject obj = UnityExtensions.InstantiateAsChildOf(this.blockedListPrefab, base.transform.parent);
			obj.transform.localPosition = Vector3.back * 20;
		};
	}
}
