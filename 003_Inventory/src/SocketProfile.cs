/*
 * Displays one socket on an equipment item. It shows either an empty state with the attach button,
 * or the attached gem's icon and the list of its bonus effect names. SetGemSocket fills the
 * attached state and Refresh returns to the empty state. Click handlers for the attach button and
 * the gem slot are supplied from outside.
 */
using System.Linq;
using UnityEngine;

using Aiming.Mirrorz;
using SolteRex;

/// <summary>
/// 宝玉/等級/効果をソケット単位でプロフィールするクラス
/// </summary>
public class SocketProfile : MonoBehaviour
{
    [SerializeField]
    private UIImageButton attachButton;

    [SerializeField]
    private GemAttacher attacher;

    [SerializeField]
    private GemSlot slot;

    [SerializeField]
    private byte socketNo;

    [SerializeField]
    private UISysFontLabel effectLabel;

    private GemSocket socket;

    /// <summary>
    /// ソケット番号
    /// </summary>
    public byte SocketNo { get { return socketNo; } }

    public GemSocket Socket { get { return socket; } }

    public GemSlot Slot { get { return slot; } }

    /// <summary>
    /// 装着ボタンを押したときのイベントをセットする
    /// </summary>
    public void SetAttachButtonClickEvent(UIClickListener.VoidDelegate onClick)
    {
        // Handlers are added, not replaced, so each call registers one more listener on the
        // attacher.
        UIClickListener.Get(attacher.gameObject).onClick += onClick;
    }

    /// <summary>
    /// 宝玉スロットを押したときのイベントをセットする
    /// </summary>
    public void SetSelectGemSlotEvent(UIClickListener.VoidDelegate onClick)
    {
        UIClickListener.Get(slot.gameObject).onClick += onClick;
    }

    /// <summary>
    /// ソケットに装着した宝玉の情報をプロフィールする
    /// </summary>
    public void SetGemSocket(GemSocket socket)
    {
        // Stored so that Socket reports which gem is attached; Refresh clears it back to null.
        this.socket = socket;

        attachButton.gameObject.SetActive(false);
        effectLabel.gameObject.SetActive(true);

        var cMagicEffectOne = new CMagicEffectOne(socket.bonusEffect);
        var builder = new StringBuilder(256);
        // Each effect name goes on its own line of the label.
        foreach (var e in cMagicEffectOne.Effects)
        {
            builder.AppendLine(e.Name);
        }

        effectLabel.Text = builder.ToString();

        // Finds the gem source whose key matches the socket's gemId and takes its kind's icon id
        // for the slot.
        var gemSource = GemSourceLoader.Instance.Sources.FirstOrDefault(x => x.Key == socket.gemId);

        slot.SetIconId(new MulId(gemSource.Value.gemKind.iconId.Value));
    }

    /// <summary>
    /// 表示をリセットして未装着時の表示にする
    /// </summary>
    public void Refresh()
    {
        socket = null;
        attachButton.gameObject.SetActive(true);
        effectLabel.gameObject.SetActive(false);
        effectLabel.Text = string.Empty;
        // MulId.Zero is passed as the icon id for the empty slot.
        slot.SetIconId(MulId.Zero);
    }

    /// <summary>
    /// スロット自体の選択状態を設定する
    /// </summary>
    public void SetSelect(bool selected)
    {
        slot.SetSelect(selected);
    }
}
