/*
 * Shows experience bars before and after a synthesis. The dialog opens alongside Setup, and the
 * close button or Android back plays the close animation and then destroys it.
 */
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public class SynthesisResultDialog : MonoBehaviour
{
    [SerializeField] private UISlider m_BeforeExpProgressBar;
    [SerializeField] private UISlider m_AfterExpProgressBar;
    [SerializeField] private GameObject m_CloseButton;

    public Task<SynthesisResultDialog> InstantiateShowAsync(GameObject parent, float beforeValue,  float afterValue)
    {
        var dialog = this.InstantiateAsChildOf(parent);
        return Task.WhenAllTask(
            dialog.OpenDialogAsync(-10f),
            Task.Empty()
            .OnComplete(_ => {
                dialog.Setup(beforeValue, afterValue);
            })
        )
        .Select(() => dialog);
    }

    /// <summary>
    /// Passes both values straight to the sliders' sliderValue without clamping them here.
    /// </summary>
    private void Setup(float beforeValue, float afterValue)
    {
        m_BeforeExpProgressBar.sliderValue = beforeValue;
        m_AfterExpProgressBar.sliderValue = afterValue;
    }

    private void Awake()
    {
        UIMixedEventListener.Get(m_CloseButton.gameObject).SetClickOrAndroidback(_ =>
        {
            StartCoroutine(
                this.CloseDialogAsync()
                .OnComplete(__ => {
                    Destroy(this.gameObject);
                })
            );
        });

    }
}
