/*
 * Lists one label per purchase resume result and closes itself on confirm. Setup builds the rows
 * and records in _isError whether any result was not Success. The confirm handler reads that flag
 * to show a failure notice before closing.
 */
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

public class PurchaseResumeResultWindow : MonoBehaviour
{
    /// <summary>
    /// Rows are named item0, item1 and so on in result order.
    /// </summary>
    const string itemNameFormatStr = "item{0}";

    [SerializeField]
    private GameObject _confirmButton;

    [SerializeField]
    private UITable _resumeList;

    /// <summary>
    /// Set by Setup when any result fails and never cleared; read by the confirm handler.
    /// </summary>
    private bool _isError;

    private void Awake()
    {
        UIClickListener.Get(_confirmButton).onClick += OnClickConfirmButton;
    }

    public void Setup(ChargeVLPointMediator.ProvisionResultInfo[] results)
    {
        var i = 0;
        results.ForEach(x =>
            {
                if (x.result != ChargeVLPointMediator.ProvisionResult.Success)
                {
                    _isError = true;
                }
                // The post-increment numbers rows from zero; each row is a new child of the table.
                var newObject = new GameObject(string.Format(itemNameFormatStr, i++)).InstantiateAsChildOf(_resumeList.gameObject);
                var message = newObject.AddComponent<UISysFontLabel>();
                message.FontSize = 24;
                // With no gratis points only the paid amount is shown; otherwise both are
                // formatted, e.g. varyPoint 100 and gratisVaryPoint 20 use the second template.
                if (x.gratisVaryPoint.Value == 0)
                {
                    message.Text = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(133, 0, 22)), x.varyPoint.Value);
                }
                else
                {
                    message.Text = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(133, 0, 32)), x.varyPoint.Value, x.gratisVaryPoint.Value);
                }
                message.pivot = UIWidget.Pivot.Left;
                // Refreshes the label before sizing it to its pixel dimensions, so the size
                // matches the new text.
                message.OnUpdate();
                message.MakePixelPerfect();
            }
        );
        // Lays the table out once after all rows are added.
        _resumeList.Reposition();
    }

    private void OnClickConfirmButton(GameObject _)
    {
        if (_isError)
        {
            CommonWindow.BasicDialogCreateParam param = new CommonWindow.BasicDialogCreateParam(){
                minimumSize = new Vector2(560.0f, 268.0f),
                textAreaSizeMax = new Vector2(560.0f, 268.0f),
                parent = transform.parent.gameObject,
                offsetZ = -50,
                mainText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(133, 0, 27)),
                buttons = new List<CommonWindow.ButtonCreateParam>(){
                    new CommonWindow.ButtonCreateParam(){
                        text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 0, 10)),
                        onButtonClicked = w => {
                            w.CloseDestroyDialogBackground();
                            Destroy(gameObject);
                        }
                    }
                }
            };
            CommonWindow.CreateAsync(param).Start(new CoroutineRunner(this));
            // Returns so the window stays until the notice is dismissed.
            return;
        }
        Destroy(gameObject);
    }
}
