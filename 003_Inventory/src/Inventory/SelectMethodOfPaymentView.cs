/*
 * Lets the player choose gold or VC payment. Gold switches straight to the gold view. VC first
 * sends a salvage inquiry to the server, and the reply opens the VC view with the usable and
 * required points, showing the salvage panel on success and the buy-VC panel otherwise.
 */
using UnityEngine;
using SolteRex;

namespace Inventory
{
	public class SelectMethodOfPaymentView : MonoBehaviour
	{
		[SerializeField]
		private UIImageLabelButton cancelButton;

		[SerializeField]
		private UseVCView useVcView;

		[SerializeField]
		private UIImageLabelButton useVcButton;

		[SerializeField]
		private UseGoldView useGoldView;

		[SerializeField]
		private UIImageLabelButton useGoldButton;

		/// <summary>
		/// Starts as an empty delegate, so a cancel click works even with no subscriber.
		/// </summary>
		public System.Action OnClickCancel = () => { };

		public DarkenStack Darken { get; set; }

		void Start ()
		{
			UIClickListener.Get ( cancelButton.gameObject ).onClick += 
				(go) => { OnClickCancel(); };
			
			UIClickListener.Get ( useVcButton.gameObject ).onClick += OnClickUseVC;

			UIClickListener.Get ( useGoldButton.gameObject ).onClick += OnClickUseGold;

			// The reply handler stays subscribed from Start to OnDestroy, so a reply that arrives
			// after this view is hidden is still handled.
			var client = CGmClCli.Instance;
			// イベントと、UI側へのコールバック登録
			client.OnRecvGmsvInquireSalvageGemResult += OnReceiveInquireSalvageGem;
		}

		void OnDestroy()
		{
			var client = CGmClCli.Instance;
			client.OnRecvGmsvInquireSalvageGemResult -= OnReceiveInquireSalvageGem;
		}

		void OnClickUseVC ( GameObject go )
		{
			CGmClCli.Instance.sendGmsvInquireSalvageGem ( null );
			// Popped in OnReceiveInquireSalvageGem once the reply arrives.
			Darken.Push ();
		}

		void OnClickUseGold ( GameObject go )
		{
			gameObject.SetActive ( false );
			useGoldView.gameObject.SetActive ( true );
			useGoldView.UpdateGolds ();
		}

		//VCの残高によって会話を変える処理
		void OnReceiveInquireSalvageGem ( GmsvInquireSalvageGemResult param )
		{
			gameObject.SetActive ( false );

			if ( param.success )
			{
				// Both outcomes pass the same points; only the panel that opens differs.
				useVcView.UpdatePoints ( param.usablePoint, param.requirePoint );
				useVcView.gameObject.SetActive ( true );
				useVcView.EnabledSalvageView ();
			}
			else
			{
				useVcView.UpdatePoints ( param.usablePoint, param.requirePoint );
				useVcView.gameObject.SetActive ( true );
				useVcView.EnabledBuyVCView ();
			}
			Darken.Pop ();

		}
	}
}
