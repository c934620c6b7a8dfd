/*
 * Shows a raid boss icon on a child UIIconSprite, picked either through a raid key looked up in
 * RaidSourceLoader's key sources or from a boss icon id given directly. The chosen id is kept so
 * the key-based path can skip redrawing an unchanged icon.
 */
using System.Linq;
using UnityEngine;

namespace Raid
{
    public class RaidBossIcon : MonoBehaviour
    {
        private SolteRex.RaidBossIconId bossIconId;

        private UIIconSprite icon;


        private void Awake()
        {
            // Searches this object and its children, and both SetIcon overloads depend on the
            // result.
            this.icon = this.gameObject.GetComponentInChildren<UIIconSprite>();
        }


        /// <summary>
        /// レイドキーからボスアイコンを設定する
        /// </summary>
        /// <param name="keyId">レイドキーID</param>
        public void SetIcon(SolteRex.RaidKeyId keyId)
        {
            // An unknown key returns silently and leaves the current icon as it is.
            if (!RaidSourceLoader.Instance.RaidKeySources.Any(x => x.Key == keyId))
            {
                return;
            }

            var newBossIconId = RaidSourceLoader.Instance.RaidKeySources.First(x => x.Key == keyId).Value.bossIconId;

            // An unchanged boss leaves the sprite untouched. The direct overload below has no such
            // check.
            if (this.bossIconId == newBossIconId)
            {
                return;
            }

            this.bossIconId = newBossIconId;

            this.icon.SetIcon(e_IconType.Boss, new MulId(this.bossIconId.Value));
        }


        /// <summary>
        /// ボスアイコンを直接指定して設定する
        /// </summary>
        /// <param name="bossIconId">レイドボスアイコンID</param>
        public void SetIcon(SolteRex.RaidBossIconId bossIconId)
        {
            this.bossIconId = bossIconId;

            this.icon.SetIcon(e_IconType.Boss, new MulId(this.bossIconId.Value));
        }
    }
}
