/*
 * Lays out five star items in a row and lights the first num of them. The lit stars play their
 * grow tweens one after another through a chained task. When all five are lit, a Blink tween then
 * plays on every child.
 */
using UnityEngine;
using Aiming.IteratorTasks;

public class RankRendererInResultWindow : MonoBehaviour
{
    [SerializeField]
    private GameObject m_RenderContentsItem;
    [SerializeField]
    private float m_ContentsMargin = 2.0f;

    public void SetRank(uint num)
    {
        // Rank values above 5 are rejected with no stars created.
        if (num > 5)
        {
            Debug.LogError("invalid num in RankRenderContents");
            return;
        }
        var task = TaskExtension.VoidTask();
        for(uint i = 0; i < 5; ++i)
        {
            var item = m_RenderContentsItem.Instantiate();
            var starIcon = item.FindChildAs<UISprite>("Star");
            var growIcon = item.FindChildAs<UISprite>("Grow");
            var resourceName = "result_star";
            if (i >= num)
            {
                resourceName = "result_star_gray";
            }
            else
            {
                // Each lit star's tween waits for the previous one, because the task chain only
                // moves on once that tween disables itself.
                task = task.ContinueWithTask(() =>
                {
                    var tween = starIcon.gameObject.GetComponent<UITweener>();
                    tween.Play(true);
                    return TaskExtension.WaitWhile(() => { return tween.enabled; });
                });
            }

            starIcon.spriteName = resourceName;
            // Lit stars start at zero scale so they stay hidden until their tween runs.
            if (i < num)
            {
                starIcon.transform.localScale = Vector3.zero;
            }
            growIcon.color = Color.white;
            item.transform.parent = transform;
            item.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            // With a Grow scale of 40 and margin 2, stars sit at x = 0, 42, 84 and so on.
            item.transform.localPosition = new Vector3((growIcon.transform.localScale.x + m_ContentsMargin) * (float)i, 0, 0);
        }

        // The blink finale runs only for a full five-star rank, after every star tween has
        // finished.
        if (5 <= num)
        {
            task = task.OnComplete(TweenPlay);
        }

        task.Start(new CoroutineRunner(this));
    }

    private void TweenPlay(Task task)
    {
        // Iterates over every child of this transform and expects each to contain a Blink tweener.
        foreach (Transform child in transform)
        {
            var tween = child.gameObject.FindChildAs<UITweener>("Blink");
            tween.Play(true);
        }
    }
}
