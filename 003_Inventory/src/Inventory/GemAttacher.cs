using UnityEngine;
using SolteRex;
using Aiming.IteratorTasks;

namespace Inventory
{
    /// <summary>
    /// Gem attacher.<br />
    /// インスペクタでSocketProfileを登録するスクリプト
    /// </summary>
    public class GemAttacher : MonoBehaviour
    {
        /// <summary>
        ///  The socket profile.
        /// </summary>
        public SocketProfile SocketProfile
        {
            get
            {
                return socketProfile;
            }
        }

        void Start()
        {
            UIClickListener.Get(gameObject).onClick += OnClickButton;
        }

        void OnClickButton(GameObject go)
        {
            receiver.OpenSelectGemListWindow(this);
        }

        /// <summary>
        ///  The receiver.
        /// </summary>
        [SerializeField]
        GemAttachView receiver;

        /// <summary>
        ///  The socket profile.
        /// </summary>
        [SerializeField]
        SocketProfile socketProfile;
    }
}
