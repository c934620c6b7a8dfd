/*
 * Confirms paying money to detach a gem from a socket. UpdateGolds works out the fee and the
 * balance that would remain, and records whether the player is short. The execute button then
 * either sends the detach request and raises onExecute, or shows a failure dialog. Both buttons
 * close this view and bring back the payment selection view. CurrentSocket must be set before
 * UpdateGolds, and UpdateGolds must run before execute, because shortOfMoney starts false.
 */
using System;
using SolteRex;
using UnityEngine;

namespace Inventory
{
	public class UseGoldView : MonoBehaviour
	{
		[SerializeField] private UIImageLabelButton cancelButton;
		[SerializeField] private UIImageLabelButton executeButton;

		[SerializeField] private SelectMethodOfPaymentView selectView;
		[SerializeField] private UISysFontLabel useMoney;
		[SerializeField] private UISysFontLabel afterMoney;

		public GemSocket CurrentSocket { get; set; }
		public Action onExecute;
		private bool shortOfMoney;

		private void Start()
		{
			UIClickListener.Get(executeButton.gameObject).onClick += OnExecute;
			UIClickListener.Get(cancelButton.gameObject).onClick += OnClickCancel;
		}

		private void OnExecute(GameObject go)
		{
			// With no socket the click does nothing and the view stays open.
			if (CurrentSocket == null)
			{
				return;
			}

			if (!shortOfMoney)
			{
				CGmClCli client = CGmClCli.Instance;
				var send = new GmsvDetachGem();
				send.itemUid = CurrentSocket.itemUid;
				send.bonusEffectUid = CurrentSocket.bonusEffect.m_uid;
				client.sendGmsvDetachGem(send);
				if (onExecute != null)
				{
					onExecute();
				}
			}
			else
			{
				var dialog = BasicDialog.Instantiate(300);
				dialog.Setup(GemMessageData.Failed, GemMessageData.ShortOfMoney, GemMessageData.Confirm,
					(button) => { dialog.Close(); });
			}

			gameObject.SetActive(false);
			selectView.gameObject.SetActive(true);
		}

		private void OnClickCancel(GameObject go)
		{
			gameObject.SetActive(false);
			selectView.gameObject.SetActive(true);
		}

		public void UpdateGolds()
		{
			uint myMoney = COwnPlayerData.Instance.Money;

			var magicEffect = MagicEffectLoader.Instance.Find(CurrentSocket.bonusEffect.m_id);

			if (magicEffect == null)
			{
				return;
			}

			var floatValue =
				CommonParameterLoader.Instance.getFloatData(e_CommonParameter_Float.ChargeRateOfRemoveBonusEffect);
			// The fee is ConstraintLv times SellRate times the common rate, rounded up and kept at
			// zero or more; for example 10 × 3 × 0.5 gives 15.
			uint salvageMoney = (uint) Math.Max(Math.Ceiling(magicEffect.ConstraintLv * (double) magicEffect.SellRate * floatValue), 0);

			useMoney.Text = salvageMoney.ToString();

			// The uint subtraction wraps when the fee is larger, and the cast turns it back into a
			// negative number: 10 − 15 wraps to 4294967291, which becomes −5.
			int result = (int) (myMoney - salvageMoney);

			afterMoney.Text = result.ToString();

			shortOfMoney = result < 0;
		}
	}
}
