/*
 * Decides how a raid's final result reaches the player and opens the result window. On the raid
 * map it plays a clear or fail animation and spawns a result button; once the animation ends,
 * clicking that button opens the window once. Elsewhere the window opens at once, after fetching
 * profile data for the requester and last-hit players while the screen is darkened. A result error
 * is queued as a priority dialog that finishes only when its confirm button is clicked, which it
 * learns through a static flag.
 */
using System;
using System.Collections.Generic;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

namespace Raid
{
	class RaidFinalResultWindowController
	{
		private DarkenStack Darken { get; set; }
		private UIAnchor Anchor { get; set; }
		private RaidFinalResultWindow raidFinalResultWindowPrefab;
		
		public RaidFinalResultWindowController(RaidFinalResultWindow windowPrefab, DarkenStack darken)
		{
			this.raidFinalResultWindowPrefab = windowPrefab;
			this.Darken = darken;
			this.Anchor = MainScene.Instance.Anchor;
		}

		public void ShowRaidFinalResult(GmsvRaidFinalResult param)
		{
			if (MainScene.IsRaidMap()) {
				ShowRaidFinalResultInRaidMap(param);
			}
			else {
				OpenRaidFinalResultWindow(param);
			}
		}

		/// <summary>
		/// The dialog task waits for other common windows, shows the error with one confirm button,
		/// then waits until that button sets the flag, and resets the flag when done. The flag is
		/// also cleared before queueing so a stale true cannot end the wait early. Because it is
		/// static, every controller instance shares it.
		/// </summary>
		public void RecvNotifyRaidFinalResultError(GmsvNotifyRaidFinalResultError param)
		{
			var errMessage = MessageDataLoader.Instance.GetString(MessageDataSheetNames.RAID, new MessageDataId(1u, 4u, 18u));
			var confirmation = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1u, 0u, 10u));
			var title = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1u, 1u, 1u));
			var scene = MainScene.Instance;
			var raidResultException = TaskExtension.VoidTask().WaitForOtherCommonWindow().ContinueWithTask(() =>
				CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam {
					parent = this.Anchor.gameObject,
					offsetZ = -100,
					mainText = errMessage,
					title = title,
					buttons = new List<CommonWindow.ButtonCreateParam> {
						new CommonWindow.ButtonCreateParam {
							text = confirmation,
							onButtonClicked = w =>
							{
								w.CloseDestroyDialogBackground();
								waitingRaidResultErrorComfirmButtonClick = true;
							}
						}
					}
				})).WaitWhile(() => !waitingRaidResultErrorComfirmButtonClick).
				ContinueWithTask(()=> {
					waitingRaidResultErrorComfirmButtonClick = false;
					return Task.Empty();
				});
			waitingRaidResultErrorComfirmButtonClick = false;
			MainScene.Instance.StartOrEnqueue(new PriorityWindow(PriorityWindow.Priority.RaidResultException,
				scene.ContinueNextWindowTaskOrEmpty(raidResultException)));
		}

		private void OpenRaidFinalResultWindow(GmsvRaidFinalResult param)
		{
			RaidFinalResultWindow resultWindow = raidFinalResultWindowPrefab.InstantiateAsChildOf(this.Anchor.gameObject);
			// Offsets z by -100 from the prefab's own position.
			resultWindow.transform.localPosition += Vector3.back * 100;
			RaidMenuWindow raidMenu = MainScene.Instance.Anchor.GetComponentInChildren<RaidMenuWindow>();
			if (raidMenu) {
				var originalPosition = raidMenu.transform.localPosition;
				// The raid menu is moved 3000 units up while the result shows, and AfterCloseEvent
				// puts it back at its saved position.
				raidMenu.transform.localPosition = Vector3.up * 3000f;
				resultWindow.AfterCloseEvent += () => {
					raidMenu.transform.localPosition = originalPosition;
				};
			}
			// A zero ID means there is no such player, so it is left out of the fetch; Setup turns
			// missing keys into null.
			List<CharacterUID> uids = new List<CharacterUID>();
			if (0 != param.info.requestorCUID.Value) {
				uids.Add(param.info.requestorCUID);
			}
			if (0 != param.info.lastHitCUID.Value) {
				uids.Add(param.info.lastHitCUID);
			}
			this.Darken.Push();
			// The window stays inactive until the data arrives; Setup runs only then, and the
			// darken is popped in the same callback.
			resultWindow.gameObject.SetActive(false);
			MyPageData.Instance.FetchMypageDataAsync(uids).OnComplete(mr => {
				resultWindow.gameObject.SetActive(true);
				resultWindow.Setup(param, mr.Result);
				this.Darken.Pop();
			}).Start(new CoroutineRunner(MainScene.Instance));
		}

		/// <summary>
		/// Removes the click handler that called it, so later clicks on the result button open no
		/// second window, then opens the window.
		/// </summary>
		private void OpenRaidFinalResultWindowByResultButton(GmsvRaidFinalResult param, UIClickListener.VoidDelegate unregisteredHandler)
		{
			var g = resultButtonForRaid.FindChildAs<UISprite>("BackgroundScaler/Background");
			UIClickListener.Get(g.gameObject).onClick -= unregisteredHandler;
			OpenRaidFinalResultWindow(param);
		}

		private void ShowResultButtonForRaid()
		{
			resultButtonForRaid = MainScene.Instance.InstantiateResultButton();
		}

		/// <summary>
		/// Win and Lose each choose a prefab path; the animation's end event calls onAnimationEnd.
		/// </summary>
		private void ShowRaidFinishedEffect(GmsvRaidFinalResult param, Action<UIBaseAnimationEventHandler> onAnimationEnd)
		{
			string path = string.Empty;
			switch (param.result) {
			case RaidBattleFinalResult.Win:
				path = "Prefab/Raid/MissionClear";
				break;
			case RaidBattleFinalResult.Lose:
				path = "Prefab/Raid/MissionFailed";
				break;
			}
			GameObject raidResultEffect = (Resources.Load(path) as GameObject).InstantiateAsChildOf(Anchor.gameObject);
			raidResultEffect.transform.localPosition += Vector3.back * 200;
			UISpriteAnimationEventHandler animEventHandler = raidResultEffect.GetComponent<UISpriteAnimationEventHandler>();
			animEventHandler.OnAnimationEnd += onAnimationEnd;
		}

		static bool waitingRaidResultErrorComfirmButtonClick;
		private OpenResultWindow resultButtonForRaid;

		/// <summary>
		/// An open revival window is closed; only when there is none is a timeout result window
		/// force-closed.
		/// </summary>
		private void ShowRaidFinalResultInRaidMap(GmsvRaidFinalResult param)
		{
			RaidRevivalWindow raidRevivalWindow = Anchor.GetComponentInChildren<RaidRevivalWindow>();
			if (raidRevivalWindow != null) {
				raidRevivalWindow.Close();
			}
			else {
				RaidTimeoutResultWindow raidTimeoutResultWindow = Anchor.GetComponentInChildren<RaidTimeoutResultWindow>();
				if (raidTimeoutResultWindow != null) {
					raidTimeoutResultWindow.ForceCloseWindow();
				}
			}
			Action<UIBaseAnimationEventHandler> onAnimationEnd = obj =>
			{
				// Declared null first so the lambda can refer to itself when it unregisters. The
				// handlers are attached only after the animation ends, by which time
				// ShowResultButtonForRaid below has set resultButtonForRaid. The second handler
				// hides the main menu on every click and is never removed.
				UIClickListener.VoidDelegate onClick = null;
				onClick = go => {
					OpenRaidFinalResultWindowByResultButton(param, onClick);
				};
				UIClickListener.Get(resultButtonForRaid.FindChildAs<UISprite>("BackgroundScaler/Background").gameObject).onClick +=
					onClick;
				UIClickListener.Get(resultButtonForRaid.FindChildAs<UISprite>("BackgroundScaler/Background").gameObject).onClick += delegate {
					MainScene.Instance.MainMenu.Hide();
				};
			};
			// The effect starts before the button exists; the button is read only in the
			// animation-end callback.
			ShowRaidFinishedEffect(param, onAnimationEnd);
			ShowResultButtonForRaid();
		}
	}
}
