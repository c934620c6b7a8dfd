/*
 * Base for NGUI dialogs: Setup fills the title and body labels, hiding the title widgets when the
 * title is empty, then starts a coroutine that sizes the window from the label scales and a width
 * from the subclass. GetButtonWidth is read first, and AdjustButton runs once WindowWidth and
 * WindowHeight are set. Instantiate loads a prefab under the UI camera's anchor and returns its
 * subclass component.
 */
using UnityEngine;
using System.Collections;

public abstract class BasicDialogBase : MonoBehaviour {
	private const string uiStr = "NGUI";
	private const string anchorStr = "Anchor";

	[SerializeField] private UISprite BackgroundSprite;
	[SerializeField] private UISprite TitleSprite;
	[SerializeField] private UISysFontLabel TitleText;
	[SerializeField] private UISysFontLabel MainText;
	[SerializeField] private BoxCollider InputBlocker;

	protected float WindowHeight;
	protected float WindowWidth;

	protected abstract void AdjustButton();
	protected abstract float GetButtonWidth();

	private bool doShowTitleMessage = true;

	private static readonly Vector3 AwayPosition = Vector3.up * 100000f;


	protected void Setup(string titleText, string mainText, SysFont.Alignment align) {
		doShowTitleMessage = !string.IsNullOrEmpty(titleText);
		if (doShowTitleMessage) {
			TitleText.Text = titleText;
		}
		else {
			TitleText.gameObject.SetActive(false);
			TitleSprite.gameObject.SetActive(false);
		}

		MainText.Alignment = align;
		MainText.Text = mainText;

		StartCoroutine(DoAdjustWidgetPosition());
	}

	private IEnumerator DoAdjustWidgetPosition() {
		var windowTransform = transform;
		var inputBlockerTransform = InputBlocker.gameObject.transform;
		// The window is shifted out of view while the labels are measured, and the blocker gets
		// the opposite shift; both are undone at the end.
		windowTransform.localPosition += AwayPosition;
		inputBlockerTransform.localPosition -= AwayPosition;
		yield return null; //ローカルポジションを変更したので、スプライトの大きさを得るために1フレーム待つ
		var titleTextWidth = doShowTitleMessage ? TitleText.transform.localScale.x : 0;
		var mainTextScale = MainText.transform.localScale;
		var mainTextWidth = mainTextScale.x;
		var mainTextHeight = mainTextScale.y;
		var buttonWidth = GetButtonWidth();
		//ウィンドウの大きさを調整
		//0. タイトル、テキスト、ボタンの長さを取得してウィンドウの大きさを計算
		var windowWidthRespectsToTitle = titleTextWidth + 96;
		var windowWidthRespectsToMain = mainTextWidth + 136;
		var windowWidthRespectsToButton = buttonWidth + 112;
		// Example: title 200, main 300 and button 250 give 296, 436 and 362, so the width is 436.
		WindowWidth = Mathf.Max(windowWidthRespectsToTitle, windowWidthRespectsToMain, windowWidthRespectsToButton, 424);
		// Example: a body height of 40 gives 268, so the 280 minimum applies.
		WindowHeight = Mathf.Max((mainTextHeight + 108 + 120), 280);
		//1. ボタンを調整
		AdjustButton();
		//2. ウィンドウのスプライトのサイズを調整
		BackgroundSprite.transform.localScale = new Vector3(WindowWidth, WindowHeight, 1);
		if (doShowTitleMessage) {
			TitleSprite.transform.localScale = new Vector3(WindowWidth - 48, 52, 1);
		}
		//3. ウィンドウの位置を調整
		BackgroundSprite.gameObject.transform.parent.localPosition = new Vector3(-WindowWidth / 2, WindowHeight / 2);
		// Waits one more frame before moving the window and blocker back.
		yield return null;
		windowTransform.localPosition -= AwayPosition;
		inputBlockerTransform.localPosition += AwayPosition;
	}

	public void Close() {
		Destroy(gameObject);
	}


	protected static ConcleteDialog Instantiate<ConcleteDialog>(string prefabPath, float offsetZ) where ConcleteDialog: BasicDialogBase {
		var prefab = Resources.Load(prefabPath) as GameObject;
		var parent = FindGlobalUIAnchor(); 
		var instance = prefab.InstantiateAsChildOf(parent);
		// A positive offsetZ moves the dialog toward negative local z.
		instance.gameObject.transform.localPosition += Vector3.back * offsetZ;
		return instance.GetComponent<ConcleteDialog>();
	}

	public static GameObject FindGlobalUIAnchor() {
		var camera = NGUITools.FindCameraForLayer(LayerMask.NameToLayer(uiStr));
		if (camera == null)
			return null;
		return camera.FindChildObject (anchorStr);
	}
}
