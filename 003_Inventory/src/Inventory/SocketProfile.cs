/*
 * Displays one gem socket in either of two states. SetGemSocket shows the filled state: it stores
 * the socket, hides the attach button, lists the socket's bonus effect names in the label and sets
 * the slot icon from the gem's kind. Refresh shows the empty state: it clears the socket, shows
 * the attach button and blanks the label and icon. Click handlers for the attach control and the
 * gem slot are added by callers, and each call adds another handler.
 */
using System.Linq;
using UnityEngine;
using SolteRex;

namespace Inventory
{
    /// <summary>
    /// スキルソケットの情報
    /// </summary>
    public class SocketProfile : MonoBehaviour
    {
        [SerializeField]
        UIImageLabelButton attachButton = null;                         // 装着ボタン
        [SerializeField]
        GemAttacher attacher = null;                                    // ボタンの装着処理
        [SerializeField]
        GemSlot slot = null;                                            // スロット表示
        [SerializeField]
        byte socketNo = 0;                                              // 連番
        [SerializeField]
        UISysFontLabel effectLabel = null;                              // 効果表示ラベル
        /// <summary>
        /// Null while the socket is in the empty state; set by SetGemSocket and cleared by Refresh.
        /// </summary>
        GemSocket socket = null;

        public byte SocketNo { get { return socketNo; } }

        /// <summary>
        /// ButtonがクリックされたときのEventを設定する
        /// </summary>
        /// <param name="onClick"></param>
        public void SetAttachButtonClickEvent(UIClickListener.VoidDelegate onClick)
        {
            // The handler is added to the attacher's object, not to attachButton.
            UIClickListener.Get(attacher.gameObject).onClick += onClick;
        }

        public void SetSelectGemSlotEvent(UIClickListener.VoidDelegate onClick)
        {
            UIClickListener.Get(slot.gameObject).onClick += onClick;
        }

        public GemSocket Socket { get { return socket; } }

        /// <summary>
        /// 設定されているソケットの数を更新する
        /// </summary>
        /// <param name="socket"></param>
        public void SetGemSocket(GemSocket socket)
        {
            this.socket = socket;

            attachButton.gameObject.SetActive(false);
            effectLabel.gameObject.SetActive(true);

            // 効果の表示
            var magicEffectOne = new CMagicEffectOne(socket.bonusEffect);
            // Collects one line per effect name from the socket's bonus effect.
            var builder = new Aiming.Mirrorz.StringBuilder(256);
            foreach (var gemEffect in magicEffectOne.Effects)
            {
                builder.AppendLine(gemEffect.Name);
            }
            effectLabel.Text = builder.ToString();

            // 宝石にGemKindIdからIconを指定
            var gemKind = GemSourceLoader.Instance.Sources.FirstOrDefault(x => x.Key == socket.gemId).Value;
            slot.SetIconId(new MulId(gemKind.gemKind.iconId.Value));
        }

        public GemSlot Slot { get { return slot; } }

        /// <summary>
        /// 更新
        /// </summary>
        public void Refresh()
        {
            this.socket = null;
            attachButton.gameObject.SetActive(true);
            effectLabel.gameObject.SetActive(false);
            effectLabel.Text = string.Empty;
            // Resets the slot icon to MulId.Zero.
            slot.SetIconId(MulId.Zero);
        }

        public void SetSelect(bool selected)
        {
            slot.SetSelect(selected);
        }
    }
}
