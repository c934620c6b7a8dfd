using System;
using SolteRex;
using UnityEngine;

namespace Raid
{
    /// <summary>
    /// Damage ranking of one raid: one row per ranker (rank, name, level, class, damage), the picked
    /// up ranker (usually the player) in its own row. Tapping a name opens that player's page; a
    /// deleted character has no link.
    /// </summary>
    class DamageRankList : MonoBehaviour
    {
        [SerializeField]
        UIGrid grid;

        [SerializeField]
        GameObject itemPrefab;

        [SerializeField]
        GameObject pickedUpItem;

        [SerializeField]
        GameObject closeButton;

        void Awake()
        {
            UIMixedEventListener.Get(closeButton).SetClickOrAndroidback(_ => Destroy(gameObject));
        }

        public void Initialize(RaidDamageRankingDataToShow data, Action<CharacterUID> showingMypage)
        {
            foreach (var ranker in data.rankers)
            {
                SetupItem(itemPrefab.InstantiateAsChildOf(grid.gameObject), ranker, showingMypage);
            }
            grid.Reposition();
            pickedUpItem.SetActive(data.pickedUpRanker != null);
            if (data.pickedUpRanker != null)
            {
                SetupItem(pickedUpItem, data.pickedUpRanker, showingMypage);
            }
        }

        static void SetupItem(GameObject item, RaidDamageRankingRanker ranker, Action<CharacterUID> showingMypage)
        {
            item.FindChildAs<UISysFontLabel>("Rank").Text = ranker.rank.ToString();
            item.FindChildAs<UISysFontLabel>("Level").Text = string.Format(RaidMessages.GetMessage(RaidMessages.MessageID.Level), ranker.level.ToString());
            item.FindChildAs<UISysFontLabel>("Damage").Text = ranker.damage.ToString();
            item.FindChildAs<ClassIcon>("ClassIcon").ClassType = ranker.class_;
            var name = item.FindChildAs<UISysFontLabel>("Name");
            name.Text = ranker.name;
            if (!ranker.deleted)
            {
                UIClickListener.Get(name.gameObject).onClick += _ => showingMypage(ranker.cuid);
            }
        }
    }
}
