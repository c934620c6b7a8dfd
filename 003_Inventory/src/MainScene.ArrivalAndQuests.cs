/*
 * Handles the own player's arrival on a map and the quest messages sent by the server.
 * PlayerAppearReceived runs only for the own player's uid and splits into two paths. Towns, PvP
 * maps and lobbies fade in and pass their windows to StartOrEnqueue. Other maps reload the caches,
 * play title and mission-start effects, or replay a continued mission's result. Quest handlers
 * send message display through CreateQuestMessage and refresh the QuestWindow through
 * QuestWindowNotify. Many steps are iterator Tasks that check each frame until a UI object appears
 * or disappears, and ShowQuestEffectQuestNo holds a clear effect until UpdateQuestGachaEffect
 * shows it.
 */
using Aiming.IteratorTasks;
using Garvoria.EffectX;
using SolteRex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public sealed partial class MainScene : MonoBehaviour
{
	/// <summary> tutorial0用のUI変更 </summary>
	private void ChangeFirstTutorialUIModeOrNomalMode()
	{
		//チュートリアル0の場合は専用のUIにチェンジしてあげて
		if (CurrentMap.Id == TutorialConfig.MissionTutorial0)
		{
			// There are three cases: the tutorial 0 map, a watch map and every other map. The
			// watch case only switches the watch UI and leaves chat, tutorial mode and the
			// overhead panel as they were.
			MainMenu.gameObject.SetActive(false);
	
			//自分のキャラの非表示
			var ownPlayer = CharManager.Instance.OwnPlayer;
			// The overhead panel may not exist yet, so the change runs as a global-context task
			// that keeps checking through ChangeActiveOfOverhead instead of being set directly.
			GlobalTaskRunnerContextExtensions.RunInGlobalContext(new Task(ChangeActiveOfOverhead(ownPlayer, false)));
		
			SetChatActivate(false);
		
			// The else branch clears this flag, so arriving on any map that is neither tutorial 0
			// nor a watch map turns first-tutorial mode off again.
			CharManager.Instance.SetFirstTutorialMode(true);
		}
		else if(IsWatchMap())
		{
			ChangeWatchUIMode();
		}
		else
		{
			MainMenu.enabled = true;
			//自分のキャラの表示
			var ownPlayer = CharManager.Instance.OwnPlayer;
			GlobalTaskRunnerContextExtensions.RunInGlobalContext(new Task(ChangeActiveOfOverhead(ownPlayer, true)));
			SetChatActivate(true);
			CharManager.Instance.SetFirstTutorialMode(false);
		}
	}
	
	/// <summary> 頭上パネルが用意できたら表示を切り替える </summary>
	private IEnumerator ChangeActiveOfOverhead(CPlayer player, bool active)
	{
		// Checks once per frame until the panel and its GameObject exist, then applies the
		// requested visibility a single time.
		while (player == null || player.OverheadPanel == null || player.OverheadPanel.gameObject == null)
		{
			yield return null;
		}
		player.OverheadPanel.gameObject.SetActive(active);
	}
	
	/// <summary> プレイヤーアピアした時の処理 </summary>
	private void PlayerAppearReceived(GmsvPlayerAppear param )
	{
		//自分のアピアのみをしてください
		var args = param.m_aPlayerAppear;
		// An appear message can carry many players. Arrival handling runs only when the own uid is
		// among them, so appear messages for other players are ignored.
		if (!args.Any(a => a.m_common.m_uid == COwnPlayerData.Instance.Uid)) {
			return;
		}
		
		//ログイン、再ログインのタイミングでサーバにお知らせリストを要求する
		CGmClCli.Instance.sendGmsvRequestAnnouncementSchedule( new GmsvRequestAnnouncementSchedule() ) ;
		
		//拠点、ダンジョン以外はここでFadeINする
		if (IsTown() || IsPvPMap() || IsLobby()) {

			// ワールドマップに移動したとき
			// Watch時の場合フェードイン処理の中でも初期化を行わないとwatch初期化が入らないのよ
			if ( IsWatchMap() )
			{
				ChangeWatchUIMode() ;
			}

			// The fade starts first. fadeCallback then waits until Fader.IsFading turns false
			// before it releases InputBlock, so input stays blocked for the whole fade.
			MainSystem.Instance.Fader.StartFadeIn();
			//フェード終了時のウィンドウ処理を全部ここに入れちゃお
			Task fadeCallback = ContinueNextWindowTaskOrEmpty(TaskExtension.WaitWhile(() => MainSystem.Instance.Fader.IsFading).OnComplete(_ => InputBlock = false));
			// A null continueLogin means a normal arrival rather than a continue. Only then is the
			// review dialog chained after the fade, and Apple review mode replaces it with an
			// empty task.
			if (continueLogin == null)
			{
				fadeCallback = fadeCallback.ContinueWithTask(() =>
				{
					//レビューのダイアログ表示処理
					if (MainSystem.Instance != null && !MainSystem.Instance.IsAppleReviewMode)
					{
						var userReview = new UserReview();
						return userReview.ShowingReviewWindowTask();
					}
					return Task.Empty();
				});
			}
			// Both the fade callback and the advent tutorial become PriorityWindow entries,
			// GameReview and Navigated. StartOrEnqueue decides when each one runs instead of
			// starting them here.
			StartOrEnqueue(new PriorityWindow(PriorityWindow.Priority.GameReview, fadeCallback));

			//ゲーム内町、ワールドマップ時の処理
			//遷移後のダイアログ処理 PriorityWindowに入れないと表示できないぞ！
			StartOrEnqueue(new PriorityWindow(PriorityWindow.Priority.Navigated, ContinueNextWindowTaskOrEmpty(TutorialFactory.CreateOnAdvent(Anchor, CurrentMap.Id))));

			// The webview refresh happens only in towns, not on PvP or lobby maps.
			if (IsTown()) {
				//町につくとwebviewの情報を更新する
				AssetBundleLoader.Instance.ReturnToTown();
			}
		} else {
			// Non-town maps reload the treasure box and quest caches as coroutines on this
			// MonoBehaviour. They run alongside the arrival effects below.
			StartCoroutine(DroppedTreasureBoxCache.Load(false));
			StartCoroutine(HavingTreasureBoxCache.Load(false));
			StartCoroutine(AcceptableQuestCache.Load(false));
			StartCoroutine(AcceptedQuestCache.Load(false));
			StartCoroutine(CompletedQuestCache.Load(false));
			DroppedTreasureBoxCache.Load(false).Start(new CoroutineRunner(this));

			//フェード終了時のウィンドウ処理を全部ここに入れちゃお
			Task fadeCallback;
			// On a normal arrival the mission-start effect and the advent tutorial are collected
			// first. They are handed to WhenAllTask only after the map or dungeon title effect
			// finishes.
			if (continueLogin == null) {
				var taskList = new List<Task> {
					new Task(DoMissionStartEffect()).OnComplete(_ => InputBlock = false)
				};
				// The advent tutorial is chained behind a 0.8 second delay task.
				taskList.Add(Task.Empty().DelayTask(0.8f).ContinueWithTask(() => TutorialFactory.CreateOnAdvent(Anchor, CurrentMap.Id)));

				// Dungeon data is looked up only for a nonzero dungeon id. If it stays null, the
				// plain map title is used instead of the dungeon title.
				DungeonInfoSrcData dungeon = null;
				if (warpInfo.m_dungeonId.Value != 0) {
					dungeon = AreaMapDataLoader.Instance.Dungeons.GetOrDefault(warpInfo.m_dungeonId);
				}
				// The chain waits for the own player to exist because
				// ChangeFirstTutorialUIModeOrNomalMode reads CharManager.Instance.OwnPlayer.
				fadeCallback = TaskExtension.VoidTask().WaitWhile(() => CharManager.Instance.OwnPlayer == null)
					.ContinueWithTask(() => {
					
						ChangeFirstTutorialUIModeOrNomalMode();
					
						//拠点名を表示
						IEnumerator mapTitleTask = dungeon != null ? DoDungeonTitleEffect(dungeon) : DoMapTitleEffect();
						return new Task(mapTitleTask).ContinueWithTask(() => {
							//タスクリストを開始
							return Task.WhenAllTask(taskList.ToArray());
						});
					});
				// This task is started directly on this scene's CoroutineRunner, while the town
				// branch passes its task to StartOrEnqueue.
				fadeCallback.Start(new CoroutineRunner(this));
			} else {	//コンテニューした場合
			
				// ワールドマップに戻ったとき
				if ( IsWatchMap() )
				{
					ChangeWatchUIMode() ;
				}
				
				// A positive clear time means the server holds a result for the continued mission.
				// The result is replayed first, then the mission is settled as cleared or failed.
				if (continueLogin.result.m_clearTime.Value > 0) {
					ResultInfoReceived(continueLogin.result);

					// With no wave count the mission counts as cleared. With a wave count it fails
					// only if the dungeon's MaxWaveCount is higher than the reached count: 5 and 3
					// fails, 5 and 5 clears. A missing dungeon counts as cleared, and a null
					// warpInfo settles neither way.
					if (!continueLogin.result.hasWaveCount) {
						OnMissionClear();
					} else if (warpInfo != null) {
						var dungeon = AreaMapDataLoader.Instance.Dungeons.GetOrDefault(warpInfo.m_dungeonId);
						if (dungeon != null && dungeon.MaxWaveCount > continueLogin.result.waveCount) {
							OnMissionFailed();
						} else {
							OnMissionClear();
						}
					}
					DisableTownMenu();
				} else {
					//コンテニュー時ハードクラッシュした場合の処理
					if (isMissionClearedWhenContinue || isMissionFailedWhenContinue) {
						// These flags are set outside this method. The cached _resultInfo is
						// replayed, and a clear is checked before a failure.
						ResultInfoReceived(_resultInfo);

						if (isMissionClearedWhenContinue) {		// mission clear
							OnMissionClear();
						} else if (isMissionFailedWhenContinue) {	// mission failed
							OnMissionFailed();
						}
						DisableTownMenu();
					}
				}

				// A continue releases input right away without waiting for a fade.
				InputBlock = false;
			}

			// bgmPlay is used only as the opening movie callback. Other players get the delayed
			// fade below but no PlayTheme call here.
			Action bgmPlay = () => {
				MainSystem.Instance.Fader.StartFadeInTime(0.2f);
				SoundManager.Instance.PlayTheme(CurrentMap.BgmId);
			};

			// Opening class players see the opening movie, which reports its start and finish to the
			// server and starts the theme through its callback.
			if (COwnPlayerData.Instance.PlayerClass == e_Class.Opening){
				CGmClCli.Instance.sendGmsvStartPrologueMovie(new GmsvStartPrologueMovie());
				Movies.OpeningBegin.Play(bgmPlay);
				CGmClCli.Instance.sendGmsvFinishPrologueMovie(new GmsvFinishPrologueMovie());
			} else {
				// The fade starts two frames later instead of at once.
				Task.Empty().DelayFrameTask(2).OnComplete(_ => {
					MainSystem.Instance.Fader.StartFadeInTime(0.2f);
				}).Start(new CoroutineRunner(this)); //フェードだけ時間差で開始する
			}
		}
	}
	
	/// <summary> フィールド共闘のお手伝いに協力して欲しい時 </summary>
	private void RecvGmsvAppointmentTimeNotify ( GmsvAppointmentTimeNotify param )
	{
		// The own player is read when the notify arrives. The window is built only after that
		// player's RevivalWindow has gone.
		COwnPlayer ownplayer = CharManager.Instance.OwnPlayer;
		(new Task(
				TaskExtension.WaitWhile(() => {
					return null != ownplayer.RevivalWindow;
				})
		 )).OnComplete(_ => {
				//フィールド共闘のアポ
				JoinBossMapWindow joinBossMapWindow = (UnityEngine.Resources.Load("Prefab/JoinBossMapWindow") as GameObject).GetComponent<JoinBossMapWindow>().InstantiateAsChildOf(Anchor);
				joinBossMapWindow.transform.localPosition += UnityEngine.Vector3.back * 310.0f;

				if ( null == joinBossMapWindow ) {
					Debug.LogError( "JoinBossMapWindow not found" ) ;
				}
				joinBossMapWindow.Setup( param ) ;
		}).Start(new CoroutineRunner(this));
	}
	
	/// <summary> マップ(拠点名)エフェクトの描画 </summary>
	private IEnumerator DoMapTitleEffect()
	{
		// The effect is created under Anchor and filled through OnMakeText. The coroutine ends
		// only when OnAnimationEnd fires, so a task chained after it waits for the whole
		// animation.
		UIBaseAnimationEventHandler effect
			= mapTitleEffectPrefab.InstantiateAsChildOf(Anchor.gameObject);
		
		effect.OnMakeText += (_, text) =>
		{
			text.FontSize = 26;
			text.gameObject.transform.localPosition = new Vector3(0f, 6.5f, -100f);
			
			// The area sheet is keyed by the current map id.
			var mapName = MessageDataLoader.Instance.GetString(
				MessageDataSheetNames.AREA,
				new MessageDataId( CurrentMap.Id.Value ) );
			text.Text = mapName;
		};
		
		// The lambda captures this local flag, and the loop below yields one frame at a time until
		// the flag is set.
		bool ended = false;
		effect.OnAnimationEnd += (_) => ended = true;
		
		while (!ended) {
		    yield return null;
		}
	}
	
	
	/// <summary> ダンジョン名/階層エフェクトの描画 </summary>
	private IEnumerator DoDungeonTitleEffect(DungeonInfoSrcData dungeon) {
		UIBaseAnimationEventHandler effect
			= dungeonTitleEffectPrefab.InstantiateAsChildOf(Anchor.gameObject);
		
		// The first OnMakeText call writes the dungeon name. Every later call writes the stage
		// line with a smaller font, placed lower.
		int callcount = 0;
		effect.OnMakeText += (_, text) =>
		{
			string showText = string.Empty;
			if(0 == callcount)
			{
				showText = dungeon.Name;
				text.FontSize = 26;
				text.gameObject.transform.localPosition
					= new Vector3(0f, 6.5f, -100f);
			}
			else
			{
				var stage = warpInfo.m_dungeonStage;
				var stageNum = dungeon.StageNum;
				var stageText = MessageDataLoader.Instance.GetString(
					MessageDataSheetNames.SYSM,
					new MessageDataId(90, 3, 0));
				// showText is empty here, so += works as a plain assignment. The format gets the
				// stage and StageNum + 1, so stage 2 with StageNum 4 passes 2 and 5.
				showText += string.Format(stageText, stage, stageNum + 1);
				
				text.FontSize = 24;
				text.gameObject.transform.localPosition
					= new Vector3(0f, -7f, -100f);
			}
			callcount++;
			
			text.Text = showText;
		};
		
		bool ended = false;
		effect.OnAnimationEnd += (_) => ended = true;
		
		while (!ended)
		{
			yield return null;
		}
	}

	/// <summary> ミッション開始エフェクトを描画 </summary>
	private IEnumerator DoMissionStartEffect(bool isPVP = false) {
		var effect = (Resources.Load("Prefab/MissionStart") as GameObject)
			.InstantiateAsChildOf(Anchor.gameObject);
		effect.transform.localPosition += UnityEngine.Vector3.back * 30.0f;   // カメラに被らないように

		var eventHandler = effect.GetComponent<UIBaseAnimationEventHandler>();
		// Without an event handler the coroutine ends at once, so anything waiting on it goes on
		// without waiting for an animation.
		if (eventHandler == null) {
			yield break;
		}
		
		bool ended = false;
		// When the animation ends, only the handler component is destroyed; the effect GameObject
		// stays.
		eventHandler.OnAnimationEnd += (_) => {
			ended = true;
			Destroy(eventHandler);
		};

		UIStateSprite stateSprite = effect.GetComponentInChildren<UIStateSprite>();
		// State 1 is chosen for PvP and 0 for a mission. The sprite is made pixel-perfect after
		// the state changes.
		stateSprite.State = isPVP ? 1 : 0;
		stateSprite.GetComponent<UISprite>().MakePixelPerfect();

		while (!ended) {
			yield return null;
		}
	}

	//外部からミッションエフェクトを出す事ができる
	public void RequestMissionStartEffect()
	{
		// Nothing waits for this task once it starts.
		Task effect = new Task(
			DoMissionStartEffect(false)
		);
		effect.Start(new CoroutineRunner(this));
	}
	
	//PVPスタートタイトルは外部から呼び出される
	public void RequestPVPStartEffect()
	{
		Task effect = new Task(
			DoMissionStartEffect(true)
		);
		effect.Start(new CoroutineRunner(this));
	}

	/// <summary>地形を画面に表示するかどうか制御する</summary>
	/// <param name="visible">地形を表示するかどうか</param>
	public void VisibleGroundCollision(bool visible) {
		GameObject cameraObject = Camera.main.gameObject;

		// Showing adds the component on first use and otherwise sets m_IsRender. Hiding never adds
		// the component; it only clears the flag when one exists.
		if (visible) {
			if (null == cameraObject.GetComponent<CVisibleGroundCollision>()) {
				cameraObject.AddComponent<CVisibleGroundCollision>();
			} else {
				cameraObject.GetComponent<CVisibleGroundCollision>().m_IsRender = true;
			}
		} else if (null != cameraObject.GetComponent<CVisibleGroundCollision>()) {
			cameraObject.GetComponent<CVisibleGroundCollision>().m_IsRender = false;
		}
	}
	
	/// <summary> バックグラウンドな処理中にチャンクのロードが
	/// 同時に走って重なる と重くなるので、処理が重複しないように順序立てる </summary>
	private Task BuildMapAsync(MapGeometry geometry) {
		// Geometry is set before the barricades are built so each one gets the new map as its Map.
		Geometry = geometry;
		
		// One BarricadeShape is built per warp entry. The returned task completes after every mesh
		// load has finished.
		return Task.WhenAllTask(warpInfo.m_aBarricadeInfo
			.Select(src => {
				var barricadeShape = new GameObject(
					new MulId(src.m_barricade.m_modelId).ToString()).AddComponent<BarricadeShape>();
				barricadeShape.transform.position = new UnityEngine.Vector3(
					src.m_barricade.m_x,
					src.m_barricade.m_y,
					src.m_barricade.m_z);
				barricadeShape.transform.rotation = 
					Angle.GetQuaternion(
						src.m_barricade.m_angleX,
						src.m_barricade.m_angleY,
						src.m_barricade.m_angleZ);
				barricadeShape.Footprint = src.m_barricade.m_tRect;
				barricadeShape.Map = Geometry;

				// The key is seeded with null so += can add to it. Barricades that share an
				// occurrence id all subscribe to the same entry.
				var occurId = new MulId(src.m_barricade.m_occuredId);
				if (!OccurEventListeners.ContainsKey(occurId)) {
					OccurEventListeners[occurId] = null;
				}
				OccurEventListeners[occurId] += barricadeShape.OnOccured;

				// A barricade counts as destroyed if its status is nonzero or if its occurrence id
				// appears in OccursWhenContinue.
				bool isDestroyed = (src.m_eBarricadeStatus != 0);
				bool isOccurred = MainSystem.Instance.OccursWhenContinue != null
						&& MainSystem.Instance.OccursWhenContinue.Any(o => o.m_occuredId == src.m_barricade.m_occuredId);

				var info = new { IsDestroyed = isDestroyed || isOccurred, BarricadeId = src.m_barricade.m_id };

				return barricadeShape.SetMeshAsync(new MulId(src.m_barricade.m_modelId))
					.OnComplete(task => {
						// エンカウント済みの障害物GridDataクリア
						// case1:加重平均。
						// case2:以前にバリケードが破壊され、道が開通しているとき。
						// case3:以前にイベントが発生していて障害物を破壊しているのに報告を受け取ってないとき。
						if (info.IsDestroyed) {
							// 前の情報はきた時にクリアされている。
						}
					});
		 }).ToArray()).OnComplete(t => {
			// MainSystem.InstanceのOccursWhenContinueをすぐクリアしてしまうとInstanceで生成されたListがMainSceneのAwakeの初期化順で後になって
			// NullReferenceExceptionを発生させていたので、生成後にクリアするようタスク内での処理を変更
			MainSystem.Instance.OccursWhenContinue = null;
			 
		 // Team-specific grid data is applied only when present, after every barricade task has
		 // finished.
		 if (warpInfo.m_aTeamSpecificGridInfo.Length != 0)
		 {
			 Geometry.SetTeamSpecificGridData( warpInfo.m_aTeamSpecificGridInfo.ToArray() ) ;
		 }
	 });
	}
	
	private void ReceiveAcceptQuestReply(GmsvAcceptQuestReply param) {
		if (param.result == AcceptQuestResult.Accepted) {
			// If the server already reports the quest as cleared, the clear effect is requested as
			// well. ShowQuestStartEffect waits while a QuestSpriteEffect exists, so the two are
			// not shown on top of each other.
			ShowQuestStartEffect(param.questNo, QuestState.Accepted);
			if (param.questInfo.questState == QuestState.QuestCleared) {
				ShowQuestStartEffect(param.questNo, param.questInfo.questState);
			}
			GlobalTaskRunnerContextExtensions.RunInGlobalContext(CreateQuestMessage(param.questNo, TutorialFactory.QuestTutorialTiming.Accept));
		}

		//受注中のクエスト表示を更新する
		QuestWindowNotify(QuestWindowNotifyType.AcceptQuest, param.questNo, (int)param.result);
	}
	
	/// <summary> クエストウインドウ内容を更新する処理 </summary>
	/// <param name="notifyType">クエストウインドウを更新する理由</param>
	/// <param name="result">クエスト受諾の成否など</param>
	public void QuestWindowNotify(QuestWindowNotifyType notifyType, int result = 0) {
		// Quest number 0 is passed when no particular quest is involved.
		QuestWindowNotify(notifyType, new QuestNo(0), result);
	}

	/// <summary> クエストウインドウ内容を更新する処理 </summary>
	/// <param name="notifyType">クエストウインドウを更新する理由</param>
	/// <param name="questNo">クエストNo</param>
	/// <param name="result">クエスト受諾の成否など</param>
	public void QuestWindowNotify(QuestWindowNotifyType notifyType, QuestNo questNo, int result = 0) {
		// This overload reads the anchor through the static Instance, not through this object.
		if (Instance.Anchor == null) {
			return;
		}
		QuestWindow questWindow = Instance.Anchor.FindChildAs<QuestWindow>("QuestWindow");
		if (questWindow != null) {
			questWindow.UpdateQuestWindow(notifyType, questNo, result);
		}
	}
	
	/// <summary> クエスト消化エフェクト </summary>
	/// <param name="state">クエストの進行状況</param>
	public void ShowQuestStartEffect(QuestNo questNo, QuestState state) {
		var data = QuestDataLoader.Instance.Find(questNo);
		// Tutorial quests get no sprite effect.
		if (data.section == QuestSection.Tutorial) {
			return;
		}
		
		var filenames = new Dictionary<QuestState, string> {
			{ QuestState.Accepted , "Prefab/QuestAccepted" },
			{ QuestState.QuestCleared, "Prefab/QuestClear" },
			{ QuestState.Ended, "Prefab/QuestCompleted" },
		};

		// Only Accepted, QuestCleared and Ended have prefabs. Any other state is logged and shows
		// nothing.
		if (!filenames.ContainsKey(state)) {
			Debug.LogError("quest sprite effect kind [" + state + "] is not defined.");
			return;
		}
		
		//ここで演出中エフェクトの存在チェックすれども
		GlobalTaskRunnerContextExtensions.RunInGlobalContext(Aiming.IteratorTasks.Task.Empty().WaitWhile(()=>
			{
				// Waits while a QuestSpriteEffect or MissionClear(Clone) object is under the
				// anchor, so a new effect does not overlap one still playing.
				return null!=Instance.Anchor.FindChildObject("QuestSpriteEffect")
				|| false!=Instance.Anchor.FindChildObject("MissionClear(Clone)");
			}
		).OnComplete( x =>
			{
				QuestWindow questWindow = Instance.Anchor.FindChildAs<QuestWindow>("QuestWindow");
				// The effect is placed under the QuestWindow, so nothing is shown if that window
				// is not open.
				if((UnityEngine.Object)questWindow==null) return;

				Transform parent = questWindow.transform;
				
				GameObject effect = (Resources.Load(filenames[state]) as GameObject)
					.InstantiateAsChildOf(parent.gameObject);
			}
		));
	}
	
	/// <summary>
	/// Picks the message id for the timing and hands it to the overload below. Progress resolves to
	/// an empty task because progress messages come through the overload with a condition's popup
	/// id.
	/// </summary>
	public static Task CreateQuestMessage(QuestNo questNo, TutorialFactory.QuestTutorialTiming Timing)
	{
		var data = QuestDataLoader.Instance.Find(questNo);
		if (data == null)
		{
			Debug.LogError("Invalid Quest No:" + questNo);
			return TaskExtension.VoidTask();
		}

		// A timing not handled by the switch leaves the id null, so a quest that is not a tutorial
		// gets an empty task.
		MessageDataId id = null;
		switch (Timing)
		{
			case TutorialFactory.QuestTutorialTiming.Accept:
				id = data.acceptedWindowMessageId;
				break;
			case TutorialFactory.QuestTutorialTiming.Progress:
				return TaskExtension.VoidTask();
			case TutorialFactory.QuestTutorialTiming.Complete:
				id = data.gotRewardWindowMessageId;
				break;
		}
		return CreateQuestMessage(data, Timing, id);
	}
	
	
	
	public static Task CreateQuestMessage(CQuestDataCli Data, TutorialFactory.QuestTutorialTiming Timing, MessageDataId MessageID)
	{
		if (Data.section == QuestSection.Tutorial)	//チュートリアルはチュートリアルに任せましょう
		{
			// Tutorial quests always go to TutorialFactory.QuestTutorial, even when MessageID is
			// null.
			return TutorialFactory.QuestTutorial(new MulId(Data.questId.Value), MessageID, Timing);
		}
		else if (MessageID != null)
		{
			return TutorialFactory.QuestMessage(MessageID);
		}
		return TaskExtension.VoidTask();
	}
	
	
	/// <summary> クエスト進行中ステータスの更新 </summary>
	private void ReceiveClearedQuestConditionalNotify(GmsvClearedQuestConditionalNotify param) {
		// スキルチュートリアルだけはブツ切れの特殊処理になるので例外処理扱いです
		if (param.questNo == SkillTutorialQuestId) {
			// The skill tutorial message must wait for the skill window and its grow animation, so
			// it runs as a coroutine instead of at once.
			GlobalTaskRunnerContextExtensions.RunInGlobalContext(new Aiming.IteratorTasks.Task(OpenNaviWindowForSkillTutorial(param)));
			return;
		}

		CQuestDataCli questdata = QuestDataLoader.Instance.Find(param.questNo);

		// The notify's step indexes arrayConditionalData to choose the popup message for that
		// condition.
		GlobalTaskRunnerContextExtensions.RunInGlobalContext(CreateQuestMessage(questdata, TutorialFactory.QuestTutorialTiming.Progress, questdata.arrayConditionalData[(int)param.step].popupWindowMessageId));
	}
	
	private IEnumerator OpenNaviWindowForSkillTutorial(GmsvClearedQuestConditionalNotify param) {
		SkillWindow skillWindow = null;
		
		// Waits for SkillWindow(Clone) to appear, then for its grow animation. If the window is
		// destroyed in the meantime, the second loop also ends.
		while (true) {
			skillWindow = Anchor.FindChildAs<SkillWindow>("SkillWindow(Clone)");
			if (skillWindow != null) {
				break;
			}
			yield return null;
		}
		
		while (skillWindow != null && !skillWindow.DoneForTutorialPlayingGrowedAnimation) {
			yield return null;
		}

		CQuestDataCli data = QuestDataLoader.Instance.Find(param.questNo);
		GlobalTaskRunnerContextExtensions.RunInGlobalContext(CreateQuestMessage(data, TutorialFactory.QuestTutorialTiming.Progress, data.arrayConditionalData[(int)param.step].popupWindowMessageId));
	}
	/// <summary> 自動受注されたクエスト情報を受信 </summary>
	private void ReceiveAutoAcceptedQuest(GmsvAutoAcceptedQuest param) {
		QuestNo qno = param.acceptedQuestInfo.data.questNo;
		GlobalTaskRunnerContextExtensions.RunInGlobalContext(CreateQuestMessage(qno, TutorialFactory.QuestTutorialTiming.Accept));
		// The accepted quest list is reloaded here with a result of 0.
		QuestWindowNotify(QuestWindowNotifyType.AcceptedQuestList, 0);		// リロード処理を不自然にしない為にここでリロード処理を呼ぶ
	}

	/// <summary>クエストの演出を行なうクエスト番号</summary>
	public QuestNo ShowQuestEffectQuestNo {
		// A quest number of 0 means no effect is pending.
		get;
		set;
	}

	private void ReceiveClearableQuestNotify(GmsvClearableQuestNotify param) {
		QuestWindowNotify(QuestWindowNotifyType.ClearableQuestNotify);

		CQuestDataCli data = QuestDataLoader.Instance.Find(param.questNo);
		if (data == null) {
			return;
		}

		// The first MESSAGE or CHECK condition ends the method. With no LineupGachaWindow open
		// nothing is shown; with one open the quest is stored for UpdateQuestGachaEffect. Only
		// quests without such a condition show the clear effect at once.
		for (int i = 0; i < data.arrayConditionalData.Length; ++i) {
			switch ((QuestConditionalCategory)data.arrayConditionalData[i].category) {
			case QuestConditionalCategory.MESSAGE:
			case QuestConditionalCategory.CHECK:
				//クリア演出待ち
				if (FindObjectsOfType<LineupGachaWindow>().Length == 0) {
					return;
				}
				ShowQuestEffectQuestNo = param.questNo;
				return;
			}
		}
		ShowQuestStartEffect(param.questNo, QuestState.QuestCleared);
	}

	/// <summary>クエストのエフェクトを表示する</summary>
	public void UpdateQuestGachaEffect() {
		// Shows the stored effect once and then resets the number to 0, so a second call does
		// nothing.
		if (ShowQuestEffectQuestNo.Value == 0) {
			return;
		}
		ShowQuestStartEffect(ShowQuestEffectQuestNo, QuestState.QuestCleared);
		ShowQuestEffectQuestNo = new QuestNo(0);
	}

	private void ReceiveQuestRewardReply(GmsvReceiveQuestRewardReply param) {
		// NEXT_QUEST_END shows no window. A reward with no money and no commodity shows none
		// either.
		if (param.result == ReceiveQuestRewardResult.NEXT_QUEST_END) {
			return;
		}
		
		if (param.data.rewardMoney != 0 || param.data.rewardCommodity.Length > 0) {
			GlobalTaskRunnerContextExtensions.RunInGlobalContext(Task.Empty().WaitWhile(() =>
				{
					// Waits while a CommonWindow or a QuestSpriteEffect exists, then for
					// WaitChoreograph, before building the reward window.
					return null != this.FindChildObject(CommonWindow.ObjectName)
						|| null != Anchor.FindChildObject("QuestSpriteEffect");
				})
				.ContinueWithTask(() => WaitChoreographAsync(param.data.questNo))
				.OnComplete(_ =>
				{
					UnityEngine.GameObject questRewardResultWindow= (UnityEngine.Resources.Load("Prefab/QuestRewardResultWindow") as GameObject).InstantiateAsChildOf(Anchor.gameObject);
					QuestRewardWindow qrw = questRewardResultWindow.GetComponent<QuestRewardWindow>();

					// Only the first commodity is passed, or null when the list is empty.
					t_Commodity data = param.data.rewardCommodity.Length <= 0 ? null : param.data.rewardCommodity[0];
					qrw.Setup(param.data.questNo, param.data.rewardMoney, data);

					if (null == Anchor)
					{
						return ;
					}

					//クエストウィンドウから引っ張り出していたものを、シーンから探し出す
					QuestWindow parent = Anchor.FindChildAs<QuestWindow>("QuestWindow");

					if(null==parent)
					{		
						return ;
					}

					// Clicking the reward window calls the quest window's ClosedResultWindow. If
					// no quest window exists, the reward window is still shown but not hooked up.
					qrw.onClick += parent.ClosedResultWindow;
				}));
		}
	}
	
	
	private Task WaitChoreographAsync(QuestNo questNo) {
		return new Task(
			WaitChoreograph(questNo)
		);
	}
	
	
	private IEnumerator WaitChoreograph(QuestNo questNo) {
		// For the treasure tutorial quest, waits for the treasure result window to appear and then
		// to close. Other quests pass through without waiting.
		if (questNo == OpenTreasureTutorialQuest) {
			GameObject treasure = null;
			while (null == treasure)
			{
				treasure = Instance.Anchor.gameObject.FindChildObject("OpenTreasureBoxResultWindow");
				yield return null;
			}
			while (null != treasure)
			{
				treasure = Instance.Anchor.gameObject.FindChildObject("OpenTreasureBoxResultWindow");
				yield return null;
			}
		}
	}

	/// <summary> '町に強制送還'を受信 </summary>
	private void RecvGmsvReturnTownByCompulsionNotify(GmsvReturnTownByCompulsionNotify tParam) {
		// Only a notify for the own uid is handled.
		if (COwnPlayerData.Instance.Uid == tParam.m_uid) {
			// 宝箱所持警告、強制送還のシステムメッセージ
			COwnPlayer own = CharManager.Instance.OwnPlayer;
			if (own != null) {
				// The dropped box cache reloads asynchronously and its result goes to
				// treasureBoxLostMessage when done. The return-to-town message below is sent right
				// away without waiting.
				GlobalTaskRunnerContextExtensions.RunInGlobalContext(DroppedTreasureBoxCache.Load(false).OnComplete(x => {
					own.treasureBoxLostMessage(x.Result);
				}));
			}
			if (own != null) {
				own.returnTownByCompulsionSystemMessage(tParam.m_uid);
			}
		}
	}
}
