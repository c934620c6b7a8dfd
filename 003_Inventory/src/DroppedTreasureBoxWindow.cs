/*
 * Shows treasure box icons in a grid and plays a short pop animation on each new one.
 * AddTreasureBoxIcon instantiates the prefab under the grid, sets its icon, repositions the grid
 * and starts ScaleAnimation. ScaleAnimation is a state machine that a TweenScale advances by
 * calling TweenCallWhenReturn and then TweenCallWhenFinished on this window. All running
 * animations share the one state field.
 */
using System.Collections;
using UnityEngine;
using Aiming.IteratorTasks;

public class DroppedTreasureBoxWindow : MonoBehaviour
{
    [SerializeField]
    UIGrid m_BoxList;
    [SerializeField]
    UIDragPanelContents m_ItemPrefab;

    enum scaleAnimetionState
    {
        Start,
        Return,
        End
    }

    scaleAnimetionState state;

    public void ResetTreasureBoxIcon()
    {
        // Destroy takes effect at the end of the frame, so removed children still count toward the
        // limit in AddTreasureBoxIcon until then.
        foreach (Transform child in m_BoxList.transform)
        {
            Destroy(child.gameObject);
        }
    }

    public void AddTreasureBoxIcon(MulId iconId)
    {
        // The check runs before adding, so the grid can reach 21 icons, since adding is allowed at
        // counts 0 through 20.
        if (m_BoxList.transform.childCount > 20)
        {
            return;
        }

        UIDragPanelContents addItem = m_ItemPrefab.InstantiateAsChildOf<UIDragPanelContents, UIGrid>(m_BoxList).RemovePanel();

        addItem.transform.localPosition = Vector3.back;
        UIIconSprite itemTexture = addItem.transform.FindChildAs<UIIconSprite> ("Icon");
        // The icon's scale is saved before IconId and IconType are assigned and written back
        // afterwards, so any scale change those setters make is undone.
        Vector3 iconSize = itemTexture.transform.localScale;
        itemTexture.IconId = iconId;
        itemTexture.IconType = e_IconType.TreasureBox;
        itemTexture.transform.localScale = iconSize;
        m_BoxList.Reposition();

        ScaleAnimationAsync(addItem.gameObject).Start(new CoroutineRunner(this));
    }

    Aiming.IteratorTasks.Task ScaleAnimationAsync(GameObject item)
    {
        return new Aiming.IteratorTasks.Task(ScaleAnimation(item));
    }

    IEnumerator ScaleAnimation(GameObject item)
    {
        TweenScale tweener = null;
        state = scaleAnimetionState.Start;
        while (state != scaleAnimetionState.End)
        {
            switch (state)
            {
                case scaleAnimetionState.Start:
                    tweener = item.GetComponent<TweenScale>();
                    if (null != tweener)
                    {
                        GameObject.Destroy(tweener);
                    }
                    tweener = item.AddComponent<TweenScale>();
                    // The tween grows the item from 1 to 4 times its size in 0.1 seconds.
                    tweener.to = new Vector3(4, 4, 4);
                    tweener.from = new Vector3(1, 1, 1);
                    tweener.style = UITweener.Style.Once;
                    tweener.method = UITweener.Method.Linear;
                    tweener.duration = 0.1f;
                    // The tween invokes these methods by name on eventReceiver, so renaming
                    // TweenCallWhenReturn or TweenCallWhenFinished stops the state from advancing.
                    tweener.callWhenFinished = "TweenCallWhenReturn";
                    tweener.eventReceiver = gameObject;
                    while (state != scaleAnimetionState.Return)
                    {
                        yield return 0;
                    }
                    break;
                case scaleAnimetionState.Return:
                    tweener.callWhenFinished = "TweenCallWhenFinished";
                    // Toggle plays the same tween backwards, from 4 to 1, and the finish callback
                    // now ends the animation.
                    tweener.Toggle();
                    while (state != scaleAnimetionState.End)
                    {
                        yield return 0;
                    }
                    break;
                case scaleAnimetionState.End:
                    GameObject.Destroy(tweener);
                    break;
            }
        }
    }

    void TweenCallWhenReturn()
    {
        state = scaleAnimetionState.Return;
    }

    void TweenCallWhenFinished()
    {
        state = scaleAnimetionState.End;
    }
}
