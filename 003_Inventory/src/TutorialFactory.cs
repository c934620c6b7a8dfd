/*
 * Builds the game's tutorials as chained iterator tasks and picks which one to run by map, quest,
 * navigation entry or TutorialID. Each flow is put together from adventure message playback,
 * arrows placed over UI widgets, and waits for particular windows to open or close, with other
 * buttons switched off so the player can only take the intended step. Entry points first check the
 * player's flags, then return a Task that the caller starts on a CoroutineRunner, or start it
 * directly. Most forced flows put a start task first, which switches off the virtual stick, action
 * buttons, chat and guide, and an end task last, which switches them back on. The menu-driven
 * flows save the menu flags and treasure button state and restore them afterwards, and completion
 * goes to the server through sendGmsvTutorialCompletionReport.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Adventure;
using Chat;
using Inventory;
using JoiningGuildTutorial;
using SolteRex;
using UnityEngine;
using Aiming.IteratorTasks;

public static class TutorialFactory
{
	#region 定義

	/// <summary>
	/// Z offset used for system message dialogs and for the PvP help web view, so they sit in front
	/// of other UI on the anchor.
	/// </summary>
	public const float MessageOffsetZ = -500;
	/// <summary>
	/// Message sheet used for every GetMessage and Contains lookup in this class.
	/// </summary>
	public static readonly MessageDataSheetName MessageCategory = MessageDataSheetNames.WNDW;

	/// <summary>
	/// Ordinal values index TutorialDefaultTable directly, so entries must stay in the same order
	/// as the table; COUNT is the expected table length and must remain last.
	/// </summary>
	public enum TutorialID
	{
		GREET,				// オープニングチュートリアル
		SYNTHESIS,			// シンセサイズスキルチュートリアル
		WAREHOUSE,			// 倉庫チュートリアル
		SELL,				// 売却チュートリアル
		SELL_WINDOW,		// 売却ウィンドウチュートリアル
		ATTRIBUTE,			// 属性装備チュートリアル
		PRESENT,			// プレゼントチュートリアル
		REVIVE,				// 蘇生チュートリアル
		GUILD,				// ギルドチュートリアル
		ROBBY,				// ロビー完了チュートリアル
		INVITATION,			// 他者招待チュートリアル
		CHARGE,				// チャージスキルチュートリアル
		SELECT_AREA,		// 行先選択チュートリアル
		MISSION_RESULT,		// ミッションリザルトチュートリアル
		GET_TREASURE,		// 宝箱獲得チュートリアル
		DUNGEON_WINDOW,		// ダンジョン画面のチュートリアル
		SKILL_SLOT_OVER,	// スキルスロットを超えた場合のチュートリアル
		MYPAGE_WINDOW,		// マイページウィンドウのチュートリアル
		GUILD_MENU,			// ギルドメニューチュートリアル
		SYNTHESIS_WINDOW,	// シンセサイズウィンドウのチュートリアル
		HELP_WINDOW,		// ヘルプウィンドウのチュートリアル
		CHAT,				// チャットのチュートリアル
		GUIDE_WINDOW,		// ガイドウィンドウのチュートリアル
		GUILDSETTING,		// ギルド設定窓のチュートリアル
		GUILDSEARCH,		// ギルド検索窓のチュートリアル
		CHARACTER_SEARCH_WINDOW,	// ギルドキャラクター検索窓のチュートリアル
		DRESSING_EQUIPMENT_WINDOW, // ドレスアップ窓のチュートリアル
		GEM_WINDOW,			// 宝石窓のチュートリアル
		TUTORIAL_GACHA_WINDOW,	// ガチャウィンドウのチュートリアル
		LOCK_SUB_EQUIPMENT, // サブ装備のロック機能使用時のチュートリアル
		SUB_EQUIPMENT_WINDOW, // サブ装備チュートリアル時のウィンドウ切り替え時に出すセリフ
		UNLOCK_SECOND_SUB_EQUIPMENT_WINDOW, // サブ装備2つ目 解放時のチュートリアル
		UNLOCK_THIRD_SUB_EQUIPMENT_WINDOW, // サブ装備3つ目 解放時のチュートリアル
		UNLOCK_FOURTH_SUB_EQUIPMENT_WINDOW, // サブ装備4つ目 解放時のチュートリアル
		GUILDBONUS_WINDOW, // ギルドボーナス挑戦時のチュートリアル
		GUILDINFO_WINDOW, // ギルド情報の共有機能のチュートリアル
		OTHER_PLAYER_MYPAGE_WINDOW, // マイページウィンドウ (他のプレイヤー) のチュートリアル
		GUILDRANKING_WINDOW, // ギルドランキングのチュートリアル
		PASTGUILDRANKING_WINDOW, // 過去のギルドランキングのチュートリアル
		GUILDMESSAGEBOARD_WINDOW, // ギルド掲示板のチュートリアル
		GET_EVOFUSION_ITEM,	// 覚醒可能アイテム初取得チュートリアル
		GET_MAXLEVEL_EVOFUSION_ITEM,	// 覚醒可能アイテムをLvMax取得チュートリアル
		EVOFUSION_WINDOW,	// 覚醒ウィンドウのチュートリアル

		COUNT,
	};

	/// <summary>
	/// One entry per TutorialID in enum order. Flag, when set, lets Create skip a tutorial the
	/// player already finished, and Report, when set, is sent to the server after the message
	/// finishes. Entries without a Flag are never skipped by the flag check, so they are guarded
	/// elsewhere or by the special cases in Create.
	/// </summary>
	static readonly List<TutorialDefault> TutorialDefaultTable = new List<TutorialDefault>
	{
		new TutorialDefault{ MessageID = new MessageDataId(0, 0, 0) }, // GREET
		new TutorialDefault{ Flag = PlayerFlag.completeSynthesisTutorial,		MessageID = new MessageDataId(1, 2, 1300),	Report = TutorialCompletionReport.synthesisCountTutorialCompleted }, // SYNTHESIS
		new TutorialDefault{ Flag = PlayerFlag.completeWarehouseTutorial,		MessageID = new MessageDataId(1, 2, 1700),	Report = TutorialCompletionReport.warehouseTutorialCompleted }, // WAREHOUSE
		new TutorialDefault{ Flag = PlayerFlag.completeSellTutorial,			MessageID = new MessageDataId(1, 2, 1600),	Report = TutorialCompletionReport.sellTutorialCompleted }, // SELL
		new TutorialDefault{ Flag = PlayerFlag.completeBulkSellTutorial,		MessageID = new MessageDataId(1, 2, 1500),	Report = TutorialCompletionReport.bulkSellTutorialCompleted }, // SELL_WINDOW
		new TutorialDefault{ Flag = PlayerFlag.completeCountAttributeTutorial,	MessageID = new MessageDataId(1, 2, 1400),	Report = TutorialCompletionReport.AttributionItemTutorialCompleted }, // ATTRIBUTE
		new TutorialDefault{ Flag = PlayerFlag.tutorialCompletionPresent,  		MessageID = new MessageDataId(1, 2, 1900),	Report = TutorialCompletionReport.presentTutorialCompleted }, // PRESENT
		new TutorialDefault{ Flag = PlayerFlag.completeReviveTutorial,			MessageID = new MessageDataId(1, 2, 2000),	Report = TutorialCompletionReport.reviveTutorialCompleted }, // REVIVE
		new TutorialDefault{ Flag = PlayerFlag.completeGuildTutorial,			MessageID = new MessageDataId(1, 2, 3600),	Report = TutorialCompletionReport.completeGuildTutorial }, // GUILD
		new TutorialDefault{ MessageID = new MessageDataId(0, 0, 0) }, // ロビー完了チュートリアルは特殊処理を行うので、テーブルは空 ROBBY
		new TutorialDefault{ Flag = PlayerFlag.flagInvitationTutorialEnd,		MessageID = new MessageDataId(1, 2, 2400),	Report = TutorialCompletionReport.completeInvitationTutorial }, // INVITATION
		new TutorialDefault{ Flag = PlayerFlag.recieveChargeTutorial,			MessageID = new MessageDataId(1, 2, 2500),	Report = TutorialCompletionReport.chargeSkillTutorialCompleted }, // CHARGE
		new TutorialDefault{ Flag = PlayerFlag.selectAreaTutorialEnd,			MessageID = new MessageDataId(1, 2, 2600),	Report = TutorialCompletionReport.selectAreaTutorialCompleted }, // SELECT_AREA
		new TutorialDefault{ MessageID = new MessageDataId(0, 0, 0) }, // MISSION_RESULT
		new TutorialDefault{ MessageID = new MessageDataId(0, 0, 0) }, // GET_TREASURE
		new TutorialDefault{ Flag = PlayerFlag.completeDungeonTutorial,			MessageID = new MessageDataId(1, 2, 2700),	Report = TutorialCompletionReport.completeDungeonTutorial }, // DUNGEON_WINDOW
		new TutorialDefault{ MessageID = new MessageDataId(0, 0, 0) }, // スキルスロットが溢れたか判断を続ける TUTORIAL_ID_SKILL_SLOT_OVER
		new TutorialDefault{ MessageID = new MessageDataId(0, 0, 0) }, // 上と同様に続行 TUTORIAL_ID_MYPAGE_WINDOW
		new TutorialDefault{ Flag = PlayerFlag.ableToOpenGuildWindow,			MessageID = new MessageDataId(1, 2, 400),	Report = TutorialCompletionReport.completeGuildMenuTutorial }, // GUILD_MENU
		new TutorialDefault{ Flag = PlayerFlag.completeViewingSynthesisWindow,	MessageID = new MessageDataId(1, 2, 1100),	Report = TutorialCompletionReport.viewingSynthesisWindowCompleted }, // SYNTHESIS_WINDOW
		new TutorialDefault{ MessageID = new MessageDataId(0, 0, 0) }, // ヘルプウィンドウのチュートリアルは、フラグはないので空 HELP_WINDOW
		new TutorialDefault{ MessageID = new MessageDataId(0, 0, 0) }, // CHAT
		new TutorialDefault{ Flag = PlayerFlag.tutorial19_Complete,				MessageID = new MessageDataId(1, 2, 3400),	Report = TutorialCompletionReport.completeGuideMenuTutorial }, // GUIDE_WINDOW
		new TutorialDefault{ Flag = PlayerFlag.tutorial20_Complete,				MessageID = new MessageDataId(1, 2, 3100),	Report = TutorialCompletionReport.completeCreateGuildTutorial }, // GUILD_SETTING
		new TutorialDefault{ Flag = PlayerFlag.tutorial21_Complete,				MessageID = new MessageDataId(1, 2, 2900),	Report = TutorialCompletionReport.completeSearchGuildTutorial }, // GUILD_SEARCH
		new TutorialDefault{ Flag = PlayerFlag.tutorial22_Complete,				MessageID = new MessageDataId(1, 2, 3000),	Report = TutorialCompletionReport.completeGuildMemberListTutorial }, // CHARACTER_SEARCH
		new TutorialDefault{ Flag = PlayerFlag.tutorial25_Complete,				MessageID = new MessageDataId(1, 2, 3900),	Report = TutorialCompletionReport.completeDressupTutorial }, // DRESSING_EQUIPMENT_WINDOW
		new TutorialDefault{ Flag = PlayerFlag.tutorial28_Complete,				MessageID = new MessageDataId(1, 2, 4200),	Report = TutorialCompletionReport.completeGemTutorial }, // GEM
		new TutorialDefault{ Flag = PlayerFlag.tutorial29_Complete,				MessageID = new MessageDataId(1, 2, 4300),	Report = TutorialCompletionReport.completeGachaWindowTutorial }, // TUTORIAL_GACHA (新ガチャチュートリアル)
		new TutorialDefault{ Flag = PlayerFlag.tutorial30_Complete,				MessageID = new MessageDataId(1, 2, 4600),	Report = TutorialCompletionReport.completeSubEquipmentLockTutorial }, // LOCK_SUB_EQUIPMENT
		new TutorialDefault{ Flag = PlayerFlag.flagSubEquipmentWindowTutorial,	MessageID = new MessageDataId(1, 2, 6200),	Report = TutorialCompletionReport.completeSubEquipmentWindowTutorial }, // SUB_EQUIPMENT
		new TutorialDefault{ Flag = PlayerFlag.tutorial31_Complete,				MessageID = new MessageDataId(1, 2, 4700),	Report = TutorialCompletionReport.sub_equipment_02_unlock_tutorial }, // sub_equipment02解放
		new TutorialDefault{ Flag = PlayerFlag.tutorial32_Complete,				MessageID = new MessageDataId(1, 2, 4900),	Report = TutorialCompletionReport.sub_equipment_03_unlock_tutorial }, // sub_equipment03解放
		new TutorialDefault{ Flag = PlayerFlag.tutorial33_Complete,				MessageID = new MessageDataId(1, 2, 5100),	Report = TutorialCompletionReport.sub_equipment_04_unlock_tutorial }, // sub_equipment04解放
		new TutorialDefault{ MessageID = new MessageDataId(0, 0, 0) }, // GUILDBONUS_WINDOW
		new TutorialDefault{ Flag = PlayerFlag.tutorial23_Complete,				MessageID = new MessageDataId(1, 2, 2400),	Report = TutorialCompletionReport.completeGuildInfoTutorial }, // GUILDINFO_WINDOW
		new TutorialDefault{ Flag = PlayerFlag.tutorial26_Complete,				MessageID = new MessageDataId(1, 2, 3300),	Report = TutorialCompletionReport.completeOtherPlayerMypageTutorial }, // OTHER_PLAYER_MYPAGE_WINDOW
		new TutorialDefault{ Flag = PlayerFlag.tutorial24_Complete,				MessageID = new MessageDataId(1, 2, 3200),	Report = TutorialCompletionReport.completeGuildRankingTutorial }, // GUILDRANKING_WINDOW
		new TutorialDefault{ MessageID = new MessageDataId(0, 0, 0) }, // PASTGUILDRANKING_WINDOW
		new TutorialDefault{ MessageID = new MessageDataId(0, 0, 0) }, // GUILDMESSAGEBOARD_WINDOW
		new TutorialDefault{ MessageID = new MessageDataId(0, 0, 0) }, // GET_EVOFUSION_ITEM
		new TutorialDefault{ MessageID = new MessageDataId(0, 0, 0) }, // GET_MAXLEVEL_EVOFUSION_ITEM
		new TutorialDefault{ MessageID = new MessageDataId(0, 0, 0) }, // EVOFUSION_WINDOW
	};

	/// <summary>
	/// Runs once before the class is first used and only logs a size mismatch; a table shorter than
	/// COUNT would then fail later when Create indexes it with a higher TutorialID.
	/// </summary>
	static TutorialFactory()
	{
		if (TutorialDefaultTable.Count != (int)TutorialID.COUNT)
		{
			Debug.LogError(string.Format("TutorialDefaultTable is not wroth {0} : {1}", (int)TutorialID.COUNT, TutorialDefaultTable.Count));
		}
	}

	#endregion

	#region 定義 -> チュートリアル

	/// <summary>
	/// Shows a run of consecutive message IDs one dialog at a time. The constructor opens the first
	/// dialog, each button click closes it and NextWindow advances to the next ID, and IsComplete
	/// becomes true when no further ID exists. Routine polls IsComplete so a Task can wait on the
	/// whole run.
	/// </summary>
	public abstract class TutorialMessages
	{
		protected UIAnchor m_Anchor;
		protected MessageDataId m_MessageID;
		protected string m_Title;

		public TutorialMessages(UIAnchor Anchor, MessageDataId MessageID)
		{
			// An ID missing from the sheet ends the sequence at once: IsComplete is set, no window
			// is created, and m_Anchor stays unset.
			if (MessageDataLoader.Instance.Contains(MessageCategory, MessageID) == false)
			{
				Debug.LogError(string.Format("message not found {0}", MessageID));
				IsComplete = true;
			    return;
			}

			// メッセージIDの下位桁「100」で終わっているならタイトルとして扱う
			if (MessageID.Lower % 100 == 0)
			{
				// Worked example: (1,2,100) has Lower 100, and 100 % 100 == 0, so its text becomes
				// the title and the body starts at (1,2,101). A Lower of 150 gives 50 and has no
				// title.
				m_Title = GetMessage(MessageID);
				// タイトルを再生した後は下位桁を +1 してメッセージ再生
				MessageID = new MessageDataId(MessageID.Upper, MessageID.Middle, MessageID.Lower + 1);
			}

			// These fields must be set before CreateWindow, because the subclass override reads
			// them and runs from this base constructor before any subclass constructor body.
			m_Anchor = Anchor;
			m_MessageID = MessageID;
			IsComplete = false;
			CreateWindow();
		}

		/// <summary>
		/// Yields once per frame until the message run ends, so wrapping it in a Task makes that
		/// Task finish when the last dialog has been dismissed.
		/// </summary>
		protected static IEnumerator Routine(TutorialMessages m)
		{
			while (m.IsComplete == false)
			{
				yield return null;
			}
		}

		public bool IsComplete { get; protected set; }

		/// <summary>
		/// Advances only the lowest part of the ID: after (1,2,101) it tries (1,2,102), and the
		/// first gap in the sheet ends the sequence.
		/// </summary>
		protected void NextWindow()
		{
			m_MessageID = new MessageDataId(m_MessageID.Upper, m_MessageID.Middle, m_MessageID.Lower + 1);
			if (MessageDataLoader.Instance.Contains(MessageDataSheetNames.WNDW, m_MessageID))
				// 次のメッセージがいるので、表示させる
				CreateWindow();
			else
				// メッセージもうないので終わり
				IsComplete = true;
		}

		/// <summary>
		/// Parses a formatted ID string and looks it up in the same sheet.
		/// </summary>
		protected string GetMessage(string MessageID) { return GetMessage(MessageDataId.Parse(MessageID)); }
		protected string GetMessage(uint MessageID) { return GetMessage(new MessageDataId(MessageID)); }
		protected string GetMessage(MessageDataId MessageID)
		{
			return MessageDataLoader.Instance.GetString(MessageCategory, MessageID);
		}

		/// <summary>
		/// Waits for the current dialog to be closed and destroyed before NextWindow opens the next
		/// one, so two dialogs never overlap; the close runs on a new runner tied to the anchor.
		/// </summary>
		protected void OnButtonClicked(CommonWindow window)
		{
			window.CloseDestroyDialogAsync().OnComplete(_ => NextWindow()).Start(new CoroutineRunner(m_Anchor));
		}

		protected abstract void CreateWindow();
	}

	/// <summary>
	/// Concrete message sequence that shows each message as a one-button common dialog.
	/// </summary>
	public class TutorialSystemMessages : TutorialMessages
	{
		/// <summary>
		/// Protected so instances come only from CreateTask, which pairs each one with its waiting
		/// Task.
		/// </summary>
		protected TutorialSystemMessages(UIAnchor Anchor, MessageDataId MessageID)
			: base(Anchor, MessageID)
		{ }

		/// <summary>
		/// Building the instance opens the first dialog right away, at the moment CreateTask is
		/// called, not when the returned Task starts; callers that need ordering call this inside
		/// ContinueWithTask.
		/// </summary>
		public static Task CreateTask(UIAnchor Anchor, MessageDataId MessageID)
		{
			return new Task(Routine(new TutorialSystemMessages(Anchor, MessageID)));
		}

		/// <summary>
		/// Window creation is asynchronous and runs on its own anchor runner; the sequence advances
		/// only through the button callback.
		/// </summary>
		protected override void CreateWindow()
		{
			CommonWindow.CreateAsync(CreateParameter()).Start(new CoroutineRunner(m_Anchor));
		}

		/// <summary>
		/// Builds a single-button dialog from the current ID and the title captured in the
		/// constructor; literal "\n" sequences in the sheet text become real line breaks.
		/// </summary>
		private CommonWindow.BasicDialogCreateParam CreateParameter()
		{
			string message = GetMessage(m_MessageID).Replace("\\n", "\n");

			string buttonMessage = string.Empty;
			string buttonMessageID = "000_000_00003";
			// The button label comes from a fixed message ID, so every dialog in the sequence uses
			// the same label.
			buttonMessage = GetMessage(buttonMessageID);

			return new CommonWindow.BasicDialogCreateParam {
				parent = m_Anchor.gameObject,
				offsetZ = MessageOffsetZ,
				title = m_Title,
				mainText = message,
				buttons = new List<CommonWindow.ButtonCreateParam> {
					new CommonWindow.ButtonCreateParam {
					    // The button click is the only way to advance, through OnButtonClicked.
					    text = buttonMessage,
						onButtonClicked = OnButtonClicked,
					}
				},
			};
		}
	}

    #endregion

	#region 定義 -> 指さし

    /// <summary>
    /// An arrow effect pointing at a UI widget, placed under a holder object named OBJECT_NAME that
    /// becomes a child of the widget so the arrow follows it. It listens to a collider for press or
    /// click, and IsComplete turns true when Destroy runs or when there is no collider to listen
    /// to.
    /// </summary>
    private class TutorialArrow
	{
		/// <summary>
		/// Holder object name; ForceDeleteAllArrow finds arrows by this name.
		/// </summary>
		private const string OBJECT_NAME = "TutorialArrow";

		private IEffectPlayer m_Effect;
		private Action<TutorialArrow> m_OnPress;
		private Action m_OnClick;

		public static readonly EffectId ARROW_ID_DOWN = EffectId.Parse("007_075_00001");
		public static readonly EffectId ARROW_ID_UP = EffectId.Parse("007_075_00002");
		public static readonly EffectId ARROW_ID_INVENTORY = EffectId.Parse("007_075_00003");

		/// <summary>
		/// Destroys every scene object with the arrow name. It removes only the objects: it does
		/// not remove listeners or set IsComplete on any TutorialArrow instance.
		/// </summary>
		public static void ForceDeleteAllArrow()
		{
			GameObject[] all_gameobjects = Utility.FindObjectsOfType<GameObject>();
			all_gameobjects.Where(o => o.name == OBJECT_NAME).ForEach(o => UnityEngine.Object.Destroy(o));
		}

		/// <summary>
		/// The arrow is built inside the iterator, so it appears when the Task first runs, not when
		/// this method is called.
		/// </summary>
		public static Task CreateTask(UIAnchor Anchor, EffectId ArrowID, Collider PressTarget, UIWidget ArrowTarget, Action<TutorialArrow> _OnPress = null)
		{
		    return new Task(Routine(Anchor, ArrowID, PressTarget, ArrowTarget, _OnPress));
		}

		/// <summary>
		/// Waits per frame until the arrow reports completion through Destroy or the no-target
		/// path.
		/// </summary>
		private static IEnumerator Routine(UIAnchor Anchor, EffectId ArrowID, Collider PressTarget, UIWidget ArrowTarget, Action<TutorialArrow> _OnPress = null)
		{
			TutorialArrow arrow = new TutorialArrow(Anchor, ArrowID, PressTarget, ArrowTarget, _OnPress);
			while (arrow.IsComplete == false)
			{
				yield return null;
			}
		}

		public static Task CreateTaskWithClick(UIAnchor Anchor, EffectId ArrowID, Collider PressTarget, UIWidget ArrowTarget, Action _OnClick = null)
		{
		    return new Task(RoutineWithClick(Anchor, ArrowID, PressTarget, ArrowTarget, _OnClick));
		}

	    private static IEnumerator RoutineWithClick(UIAnchor Anchor, EffectId ArrowID, Collider PressTarget, UIWidget ArrowTarget, Action _OnClick)
		{
			TutorialArrow arrow = CreateTutorialArrowWithClick(Anchor, ArrowID, PressTarget, ArrowTarget, _OnClick);
			while (arrow.IsComplete == false)
			{
				yield return null;
			}
		}

        /// <summary>
        /// Shared setup for both constructors. With a null widget it logs and returns early, so no
        /// effect is made and TargetObject stays null, and the calling constructor then takes its
        /// no-target branch and completes at once.
        /// </summary>
        private void Initialize(UIAnchor Anchor, EffectId ArrowID, Collider ActionTarget, UIWidget ArrowTarget)
		{
			if (null == ArrowTarget)
			{
				Debug.LogError(" null == ArrowTarget ");
				return;
			}

			// The holder goes under the target widget, so the holder's local position and scale
			// are relative to that widget.
			GameObject arrowParent = new GameObject(OBJECT_NAME);
			Utility.AddChild(ArrowTarget.gameObject, arrowParent);

			// 矢印エフェクトを生成
			m_Effect = EffectGenerator.Instance.Play(ArrowID, Anchor.transform);
			// The effect is spawned under the anchor, then moved under the holder; every child
			// gets the anchor's layer, so the arrow renders on the same layer as the anchor's UI.
			m_Effect.EffectObject.transform.localScale = Vector3.one;
			m_Effect.EffectObject.transform.parent = arrowParent.transform;
			m_Effect.EffectObject.EnumChildrenRecursively().ForEach(t => t.gameObject.layer = Anchor.gameObject.layer);
			// キャラの頭上、ウィンドウより手前に表示する
			m_Effect.EffectObject.transform.localPosition = new Vector3(0, 0, -50);
			// The holder is shrunk to a third, and KeepScale is added to the effect after this.
			arrowParent.transform.localScale /= 3;

			// スケール補正のスクリプトを入れる
			m_Effect.EffectObject.AddComponent<KeepScale>();

			// オフセットを算出
			arrowParent.transform.localPosition = GetArrowOffset(ArrowTarget.pivot);

			// プレスする（しない）コライダー
			TargetObject = (null != ActionTarget) ? ActionTarget.gameObject : null;

			// Completion and input states are reset here, before the constructors subscribe their
			// handlers.
			IsComplete = false;
			IsPressed = false;
			IsClicked = false;
			SoundEffect.Play2dSound(PlaySeType.ShowArrow);
		}

		/// <summary>
		/// Public route to the private click constructor; the two constructors differ only in their
		/// callback type.
		/// </summary>
		public static TutorialArrow CreateTutorialArrowWithClick(UIAnchor Anchor, EffectId ArrowID, Collider ClickedTarget, UIWidget ArrowTarget, Action _OnClick = null)
		{
			return new TutorialArrow(Anchor, ArrowID, ClickedTarget, ArrowTarget, _OnClick);
		}

		// UIAnchorの子オブジェクトの座標に由来するだめ、anchorはnullをセットしないほうがいいでしょう多分
		public TutorialArrow(UIAnchor Anchor, EffectId ArrowID, Collider PressTarget, UIWidget ArrowTarget, Action<TutorialArrow> _OnPress = null)
		{
			// Press mode: with a collider it waits for press-down. Without one it completes
			// immediately and still calls the press callback once, which is how TutorialOpening
			// shows an arrow that does not block its chain.
			Initialize(Anchor, ArrowID, PressTarget, ArrowTarget);

			m_OnPress = _OnPress;

			if (null != TargetObject)
			{
				UIClickListener.Get(TargetObject).onPress += OnPress;
			}
			else
			{
				// ターゲットがないときチュートリアル終わり
			    IsPressed = true;
			    IsClicked = true;
			    IsComplete = true;

                if( m_OnPress != null )
                    m_OnPress( this );
			}
		}

		/// <summary>
		/// Click mode: a click sets IsClicked, and the arrow is destroyed only when no callback was
		/// given.
		/// </summary>
		private TutorialArrow(UIAnchor Anchor, EffectId ArrowID, Collider ClickedTarget, UIWidget ArrowTarget, Action _OnClick)
		{
			Initialize(Anchor, ArrowID, ClickedTarget, ArrowTarget);

			m_OnClick = _OnClick;

			if( null != TargetObject )
			{
				UIClickListener.Get( TargetObject ).onClick += OnClick;
			}
			else
			{
				// ターゲットがないときチュートリアル終わり
				IsPressed = true;
				IsClicked = true;
				IsComplete = true;

                if( m_OnPress != null )
                    m_OnPress( this );
			}
		}

		/// <summary>
		/// Local offset from the widget's pivot that moves the arrow away from the pivot edge or
		/// corner toward the widget's interior. Example: TopLeft gives (0.5, -0.5, 0), half a unit
		/// right and down; Center and any unlisted pivot give zero.
		/// </summary>
		public static Vector3 GetArrowOffset(UIWidget.Pivot pivot)
		{
			switch (pivot)
			{
			default:
				return Vector3.zero;

			case UIWidget.Pivot.TopLeft:
				return new Vector3(0.5f, -0.5f, 0);

			case UIWidget.Pivot.Top:
				return new Vector3(0, -0.5f, 0);

			case UIWidget.Pivot.TopRight:
				return new Vector3(-0.5f, -0.5f, 0);

			case UIWidget.Pivot.Left:
				return new Vector3(0.5f, -0, 0);

			case UIWidget.Pivot.Right:
				return new Vector3(-0.5f, -0, 0);

			case UIWidget.Pivot.BottomLeft:
				return new Vector3(0.5f, 0.5f, 0);

			case UIWidget.Pivot.Bottom:
				return new Vector3(0, 0.5f, 0);

			case UIWidget.Pivot.BottomRight:
				return new Vector3(-0.5f, 0.5f, 0);
			}
		}

		public bool IsComplete { get; private set; }
		public bool IsPressed { get; set; }
		public bool IsClicked { get; private set; }

		/// <summary>
		/// GameObject of the collider being listened to; null in the no-target case.
		/// </summary>
		public GameObject TargetObject { get; private set; }

		/// <summary>
		/// The effect object itself; its transform parent is the holder.
		/// </summary>
		public GameObject gameObject{ get{ return m_Effect.EffectObject; } }
		/// <summary>
		/// Reads and writes the holder's position, not the effect's.
		/// </summary>
		public Vector3 localPosition{ get{ return m_Effect.EffectObject.transform.parent.localPosition; } set{ m_Effect.EffectObject.transform.parent.localPosition = value; } }

		/// <summary>
		/// The holder's parent, which is the target widget's transform; TutorialArrowMenu compares
		/// it to see whether the arrow already points at the wanted widget.
		/// </summary>
		public Transform ParentTransform{ get{ return m_Effect.EffectObject.transform.parent.parent; } }

        /// <summary>
        /// Only press-down (b == true) counts. With a callback the arrow stays and the callback
        /// decides what happens; without one the arrow removes itself.
        /// </summary>
        private void OnPress(GameObject go, bool b)
        {
			if( b )
			{
				IsPressed = true;
				if( null != m_OnPress )
				{
					m_OnPress( this );
				}
				else
				{
					Destroy();
				}
			}
		}

        /// <summary>
        /// With a callback the arrow is left in place, so the caller owns its removal; without one
        /// it is destroyed and completes.
        /// </summary>
        private void OnClick(GameObject go)
        {
			IsClicked = true;
			if( null != m_OnClick )
			{
				m_OnClick();
			}
			else
			{
				Destroy();
			}
		}

		/// <summary>
		/// Removes both handlers, since only one of them was added and removing a delegate that was
		/// never added does nothing. It then destroys the holder, which takes the effect with it,
		/// and marks the arrow complete for any waiting Routine.
		/// </summary>
		public void Destroy()
		{
			if(TargetObject != null )
			{
				UIClickListener.Get( TargetObject ).onPress -= OnPress;
				UIClickListener.Get( TargetObject ).onClick -= OnClick;
			}
			UnityEngine.Object.Destroy( m_Effect.EffectObject.transform.parent.gameObject );
			IsComplete = true;
		}
	}

	#endregion

    #region 定義 -> メニュー指さし

    /// <summary>
    /// Guides the player through the main menu one level at a time: the menu button while the menu
    /// is folded, then the group, then the item. It replaces the arrow whenever the level changes
    /// and ends when the named window exists or the item arrow has been pressed.
    /// </summary>
    private class TutorialArrowMenu
	{
		private CMainMenuGroup m_Group;
		private CMainMenuItem m_Item;

		public TutorialArrowMenu(CMainMenuGroup Group, CMainMenuItem Item)
		{
			m_Group = Group;
			m_Item = Item;
		}

		public static Task CreateTask(UIAnchor Anchor, CMainMenuGroup Group, CMainMenuItem Item) {
			var menu = new TutorialArrowMenu(Group, Item);
		    return new Task(menu.Run(Anchor, null));
		}

		public static Task CreateTask(UIAnchor Anchor, CMainMenuGroup Group, CMainMenuItem Item, string NextOpenedWindowName) {
			var menu = new TutorialArrowMenu(Group, Item);
		    return new Task(menu.Run(Anchor, NextOpenedWindowName));
		}

		/// <summary>
		/// The empty click callback stops a click from destroying the arrow, so Run alone decides
		/// when each arrow is removed.
		/// </summary>
		private TutorialArrow CreateArrow(UIAnchor Anchor, Collider Target, UISprite Sprite) {
			// Anchor, ArrowID, ClickedTarget, ArrowTarget, _OnClick
			return TutorialArrow.CreateTutorialArrowWithClick(Anchor, TutorialArrow.ARROW_ID_UP, Target, Sprite, () => {});
		}

		/// <summary>
		/// Polls once per frame. Each pass either hides the arrow during animation or makes sure it
		/// points at the current level; it leaves the loop only through a break, and the last arrow
		/// is destroyed afterwards.
		/// </summary>
		public System.Collections.IEnumerator Run(UIAnchor Anchor, string NextOpenedWindowName)
		{
			CMainMenu menu = MainScene.Instance.MainMenu;
			GameObject menuButton = menu.MenuButton;
			UISprite menuSprite = menuButton.GetComponentInChildren<UISprite>();
			UISprite groupSprite = m_Group.FindChildAs<UIFilledSprite>( "_Sprite" );
			// With no item, itemSprite is null and the flow ends at the group level.
			UISprite itemSprite = (m_Item == null) ? null : m_Item.GetComponentInTrueChildren<UISprite>();

			TutorialArrow arrow = null;

			while( true)
			{
				// アニメ
				if( menu.AnimationNow || ((null != itemSprite) && m_Group.AnimationNow) )
				{
					if( arrow != null )
					{
						arrow.Destroy();
						arrow = null;
					}
				}
				else
				{
					// menu
					if( menu.Folding )
					{
						// Rebuilds only when there is no arrow or it points elsewhere, so a
						// correct arrow is not recreated every frame.
						if( arrow == null || arrow.ParentTransform != menuSprite.transform )
						{
							if( arrow != null )
							{
								arrow.Destroy();
							}

							// If the target window is already open, the loop ends without pointing
							// at the menu button.
							GameObject tutorialWindow = UnityExtensions.FindChildObject (Anchor, NextOpenedWindowName);
							if(null != tutorialWindow)
							{
								break;
							}
							else
							{
								arrow = CreateArrow( Anchor, menuButton.GetComponent<Collider>(), menuSprite );
							}
						}
					}
					// アイテム or グループ
					else if( (null == itemSprite) || m_Group.Folding )
					{
						if( arrow == null || arrow.ParentTransform != groupSprite.transform )
						{
							if( arrow != null )
							{
								arrow.Destroy();
							}

							// Unlike the menu branch, the arrow is created before the window
							// check, so it exists briefly even when the loop exits right away.
							arrow = CreateArrow( Anchor, m_Group.gameObject.GetComponent<Collider>(), groupSprite );

							GameObject tutorialWindow = UnityExtensions.FindChildObject (Anchor, NextOpenedWindowName);
							if( null != tutorialWindow )
							{
								break;
							}
						}
					}
					else if( null != itemSprite )
					{
						if( arrow == null || arrow.ParentTransform != itemSprite.transform )
						{
							if( arrow != null )
							{
								arrow.Destroy();
							}

							arrow = CreateArrow( Anchor, m_Item.gameObject.GetComponent<Collider>(), itemSprite );
						}
						else
						{
							// Once the item arrow is in place, the flow ends when it was pressed
							// and no window name was given, or when the named window has appeared.
							if( (arrow.IsPressed && string.IsNullOrEmpty(NextOpenedWindowName)) || ( UnityExtensions.FindChildObject(Anchor, NextOpenedWindowName)) )
							{
								break;
							}
						}
					}
				}
				// One frame per iteration; the loop has no time limit.
				yield return null;
			}

			if( arrow != null )
			{
				arrow.Destroy();
			}
		}
	}

	#endregion

    #region 定義 -> メッセージ再生のみ

    /// <summary>
    /// Plays one adventure message and holds the player's controls for as long as it runs.
    /// </summary>
    private static class TutorialMessageOnly
	{
		public static Task CreateTask(UIAnchor anchor, MessageDataId messageID, TutorialCompletionReport? reportID)
		{
			// The adventure starts as soon as CreateTask is called; the returned Task only
			// switches off controls, waits for it to finish, and switches them back on.
			Adventure.AdventureController action =
			    MainScene.Instance.AdventureFactory.Create(anchor.gameObject, new Vector3(0, 0, -400))
			    	.OnComplete(_ =>
			        {
			            // A null report ID means nothing is sent to the server.
			            if (reportID.HasValue)
			            	sendGmsvTutorialCompletionReport(reportID.Value);
			        })
			    	.Run(messageID);

		    return CreateForceTutorialStartTask()
		    	.WaitUntil(() => action.IsCompleted)
		        .ContinueWithTask(() => CreateForceTutorialEndTask());
		}
	}

	#endregion

    #region 定義 -> オープニングメッセージ

    /// <summary>
    /// Opening flow. After the start-menu flags, it points in turn at the virtual stick, the attack
    /// button and the first skill icon, showing a titled system message with each, and reports at
    /// the end.
    /// </summary>
    private static class TutorialOpening
	{
		public static Task CreateTask(UIAnchor anchor)
		{
		    Task task = TaskExtension.VoidTask();

			task = task.ContinueWithTask(() => TutorialStartMenu.CreateTask());

			// バーチャルスティック
			GameObject virtualStick = anchor.GetComponentInChildren<VirtualStick>().gameObject;
			UIWidget virtualStickPos = virtualStick.FindChildAs<UIWidget>("base");
			task = CreateArrow(task, anchor, virtualStickPos);
			// With no collider the arrow task completes at once, so the arrow stays on screen
			// while this message plays; ForceDeleteAllArrow then clears it once the message is
			// done.
			task = task.ContinueWithTask(() => TutorialSystemMessages.CreateTask(anchor, new MessageDataId(1, 2, 100)))
				.OnComplete(_ => TutorialArrow.ForceDeleteAllArrow());

			// 通常攻撃ボタン
			GameObject actionButton = anchor.GetComponentInChildren<ActionButton>().gameObject;
			UIWidget attackButtonPos = actionButton.FindChildAs<UIWidget>("AttackButton");
			task = CreateArrow(task, anchor, attackButtonPos);
			task = task.ContinueWithTask(() => TutorialSystemMessages.CreateTask(anchor, new MessageDataId(1, 1, 100)))
				.OnComplete(_ => TutorialArrow.ForceDeleteAllArrow());

			// スキルボタン
			GameObject skillButtons = anchor.GetComponentInChildren<ActionButton>().gameObject;
			UIWidget skillButtonPos = skillButtons.FindChildAs<UIWidget>("skillicon1", "Icon");
			task = CreateArrow(task, anchor, skillButtonPos);
			task = task.ContinueWithTask(() => TutorialSystemMessages.CreateTask(anchor, new MessageDataId(1, 1, 300)))
				.OnComplete(_ => TutorialArrow.ForceDeleteAllArrow());

			// 完了通知を送る
		    task = task.OnComplete(_ => sendGmsvTutorialCompletionReport(TutorialCompletionReport.forceFaild));
			return task;
		}

		/// <summary>
		/// Press callback is empty and the collider is null, so the arrow never waits for input.
		/// </summary>
		private static Task CreateArrow(Task task, UIAnchor anchor, UIWidget target)
		{
			return task.ContinueWithTask(
				() => TutorialArrow.CreateTask(anchor, TutorialArrow.ARROW_ID_DOWN, null, target, _ => {/*クリック無効*/}));
		}
	}

	#endregion

    #region 定義 -> フォレストチュートリアル

    /// <summary>
    /// Forest flow: sets the start-menu flags, plays message (1,2,200), then reports forest
    /// completion.
    /// </summary>
    private static class TutorialForest
	{
		public static Task CreateTask(UIAnchor Anchor)
		{
			Task task = Task.Empty();

			task = task.ContinueWithTask(() => TutorialStartMenu.CreateTask());
			// The adventure is created inside the lambda, so it plays only after the menu step.
			task = task.ContinueWithTask(() => MainScene.Instance.AdventureFactory
				.Create(Anchor.gameObject, new Vector3(0, 0, -400)).Run(new MessageDataId(1, 2, 200))
				.ToWaitTask());
		    task = task.OnComplete(_ => sendGmsvTutorialCompletionReport(TutorialCompletionReport.completeForestTutorial));

			return task;
		}
	}

	#endregion

    #region 定義 -> メニューチュートリアル

    /// <summary>
    /// Shows the main menu limited to one entry, plays an optional message, then guides the player
    /// to that entry with TutorialArrowMenu.
    /// </summary>
    private static class TutorialMenu
	{
		// メニューを表示させて、指定の箇所を説明するチュートリアルメッセージを表示する
		public static Task CreateTask(UIAnchor Anchor, MessageDataId MessageID, CMainMenu.Group GroupID, CMainMenu.Item ItemID)
		{
			// The cast selects the string overload with no window name, so the flow ends when the
			// item arrow is pressed.
			return CreateTask(Anchor, MessageID, GroupID, ItemID, (string)null);
		}

		/// <summary>
		/// Group-only variant: it unlocks the group's Guild entry but passes no item, so the arrow
		/// stops at the group and the flow ends only when the named window opens.
		/// </summary>
		public static Task CreateTask(UIAnchor Anchor, MessageDataId MessageID, CMainMenu.Group GroupID, string NextOpenedWindowName)
		{
			CMainMenu menu = MainScene.Instance.MainMenu;
			// Starts with every menu entry switched off, then switches on only the one being
			// taught.
			CMainMenu.AllFlags usable = new CMainMenu.AllFlags(false);
			usable[GroupID][CMainMenu.Item.Guild] = true;
			CMainMenuGroup group = menu.GetGroup(GroupID);
			return CreateTask(Anchor, MessageID, group, null, NextOpenedWindowName, usable);
		}

		public static Task CreateTask(UIAnchor Anchor, MessageDataId MessageID, CMainMenu.Group GroupID, CMainMenu.Item ItemID, string NextOpenedWindowName)
		{
			CMainMenu menu = MainScene.Instance.MainMenu;
			CMainMenu.AllFlags usable = new CMainMenu.AllFlags(false);
			usable[GroupID][ItemID] = true;
			CMainMenuGroup group = menu.GetGroup(GroupID);
			CMainMenuItem item = menu.GetItem(GroupID, ItemID);
			return CreateTask(Anchor, MessageID, group, item, NextOpenedWindowName, usable);
		}

		/// <summary>
		/// Saves the current menu flags and treasure button state when called. The first step shows
		/// the menu with only the taught entry usable and switches off the treasure button, then
		/// the optional message plays, then the menu arrow runs, and the saved state is restored
		/// after the arrow step.
		/// </summary>
		private static Task CreateTask(UIAnchor Anchor, MessageDataId MessageID, CMainMenuGroup MenuGroup, CMainMenuItem MenuItem, string NextOpenedWindowName, CMainMenu.AllFlags Usables)
		{
	        CMainMenu menu = MainScene.Instance.MainMenu;
	        // This snapshot is taken when the task is built, not when it runs, so the restore
	        // returns to this point even if other code changes the flags in between.
	        CMainMenu.AllFlags usablesOld = menu.GetUsable();

	        Task task = Task.Return(0); // 順番待ち
	        bool enableButtonOld = menu.TreasureOpenButton.ButtonEnable;
			task.OnComplete(_ => {
			    MainScene.Instance.MainMenu.Show(true);
			    menu.SetUsable(Usables);
				menu.TreasureOpenButton.ButtonEnable = false; // 宝箱ボタンを押せなくする
			});
			// A null ID skips the message and goes straight to the arrow.
			if (MessageID != null)
				task = task.ContinueWithTask(() => MainScene.Instance.AdventureFactory
				    .Create(MainScene.Instance.Anchor.gameObject, new Vector3(0, 0, -400)).Run(MessageID).ToWaitTask());
			task = task.ContinueWithTask(() => TutorialArrowMenu.CreateTask(Anchor, MenuGroup, MenuItem, NextOpenedWindowName));
			task.OnComplete(_ => {
				menu.SetUsable(usablesOld);
                menu.TreasureOpenButton.ButtonEnable = enableButtonOld; // 宝箱ボタンを戻す
			});
			return task;
		}

		/// <summary>
		/// Same as the message-ID variant, but the caller supplies a factory that starts its own
		/// adventure.
		/// </summary>
		public static Task CreateTask(UIAnchor Anchor, Func<Adventure.AdventureController> showingMessages, CMainMenu.Group GroupID, CMainMenu.Item ItemID, string NextOpenedWindowName)
		{
			CMainMenu menu = MainScene.Instance.MainMenu;
			CMainMenu.AllFlags usable = new CMainMenu.AllFlags(false);
			usable[GroupID][ItemID] = true;
			CMainMenuGroup group = menu.GetGroup(GroupID);
			CMainMenuItem item = menu.GetItem(GroupID, ItemID);
			return CreateTask(Anchor, showingMessages, group, item, NextOpenedWindowName, usable);
		}
		private static Task CreateTask(UIAnchor Anchor, Func<Adventure.AdventureController> showingMessages, CMainMenuGroup MenuGroup, CMainMenuItem MenuItem, string NextOpenedWindowName, CMainMenu.AllFlags Usables)
		{
			CMainMenu menu = MainScene.Instance.MainMenu;
			CMainMenu.AllFlags usablesOld = menu.GetUsable();

			Task task = Task.Return(0); // 順番待ち
			bool enableButtonOld = menu.TreasureOpenButton.ButtonEnable;
			task.OnComplete(_ => {
				MainScene.Instance.MainMenu.Show(true);
				menu.SetUsable(Usables);
				menu.TreasureOpenButton.ButtonEnable = false; // 宝箱ボタンを押せなくする
			});
			if (showingMessages != null)
				task = task.ContinueWithTask(() => {
				    // The factory is called only when this step runs, so the adventure starts
				    // after the menu has been restricted; the step waits for its IsCompleted.
				    var action = showingMessages();
				    return TaskExtension.VoidTask().WaitUntil(() => action.IsCompleted);
				});
			task = task.ContinueWithTask(() => TutorialArrowMenu.CreateTask(Anchor, MenuGroup, MenuItem, NextOpenedWindowName));
			task.OnComplete(_ => {
				menu.SetUsable(usablesOld);
                menu.TreasureOpenButton.ButtonEnable = enableButtonOld; // 宝箱ボタンを戻す
			});
			return task;
		}
	}

	#endregion

    #region 定義 -> スタートメニュー

    /// <summary>
    /// When the task runs, replaces the menu flags with a fixed minimal set and does not restore
    /// the old ones; several flows call it first to lock the menu down.
    /// </summary>
    public static class TutorialStartMenu
	{
		public static Task CreateTask()
		{
			// メニュー
		    return TaskExtension.VoidTask()
		    	.OnComplete(_ => {
	                CMainMenu menu = MainScene.Instance.MainMenu;

					CMainMenu.AllFlags usable = new CMainMenu.AllFlags(false);
					usable[CMainMenu.Group.Setting][CMainMenu.Item.Guild] = true;
					usable[CMainMenu.Group.Setting][CMainMenu.Item.Guild_Count] = true;
					usable[CMainMenu.Group.Setting][CMainMenu.Item.PartyLobby] = true; // パーティーロビー
					usable[CMainMenu.Group.Account][CMainMenu.Item.World_Count] = true;
					menu.SetUsable(usable);
				});
		}
	}

	#endregion

    #region 定義 -> 宝箱

    /// <summary>
    /// Treasure box quest flows: the main one forces the player through opening a box and keeping
    /// its contents, and the quest-message variant waits for a result window before showing a
    /// message.
    /// </summary>
    private static class TutorialTreasureBox
	{
		private const string WINDOW_NAME = "TreasureBoxWindow";

		/// <summary>
		/// The window is looked up once, at call time, and the wait below uses that captured
		/// reference, so the window must already exist for the wait to pass.
		/// </summary>
		public static Task CreateQuestMessageTask(UIAnchor Anchor, MessageDataId MessageID)
		{
	        TreasureBoxWindow treasure = Anchor.FindChildAs<TreasureBoxWindow>( WINDOW_NAME );
			Task task = TaskExtension.VoidTask();

			// Waits until a result window appears and then disappears, then plays the message with
			// no report.
			task = task.WaitUntil(() => treasure != null && treasure.Tutorial.IsExistResultWindow())
                .WaitWhile(() => treasure.Tutorial.IsExistResultWindow()); // リザルトが消えるまで待つ

			// 最後に終了メッセージ
			task = task.ContinueWithTask(() => TutorialFactory.Create(Anchor, MessageID, null));

			return task;
		}

		/// <summary>
		/// Points at the treasure button, and once the box window opens walks through picking a
		/// category, the top box, opening it once, and confirming the result without selling. It
		/// then has the player close the window, switches controls back on and reports.
		/// </summary>
		public static Task CreateTask(UIAnchor anchor, MessageDataId messageID)
		{
			CMainMenu menu = MainScene.Instance.MainMenu;
			CTreasureOpenButton treasureBtn = menu.TreasureOpenButton;
			CMainMenu.AllFlags usablesOld = menu.GetUsable();

			bool enableButtonOld = treasureBtn.ButtonEnable;
			// 最初はメニューは必要な物以外使えなくする
			Task task = TutorialFactory.CreateForceTutorialStartTask()
				.OnComplete(_ => {
					CMainMenu.AllFlags usables = new CMainMenu.AllFlags(false);
					menu.SetUsable(usables);
					treasureBtn.Button.isEnabled = true; // ボタンは押せるようにする
				});

			// The adventure is skipped for a null ID or a zero value.
			if (messageID != null && messageID.Value != 0)
				// 冒険者が再生する
				task = task.ContinueWithTask(() => MainScene.Instance.AdventureFactory
					.Create(anchor.gameObject, new Vector3(0, 0, -400)).Run(messageID)
					.ToWaitTask());

			// 宝箱ボタンを指す
			task = task.ContinueWithTask(() => TutorialArrow.CreateTaskWithClick(anchor, TutorialArrow.ARROW_ID_UP, treasureBtn.Button.GetComponent<Collider>(), treasureBtn.Icon))
                .WaitWhile(() => anchor.FindChildObject(WINDOW_NAME) == null) // 宝箱ウィンドウが開かれるまで待つ
				.ContinueWithTask(() => { treasureBtn.ButtonEnable = true; return TaskExtension.VoidTask(); });

			// スタート時のメニュー設定に戻す
			task = task.OnComplete(_ => {
    			menu.SetUsable(usablesOld);
                treasureBtn.ButtonEnable = enableButtonOld;
			});
			
	        // 宝箱ウィンドウを開く
	        task = task.WaitWhile(() => null == anchor.gameObject.FindChildObject(WINDOW_NAME)).ContinueWithTask(() => {
	            TreasureBoxWindow treasure = anchor.FindChildAs<TreasureBoxWindow>( WINDOW_NAME );
	            treasure.IsTutorialScene = true;
    			Task task2 = TaskExtension.VoidTask();

    			// Both the visible close button and its listener are switched off, so the window
    			// cannot be closed during the guided steps.
    			SetButtonEnabled(treasure.Tutorial.GetCloseButton(), false);
    			treasure.CloseButtonListener.Enabled = false;

	            // 宝箱リストを指す
	            task2 = task2.ContinueWithTask(() => {
	                // The box list and category buttons are locked, leaving only the selected
	                // category button to point at.
	                treasure.Tutorial.SetTreasureListEnabled(false);
	                treasure.Tutorial.CategoryButtonTutorialSetting(false);
	                UISprite select = treasure.Tutorial.GetSelectCategoryButton();
	                return TutorialArrow.CreateTaskWithClick(anchor, TutorialArrow.ARROW_ID_UP, select.GetComponent<Collider>(), select);
	            });

				// タップ箇所を指す
				task2 = task2.ContinueWithTask(() => {
				    // The category buttons come back, but the selected one's collider stays off so
				    // the inventory cannot be opened from it.
				    treasure.Tutorial.CategoryButtonTutorialSetting(true);
                    treasure.Tutorial.GetSelectCategoryButton().GetComponent<Collider>().enabled = false; // インベントリを開かないように
				    GameObject topButton = treasure.Tutorial.GetTopTreasureBoxButton();
                    UISprite sprite = topButton.GetComponentInChildren<UISprite>();

					return TutorialArrow.CreateTaskWithClick(anchor,
						TutorialArrow.ARROW_ID_UP, topButton.GetComponent<Collider>(), sprite);
				});

				// 宝箱開けるウィンドウが開くまで待機
				task2 = task2.WaitWhile(() => {
					return null == anchor.GetComponentInTrueChildren<TreasureBoxOperateWindow>();
				});

				// 宝箱1回開封ボタンを指す
				task2 = task2.ContinueWithTask(() => {
					TreasureBoxOperateWindow.TreasureBoxOperateTutorial tutorial = anchor.GetComponentInChildren<TreasureBoxOperateWindow>().Tutorial;
					// All dialog buttons and its close button are switched off first, so the
					// arrowed button is the only usable one.
					tutorial.SetButtonEnabled(false);
					SetButtonEnabled(tutorial.GetCloseButton(), false);
					GameObject btn = tutorial.GetOpenOneButton();
					return TutorialArrow.CreateTaskWithClick(anchor,
						TutorialArrow.ARROW_ID_UP, btn.GetComponent<Collider>(), btn.GetComponentInChildren<UISprite>());
				});

				// リザルトウィンドウが開くまで待機
				task2 = task2.WaitWhile(() => { return !treasure.Tutorial.IsExistResultWindow(); });

				// 宝箱開封後のリザルト表示後に指の矢印を表示し、すべて売却しないを強要する
				task2 = task2.ContinueWithTask(() => {
					OpenTreasureBoxResultWindow.OpenTreasureBoxResultTutorial resultTutorial
						= anchor.GetComponentInChildren<OpenTreasureBoxResultWindow>().Tutorial;
					// Forces the no-sell-all choice before the accept button is pointed at.
					resultTutorial.NotSellAll();

					resultTutorial.SetButtonEnabled(false);
					GameObject btn = resultTutorial.GetAcceptButton();

					return TutorialArrow.CreateTaskWithClick(anchor,
						TutorialArrow.ARROW_ID_DOWN, btn.GetComponent<Collider>(), btn.GetComponentInChildren<UISprite>());

				});

				// リザルトウィンドウと報酬ウィンドウが閉じるまで待機
				task2 = task2.WaitWhile(() => {
					// Both the result window and any quest reward window must be gone before
					// moving on.
					return treasure.Tutorial.IsExistResultWindow() || IsExistRewardWindow();
				});

				// アドベンチャーが終わるまで待機
				task2 = task2.WaitWhile(() => {
					// Also waits for any cut-scene object to disappear, so the next arrow does not
					// overlap it.
					return null != anchor.gameObject.FindChildObject("AdventureCutScene");
				});

				// Waits for other common windows, then locks the treasure button, unlocks the list
				// and close button, and points at close.
				task2 = task2.WaitForOtherCommonWindow().ContinueWithTask(() => {
					// 宝箱開封ボタンが押せないようにする
					treasureBtn.ButtonEnable = false;
					// 宝箱ウィンドウを閉じるボタン
					GameObject btn = treasure.Tutorial.GetCloseButton();
					// 移動できるようにして、閉じるボタンを指す
					treasure.Tutorial.SetTreasureListEnabled(true);
					SetButtonEnabled(treasure.Tutorial.GetCloseButton(), true);
					return TutorialArrow.CreateTaskWithClick(anchor,
						TutorialArrow.ARROW_ID_UP, btn.GetComponent<BoxCollider>(), btn.GetComponent<UISprite>());
				});
		        return task2;
	        });


			// 宝箱ウィンドウが閉じるのを待つ
			task = task.WaitWhile(() => { return null != anchor.gameObject.FindChildObject(WINDOW_NAME); });

			return task.ContinueWithTask(() => TutorialFactory.CreateForceTutorialEndTask())
                .OnComplete(_ => sendGmsvTutorialCompletionReport(TutorialCompletionReport.completeBoxContentsObtainedTutorial));
		}
	}

	#endregion

    #region 定義 -> クラスアップ

	/// <summary>
	/// Static switches that Create checks for MYPAGE_WINDOW: while either is true, that tutorial
	/// returns an empty task.
	/// </summary>
	public class TutorialClassUpFlag
	{
		public static bool flag = false;
		public static bool guide = false;
	}

    public static class TutorialClassUp
	{
		/// <summary>
		/// The adventure for (1,2,1000) starts as soon as this is called and reports
		/// completeClassUp01Tutorial when it finishes. Whether the full class-up walkthrough
		/// follows depends on a flag read at call time.
		/// </summary>
		public static Task CreateTask( UIAnchor anchor )
		{
			Task task = TutorialFactory.CreateForceTutorialStartTask();

			task = MainScene.Instance.AdventureFactory
				.Create(anchor.gameObject, new Vector3(0, 0, -400f))
				.OnComplete(_ => sendGmsvTutorialCompletionReport(TutorialCompletionReport.completeClassUp01Tutorial))
				.Run(new MessageDataId(1, 2, 1000)).ToWaitTask();

			// With completeClassUpCountTutorial already set, the flow reports and ends instead of
			// opening My Page.
			if( IsPlayerFlag(PlayerFlag.completeClassUpCountTutorial) )
			{
				task = task.OnComplete(_ => sendGmsvTutorialCompletionReport(TutorialCompletionReport.completeClassUpTutorial))
						   .ContinueWithTask(() => TutorialFactory.CreateForceTutorialEndTask());
			}
			else
			{
				task = task.ContinueWithTask(() => CreateClassUpTask(anchor));
			}

			return task;
		}

		/// <summary>
		/// Sets TutorialClassUpFlag.flag when called, so opening My Page here does not start the My
		/// Page tutorial. The flow opens My Page, locks its buttons, points at the class-up icon,
		/// plays two more messages, then unlocks the buttons, clears the flag and reports.
		/// </summary>
		public static Task CreateClassUpTask( UIAnchor anchor )
		{
			TutorialClassUpFlag.flag = true;

			Task task = TutorialFactory.CreateForceTutorialStartTask();

			task = task.ContinueWithTask(() => MainScene.Instance.AdventureFactory
										.Create(anchor.gameObject, new Vector3(0, 0, -400f)).Run(new MessageDataId(1, 4, 0))
										.ToWaitTask());

			// Opens the player's own page, then waits until it has finished loading or is not
			// present. InputLock(false) then switches the page's buttons off before the next
			// message.
			task = task.OnComplete(_ => { MainScene.Instance.OpenMypage(CharManager.Instance.OwnPlayer.Uid); })
						.WaitUntil(() => {
							MypageWindow window = anchor.gameObject.GetComponentInChildren<MypageWindow>();

							if (null == window)
								return true;

							return !window.Loading;
						})
						.OnComplete(_ => { InputLock(anchor, false); })
						.ContinueWithTask(() => MainScene.Instance.AdventureFactory
										  .Create(anchor.gameObject, new Vector3(0, 0, -400f)).Run(new MessageDataId(1, 4, 100)).ToWaitTask());

			// If My Page has already closed, this step is skipped and the flow continues to the
			// final message.
			task = task.ContinueWithTask(() => {
				MypageWindow window = anchor.gameObject.GetComponentInChildren<MypageWindow>();
				if(null == window)
				{
					return Task.Empty();
				}
				GameObject myPage = window.gameObject;
				{
					Collider icon = myPage.FindChildAs<Collider>("ProfilePanel", "ClassUpIcon");
					{
						UISprite sprite = myPage.FindChildAs<UISprite>("ProfilePanel", "ClassUpIcon", "Icon");

						return TutorialArrow.CreateTaskWithClick(anchor, TutorialArrow.ARROW_ID_UP, icon, sprite);
					}
				}
			});

			// Any arrows left from the icon step are removed before the closing message.
			task = task.OnComplete(_ => TutorialArrow.ForceDeleteAllArrow())
				.ContinueWithTask(() => MainScene.Instance.AdventureFactory.Create(anchor.gameObject, new Vector3(0, 0, -400f)).Run(new MessageDataId(1, 4, 200)).ToWaitTask());

			// Clears the suppression flag, switches the page's buttons back on and reports, then
			// switches controls back on.
			task = task.OnComplete(_ => {
				TutorialClassUpFlag.flag = false;
				InputLock(anchor, true);
				sendGmsvTutorialCompletionReport(TutorialCompletionReport.completeClassUpTutorial);
			})
			.ContinueWithTask(() => TutorialFactory.CreateForceTutorialEndTask());

			return task;
		}

		/// <summary>
		/// The flag is written straight to isEnabled, so false switches the buttons off and true
		/// switches them on; with no My Page open it does nothing.
		/// </summary>
		private static void InputLock(UIAnchor anchor, bool flag)
		{
			MypageWindow window = anchor.gameObject.GetComponentInChildren<MypageWindow>();
			if(null == window)
			{
				return;
			}
			GameObject myPage = window.gameObject;
			{
				myPage.FindChildAs<UIButton>("CloseButton").isEnabled = flag;
			}
			{
				myPage.FindChildAs<UIButton>("ProfilePanel", "PlayerManipulateButton").isEnabled = flag;
			}
			{
				myPage.FindChildAs<UILabelButton>("ProfilePanel", "GuildPointsButton").isEnabled = flag;
			}
			{
				myPage.FindChildAs<UILabelButton>("ProfilePanel", "TicketButton").isEnabled = flag;
			}
			{
				myPage.FindChildAs<UILabelButton>("ProfilePanel", "GuildButton").isEnabled = flag;
			}
			{
				myPage.FindChildAs<UILabelButton>("ProfilePanel", "UpdateDescriptionButton").isEnabled = flag;
			}
			{
				myPage.FindChildAs<UILabelButton>("ProfilePanel", "ViewEncountersButton").isEnabled = flag;
			}
			{
				myPage.FindChildAs<UILabelButton>("ProfilePanel", "ViewMessagesButton").isEnabled = flag;
			}
			{
				myPage.FindChildAs<UILabelButton>("ProfilePanel", "ViewEncountersButton").isEnabled = flag;
			}
			{
				myPage.FindChildAs<UILabelButton>("ProfilePanel", "ViewFriendRequestButton").isEnabled = flag;
			}
			{
				myPage.FindChildAs<UILabelButton>("ProfilePanel", "GachaPaymentRecordsButton").isEnabled = flag;
			}
		}
	}

	#endregion

    #region 定義 -> 装備チュートリアル

    /// <summary>
    /// Equip flow: guides the player into the inventory, locks everything except the armor tab, the
    /// first armor slot and its equip button, waits for the cut scene that follows, then restores
    /// the tabs and points at close.
    /// </summary>
    private static class TutorialEquip
	{
		private const string WINDOW_NAME = "InventoryRootWindow(Clone)";

		public static Task CreateTask(UIAnchor anchor, MessageDataId messageID)
		{
			Task task = TutorialFactory.CreateForceTutorialStartTask();

			// Guides the player to the Item group entry and waits for the inventory window to
			// open.
			task = task.ContinueWithTask(() => TutorialMenu.CreateTask(anchor, messageID, CMainMenu.Group.Item, CMainMenu.Item.Guild, WINDOW_NAME));

			// Once the inventory exists, turns on its tutorial mode and frame and switches off
			// sale, paging, tabs, expand and sort before playing message (1,1,1700).
			task = task.WaitWhile(() => anchor.GetComponentInChildren<InventoryRootWindow>() == null)
				.ContinueWithTask(delegate () {
					InventoryRootWindow window = anchor.GetComponentInChildren<InventoryRootWindow>();

					GameObject equipView = window.transform.FindChildObject("PageRoot", "EquipView(Clone)");
					equipView.GetComponent<EquipmentView>().isEquipTutorial = true;
					equipView.GetComponent<EquipmentView>().TutorialFrameEnabled = true;

					GameObject saleButton = equipView.transform.FindChildAs<UIImageLabelButton>("SaleButton").gameObject;
					SetButtonEnabled(saleButton, false);

					GameObject pager = equipView.transform.FindChildObject("Pager");
					foreach(UIImageButton button in pager.GetComponentsInChildren<UIImageButton>())
					{
						SetButtonEnabled(button.gameObject, false);
					}

					GameObject tabs = window.transform.FindChildObject("Tabs");
					foreach(RadioButton button in tabs.GetComponentsInChildren<RadioButton>())
					{
						SetButtonEnabled(button.gameObject, false);
					}

					GameObject haveList = window.transform.FindChildObject("HavingItemSlotTable");
					GameObject expandButton = haveList.transform.FindChildAs<UIImageLabelButton>("Expand", "ExpandButton").gameObject;
					SetButtonEnabled(expandButton, false);

					GameObject sortButton = haveList.transform.FindChildAs<UIImageLabelButton>("SortButton").gameObject;
					SetButtonEnabled(sortButton, false);

					return MainScene.Instance.AdventureFactory.Create(anchor.gameObject,
						new Vector3(0, 0, -400f)).Run(new MessageDataId(1, 1, 1700)).ToWaitTask();
				}).ContinueWithTask(delegate () {
					Task retTask = TaskExtension.VoidTask();

					InventoryRootWindow inventory = anchor.GetComponentInChildren<InventoryRootWindow>();
					GameObject window = inventory.gameObject;
					GameObject equipView = inventory.transform.FindChildObject("PageRoot", "EquipView(Clone)");

					{
						// Switches off every collider in the main equipment table so equipped
						// slots cannot be touched during the walkthrough.
						GameObject equipView2 = equipView.FindChildObject("MainEquipmentTable");
						foreach(BoxCollider col in equipView2.GetComponentsInChildren<BoxCollider>())
						{
							col.enabled = false;
						}

						SetButtonEnabled(equipView2.FindChildObject("StatusInfoPanel", "StatusButton").gameObject, false);
					}

					// The close button is switched off both as a widget and through its event
					// listener; it is switched back on only at the last step.
					GameObject closeButton = inventory.transform.FindChildAs<UIImageButton>("Base", "CloseButton").gameObject;
					SetButtonEnabled(closeButton, false);
					closeButton.GetComponent<UIMixedEventListener>().Enabled = false;

					{
						GameObject haveList = inventory.transform.FindChildObject("HavingItemSlotTable");
						RadioButton armorCategoryButton = haveList.FindChildAs<RadioButton>("Tabs", "Armor");
						RadioButton accesaryCategoryButton = haveList.FindChildAs<RadioButton>("Tabs", "Accesary");
						RadioButton weaponCategoryButton = haveList.FindChildAs<RadioButton>("Tabs", "Weapon");
						RadioButton materialCategoryButton = haveList.FindChildAs<RadioButton>("Tabs", "Material");
						// Accessory and material are switched off; armor is pointed at, and weapon
						// stays usable until the armor list is shown.
						SetButtonEnabled(accesaryCategoryButton.gameObject, false);
						SetButtonEnabled(materialCategoryButton.gameObject, false);

						retTask = retTask.ContinueWithTask(() => {
							return TutorialArrow.CreateTaskWithClick(anchor, TutorialArrow.ARROW_ID_DOWN,
		                        armorCategoryButton.GetComponent<Collider>(),
		                        armorCategoryButton.FindChildObject("Enable").GetComponent<UISlicedSprite>());
						});

						// Waits until the list actually shows armor, then switches off every slot
						// collider except slot "0001" and points at it.
						retTask = retTask.WaitUntil(() => Storage.SlotTable.ShowingType.Armor == haveList.transform.GetComponent<HavingItemSlotTable>().CurrentType)
						.ContinueWithTask(() => {

							GameObject table = haveList.transform.FindChildObject("ScrollList", "Table", "Grid");
							foreach(Collider col in table.GetComponentsInChildren<Collider>())
							{
								col.enabled = false;
							}
							ItemIconSlot item = table.transform.FindChildAs<ItemIconSlot>("0001");
							item.GetComponent<Collider>().enabled = true;
							SetButtonEnabled(weaponCategoryButton.gameObject, false);

							return TutorialArrow.CreateTaskWithClick(anchor, TutorialArrow.ARROW_ID_UP,
		                        item.GetComponent<Collider>(), item.FindChildObject("frame_back").GetComponent<UISprite>());
						});

						// Waits for the detail page, switches off its close and open buttons and
						// the slot itself, leaving equip as the only action.
						retTask = retTask.WaitUntil(() => null != inventory.transform.FindChildObject("PageRoot", "ItemEquipDetail(Clone)"))
						.ContinueWithTask(() => {

							GameObject detailWindow = inventory.transform.FindChildObject("PageRoot", "ItemEquipDetail(Clone)");
							SetButtonEnabled(detailWindow.FindChildObject("Header", "Close").gameObject, false);
							ItemIconSlot item = haveList.transform.FindChildAs<ItemIconSlot>("ScrollList", "Table", "Grid", "0001");
							item.GetComponent<Collider>().enabled = false;

							GameObject openButton = detailWindow.transform.FindChildObject("Buttons", "OpenButton");
							SetButtonEnabled(openButton, false);

							GameObject equipButton = detailWindow.FindChildObject("Buttons", "EquipButton").gameObject;
							return TutorialArrow.CreateTaskWithClick(anchor, TutorialArrow.ARROW_ID_DOWN,
		                        equipButton.GetComponent<Collider>(), equipButton.FindChildObject("Background").GetComponent<UISlicedSprite>());
						});

						// Waits for a cut-scene object to appear, then removes arrows, turns off
						// the frame and switches the three tabs back on.
						retTask = retTask.WaitWhile(() => null == anchor.gameObject.FindChildObject("AdventureCutScene"))
						.OnComplete(_ => {
							TutorialArrow.ForceDeleteAllArrow();
							equipView.GetComponent<EquipmentView>().TutorialFrameEnabled = false;
							SetButtonEnabled(weaponCategoryButton.gameObject, true);
							SetButtonEnabled(accesaryCategoryButton.gameObject, true);
							SetButtonEnabled(materialCategoryButton.gameObject, true);
						});

						// Once the cut scene is gone, switches close back on and points at it.
						retTask = retTask.WaitUntil(() => null == anchor.gameObject.FindChildObject("AdventureCutScene")).ContinueWithTask(() => {
							SetButtonEnabled(closeButton, true);
							return TutorialArrow.CreateTaskWithClick(anchor, TutorialArrow.ARROW_ID_UP,
		                        closeButton.GetComponent<Collider>(), closeButton.GetComponent<UISprite>());
						});

						// Unity's overloaded == makes a destroyed GameObject compare equal to
						// null, so this waits until the inventory window has been destroyed.
						return retTask.WaitUntil(() => null == window);
					}
				});

			task = task.ContinueWithTask(() => TutorialFactory.CreateForceTutorialEndTask())
				.OnComplete(_ => sendGmsvTutorialCompletionReport(TutorialCompletionReport.completeEquipTutorial));
			return task;
		}
	}

	#endregion

    #region 定義 -> スキルチュートリアル

    /// <summary>
    /// Skill flow: guides the player into the skill window, then through selecting the top skill,
    /// adding it, committing, and confirming the dialog, then points at close.
    /// </summary>
    private static class TutorialSkill
	{
		private const string WINDOW_NAME = "SkillWindow(Clone)";

		// パス "SkillWindow(Clone)"に対する
		private const string LearnPanelName = "LearnPanel"; // パス "LearnPanel"
		private const string AddButtonName = "AddButton"; // パス "AddButton"
		private const string ConfirmDialogName = "SkillLevelUpConfirmDialog(Clone)"; // パス "SkillLevelUpConfirmDialog(Clone)"

		public static Task CreateTask(UIAnchor Anchor, MessageDataId MessageID)
		{
			Task task = TutorialFactory.CreateForceTutorialStartTask();
		    // Uses the Character group's Guild_Count entry and ends the menu step when the skill
		    // window opens.
		    task = task.ContinueWithTask(() => TutorialMenu.CreateTask(Anchor, MessageID, CMainMenu.Group.Character, CMainMenu.Item.Guild_Count, WINDOW_NAME));
			// Also waits until the learn list has items, has finished showing, and its add button
			// is enabled, so the arrows point at a filled list.
			task = task.WaitWhile(() => null == Anchor.gameObject.FindChildObject(WINDOW_NAME))
				.WaitUntil(() => {
					SkillWindow window = Anchor.gameObject.GetComponentInChildren<SkillWindow>();
					return
						window.FindChildObject(LearnPanelName, "LearnScroll", "Grid").transform.childCount > 0
				    		&& window.ShowSkillLearnFinished
           				    && window.FindChildAs<UIButton>(LearnPanelName, AddButtonName).isEnabled;
			    })
	            .ContinueWithTask(delegate() {
					GameObject window = Anchor.gameObject.FindChildObject(WINDOW_NAME);
					GameObject learnPanel = window.FindChildObject(LearnPanelName);

	                SkillWindow skillWindow = window.GetComponent<SkillWindow>();
	                skillWindow.SetTutorialMode();
	                // 閉じるボタンを押せないようにする
	                skillWindow.CloseButtonListener.Enabled = false;
	                // Disable color for the dialog's cancel button label and sprite.
	                Color disableColor = CommonParameterLoader.Instance.getColorData( e_CommonParameter_Color.Label_Disable );

	                UIButton closeButton = window.FindChildAs<UIButton>( "CloseButton" );
	                UISprite closeButtonSprite = closeButton.GetComponent<UISprite>();
	                closeButton.GetComponent<Collider>().enabled = false;
	                closeButtonSprite.color = ColorEx.darkGrey;

	                UIButton addButton = learnPanel.FindChildAs<UIButton>(AddButtonName);

	                // 一覧の先頭
	                GameObject skillList = learnPanel.FindChildObject("LearnScroll", "Grid", "column0");
	                // First throws if no child named Icon exists under the first column.
	                UIIconSprite topSprite = skillList.GetComponentsInChildren<UIIconSprite>().First(s => "Icon" == s.gameObject.name);
	                Task retTask = TutorialArrow.CreateTaskWithClick(Anchor, TutorialArrow.ARROW_ID_DOWN, topSprite.GetComponent<Collider>(), topSprite);

		            BoxCollider learnPanelCollider = learnPanel.FindChildAs<BoxCollider>("LearnPanelCollider");

	                // After the top icon is clicked, the panel collider and add button are
	                // switched on, and the arrow moves to add.
	                retTask = retTask.ContinueWithTask(delegate() {
	                    learnPanelCollider.enabled = true;
	                    // 習得させる
	                    addButton.isEnabled = true;
	                    return TutorialArrow.CreateTaskWithClick(Anchor, TutorialArrow.ARROW_ID_DOWN,
	                            addButton.GetComponent<Collider>(), addButton.GetComponentInChildren<UISprite>());
	                });

	                // 申請ボタンを指す
	                UIButton commitButton = learnPanel.FindChildAs<UIButton>("CommitButton");
	                UISprite commitButtonSprite = commitButton.GetComponentInChildren<UISprite>();
	                retTask = retTask.ContinueWithTask(() => {
	                    return TutorialArrow.CreateTaskWithClick(Anchor, TutorialArrow.ARROW_ID_DOWN,
		                        commitButton.GetComponent<Collider>(), commitButtonSprite);
	                });

	                // 確認ウィンドウを待つ
	                retTask = retTask.WaitUntil(() => null != Anchor.gameObject.GetComponentInChildren<SkillLevelUpConfirmDialog>());
	                // Cancel is greyed and its component switched off, so the player can only
	                // confirm.
	                retTask = retTask.ContinueWithTask(delegate() { // キャンセルボタンを無効にしてOKボタンを指す
	                    SkillLevelUpConfirmDialog confirmDialog = window.GetComponentInChildren<SkillLevelUpConfirmDialog>();
	                    UIButton dialogCommitButton = confirmDialog.FindChildAs<UIButton>("CommitButton");
	                    UIButton dialogCancelButton = confirmDialog.FindChildAs<UIButton>("CancelButton");

	                    dialogCancelButton.GetComponentInChildren<UISprite>().color = disableColor;
	                    dialogCancelButton.GetComponentInChildren<UISysFontLabel>().color = disableColor;
	                    dialogCancelButton.enabled = false;

	                    UISprite spr = dialogCommitButton.GetComponentInChildren<UISprite>();
	                    return TutorialArrow.CreateTaskWithClick(Anchor, TutorialArrow.ARROW_ID_DOWN,
	                        dialogCommitButton.GetComponent<Collider>(), spr);
	                });

	                // After other common windows close, close is switched back on, the panel
	                // collider is switched off again, and the arrow points at close.
	                return retTask.WaitForOtherCommonWindow().ContinueWithTask(delegate() {
	                    closeButton.GetComponent<Collider>().enabled = true;
	                    closeButtonSprite.color = Color.white;
						learnPanelCollider.enabled = false;
	                    return TutorialArrow.CreateTaskWithClick(Anchor, TutorialArrow.ARROW_ID_UP,
	                            closeButton.GetComponent<Collider>(), closeButtonSprite);
	                });
	            });

	        task.ContinueWithTask(() => TutorialStartMenu.CreateTask());
			return task.ContinueWithTask(() => TutorialFactory.CreateForceTutorialEndTask())
			           .OnComplete(_ => sendGmsvTutorialCompletionReport(TutorialCompletionReport.completeSuffix));
		}
	}
	#endregion

    #region 定義 -> ゴー・トゥ・ワールド

    /// <summary>
    /// Leads the player from the World menu to the first area, then to its first map, its warp
    /// button, and the left button of the confirm dialog. Clicking that left button reports
    /// completion and then runs the dialog's original handler.
    /// </summary>
    private static class TutorialGoToWorld
	{
		public static Task CreateTask(UIAnchor Anchor)
		{
			// Runs only while flagGuildTutorialComplete is not set; once it is set, an empty task
			// is returned.
			if (IsPlayerFlag(PlayerFlag.flagGuildTutorialComplete)) // ギルドチュートリアルを終えていないと入れない
		        return TaskExtension.VoidTask();

			Task task = TutorialFactory.CreateForceTutorialStartTask();
			// メニューを見せて、チュートリアルを進めるための説明
			task = task.ContinueWithTask(() => TutorialMenu.CreateTask(Anchor, new MessageDataId(1, 1, 1300), CMainMenu.Group.World, CMainMenu.Item.Guild, "MapViewController(Clone)"));
			// 街に行くところを期待のメッセージ
			task = task.ContinueWithTask(() => TutorialMessageOnly.CreateTask(Anchor, new MessageDataId(1, 2, 700), null));
			// ガイド矢印
			task = task.ContinueWithTask(() => {
                GameObject window = Anchor.gameObject.FindChildObject("MapViewController(Clone)");
                GameObject area = window.FindChildObject("WorldMap");
                // 戻るボタンを押せなくする
                GameObject backButton = area.FindChildObject("BackButton");
                // Back is switched off so the player cannot leave the map during the walkthrough.
                SetButtonEnabled(backButton, false);

                AreaInfoSrcData areaBase = AreaMapDataLoader.Instance.Areas.GetOrDefault(new MulId(1u, 1u, 0u));

                // The area button name is "area_" followed by the name of area (1,1,0) in the
                // loader.
                string button = "area_" + areaBase.Name;
                GameObject mapRoot = area.FindChildObject("MapRoot");
                GameObject buttonObj = mapRoot.FindChildObject(button);

				// エリアボタンに対して下向き矢印を指す
				return TutorialArrow.CreateTaskWithClick(Anchor,
                    TutorialArrow.ARROW_ID_DOWN, buttonObj.GetComponent<Collider>(),
                    buttonObj.FindChildObject("Icon").GetComponent<UIIconSprite>());
			});
			// 行先決定ウィンドウが開くのを待って、次へ
			task = task.WaitWhile(() => null == Anchor.gameObject.GetComponentInChildren<AreaWindow>());
			task = task.ContinueWithTask(delegate() {
				TutorialArrow.ForceDeleteAllArrow();

				AreaWindow window = Anchor.gameObject.GetComponentInChildren<AreaWindow>();
				window.SetCannotClose();
				window.SelectButtonList.FindAll(btn => !btn.IsFirstMap)
					.ForEach(btn => btn.SetCannotClick());

				MapSelectButton firstButton = window.SelectButtonList.Find(btn => btn.IsFirstMap);
				return TutorialArrow.CreateTaskWithClick(Anchor,
                    TutorialArrow.ARROW_ID_DOWN, firstButton.gameObject.GetComponent<Collider>(), firstButton.gameObject.GetComponentInChildren<UISprite>());
			});

			// 決定矢印
			task = task.WaitWhile(() => null == Anchor.gameObject.GetComponentInChildren<MapDetailWindow>());
			task = task.ContinueWithTask(delegate() {
				TutorialArrow.ForceDeleteAllArrow();

				MapDetailWindow window = Anchor.gameObject.GetComponentInChildren<MapDetailWindow>();
				window.SetCannotClose();
				return TutorialArrow.CreateTaskWithClick(Anchor,
                    TutorialArrow.ARROW_ID_DOWN, window.WarpButton.GetComponent<Collider>(), window.WarpButton.GetComponentInChildren<UISprite>());
			});

			// 確認ダイアログが開くのを待って続ける
			task = task.WaitWhile(() => null == Anchor.gameObject.FindChildObject("Basic2ButtonDialog(Clone)"));
			task = task.ContinueWithTask(delegate() {
				GameObject dialog = Anchor.gameObject.FindChildObject("Basic2ButtonDialog(Clone)");
				GameObject buttons = dialog.FindChildObject("Buttons");
				GameObject rightButton = buttons.FindChildObject("RightButton");
				SetButtonEnabled(rightButton, false);
				GameObject leftButton = buttons.FindChildObject("LeftButton");
				UISlicedSprite widget = leftButton.FindChildObject("Background").GetComponent<UISlicedSprite>();
                UIClickListener listener = leftButton.GetComponentInChildren<UIClickListener>();
                GameObject go = listener.transform.gameObject;

                // The dialog's own handler is detached and saved, so a click triggers only the
                // arrow callback, which sends the reports and then calls the saved handler with
                // the same object.
                var origin = listener.onClick;
                listener.onClick = null;
				// The arrow is created 0.1 seconds after the dialog is found.
				Task retTask = Task.Empty().DelayTask(0.1f);
				return retTask.ContinueWithTask(()=>TutorialArrow.CreateTaskWithClick(Anchor, TutorialArrow.ARROW_ID_UP, go.GetComponent<Collider>(), widget, () => {
                    // LTV計測 初めてフィールドに出る
                    Fox.SendLtvCompleteTutorial(CGmClCli.Instance.accoundUID);
                    // Tutorial 申請
                    sendGmsvTutorialCompletionReport(TutorialCompletionReport.completeClassChangeTutorial);
					origin(go); // クリックイベントを戻して元のメソッドを発行
				}));
			});
			task = task.ContinueWithTask(() => TutorialFactory.CreateForceTutorialEndTask());
			return task;
		}
	}

	#endregion

    #region 定義 -> 再挑戦

    /// <summary>
    /// Plays message (1,2,2100). After it, a revival request of the Tutorial kind is sent with a
    /// one-shot response subscription; the returned task waits only for the message, not for the
    /// server reply.
    /// </summary>
    private static class TutorialRevive
	{
		public static Task CreateTask(UIAnchor Anchor)
		{
		    Adventure.AdventureController action = MainScene.Instance.AdventureFactory.Create(Anchor.gameObject, new Vector3(0, 0, -400))
		        .OnComplete(_ => // チュートリアル再生が終わったらサーバに送信
		            {
						CGmClCli.Instance.OnRecvGmsvResponseRevival += OnRecvGmsvResponseRevival;
						var param = new GmsvRequestRevival();
		        	    param.m_eRevivalKind = e_RevivalKind.Tutorial;
		        	    CGmClCli.Instance.sendGmsvRequestRevival(param);
		            })
		        .Run(new MessageDataId(1, 2, 2100));
		    return Task.Return(0).WaitUntil(() => action.IsCompleted);
		}

		/// <summary>
		/// Unsubscribes itself, so each request is answered by a single handler call.
		/// </summary>
		private static void OnRecvGmsvResponseRevival(GmsvResponseRevival param)
		{
			CGmClCli.Instance.OnRecvGmsvResponseRevival -= OnRecvGmsvResponseRevival;
		}
	}

	#endregion

    #region 定義 -> ガチャ

    /// <summary>
    /// Gacha flow: waits for the gacha check, and if the forest is cleared and this account
    /// character has not finished the gacha tutorial, guides to the Gacha group and then switches
    /// the menu to town mode.
    /// </summary>
    private static class TutorialGacha
	{
		private const string WINDOW_NAME = "NewGachaWindow(Clone)"; // 新ガチャ

		public static Task CreateTask(UIAnchor Anchor, MessageDataId MessageID)
		{
			Task task = TaskExtension.VoidTask();
			// Nothing else starts before MainScene finishes its gacha tutorial check.
			task = task.WaitUntil( () => { return MainScene.Instance.FinishInitializeGachaTutorialCheck; } ) // ガチャのチュートリアルチェックが終わるまで待つ
				.ContinueWithTask( delegate() {
				Task retTask = TaskExtension.VoidTask();

				// メニューのチャットを開けないようにする
				MainScene.Instance.MainMenu.transform.parent.FindChildAs<Chat.ChatSystem>( "ChatSystem" ).IsActiveOpenWindowButton(false);

                // 試練の森をクリアしていて かつ　アカウントキャラクターのガチャチュートリアルを完了していないならチュートリアル再生
                if( MainScene.Instance.IsClearedMissionForestFlag && !MainScene.Instance.IsGachaTutorialAccountCharaFinish ) {
		            retTask = retTask.ContinueWithTask(() => TutorialFactory.CreateForceTutorialStartTask())
    		            .ContinueWithTask(() => TutorialMenu.CreateTask(Anchor, MessageID, CMainMenu.Group.Gacha, WINDOW_NAME))
				        .ContinueWithTask(() => MainScene.Instance.AdventureFactory.Create(Anchor.gameObject, new Vector3(0, 0, -400)).Run(new MessageDataId(1, 2, 2300)).ToWaitTask())
					    .ContinueWithTask(delegate() {
							MainScene.Instance.MainMenu.GetGuide().SetTutorial(false);

							CMainMenu menu = MainScene.Instance.MainMenu;
							// Town mode and guild setup are applied here, after the gacha window
							// message, followed by the menu entries this tutorial unlocks.
							menu.SetTownMode();                             // ここで初めてSetTownModeする
							menu.SetGuild();
							ReenabledMenuOnFinishGachaTutorial(menu);

							return TutorialFactory.CreateForceTutorialEndTask();
				                })
					    .OnComplete( _ => { // サーバに完了したことを報告
							sendGmsvTutorialCompletionReport(TutorialCompletionReport.completeNewGachaTutorial);
							MainScene.Instance.MainMenu.transform.parent.FindChildAs<Chat.ChatSystem>( "ChatSystem" ).IsActiveOpenWindowButton(true);
						});
                }

			return retTask;
			});

			return task;
		}

		// チュートリアル終了①
		private static void ReenabledMenuOnFinishGachaTutorial(CMainMenu menu)
		{
			CMainMenuGroup gachaMenu = menu.GetGroup( CMainMenu.Group.Gacha );
			CMainMenu.GroupFlags usable = gachaMenu.GetUsable();
			usable[CMainMenu.Item.Guild] = true;
			gachaMenu.SetUsable( usable );

			CMainMenuGroup itemMenu = menu.GetGroup( CMainMenu.Group.Item );
			usable = itemMenu.GetUsable();
			usable[CMainMenu.Item.Guild_Count] = true;
			usable[CMainMenu.Item.PartyLobby] = IsPlayerFlag( PlayerFlag.flagGuildJoined );
			itemMenu.SetUsable( usable );
		}
	}

	#endregion

    #region 定義 -> ギルド

    /// <summary>
    /// Runs JoiningGuildTutorialExecutor for the own player's Uid between the control lock and
    /// unlock.
    /// </summary>
    private static class TutorialJoiningGuild
	{
		public static Task CreateTask()
		{
		    return TutorialFactory.CreateForceTutorialStartTask()
		        .ContinueWithTask(() => {
					JoiningGuildTutorialExecutor executor = new JoiningGuildTutorialExecutor(COwnPlayerData.Instance.Uid);
					return executor.JoinGuildTutorial();
				}).ContinueWithTask(() => TutorialFactory.CreateForceTutorialEndTask());
		}
	}

	#endregion

    #region 定義 -> 公開機能

    /// <summary>
    /// Only Accept triggers a dedicated flow in QuestTutorial; other timings fall through to the
    /// plain message path.
    /// </summary>
    public enum QuestTutorialTiming
	{
	    Accept,		// クエスト受領のタイミングで
		Progress,	// クエストに挑戦中に
		Complete,	// クエストを完了したタイミングで
	}

	/// <summary>
	/// Returns false when the player data or its flag store is missing, so before those exist every
	/// flag reads as unset.
	/// </summary>
	public static bool IsPlayerFlag(PlayerFlag Flag)
	{
		if (null == COwnPlayerData.Instance) {
			return false;
		}

		if (null == COwnPlayerData.Instance.PlayerFlagMemorizer) {
			return false;
		}

		return COwnPlayerData.Instance.PlayerFlagMemorizer[Flag];
	}

	/// <summary>
	/// Two tutorial missions get their own flows; every other floor is dispatched by its map ID.
	/// </summary>
	public static Task CreateOnAdvent(UIAnchor anchor, MapId floorId)
	{
		// チュートリアルオープニングは特別
		if (floorId == TutorialConfig.MissionTutorial0)
		    return TutorialOpening.CreateTask(anchor);

		// 森も特別
		if (floorId == TutorialConfig.MissionTutorial1)
		    return TutorialForest.CreateTask(anchor);

		// その他のチュートリアルは区別法はマップID
		return CreateAdventInOtherMap(anchor, floorId);
	}

	/// <summary>
	/// Matches on MapId.ToString(), so each case string must equal that exact format. Unmatched
	/// floors, and matched ones whose flags rule them out, get a finished Task.Return(0).
	/// </summary>
	private static Task CreateAdventInOtherMap(UIAnchor anchor, MapId floorId)
	{
	    switch (floorId.ToString()) {
		case "001_001_00301": // チャージスキル
			if (!IsPlayerFlag(PlayerFlag.completeChargeSkillTutorial))
				return Create(anchor, "001_002_03500", TutorialCompletionReport.chargeSkillFieldTutorialCompleted);

			break;
		// Needs both the party lobby scene and the lobby tutorial flag unset.
		case "005_001_00210": // パーティーロビー
			if (MainScene.IsPartyLobby() && !IsPlayerFlag(PlayerFlag.completePartyLobbyTutorial))
				return Create(anchor, "001_002_02500", TutorialCompletionReport.completePartyLobbyTutorial);
			break;

		case "005_001_00220": // 街
			return CreateAdventInTown(anchor);
	    }

		return Task.Return(0);
	}

	/// <summary>
	/// Loads the cleared-mission cache, then picks at most one town tutorial from an ordered list.
	/// The order is guild setup first, then gacha, first death, PvP, first clears of specific
	/// missions, guild search, boss battle, and the introduction as the final fallback. Each branch
	/// mostly reports on completion, so a later visit moves down the list.
	/// </summary>
	private static Task CreateAdventInTown(UIAnchor anchor)
	{
	    return ClearedMissionCache.Load(false)
	    	.ContinueWithTask(cache => {
			    var result = Task.Empty();
			    // Read once inside the continuation, after the cache has loaded.
			    bool guildTutorialComplete = IsPlayerFlag(PlayerFlag.flagGuildTutorialComplete);
		        // クエストガイド取得前にクリアしているならフラグの強制執行
		        if (!guildTutorialComplete) { // ギルドチュートリアルを終えていないと入れない
					result = result.ContinueWithTask(() => TutorialStartMenu.CreateTask());
				}
				if (!guildTutorialComplete) {
					// Within the guild-incomplete case: with tutorial08 set, go to the world; with
					// a guild created, join first and then go to the world; otherwise play
					// (1,2,600) and then ask the server to accept the treasure box quest.
					if (IsPlayerFlag(PlayerFlag.tutorial08_Complete)) {
						result = TutorialGoToWorld.CreateTask(anchor);
					}
					else if (IsPlayerFlag(PlayerFlag.flagGuildCreated)) {	// ギルド加入チュートリアル
						result = TutorialJoiningGuild.CreateTask()
							.ContinueWithTask(() => TutorialGoToWorld.CreateTask(anchor));
					}
					else {
						result = MainScene.Instance.AdventureFactory.Create(anchor.gameObject, new Vector3(0, 0, -400)).OnComplete(_ => {
							CGmClCli.Instance.sendGmsvAutomaticallyAcceptQuestByTutorial(new GmsvAutomaticallyAcceptQuestByTutorial { questId = TutorialConfig.treasureBoxQuest }); // 宝箱チュートリアルのクエストを自動で受ける
				        }).Run(new MessageDataId(1, 2, 600)).ToWaitTask();
					}
				}
				else if (!IsPlayerFlag(PlayerFlag.tutorial17_Complete)) {   // ガチャチュートリアル
					// Waits for other common windows, then puts the guide and character screen
					// into tutorial mode before the gacha flow.
					result = result.WaitForOtherCommonWindow()
						.OnComplete(_ => {
							MainScene.Instance.MainMenu.GetGuide().SetTutorial(true);
							MainScene.Instance.CharaScreenController().IsTutorial = true;
						})
						.ContinueWithTask(() => TutorialGacha.CreateTask(anchor, MessageDataId.Parse("001_002_02200")));
				}
				// 初めての死亡の為のチュートリアル
				else if (!IsPlayerFlag(PlayerFlag.tutorial40_Complete) && IsPlayerFlag(PlayerFlag.flagDiedOnce)) {
					result = MainScene.Instance.AdventureFactory
						.Create(anchor.gameObject, new Vector3(0, 0, -400))
				        .OnComplete(_ => {
				            WebWindow window = MainScene.Instance.OpenWebView(MessageDataLoader.Instance.GetString(MessageCategory, new MessageDataId(5u, 1u, 1u)), new URIResourceLoader().GetURI("FirstDieTutorialURI", null));
				            window.OnClose += () => {
							    MainScene.Instance.StartOrEnqueue(new PriorityWindow(PriorityWindow.Priority.Navigated, // ウィンドウを閉じたタイミングで別チュートリアル開始
							        MainScene.Instance.AdventureFactory.Create(anchor.gameObject, new Vector3(0, 0, -400))
										.OnComplete(_1 => sendGmsvTutorialCompletionReport(TutorialCompletionReport.completeFirstDieTutorial))
										.Run(new MessageDataId(1, 2, 6500)).ToWaitTask()));
				            };
						})
				        .Run(new MessageDataId(1, 2, 4100)).ToWaitTask();
				}
				else if (!IsPlayerFlag(PlayerFlag.completePVPTutorial) && COwnPlayerData.Instance.PermitPvP) {
					result = MainScene.Instance.AdventureFactory.Create(anchor.gameObject, new Vector3(0, 0, -400))
						.OnComplete(_ => sendGmsvTutorialCompletionReport(TutorialCompletionReport.completePVPTutorial))
				        .EnableHelp(e => {
				            WebWindow window = MainScene.Instance.OpenWebView(MessageDataLoader.Instance.GetString(MessageDataSheetNames.MENU, new MessageDataId(10u, 0u, 0u)), new URIResourceLoader().GetURI("PvPHelpURI", null));
				            window.transform.localPosition = new Vector3(0, 0, MessageOffsetZ);
				        })
						.Run(new MessageDataId(1, 2, 2800)).ToWaitTask();
				}
				else if (!IsPlayerFlag(PlayerFlag.flagForestCleared) && cache.ClearedMaps.ContainsKey(TutorialConfig.MissionForest5)) { // 初めて森の街をクリァしたか
					result = MainScene.Instance.AdventureFactory.Create(anchor.gameObject, new Vector3(0, 0, -400))
						.OnComplete(_ => sendGmsvTutorialCompletionReport(TutorialCompletionReport.completeForestStageTutorial))
						.Run(new MessageDataId(1, 2, 800)).ToWaitTask();
					// This runs when the branch is chosen, before the adventure plays, not when it
					// finishes.
					Fox.SendLtvCompleteForestStage(CGmClCli.Instance.accoundUID);
				}
				else if (!IsPlayerFlag(PlayerFlag.tutorial16_Complete) && cache.ClearedMaps.ContainsKey(TutorialConfig.MissionSleipnir)) { // 初めてスレイプ水路をクリァしたか
					result = TutorialClassUp.CreateTask( anchor );
				}
				else if (!IsPlayerFlag(PlayerFlag.completeClassUpCountTutorial) && cache.ClearedMaps.ContainsKey(TutorialConfig.MissionSleipnir)) { // 初めてスレイプ水路をクリァしたか
					result = TutorialClassUp.CreateClassUpTask( anchor );
				}
				else if (!IsPlayerFlag(PlayerFlag.completeBlootCrypt) && cache.ClearedMaps.ContainsKey(TutorialConfig.MissionVampire)) { // 血染めの地下墓を初めてクリアした
					result = MainScene.Instance.AdventureFactory.Create(anchor.gameObject, new Vector3(0, 0, -400))
						.OnComplete(_ => sendGmsvTutorialCompletionReport(TutorialCompletionReport.completeBlootCrypt))
						.Run(new MessageDataId(1, 2, 2000)).ToWaitTask();
				}
				else if (!IsPlayerFlag(PlayerFlag.completeDemonLordTutorial) && cache.ClearedMaps.ContainsKey(TutorialConfig.MissionDemonLord)) { // 魔王を初めて倒した
					result = MainScene.Instance.AdventureFactory.Create(anchor.gameObject, new Vector3(0, 0, -400))
						.OnComplete(_ => sendGmsvTutorialCompletionReport(TutorialCompletionReport.completeDemonLordTutorial))
						.Run(new MessageDataId(1, 2, 4500)).ToWaitTask();
				}
				else if (!IsPlayerFlag(PlayerFlag.completeDesertFinalTutorial) && cache.ClearedMaps.ContainsKey(TutorialConfig.MissionDesertFinal)) { // 呪砂神殿最後を初めて倒した
					result = MainScene.Instance.AdventureFactory.Create(anchor.gameObject, new Vector3(0, 0, -400))
						.OnComplete(_ => sendGmsvTutorialCompletionReport(TutorialCompletionReport.completeDesertFinalTutorial))
						.Run(new MessageDataId(1, 2, 4800)).ToWaitTask();

					// 既に解放されているサブ装備分
					UnlockedSlotList unlockList = CharManager.Instance.OwnPlayer.UnlockedSlotList;
					// Sends the mapped report for each plaza sub-slot key that appears in the
					// player's unlocked list, so slots unlocked earlier are not reported again as
					// new.
					foreach(var key in SubEquipmentTutorial.PlazaTutorial.Keys)
					{
						if(unlockList.UnlockedList.Any(x => x == (SubSlotPlace)key))
						{
							sendGmsvTutorialCompletionReport(SubEquipmentTutorial.PlazaTutorial[key]);
						}
					}
				}
				else if (!IsPlayerFlag(PlayerFlag.completeDemonLordGemTutorial) && cache.ClearedMaps.ContainsKey(TutorialConfig.MissionDemonLord)) { // 魔王を初めて倒した
					result = MainScene.Instance.AdventureFactory.Create(anchor.gameObject, new Vector3(0, 0, -400))
						.OnComplete(_ => sendGmsvTutorialCompletionReport(TutorialCompletionReport.completeDemonLordGemTutorial))
						.Run(new MessageDataId(1, 2, 5400)).ToWaitTask();

					// 魔王に勝ったときの強制解放分
					foreach(var key in SubEquipmentTutorial.PlazaTutorial.Keys)
					{
						// The comparison uses the enum order of SubSlotPlace. Every key ordered
						// before Third is reported.
						if((SubSlotPlace)key < SubSlotPlace.Third)
						{
							sendGmsvTutorialCompletionReport(SubEquipmentTutorial.PlazaTutorial[key]);
						}
					}
				}
				else if (!IsPlayerFlag(PlayerFlag.completeVampireBasementTutorial) && cache.ClearedMaps.ContainsKey(TutorialConfig.MissionVampire)) { // 吸血鬼の地下墓ダンジョンを初めてクリアした
					result = MainScene.Instance.AdventureFactory.Create(anchor.gameObject, new Vector3(0, 0, -400))
						.OnComplete(_ => sendGmsvTutorialCompletionReport(TutorialCompletionReport.completeVampireBasementTutorial))
						.Run(new MessageDataId(1, 2, 5200)).ToWaitTask();

					// 先にクリアしていた場合の解放
					foreach(var subSlot in SubEquipmentTutorial.PlazaTutorial.Keys)
					{
						// Every key ordered before Second is reported.
						if((SubSlotPlace)subSlot < SubSlotPlace.Second)
						{
							sendGmsvTutorialCompletionReport(SubEquipmentTutorial.PlazaTutorial[subSlot]);
						}
					}
				}
				else if (!IsPlayerFlag(PlayerFlag.tutorial18_Complete) && cache.ClearedMaps.ContainsKey(TutorialConfig.MissionVolcanicFinal)) { // 火山ダンジョンを初めてクリアした
					result = MainScene.Instance.AdventureFactory.Create(anchor.gameObject, new Vector3(0, 0, -400))
						.OnComplete(_ => sendGmsvTutorialCompletionReport(TutorialCompletionReport.completeHellTutorial))
						.Run(new MessageDataId(1, 2, 5000)).ToWaitTask();
				}
				else if (!IsPlayerFlag(PlayerFlag.completeGuildSearchTutorial) && IsPlayerFlag(PlayerFlag.flagGuildJoined)) { // ギルドに入っており ギルド検索窓のチュートリアルが未完了
					result = MainScene.Instance.AdventureFactory.Create(anchor.gameObject, new Vector3(0, 0, -400))
						.OnComplete(_ => sendGmsvTutorialCompletionReport(TutorialCompletionReport.completeGuildSearchWindowTutorial))
						.Run(new MessageDataId(1, 2, 6100)).ToWaitTask();
				}
				else if (!IsPlayerFlag(PlayerFlag.completeBossBattleTutorial) && IsPlayerFlag(PlayerFlag.completeGuildBonusTutorial)) { // ギルドボーナスウィンドウのチュートリアルが完了したなら
					result = MainScene.Instance.AdventureFactory.Create(anchor.gameObject, new Vector3(0, 0, -400))
						.OnComplete(_ => sendGmsvTutorialCompletionReport(TutorialCompletionReport.completeBossBattleTutorial))
						.Run(new MessageDataId(1, 2, 6600)).ToWaitTask();
				}
				else if (!IsPlayerFlag(PlayerFlag.flagShowRewardWindow)) { // 一番最初のもの
					result = MainScene.Instance.AdventureFactory.Create(anchor.gameObject, new Vector3(0, 0, -400))
						.OnComplete(_ => sendGmsvTutorialCompletionReport(TutorialCompletionReport.completeIntroductionTutorial))
						.Run(new MessageDataId(1, 2, 1200)).ToWaitTask();
				}

				// An empty task when nothing matched, so callers can always start the result.
				return result;
			});
	}

	/// <summary>
	/// Only floor "001_001_00201" has a clear tutorial, and it also requires the matching cleared
	/// mission in the cache; every other floor returns a finished task.
	/// </summary>
	public static Task CreateOnClear(UIAnchor Anchor, MapId FloorID)
	{
		switch (FloorID.ToString()) {
		case "001_001_00201":
			return ClearedMissionCache.Load(false)
				.ContinueWithTask(cache => {
					if (!IsPlayerFlag(PlayerFlag.completeForest2Tutorial) && cache.ClearedMaps.ContainsKey(TutorialConfig.MissionForest2)) {
						return MainScene.Instance.AdventureFactory.Create(Anchor.gameObject, new Vector3(0, 0, -400))
							.OnComplete(_ => sendGmsvTutorialCompletionReport(TutorialCompletionReport.completeForest2Tutorial))
							.Run(new MessageDataId(1, 2, 3700)).ToWaitTask();
					}
					return Task.Empty();
				});
		}

		return Task.Return(0);
	}

	#endregion

    #region 定義 -> クエストチュートリアル

    /// <summary>
    /// Messages missing from the sheet give an empty task, so quest data can name IDs that have no
    /// text.
    /// </summary>
    public static Task QuestMessage(MessageDataId MessageID)
	{
		UIAnchor Anchor = MainScene.Instance.Anchor;
		if(MessageDataLoader.Instance.Contains(MessageCategory, MessageID) == false)
		    return TaskExtension.VoidTask();

		return Create(Anchor, MessageID, null);
	}

    /// <summary>
    /// Three quests have dedicated flows on Accept. Other quests, other timings, or a matched quest
    /// at another timing fall through to the message path. There a null or zero ID does nothing,
    /// (1,1,800) goes to the treasure quest-message flow, and anything else plays as a plain
    /// message.
    /// </summary>
    public static Task QuestTutorial(MulId QuestID, MessageDataId MessageID, QuestTutorialTiming Timing)
	{
		UIAnchor Anchor = MainScene.Instance.Anchor;
		Task task = null;
		switch(QuestID.ToString())
		{
            case "001_001_00004": // 不死の運搬
				switch(Timing){
				case QuestTutorialTiming.Accept: // 受領時
					task = TutorialTreasureBox.CreateTask(Anchor, MessageID);
					break;
				}
				break;
            case "001_001_00005": // スケルトンキングの装備
				switch(Timing) {
				case QuestTutorialTiming.Accept: // 受領時
                    // Equip is followed by guild joining and then the world walkthrough, all as
                    // one chain.
                    task = TutorialEquip.CreateTask(Anchor, MessageID).ContinueWithTask( () => TutorialJoiningGuild.CreateTask() ).ContinueWithTask( () => TutorialGoToWorld.CreateTask(Anchor) );
					break;
				}
				break;
            case "001_001_00006": // 不死の王のゆくえ
				switch(Timing) {
				case QuestTutorialTiming.Accept: // 受領時
					task = TutorialSkill.CreateTask(Anchor, MessageID);
					break;
				}
				break;
		}

		if(task == null)
		{
			if((null == MessageID) || (MessageID.Value == 0))
			{
				return TaskExtension.VoidTask();
			}

			if(new MessageDataId(1, 1, 800) == MessageID)
			{
                return TutorialTreasureBox.CreateQuestMessageTask(Anchor, MessageID); // 特殊処理の宝箱チュートリアル専用
			}

            return Create(Anchor, MessageID, null); // 通常の処理
		}

		return task;
	}

	#endregion

    #region 定義 -> チュートリアル共通

	/// <summary>
	/// Default values leave Flag and Report null, meaning no skip check and no report.
	/// </summary>
	private struct TutorialDefault
	{
	    public PlayerFlag? Flag;
		public MessageDataId MessageID;
		public TutorialCompletionReport? Report;
	}

	private static Task Create(UIAnchor Anchor, MessageDataId MessageID, TutorialCompletionReport? ReportID)
	{
		return TutorialMessageOnly.CreateTask(Anchor, MessageID, ReportID);
	}

	private static Task Create(UIAnchor Anchor, string MessageID, TutorialCompletionReport? ReportID)
	{
		return Create(Anchor, MessageDataId.Parse(MessageID), ReportID);
	}

	/// <summary>
	/// Forwards the entry's message and report; its Flag is checked by the caller.
	/// </summary>
	private static Task Create(UIAnchor Anchor, TutorialDefault Table)
	{
		return Create(Anchor, Table.MessageID, Table.Report);
	}

	public static Task Create(TutorialID ID)
	{
		return Create(MainScene.Instance.Anchor, ID);
	}

	/// <summary>
	/// Some IDs are handled by special cases first; all others use the table. Example: SYNTHESIS
	/// has index 1, so if completeSynthesisTutorial is set it returns an empty task; otherwise it
	/// plays (1,2,1300) and reports synthesisCountTutorialCompleted when done.
	/// </summary>
	public static Task Create(UIAnchor anchor, TutorialID tutorialID)
	{
		switch(tutorialID)
		{
		// Every path in this case returns, so MISSION_RESULT never reaches the table.
		case TutorialID.MISSION_RESULT:        // ミッション終了
			if(!IsPlayerFlag(PlayerFlag.flagGuildTutorialComplete)    // ギルドチュートリアルを終えていないと入れない
				&& (MainScene.Instance != null)
				&& (MainScene.Instance.CurrentMap != null)
				&& (MainScene.Instance.CurrentMap.Id == TutorialConfig.MissionTutorial1))
			{ // 試練の森のチュートリアルだったら
                return MainScene.Instance.AdventureFactory
                      .Create(anchor.gameObject, new Vector3(0, 0, -400))
                      .Run(new MessageDataId(1, 2, 503))
                      .ToWaitTask();
			}
			return TaskExtension.VoidTask();

		// After the guild tutorial this case breaks and uses table entry 7, which is skipped once
		// completeReviveTutorial is set.
		case TutorialID.REVIVE:             // 蘇生
			if(!IsPlayerFlag(PlayerFlag.flagGuildTutorialComplete)) // ギルドチュートリアルを終えていないと入れない
			{
				return TutorialRevive.CreateTask(anchor);
			}
			break;

		// Returns empty while the class-up flags are set; otherwise it uses its table entry, which
		// has no flag.
		case TutorialID.MYPAGE_WINDOW:        // マイページウィンドウ
			if(TutorialClassUpFlag.flag)
			{
				return TaskExtension.VoidTask();
			}else if(TutorialClassUpFlag.guide)
			{
				return TaskExtension.VoidTask();
			}
			break;
		}

		// The enum value is used directly as the list index, which relies on the table order.
		int idx = (int)tutorialID;
		// 既にフラグが立っている場合は何もしない
		if((TutorialDefaultTable[idx].Flag != null) && IsPlayerFlag(TutorialDefaultTable[idx].Flag.Value))
		{
			return TaskExtension.VoidTask();
		}

		return Create(anchor, TutorialDefaultTable[idx]);
	}

	#endregion

    #region 定義 -> 特殊処理

    /// <summary>
    /// Starts a message from a navigation entry only when the entry exists and is of TUTORIAL type,
    /// using its NaviTypeId value as the message ID. The control lock runs right away on the
    /// anchor's runner, and nothing is returned.
    /// </summary>
    public static void CreateByNaviId(NaviId naviId)
	{
		NaviSrc naviSrc = NaviLoader.Instance.Find(naviId);

		if (naviSrc == null)
		{
			return;
		}

		e_NaviType type = naviSrc.NaviType;
		if(type != e_NaviType.TUTORIAL)
		{
			return;
		}

        Adventure.AdventureController action = MainScene.Instance.AdventureFactory.Create(MainScene.Instance.Anchor.gameObject , new Vector3(0, 0, -400)).Run(new MessageDataId(naviSrc.NaviTypeId.Value));
		CreateForceTutorialStartTask().WaitUntil(()=>action.IsCompleted).ContinueWithTask(()=>CreateForceTutorialEndTask()).Start(new CoroutineRunner(MainScene.Instance.Anchor));
	}

	/// <summary>
	/// Builds the tutorial and starts it at once on a new runner tied to the anchor.
	/// </summary>
	public static void CreateAndRun(UIAnchor Anchor, TutorialID ID)
	{
		Create(Anchor, ID).Start(new CoroutineRunner(Anchor));
	}

	public static void CreateAndRun(TutorialID ID)
	{
		CreateAndRun(MainScene.Instance.Anchor, ID);
	}


	#endregion

    #region 定義 -> UI関連

    /// <summary>
    /// Acts only on the first BoxCollider, label and sprite found under the button. Switching off
    /// turns off the collider and greys the label and sprite; switching on sets both colors to
    /// white rather than to whatever they were before.
    /// </summary>
    private static void SetButtonEnabled(GameObject button, bool flg)
	{
		BoxCollider collider = button.GetComponentInChildren<BoxCollider>();
		if (collider != null)
		{
		    collider.enabled = flg;
		}
		UISysFontLabel lbl = button.GetComponentInChildren<UISysFontLabel>();
		if (lbl != null)
		{
            lbl.color = !flg ? CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Label_Disable) : Color.white;
		}
		UISprite spl = button.GetComponentInChildren<UISprite>();
		if (spl != null)
		{
            spl.color = !flg ? ColorEx.darkGrey : Color.white;
		}
	}

	/// <summary>
	/// Wraps the ID in a request and sends it through the shared client.
	/// </summary>
	public static void sendGmsvTutorialCompletionReport(TutorialCompletionReport ID)
    {
		CGmClCli.Instance.sendGmsvTutorialCompletionReport(new GmsvTutorialCompletionReport { TutorialCompletionReportID = ID });
    }

	#endregion

    #region 定義 -> 汎用処理

    private static bool IsExistRewardWindow()
	{
	    QuestRewardWindow window = MainScene.Instance.Anchor.GetComponentInTrueChildren<QuestRewardWindow>();
		return (null != window);
	}

	/// <summary>
	/// An empty task whose completion switches controls off, so chaining after it locks input
	/// before the next step.
	/// </summary>
	private static Task CreateForceTutorialStartTask()
	{
		return Task.Empty()
			.OnComplete(_ => SetEnabledOfVirtualControllers(false));
	}

	/// <summary>
	/// Mirror of the start task: switches controls back on once reached in a chain.
	/// </summary>
	private static Task CreateForceTutorialEndTask()
	{
		return Task.Empty()
			.OnComplete(_ => SetEnabledOfVirtualControllers(true));
	}

	/// <summary>
	/// Toggles the colliders of the stick, attack button, every skill button, the slider, the chat
	/// open button and the guide button together. When switching off, the stick and action button
	/// are force-released first.
	/// </summary>
	private static void SetEnabledOfVirtualControllers(bool enabled)
	{
		VirtualStick virtualStick = MainScene.Instance.VirtualStick;
		if (!enabled)
			virtualStick.ForceRelease();
		virtualStick.GetComponent<Collider>().enabled = enabled;

		ActionButton actionButton = MainScene.Instance.ActionButton;
		if (!enabled)
			actionButton.ForceRelease();

		actionButton.FindChildAs<Collider>("AttackButton").enabled = enabled;
		// SkillButtons is a collection of collections, so each inner button's collider is toggled.
		foreach (var skillButtons in actionButton.SkillButtons)
		{
			foreach (var btn in skillButtons)
			{
				btn.GetComponent<Collider>().enabled = enabled;
			}
		}

		actionButton.FindChildAs<Collider>("Slider").enabled = enabled;

		CMainMenu mainMenu = MainScene.Instance.MainMenu;
		var chat = mainMenu.transform.parent.FindChildAs<Chat.ChatSystem>("ChatSystem");
		chat.IsActiveOpenWindowButton( enabled );
		mainMenu.GetGuide().ButtonColliderEnabled = enabled;
	}

	#endregion
}
