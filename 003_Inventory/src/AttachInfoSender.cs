/*
 * Copies the gem id, item uid and socket number set on this object into a GmsvAttachGem message,
 * then sends it through CGmClCli.
 */
using SolteRex;

public class AttachInfoSender
{
	public GemId GemId { get; set; }

	public ulong ItemUid { get; set; }

	public byte SocketNo { get; set; }

	public void Send()
	{
		GmsvAttachGem gmsvAttachGem = new GmsvAttachGem();
		gmsvAttachGem.gemId = this.GemId;
		gmsvAttachGem.itemUid = this.ItemUid;
		gmsvAttachGem.socketNo = this.SocketNo;
		GmsvAttachGem param = gmsvAttachGem;
		CGmClCli.Instance.sendGmsvAttachGem(param);
	}
}
