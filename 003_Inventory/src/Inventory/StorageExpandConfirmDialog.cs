/*
 * Runs a confirmation dialog for raising storage capacity. SetUp fills the description with the
 * capacity step, wires the buttons and asks the server for the expansion cost, keeping the screen
 * dimmed until RecvInquireCostToExpandResult passes that cost to Display. Display shows either the
 * confirm view or the VL point purchase view. Executing sends the expand request, and a successful
 * reply switches to the success view and reports the new capacity through
 * OnRecvSuccessExpandCapacity. Each server request pushes the darken stack, and the handler for
 * its reply pops the stack and unsubscribes itself.
 */
using SolteRex;
using System;
using UnityEngine;

namespace Inventory
{
    public class StorageExpandConfirmDialog : MonoBehaviour
    {
        [SerializeField]
        private UIImageLabelButton cancelButton;

        [SerializeField]
        private UIImageLabelButton executeButton;

        [SerializeField]
        private UIImageLabelButton buyVLPointExecuteButton;

        [SerializeField]
        private UIImageLabelButton confirmButton;

        [SerializeField]
        private UISysFontLabel vlPointMessage;

        [SerializeField]
        private UISysFontLabel capacityExpanableTimes;

        [SerializeField]
        private UISysFontLabel description;

        [SerializeField]
        private UISysFontLabel successExpandMessage;

        [SerializeField]
        private GameObject expandConfirmView;

        [SerializeField]
        private GameObject buyVLPointView;

        [SerializeField]
        private GameObject successExpandView;

        [SerializeField]
        private ChargeVLPointController chargeVLPointViewPrefab;

        /// <summary>
        /// Taken from MainScene in SetUp. It is pushed once per server request and popped by the
        /// handler for that reply.
        /// </summary>
        private DarkenStack darken;

        /// <summary>
        /// Static, so every dialog instance shares it. SetUp reloads it from the common parameters
        /// each time, and it is the value formatted into the description.
        /// </summary>
        static uint ExpandStorageCapacityStep;

        /// <summary>
        /// Kept from SetUp until the cost reply arrives, because RecvInquireCostToExpandResult has
        /// no other source for it.
        /// </summary>
        private uint expandbleTimes;

        /// <summary>
        /// Invoked with the new capacity after a successful expansion. If no listener is set, the
        /// success view is not shown either.
        /// </summary>
        public Action<uint> OnRecvSuccessExpandCapacity;

        public void SetUp(uint expandbleTimes, bool isEntry)
        {
            darken = MainScene.Instance.Darken;
            this.expandbleTimes = expandbleTimes;

            ExpandStorageCapacityStep = (uint)CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.EXPAND_STORAGE_CAPACITY_STEP);
            MessageDataId sysMessageId;
            // isEntry picks which of two system messages forms the description. Both take the step
            // size as their format argument.
            if(!isEntry)
            {
                sysMessageId = new MessageDataId(9, 0, 1);
            }
            else
            {
                sysMessageId = new MessageDataId(9, 0, 100);
            }
            description.Text = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, sysMessageId), ExpandStorageCapacityStep);

            UIClickListener.Get(executeButton.gameObject).onClick += OnExecute;

            // Cancel and the success view's confirm button both just destroy the dialog.
            UIClickListener.Get(cancelButton.gameObject).onClick += (_) =>
            {
                GameObject.Destroy(gameObject);
            };

            UIClickListener.Get(confirmButton.gameObject).onClick += (_) =>
            {
                GameObject.Destroy(gameObject);
            };

            UIClickListener.Get(buyVLPointExecuteButton.gameObject).onClick += OnBuyVLPointRequest;

            CGmClCli.Instance.sendGmsvInquireCostToExpandStorageRequest(new GmsvInquireCostToExpandStorageRequest());
            CGmClCli.Instance.OnRecvGmsvInquireCostToExpandStorageResult += RecvInquireCostToExpandResult;
            // Matched by the Pop in RecvInquireCostToExpandResult.
            darken.Push();
        }

        private void RecvInquireCostToExpandResult(GmsvInquireCostToExpandStorageResult param)
        {
            MainScene.Instance.Darken.Pop();
            // Removing the handler here makes it run for one reply only.
            CGmClCli.Instance.OnRecvGmsvInquireCostToExpandStorageResult -= RecvInquireCostToExpandResult;

            Display(expandbleTimes, param.usablePoint, param.requirePoint);
        }

        public void Display(uint expandableTimes, VLPoint usablePoint, VLPoint requirePoint)
        {
            // Example: requirePoint 50 and usablePoint 30 give false, so only the purchase view
            // shows. Equal amounts count as payable.
            bool enablePayment = usablePoint >= requirePoint;
            buyVLPointView.gameObject.SetActive(!enablePayment);
            expandConfirmView.gameObject.SetActive(enablePayment);
            cancelButton.gameObject.SetActive(true);
            successExpandView.gameObject.SetActive(false);

            // The point and remaining-times texts are filled only when the confirm view is shown.
            if (enablePayment)
            {
                MessageDataSheet sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
                vlPointMessage.Text = string.Format(sheet.GetString(new MessageDataId(1, 0, 200)), requirePoint, usablePoint);
                capacityExpanableTimes.Text = string.Format(sheet.GetString(new MessageDataId(9, 0, 101)), expandableTimes);
            }
        }

        private void OnExecute(GameObject go)
        {
            CGmClCli.Instance.sendGmsvExpandStorageCapacityRequest(new GmsvExpandStorageCapacityRequest());
            // The handler removes itself when the reply arrives, so each click adds one
            // subscription for one reply.
            CGmClCli.Instance.OnRecvGmsvExpandStorageCapacityResult += OnRecvGmsvExpandStorageCapacityResult;
            darken.Push();
        }

        private void OnBuyVLPointRequest(GameObject go)
        {

            var chargeVLPopupWindow = chargeVLPointViewPrefab.InstantiateAsChildOf(this.gameObject);
            // When the charge popup closes, the VL point balance is requested again and this
            // dialog is destroyed, which also destroys the popup because it is a child object.
            chargeVLPopupWindow.OnClose += () =>
            {
                CGmClCli.Instance.sendGmsvReferenceVLPointRequest(null);
                GameObject.Destroy(gameObject);
            };

            this.StartCoroutine(chargeVLPopupWindow.OpenWindowAsync(-100f));
        }

        private void OnRecvGmsvExpandStorageCapacityResult(GmsvExpandStorageCapacityResult param)
        {
            // A non-success state, or a missing listener, leaves the current view in place. The
            // darken is popped and the handler removed in either case.
            if (OnRecvSuccessExpandCapacity != null && param.state == ExpandStorageCapacityState.Success)
            {
                DisplaySuccessDialog(param.capacity);
                OnRecvSuccessExpandCapacity(param.capacity);
            }

            CGmClCli.Instance.OnRecvGmsvExpandStorageCapacityResult -= OnRecvGmsvExpandStorageCapacityResult;
            darken.Pop();
        }

        private void DisplaySuccessDialog(uint expandedCapacity)
        {
            // Cancel is hidden as well, so the confirm button on the success view is the only way
            // to close the dialog.
            buyVLPointView.gameObject.SetActive(false);
            expandConfirmView.gameObject.SetActive(false);
            cancelButton.gameObject.SetActive(false);
            successExpandView.gameObject.SetActive(true);

            successExpandMessage.Text = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(9, 0, 103)), expandedCapacity);
        }
    }
}
