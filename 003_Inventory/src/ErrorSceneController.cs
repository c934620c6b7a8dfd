/*
 * Shows an error screen whose confirm button fades out (when MainSystem exists), loads the
 * DestroyMainSystem scene, then forces garbage collection and unloads unused assets.
 */
using System;
using System.Collections;
using Garvoria.EffectX;
using UnityEngine;

public class ErrorSceneController : MonoBehaviour
{
	[SerializeField]
	private UILabelButton confirmButton;

	private Coroutine coroutineHandler;
	private readonly string nextSceneName = "DestroyMainSystem";

	void Awake()
	{

		if (null != MainSystem.Instance)
		{
			MainSystem.Instance.Fader.StartFadeIn();
			SingletonMonoBehaviour<SoundManager>.Instance.PlayDefaultTheme();
		}

		UIClickListener.Get(this.confirmButton.gameObject).onClick += _ =>  {
			// While the coroutine runs the handle is non-null, so further clicks are ignored.
			if (null == coroutineHandler)
			{
				coroutineHandler = StartCoroutine(GotoNextScene());
			}
		};
	}

	private IEnumerator GotoNextScene()
	{
		if (null != MainSystem.Instance)
		{
			MainSystem.Instance.Fader.StartFadeOut();
			while (MainSystem.Instance.Fader.IsFading)
			{
				yield return 0;
			}
		}

		yield return Application.LoadLevelAsync(nextSceneName);
		GC.Collect();
		yield return Resources.UnloadUnusedAssets();

		this.coroutineHandler = null;
	}
}
