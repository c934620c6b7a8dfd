/*
 * Connects the gold and VC payment views for detaching a gem. Both views get the socket from
 * SetCurrentSocket, an execute on either one pushes the shared darken, and cancel in the payment
 * selector hides this dialog.
 */
using SolteRex;
using UnityEngine;

namespace Inventory
{
    public class GemDetachConfirmDialog : MonoBehaviour
    {
        [SerializeField]
        private UseGoldView useGoldView;

        [SerializeField]
        private UseVCView useVCView;

        [SerializeField]
        private SelectMethodOfPaymentView selectView;

        DarkenStack darken;

        void Start()
        {
            useGoldView.onExecute += OnExecuteEvent;
            useVCView.onExecute += OnExecuteEvent;

            darken = MainScene.Instance.Darken;

            // The selector shares this darken stack, so its pushes and pops act on the same
            // darken.
            selectView.Darken = darken;

            selectView.OnClickCancel += () =>
            {
                this.gameObject.SetActive(false);
            };
        }

        void OnExecuteEvent()
        {
            darken.Push();
        }

        public void SetCurrentSocket(GemSocket socket)
        {
            useGoldView.CurrentSocket = socket;
            useVCView.CurrentSocket = socket;
        }
    }
}
