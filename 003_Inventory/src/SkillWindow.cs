/*
 * Drives a two-panel skill window. On the learn panel the player plans level changes on a local
 * SkillTreeExpectedToLearn copy of the skill cache. On the slot panel learned active skills are
 * dragged from paged palettes into slots. Planned levels stay local until the confirm dialog sends
 * one learn request; server replies arrive through CGmClCli events subscribed in Awake and removed
 * in OnDestroy, and each successful reply reloads SkillCache and refreshes the panel. Panels are
 * shown and hidden by moving them between PositionCenter and PositionAway, while shared fields
 * such as selectedLearn, the two point values and InputBlockerClicked tie button states, info text
 * and the skippable animations together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using Aiming.IteratorTasks;
using UnityEngine;
using Task = Aiming.IteratorTasks.Task;

public sealed class SkillWindow : Window
{
	/// <summary>
	/// Number of palette icons per slot palette page. A palette icon with index i goes on page i /
	/// 8, and the page count is the icon total divided by this value, rounded up.
	/// </summary>
	private const int CountPerSlotPage = 8;

	/// <summary>
	/// PlayAnimationOrEffectAsync uses this effect for a grown skill whose level without bonus is
	/// 1, and skillLevelUpEffectId for any other level.
	/// </summary>
	private static readonly EffectId skillLearnEffectId = new EffectId(7u, 169u, 1u);
	private static readonly EffectId skillLevelUpEffectId = new EffectId(7u, 170u, 1u);

	/// <summary>
	/// Name of the slot that DropIcon only lets BonusEffectSkillAdd skills enter, and that
	/// InitializeSlot hides when the cache has no active bonus skill.
	/// </summary>
	private static readonly string BonusSkillSlotName = "BonusSkillSlot";
	/// <summary>
	/// Panels are hidden by moving them to this far-off position rather than deactivating them.
	/// They are shown again at PositionCenter, and the whole window at z -20.
	/// </summary>
	private static readonly Vector3 PositionAway = new Vector3(10000, 0, 0);
	private static readonly Vector3 PositionCenter = new Vector3(0, 0, -5);
  
	[SerializeField] GameObject skillColumnPrefab;
	[SerializeField] GameObject skillIconPrefab;
	[SerializeField] GameObject skillPalettePagePrefab;
    [SerializeField] GameObject skillBreakLockAnimation;
    [SerializeField] SkillLevelUpConfirmDialog skillLevelUpConfirmDialogPrefab;
	[SerializeField] SkillPointResetDialog skillPointResetDialogPrefab;
	[SerializeField] ChargeVLPointController chargeVLPointViewPrefab;

	// タッチデバイスでUIの座標変換を行うのに使う
	UIRoot _root;
	/// <summary>
	/// Found in the parent hierarchy on first use and cached in _root after that.
	/// </summary>
	UIRoot Root
	{
		get
		{
			_root = _root ?? NGUITools.FindInParents<UIRoot>(gameObject);
			return _root;
		}
	}

	/// <summary>
	/// Only one of the two panels is centred at a time, and currentPanel records which. Most button
	/// and text helpers search only inside currentPanel.
	/// </summary>
	UIPanel learnPanel;
	UIPanel slotPanel;
	/// <summary>
	/// Darkened while a server request or rebuild is pending and cleared when it ends.
	/// DoRefreshSkillLearnWindow waits for its fade before touching icons.
	/// </summary>
	SuspendForLoadScreen waiter;
	public UIMixedEventListener CloseButtonListener { get; private set; }
	UIPanel currentPanel;
	/// <summary>
	/// Game object of the selected icon. Its root's Background/Cursor sprite is the visible
	/// selection and is switched off when another icon is clicked.
	/// </summary>
	GameObject selectedIcon;
	/// <summary>
	/// Local position of an icon at press time. DragSkillIcon offsets from it, and release snaps
	/// the icon back to it.
	/// </summary>
	Vector3 returnPosition;
	/// <summary>
	/// Learned instance behind the selection. The Add and Sub checks, info texts and the Growed
	/// effect read it, so refreshes replace it with the newer instance of the same group.
	/// </summary>
	LearnedSkillInstance selectedLearn;
	/// <summary>
	/// One grid per palette page, rebuilt by ShowSkillSlotWindow. Its count drives the clamping in
	/// ShowPalettePage.
	/// </summary>
	List<UIGrid> paletts = new List<UIGrid>();
	/// <summary>
	/// Group ids whose level rose in the last successful commit; palette icons with a matching id
	/// show the New marker.
	/// </summary>
	List<SkillGroupId> modifiedLearns = new List<SkillGroupId>();
	/// <summary>
	/// One Foreground/Icon component per learn-panel icon, ordered by column (ascending unlock
	/// requirement) and reversed within a column. It stays null until the first build, and Start
	/// and DoRefreshSkillLearnWindow wait for it.
	/// </summary>
	List<UISkillIcon> generatedIcons;
	/// <summary>
	/// Points still free to spend in the plan. Add needs the next level's cost to fit within it.
	/// </summary>
	SkillPoint currentSkillPoint;
	/// <summary>
	/// Points already placed in the plan. A column unlocks once this reaches its required points,
	/// and the gauge between columns is filled from it.
	/// </summary>
	SkillPoint assignedSkillPoint;
	/// <summary>
	/// Starts as an empty delegate so OnClose can raise it without a null check.
	/// </summary>
	public event Action OnCloseEvent = () => { };
	int currentPaletteIndex;
	bool slotChanged = false;
	/// <summary>
	/// Stepped once per frame in Update. ShowSkillInfoTexts replaces it, so only the latest
	/// selection's text keeps advancing.
	/// </summary>
	Task textDrawTask = TaskExtension.VoidTask();

	[SerializeField]
	int iconPlaceSpanY = 100;

	SkillTree tree;

	/// <summary>
	/// Created on the first affordable point reset and reused afterwards.
	/// </summary>
	SkillPointResetDialog skillPointResetDialog = null;

	/// <summary>
	/// Planned copy of the tree built from a SkillCache. Add, Sub and Clear change only this copy,
	/// and it is rebuilt after each reload so its origin matches the server.
	/// </summary>
	SkillTreeExpectedToLearn skillTreeExpected;
	/// <summary>
	/// Icon roots whose lock state flipped in the last refresh, consumed by
	/// BreakLockAnimationAsync.
	/// </summary>
	List<GameObject> unlockedLearns;
	/// <summary>
	/// Icon roots whose level rose in the last successful commit, consumed by GrowedAnimationAsync.
	/// </summary>
	List<GameObject> growedLearns;

	/// <summary>
	/// Runs before Start. It starts a cache reload, resolves the class skill tree, finds both
	/// panels and the waiter, and wires every button. It then subscribes four server reply handlers
	/// that OnDestroy removes again, and darkens the waiter at once so nothing shows until the
	/// first build clears it.
	/// </summary>
	void Awake()
	{
		GlobalTaskRunnerContextExtensions.RunInGlobalContext(SkillCache.Load(true));

		tree = SkillSrcDataLoader.Instance.GetTree(COwnPlayerData.Instance.PlayerClass);

		learnPanel = this.FindChildAs<UIPanel>("LearnPanel");
		slotPanel = this.FindChildAs<UIPanel>("SlotPanel");

		waiter = this.FindChildAs<SuspendForLoadScreen>("Waiter");

		currentPanel = learnPanel;

		// Add, Sub and Clear only edit the plan, Commit opens the confirm dialog, and Reset starts
		// the ticket or point payment path.
		UIClickListener.Get(learnPanel.FindChildObject("SwitchToSlotButton")).onClick = SwitchToSlotButton;
		UIClickListener.Get(learnPanel.FindChildObject("AddButton")).onClick = _ => AddButtonClicked();
		UIClickListener.Get(learnPanel.FindChildObject("SubButton")).onClick = _ => SubButtonClicked();
		UIClickListener.Get(learnPanel.FindChildObject("ResetButton")).onClick = _ => ResetSkill();
		UIClickListener.Get(learnPanel.FindChildObject("CommitButton")).onClick = _ => OnCommitButtonClicked();
		UIClickListener.Get(learnPanel.FindChildObject("ClearButton")).onClick = _ => ClearSkillTreeExpectedToLearn();

		UIClickListener.Get(slotPanel.FindChildObject("SwitchToLearnButton")).onClick = SwitchToLearnButton;

		palettePageLeftButton = slotPanel.FindChildAs<UIButton>("PalettePageLeftButton");
		palettePageRightButton = slotPanel.FindChildAs<UIButton>("PalettePageRightButton");
		UIClickListener.Get(palettePageLeftButton.gameObject).onClick = PalettePageLeft;
		UIClickListener.Get(palettePageRightButton.gameObject).onClick = PalettePageRight;
		pageDots = slotPanel.FindChildAs<UIPageDots>("PageDots");

		// The full-screen collider is enabled only while controls are locked. A click on it sets
		// InputBlockerClicked, which every skippable animation loop polls so it can end early.
		UIClickListener.Get(gameObject.FindChildObject("Collider")).onClick = _ => InputBlockerClicked = true;
		CloseButtonListener = UIMixedEventListener.Get(this.FindChildObject("CloseButton"));
		CloseButtonListener.SetClickOrAndroidback(OnCloseButtonClicked);

		CGmClCli.Instance.OnRecvGmsvLearnSkillResult += OnRecvSkillLearnResult;
		CGmClCli.Instance.OnRecvGmsvSkillResetTicketResult += OnRecvGmsvSkillResetTicketResult;
		CGmClCli.Instance.OnRecvGmsvSkillResetPaymentRequestReply += OnRecvGmsvSkillResetPaymentRequestReply;
		CGmClCli.Instance.OnRecvGmsvResponseSkillResetByVLPoint += RecvGmsvResponseSkillResetByVLPoint;
		waiter.DarkenImmediate();
	}

	/// <summary>
	/// Stops at once if the base window does not open. Otherwise it builds the learn panel off
	/// screen and unlocks the controls only once the icon list exists.
	/// </summary>
	IEnumerator Start()
	{
		if (!WindowOpen()) yield break;

		transform.localPosition = PositionAway;
		ShowSkillLearnWindow();

		while (generatedIcons == null)
			yield return 0;

		SetControllable(true);

		// Applies only while the TUTORIAL player flag is unset.
		if( !TutorialFactory.IsPlayerFlag( SolteRex.PlayerFlag.TUTORIAL )){
			// スクロールバーが有効だとタップによる誤動作が目立つので無効にする
			gameObject.FindChildAs<UIDraggablePanel>("LearnPanel", "LearnScroll").enabled = false;
			gameObject.FindChildAs<BoxCollider>("LearnPanel", "ScrollBarLearn", "Foreground").enabled = false;
			gameObject.FindChildAs<BoxCollider>("LearnPanel", "ScrollBarLearn", "Background").enabled = false;
		}
	}

	protected override void Update()
	{
		// Advances the info text coroutine one step per frame, before the base window's own
		// update.
		textDrawTask.MoveNext();
		base.Update();
	}

	/// <summary>
	/// With false the Add, Sub, Commit, Clear and switch buttons go off and the input blocker
	/// collider comes on. With true each of those buttons is enabled only if its own check passes.
	/// Either way InputBlockerClicked is cleared, so a click made during one animation does not
	/// skip the next.
	/// </summary>
	void SetControllable( bool flg ){
		AddButtonCollider( flg && UsableAddButton );
		SubButtonCollider( flg && UsableSubButton );
		CommitButtonCollider( flg && UsableCommitButton );
		ClearButtonCollider( flg && UsableClearButton );
		SwitchToSlotCollider( flg );
		InputBlockerClicked = false;
		gameObject.FindChildObject("Collider").GetComponent<BoxCollider>().enabled = !flg;
	}
	
	/// <summary>
	/// Set only by SetTutorialMode and never cleared here. It disables Add, Sub, Clear and Reset,
	/// and skips the discard confirmation in CloseSkillLearnWindow.
	/// </summary>
	bool isTutorialMode = false;
	bool _SwitchToSlotUsable = true;
	
	void SkillResetCollider(bool flg)
	{
		var button = currentPanel.FindChildAs<UIButton>("ResetButton");
		button.isEnabled = flg;
	}

	/// <summary>
	/// Reset is offered only outside tutorial mode, with no unsaved planned changes, and only when
	/// at least one skill is already learned.
	/// </summary>
	public bool SkillResetUsable {
		get{
			// 通常のスキル変更が出来ない場合はスキル取り直し不可
			if(isTutorialMode || skillTreeExpected.AreThereAnyDifferencesFromOriginalSkillCache)
			{
				return false;
			}

			// 何もスキルを取得出来ていない場合は、スキル取り直しを行えないように制御
			if( skillTreeExpected.AreThereAnySkillsAlreadyLeanred == false ){
				return false;
			}

			return true;
		}
	}
	
	/// <summary>
	/// Disables the slot switch for good, including its label colour. It then re-evaluates every
	/// learn-panel button under the tutorial limits; Commit can stay enabled because
	/// UsableCommitButton ignores tutorial mode.
	/// </summary>
	public void SetTutorialMode(){
		isTutorialMode = true;
		SwitchToSlotUsable = false;
		
		SkillResetCollider( SkillResetUsable );
		SubButtonCollider( UsableSubButton );
		AddButtonCollider( UsableAddButton );
		SwitchToSlotCollider( SwitchToSlotUsable );
		ClearButtonCollider( UsableClearButton );
		CommitButtonCollider( UsableCommitButton );
	}

	/// <summary>
	/// Needs the learn panel outside tutorial mode and a selected skill that meets four conditions:
	/// its column is unlocked by the assigned points, it is below max level, and its next-level
	/// cost fits in the free points. Example: unlock 10 with 12 assigned, level 2 of 5, and cost 3
	/// with 4 free gives true; with 2 free it gives false.
	/// </summary>
	bool UsableAddButton {
		get{
			// 学習リストのウィンドウを開いた状態で、やりなおしを押された場合は決定ボタン無効
			if(isTutorialMode || currentPanel != learnPanel)
			{
				return false;
			}

			LearnedSkillInstance learn = selectedLearn;
			
			return learn != null
				&& (learn.RequiredPointsToUnlock <= assignedSkillPoint.Value)
				&& (learn.CurrentLevel < learn.MaxLevel)
				&& (learn.RequiredPointsToLearnOrLevelUp <= currentSkillPoint);

		}
	}

	void AddButtonCollider(bool flg){
		UIButton btn = currentPanel.FindChildAs<UIButton>("AddButton");
		if(null != btn){
			btn.isEnabled = flg;
		}
	}

	/// <summary>
	/// True only when the selected skill's planned level without bonus is above its level in the
	/// original cache, so Sub never drops a skill below what the server already holds.
	/// </summary>
	bool UsableSubButton {
		get{
			// 学習リストのウィンドウを開いた状態で、やりなおしを押された場合は決定ボタン無効
			if(isTutorialMode || currentPanel != learnPanel)
			{
				return false;
			}
			
			LearnedSkillInstance learn = selectedLearn;
			
			return learn != null
				&& (skillTreeExpected.GetOriginLearnedSkillInstance(learn.Group.Id).CurrentLevelWithoutBonus < learn.CurrentLevelWithoutBonus);
		}
	}

	void SubButtonCollider(bool flg){
		UIButton btn = currentPanel.FindChildAs<UIButton>("SubButton");
		if(null != btn){
			btn.isEnabled = flg;
		}
	}

	/// <summary>
	/// Depends only on being on the learn panel and on the plan differing from the cache.
	/// </summary>
	bool UsableCommitButton {
		get {
			// 学習リストのウィンドウを開いた状態で、やりなおしを押された場合は決定ボタン無効
			if(currentPanel != learnPanel){
				return false;
			}
						
			bool anyDifference = skillTreeExpected.AreThereAnyDifferencesFromOriginalSkillCache;
			return anyDifference;
			
		}
	}

	void CommitButtonCollider(bool flg){
		UIButton btn = currentPanel.FindChildAs<UIButton>("CommitButton");
		if(null != btn){
			btn.isEnabled = flg;
		}
	}

	bool UsableClearButton {
		get {
			// 学習リストのウィンドウを開いた状態で、やりなおしを押された場合は決定ボタン無効
			if(currentPanel != learnPanel || isTutorialMode)
			{
				return false;
			}
						
			bool anyDifference = skillTreeExpected.AreThereAnyDifferencesFromOriginalSkillCache;
			return anyDifference;
		}
	}

	void ClearButtonCollider(bool flg){
		UIButton clearResetButton = currentPanel.FindChildAs<UIButton>("ClearButton");
		if(null != clearResetButton){
			clearResetButton.isEnabled = flg;
		}
	}
	
	const uint BALANCE_COLOR_KIND_NO_DIS_INTERACTABLE_BUTTONS = 5u;
	
	void SwitchToSlotCollider( bool flg ){
		// 使用不可状態のものを強制的に押せるようにはしない
		// 関数を呼ぶ側が念のため使用可能か判定を行ったほうが良い
		if( flg && ! SwitchToSlotUsable ){
			return;
		}

		UIButton btn = currentPanel.FindChildAs<UIButton>("SwitchToSlotButton");
		if(btn != null){
			btn.isEnabled = flg;
		}
	}

	/// <summary>
	/// Setting false disables the button and recolours its label with a common-parameter colour.
	/// Setting true only stores the flag and leaves the button and colour unchanged.
	/// </summary>
	public bool SwitchToSlotUsable {
		get{
			return _SwitchToSlotUsable;
		}
		set{
			_SwitchToSlotUsable = value;
			if( !value ){
				SwitchToSlotCollider(false);
				// 無効化時は協調性を持たせるため、似た色に変更する
				Color color = CommonParameterLoader.Instance.getColorData( (e_CommonParameter_Color)BALANCE_COLOR_KIND_NO_DIS_INTERACTABLE_BUTTONS );
				var label = currentPanel.FindChildAs<UISysFontLabel>("SwitchToSlotButton","UISysFontLabel" );
				label.color = color;
			}
		}
	}

	/// <summary>
	/// Set by a click on the input blocker and cleared by SetControllable. Animation loops check it
	/// so they can finish at once.
	/// </summary>
	bool InputBlockerClicked;
	/// <summary>
	/// Wraps UnlockBar in a task that the caller starts, as BreakLockAnimationAsync does for the
	/// gauge of the first column it centres on.
	/// </summary>
	public Task UnlockBarAsync(GameObject obj)
	{
		return new Task(UnlockBar(obj));
	}

	enum unlockBarState {None, Start, Return, Finished, End}
	/// <summary>
	/// Written by UnlockBar and by the two tween callbacks below; the callbacks are how a finished
	/// tween moves UnlockBar to its next step.
	/// </summary>
	unlockBarState state;
	/// <summary>
	/// Flashes obj once with a TweenColor in three steps. First it fades from opaque white to
	/// transparent black over 0.3 s, then the same tween is toggled back, then the tween is
	/// removed. After each step the inner loop waits until a tween callback moves state to the
	/// sentinel value for that step. A click on the input blocker sets the duration to zero and
	/// plays backward with the finishing callback, cutting the flash short.
	/// </summary>
	IEnumerator UnlockBar(GameObject obj)
	{
		TweenColor tweener = null;

		state = unlockBarState.Start;
		var unlockBarStateSentinel = unlockBarState.None;

		while(state != unlockBarState.End)
		{
			switch(state)
			{
				case unlockBarState.Start:
					//アニメーション開始前に同じモノがないかチェックする
					TweenColor tempTweener = obj.GetComponent<TweenColor>();
					if(tempTweener != null)
					{
						GameObject.Destroy(tempTweener);
					}

					//新しいのを作る
					tweener = obj.AddComponent<TweenColor>();

					//色指定
					tweener.to = new Color(0.0f, 0.0f, 0.0f, 0.0f);
					tweener.from = new Color(1.0f, 1.0f, 1.0f, 1.0f);

					//せってー
					tweener.style = UITweener.Style.Once;
					tweener.method = UITweener.Method.Linear;
					tweener.duration = 0.3f;
					// NGUI calls the method named here on eventReceiver when the tween ends. It
					// sets state to Return, which lets the wait loop below exit.
					tweener.callWhenFinished = "TweenCallWhenReturn";
					tweener.eventReceiver = gameObject;

					unlockBarStateSentinel = unlockBarState.Return;
					break;

				case unlockBarState.Return:
					// The callback is switched before toggling, so the reverse play reports
					// Finished instead of Return.
					tweener.callWhenFinished = "TweenCallWhenFinished";
					tweener.Toggle();
					unlockBarStateSentinel = unlockBarState.Finished;
					break;

				case unlockBarState.Finished:
					//色を戻すやつを止める
					tweener = obj.GetComponent<TweenColor>();
					if(tweener == null)
					{
						yield break;
					}
					else
					{
						GameObject.Destroy(tweener);
					}

					state = unlockBarState.End;
					break;
			}

			if(state == unlockBarState.End)
			{
				break;
			}

			// Waits until a callback brings state to this step's sentinel; a null tweener also
			// ends the wait.
			while(state != unlockBarStateSentinel && tweener != null)
			{
				if(InputBlockerClicked)
				{
					tweener.callWhenFinished = "TweenCallWhenFinished";
					tweener.duration = 0.0f;
					tweener.Play(false);
					yield return 0;
					break;
				}

				yield return 0;
			}
		}
	}

	void TweenCallWhenReturn()
	{
		state = unlockBarState.Return;
	}

	void TweenCallWhenFinished()
	{
		state = unlockBarState.Finished;
	}

	/// <summary>
	/// ポイント置き場を解放する  
	/// </summary>
	void ExtendSkillPointBar(bool interpretation = false)
	{
		int prevRequired = 0;
		// GroupBy keeps the first-seen key order, and First picks one icon per column, since all
		// icons of a column share one gauge and one lock overlay.
		foreach(var icon in
				generatedIcons.GroupBy(x => x.Learn.RequiredPointsToUnlock).Select(x => x.First()))
		{
			// Icon root; its parent is the column holding BackgroundLocked and the gauge.
			var bg = icon.transform.parent.parent;
			var lockIcon = bg.gameObject.transform.parent.gameObject.FindChildObject("BackgroundLocked");
			var bar = bg.gameObject.transform.parent.gameObject.FindChildObject("BackgroundReleased").FindChildObject("Sprite (skill_point_gauge)").GetComponent<TweenGage>();

			int nowRequired = icon.Learn.RequiredPointsToUnlock.Value;

			//グレー表示にする for (必要ポイント 不足分\必要ポイント)
			lockIcon.SetActive(true);

			if(icon.Learn.RequiredPointsToUnlock <= 0)
			{
				lockIcon.SetActive(false);
				bar.SetGage(1.0f);
				prevRequired = nowRequired;
				continue;
			}

			// アニメーション
			bar.gameObject.GetComponent<UISprite>().spriteName = "skill_point_reserve";

			if(assignedSkillPoint.Value >= nowRequired)
			{
				lockIcon.SetActive(false);
				// The handler removes itself when the gauge finishes, so it swaps the reserve
				// sprite for the full gauge sprite only once per fill.
				Action tmp = null; // クロージャ内で自分自身を参照したい
				tmp = () => {
					bar.gameObject.GetComponent<UISprite>().spriteName = "skill_point_gauge";
					bar.Finished -= tmp;
				};
				bar.Finished += tmp;

				//アニメーションで下から上に
				if(!interpretation)
				{
					bar.SetGage(1.0f);
				}
				else
				{
					bar.StartAnimationGage(1.0f);
				}
			}
			else if(assignedSkillPoint.Value > prevRequired && assignedSkillPoint.Value < nowRequired)
			{
				//解放条件を満たしていない時
				var Gage = 1.0f - ( (1.0f / (nowRequired - prevRequired)) * (nowRequired - assignedSkillPoint.Value));
				//アニメーション
				if(!interpretation)
				{
					bar.SetGage(Gage);
				}
				else
				{
					bar.StartAnimationGage(Gage);
				}
			}
			else
			{
				// Reached when the assigned points are at or below the previous column's
				// requirement; e.g. assigned equal to prev leaves this gauge empty.
				bar.ResetGage();
			}
			
			prevRequired = nowRequired;
		}
	}

	/// <summary>
	/// Empties every column's gauge. A column is visited once per icon it holds, which just repeats
	/// the same reset.
	/// </summary>
	void ResetExtendSkillPointBar()
	{
		foreach(var icon in generatedIcons)
		{
			var bg = icon.transform.parent.parent;
			var bar = bg.gameObject.transform.parent.gameObject.FindChildObject("BackgroundReleased").FindChildObject("Sprite (skill_point_gauge)").GetComponent<TweenGage>();

			bar.ResetGage();
		}
	}

	/// <summary>
	/// Clears the spare-skill-point guide and removes the four server reply handlers added in
	/// Awake, so later replies no longer reach this window.
	/// </summary>
	protected override void OnDestroy()
	{
		MainScene.Instance.MainMenu.GetGuide().GuideCheck( e_GuideKind.SpareSkillPoint, false ); //「やりなおしチケット」がもらえる GS-70900-PB

		CGmClCli.Instance.OnRecvGmsvSkillResetTicketResult -= OnRecvGmsvSkillResetTicketResult;
		CGmClCli.Instance.OnRecvGmsvSkillResetPaymentRequestReply -= OnRecvGmsvSkillResetPaymentRequestReply;
		CGmClCli.Instance.OnRecvGmsvLearnSkillResult -= OnRecvSkillLearnResult;
		CGmClCli.Instance.OnRecvGmsvResponseSkillResetByVLPoint -= RecvGmsvResponseSkillResetByVLPoint;
		base.OnDestroy();
	}

	public SkillWindow()
	{}

	/// <summary>
	/// Parks the slot panel, loads the skill cache and builds the learn panel from it, then brings
	/// the window to z -20.
	/// </summary>
	void ShowSkillLearnWindow()
	{
		slotPanel.cachedTransform.localPosition = PositionAway;

		SkillCache.Load( false ).ContinueWith(x => ShowSkillLearnWindow(x))
			.OnComplete(x => {
				transform.localPosition = new Vector3( 0f, 0f, -20f );
			})
			.Start(new CoroutineRunner(this));
	}

	/// <summary>
	/// Same sequence as ShowSkillLearnWindow, but it parks the learn panel and rebuilds the slot
	/// palettes.
	/// </summary>
	void ShowSkillSlotWindow()
	{
		learnPanel.cachedTransform.localPosition = PositionAway;

		SkillCache.Load( false ).ContinueWith(x => ShowSkillSlotWindow(x))
			.OnComplete(x => {
				transform.localPosition = new Vector3( 0f, 0f, -20f );
			})
			.Start(new CoroutineRunner(this));
	}

	/// <summary>
	/// Creates one icon under parent, named after the current skill or, when none is learned, the
	/// next one. Both the Foreground/Icon and Background/Slot parts get the instance, but only the
	/// foreground reacts to click and press. Drag and drop are wired only when allowDrag is true,
	/// which palette icons use and learn-panel icons do not.
	/// </summary>
	GameObject InstantiateIcon(LearnedSkillInstance learn, GameObject parent, bool allowDrag)
	{
		var icon = skillIconPrefab.InstantiateAsChildOf(parent);

		icon.gameObject.name = (learn.CurrentSkill ?? learn.NextSkill).Name;

		var skillIcon = icon.FindChildAs<UISkillIcon>("Foreground","Icon");
		skillIcon.Learn = learn;

		var slotIcon = icon.FindChildAs<UISkillIcon>("Background","Slot");
		slotIcon.Learn = learn;

		UIClickListener.Get(skillIcon.gameObject).onClick = ClickSkillIcon;
		UIClickListener.Get(skillIcon.gameObject).onPress = PressSkillIcon;

		if(allowDrag)
		{
			UIEventListener.Get(skillIcon.gameObject).onDrag = DragSkillIcon;
			UIEventListener.Get(skillIcon.gameObject).onDrop = DropIcon;
		}

		return icon;
	}

	/// <summary>
	/// Starts DoRefreshSkillLearnWindow as a coroutine without waiting for it.
	/// </summary>
	void RefreshSkillLearnWindow(IEnumerable<LearnedSkillInstance> learnedSkills)
	{
		StartCoroutine(DoRefreshSkillLearnWindow(learnedSkills));
	}
	public bool DoneForTutorialPlayingGrowedAnimation {
		get {
			return doneForTutorialPlayingGrowedAnimation;
		}
		private set {
			doneForTutorialPlayingGrowedAnimation = value;
		}
	}

	/// <summary>
	/// Applies new learned instances to the existing learn-panel icons without rebuilding them.
	/// After waiting for the icons and the waiter's fade, it updates each icon's lock, level text
	/// and colours, and records icons whose lock flipped in unlockedLearns. It then clears the
	/// waiter and, after that fade, animates the gauges and re-evaluates the info text and buttons.
	/// A group missing from learnedSkills shows as level 0.
	/// </summary>
	IEnumerator DoRefreshSkillLearnWindow(IEnumerable<LearnedSkillInstance> learnedSkills)
	{
		// ToDictionary throws on a duplicate group id, so learnedSkills must hold at most one
		// instance per group.
		var learns = learnedSkills.ToDictionary(x => x.Group.Id);

		while(generatedIcons == null)
			yield return 0;
		
		unlockedLearns = new List<GameObject>();

		while(waiter.Fading)
			yield return 0;
		
		foreach(var icon in generatedIcons)
		{
			var learn = learns.GetOrDefault(icon.Learn.Group.Id) ?? new LearnedSkillInstance(icon.Learn.Group, new SkillLevel(0));
			var parent = icon.transform.parent.parent;

			var requiredPointsIsNotSatisfied = learn.RequiredPointsToUnlock > assignedSkillPoint.Value;
			// Lock visibility before this refresh. Comparing it with the new check finds icons
			// that just became locked or unlocked.
			var oldState = parent.FindChildAs<UISprite>("Foreground", "Lock").enabled;

			// Only locking happens here. A newly unlocked icon keeps its lock sprite until
			// BreakLockAnimationAsync removes it with an animation.
			if(requiredPointsIsNotSatisfied)
			{
				parent.FindChildAs<UISprite>("Foreground", "Lock").enabled = true;
				parent.FindChildAs<UISysFontLabel>("Foreground", "Level").enabled = false;
				parent.FindChildAs<UISprite>("Foreground", "LevelBg").enabled = false;
			}

			parent.FindChildAs<UISprite>("Foreground", "ActiveSkillMarker").color = requiredPointsIsNotSatisfied ? ColorEx.darkGray : Color.white;
			parent.FindChildAs<UISprite>("Foreground", "PassiveSkillMarker").color = requiredPointsIsNotSatisfied ? ColorEx.darkGray : Color.white;

			var levelLabel = parent.FindChildAs<UISysFontLabel>("Foreground", "Level");
			// An unlearned skill shows 0 for its level, e.g. 0/5.
			levelLabel.Text = (learn.IsLearned ? learn.CurrentLevel.ToString() : "0") + "/" + learn.MaxLevel.ToString();
			// Magenta at max level; below max, yellow when the plan raises the level over the
			// original, white otherwise.
			levelLabel.color = ((learn.CurrentLevel < learn.MaxLevel) ?
			                    ((skillTreeExpected.SkillLevelDifferenceFromOrigin(learn.Group.Id) > 0) ?
			                     Color.yellow : Color.white) : Color.magenta);

			parent.FindChildAs<UISprite>("Foreground", "ActiveSkillMarker").color = requiredPointsIsNotSatisfied ? ColorEx.darkGray : Color.white;
			parent.FindChildAs<UISprite>("Foreground", "PassiveSkillMarker").color = requiredPointsIsNotSatisfied ? ColorEx.darkGray : Color.white;
			parent.FindChildAs<UISprite>("Foreground", "Icon").color = learn.IsLearned ? Color.white : ColorEx.darkGray;
			parent.FindChildAs<UISprite>("Foreground", "Max").enabled = learn.CurrentLevel >= learn.MaxLevel;

			if(oldState != requiredPointsIsNotSatisfied)
			{
				unlockedLearns.Add(parent.gameObject);
			}

			icon.Learn = learn;

			// Points selectedLearn at the fresh instance so the Add and Sub checks see the new
			// level.
			if(selectedLearn != null && selectedLearn.Group.Id == learn.Group.Id)
			{
				selectedLearn = learn;
			}
		}

		waiter.Clear();
		while(waiter.Fading)
			yield return 0;

		ExtendSkillPointBar(true);
		ShowSkillInfoTexts(selectedLearn);
		ClearButtonCollider(UsableClearButton);
		CommitButtonCollider(UsableCommitButton);
		SkillResetCollider(SkillResetUsable);
	}
	
	/// <summary>
	/// Animates the icons in unlockedLearns whose column the assigned points now reach; icons that
	/// just became locked are skipped. The first qualifying icon's column is centred and its gauge
	/// flashes once. Every qualifying icon then loses its lock sprite through the break animation
	/// and gets white markers and its level back. Returns an empty task when nothing flipped.
	/// </summary>
	public Task BreakLockAnimationAsync(){
		if(unlockedLearns.Count < 1){
			return Task.Empty();
		}
		var taskList = new List<Task>();
        bool barAnimation = false;
		bool count = true;
		var SetCenterMove = Task.Empty();
		foreach(var l in unlockedLearns) {
			var lockIcon = l.FindChildAs<UISprite>("Foreground", "Lock");
			var levelBg = l.FindChildAs<UISprite>("Foreground", "LevelBg");
			var levelLabel = l.FindChildAs<UISysFontLabel>("Foreground", "Level");
			var learn = l.FindChildAs<UISkillIcon>("Foreground", "Icon").Learn;
			var bar = l.gameObject.transform.parent.gameObject.FindChildObject("BackgroundReleased").FindChildObject("Sprite (skill_point_gauge)");

			var nowCenterMove = l.transform.parent.gameObject.GetComponent<UICenterOnChild>();

			if(learn.RequiredPointsToUnlock <= assignedSkillPoint.Value)
			{
				//現在インジケータが合っている解放スキルと違うスキルが順次解放されていくと表示位置を順に移動させる
				//解放された直後に飛ばないようにするため、表示中に入力されていたらその時点で終了させる
				if(count)
				{
					SetCenterMove = Task.Empty().ContinueWithTask(() => CenterMoveSkillAsync(nowCenterMove)).OnComplete(_ => {
						if(!barAnimation){
							UnlockBarAsync(bar).Start(new CoroutineRunner(this));
							barAnimation = true;
						}
					});
				}

				count = false;
				var task = Task.Empty().ContinueWithTask(() => {
					lockIcon.enabled = false;
					return PlayAnimationOrEffectAsync(lockIcon.transform, SkillLearnKind.BreakLock);
				}).OnComplete(_ => {
					l.FindChildAs<UISprite>("Foreground", "ActiveSkillMarker").color = Color.white;
					l.FindChildAs<UISprite>("Foreground", "PassiveSkillMarker").color = Color.white;
					levelBg.enabled = true;
					levelLabel.enabled = true;
				});
				taskList.Add(task);
			}
		}

		// Centring runs first; the break animations are then combined into one task. SetCenterMove
		// stays empty when no icon qualifies.
		return SetCenterMove.ContinueWithTask(() => Task.WhenAllTask(taskList.ToArray()));
	}

	/// <summary>
	///	大項目の表示位置を順に移動させる
	/// </summary>
	Task CenterMoveSkillAsync( UICenterOnChild nowCenterMove ){
		return new Task(CenterMoveSkill(nowCenterMove));
	}

	/// <summary>
	/// Centres the scroll on nowCenterMove's column unless it was the last one centred. It waits
	/// for onFinished or a click on the input blocker, forcing the finish in the latter case, then
	/// disables the component and remembers it.
	/// </summary>
	IEnumerator CenterMoveSkill( UICenterOnChild nowCenterMove){
		if(prevCenterMove != nowCenterMove)
		{
			bool finished = false;
			nowCenterMove.onFinished = () => finished = true;
			nowCenterMove.enabled = true;
			while(!InputBlockerClicked && !finished)
			{
				yield return null;
			}
			if(!finished)
			{
				StrongFinish(nowCenterMove);
			}
			nowCenterMove.onFinished = null;
		}
		nowCenterMove.enabled = false;
		prevCenterMove = nowCenterMove;
	}
	/// <summary>
	/// Last column centred. OnDrag clears it, so after a manual drag the next unlock centres again
	/// even on the same column.
	/// </summary>
	UICenterOnChild prevCenterMove;

	/// <summary>
	/// Disables the draggable panel and the centring component and calls onFinished directly, which
	/// is what releases CenterMoveSkill's wait. Returns early if either component is missing.
	/// </summary>
	static void StrongFinish(UICenterOnChild c)
	{
		if(null == c)
			return;

		var p = c.gameObject.GetComponent<UIDraggablePanel>();

		if(null == p)
			return;

		//強制スキップの為の処理
		p.transform.localPosition = p.panel.cachedTransform.localPosition;
		p.enabled = false;
		c.enabled = false;
		c.onFinished();
	}

	enum SkillLearnKind { BreakLock, Growed };
	/// <summary>
	/// BreakLock plays the unlock sound, spawns the break animation beside anchor and destroys it
	/// afterwards. Growed picks the learn effect when the selected skill's level without bonus is 1
	/// and the level-up effect otherwise, so selectedLearn must be set. Any other kind throws.
	/// </summary>
	Task PlayAnimationOrEffectAsync( Transform anchor, SkillLearnKind kind )
	{
		switch(kind)
		{
			case SkillWindow.SkillLearnKind.BreakLock:
				SoundEffect.Play2dSound( PlaySeType.UnlockSkills );
				var animationObject = skillBreakLockAnimation.InstantiateAsChildOf(anchor.parent.gameObject);
				var task = new Task(PlayAnimation(anchor.localPosition, animationObject));
				return task.OnComplete(x => { Destroy(animationObject); });
			case SkillWindow.SkillLearnKind.Growed:
				var effectId = (selectedLearn.CurrentLevelWithoutBonus == 1u) ? skillLearnEffectId : skillLevelUpEffectId;
				return new Task(PlayEffect(anchor, effectId));
			default:
				throw new Exception("kind value is illegal");
		}
	}
	/// <summary>
	/// Ends at once if the input blocker was already clicked or a part of the animation is missing.
	/// Otherwise it places the object at the anchor with z lowered by 5, shows it and restarts it.
	/// It waits until the animation stops or is skipped, then two more frames pass before the
	/// caller destroys it.
	/// </summary>
	IEnumerator PlayAnimation(Vector3 position, GameObject animationObject)
	{
		if(InputBlockerClicked)
			yield break;

		var animation = animationObject.FindChildAs<UISpriteAnimation>("Animation");
		var sprite = animationObject.FindChildAs<UISprite>("Animation");

		if(null == animation)
			yield break;

		if(null == sprite)
			yield break;
		
		animationObject.transform.localPosition = new Vector3(position.x, position.y, position.z - 5);

		// これがないと再生前にswapPosition()が実行されて正しい位置を保てなくなる
		yield return null;

		sprite.enabled = true;

		animation.Reset();

		while(!InputBlockerClicked && animation.isPlaying)
			yield return null;
		
		yield return null;
		yield return null;
	}

	/// <summary>
	/// Plays effectId on anchor, moves the effect onto the window's layer, and waits until it stops
	/// or the input blocker is clicked. Nothing plays if the blocker was clicked beforehand or the
	/// generator returns null.
	/// </summary>
	IEnumerator PlayEffect(Transform anchor, EffectId effectId)
	{
		if(InputBlockerClicked)
			yield break;

		var player = EffectGenerator.Instance.Play(effectId, anchor);
		if(player == null)
			yield break;

		player.EffectObject.transform.SetLayerRecursively(gameObject.layer);

		while(!InputBlockerClicked && player.IsPlaying())
			yield return null;
	}

	/// <summary>
	/// Plays the level-up effect on each grown icon whose column lies in the learn scroll's visible
	/// range, with controls locked until all effects end. The range is the clip centre plus or
	/// minus half its width, shifted by half a cell. E.g. centre 0, width 600 and cell 120 give
	/// -240 to 360, so a column at -300 is included (-300 + 120 &gt;= -240) and one at 400 is not.
	/// With nothing grown it returns an empty task without locking.
	/// </summary>
	public Task GrowedAnimationAsync()
	{
		//レベルの状態が変更された時のエフェクト 
		if(growedLearns.Count < 1){
			return Task.Empty();
		}

		SetControllable( false );

		var taskList = new List<Task>();

		var panel = learnPanel.FindChildAs<UIPanel>("LearnScroll");
		var grid = panel.FindChildAs<UIGrid>("Grid");
		float cellWidth = grid.cellWidth;

		var clip = panel.clipRange;
		float clipLeft = clip.x - clip.z / 2 + cellWidth / 2;
		float clipRight = clip.x + clip.z / 2 + cellWidth / 2;

		var drawLearns = growedLearns.Where(l =>
			{
				var pos = l.transform.parent.localPosition.x;
				return (pos + cellWidth) >= clipLeft && pos <= clipRight;
			});

		foreach(var l in drawLearns)
		{
			var skillIcon = l;
			var task = Task.Empty().ContinueWith(() => PlayEffect(skillIcon.transform, skillLevelUpEffectId));
			taskList.Add(task);
		}
		return Task.WhenAllTask(taskList.ToArray())
			.OnComplete(_ => { SetControllable( true ); });
	}

	bool doneForTutorialPlayingGrowedAnimation = false;
	/// <summary>
	/// Receives drags forwarded from the learn columns by UIForwardEvents. Forgetting
	/// prevCenterMove makes the next unlock recentre.
	/// </summary>
	void OnDrag(Vector2 delta)
	{
		prevCenterMove = null;
	}
	
	/// <summary>
	/// False while ShowSkillLearnWindow(SkillCache) runs. A second call during that time returns at
	/// once instead of building a second set of columns.
	/// </summary>
	bool _ShowSkillLearnFinished = true;
	public bool ShowSkillLearnFinished {
		get{
			return _ShowSkillLearnFinished;
		}
		private set{
			_ShowSkillLearnFinished = value;
		}
	}
	
	/// <summary>
	/// Rebuilds the learn panel from skillCache in three stages. It makes a new plan, clears the
	/// selection, takes the point totals, destroys the old columns and refreshes the slots. It then
	/// adds one column per distinct unlock requirement in ascending order, selects the first icon
	/// and sets the gauges without animation. Finally, after grid and scroll layout settle over
	/// three frames, the panel is centred and the waiter cleared.
	/// </summary>
	IEnumerator ShowSkillLearnWindow(SkillCache skillCache)
	{
		if( ! ShowSkillLearnFinished ){
			yield break;
		}
		ShowSkillLearnFinished = false;
		skillTreeExpected = new SkillTreeExpectedToLearn(skillCache);

		currentPanel = learnPanel;
		selectedIcon = null;
		selectedLearn = null;
		currentSkillPoint = skillTreeExpected.CurrentUsableSkillPoints;
		assignedSkillPoint = skillTreeExpected.CurrentUsedSkillPoints;

		SkillResetCollider(SkillResetUsable);
		
		CommitButtonCollider(UsableCommitButton);
		
		ClearButtonCollider(UsableClearButton);
		
		var scroll = learnPanel.FindChildAs<UIDraggablePanel>("LearnScroll");
		var grid = learnPanel.FindChildAs<UIGrid>("LearnScroll", "Grid");

		foreach(Transform t in grid.transform)
			Destroy(t.gameObject);

		// Destroy is applied at the end of the frame, so this wait lets the old columns go before
		// the new ones are built.
		yield return null;

		InitializeSlot(skillCache);

		// The closing ToList runs the whole query here, so each icon is created once and
		// generatedIcons holds their Foreground/Icon components.
		generatedIcons = tree.Groups.ToLookup(g=>g.RequiredPointsToUnlock)
			.OrderBy(x=>x.Key)
			.SelectMany((col,i) => 
			{
				var uicol = skillColumnPrefab.InstantiateAsChildOf(grid);
				// The column's own UIPanel is removed immediately, and UIForwardEvents passes
				// drags on the column to this window's OnDrag.
				DestroyImmediate(uicol.GetComponent<UIPanel>());
				var fwd = uicol.AddComponent<UIForwardEvents>();
				fwd.target = gameObject;
				fwd.onDrag = true;
				uicol.name = "column" + i;

				uicol.FindChildAs<UISysFontLabel>("RequiredPointLabel").Text = col.Key.ToString();

				// 非リアルタイムデータ取得時にNullReferenceExceptionが出ていたが
				// 多重管制対策及び本関数の呼び出し部分の多重起動対策を施したので問題なし
				return col.Select(g => skillTreeExpected.GetExpectedLearnedSkillInstance(g.Id) ?? new LearnedSkillInstance(g, new SkillLevel(0)))
					.Reverse()
					.Select((l,j) =>
				{
					var skill_lock = false;
					if(l.RequiredPointsToUnlock > assignedSkillPoint.Value)
					{
						skill_lock = true;
					}

					var icon = InstantiateIcon(l, uicol, false);
					Destroy(icon.FindChildAs<UISprite>("Foreground", "Equip").gameObject);
					Destroy(icon.FindChildAs<UISprite>("Foreground", "New").gameObject);
					icon.FindChildAs<UISprite>("Background", "Cursor").enabled = false;
					icon.FindChildAs<UISprite>("Foreground", "Lock").enabled = skill_lock;

					icon.FindChildAs<UISprite>("Foreground", "Icon").color = (l.IsLearned ? Color.white : ColorEx.darkGray);
					icon.FindChildAs<UISprite>("Foreground", "ActiveSkillMarker").color = skill_lock ? ColorEx.darkGray : Color.white;
					icon.FindChildAs<UISprite>("Foreground", "PassiveSkillMarker").color = skill_lock ? ColorEx.darkGray : Color.white;
					icon.FindChildAs<UISprite>("Foreground", "Max").enabled = l.CurrentLevel >= l.MaxLevel;

					icon.FindChildAs<UISprite>("Foreground", "LevelBg").enabled = !skill_lock;
					icon.FindChildAs<UISprite>("Foreground", "ActiveSkillMarker").enabled = l.Type == e_SkillType.Active;
					icon.FindChildAs<UISprite>("Foreground", "PassiveSkillMarker").enabled = !(l.Type == e_SkillType.Active);

					icon.FindChildAs<UISysFontLabel>("Foreground", "Level").enabled = !skill_lock;
					icon.FindChildAs<UISysFontLabel>("Foreground", "Level").Text = (l.IsLearned ? l.CurrentLevel.ToString() : "0") + "/" + l.MaxLevel.ToString();
					// Centres the icons vertically on the column with y = (n - 1) * span / 2 - j *
					// span, the first term using integer division. E.g. 3 icons and span 100 sit
					// at 100, 0 and -100.
					icon.transform.localPosition = new Vector3(0f, ((col.Count() - 1) * iconPlaceSpanY / 2) - (j * iconPlaceSpanY), 0);

					return icon.FindChildAs<UISkillIcon>("Foreground", "Icon");
				});
			}).ToList();

		var firstIcon = generatedIcons.FirstOrDefault();
		if(firstIcon != null)
			ClickSkillIcon(firstIcon.gameObject);

		ExtendSkillPointBar(false);

		yield return null;

		grid.Reposition();

		yield return null;

		scroll.RestrictWithinBounds(true);

		yield return null;
		// 画面に画像を表示する処理まではウェイトから引かれているので黙って表示しておいてもらう
		learnPanel.cachedTransform.localPosition = PositionCenter;

		waiter.Clear();

		ShowSkillLearnFinished = true;
	}

	/// <summary>
	/// Rebuilds the slot panel. Palette pages other than BaseSlot are recreated and filled first
	/// with active learned skills, sorted by unlock requirement and then display order. Active
	/// bonus skills follow in the same numbering, so 10 active and 1 bonus skill give (11 + 7) / 8
	/// = 2 pages. The slots are then refreshed, page 0 is shown and the panel centred.
	/// </summary>
	IEnumerator ShowSkillSlotWindow(SkillCache skillCache)
	{
		var activeLearns = skillCache.ActiveSkills
				.Where(learn => learn.Type == e_SkillType.Active)
				.OrderBy(learn => learn.Group.RequiredPointsToUnlock)
				.ThenBy(learn => learn.Group.DisplayOrder.AsReferenceType())
				.ToList();
		var paletteGrid = slotPanel.FindChildAs<UIGrid>("Palette", "Grid");

		foreach(Transform t in paletteGrid.transform) {
			if(t.name != "BaseSlot"){
				Destroy(t.gameObject);
			}
		}
		yield return null;

		currentPanel = slotPanel;
		selectedIcon = null;
		selectedLearn = null;

		var bonusLearns = skillCache.BonusEffectLearnedSkills
				.Where(learn => learn.Type == e_SkillType.Active)
				.ToList();
		int pageCount = (activeLearns.Count + bonusLearns.Count + CountPerSlotPage - 1) / CountPerSlotPage;

		List<UISkillIcon> slotIcons = slotPanel.FindChildObject("Slot").transform.Cast<Transform>()
				.Select(t => t.GetComponent<UISkillIcon>())
				.DropNull()
				.ToList();

		paletts = Enumerable.Range(0, pageCount).Select(i =>
			{
				var page = skillPalettePagePrefab.InstantiateAsChildOf(paletteGrid);
				page.name = i.ToString() + "_Palette";
				// A drop on an empty part of a page reaches DropIcon, which empties the dragged
				// slot.
				UIEventListener.Get(page).onDrop += DropIcon;

				return page.FindChildAs<UIGrid>("Grid");
			}).ToList();

		// ToList forces the lazy Select so the icons are actually created; the resulting list is
		// not kept.
		activeLearns.Select((learn, i) => InstantiatePaletteIcon(learn, i, slotIcons))
			.Concat(bonusLearns.Select((learn, i) => InstantiatePaletteIcon(learn, activeLearns.Count + i, slotIcons)))
			.ToList();

		foreach(var palette in paletts)
		{
			palette.Reposition();
		}

		InitializeSlot(skillCache);

		ShowPalettePage(0);
		slotPanel.cachedTransform.localPosition = PositionCenter;
		transform.localPosition = new Vector3(0f, 0f, -20f);
	}

	/// <summary>
	/// Puts the icon on page index / 8 (index 9 goes to page 1) and prefixes its name with the
	/// index. Equip shows when any slot holds the same skill id, and New when the id is in
	/// modifiedLearns. The lock, max and type markers are removed.
	/// </summary>
	UISkillIcon InstantiatePaletteIcon(LearnedSkillInstance learn, int index, List<UISkillIcon> slotIcons)
	{
		var icon = InstantiateIcon(learn, paletts[index / CountPerSlotPage].gameObject, true);
		icon.name = index.ToString() + "_" + icon.name;

		icon.FindChildAs<UISprite>("Foreground", "Equip").enabled = slotIcons.Any(x => x.Learn != null && x.Learn.Id == learn.Id);
		icon.FindChildAs<UISprite>("Foreground", "New").enabled = modifiedLearns.Any(x => x == learn.Id);
		Destroy(icon.FindChildAs<UISprite>("Foreground", "Lock").gameObject);
		Destroy(icon.FindChildAs<UISprite>("Foreground", "Max").gameObject);
		icon.FindChildAs<UISprite>("Background", "Cursor").enabled = false;
		Destroy(icon.FindChildAs<UISprite>("Foreground", "ActiveSkillMarker").gameObject);
		Destroy(icon.FindChildAs<UISprite>("Foreground", "PassiveSkillMarker").gameObject);

		icon.FindChildAs<UISysFontLabel>("Foreground", "Level").Text = (learn.IsLearned ? learn.CurrentLevel.ToString() : "0") + "/" + learn.MaxLevel.ToString();

		return icon.FindChildAs<UISkillIcon>("Foreground", "Icon");
	}

	/// <summary>
	/// Fills the slots, in name order, from skillCache.ActiveSkills by position until either runs
	/// out, and wires click, press, drag and drop on each. The copies under Slot/bg get the same
	/// instances without handlers. A bonus slot is shown when it receives an entry, and both bonus
	/// copies are emptied and hidden when the cache has no active bonus skill.
	/// </summary>
	void InitializeSlot(SkillCache skillCache)
	{
		UISkillIcon bonusActive = null;

		UISkillIcon bonusPassive = null;

		List<UISkillIcon> activeSlotIcons = slotPanel.FindChildObject("Slot").transform.Cast<Transform>().Select(t => t.GetComponent<UISkillIcon>()).DropNull().ToList().OrderBy(i => i.name).ToList();
		foreach(var t in activeSlotIcons.Zip(skillCache.ActiveSkills))
		{
			t.Item1.Learn = t.Item2;

			UIClickListener.Get(t.Item1.gameObject).onClick = ClickSkillIcon;
			UIClickListener.Get(t.Item1.gameObject).onPress = PressSkillIcon;

			UIEventListener.Get(t.Item1.gameObject).onDrag = DragSkillIcon;
			UIEventListener.Get(t.Item1.gameObject).onDrop = DropIcon;

			if(t.Item1.name == BonusSkillSlotName)
			{
				bonusActive = t.Item1;

				bonusActive.gameObject.SetActive(true);
			}
		}

		var passiveSlotIcons = slotPanel.FindChildObject("Slot", "bg").transform.Cast<Transform>().Select(t => t.GetComponent<UISkillIcon>()).DropNull();

		foreach(var t in passiveSlotIcons.OrderBy(i => i.name).Zip(skillCache.ActiveSkills))
		{
			t.Item1.Learn = t.Item2;

			if(t.Item1.name == BonusSkillSlotName)
			{
				bonusPassive = t.Item1;

				bonusPassive.gameObject.SetActive(true);
			}
		}

		if(skillCache.BonusEffectLearnedSkills.Count(learn => learn.Type == e_SkillType.Active) <= 0)
		{
			if(null != bonusActive)
			{
				bonusActive.Learn = null;
				bonusActive.gameObject.SetActive(false);
			}

			if(null != bonusPassive)
			{
				bonusPassive.Learn = null;
				bonusPassive.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Fills the current panel's SkillInformationView. On the learn panel it shows next-level data,
	/// the unlock shortfall (RequiredPointsToUnlock minus assigned points), whether the plan raises
	/// the skill, and the point labels; on the slot panel those parts are cleared. A new
	/// textDrawTask, stepped from Update, draws the text. Add and Sub are re-evaluated only on the
	/// learn panel outside tutorial mode.
	/// </summary>
	void ShowSkillInfoTexts(LearnedSkillInstance learn)
	{
		var panel = currentPanel.GetComponentInChildren<SkillInformationView>();
		if(currentPanel == learnPanel)
		{
			panel.DoShowNextLevelSkillInformation = true;
			if(learn != null){
				panel.SetShowSkillLockedInformation(learn.RequiredPointsToUnlock - assignedSkillPoint);
			}
			// With no selected skill there is no difference to show.
			panel.HasAnyDifferencesFromOriginSkill = learn != null && skillTreeExpected.SkillLevelDifferenceFromOrigin(learn.Group.Id) > 0;
		}
		else
		{
			panel.DoShowNextLevelSkillInformation = false;
			panel.UnsetShowSkillLockedInformation();
			panel.HasAnyDifferencesFromOriginSkill = false;
		}
		
		textDrawTask = new Task(panel.GetEnumerator_DoShowSkillInfoTexts(learn));

		if(currentPanel == learnPanel)
		{
			var requiredPointLabel = currentPanel.FindChildAs<UISysFontLabel>("RequiredPointLabel");
			if(requiredPointLabel != null)
			{
				requiredPointLabel.Text = learn != null ? learn.RequiredPointsToLearnOrLevelUp.ToString() : string.Empty;
			}

			var currentPointLabel = currentPanel.FindChildAs<UISysFontLabel>("CurrentPointLabel");
			if(currentPointLabel != null)
			{
				currentPointLabel.Text = currentSkillPoint.Value.ToString();
				currentPointLabel.color = skillTreeExpected.AreThereAnyDifferencesFromOriginalSkillCache ? Color.yellow : Color.white;
			}
		}
		
		if(isTutorialMode || currentPanel != learnPanel)
		{
			return;
		}
		AddButtonCollider( UsableAddButton );
		SubButtonCollider( UsableSubButton );
	}

	/// <summary>
	/// Selects an icon that holds a skill and moves the cursor from the previous selection; info
	/// texts follow only outside the slot panel. When the clicked object has no cursor and is
	/// clicked twice in a row, the selection moves to the learn-panel icon holding the same skill
	/// id.
	/// </summary>
	void ClickSkillIcon(GameObject item)
	{
		var icon = item.GetComponent<UISkillIcon>();
		var learn = icon.Learn;

		if(learn == null)
			return;

		UISprite prevcursol;
		if(selectedIcon != null)
		{
			prevcursol = selectedIcon.transform.parent.parent.FindChildAs<UISprite>("Background", "Cursor");

			if(prevcursol != null)
			{
				prevcursol.enabled = false;
			}
		}

		var prev = selectedIcon;

		selectedIcon = item;
		selectedLearn = learn;

		var cursor = item.transform.parent.parent.FindChildAs<UISprite>("Background", "Cursor");
		if(cursor != null)
		{
			cursor.enabled = true;

			if(currentPanel != slotPanel)
			{
				ShowSkillInfoTexts(learn);
			}
		}
		else if(prev == item)
		{
			ClickSkillIcon(generatedIcons
				.Where(l => l.Learn != null && l.Learn.Id == learn.Id)
				.Select(l => l.gameObject)
				.FirstOrDefault());
		}
	}

	/// <summary>
	/// A press stores the position that DragSkillIcon offsets from, and on the slot panel also
	/// selects the icon and shows its info. A release undoes the drag: it restores the position,
	/// re-enables the clip component, sets depth 0 and turns the collider back on.
	/// </summary>
	void PressSkillIcon(GameObject item, bool pressed)
	{
		if(pressed)
		{
			returnPosition = item.transform.localPosition;

			if(currentPanel == slotPanel)
			{
				if(selectedIcon != item)
				{
					ClickSkillIcon(item);
				}

				var learn = item.GetComponent<UISkillIcon>().Learn;
				if(learn != null)
				{
					ShowSkillInfoTexts(learn);
				}
			}

			SoundEffect.Play2dSound( PlaySeType.SelectItemSlot );
		}
		else
		{
			item.transform.localPosition = returnPosition;

			var panel = item.transform.parent.GetComponent<InheritedClipPanel>();

			if(panel != null)
			{
				panel.enabled = true;
			}

			var widget = item.GetComponent<UIWidget>();

			if(widget != null)
			{
				widget.depth = 0;
			}

			item.GetComponent<Collider>().enabled = true;
		}
	}

	/// <summary>
	/// Ignored while a reset reply is pending. Planned learn changes must pass the discard
	/// confirmation before the slot panel opens.
	/// </summary>
	void SwitchToSlotButton(GameObject a)
	{
		if(waitingForResult)
		{
			return;
		}
		
		CloseSkillLearnWindow(() => ShowSkillSlotWindow());
	}

	/// <summary>
	/// Sends the slot layout only if it changed, as slot skills in name order with SkillGroupId 0
	/// for an empty slot. The learn panel is then rebuilt from a fresh cache load.
	/// </summary>
	void SwitchToLearnButton(GameObject a)
	{
		if(waitingForResult)
		{
			return;
		}
		
		if(slotChanged)
		{
			CGmClCli.Instance.sendGmsvAssignSkillSlotRequest(new GmsvAssignSkillSlotRequest
					{
						skills = slotPanel.FindChildAs<Transform>("Slot").Cast<Transform>()
								.Select(x=>x.GetComponent<UISkillIcon>())
								.DropNull()
								.OrderBy(s=>s.name)
								.Select(s=> s.Learn != null ? s.Learn.Id : new SkillGroupId(0))
								.ToArray()
					});
		}
		slotChanged = false;

		ShowSkillLearnWindow();
	}

	void PalettePageLeft(GameObject a)
	{
		ShowPalettePage(currentPaletteIndex - 1);
		pageDots.MovePreviousPage();
	}

	void PalettePageRight(GameObject a)
	{
		ShowPalettePage(currentPaletteIndex + 1);
		pageDots.MoveNextPage();
	}

	UIButton palettePageLeftButton;
	UIButton palettePageRightButton;

	/// <summary>
	/// Clamps index to the existing pages and sets the arrow buttons for a single, first, last or
	/// middle page. It then springs the grid to x = -cellWidth * index; e.g. cellWidth 500 and
	/// index 2 give -1000.
	/// </summary>
	void ShowPalettePage(int index)
	{
		if(paletts.Count() == 1)
		{
			index = 0;
			palettePageLeftButton.isEnabled = false;
			palettePageRightButton.isEnabled = false;
		}
		else if(index <= 0)
		{
			index = 0;
			palettePageLeftButton.isEnabled = false;
			palettePageRightButton.isEnabled = true;
		}
		else if(index >= paletts.Count() - 1)
		{
			index = paletts.Count() - 1;
			palettePageLeftButton.isEnabled = true;
			palettePageRightButton.isEnabled = false;
		}
		else
		{
			palettePageLeftButton.isEnabled = true;
			palettePageRightButton.isEnabled = true;
		}

		var paletteGrid = slotPanel.FindChildAs<UIGrid>("Palette", "Grid");
		SpringPosition.Begin(paletteGrid.gameObject, new Vector3(-paletteGrid.cellWidth * index, 0, 0), 10f);
		currentPaletteIndex = index;
	}

	UIPageDots pageDots;

	/// <summary>
	/// Moves an icon that holds a skill with the finger, to the total touch delta in UI units plus
	/// the press position, at z -5. Clipping is switched off and depth raised so it draws outside
	/// its page. Its collider is switched off so the object under the finger receives the drop.
	/// </summary>
	void DragSkillIcon(GameObject o, Vector2 a)
	{
		if(o.GetComponent<UISkillIcon>().Learn == null)
			return;

		var totalDelta = UICamera.currentTouch.totalDelta * Root.pixelSizeAdjustment;
		o.transform.localPosition = new Vector3(totalDelta.x, totalDelta.y, - 5f) + returnPosition;

		var panel = o.transform.parent.GetComponent<InheritedClipPanel>();

		if(panel != null)
		{
			panel.enabled = false;
			panel.Panel.clipping = UIDrawCall.Clipping.None;
		}

		var widget = o.GetComponent<UIWidget>();

		if(widget != null)
		{
			widget.depth = 10;
		}

		o.GetComponent<Collider>().enabled = false;
	}

	/// <summary>
	/// NGUI drop handler: dropped is the object under the finger, dragged the icon being moved.
	/// </summary>
	void DropIcon(GameObject dropped, GameObject dragged)
	{
		DropIcon(dropped, dragged, false);
	}

	/// <summary>
	/// Applies a drop between palette and slots. A palette icon (named Icon) dropped on a slot puts
	/// its skill there. A slot dropped on a palette icon takes that icon's skill, a slot dropped on
	/// another slot swaps the two, and a slot dropped anywhere else is emptied. Each slot's Slot/bg
	/// copy gets the same value and slotChanged is set. Palette Equip markers are then recomputed,
	/// and a sound plays unless isAutoSet.
	/// </summary>
	void DropIcon(GameObject dropped, GameObject dragged, bool isAutoSet)
	{
		if(null == dragged || null == dropped)
		{
			return;
		}

		// Only skills of class BonusEffectSkillAdd may enter the bonus slot, whichever side of the
		// drop the bonus slot is on; any other class plays a warning sound and leaves every slot
		// unchanged.
		if(dropped.name == BonusSkillSlotName && dragged.GetComponent<UISkillIcon>() != null)
		{
			var sIcon = dragged.GetComponent<UISkillIcon>().Learn;
			if(sIcon != null)
			{
				if(sIcon.Class != e_Class.BonusEffectSkillAdd)
				{
					SoundEffect.Play2dSound( PlaySeType.WarningEquipCost );
					return;
				}
			}
		}
		else if(dragged.name == BonusSkillSlotName && dropped.GetComponent<UISkillIcon>() != null)
		{
			var sIcon = dropped.GetComponent<UISkillIcon>().Learn;
			if(sIcon != null)
			{
				if(sIcon.Class != e_Class.BonusEffectSkillAdd)
				{
					SoundEffect.Play2dSound( PlaySeType.WarningEquipCost );
					return;
				}
			}
		}

		if(dragged.name == "Icon")
		{
			if(dropped.name != "Icon" && dropped.GetComponent<UISkillIcon>() != null)
			{
				var learn = dragged.GetComponent<UISkillIcon>().Learn;
				dropped.GetComponent<UISkillIcon>().Learn = learn;
				dropped.transform.parent.FindChildAs<UISkillIcon>("bg", dropped.name).Learn = learn;
				slotChanged = true;
			}
		}
		else if(dragged.GetComponent<UISkillIcon>() != null && dragged.GetComponent<UISkillIcon>().Learn != null)
		{
			if(dropped.name == "Icon")
			{
				var learn = dropped.GetComponent<UISkillIcon>().Learn;
				dragged.GetComponent<UISkillIcon>().Learn = learn;
				dragged.transform.parent.FindChildAs<UISkillIcon>("bg", dragged.name).Learn = learn;
			}
			else if(dropped.GetComponent<UISkillIcon>() != null)
			{
				var learnDragged = dragged.GetComponent<UISkillIcon>().Learn;
				var learnDropped = dropped.GetComponent<UISkillIcon>().Learn;

				dragged.GetComponent<UISkillIcon>().Learn = learnDropped;
				dragged.transform.parent.FindChildAs<UISkillIcon>("bg", dragged.name).Learn = learnDropped;

				dropped.GetComponent<UISkillIcon>().Learn = learnDragged;
				dropped.transform.parent.FindChildAs<UISkillIcon>("bg", dropped.name).Learn = learnDragged;
			}
			else
			{
				dragged.GetComponent<UISkillIcon>().Learn = null;
				dragged.transform.parent.FindChildAs<UISkillIcon>("bg", dragged.name).Learn = null;
			}

			slotChanged = true;
		}

		var slotIcons = slotPanel.FindChildObject("Slot").transform.Cast<Transform>().Select(t => t.GetComponent<UISkillIcon>()).DropNull().ToList();
		var learnedIcons = slotPanel.FindChildObject("Palette", "Grid").transform.Cast<Transform>().SelectMany(
								a => a.GetComponentsInChildren<UISkillIcon>().Where(b => b.name == "Icon")).ToList();
		foreach(var icon in learnedIcons)
		{
			// Shows Equip on each palette icon whose skill id sits in any slot.
			icon.transform.parent.parent.FindChildAs<UISprite>("Foreground", "Equip").enabled = icon.Learn != null && slotIcons.Any(i => i.Learn != null && i.Learn.Id == icon.Learn.Id);
		}

		if(!isAutoSet)
		{
			SoundEffect.Play2dSound( PlaySeType.SetSkill );
		}
	}
	
	/// <summary>
	/// Copies the plan's point totals and locks the controls. It refreshes the icons, plays any
	/// unlock animations, then unlocks the controls.
	/// </summary>
	void RefleshWindowOnSkillUpdated(){
		currentSkillPoint = skillTreeExpected.CurrentUsableSkillPoints;
		assignedSkillPoint = skillTreeExpected.CurrentUsedSkillPoints;
		SetControllable(false);
		
		StartCoroutine(
			new Task(DoRefreshSkillLearnWindow(skillTreeExpected.CurrentLearnedSkills))
				.ContinueWith(() => BreakLockAnimationAsync())
				.OnComplete(_ => SetControllable(true))
			);
	}
	
	/// <summary>
	/// Raises the selected skill one level in the plan only; nothing reaches the server until
	/// commit. Ignored without a selection or while a reset reply is pending.
	/// </summary>
	void AddButtonClicked()
	{
		if(selectedLearn == null)
			return;
		if(waitingForResult)
		{
			return;
		}
		
		skillTreeExpected.IncrementSkillLevel(selectedLearn.Group.Id);
		
		RefleshWindowOnSkillUpdated();
	}

	void SubButtonClicked()
	{
		if(selectedLearn == null)
			return;
		if(waitingForResult)
		{
			return;
		}
		
		skillTreeExpected.DecrementSkillLevel(selectedLearn.Group.Id);
		
		RefleshWindowOnSkillUpdated();
	}

	/// <summary>
	/// Returns every planned level to the original cache values and refreshes the same way as Add
	/// and Sub.
	/// </summary>
	void ClearSkillTreeExpectedToLearn()
	{
		skillTreeExpected.ResetAllSkillLevel();

		RefleshWindowOnSkillUpdated();
	}

    /// <summary>
    /// Opens the confirm dialog over the plan. The learn request is sent only from the dialog's
    /// commit action.
    /// </summary>
    void OnCommitButtonClicked()
    {
        var task = skillLevelUpConfirmDialogPrefab.InstantiateShowAsync(
			gameObject, -20f, skillTreeExpected).OnComplete(x => 
			{ 
				var confirmDialog = x.Result;
				confirmDialog.OnClickCommitButtonAction = () => CommitSkillTreeExpectedToLearn();
			});
		StartCoroutine(task);
    }

	/// <summary>
	/// Sends one learn request with an entry for each skill whose planned level exceeds the
	/// original, in ascending unlock requirement. addLevel is that difference; e.g. origin 2 and
	/// planned 5 give 3. The waiter stays dark until OnRecvSkillLearnResult.
	/// </summary>
	void CommitSkillTreeExpectedToLearn()
	{
		var learnedSkills = skillTreeExpected.CurrentLearnedSkills
				.OrderBy(x => x.Group.RequiredPointsToUnlock);

		var requests = new List<LearnSkillRequestItem>();
		foreach(var learn in learnedSkills)
		{
			var skillId = learn.Group.Id;
			var skillLevelDiff = skillTreeExpected.SkillLevelDifferenceFromOrigin(skillId);
			if(skillLevelDiff <= 0)
				continue;

			var skillMessageMultiID = learn.CurrentSkill.MessageID;
			var request = new LearnSkillRequestItem
			{
				addLevel = skillLevelDiff,
				skillGroupId = skillId,
				skillMessageMultiID = skillMessageMultiID
			};

			requests.Add(request);

		}

		var gmsvLearnSkillRequest = new GmsvLearnSkillRequest
		{
			requestList = requests.ToArray()
		};
		CGmClCli.Instance.sendGmsvLearnSkillRequest(gmsvLearnSkillRequest);

		waiter.Darken();
	}

	/// <summary>
	/// On success it records which groups rose, both for the New markers and as icon roots for the
	/// growth effect. It then reloads the cache, rebuilds the plan from it and refreshes the icons
	/// before the effects play. On failure only the waiter is cleared, and the plan keeps its
	/// changes.
	/// </summary>
	void OnRecvSkillLearnResult(GmsvLearnSkillResult result)
	{
		if(result.success)
		{
			// Computed before the reload, while skillTreeExpected still holds the old origin to
			// compare against.
			var modifiedLearnIds = skillTreeExpected.CurrentLearnedSkills
				.Where(x => skillTreeExpected.GetOriginLearnedSkillInstance(x.Group.Id).CurrentLevelWithoutBonus < x.CurrentLevelWithoutBonus)
				.Select(x => x.Group.Id)
				.ToArray();
			modifiedLearns = modifiedLearnIds.ToList();
			growedLearns = new List<GameObject>();
			foreach(var icon in generatedIcons)
			{
				if(modifiedLearnIds.Contains(icon.Learn.Group.Id)){
					growedLearns.Add(icon.transform.parent.parent.gameObject);
				}
			}
			
			StartCoroutine(
				SkillCache.Load( true ).ContinueWith(x => {
					skillTreeExpected = new SkillTreeExpectedToLearn(x);
					waiter.Clear();
					return DoRefreshSkillLearnWindow(skillTreeExpected.CurrentLearnedSkills); }
				).ContinueWithTask(() => GrowedAnimationAsync())
			);
		}
		else
		{
			waiter.Clear();
		}
	}
	
	/// <summary>
	/// True from the moment a reset request is sent until DoResetSkill runs. Add, Sub, Reset and
	/// the panel switches ignore clicks meanwhile.
	/// </summary>
	bool waitingForResult = false;

	/// <summary>
	/// With at least one reset ticket, the ticket dialog opens. Otherwise the server is asked for
	/// the point cost, and the reply arrives in RecvGmsvResponseSkillResetByVLPoint. A missing
	/// ticket entry is added with a count of 0.
	/// </summary>
	void ResetSkill()
	{
		if(waitingForResult)
		{
			return;
		}
		if(!SkillResetUsable)
		{
			return;
		}
		if(COwnPlayerData.Instance == null)
		{
			return;
		}
		var tcinfo = COwnPlayerData.Instance.CountableItems;
		var key = TicketKind.SkillReset;
		ValueWrapper<int> ticketNum = null;
		if(tcinfo != null && !tcinfo.TryGetValue(key, out ticketNum))
		{
			tcinfo[key] = new ValueWrapper<int>(0);
			ticketNum = tcinfo[key];
		}
		
		if(((int)ticketNum)!=0){
			ShowResetSkillTicketDialog((int)ticketNum);
		}
		else{
			
			CGmClCli.Instance.sendGmsvTryToSkillResetByVLPoint(null);
			waiter.DarkenImmediate();
		}
	}
	/// <summary>
	/// When usable points are below the cost, it offers the purchase dialog. Otherwise it sets up
	/// the reset dialog with cost and balance, and that dialog's OnReset sends the payment request.
	/// The darkening from ResetSkill is cleared either way.
	/// </summary>
	void RecvGmsvResponseSkillResetByVLPoint(GmsvResponseSkillResetByVLPoint param)
	{
		if(param.usablePoint<param.requirePoint)
		{
			openPurchaseWindow(param.usablePoint, param.requirePoint);
		}
		else
		{
			// Because the dialog is kept and reused, OnReset is subscribed only once.
			if(null == skillPointResetDialog)
			{
				var dlg = skillPointResetDialogPrefab.InstantiateAsChildOf(transform.parent.gameObject);
				dlg.transform.localPosition = Vector3.back * 100;
				dlg.OnReset += () => {
					CGmClCli.Instance.sendGmsvSkillResetPaymentRequest(null);
					waitingForResult = true;
					waiter.Darken();
					SkillResetCollider(false);
				};
				skillPointResetDialog = dlg;
			}
			skillPointResetDialog.Setup( param.requirePoint, param.usablePoint);
		}
		waiter.ClearImmediate();
	}
	/// <summary>
	/// A new dialog is made on each call. Confirming sends the ticket request, marks the reply as
	/// pending and disables Reset.
	/// </summary>
	void ShowResetSkillTicketDialog(int havingTicketNum){
		
		var dlg = skillPointResetDialogPrefab.InstantiateAsChildOf(transform.parent.gameObject);
		dlg.transform.localPosition = Vector3.back * 100;
		dlg.Setup(havingTicketNum);
		dlg.OnReset += () => {
			CGmClCli.Instance.sendGmsvSkillResetTicketRequest(null);
			waitingForResult = true;
			waiter.Darken();
			SkillResetCollider(false);
		};
	}
	/// <summary>
	/// Handles both reset replies. On success it reloads the cache, empties every slot and its
	/// copy, takes the new point totals, empties the gauges and rebuilds the plan before refreshing
	/// the learn panel. On failure it clears the waiter. Either way a message dialog with one close
	/// button reports the result.
	/// </summary>
	void DoResetSkill(bool isSuccess)
	{
		waitingForResult = false;

		if(isSuccess)
		{
			SkillCache.Load( true ).OnComplete(x => {
				foreach(Transform t in slotPanel.FindChildObject("Slot").transform)
				{
					var icon = t.GetComponent<UISkillIcon>();

					if(icon == null)
						continue;

					icon.Learn = null;
					icon.transform.parent.FindChildAs<UISkillIcon>("bg", icon.name).Learn = null;
				}

				currentSkillPoint = x.Result.CurrentSkillPoint;
				assignedSkillPoint = x.Result.AssignedSkillPoint;

				ResetExtendSkillPointBar();

				//やりなおし処理
				skillTreeExpected = new SkillTreeExpectedToLearn(x.Result);
				RefreshSkillLearnWindow(skillTreeExpected.CurrentLearnedSkills);
			}).Start(new CoroutineRunner(this));
		}
		else
		{
			waiter.Clear();
		}

		var sysm = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);

		CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam
		{
			parent = transform.FindChildObject("DialogAnchor"),
			mainText = sysm.GetString(new SolteRex.MessageDataId(20, 100, isSuccess ? 27u : 20u)),
			buttons = new[] {
				new CommonWindow.ButtonCreateParam
				{
					text = sysm.GetString(new SolteRex.MessageDataId(1, 0, 10)),
					onButtonClicked = w => w.CloseDestroyDialogBackground()
				}
			}.ToList()
		}).Start(new CoroutineRunner(this));
	}

	/// <summary>
	/// From the learn panel, closing goes through the discard confirmation; from the slot panel it
	/// closes at once.
	/// </summary>
	void OnCloseButtonClicked(GameObject go)
	{
		if(currentPanel == learnPanel)
		{
			CloseSkillLearnWindow(() => Close(null));
		}
		else
		{
			Close(null);
		}
	}
	/// <summary>
	/// Outside tutorial mode with planned changes, asks before discarding them: the first button
	/// closes the dialog and then runs nextAction, the second only closes it. Without changes
	/// nextAction runs at once.
	/// </summary>
	void CloseSkillLearnWindow(System.Action nextAction)
	{
		if(!isTutorialMode && currentPanel == learnPanel && skillTreeExpected.AreThereAnyDifferencesFromOriginalSkillCache)
		{
			var createParam = new CommonWindow.BasicDialogCreateParam ();
			createParam.parent = transform.FindChildObject("DialogAnchor");
			createParam.title = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId( 20, 105, 0 ));
			createParam.mainText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId( 20, 105, 1 ));
			createParam.textAreaSizeMax = new Vector2(600, 530);
			createParam.buttons = new[] {
				new CommonWindow.ButtonCreateParam
				{
					text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId( 1, 0, 0 )),
					onButtonClicked = (CommonWindow w) => {
						var task = w.CloseDestroyDialogAsync();
						if(nextAction != null){
							task.OnComplete(t => nextAction());
						}
						StartCoroutine(task);
					}
				},
				new CommonWindow.ButtonCreateParam
				{
					text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId( 1, 0, 1 )),
					onButtonClicked = w => w.CloseDestroyDialogBackground()
				}
			}.ToList();
			
			CommonWindow.CreateAsync(createParam).Start(new CoroutineRunner(this));
		}else{
			if(nextAction != null)
			{
				nextAction();
			}
		}
	}
	
	/// <summary>
	/// Sends a changed slot layout in the same shape as the panel switch, starts a cache reload and
	/// raises OnCloseEvent.
	/// </summary>
	protected override void OnClose()
	{
		if(slotChanged)
		{
			CGmClCli.Instance.sendGmsvAssignSkillSlotRequest(new GmsvAssignSkillSlotRequest
					{
						skills = slotPanel.FindChildAs<Transform>("Slot").Cast<Transform>()
								.Select(x=>x.GetComponent<UISkillIcon>())
								.DropNull()
								.OrderBy(s=>s.name)
								.Select(s=> s.Learn != null ? s.Learn.Id : new SkillGroupId(0))
								.ToArray()
					});
		}

		SkillCache.Load( true ).Start(new CoroutineRunner(this));
		OnCloseEvent();
	}
	
	/// <summary>
	/// Both reset replies reduce to success or failure for DoResetSkill.
	/// </summary>
	private void OnRecvGmsvSkillResetTicketResult( GmsvSkillResetTicketResult param )
	{
		DoResetSkill( param.result == SkillResetResult.Success ); // スキルリセット成功or失敗
	}
	private void OnRecvGmsvSkillResetPaymentRequestReply( GmsvSkillResetPaymentRequestReply param )
	{
		DoResetSkill( param.result == SkillResetResult.Success ); // スキルリセット成功or失敗
	}
	
	//課金ポイント不足でもリセット出来る様にダイアログを表示する
	void openPurchaseWindow( VLPoint usablePoint, VLPoint requirePoint )
	{
		// The message is formatted with the required points first and the usable points second.
		// The first button opens the purchase view, the second only closes the dialog.
		var sysm = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
		var createParam = new CommonWindow.BasicDialogCreateParam();
		createParam.parent = gameObject;
		createParam.offsetZ = -100;
		createParam.title = sysm.GetString(new SolteRex.MessageDataId(20, 100, 15));
		createParam.mainText = string.Format(sysm.GetString(
				new SolteRex.MessageDataId(20, 100, 26)),
				requirePoint.Value, usablePoint.Value);
		createParam.buttons = new[] {
				new CommonWindow.ButtonCreateParam
				{
					text = sysm.GetString(new SolteRex.MessageDataId(133, 0, 2)),
					onButtonClicked = (CommonWindow w) =>
					{
						PurchaseAccountPoint();
						w.CloseDestroyDialogBackground();
					},
				},
				new CommonWindow.ButtonCreateParam
				{
					text = sysm.GetString(new SolteRex.MessageDataId(1, 0, 4)),
					onButtonClicked = w => w.CloseDestroyDialogBackground()
				}
			}.ToList();
		
		CommonWindow.CreateAsync(createParam).Start(new CoroutineRunner(this));
	}
	//ポイント購入ウィンドウを呼び出し、戻った時にキャンセル通知する
	private void PurchaseAccountPoint()
	{
		// When the purchase view closes, the point reset check is sent again, so the new balance
		// decides between the purchase and reset dialogs.
		var view = chargeVLPointViewPrefab.InstantiateAsChildOf(gameObject);
		view.OnClose += ()=>{
			CGmClCli.Instance.sendGmsvTryToSkillResetByVLPoint(null);
			waiter.DarkenImmediate();
		};
		
		// チャージ画面を出さないといけないのでOpenWindowAsyncを使用
		// 戻った時にサーバーにメッセージ送る
		StartCoroutine(MirrorzExtensions.OpenWindowAsync(view, -100));
	}
}
