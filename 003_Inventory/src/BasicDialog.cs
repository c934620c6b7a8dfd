/*
 * Shows a dialog with one button on top of BasicDialogBase. Setup labels the button, adds the
 * click handler and passes the title and body to the base Setup. AdjustButton sizes the button
 * from its label width and places it near the bottom of the window.
 */
using UnityEngine;
using SolteRex;

public class BasicDialog : BasicDialogBase {
    #region Field

    /// <summary>
    /// Prefabのパス
    /// </summary>
    private const string PrefabPath = "Prefab/BasicDialog";

    /// <summary>
    /// ボタン
    /// </summary>
    [SerializeField]
    private UIImageLabelButton Button;

    #endregion

    #region Method

    /// <summary>
    /// 作成
    /// </summary>
    public void Setup(                   
        string titleText,
        string mainText,
        string buttonText,
        UIClickListener.VoidDelegate buttonCallBack,
        SysFont.Alignment align = SysFont.Alignment.H_Center)
    {
        Button.label.Text = buttonText;
        // Handlers are added with +=, so calling Setup again adds another handler.
        UIClickListener.Get(Button.gameObject).onClick += buttonCallBack;

        Setup(titleText, mainText, align);
    }

    /// <summary>
    /// インスタンスを作成
    /// </summary>
    /// <param name="offsetZ">カメラ平面との距離</param>
    public static BasicDialog Instantiate(float offsetZ)
    {
        return BasicDialogBase.Instantiate<BasicDialog>(PrefabPath, offsetZ);
    }

    protected override void AdjustButton()
    {
        // The collider and the visual share one size, with a height fixed at 48 and a width from
        // GetButtonWidth.
        Vector3 witdh = new Vector3(GetButtonWidth(), 48, 1);
        Button.GetComponent<BoxCollider>().size = witdh;
        Button.target.transform.localScale = witdh;

        // Sits 2 above the bottom edge, e.g. a WindowHeight of 160 gives y = -78.
        Button.gameObject.transform.parent.localPosition = new Vector3(0, -WindowHeight / 2 + 2);
    }

    protected override float GetButtonWidth()
    {
        float d = Button.label.transform.localScale.x;
        // The label width plus 56 of padding, at least 128; e.g. 100 gives 156.
        return Mathf.Max(d + 56f, 128f);
    }
    #endregion
}
