/*
 * Shows a dialog with two buttons on top of BasicDialogBase. Setup writes each button's label,
 * adds its click handler and then passes the title and body to the base Setup. AdjustButton sizes
 * each button from its label width, then spreads the two buttons apart so they span the group
 * width returned by GetButtonWidth. The static Create helpers build yes/no dialogs whose handlers
 * run the optional action and then close the dialog.
 */
using UnityEngine;
using SolteRex;

public class Basic2ButtonDialog : BasicDialogBase
{
	#region Fields
    
    /// <summary>
    /// Prefabのパス
    /// </summary>
    private const string PrefabPath = "Prefab/Basic2ButtonDialog";

    /// <summary>
    /// ボタン
    /// </summary>
    [SerializeField]
    private UIImageLabelButton LeftButton;

    /// <summary>
    /// The right-hand button, paired with LeftButton.
    /// </summary>
    [SerializeField]
    private UIImageLabelButton RightButton;
    
    #endregion

	#region Method

	/// <summary>
	/// 作成
	/// </summary>
    public void Setup(
        string titleText,
        string mainText,
        ButtonParamater leftButton,
        ButtonParamater rightButton,
        SysFont.Alignment align = SysFont.Alignment.H_Center)
    {
        // Handlers are added with +=, so calling Setup twice on one dialog adds a second handler
        // to each button.
        LeftButton.label.Text = leftButton.Text;
        UIClickListener.Get(LeftButton.gameObject).onClick += leftButton.ButtonCallBack;

        RightButton.label.Text = rightButton.Text;
        UIClickListener.Get(RightButton.gameObject).onClick += rightButton.ButtonCallBack;

        Setup(titleText, mainText, align);
    }
    
    /// <summary>
	/// インスタンスを作成
	/// </summary>
	/// <param name="offsetZ">カメラ平面との距離</param>
	public static Basic2ButtonDialog Instantiate(float offsetZ)
    {
        // Loads the two-button prefab at the given distance from the camera plane.
        return BasicDialogBase.Instantiate<Basic2ButtonDialog>(PrefabPath, offsetZ);
    }

    /// <summary>
    /// ボタンのサイズをそろえる
    /// </summary>
    private void AdjustButtonSize(UIImageLabelButton button, float width)
	{
        // The height is fixed at 48, and the collider and the visual get the same size so the tap
        // area matches what is drawn.
        Vector3 ButtonSize = new Vector3(width, 48f, 1f);
        button.GetComponent<BoxCollider>().size = ButtonSize;
        button.target.transform.localScale = ButtonSize;

        // Places the button row near the bottom edge, e.g. a WindowHeight of 200 gives y = -98.
        button.gameObject.transform.parent.localPosition = new Vector3(0, -WindowHeight / 2 + 2);
    }

    /// <summary>
    /// ボタンのサイズ調節を行う
    /// </summary>
    protected override void AdjustButton()
    {
        // Each width is at least 128, e.g. a label width of 40 gives max(96, 128) = 128 and a
        // label width of 100 gives 156.
        float concleteLeftButtonWidth = GetButtonConcleteWidth(LeftButton);
        AdjustButtonSize(LeftButton, concleteLeftButtonWidth);

        float concleteRightButtonWidth = GetButtonConcleteWidth(RightButton);
        AdjustButtonSize(RightButton, concleteRightButtonWidth);

        // Overwrites the y of 2 set by AdjustButtonSize for the left button's parent with 6 above
        // the bottom edge.
        LeftButton.gameObject.transform.parent.localPosition = new Vector3(0, -WindowHeight / 2 + 6);

        float buttonGroupWidth = GetButtonWidth();
        // Offsets are added to the current positions. With both widths at 128, the group is 312,
        // so each button moves 92 from the center and 56 is left between them.
        LeftButton.gameObject.transform.localPosition += Vector3.left * (buttonGroupWidth / 2 - concleteLeftButtonWidth / 2);
        RightButton.gameObject.transform.localPosition += Vector3.right * (buttonGroupWidth / 2 - concleteRightButtonWidth / 2);
    }
    
    protected override float GetButtonWidth()
    {
        float leftButtonWidth = GetButtonConcleteWidth(LeftButton);
        float rightButtonWidth = GetButtonConcleteWidth(RightButton);

        // 間隔と左右のマージンを足す
        return leftButtonWidth + rightButtonWidth + 56f;
    }

    /// <summary>
    /// ボタンの実際クリック可能な幅を取得する
    /// </summary>
    private float GetButtonConcleteWidth(UIImageLabelButton button)
	{
        // The label's x scale serves as its width.
        float d = button.label.transform.localScale.x;
        // ラベルの幅から実際クリック可能なサイズを計算
        return Mathf.Max(d + 56f, 128f);
    }
	
	/// <summary>
	/// 選択肢が「はい」「いいえ」のダイアログを作成
	/// </summary>
	/// <param name="offsetZ">カメラ平面との距離</param>
	/// <param name="onConfirm">「はい」の場合の処理、呼ばないならnull</param>
	/// <param name="onClose">「いいえ」、またはタップされずに閉じた場合の処理、呼ばないならnull</param>
	public static Basic2ButtonDialog CreateSimpleYesNoDialog(
		string title,
		string mainText,
		float offsetZ,
		System.Action onConfirm = null,
		System.Action onClose = null)
	{
		// Calls this class's static Instantiate, not the Unity object method.
		var dialog = Instantiate(offsetZ);
		dialog.Setup(
			title,
			mainText,
			new ButtonParamater()
			{
				Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1,0,0)),
				ButtonCallBack = go =>
				{
					// The action is optional, but the dialog closes either way after it runs.
					if (onConfirm != null)
					{
						onConfirm();
					}
					dialog.Close();
				}
			},
			new ButtonParamater()
			{
				Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1,0,1)),
				ButtonCallBack = go =>
				{
					if (onClose != null)
					{
						onClose();
					}
					dialog.Close();
				}
			}
		);
		return dialog;
	}

    /// <summary>
    /// 選択肢が「はい」「いいえ」のダイアログを作成
    /// </summary>
    /// <param name="offsetZ">カメラ平面との距離</param>
    /// <param name="yesText">はいボタンの文言</param>
    /// <param name="noText">いいえボタンの文言</param>
    /// <param name="onConfirm">「はい」の場合の処理、呼ばないならnull</param>
    /// <param name="onClose">「いいえ」、またはタップされずに閉じた場合の処理、呼ばないならnull</param>
    public static Basic2ButtonDialog CreateYesNoDialog(
        string title,
        string mainText,
        float offsetZ,
        string yesText,
        string noText,
        System.Action onConfirm = null,
        System.Action onClose = null)
    {
        var dialog = Instantiate(offsetZ);
        // Same as CreateSimpleYesNoDialog except that the caller gives the button texts and the
        // body is left-aligned.
        dialog.Setup(
            title,
            mainText,
            new ButtonParamater()
            {
                Text = yesText,
                ButtonCallBack = go =>
                {
                    if (onConfirm != null)
                    {
                        onConfirm();
                    }
                    dialog.Close();
                }
            },
            new ButtonParamater()
            {
                Text = noText,
                ButtonCallBack = go =>
                {
                    if (onClose != null)
                    {
                        onClose();
                    }
                    dialog.Close();
                }
            },
            SysFont.Alignment.H_Left
        );
        return dialog;
    }

    /// <summary>
    /// ボタンの情報をまとめた構造体
    /// </summary>
    public struct ButtonParamater
    {
        /// <summary>
        /// The label written to the button.
        /// </summary>
        public string Text;
        /// <summary>
        /// Added to the button's click handlers by Setup.
        /// </summary>
        public UIClickListener.VoidDelegate ButtonCallBack;
	}
    #endregion
}
