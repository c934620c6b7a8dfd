/*
 * Builds every kind of modal dialog at runtime from one prefab, using no per-dialog prefab. Each
 * static CreateAsync overload instantiates the seed and runs the BeginInit coroutine that matches
 * its parameter class as a task. When that task ends, it opens the window with OpenDialogAsync and
 * sets Opened. Every BeginInit follows the same order: attach the window and park it off-screen,
 * add a blocking collider, build the frame, buttons and texts as named children, wait two frames,
 * size the title and buttons, wait one more frame, stack the parts with RepositionComponents, then
 * run kind-specific adjustments and move the window into place. Later steps find earlier children
 * by the name constants, so names and creation order must stay in step. The close button and the
 * buttons share one time stamp that drops clicks coming too soon after the last accepted one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Aiming.IteratorTasks;
using UnityEngine;
using UnityToolbag;

/// <summary>
///   共通ウィンドウ。
///   共通ウィンドウの作成・制御のロジックを完全に共通化し、専用ウィンドウの作成を無くします。
/// </summary>
public class CommonWindow : FastCacheBehaviour
{
	#region "コンポーネント名"

	/// <summary>
	/// Child object names. The creation methods assign them, and later steps, InputText and TextBox
	/// look the same objects up by them, so renaming one means changing both sides. Several
	/// children at different levels share BackGround and Label.
	/// </summary>
	private const string dropDownStr = "DropDown";
	private const string inputStr = "Input";
	private const string uiStr = "NGUI";
	private const string anchorStr = "Anchor";
	private const string fadeStr = "Fade";
	private const string panelStr = "Panel";
	private const string labelStr = "Label";
	private const string subLabelStr = "SubLabel";
	private const string framedLabelStr = "FramedLabel";
	private const string cautionStr = "Caution";
	private const string buttonsStr = "Buttons";
	private const string helpButtonsStr = "HelpButton";
	private const string closeButtonsStr = "CloseButton";
	private const string headerStr = "Header";
	private const string codeStr = "Code";
	private const string customStr = "Custom";
	private const string navTextStr = "NavText";
	private const string backGroundStr = "BackGround";
	private const string bgColliderStr = "BgCollider";
	private const string titleStr = "Title";
	private const string imageStr = "Image";

	#endregion

	#region "外部コンポーネント名"

	/// <summary>
	/// Resources path of the prefab that InstantiateSeed loads. The other strings in this group are
	/// sprite names looked up in the serialized atlas.
	/// </summary>
	private const string windowsSeedPath = "Prefab/CommonWindowSeed";
	private const string comTxtBoxStr = "com_txt_box";
	private const string comIconHelpStr = "com_ico_help";
	private const string comButtonNormalStr = "com_but_normal";
	private const string comButtonCloseStr = "com_but_close";
	private const string spriteNameWarning = "com_win_warning";
	private const string spriteNameSystem = "com_win_systeminfo";
	private const string spriteNameInfo = "com_win_gameinfo";
	private const string spriteNameTitle = "com_win_title";

	#endregion

	#region "定数"
    
	/// <summary>
	/// Default point size for titles, body text, buttons and the input label.
	/// AdjustButtonSizeVertical also uses it as the gap between stacked buttons.
	/// </summary>
	private const int FontSize = 24;
	/// <summary>
	/// Seconds after an accepted click during which further clicks on any button of the same
	/// window, the close button included, are ignored.
	/// </summary>
	private const float doubleClickAvoidTimeSpan = 0.3f;
	/// <summary>
	/// Amount the text box validator subtracts from maxChars when fitMaxChars is true, or adds to
	/// it otherwise.
	/// </summary>
	private const int validateMaxChars = 1;

	#endregion

	#region "列挙型"

	/// <summary>
	/// Chooses how the framed text area grows. ExpandFit leaves its panel unclipped and sizes the
	/// frame to the whole text. Any other value turns on AlphaClip, so the text scrolls inside a
	/// frame of limited height.
	/// </summary>
	public enum FramedTextExpandMode
	{
		ExpandFit,
		ScrollOverflowed,
	}

	/// <summary>
	/// Picks a window or framed-text background sprite through GetSpriteNameByFrameType. None has
	/// no sprite of its own and falls back to the InGame sprite; CreateFramedText additionally
	/// makes it transparent.
	/// </summary>
	public enum WindowFrameType
	{
		/// <summary>
		///   システムによる情報通知に使われます。
		/// </summary>
		System,

		/// <summary>
		///   ゲーム進行中のアシスト(ビギナーズ)に使われます。
		/// </summary>
		InGame,

		/// <summary>
		///   警告・抗議に使われます。
		/// </summary>
		Alert,

		/// <summary>
		///   タイトルタブがない場合に使われます。
		/// </summary>
		None,
	}

	#endregion

	#region "共通ウィンドウ作成パラメータ"

	/// <summary>
	/// Settings shared by every dialog kind. CreateFrame, InitObject, CreateBgCollider,
	/// MoveToCenter and the text creators read these in each BeginInit.
	/// </summary>
	public class CreateParamBase
	{
		/// <summary>
		/// Must be set, because InitObject copies its layer and transform and CreateBgCollider
		/// reads its world position; a null value throws there.
		/// </summary>
		public GameObject parent;

		/// <summary>
		///   共通ウィンドウ全体のレンダリングレイヤを指定します。
		/// </summary>
		public float offsetZ;

		/// <summary>
		/// Lower bound for the window background. RepositionComponents spreads spare height between
		/// the parts when their stack is shorter than y, and widens the background to at least x.
		/// </summary>
		public Vector2 minimumSize = new Vector2(300f, 200f);

		/// <summary>
		/// Left at its default, this is System, the first enum member, which selects the
		/// system-info sprite.
		/// </summary>
		public WindowFrameType frameType;

		/// <summary>
		///   ウィンドウのタイトル。
		/// </summary>
		public string title;

		/// <summary>
		///   閉じるボタンのイベントを指定します。
		/// </summary>
		public Action<CommonWindow> onCloseButtonClicked;

		/// <summary>
		///   本文フォントの色を指定します。
		/// </summary>
		public Color textColor = Color.white;

		/// <summary>
		///   本文表示で使われるフォントのテキストエリアサイズを指定します。
		/// </summary>
		public Vector2 textAreaSizeMax = new Vector2(448, 530);

		/// <summary>
		///   本文フォントの揃え方向を指定します。
		/// </summary>
		public SysFont.Alignment textAlign;
	}

	/// <summary>
	/// Settings for one button. CreateButtons turns each list entry into a child named Button plus
	/// its list index.
	/// </summary>
	public class ButtonCreateParam
	{
		/// <summary>
		///   ボタンを押したときの処理を記述するメソッド。
		/// </summary>
		public Action<CommonWindow> onButtonClicked;

		/// <summary>
		///   ボタンを押したとき等に再生する専用SE。<see cref="ButtonSoundSeKind.None"/>だと専用SEにならず、アプリケーション任せになる。
		/// </summary>
		public ButtonSoundSeKind seType;

		/// <summary>
		///   ボタンの文字列。
		/// </summary>
		public string text = string.Empty;

		/// <summary>
		///   ボタンを押せないかどうか。
		/// </summary>
		public bool disabled;
	}

	public class BasicDialogCreateParamBase : CreateParamBase
	{
		/// <summary>
		///   本文の値。
		/// </summary>
		public string mainText = string.Empty;

		/// <summary>
		///   注釈文の値。
		/// </summary>
		public string cautionText = string.Empty;

		/// <summary>
		/// Buttons in display order. The list index becomes the name suffix, and the sizing steps
		/// sort by that name before placing buttons left to right or top to bottom. An empty list
		/// creates no Buttons container at all.
		/// </summary>
		public List<ButtonCreateParam> buttons = new List<ButtonCreateParam>();

		/// <summary>
		///   ボタンの横幅。
		/// </summary>
		public int buttonWidth = 128;
	}

	#endregion

	#region "ウィンドウ別パラメータ"
    
	/// <summary>
	/// Settings for the code-display dialog. It derives from CreateParamBase directly, so it
	/// repeats the text and button fields. Its BeginInit adds a header line and a code line above
	/// the body.
	/// </summary>
	public class FailedInputCodeParam : CreateParamBase
	{
		/// <summary>
		/// The header is drawn left-aligned at FontSize. The code below it uses codeFontSize in
		/// bold with textAlign.
		/// </summary>
		public string headerText = string.Empty;
		public string code = string.Empty;
		public int codeFontSize = 24;
		public string mainText = string.Empty;
		public string cautionText = string.Empty;
		public List<ButtonCreateParam> buttons = new List<ButtonCreateParam>();
		public int buttonWidth = 128;
	}

	/// <summary>
	///   汎用ダイアログ。
	/// </summary>
	public class BasicDialogCreateParam : BasicDialogCreateParamBase
	{
		/// <summary>
		///   このパラメータでダイアログを作る。
		/// </summary>
		public Task<CommonWindow> CreateAsync()
		{
			// Dispatches to the static overload for this exact type, so the dialog is built by
			// BeginInit(BasicDialogCreateParam).
			return CommonWindow.CreateAsync(this);
		}
	}

	/// <summary>
	///   折りたたみ付きダイアログ。
	/// </summary>
	public class FramedTextDialogCreateParam : BasicDialogCreateParamBase
	{
		/// <summary>
		///   本文の折りたたみ内容。
		/// </summary>
		public string framedText = string.Empty;

		/// <summary>
		///   本文の折りたたみ内容を拡大する際の方法。<see cref="FramedTextExpandMode"/>
		/// </summary>
		public FramedTextExpandMode textExpandMode;

		/// <summary>
		///   本文の折りたたみ内容を拡大モードにしたときのフレームの最小高さ。
		/// </summary>
		public float minimumFramedTextHeight = 64f;

		/// <summary>
		///   折りたたみ内容のウィンドウフレームの種類。
		/// </summary>
		public WindowFrameType subFrameType;
	}

	/// <summary>
	///   ボタン垂直揃えダイアログ。
	/// </summary>
	public class VerticalAlignedButtonDialogCreateParam : BasicDialogCreateParamBase
	{
	}

	/// <summary>
	///   文字入力ダイアログ。
	/// </summary>
	public class TextInputDialogCreateParam : BasicDialogCreateParamBase
	{
		/// <summary>
		///   文字入力欄の補足文。
		/// </summary>
		public string additionalText = string.Empty;

		/// <summary>
		///   文字入力欄の初期文字列。
		/// </summary>
		public string initialText = string.Empty;

		/// <summary>
		///   文字入力欄の入力可能文字数。
		///   <see cref="fitMaxChars"/>がtrueだと、現在の実装上、maxCharsで指定された桁数によっては最大1字もげる。
		/// </summary>
		public int maxChars;

		/// <summary>
		///   文字入力欄のバグ解消措置によるmaxCharsの「文字もげ」を許容するか。
		/// </summary>
		public bool fitMaxChars;

		/// <summary>
		///   文字入力欄の単一行のみを許容するか。
		/// </summary>
		public bool multiLine;

		/// <summary>
		///   文字入力欄に許す最大行数。
		/// </summary>
		public int maxLine;

		/// <summary>
		///   文字入力欄で英数字のみを許容するか。
		/// </summary>
		public bool onlyAlphabetAndNumber;

		/// <summary>
		///   文字入力欄のソフトウェアキーボードの形態。
		/// </summary>
		public UISysFontInput.KeyboardType keyboardType;

		/// <summary>
		///   文字入力欄の横幅
		/// </summary>
		public float textBoxWidth = 520;

		/// <summary>
		///   文字入力欄の縦幅
		/// </summary>
		public float textBoxHeight = 32;

		/// <summary>
		///   文字入力欄の文字揃え
		/// </summary>
		public SysFont.Alignment textBoxCaptionAlign;
	}

	/// <summary>
	///   選択肢ダイアログ。
	/// </summary>
	public class DropDownSelectDialogCreateParam : BasicDialogCreateParamBase
	{
		/// <summary>
		///   選択肢
		/// </summary>
		public List<string> dropDownItems = new List<string>();
	}

	/// <summary>
	/// Navigation window: a sprite drawn beside the body text, with the buttons below.
	/// </summary>
	public class NavigatedDialogCreateParam : BasicDialogCreateParamBase
	{
		/// <summary>
		/// Hides CreateParamBase.minimumSize. The navigated BeginInit methods read this 550 by 200
		/// field through their typed parameter. A write through a CreateParamBase reference would
		/// land in the hidden 300 by 200 field instead.
		/// </summary>
		public Vector2 minimumSize = new Vector2(550, 200);

		/// <summary>
		/// Sprite that CreateNavigatedText looks up in the window's atlas and draws beside the
		/// text.
		/// </summary>
		public string spriteName = string.Empty;
	}

	public class NavigatorAndHelpButtonDialogCreateParam : NavigatedDialogCreateParam
	{
		/// <summary>
		/// Callback of the small help button. It defaults to a no-op, so the help button is still
		/// created and clickable when no callback is set.
		/// </summary>
		public Action<CommonWindow> onHelpWindowOpen = _ => { };
	}

	/// <summary>
	///   カスタムダイアログ。
	/// </summary>
	public class CustomDialogCreateParam : BasicDialogCreateParamBase
	{
		/// <summary>
		/// Called after the title and buttons are sized, with the window and its atlas. It must
		/// return a non-null object, which is renamed Custom and placed between the caution text
		/// and the buttons.
		/// </summary>
		public Func<CommonWindow, UIAtlas, GameObject> createCustomWidget;
	}

	#endregion

	/// <summary>
	/// Local position far above the view. A freshly parented window stays here while it is built
	/// over several frames, until MoveToCenter replaces it.
	/// </summary>
	private static readonly Vector3 AwayPosition = new Vector3(0f, 10000f, 0f);

	/// <summary>
	/// Name Unity gives the instance that InstantiateSeed clones from the CommonWindowSeed prefab.
	/// </summary>
	public static string ObjectName {
		get { return "CommonWindowSeed(Clone)"; }
	}

	/// <summary>
	///   インスタンスが持つ入力された文字列。
	///   <see cref="UISysFontInput"/>が存在する場合、<see cref="UISysFontInput.text"/>を返す。
	///   <see cref="UISysFontPopupList"/>が存在する場合、<see cref="UISysFontPopupList.selection"/>を返す。
	///   ただし、<paramref name="inputField"/>、<paramref name="dropDownForLabel"/>は共通ウィンドウの生成時に代入される。
	/// 　初期状態だと<see cref="string.Empty"/>。
	/// </summary>
	public string InputText {
		// Checks the text box first, then the drop-down. A window with neither returns an empty
		// string.
		get {
			var input = TextBox;
			if (input != null) {
				return input.text;
			}
			var dropDown = transform.FindChildAs<UISysFontPopupList>(dropDownStr);
			if (dropDown != null) {
				return dropDown.selection;
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// Backing cache for TextBox. CreateTextBox sets it directly; otherwise it is filled on the
	/// first lookup.
	/// </summary>
	private UISysFontInput inputField;

	public UISysFontInput TextBox {
		get {
			if (inputField == null) {
				inputField = transform.FindChildAs<UISysFontInput>(inputStr);
			}
			return inputField;
		}
	}

	/// <summary>
	/// Background objects of every button CreateButton makes, the help button included, in creation
	/// order. These objects carry the colliders and click listeners.
	/// </summary>
	private List<GameObject> _buttons = new List<GameObject>();

	public List<GameObject> Buttons {
		get {
			return _buttons;
		}
		private set {
			_buttons = value;
		}
	}

	/// <summary>
	/// Atlas assigned on the prefab. Every sprite name constant, the navigation sprite and the
	/// custom widget factory draw from it.
	/// </summary>
	[SerializeField] private UIAtlas atlas;

	public UIAtlas Atlas {
		get {
			return atlas;
		}
	}

	/// <summary>
	/// Time.time of the last accepted click, shared by the close button and all buttons. It starts
	/// at zero, so no click is accepted before 0.3 seconds of game time.
	/// </summary>
	private float lastButtonClickTime;

	/// <summary>
	/// Finds the camera that draws the NGUI layer and returns its Anchor child. Returns null when
	/// no such camera exists.
	/// </summary>
	public static GameObject FindGlobalUIAnchor() {
		var mainCameraObject = NGUITools.FindCameraForLayer(LayerMask.NameToLayer(uiStr));
		if (mainCameraObject == null) {
			return null;
		}
		return mainCameraObject.FindChildObject(anchorStr);
	}

	/// <summary>
	/// While the fader is blacked out or fading, returns the Anchor under the Fade-layer camera
	/// instead of the normal UI anchor.
	/// </summary>
	public static GameObject FindGlobalFaderAnchor() {
		if (!MainSystem.Instance.Fader.IsBlackedOut && !MainSystem.Instance.Fader.IsFading) {
			return FindGlobalUIAnchor();
		}

		var mainCameraObject = NGUITools.FindCameraForLayer(LayerMask.NameToLayer(fadeStr));
		if (mainCameraObject == null) {
			return null;
		}
		return mainCameraObject.FindChildObject(anchorStr);
	}

	/// <summary>
	///   共通ウィンドウの素材オブジェクトを生成します。
	/// </summary>
	/// <returns></returns>
	private static CommonWindow InstantiateSeed() {
		// Loads the seed prefab from Resources on each call and returns the CommonWindow component
		// of the new instance.
		return (Instantiate(Resources.Load(windowsSeedPath)) as GameObject).GetComponent<CommonWindow>();
	}

	/// <summary>
	///   共通ウィンドウを作成します。
	/// </summary>
	/// <param name="param">共通ウィンドウ作成パラメータ</param>
	/// <returns></returns>
	public static Task<CommonWindow> CreateAsync(BasicDialogCreateParam param) {
		// Every overload follows this pattern. The init coroutine runs as a task with ThrowOnError
		// chained on, then OpenDialogAsync runs with the same offsetZ, and Opened becomes true
		// only when that completes.
		var w = InstantiateSeed();

		return  new Task(w.BeginInit(param))
            .ThrowOnError()
            .ContinueWithTask(() => w.OpenDialogAsync(param.offsetZ)
			.OnComplete(_ =>  w.Opened = true));
	}
    
	public static Task<CommonWindow> CreateAsync(FailedInputCodeParam param) {
		var w = InstantiateSeed();

		return  new Task(w.BeginInit(param))
			.ThrowOnError()
			.ContinueWithTask(() => w.OpenDialogAsync(param.offsetZ)
			.OnComplete(_ =>  w.Opened = true));
	}
	
	/// <summary>
	///   共通ウィンドウを作成します。
	/// </summary>
	/// <param name="param">共通ウィンドウ作成パラメータ</param>
	/// <returns></returns>
	public static Task<CommonWindow> CreateAsync(NavigatedDialogCreateParam param) {
		// The navigation sound plays at once, before the seed is instantiated and before the
		// multi-frame build starts.
		SoundEffect.Play2dSound(PlaySeType.NavigationWindow);

		var w = InstantiateSeed();

		return new Task(w.BeginInit(param))
            .ThrowOnError()
            .ContinueWithTask(() => w.OpenDialogAsync(param.offsetZ)
			.OnComplete(_ => w.Opened = true));
	}

	/// <summary>
	///   共通ウィンドウを作成します。
	/// </summary>
	/// <param name="param">共通ウィンドウ作成パラメータ</param>
	/// <returns></returns>
	public static Task<CommonWindow> CreateAsync(NavigatorAndHelpButtonDialogCreateParam param) {
		SoundEffect.Play2dSound(PlaySeType.NavigationWindow);

		var w = InstantiateSeed();

		return  new Task(w.BeginInit(param))
            .ThrowOnError()
            .ContinueWithTask(() => w.OpenDialogAsync(param.offsetZ)
			.OnComplete(_ =>  w.Opened = true));
	}

	/// <summary>
	///   共通ウィンドウを作成します。
	/// </summary>
	/// <param name="param">共通ウィンドウ作成パラメータ</param>
	/// <returns></returns>
	public static Task<CommonWindow> CreateAsync(VerticalAlignedButtonDialogCreateParam param) {
		var w = InstantiateSeed();

		return new Task(w.BeginInit(param))
            .ThrowOnError()
            .ContinueWithTask(() => w.OpenDialogAsync(param.offsetZ)
			.OnComplete(_ => w.Opened = true));
	}

	/// <summary>
	///   共通ウィンドウを作成します。
	/// </summary>
	/// <param name="param">共通ウィンドウ作成パラメータ</param>
	/// <returns></returns>
	public static Task<CommonWindow> CreateAsync(FramedTextDialogCreateParam param) {
		var w = InstantiateSeed();

		return new Task(w.BeginInit(param))
            .ThrowOnError()
            .ContinueWithTask(() => w.OpenDialogAsync(param.offsetZ)
			.OnComplete(_ => w.Opened = true));
	}

	/// <summary>
	///   共通ウィンドウを作成します。
	/// </summary>
	/// <param name="param">共通ウィンドウ作成パラメータ</param>
	/// <returns></returns>
	public static Task<CommonWindow> CreateAsync(TextInputDialogCreateParam param) {
		var w = InstantiateSeed();

		return new Task(w.BeginInit(param))
            .ThrowOnError()
            .ContinueWithTask(() => w.OpenDialogAsync(param.offsetZ)
			.OnComplete(_ => w.Opened = true));
	}

	/// <summary>
	///   共通ウィンドウを作成します。
	/// </summary>
	/// <param name="param">共通ウィンドウ作成パラメータ</param>
	/// <returns></returns>
	public static Task<CommonWindow> CreateAsync(DropDownSelectDialogCreateParam param) {
		var w = InstantiateSeed();

		return new Task(w.BeginInit(param))
            .ThrowOnError()
            .ContinueWithTask(() => w.OpenDialogAsync(param.offsetZ)
			.OnComplete(_ => w.Opened = true));
	}

	/// <summary>
	///   共通ウィンドウを作成します。
	/// </summary>
	/// <param name="param">共通ウィンドウ作成パラメータ</param>
	/// <returns></returns>
	public static Task<CommonWindow> CreateAsync(CustomDialogCreateParam param) {
		var w = InstantiateSeed();

		return new Task(w.BeginInit(param))
            .ThrowOnError()
            .ContinueWithTask(() => w.OpenDialogAsync(param.offsetZ)
			.OnComplete(_ => w.Opened = true));
	}

	/// <summary>
	///   ウィンドウ種別の種類に対応した背景画像名を取得します。
	/// </summary>
	/// <param name="type"></param>
	/// <returns></returns>
	private static string GetSpriteNameByFrameType(WindowFrameType type) {
		// Alert and System map to their own sprites. InGame, None and any other value fall through
		// to the game-info sprite.
		switch (type) {
			case WindowFrameType.Alert:
				return spriteNameWarning;
			case WindowFrameType.System:
				return spriteNameSystem;
			case WindowFrameType.InGame:
			default:
				return spriteNameInfo;
		}
	}

	private IEnumerator BeginInit(BasicDialogCreateParam param) {
        // This class's own Awake does not call the base one, so the cached gameObject and
        // transform properties are filled here. Every later step uses them.
        this.ResetCache();
        // Attaches the window under parent and parks it at AwayPosition, so the half-built window
        // stays out of view during the waits below.
        InitObject(param.parent);
		CreateBgCollider(param.parent, param.offsetZ);
		CreateFrame(param);
		CreateButtons(param.buttons);
		CreateMainText(param.mainText, param.textColor, param.textAreaSizeMax, param.textAlign);
		CreateCautionText(param.cautionText, param.textAreaSizeMax);

		// Two frames pass before any size is read, so AdjustTitleSize reads TextWidthPixels only
		// after the labels created above have existed for those frames.
		yield return null;
		yield return null;

		AdjustTitleSize();
		AdjustButtonSizeHorizontal(param.buttonWidth);

		// One more frame after resizing, so RepositionComponents measures the buttons at their new
		// scale.
		yield return null;

		// The array order is the top-to-bottom order on screen. DropNull removes parts that were
		// never created, such as empty main or caution text.
		RepositionComponents(param.minimumSize,
			new[] {
				base.gameObject.FindChildObject(labelStr),
				base.gameObject.FindChildObject(cautionStr),
				base.gameObject.FindChildObject(buttonsStr)
			}.DropNull()
			.ToList()
		);
		// With exactly one button, hands its collider and the window background to Fill. This runs
		// after layout because it depends on the final background size.
		FillButtonColliderSize();
		// Runs after layout, so the blocking collider ends at local (0, 0, 1), one unit behind the
		// window's own widgets.
		ResetBgCollider();
		MoveToCenter(param.offsetZ);
    }

	private IEnumerator BeginInit(FailedInputCodeParam param) {
        this.ResetCache();
        InitObject(param.parent);
		CreateBgCollider(param.parent, param.offsetZ);
		CreateFrame(param);
		CreateButtons(param.buttons);
		// The header and code lines are created only when their strings are non-empty. They are
		// listed above the body in the layout array below.
		CreateText(param.headerText, headerStr, param.textColor ,param.textAreaSizeMax, SysFont.Alignment.Left, FontSize, FontStyle.Normal);
		CreateText(param.code, codeStr, param.textColor, param.textAreaSizeMax, param.textAlign, param.codeFontSize, FontStyle.Bold);
		CreateMainText(param.mainText, param.textColor, param.textAreaSizeMax, param.textAlign);
		CreateCautionText(param.cautionText, param.textAreaSizeMax);
		
		yield return null;
		yield return null;
		
		AdjustTitleSize();
		AdjustButtonSizeHorizontal(param.buttonWidth);

		yield return null;

		RepositionComponents(param.minimumSize,
			new[] {
				transform.FindChildObject(headerStr),
				transform.FindChildObject(codeStr),
				transform.FindChildObject(labelStr),
				transform.FindChildObject(cautionStr),
				transform.FindChildObject(buttonsStr)
			}.DropNull()
			.ToList()
		);
		ResetBgCollider();
		MoveToCenter(param.offsetZ);
	}
    
	private IEnumerator BeginInit(CustomDialogCreateParam param) {
        this.ResetCache();
        InitObject(param.parent);
		CreateBgCollider(param.parent, param.offsetZ);
		CreateFrame(param);
		CreateButtons(param.buttons);
		CreateMainText(param.mainText, param.textColor, param.textAreaSizeMax, param.textAlign);
		CreateCautionText(param.cautionText, param.textAreaSizeMax);

		yield return null;
		yield return null;

		AdjustTitleSize();
		AdjustButtonSizeHorizontal(param.buttonWidth);

		// Runs after title and button sizing and before the last wait, so the custom widget has a
		// frame before RepositionComponents measures it.
		var custom = param.createCustomWidget(this, atlas);
		custom.gameObject.name = customStr;

		yield return null;

		RepositionComponents(param.minimumSize,
			new[] {
				base.gameObject.FindChildObject(labelStr),
				base.gameObject.FindChildObject(cautionStr),
				custom,
				base.gameObject.FindChildObject(buttonsStr)
				}
			.DropNull()
			.ToList()
		);
		ResetBgCollider();
		MoveToCenter(param.offsetZ);
    }

	private IEnumerator BeginInit(NavigatedDialogCreateParam param) {
        this.ResetCache();
        InitObject(param.parent);
		CreateBgCollider(param.parent, param.offsetZ);
		CreateFrame(param);
		CreateButtons(param.buttons);
		CreateNavigatedText(param);

		yield return null;
		yield return null;

		AdjustTitleSize();
		AdjustButtonSizeHorizontal(param.buttonWidth);

		yield return null;

		RepositionComponents(param.minimumSize,
			new[] {
				base.gameObject.FindChildObject(navTextStr),
				base.gameObject.FindChildObject(buttonsStr)
			}.DropNull()
			.ToList()
		);
		// Must follow RepositionComponents, since it reads the final background size to pin the
		// image to the window's bottom-left corner.
		AdjustNavigatedWidgetSize();
		FillNavigatedButtonColliderSize(false);
		ResetBgCollider();
		MoveToCenter(param.offsetZ);
    }

	private IEnumerator BeginInit(NavigatorAndHelpButtonDialogCreateParam param) {
        this.ResetCache();
        InitObject(param.parent);
		CreateBgCollider(param.parent, param.offsetZ);
		CreateFrame(param);
		CreateButtons(param.buttons);
		// The help button is a direct child of the window, not of Buttons. Horizontal sizing and
		// the layout array therefore skip it, but it still enters the Buttons list.
		CreateButton(gameObject, helpButtonsStr, new ButtonCreateParam { onButtonClicked = param.onHelpWindowOpen }, comIconHelpStr);
		CreateNavigatedText(param);

		yield return null;
		yield return null;

		AdjustTitleSize();
		AdjustButtonSizeHorizontal(param.buttonWidth);

		yield return null;

		RepositionComponents(param.minimumSize,
			new[] {
				base.gameObject.FindChildObject(navTextStr),
				base.gameObject.FindChildObject(buttonsStr)
			}.DropNull()
			.ToList()
		);
		AdjustNavigatedWidgetSize();
		// Passing true skips the collider fill, so a single button keeps its own collider
		// alongside the help button.
		FillNavigatedButtonColliderSize(true);
		var helpButton = this.gameObject.FindChildObject(helpButtonsStr);
		// Halved after layout, so its size never entered the layout measurement.
		helpButton.transform.localScale /= 2f;
		var bg = transform.FindChildAs<Transform>(backGroundStr);
		// Offsets the help button toward the bottom-right by half the background size minus fixed
		// insets. With a 550 by 200 background the offset is (215, -60, -1).
		helpButton.transform.localPosition += new Vector3(bg.transform.localScale.x / 2 - 60, -(bg.transform.localScale.y / 2) + 40, -1);
		ResetBgCollider();
		MoveToCenter(param.offsetZ);
    }

	private IEnumerator BeginInit(TextInputDialogCreateParam param) {
        this.ResetCache();
        InitObject(param.parent);
		CreateBgCollider(param.parent, param.offsetZ);
		CreateFrame(param);
		CreateButtons(param.buttons);
		CreateMainText(param.mainText, param.textColor, param.textAreaSizeMax, param.textAlign);
		CreateCautionText(param.cautionText, param.textAreaSizeMax);
		// The text box is created before the sub text, and the layout array lists the sub text
		// after Input, so it appears below the box.
		CreateTextBox(param.initialText, param.maxChars, param.fitMaxChars, param.onlyAlphabetAndNumber, param.keyboardType, param.textBoxWidth, param.textBoxHeight, param.multiLine, param.textBoxCaptionAlign, param.maxLine);
		CreateSubText(param.additionalText);

		yield return null;
		yield return null;

		AdjustTitleSize();
		AdjustButtonSizeHorizontal(param.buttonWidth);

		yield return null;

		RepositionComponents(param.minimumSize,
			new[] {
				base.gameObject.FindChildObject(labelStr),
				base.gameObject.FindChildObject(cautionStr),
				base.gameObject.FindChildObject(inputStr),
				base.gameObject.FindChildObject(subLabelStr),
				base.gameObject.FindChildObject(buttonsStr)
			}.DropNull()
			.ToList()
		);
		// Runs after layout. It widens the background to fit the text box and only then adds the
		// box collider, so the collider is built at the final box size.
		AdjustTextBoxSize(param);
		ResetBgCollider();
		MoveToCenter(param.offsetZ);
    }

	private IEnumerator BeginInit(DropDownSelectDialogCreateParam param) {
        this.ResetCache();
        InitObject(param.parent);
		CreateBgCollider(param.parent, param.offsetZ);
		CreateFrame(param);
		CreateButtons(param.buttons);
		CreateMainText(param.mainText, param.textColor, param.textAreaSizeMax, param.textAlign);
		CreateCautionText(param.cautionText, param.textAreaSizeMax);
		CreateDropDown(param.dropDownItems);

		yield return null;
		yield return null;

		AdjustTitleSize();
		AdjustButtonSizeHorizontal(param.buttonWidth);

		yield return null;

		RepositionComponents(param.minimumSize,
			new[] {
				base.gameObject.FindChildObject(labelStr),
				base.gameObject.FindChildObject(cautionStr),
				base.gameObject.FindChildObject(dropDownStr),
				base.gameObject.FindChildObject(buttonsStr)
			}.DropNull()
			.ToList()
		);
		// Runs after layout, so the drop-down width follows the final background width.
		AdjustDropDownBoxSize();
		ResetBgCollider();
		MoveToCenter(param.offsetZ);
    }

	private IEnumerator BeginInit(VerticalAlignedButtonDialogCreateParam param) {
        this.ResetCache();
        InitObject(param.parent);
		CreateBgCollider(param.parent, param.offsetZ);
		CreateFrame(param);
		CreateButtons(param.buttons);
		CreateMainText(param.mainText, param.textColor, param.textAreaSizeMax, param.textAlign);
		CreateCautionText(param.cautionText, param.textAreaSizeMax);

		yield return null;
		yield return null;

		AdjustTitleSize();
		// This variant stacks the buttons in a column instead of a row, still using buttonWidth
		// for every button.
		AdjustButtonSizeVertical(param.buttonWidth);

		yield return null;

		RepositionComponents(param.minimumSize,
			new[] {
				base.gameObject.FindChildObject(labelStr),
				base.gameObject.FindChildObject(cautionStr),
				base.gameObject.FindChildObject(buttonsStr)
			}.DropNull()
			.ToList()
		);
		ResetBgCollider();
		MoveToCenter(param.offsetZ);
    }

	private IEnumerator BeginInit(FramedTextDialogCreateParam param) {
        this.ResetCache();
        InitObject(param.parent);
		CreateBgCollider(param.parent, param.offsetZ);
		CreateFrame(param);
		CreateButtons(param.buttons);
		CreateMainText(param.mainText, param.textColor, param.textAreaSizeMax, param.textAlign);
		CreateCautionText(param.cautionText, param.textAreaSizeMax);
		CreateFramedText(param);

		yield return null;
		yield return null;

		AdjustTitleSize();
		AdjustButtonSizeHorizontal(param.buttonWidth);
		// Reads the label's measured text size, so it must come after the two frame waits.
		AdjustFramedTextSize();

		yield return null;

		RepositionComponents(param.minimumSize,
			new[] {
				transform.FindChildObject(labelStr),
				transform.FindChildObject(cautionStr),
				transform.FindChildObject(framedLabelStr),
				transform.FindChildObject(buttonsStr)
			}.DropNull()
			.ToList()
		);
		ResetBgCollider();
		MoveToCenter(param.offsetZ);
    }

	/// <summary>
	///   折りたたみ内容表示の最大行数に従います。
	/// </summary>
	private void AdjustFramedTextSize()
    {
        var panelTrans = transform.FindChildObject(framedLabelStr);
        var background = panelTrans.FindChildObject(backGroundStr);
        var panel = panelTrans.FindChildAs<UIPanel>(panelStr);
        var label = panel.FindChildAs<UISysFontLabel>(labelStr);

        // AlphaClip is set for every mode except ExpandFit. In that case the frame grows 32 beyond
        // its starting height and is clipped 32 inside; otherwise the frame wraps the whole text.
        // Example: text 300 by 200 with minimumFramedTextHeight 64 gives a 332 by 96 frame clipped
        // to 300 by 64, or a 332 by 232 frame with ExpandFit.
        if (panel.clipping == UIDrawCall.Clipping.AlphaClip)
        {
            background.transform.localScale = new Vector3(
                Mathf.Max(label.TextWidthPixels + 32, 64),
                Mathf.Max(background.transform.localScale.y + 32, 64),
                1);
            panel.clipRange = new Vector4(
                0,
                0,
                background.transform.localScale.x - 32,
                background.transform.localScale.y - 32);
        }
        else
        {
            background.transform.localScale = new Vector3(
                Mathf.Max(label.TextWidthPixels + 32, 64),
                Mathf.Max(label.TextHeightPixels + 32, 64),
                1);
        }
    }

	/// <summary>
	///   折りたたみ内容を作成します。
	/// </summary>
	/// <param name="param"></param>
	private void CreateFramedText(FramedTextDialogCreateParam param) {
		var framedLabel = NGUITools.AddChild(gameObject);
		framedLabel.name = framedLabelStr;
		// The sub-frame starts 64 wide and minimumFramedTextHeight tall. AdjustFramedTextSize
		// later takes the width from the text and, when clipping, the height from this start
		// value.
		var framedLabelBackground = NGUITools.AddSprite(framedLabel, atlas, GetSpriteNameByFrameType(param.subFrameType));
		framedLabelBackground.gameObject.name = backGroundStr;
		framedLabelBackground.transform.localScale = new Vector3(64, param.minimumFramedTextHeight, 0f);
		
		// None keeps the fallback info sprite but makes it fully transparent.
		if (param.subFrameType == WindowFrameType.None) {
			framedLabelBackground.color = Color.clear;
		}

		var panel = NGUITools.AddChild<UIPanel>(framedLabel);
		var draggablePanel = panel.gameObject.AddComponent<UIDraggablePanel>();
		draggablePanel.gameObject.name = panelStr;

		if (param.textExpandMode != FramedTextExpandMode.ExpandFit) {
			draggablePanel.GetComponent<UIPanel>().clipping = UIDrawCall.Clipping.AlphaClip;
		}

		// Dragging is limited to the vertical axis through scale Vector3.up, and disabled when the
		// text fits inside the clip area.
		draggablePanel.disableDragIfFits = true;
		draggablePanel.scale = Vector3.up;

		var framedUiLabel = NGUITools.AddWidget<UISysFontLabel>(draggablePanel.gameObject);
		framedUiLabel.Text = param.framedText;
		framedUiLabel.FontSize = FontSize;
		framedUiLabel.transform.localPosition = -Vector3.forward;
		framedUiLabel.gameObject.name = labelStr;
		// The collider and UIDragPanelContents let a drag that starts on the text move the
		// scrollable panel.
		NGUITools.AddWidgetCollider(framedUiLabel.gameObject);
		framedUiLabel.gameObject.AddComponent<UIDragPanelContents>();
    }

	/// <summary>
	///   ウィンドウ要素一式を画面中央付近に移動させます。
	/// </summary>
	/// <param name="offsetZ">ウィンドウ要素を移動させる際のZ座標。</param>
	private void MoveToCenter(float offsetZ) {
		// Replaces AwayPosition, centring the window on its parent with offsetZ as depth. Because
		// it is the last step, the window appears only fully laid out.
		transform.localPosition = new Vector3(0f, 0f, offsetZ);
    }

	/// <summary>
	///   ウィンドウの背景となる当たり判定を作成します。
	/// </summary>
	private void CreateBgCollider(GameObject goParent, float offsetZ)
    {
        var goChild = NGUITools.AddChild(gameObject);
        goChild.name = bgColliderStr;
        // A 9999-unit box collider on the window catches touches all around it. It is first placed
        // at the parent's world position, pushed along z by offsetZ times its own world z scale.
        goChild.transform.localScale = new Vector3(9999, 9999, 1);
        goChild.transform.position = new Vector3(goParent.transform.position.x, goParent.transform.position.y, goParent.transform.position.z + goChild.transform.lossyScale.z * offsetZ);
        goChild.AddComponent<BoxCollider>();
        goChild.AddComponent<KeepScale>();
    }

	/// <summary>
	///   ウィンドウの背景となる当たり判定のローカル座標をリセットします。
	/// </summary>
	private void ResetBgCollider()
    {
        var bgCollider = this.gameObject.FindChildObject(bgColliderStr);
        // Local (0, 0, 1) puts the collider one unit behind the window content, following the
        // window when MoveToCenter runs.
        bgCollider.transform.localPosition = Vector3.forward;
    }

	/// <summary>
	///   ウィンドウ構成部品の要素の座標を、タイトルやウィンドウサイズその他に基づいて適切に調整します。
	/// </summary>
	/// <param name="minSize"></param>
	/// <param name="parts"></param>
	private void RepositionComponents(Vector2 minSize, List<GameObject> parts)
    {
        // The header is the title's background sprite. Its parent, the Title object, is what gets
        // moved.
        var header = transform.FindChildAs<UISprite>(titleStr, backGroundStr);
        var closeButton = transform.FindChildAs<UISprite>(closeButtonsStr);

        // Top band reserved above the parts. It is the close button height plus 8 when a close
        // button exists; otherwise the title height minus 8, but only when buttons exist;
        // otherwise zero. Then 16 is added.
        float headerbaseLine = (closeButton != null) ? (closeButton.transform.localScale.y + 8) :
                               (header != null)      ? ((_buttons.Count > 0) ? header.transform.localScale.y - 8 : 0) : 0;
        headerbaseLine += 16;   // 余白

        var bounds = parts.Select(a => NGUIMath.CalculateRelativeWidgetBounds(transform, a.transform)).ToList();
        // Width is the largest of the title width plus 120, the widest part plus 32, and 64.
        float maxwidth = new[] { // ウィンドウサイズより大きい要素で補正値を求める
                            (header != null) ? header.transform.localScale.x + 120 : 0,
                            bounds.Any() ? bounds.Max(b => b.size.x + 32) : 0,
                            64
                         }.Max();
        // Each part contributes its height plus 16, with a floor of 64, and the top band is added
        // on top.
        float maxheight = Mathf.Max(bounds.Any() ? bounds.Sum(b => b.size.y + 16) : 0, 64) + headerbaseLine;
        // Spare height of minSize is split into parts.Count + 1 equal gaps. Example: a 208 by 40
        // title with buttons and no close button gives a band of 48. A 400 by 60 body plus 288 by
        // 48 buttons gives maxheight 188, so with minSize.y 200 the gap is 4 and the canvas is 200
        // high.
        float ymargin = (minSize.y < maxheight) ? 0 : (minSize.y - maxheight) / (parts.Count + 1);   // 行ごと要素間の垂直マージン
        float canvasHeight = Mathf.Max(minSize.y, maxheight);
        float bandLine = headerbaseLine + ymargin;
        // Each part's bounds centre is set below a running line. In the example the body gets y =
        // 100 - 52 - 30 = 18, the line moves to 132, and the buttons get y = 100 - 132 - 24 = -56.
        foreach (var gb in parts.Zip(bounds)) {
            gb.Item1.transform.localPosition = new Vector3(0, canvasHeight / 2 - bandLine - gb.Item2.extents.y, gb.Item1.transform.localPosition.z);
            bandLine += gb.Item2.size.y + 16 + ymargin;
        }

        if (header != null)
        {
            // The title sits 8 below the top edge; the close button takes the top-right corner,
            // inset by 8.
            header.transform.parent.localPosition = new Vector3(0, canvasHeight / 2 - 8, 0);
        }
        if (closeButton != null)
        {
            closeButton.transform.localPosition = new Vector3(Mathf.Max(maxwidth, minSize.x) / 2 - 8, canvasHeight / 2 - 8, 0);
        }

        {
            var backGround = transform.FindChildAs<UISprite>(backGroundStr);
            // Background width is the larger of maxwidth (432 in the example) and minSize.x;
            // height is the canvas height.
            backGround.transform.localScale = new Vector3(Mathf.Max(maxwidth, minSize.x), canvasHeight, 1);
        }
    }

	private void InitObject(GameObject goParent) {
		// Takes the parent's layer so the window is drawn by the camera that draws the parent.
		gameObject.layer = goParent.layer;
		transform.parent = goParent.transform;
		transform.localPosition = AwayPosition;
		transform.localScale = Vector3.one;
		transform.localRotation = Quaternion.identity;
	}

	/// <summary>
	///   ウィンドウの背景、タイトル、閉じるボタンといったフレーム部分を作成します。
	/// </summary>
	private void CreateFrame(CreateParamBase param) {
		// The window root becomes a UIPanel, which draws the widgets added below it.
		gameObject.AddComponent<UIPanel>();

		var background = NGUITools.AddSprite(gameObject, atlas, GetSpriteNameByFrameType(param.frameType));
		background.gameObject.name = backGroundStr;

		// A null title skips the title band; an empty string still creates it.
		if (param.title != null) {
			var header = NGUITools.AddChild(gameObject);
			header.name = titleStr;

			var titleBackground = NGUITools.AddSprite(header, atlas, spriteNameTitle);
			titleBackground.gameObject.name = backGroundStr;

			var titleLabel = NGUITools.AddWidget<UISysFontLabel>(header);
			titleLabel.Text = param.title;
			titleLabel.FontSize = FontSize;
			titleLabel.IsBold = true;
			titleLabel.transform.localPosition = -Vector3.forward;
			titleLabel.color = param.textColor;
			titleLabel.gameObject.name = labelStr;
		}

		// The close button exists only when its callback is set, and RepositionComponents uses its
		// presence to choose the top band.
		if (param.onCloseButtonClicked != null) {
			var closeButton = NGUITools.AddSprite(gameObject, atlas, comButtonCloseStr);
			closeButton.gameObject.name = closeButtonsStr;
			closeButton.pivot = UIWidget.Pivot.TopRight;
			closeButton.MakePixelPerfect();
			NGUITools.AddWidgetCollider(closeButton.gameObject);
			var onPressMontage = param.onCloseButtonClicked;
			UIClickListener.Get(closeButton.gameObject).onClick = _ => {
				// Accepts the click only if more than 0.3 s have passed since the last accepted
				// click on this window. For example, a click accepted at 5.0 means one at 5.2 is
				// ignored and one at 5.31 is accepted. The stamp updates after the callback
				// returns.
				if (lastButtonClickTime + doubleClickAvoidTimeSpan < Time.time) {
					onPressMontage(this);
					lastButtonClickTime = Time.time;
				}
			};
		}
	}

	/// <summary>
	/// Builds one button as a root holding a background sprite and a label. The background carries
	/// the collider, click handling and optional sound, and is appended to Buttons.
	/// </summary>
	private void CreateButton(GameObject parent, string buttonName, ButtonCreateParam p, string spriteName)
	{
		var btn = NGUITools.AddChild(parent);
		btn.name = buttonName;

		var buttonBackground = NGUITools.AddSprite(btn, atlas, spriteName);
		buttonBackground.gameObject.name = backGroundStr;

		var buttonLabel = NGUITools.AddWidget<UISysFontLabel>(btn);
		buttonLabel.Text = p.text;
		buttonLabel.FontSize = FontSize;
		buttonLabel.transform.localPosition = -Vector3.forward;
		buttonLabel.gameObject.name = labelStr;

		// The collider and listener go on the background sprite, not on the button root, which is
		// why Buttons stores the background object.
		NGUITools.AddWidgetCollider(buttonBackground.gameObject);

		var btnComponent = buttonBackground.gameObject.AddComponent<UILabelButton>();
		btnComponent.label = buttonLabel.gameObject;

        // A disabled button is grayed and its collider switched off, so it receives no clicks.
        if (p.disabled) {
            buttonBackground.gameObject.GetComponent<UISlicedSprite>().color = Color.gray;
            buttonLabel.color = Color.gray;
            buttonBackground.gameObject.GetComponent<BoxCollider>().enabled = !p.disabled;
        }

		// With None, no sound component is added.
		if (p.seType != ButtonSoundSeKind.None)
		{
			var buttonSound = buttonBackground.gameObject.AddComponent<UIButtonSoundSeReader>();
			buttonSound.SeKind = p.seType;
		}

		var onClickMontage = p.onButtonClicked;
		UIClickListener.Get(buttonBackground.gameObject).onClick = _ => {
			if (lastButtonClickTime + doubleClickAvoidTimeSpan < Time.time) {
				onClickMontage(this);
				lastButtonClickTime = Time.time;
			}
		};

        Buttons.Add(buttonBackground.gameObject);
	}

	private void CreateButtons(List<ButtonCreateParam> buttons) {
		// No buttons means no Buttons container. The sizing, fill and layout steps all treat its
		// absence as having nothing to arrange.
		if (!buttons.Any()) {
			return;
		}
		var btparent = NGUITools.AddChild(gameObject);
		btparent.name = buttonsStr;

		// Names are Button0, Button1 and so on. The sizing methods sort by these strings, so
		// Button10 sorts before Button2 once there are more than ten.
		buttons.IndexedForEach((p, i) => CreateButton(btparent, "Button" + i, p, comButtonNormalStr));
	}

	private void CreateTextBox(string init, int maxChars, bool fitMaxChars, bool onlyAlphabetAndNumber, UISysFontInput.KeyboardType keyboardType, float textBoxWidth, float textBoxHeight, bool multiLine, SysFont.Alignment textBoxCaptionAlign, int maxLine) {
		// Caption alignment picks matching pivots: Left gives Left and TopLeft, Right gives Right
		// and TopRight, anything else gives Center and Top.
		UIWidget.Pivot movePivot = UIWidget.Pivot.Center;
		UIWidget.Pivot moveLabelPivot = UIWidget.Pivot.Top;
		if (textBoxCaptionAlign == SysFont.Alignment.Left)
		{
			movePivot = UIWidget.Pivot.Left;
			moveLabelPivot = UIWidget.Pivot.TopLeft;
		}
		else if (textBoxCaptionAlign == SysFont.Alignment.Right)
		{
			movePivot = UIWidget.Pivot.Right;
			moveLabelPivot = UIWidget.Pivot.TopRight;
		}

		var inputFieldComponent = NGUITools.AddChild<UISysFontInput>(gameObject);
		inputField = inputFieldComponent;
		inputFieldComponent.gameObject.name = inputStr;
		inputFieldComponent.maxChars = maxChars;
		inputFieldComponent.type = keyboardType;
		inputFieldComponent.maxLines = maxLine;
		// Returns '\0' in place of a refused character. The length bound is maxChars minus 1 with
		// fitMaxChars, or plus 1 without. For example, maxChars 10 with fitMaxChars refuses a
		// character once the text passed in is longer than 9.
		inputFieldComponent.validator = (text, next) =>	{
			int convertedMaxChars = maxChars;
			convertedMaxChars = fitMaxChars ? convertedMaxChars - validateMaxChars : maxChars + validateMaxChars;
			if (text.Length > convertedMaxChars) {
				return '\0';
			}

			if (onlyAlphabetAndNumber) {
				// Each typed character is matched on its own against ASCII letters and digits; an
				// empty match means refusal.
				if (Regex.Match(next.ToString(), @"^[a-zA-Z0-9]+$").Value == string.Empty) { // 入力された文字が半角英数字かチェック
					return '\0';
				}
			}

			return next;
		};

		var inputBackground = NGUITools.AddSprite(inputFieldComponent.gameObject, atlas, comTxtBoxStr);
		inputBackground.gameObject.name = backGroundStr;
		inputBackground.pivot = movePivot;
		inputBackground.transform.localScale = new Vector3(textBoxWidth, textBoxHeight, 1f);

		var inputUiLabel = NGUITools.AddWidget<UISysFontLabel>(inputFieldComponent.gameObject);
		inputUiLabel.Text = init;
		inputUiLabel.gameObject.name = labelStr;
		inputUiLabel.IsMultiLine = multiLine;
		// Multi-line text wraps at the box width minus 4. A single line gets a 1024-pixel limit
		// and is cut to the box later by ClippingWidthPixels.
		inputUiLabel.MaxHeightPixels = (int)textBoxHeight;
		if (multiLine)
		{
			inputUiLabel.MaxWidthPixels = (int)textBoxWidth - 4;
		}
		else
		{
			inputUiLabel.MaxWidthPixels = 1024;
		}
		inputUiLabel.FontSize = FontSize;
		inputUiLabel.Alignment = textBoxCaptionAlign;
		inputUiLabel.pivot = moveLabelPivot;
		// The label starts 4 in from the left and 4 below the top of the box, one unit in front of
		// it.
		inputUiLabel.transform.localPosition = new Vector3(4f, textBoxHeight / 2 - 4, -1f);
		inputUiLabel.color = Color.black;

		inputFieldComponent.activeColor = Color.black;
		inputFieldComponent.label = inputUiLabel;
		inputFieldComponent.text = init;
	}

	/// <summary>
	///   文字入力欄の横幅を、引数の<paramref name="param"/>に依存して適切に調整します。
	/// </summary>
	/// <param name="param"></param>
	private void AdjustTextBoxSize(TextInputDialogCreateParam param)
	{
		// BackGround children exist at several levels. These lookups take the window's own
		// background and the text box's background under Input.
		var backGround = transform.FindChildAs<Transform>(backGroundStr);
		var field = transform.FindChildAs<Transform>(inputStr);
		var fieldBg = field.FindChildAs<Transform>(backGroundStr);
		var fieldLabel = field.FindChildAs<UISysFontLabel>(labelStr);

		// Example: textBoxWidth 520 with minimumSize.x 300 makes the window 552 wide.
		backGround.localScale = new Vector3(Mathf.Max(param.textBoxWidth + 32, param.minimumSize.x), backGround.localScale.y, backGround.localScale.z);
		fieldBg.localScale = new Vector3(param.textBoxWidth, param.textBoxHeight, 1f);

		var pos = 0.0f;

		// With a Left or Right pivot the box is shifted by half its width, -260 or +260 for a
		// 520-wide box, so it stays centred either way.
		if (param.textBoxCaptionAlign == SysFont.Alignment.Left)
		{
			pos = -fieldBg.localScale.x / 2;
		}
		else if (param.textBoxCaptionAlign == SysFont.Alignment.Right)
		{
			pos = fieldBg.localScale.x / 2;
		}

		field.localPosition = new Vector3(pos, field.localPosition.y, field.localPosition.z);

		// Text is clipped 8 inside the box, 512 pixels for a 520-wide box.
		fieldLabel.ClippingWidthPixels = (int)(fieldBg.localScale.x - 8);
		NGUITools.AddWidgetCollider(field.gameObject);
	}

	/// <summary>
	///   ドロップダウンリストを作成します。
	/// </summary>
	/// <param name="items"></param>
	private void CreateDropDown(List<string> items) {
		var popupList = NGUITools.AddChild<UISysFontPopupList>(gameObject);
		popupList.gameObject.name = dropDownStr;
		popupList.atlas = atlas;
		popupList.backgroundSprite = comTxtBoxStr;
		popupList.highlightSprite = comTxtBoxStr;
		popupList.items = items;
		popupList.textColor = Color.black;

		var popupLabel = NGUITools.AddWidget<UISysFontLabel>(popupList.gameObject);
		popupList.textLabel = popupLabel;
		popupLabel.FontSize = FontSize;
		popupLabel.color = Color.black;
		popupLabel.gameObject.name = labelStr;
		popupLabel.transform.localPosition = -Vector3.forward;

		var dropdownBackground = NGUITools.AddSprite(popupList.gameObject, atlas, comTxtBoxStr);
		dropdownBackground.gameObject.name = backGroundStr;
	}

	/// <summary>
	///   ドロップダウンリストの横幅を、適切に調整します。
	/// </summary>
	private void AdjustDropDownBoxSize()
	{
		// Looks up the drop-down's BackGround child and sizes it to the window background width
		// minus 32 (400 for 432) by 32. The collider goes on the drop-down object itself.
		var dropDown = transform.FindChildAs<Transform>(dropDownStr, backGroundStr);
		var backGround = transform.FindChildAs<Transform>(backGroundStr);

		dropDown.localScale = new Vector3(backGround.localScale.x - 32, 32, 1f);
		NGUITools.AddWidgetCollider(dropDown.parent.gameObject);
	}

	/// <summary>
	///   本文を作成します。
	/// </summary>
	/// <param name="text"></param>
	/// <param name="color"></param>
	/// <param name="textAreaSizeMax"></param>
	/// <param name="textAlign"></param>
	private void CreateMainText(string text, Color color, Vector2 textAreaSizeMax, SysFont.Alignment textAlign = SysFont.Alignment.Left) {
		CreateText(text, labelStr, color, textAreaSizeMax, textAlign, FontSize);
	}

	/// <summary>
	///   注釈文を作成します。
	/// </summary>
	/// <param name="text"></param>
	/// <param name="textAreaSize"></param>
	private void CreateCautionText(string text, Vector2 textAreaSize) {
		// Caution text is always red and uses CreateText's default left alignment and font size.
		CreateText(text, cautionStr, Color.red, textAreaSize);
	}

	/// <summary>
	///   本文とタイトル以外のテキストを作る。
	/// </summary>
	/// <param name="text"></param>
	/// <param name="name"></param>
	/// <param name="color"></param>
	/// <param name="textAreaSize"></param>
	/// <param name="textAlign"></param>
	/// <param name="size"></param>
	/// <param name="style"></param>
	private void CreateText(string text, string name, Color color, Vector2 textAreaSize, SysFont.Alignment textAlign = SysFont.Alignment.Left, int size = FontSize, FontStyle style = FontStyle.Normal) {
		// Null or empty text creates no child, so the later name lookup finds nothing and the part
		// drops out of the layout.
		if (string.IsNullOrEmpty(text)) {
			return;
		}

		var label = NGUITools.AddWidget<UISysFontLabel>(gameObject);
		label.Text = text;
		label.FontSize = size;
		label.transform.localPosition = -Vector3.forward;
		label.gameObject.name = name;
		label.color = color;
		label.IsBold = style == FontStyle.Bold;
		// The wrap and height limits come from textAreaSizeMax, 448 by 530 unless overridden.
		label.MaxWidthPixels = (int)textAreaSize.x;
		label.MaxHeightPixels = (int)textAreaSize.y;
		label.Alignment = textAlign;
	}

	private void CreateNavigatedText(NavigatedDialogCreateParam param) {
		// Null main text shows as empty. Unlike CreateText, the label is created either way, so
		// the NavText part always exists.
		string text = param.mainText ?? string.Empty;
		var navText = NGUITools.AddChild(gameObject);
		navText.name = navTextStr;

		var navImage = NGUITools.AddSprite(navText, atlas, param.spriteName);
		navImage.gameObject.name = imageStr;
		// The image hangs from its top-right corner at the origin, and the label starts at x equal
		// to the image width with a top-left pivot.
		navImage.pivot = UIWidget.Pivot.TopRight;

		var navUiLabel = NGUITools.AddWidget<UISysFontLabel>(navText);
		navUiLabel.Text = text;
		navUiLabel.FontSize = FontSize;
		navUiLabel.pivot = UIWidget.Pivot.TopLeft;
		navUiLabel.transform.localPosition = new Vector3(navImage.transform.localScale.x, 0f, -1f);
		navUiLabel.gameObject.name = labelStr;
		navUiLabel.MaxWidthPixels = 480;
		navUiLabel.MaxHeightPixels = 454;
	}

	/// <summary>
	///   ナビゲーションウィンドウの各部品サイズを、適切に調整します。
	/// </summary>
	private void AdjustNavigatedWidgetSize() {
		var navText = transform.FindChildAs<Transform>(navTextStr);
		var navImage = navText.FindChildAs<Transform>(imageStr);
		var navBounds = NGUIMath.CalculateRelativeWidgetBounds(navText);
		// Moves the container horizontally by the image width minus half its bounds width, and up
		// by half its bounds height.
		navText.localPosition = new Vector3(navText.localPosition.x - navBounds.extents.x + navImage.localScale.x, navText.localPosition.y + navBounds.extents.y, navText.localPosition.z);

		var background = transform.FindChildAs<Transform>(backGroundStr);
		var imageNGUISprite = navImage.GetComponent<UISprite>();
		imageNGUISprite.pivot = UIWidget.Pivot.BottomLeft;
		// The image is doubled and repinned by its bottom-left corner at the background's
		// bottom-left. Subtracting the container position below turns that window-space point into
		// the container's local space.
		navImage.localScale *= 2;
		navImage.localPosition = new Vector3(-background.localScale.x / 2, -background.localScale.y / 2, navImage.localPosition.z);
		// 余白修正。
		navImage.localPosition -= navText.localPosition;

		var navLabel = navText.FindChildAs<Transform>(labelStr);
		// Label x simplifies to image width minus half the background width plus half the label's
		// scale plus 12.
		navLabel.localPosition = new Vector3(navImage.localScale.x / 2 - background.localScale.x / 2 + navImage.localScale.x / 2 + navLabel.localScale.x / 2 + 12, 0f, -1f);
	}

	/// <summary>
	///   ボタンコライダーの大きさを、<see cref="RepositionComponents(Vector2, List)"/>で行った調整値に基づいて補てんします。
	/// </summary>
	private void FillButtonColliderSize() {
		var buttons = transform.FindChildAs<Transform>(buttonsStr);

		if (buttons == null) {
			return;
		}

		// Fill runs only when the container holds exactly one button. With several buttons, each
		// collider keeps the size set during button sizing.
		if (buttons.childCount != 1) {
			return;
		}

		var backGround = transform.FindChildAs<Transform>(backGroundStr);

		foreach (Transform button in buttons) {
			var collider = button.GetComponentInChildren<BoxCollider>();
			collider.Fill(backGround);
		}
	}

	/// <summary>
	///   ナビゲーションウィンドウにおいて、ボタンコライダーの大きさを、<see cref="RepositionComponents(Vector2, List)"/>
	///   で行った調整値に基づいて補てんします。
	/// </summary>
	private void FillNavigatedButtonColliderSize(bool isHelpWindow) {
		var buttons = transform.FindChildAs<Transform>(buttonsStr);

		// Same as FillButtonColliderSize, but also skipped when isHelpWindow is true, as the
		// help-button dialog passes.
		if (buttons == null || buttons.childCount != 1 || isHelpWindow) {
			return;
		}

		var backGround = transform.FindChildAs<Transform>(backGroundStr);

		foreach (Transform button in buttons) {
			var collider = button.GetComponentInChildren<BoxCollider>();
			collider.Fill(backGround);
		}
	}

	/// <summary>
	///   副文を作る。
	/// </summary>
	/// <param name="text"></param>
	private void CreateSubText(string text) {
		if (string.IsNullOrEmpty(text)) {
			return;
		}

		// Unlike CreateText, it sets no width or height limit, colour or alignment.
		var label = NGUITools.AddWidget<UISysFontLabel>(gameObject);
		label.Text = text;
		label.FontSize = FontSize;
		label.transform.localPosition = -Vector3.forward;
		label.gameObject.name = subLabelStr;
	}

	/// <summary>
	///   タイトル帯の大きさを、適切に調整します。
	/// </summary>
	private void AdjustTitleSize() {
		var title = transform.FindChildObject(titleStr);
		if (title != null) {
			var titleBackground = title.FindChildAs<UISprite>(backGroundStr);
			var titleLabel = title.FindChildAs<UISysFontLabel>(labelStr);

			// The title band is 40 high and at least 208 wide, otherwise the label width plus 64:
			// 100 pixels of text gives 208, and 200 pixels gives 264.
			titleBackground.transform.localScale = new Vector3(Mathf.Max(208, titleLabel.TextWidthPixels + 64), 40, 1.0f);

			titleBackground.depth = 1;
		}
	}

	/// <summary>
	///   ボタンを横並びした時のボタンフレームやボタンコライダーの大きさを適切に調整します。
	/// </summary>
	/// <param name="buttonWidth"></param>
	private void AdjustButtonSizeHorizontal(int buttonWidth) {
		var buttonParentObject = transform.FindChildObject(buttonsStr);
		if (buttonParentObject == null) {
			return;
		}

		// Sorting by name puts Button0 leftmost.
		var buttonObjects = buttonParentObject.transform.Cast<Transform>().Select(t => t.gameObject).OrderBy(o => o.name).ToList();

		if (!buttonObjects.Any()) {
			return;
		}

		var wid = buttonWidth;
		// Total row width with 32-unit gaps. For example, three 128-wide buttons give 448 and x
		// positions -160, 0 and 160, computed in integers.
		var fullw = wid * buttonObjects.Count() + 32 * (buttonObjects.Count() - 1);

		buttonObjects.Select(o => o)
			.IndexedForEach(
				(b, i) => {
					var bg = b.FindChildAs<UISprite>(backGroundStr);

					// Each background becomes wid by 48 and is drawn with depth 1. Its collider is
					// then set to 1 by 1.75 in local units.
					bg.transform.localScale = new Vector3(wid, 48, 1);
					bg.depth = 1;
					((BoxCollider)bg.GetComponent<Collider>()).size = new Vector3(1, 1.75f, 1);
					b.transform.localPosition = new Vector3((i * (wid + 32)) + wid / 2 - fullw / 2, 0, 0);
				});
	}

	/// <summary>
	///   ボタンを縦並びした時のボタンフレームやボタンコライダーの大きさを適切に調整します。
	/// </summary>
	/// <param name="buttonWidth"></param>
	private void AdjustButtonSizeVertical(int buttonWidth) {
		var buttonParentObject = transform.FindChildObject(buttonsStr);
		if (buttonParentObject == null) {
			return;
		}

		var objecgs = buttonParentObject.transform.Cast<Transform>().Select(t => t.gameObject).OrderBy(o => o.name).ToList();
		if (!objecgs.Any()) {
			return;
		}

		var wid = buttonWidth;
		// Total column height with FontSize-sized gaps. Two buttons give 120, placing them at y 36
		// and -36.
		var fullh = 48 * objecgs.Count() + FontSize * (objecgs.Count() - 1);

		objecgs.Select(o => o).IndexedForEach((b, i) => {
			var bg = b.FindChildAs<Transform>(backGroundStr);
			bg.localScale = new Vector3(wid, 48, 1);
			b.transform.localPosition = new Vector3(0, (-i * (48 + FontSize)) - FontSize + fullh / 2, 0);
		});
	}

	/// <summary>
	/// Set by the CreateAsync tasks only after OpenDialogAsync completes, so it stays false
	/// throughout the multi-frame build.
	/// </summary>
	public bool Opened { get; private set; }

	/// <summary>
	/// Hides FastCacheBehaviour.Awake, so the cached gameObject and transform stay unset until
	/// BeginInit calls ResetCache.
	/// </summary>
	private void Awake() {
		if (!Application.isPlaying) {
			DestroyImmediate(gameObject);
		}
	}
}
