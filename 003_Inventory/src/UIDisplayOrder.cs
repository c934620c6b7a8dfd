/*
 * A singleton that stacks UIDisplayOrderItem objects by parenting them under itself. Each item
 * gets a local z of minus its list index times 25, so later pushes sit further toward negative z.
 * Every push and pop re-runs the layout.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIDisplayOrder : MonoBehaviour
{
	public static UIDisplayOrder Instance;
	private List<UIDisplayOrderItem> orderList = new List<UIDisplayOrderItem>();
	private readonly float orderMargin = 25f;
	
	void Awake()
	{
		Instance = this;		
	}
	 
	public void Push(UIDisplayOrderItem obj)
	{
		if(!orderList.Contains(obj)){
			orderList.Add(obj);
			obj.transform.parent = transform;
		}
		Adjust();
	}
	
	public void Pop(UIDisplayOrderItem obj)
	{
		if(orderList.Contains(obj)){
			orderList.Remove(obj);
		}
		Adjust();
	}
	
	void Adjust()
	{
		// Destroyed items compare equal to null and are removed before the indices are assigned.
		orderList.RemoveAll((x)=>{return x == null;});
		for(int i=0; i<orderList.Count; i++)
		{
			orderList[i].SetOffsetZ(-(i * orderMargin));
			Vector3 pos = orderList[i].transform.localPosition;
			orderList[i].transform.localPosition = new Vector3(pos.x, pos.y, -(i * orderMargin));
		}
	}
}
