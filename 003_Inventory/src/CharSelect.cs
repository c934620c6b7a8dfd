/*
 * Runs a three-slot character select screen. Awake builds a display record for each slot, wires
 * the slot, start, delete and back buttons, and subscribes to server replies; Start then asks for
 * the player list. The list reply either logs in a character handed over from another scene, or
 * fills each slot's uid and fetches page data that fills the button labels and loads the models,
 * then acts as if slot 0 were clicked. Slot clicks set targetUID and targetIndex, which start and
 * delete then read. Most server requests push the darken stack and their reply handler pops it, so
 * pushes and pops must stay paired.
 */
using Aiming.IteratorTasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Garvoria.EffectX;
using SolteRex;
using UnityEngine;

using FlagUint = System.UInt32;
using FlagUlong = System.UInt64;

/// <summary>
/// キャラ選択シーン
/// キャラ選択、作成、削除を行う
/// </summary>
public sealed class CharSelect : MonoBehaviour
{

	/// <summary>
	/// Per-slot state: uid stays zero for an empty slot, index is the slot number that also names
	/// its button and model children, and the button, marker and model are created once in Awake
	/// and reused on every list refresh.
	/// </summary>
	private class CharacterDisplay
	{
		public CharacterUID uid;
		public int index;
		public GameObject associatedButton;
		public UISprite selectMarker;
		public CharShape model;
	}

#region フィールド宣言

	#region 定数

	private const string WaiterStr = "Waiter";					// ローディング用ウェイター
	private const string StartButtonStr = "StartButton";		// キャラ選択ボタン
	private const string DeleteButtonStr = "DeleteButton";		// キャラ削除ボタン
	private const string BackButtonStr = "BackButton";			// 戻るボタン
	private const string RotatorStr = "Rotator";				// ビュー回転オブジェクト
	private const string ModelRootStr = "ModelRoot";			// モデルルートオブジェクト
	private const string ButtonStr = "Button";
	private const string MarkStr = "Mark";
	private const string ModelStr = "Model";
	private const string LabelCreateStr = "Label_Create";		// 作成ボタンラベル文言
	private const string LabelStartStr = "Label_Start";			// 開始ボタンラベル文言
	private const string LastusedcharStr = "lastusedchar";
	private const string ProjectorStr = "Projector";			// モデルプロジェクタ

	private const string DeletionCanceledStr = "deletion canceled";
	private const string DeletedCharacterStr = "deleted character ";
	private const string FailedToDeleteCharacterStr = "failed to delete character ";
	private const string FailedToCreateCharacterStr = "failed to create character";

	private const string CharSelectStr = "CharSelect";
	private const string ClassIconStr = "ClassIcon";
	private const string ClassLabelStr = "ClassLabel";
	private const string LevelLabelStr = "LevelLabel";
	private const string NameLabelStr = "NameLabel";
	private const string NewGameLabelStr = "NewGameLabel";
	private const string NewGameStr = "- NEW GAME -";
	private const string CantLoginStr = "can't login";

	#endregion

	#region UIコンポーネント

	[SerializeField]
	private UIPanel basePanel;					// ベースパネル
	[SerializeField]
	private UIPanel characterListPanel;			// キャラクター一覧パネル
	[SerializeField]
	private CharDeleteDialog deleteDialog;		// キャラクター削除ダイアログ
	[SerializeField]
	private UIPanel waitingIcon;				// 待機アイコン
	[SerializeField]
	private Announcer announcer;
	private AnnouncementReceiver announcementReceiver;

	#endregion

	#region リソース&情報

	/// <summary>
	/// Written by a slot's click handler; zero means the selected slot is empty, which turns the
	/// start button into character creation.
	/// </summary>
	private CharacterUID targetUID = new CharacterUID(0);	// 選択キャラUID
	/// <summary>
	/// When nonzero, the first list reply logs this character in directly and clears it, so later
	/// list replies show the list instead.
	/// </summary>
	private CharacterUID lastUID = new CharacterUID(0);		// 最後に使用したキャラのUID
	/// <summary>
	/// Shared scratch builder for child names and log text; every use clears it first.
	/// </summary>
	private Aiming.Mirrorz.StringBuilder Message = new Aiming.Mirrorz.StringBuilder(16384);
	private DarkenStack darken;						// ロード用暗転スタック
	/// <summary>
	/// Set by onStart and DeleteDialogCommit to drop repeated presses; only CharacterListReceived
	/// clears it, so those actions stay blocked until a new list arrives.
	/// </summary>
	private bool isClicked = false;							// 押されたフラグ
	private List<CharacterDisplay> characters;				// キャラ一覧情報
	private int targetIndex;
	/// <summary>
	/// Keeps the default theme from restarting on every list refresh; it starts only on the first
	/// list that has a character.
	/// </summary>
	private bool hasBGMChanged = false;

	#endregion

	#endregion

	/// <summary>
	/// キャラ削除ボタン
	/// </summary>
	public UILabelButton DeleteButton { get; private set; }
	
	/// <summary>
	/// キャラ開始ボタン
	/// </summary>
	public UILabelButton StartButton { get; private set; }

	#region イベント

	void Update()
	{
		// The count check guards the index when the list is missing or shorter than targetIndex;
		// the icon shows only while the selected slot's model is loading.
		this.waitingIcon.enabled = (this.characters != null && this.characters.Count > this.targetIndex && this.characters[this.targetIndex].model.Loading);
	}

	/// <summary>
	/// 起動時に呼ばれる
	/// </summary>
	private void Awake()
	{
		// MainSystemが無い場合はタイトルへ
		if (MainSystem.Instance == null) {
			// Returning here skips all setup, so no handlers or server subscriptions exist in this
			// case.
			Application.LoadLevel(MainSystem.StartSceneName);
			return;
		}

		var waiter = this.basePanel.FindChildAs<SuspendForLoadScreen>(WaiterStr);
		this.darken = new DarkenStack(waiter);

		// タイトルから指定されているキャラを読み取る（MyPageから来てたらInitialUidが設定されている）
		this.lastUID = MainSystem.Instance.InterSceneParameter as CharacterUID ?? new CharacterUID(0);

		// 各コンポーネントを見つける
		StartButton = this.basePanel.FindChildAs<UILabelButton>(StartButtonStr);
		DeleteButton = this.basePanel.FindChildAs<UILabelButton>(DeleteButtonStr);
		var rotator = this.basePanel.FindChildAs<SwipeRotator>(RotatorStr);
		// Hidden until a slot is clicked, since it has no model to rotate before then.
		rotator.gameObject.SetActive(false);
		var modelRoot = new GameObject(ModelRootStr);

		// For i = 1 the slot's button is the child "Button1" and its model object is named
		// "Model1" under modelRoot.
		this.characters = Enumerable.Range(0, 3).Select(i => {
			var c = new CharacterDisplay();
			c.uid = new CharacterUID(0);
			c.index = i;

			// 各キャラボタンと、モデルを紐付けする
			Message.Clear();
			Message.Append(ButtonStr);
			Message.Append(c.index.ToString());
			c.associatedButton = this.characterListPanel.FindChildObject(Message.ToString());
			c.selectMarker = c.associatedButton.FindChildAs<UISprite>(MarkStr);

			Message.Clear();
			Message.Append(ModelStr);
			Message.Append(i.ToString());
			c.model = new GameObject(Message.ToString()).AddComponent<CharShape>();
			c.model.transform.parent = modelRoot.transform;

			// Hides every model and marker, then shows only this slot's. An empty slot (uid 0)
			// enables the create label and disables delete; a filled slot enables the start label
			// and delete.
			UIClickListener.Get(c.associatedButton).onClick += _ => {
				foreach(var shape in characters.Select(x => x.model)) {
					shape.RendererEnabled = false;
				}
				foreach(var marker in characters.Select(x => x.selectMarker)) {
					marker.enabled = false;
				}
				c.model.RendererEnabled = true;
				c.selectMarker.enabled = true;
				rotator.gameObject.SetActive(true);
				rotator.RotateTarget = c.model.gameObject;
				targetUID = c.uid;
				targetIndex = c.index;
				StartButton.FindChildAs<UISysFontLabel>(LabelCreateStr).enabled = (c.uid == 0);
				StartButton.FindChildAs<UISysFontLabel>(LabelStartStr).enabled = (c.uid != 0);
				DeleteButton.isEnabled = (c.uid != 0);
				StartButton.label = (c.uid == 0) ? StartButton.FindChildObject(LabelCreateStr) : StartButton.FindChildObject(LabelStartStr);
			};
			return c;
		}).ToList();

		// Pointing the projector at the shared root lets one projector cover all three models.
		this.basePanel.FindChildAs<ModelProjector>(ProjectorStr).Target = modelRoot;

		// 開始ボタンに実行処理を登録
		UIClickListener.Get(StartButton.gameObject).onClick += onStart;
		// 削除ダイアログのキャンセル処理、コミット処理を登録
		this.deleteDialog.OnCancel += this.DeleteDialogCancel;
		this.deleteDialog.OnCommit += this.DeleteDialogCommit;
		// The dialog pushes the darken stack while it is shown and pops it when it hides.
		this.deleteDialog.ShowDarken += (showing) => {
			if (showing) {
				this.darken.Push();
			} else {
				this.darken.Pop();
			}
		};

		UIClickListener.Get(this.basePanel.FindChildObject(DeleteButtonStr)).onClick += this.ClickDeleteButton;
		UIMixedEventListener.Get(this.basePanel.FindChildObject(BackButtonStr)).SetClickOrAndroidback(this.SetClickOrAndroidback);

		// サーバリクエストの戻りを受信開始
		CGmClCli.Instance.OnRecvGmsvCharLoginRep += this.OnCharLoginRep;
		CGmClCli.Instance.OnRecvGmsvCharDeleteRep += this.OnCharDeleteRep;
		CGmClCli.Instance.OnRecvGmsvPlayerList += this.CharacterListReceived;
		this.announcementReceiver = new AnnouncementReceiver(this.announcer);
		CGmClCli.Instance.OnRecvGmsvAnnouncementSchedule += this.announcementReceiver.ReceiveAnnoucement;
		// Announcements are requested once per scene load; the reply goes to announcementReceiver.
		CGmClCli.Instance.sendGmsvRequestAnnouncementSchedule(new GmsvRequestAnnouncementSchedule());
	}

	/// <summary>
	/// 開始処理
	/// </summary>
	/// <param name="obj"></param>
	private void onStart(GameObject obj)
	{
		// Blocks a second press until CharacterListReceived clears the flag.
		if (this.isClicked) return;
		this.isClicked = true;

		// キャラUIDがある場合はログイン & 作成モードに入る、ない場合はキャラ作成
		if (targetUID != 0) {
			// Login path: fade out and push darken; OnCharLoginRep pops it.
			MainSystem.Instance.Fader.StartFadeOut();
			CGmClCli.Instance.sendGmsvCharLogin(
				new GmsvCharLogin {
					m_uid = targetUID,
				});
			this.darken.Push();
		} else {
			// Creation path: the start handler is removed so it cannot send a second opening. The
			// slot index goes to the server, and the creation reply is then handled by
			// CharCreateRep. No darken push is made here.
			UIClickListener.Get(StartButton.gameObject).onClick -= onStart;
			CGmClCli.Instance.sendGmsvBeginOpening(
				new GmsvBeginOpening {
					slotNo = (byte)targetIndex
				});
			CGmClCli.Instance.OnRecvGmsvCharCreateRep += CharCreateRep;
		}
	}

	/// <summary>
	/// ダイアログコミットイベント
	/// </summary>
	private void DeleteDialogCommit()
	{
		if (this.isClicked) return;
		this.isClicked = true;

		//最後に使ったキャラの場合は、ClientSavedData を削除する
		CharacterUID lastCharacter = (CharacterUID)(ClientSavedData.ReadUInt64(LastusedcharStr) ?? 0);
		// Removes the saved last-used key if it names the character being deleted. A missing key
		// reads as 0 through the ?? fallback.
		if (lastCharacter == targetUID) {
			ClientSavedData.DeleteKey(LastusedcharStr);
		}

		//サーバに削除要求を送信
		CGmClCli.Instance.sendGmsvCharDelete(new GmsvCharDelete { m_slotNo = (byte)targetIndex, m_uid = targetUID, });

		// Popped by OnCharDeleteRep.
		this.darken.Push();
	}


	/// <summary>
	/// ダイアログキャンセルイベント
	/// </summary>
	private void DeleteDialogCancel()
	{
		Debug.Log(DeletionCanceledStr);
	}

	/// <summary>
	/// 削除ボタンクリック
	/// </summary>
	/// <param name="obj"></param>
	private void ClickDeleteButton(GameObject obj)
	{
		// The click listener still fires on a disabled button, so this check keeps empty slots
		// from opening the dialog.
		if (!DeleteButton.isEnabled) return;
		this.deleteDialog.ShowModal(targetUID);
	}
	
	/// <summary>
	/// 戻る
	/// </summary>
	/// <param name="obj"></param>
	private void SetClickOrAndroidback(GameObject obj)
	{
		MainSystem.Instance.GoToTitle();
	}

	/// <summary>
	/// 破棄通知
	/// </summary>
	private void OnDestroy()
	{
		// Subscriptions live on a longer-lived client instance, so they are removed here to stop
		// replies reaching this destroyed component.
		if (CGmClCli.Instance != null) {
			CGmClCli.Instance.OnRecvGmsvCharLoginRep -= this.OnCharLoginRep;
			CGmClCli.Instance.OnRecvGmsvCharDeleteRep -= this.OnCharDeleteRep;
			CGmClCli.Instance.OnRecvGmsvPlayerList -= this.CharacterListReceived;
			CGmClCli.Instance.OnRecvGmsvCharCreateRep -= this.CharCreateRep;
			CGmClCli.Instance.OnRecvGmsvAnnouncementSchedule -= this.announcementReceiver.ReceiveAnnoucement;
		}
	}
	/// <summary>
	/// キャラ削除処理
	/// </summary>
	/// <param name="param">削除結果</param>
	private void OnCharDeleteRep(GmsvCharDeleteRep param)
	{
		// Success and failure are both only logged; the list is refreshed either way.
		if (true == param.m_success) {

			Message.Clear();
			Message.Append(DeletedCharacterStr);
			Message.Append(param.m_uid.ToString());
			Debug.LogError(Message.ToString());
		} else {

			Message.Clear();
			Message.Append(FailedToDeleteCharacterStr);
			Message.Append(param.m_uid.ToString());
			Debug.LogError(Message.ToString());
		}
		// The refresh pushes before this pop, so the screen stays darkened until the new list
		// arrives.
		this.RequestPlayerList();
		this.darken.Pop();
	}

	/// <summary>
	/// 起動処理
	/// </summary>
	void Start()
	{
		this.RequestPlayerList();
	}

	private void RequestPlayerList()
	{
		// Without a connection there is no request and no push, so no list reply follows.
		if (CGmClCli.Instance == null || !CGmClCli.Instance.HasConnected) return;
		CGmClCli.Instance.sendGmsvRequestPlayerList(new GmsvRequestPlayerList());

		// Popped at the end of CharacterListReceived.
		this.darken.Push();
	}

	/// <summary>
	/// キャラクター作成処理
	/// </summary>
	/// <param name="rep">作成結果</param>
	private void CharCreateRep(GmsvCharCreateRep rep)
	{
		if (rep.m_success == true) {
			// On success the CharSelect scene is reloaded and given the new uid.
			MainSystem.Instance.LoadLevel(CharSelectStr, rep.m_uid, TipsConditionType.OnLogin);
		} else {
			Debug.LogError(FailedToCreateCharacterStr);

			// サーバエラーダイアログを表示する
			var SYSM = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
			var SYS2 = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
			// On failure the dialog's single button closes it and returns to the title.
			CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam {
				parent = CommonWindow.FindGlobalUIAnchor(),
				offsetZ = -300,
				mainText = SYS2.GetString(new MessageDataId(4, 1, 0)),
				buttons = new List<CommonWindow.ButtonCreateParam> {
					new CommonWindow.ButtonCreateParam {
						text = SYSM.GetString(new MessageDataId(1, 1, 0)),
						onButtonClicked = w => {
							w.CloseDestroyDialogBackground();
							MainSystem.Instance.GoToTitle();
						},
					},
				},
			}).Start(new CoroutineRunner(this));
		}
	}

	/// <summary>
	/// キャラクター一覧取得通知
	/// </summary>
	/// <param name="param">一覧情報</param>
	private void CharacterListReceived(GmsvPlayerList param)
	{
		// lastUID is cleared before the login so the list reply that follows a failed login shows
		// the list instead of retrying.
		var lastId = this.lastUID;
		if (lastId != 0) {
			lastUID = new CharacterUID(0);
			CGmClCli.Instance.sendGmsvCharLogin(
				new GmsvCharLogin {
					m_uid = lastId,
				});
			// This push and the pop at the end of the method leave one push for OnCharLoginRep to
			// pop.
			this.darken.Push();
		}
		else {
			// そのスロットにキャラがいない場合はゼロとして通知が来ている
			foreach (var l in this.characters.Zip(param.m_playerList))
			{
				// A class value of 100 marks an empty slot; such entries reset the slot's uid to
				// zero.
				if ((int)l.Item2.m_class != 100) {
					l.Item1.uid = (l.Item2.m_uid);
				} else {
					l.Item1.uid = new CharacterUID(0);
				}
			}

			// いなかったら規定処理
			if (this.characters.Any(c => c.uid != 0)) {
				if (hasBGMChanged == false) {
					SingletonMonoBehaviour<SoundManager>.Instance.PlayDefaultTheme();
					hasBGMChanged = true;
				}
				// Popped in OnComplete before the data is applied.
				this.darken.Push();
				MyPageData.Instance.FetchMypageDataAsync(
					this.characters.Select(x=>x.uid).Where(x => x != 0).ToArray())
					.OnComplete(t => {
						this.darken.Pop();
						this.MypageDataReceived(t.Result);
					})
					.Start(new CoroutineRunner(this));
			}
			else {
				// The opening is sent without a slot number here, and CharCreateRep is subscribed
				// to handle the creation reply.
				CGmClCli.Instance.sendGmsvBeginOpening(new GmsvBeginOpening { });
				CGmClCli.Instance.OnRecvGmsvCharCreateRep += CharCreateRep;
			}
		}
		this.isClicked = false;
		// Pops the push made by RequestPlayerList.
		this.darken.Pop();
	}

	/// <summary>
	/// キャラクターのマイページ情報受信処理
	/// </summary>
	/// <param name="mypages"></param>
	private void MypageDataReceived(Dictionary<CharacterUID, t_MypageData> mypages)
	{
		// Collects every model load so they can be awaited together.
		var r = new List<Task>();
		foreach (var ch in this.characters)
		{
			var m = mypages.Values.FirstOrDefault(x => ch.uid == x.m_cuid);
			var model = ch.model;
			// No page data for the slot: only the NEW GAME label is shown and the model is given
			// no shape.
			if (m == null) {
				NGUITools.SetActive(ch.associatedButton.FindChildObject(ClassIconStr), false);
				ch.associatedButton.FindChildAs<UISysFontLabel>(ClassLabelStr).enabled = false;
				ch.associatedButton.FindChildAs<UISysFontLabel>(LevelLabelStr).enabled = false;
				ch.associatedButton.FindChildAs<UISysFontLabel>(NameLabelStr).enabled = false;
				ch.associatedButton.FindChildAs<UISysFontLabel>(NewGameLabelStr).enabled = true;
				ch.associatedButton.FindChildAs<UISysFontLabel>(NewGameLabelStr).Text = NewGameStr;
				r.Add(model.SetShapeAsync(null));
			}
			else {
				ch.associatedButton.FindChildAs<UISysFontLabel>(NewGameLabelStr).enabled = false;
				NGUITools.SetActive(ch.associatedButton.FindChildObject(ClassIconStr), true);
				// The class value is used as a key into the icon and colour tables.
				ch.associatedButton.FindChildAs<UIStateSprite>(ClassIconStr).State = CharStatusExtensions.classIconNo[(e_Class)m.m_class];
				ch.associatedButton.FindChildAs<UISysFontLabel>(ClassLabelStr).enabled = true;
				ch.associatedButton.FindChildAs<UISysFontLabel>(ClassLabelStr).Text = ((e_Class)m.m_class).ToDisplayName();
				ch.associatedButton.FindChildAs<UISysFontLabel>(ClassLabelStr).color = CharStatusExtensions.classColor[(e_Class)m.m_class];
				ch.associatedButton.FindChildAs<UISysFontLabel>(LevelLabelStr).enabled = true;
				ch.associatedButton.FindChildAs<UISysFontLabel>(LevelLabelStr).Text = string.Format("LV{0}", m.m_level);
				ch.associatedButton.FindChildAs<UISysFontLabel>(NameLabelStr).enabled = true;
				ch.associatedButton.FindChildAs<UISysFontLabel>(NameLabelStr).Text = m.m_name;
				r.Add(model.SetShapeAsync(CharShapeDataLoader.Instance.GenerateCharShape(
					m.m_style, m.m_showingEquipments)));
				r.Add(model.SetPredefinedAnimationAsync(e_Animation.Idle, 1, -1, false, e_AttributeKind.None));
			}
		}
		//先頭キャラボタンの処理
		UIClickListener.Get(this.characters[0].associatedButton).onClick.Invoke (null);

		// Errors from the model loads are raised in the coroutine, while the fade-in starts at
		// once without waiting for the loads.
		base.StartCoroutine(Task.WhenAllTask(r.ToArray()).ThrowOnError());
		MainSystem.Instance.Fader.StartFadeIn();

	}

	/// <summary>
	/// スロットに対応したキャラクターのログイン返答処理
	/// </summary>
	/// <param name="param">返答結果</param>
	private void OnCharLoginRep(GmsvCharLoginRep param)
	{
		if (param.m_success)
		{
			// Only a successful login is saved as last used.
			ClientSavedData.WriteUInt64(LastusedcharStr, param.m_uid.Value);
			TitleScene.LastUsedUid = new CharacterUID(param.m_uid.Value);
		}
		else
		{
			Debug.Log(CantLoginStr);

			// サーバエラーダイアログを表示する
			var SYSM = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
			var SYS2 = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
			CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam {
				parent = CommonWindow.FindGlobalUIAnchor(),
				offsetZ = -300,
				title = SYSM.GetString(new MessageDataId(1, 1, 1)),
				mainText = SYS2.GetString(new MessageDataId(4, 0, 0)),
				buttons = new List<CommonWindow.ButtonCreateParam> {
					new CommonWindow.ButtonCreateParam {
						text =  SYSM.GetString(new MessageDataId(1, 1, 0)),
						onButtonClicked = w => {
							w.CloseDestroyDialogBackground();
						},
					},
				},
			}).Start(new CoroutineRunner(this));
			// The refresh pushes darken and clears isClicked when its reply arrives, so the player
			// can choose again.
			this.RequestPlayerList();
		}
		// Pops the push made by whichever request sent the login.
		darken.Pop();
	}
	#endregion

}
