/*
 * Builds a row of five rank stars under this object, lit up to the given rank and gray after it.
 * SetRank chains one tween per lit star into a single task, so the lit stars animate one after
 * another. On a full rank of five it appends TweenPlay, which starts every star's blink once the
 * chain ends.
 */
using System;
using System.Collections;
using UnityEngine;

namespace DungeonResultWindow
{
	public class ClearRankView : MonoBehaviour
	{
		[SerializeField]
		private GameObject rankStarIconPrefab;

		[SerializeField]
		private float contentsMargin = 2f;

		public void SetRank(uint num)
		{
			// Ranks above 5 are only logged, and no stars are created.
			bool flag = num > 5u;
			if (flag)
			{
				Debug.LogError("invalid num in RankRenderContents");
			}
			else
			{
				Aiming.IteratorTasks.Task task = TaskExtension.VoidTask();
				int num2 = 0;
				while ((long)num2 < 5L)
				{
					GameObject gameObject = UnityExtensions.Instantiate(this.rankStarIconPrefab);
					UISprite starIcon = gameObject.FindChildAs<UISprite>("Star");
					UISprite uISprite = gameObject.FindChildAs<UISprite>("Grow");
					string text = "result_star";
					// Stars at or past the rank index are gray. For example, rank 3 lights indices
					// 0 to 2 and grays 3 and 4, while rank 0 leaves the task as the empty starting
					// task.
					bool flag2 = num2 >= (int)num;
					if (flag2)
					{
						text = "result_star_gray";
					}
					else
					{
						// Each step waits until the star's tween disables itself before the next
						// star's step starts.
						task = task.ContinueWithTask(delegate
						{
							UITweener tween = starIcon.gameObject.GetComponent<UITweener>();
							tween.Play(true);
							return TaskExtension.WaitWhile(() => tween.enabled);
						});
					}
					starIcon.spriteName = text;
					// Lit stars start at zero scale, so they appear only through their tween.
					if (!flag2)
					{
						starIcon.transform.localScale = Vector3.zero;
					}
					uISprite.color = Color.white;
					gameObject.transform.parent = base.transform;
					gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
					gameObject.transform.localPosition = new Vector3((uISprite.transform.localScale.x + this.contentsMargin) * (float)num2, 0f, 0f);
					num2++;
				}
				bool flag3 = 5u <= num;
				if (flag3)
				{
					task = task.OnComplete(new Action<Aiming.IteratorTasks.Task>(this.TweenPlay));
				}
				task.Start(new CoroutineRunner(this));
			}
		}

		private void TweenPlay(Aiming.IteratorTasks.Task task)
		{
			IEnumerator enumerator = base.transform.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					Transform transform = (Transform)enumerator.Current;
					UITweener uITweener = transform.gameObject.FindChildAs<UITweener>("Blink");
					uITweener.Play(true);
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}
	}
}
