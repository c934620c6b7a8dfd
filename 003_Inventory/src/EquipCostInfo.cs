/*
 * Shows the player's equip cost as "title total/capacity" in a label, red when the total exceeds
 * the capacity and white otherwise. The label refreshes on OnChangedEquipCost and on each enable.
 * While the total is over capacity and the player flag is not set, each refresh sends a tutorial
 * completion report and opens an explanatory dialog.
 */
using SolteRex;
using UnityEngine;

public class EquipCostInfo : MonoBehaviour
{
	[SerializeField]
	UISysFontLabel costInfoLabel;

	/// <summary>
	/// Static, so every instance shares it; each Awake overwrites it.
	/// </summary>
	static string costTitleText;

	void Awake()
	{
		costTitleText = EquipmentExplanationGenerator.StatusMessageType.Cost.ToDisplayName();
		COwnPlayerData.Instance.OnChangedEquipCost += setTotalCost;
	}

	void OnDestroy()
	{
		COwnPlayerData.Instance.OnChangedEquipCost -= setTotalCost;
	}

	public void OnEnable()
	{
		// Start runs here on every enable, so the label is refreshed then too; Unity also calls
		// Start once on its own.
		Start();
	}

	void Start()
	{
		var data = COwnPlayerData.Instance;
		if ( data != null ) {
			setTotalCost(data.EquipTotalCost, data.EquipCostCapacity);
		}
	}

	void setTotalCost(ushort total, ushort capacity)
	{
		costInfoLabel.Text = string.Format("{0}   {1}/{2}", costTitleText, total, capacity);
		// The colour check reads the singleton's values rather than the arguments passed in.
		if ( COwnPlayerData.Instance.EquipTotalCost > COwnPlayerData.Instance.EquipCostCapacity ) {
			// red
			costInfoLabel.color = Color.red;

			// The report goes out and the dialog opens only until the COST_OVER_COMPLETION_REPORT flag is set, so the
			// tutorial shows once.
			if ( !TutorialFactory.IsPlayerFlag(PlayerFlag.COST_OVER_COMPLETION_REPORT) )
			{
				var gmTutor = new SolteRex.GmsvTutorialCompletionReport();
				gmTutor.TutorialCompletionReportID = TutorialCompletionReport.EXCEED_EQUIPMENT_COST;
				CGmClCli.Instance.sendGmsvTutorialCompletionReport(gmTutor);
				CreateCostOverTutorialDialog(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(5,0,4)));
			}
		} else {
			// white
			costInfoLabel.color = Color.white;
		}
	}
	
	void CreateCostOverTutorialDialog(string body)
	{
		var dialog = BasicDialog.Instantiate(510.0f);
		dialog.Setup(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2,new MessageDataId(5,0,5)),
			body, MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1,0,10)),
			(_) => { dialog.Close(); }, SysFont.Alignment.Center );
	}


}
