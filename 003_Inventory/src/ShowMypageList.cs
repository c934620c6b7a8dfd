/*
 * Builds a clickable list with one row per player taken from the given screen colliders. Clicking
 * a row raises OnClickItem with that player and then destroys the list. The close button destroys
 * the list without raising anything.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

    public class ShowMypageListItem
    {
        /// <summary>
        /// Starts with an empty handler, so it can be invoked from the click listener even when
        /// nothing has subscribed.
        /// </summary>
        public event Action OnClick = () => { };

        public CPlayer TargetPlayer { get; private set; }
        public UISysFontLabel ButtonLabel { get; private set; }

        public ShowMypageListItem(CPlayer player, GameObject obj)
        {
            TargetPlayer = player;

            ButtonLabel = obj.FindChildAs<UISysFontLabel>("Label");
            UIClickListener.Get(obj).onClick += _ => OnClick();
        }
    }

    public class ShowMypageList : MonoBehaviour
    {
        public event Action<CPlayer> OnClickItem = (player) => { };

        [SerializeField] private UITable _table;
        [SerializeField] private GameObject _tableItemPrefab;
        [SerializeField] private GameObject _closeButton;

        private void Awake()
        {
            UIClickListener.Get(_closeButton).onClick += _ => Destroy(gameObject);
        }

        public void SetPlayers(List<CharaScreenCollider> players)
        {
            foreach (var cc in players)
            {
                var item = _tableItemPrefab.InstantiateAsChildOf(_table.gameObject).RemovePanel();
                // Each row is set at local z of -1 under the table before Reposition lays the rows
                // out.
                item.transform.localPosition = Vector3.back;

                var player = cc.TargetPlayer;
                var skillTableItem = new ShowMypageListItem(player, item);
                skillTableItem.ButtonLabel.Text = player.Name;
                skillTableItem.OnClick += () =>
                {
                    OnClickItem(player);
                    Destroy(gameObject);
                };
            }

            // Called once after every row has been added, so the table's layout includes every new
            // row.
            _table.Reposition();
        }
    }
