/*
 * Fills the synthesis confirmation dialog with the item name after a message prefix, and with the
 * price and remaining money grouped by thousands ("#,0" turns 12345 into "12,345"). Commit runs
 * the action and then destroys the dialog; cancel only destroys it.
 */
using System;
using UnityEngine;
using SolteRex;
using Aiming.IteratorTasks;

namespace Inventory
{
	public class SynthesisConfirmDialog : MonoBehaviour
	{
		[SerializeField]
		UISysFontLabel baseItemNameLabel;
		[SerializeField]
		UISysFontLabel priceLabel;
		[SerializeField]
		UISysFontLabel afterPocketMonyLabel;
		[SerializeField]
		GameObject commitButton;
		[SerializeField]
		GameObject cancelButton;


		public void SetData ( string baseItemName, uint synthesisPrice, uint afterPocketMoney, Action synthesisAction )
		{
			var messageDataSheet = MessageDataLoader.Instance.FindSheet( MessageDataSheetNames.SYS2 );
			// Each call adds further handlers to both buttons.
			UIClickListener.Get( this.commitButton ).onClick += x =>
			{
				synthesisAction();
				Destroy( this.gameObject );
			};
			UIClickListener.Get( this.cancelButton ).onClick += x => Destroy( this.gameObject );

			this.baseItemNameLabel.Text = messageDataSheet.GetString( new MessageDataId( 7, 0, 101 ) ) + baseItemName;
			this.priceLabel.Text = synthesisPrice.ToString( "#,0" );
			this.afterPocketMonyLabel.Text = afterPocketMoney.ToString( "#,0" );
		}
	}
}
