/*
 * Lets the player pick a gem for one socket of the item in baseItemSlot and sends the attach
 * request. OpenSelectGemListWindow records the socket and item in the shared sender and opens the
 * gem list. On confirm it adds the gem id, sends the request and destroys the list window.
 */
using UnityEngine;

/// <summary>
/// 宝玉装着ウィンドウ。ソケットのボタン (GemAttacher) から宝玉一覧を開き、
/// 確定した宝玉を baseItemSlot の装備のそのソケットに装着する要求を送る。
/// </summary>
public class GemAttachWindow : MonoBehaviour
{
	[SerializeField]
	private GemListWindow gemListWindowPrefab;
	[SerializeField]
	private ItemSlot baseItemSlot;

	private Inventory.GemHolder gemHolder;
	/// <summary>
	/// One sender is reused, so each opening overwrites the previous socket, item and gem.
	/// </summary>
	private readonly AttachInfoSender sender = new AttachInfoSender();

	private void Start()
	{
		gemHolder = new Inventory.GemHolder();
	}

	/// <summary>
	/// 装備が置かれていなければ何もしない。宝玉の ID は一覧で確定したときに入る。
	/// </summary>
	public void OpenSelectGemListWindow(GameObject socketButton)
	{
		if (baseItemSlot.Item == null)
		{
			return;
		}
		sender.SocketNo = socketButton.GetComponent<GemAttacher>().SocketProfile.SocketNo;
		sender.ItemUid = baseItemSlot.Item.UniqueId;
		var window = gemListWindowPrefab.InstantiateAsChildOf(transform.parent.gameObject);
		window.transform.localPosition = Vector3.back * 50;
		window.AddConfirmEvent(gemId =>
		{
			sender.GemId = gemId;
			sender.Send();
			Destroy(window.gameObject);
		});
		window.setGems(gemHolder.Gems);
		window.AllowConfirm(true);
	}
}
