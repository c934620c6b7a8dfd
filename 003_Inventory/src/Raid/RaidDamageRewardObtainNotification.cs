/*
 * Plays a damage-bonus sprite animation, then a reward-get animation once the first one ends, and
 * destroys the whole notification when the second one ends. As in the damage notification, Awake
 * resets z to 100 after each display adjustment.
 */
using UnityEngine;

namespace Raid
{
    internal class RaidDamageRewardObtainNotification : MonoBehaviour
    {
        [SerializeField]
        private UISpriteAnimationEventHandler damageBonusPrefab;
        [SerializeField]
        private UISpriteAnimationEventHandler rewardGetPrefab;

        private void Awake()
        {
            var adjuster = GetComponent<DisplayAdjuster>();
            if (adjuster != null)
            {
                adjuster.OnAdjusted += _ =>
                {
                    var pos = transform.localPosition;
                    transform.localPosition = new Vector3(pos.x, pos.y, 100f);
                };
            }
        }

        private void Start()
        {
            var damageBonus = damageBonusPrefab.InstantiateAsChildOf<UISpriteAnimationEventHandler>(gameObject);
            // The second animation is created only from this callback, so the two never play at
            // once.
            damageBonus.OnAnimationEnd += _ =>
                {
                    var rewardGet = rewardGetPrefab.InstantiateAsChildOf<UISpriteAnimationEventHandler>(gameObject);

                    rewardGet.OnAnimationEnd += __ => Destroy(gameObject);
                };
        }
    }
}
