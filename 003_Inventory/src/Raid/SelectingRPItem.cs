/*
 * One selectable row in the RP choice list. Initialize fills in its cost and description text and
 * wires its button so a click reports the row's RaidPoint through onSelectItem. Selection is shown
 * by the state sprite, with state 0 meaning selected.
 */
using Garvoria;
using SolteRex;
using UnityEngine;

namespace Raid
{
    class SelectingRPItem : MonoBehaviour
    {
        /// <summary>
        /// Holds 1 until Initialize replaces it with the option's value.
        /// </summary>
        public RaidPoint rp = new RaidPoint(1);
        /// <summary>
        /// The owning window assigns, rather than adds to, this delegate; the empty default makes
        /// an early click do nothing.
        /// </summary>
        public System.Action<RaidPoint> onSelectItem = (RaidPoint rp) => { };

        [SerializeField]
        private UIStateSprite state;
        [SerializeField]
        private UISysFontLabel costLabel;
        [SerializeField]
        private UISysFontLabel descriptionLabel;
        [SerializeField]
        private BoxCollider button;

        public bool Selected
        {
            // Any state other than 0 reads as not selected.
            get => state.State == 0;
            set => state.State = value ? 0 : 1;
        }

        public void Initialize(RaidPoint rp, MessageDataId descriptionMessageId)
        {
            this.rp = rp;
            // The loaded UsingRP message is used as a format string with the RP text as its
            // argument.
            costLabel.Text = string.Format(RaidMessage.UsingRP, rp.ToString());
            descriptionLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.RAID, descriptionMessageId);
            // The handler is added, not replaced, so each Initialize call attaches another one.
            UIClickListener.Get(button.gameObject).onClick += go => OnSelectItem(go);
        }

        private void OnSelectItem(GameObject go) => onSelectItem(rp);

        private static class RaidMessage
        {
            private static MessageDataId usingRP = new MessageDataId(1, 9, 2);
            private static string GetMessage(MessageDataId id)
            {
                return MessageDataLoader.Instance.GetString(MessageDataSheetNames.RAID, id);
            }
            
            public static string UsingRP => GetMessage(usingRP);
        }
    }
}
