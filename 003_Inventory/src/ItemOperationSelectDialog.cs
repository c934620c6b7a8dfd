/*
 * Shows a choice between synthesis and evo fusion, plus a close button that also answers Android
 * back. Each handler first runs the dialog's closing coroutine, and only when it completes
 * destroys the dialog and, for an operation, has MainScene open the matching window.
 */
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class ItemOperationSelectDialog : MonoBehaviour
{
    [SerializeField]
    private UIButton synthesisButton;
    [SerializeField]
    private UIButton evoFusionButton;
    [SerializeField]
    private UIButton closeButton;

    private void Awake()
    {
        UIClickListener.Get(synthesisButton.gameObject).onClick += go => OnClickSynthesisButton();
        UIClickListener.Get(evoFusionButton.gameObject).onClick += go => OnClickEvoFusionButton();
        UIMixedEventListener.Get(closeButton.gameObject).SetClickOrAndroidback(OnClickCloseButton);
    }

    private void OnClickSynthesisButton()
    {
        StartCoroutine(this.CloseDialogAsync().OnComplete(_ => {
            // Unity defers Destroy to the end of the frame, so the window-opening call below still
            // runs.
            Destroy(gameObject);
            MainScene.Instance.OpenSynthesisWindow();
        }));
    }

    private void OnClickEvoFusionButton()
    {
        StartCoroutine(this.CloseDialogAsync().OnComplete(_ => {
            Destroy(gameObject);
            MainScene.Instance.OpenEvoFusionWindow();
        }));
    }

    private void OnClickCloseButton(GameObject go)
    {
        StartCoroutine(this.CloseDialogAsync().OnComplete(_ => {
            Destroy(gameObject);
        }));
    }
}
