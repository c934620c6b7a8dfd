/*
 * Groups the gold and VL point detach views with the payment selection view. Both execute views
 * report back through OnExecuteEvent, which pushes the shared darken stack, and SetCurrentSocket
 * hands the same socket to both views.
 */
using UnityEngine;

using SolteRex;

/// <summary>
/// 宝玉を売却/分離するUIをまとめたプレハブ
/// </summary>
public class DetachGemWindow : MonoBehaviour
{
    [SerializeField]
    private UseGoldView useGoldView;     // ゴールドを使用して宝玉を分離するView

    [SerializeField]
    private UseVCView useVCView;         // VLポイントを使用して宝玉を分離するView

    [SerializeField]
    private SelectMethodOfPaymentView selectView;     // VLポイント/GOLDを選択するView

    public DarkenStack Darken
    {
        get
        {
            return darken;
        }
        set
        {
            // The setter forwards the stack to the selection view, so both push and pop the same
            // instance.
            darken = value;
            selectView.Darken = value;
        }
    }
    private DarkenStack darken;

    private void Start()
    {
        useGoldView.onExecute += OnExecuteEvent;
        useVCView.onExecute += OnExecuteEvent;
    }

    private void OnExecuteEvent()
    {
        Darken?.Push();
    }


    public void SetCurrentSocket(GemSocket socket)
    {
        useGoldView.CurrentSocket = socket;
        useVCView.CurrentSocket = socket;
    }
}
