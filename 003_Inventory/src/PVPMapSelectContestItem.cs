/*
 * Tab entry that holds a schedule id and shows the contest name on its label; the name is
 * write-only.
 */
using SolteRex;
using UnityEngine;

public class PVPMapSelectContestItem : MonoBehaviour
{
	[SerializeField]
	private UISysFontLabel label;

	private PvPScheduleId scheduleId;

	public PvPScheduleId ScheduleId
	{
		get
		{
			return this.scheduleId;
		}
		set
		{
			this.scheduleId = value;
		}
	}

	public string ContestName
	{
		set
		{
			this.label.Text = value;
		}
	}
}
