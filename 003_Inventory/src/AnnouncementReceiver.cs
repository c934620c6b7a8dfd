/*
 * Forwards a received schedule's message and repeat count to the Announcer, dropping it when no
 * Announcer was given or the schedule is not showable.
 */
using SolteRex;

/// <summary>
/// サーバからのお知らせの予定を受け取り、表示してよいものを Announcer に流す
/// </summary>
public sealed class AnnouncementReceiver
{
	private readonly Announcer announcer;

	public AnnouncementReceiver(Announcer announcer)
	{
		this.announcer = announcer;
	}

	public void ReceiveAnnoucement(GmsvAnnouncementSchedule param)
	{
		var schedule = param.schedule;
		if (announcer == null || !schedule.showable)
		{
			return;
		}
		announcer.Announce(schedule.message, schedule.numberOfReplications);
	}
}
