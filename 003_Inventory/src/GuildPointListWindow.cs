/*
 * Shows a window with a character's guild points and member points in two rows. Setup builds the
 * rows, darkens the screen, subscribes to the ranking-points reply and sends the request. The
 * reply handler fills in the numbers, lifts the darkening and unsubscribes. The confirm button or
 * Android back destroys the window, and Setup must come after Awake, which creates the darken
 * stack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

public class GuildPointListWindow : MonoBehaviour {
    [SerializeField]
    GameObject _confirmButton;
    [SerializeField]
    SuspendForLoadScreen _waiter;
    [SerializeField]
    UIGrid _grid;
    [SerializeField]
    GameObject _listItemPrefab;
    
    DarkenStack _darken;

    /// <summary>
    /// Filled by SetUpList with one row per ListKind. The reply handler indexes it directly, so it
    /// must be filled before a reply arrives.
    /// </summary>
    Dictionary<ValueWrapper<ListKind>, ListItem> _listItem = new Dictionary<ValueWrapper<ListKind>, ListItem>();
    /// <summary>
    /// Maps each row to its label in the guild message sheet. ListKind keys are converted to
    /// ValueWrapper on insert and on lookup.
    /// </summary>
    readonly Dictionary<ValueWrapper<ListKind>, MessageDataId> _listItemKind = new
    Dictionary<ValueWrapper<ListKind>, MessageDataId> {
        { ListKind.NormalGuildPoint,    new MessageDataId(1, 13, 2)},
        { ListKind.MemberGuildPoint,    new MessageDataId(1, 13, 3)},
    };
    
    enum ListKind {
        NormalGuildPoint,
        MemberGuildPoint,
    }
    
    class ListItem {
        public UIStateSprite Icon;
        public UISysFontLabel ItemName;
        public UISysFontLabel ItemNum;

        /// <summary>
        /// The prefab must have children named ItemIcon, ItemName and Num.
        /// </summary>
        public ListItem(GameObject obj) {
            Icon = obj.FindChildAs<UIStateSprite>("ItemIcon");
            ItemName = obj.FindChildAs<UISysFontLabel>("ItemName");
            ItemNum = obj.FindChildAs<UISysFontLabel>("Num");
        }
    }

    void Awake () {
        // Created here, so Setup, which pushes it, must run after Awake.
        _darken = new DarkenStack(_waiter);
        
        UIClickListener.Get(_confirmButton).onClick += _ => {
            Destroy(gameObject);
        };
        
        UIMixedEventListener.Get(_confirmButton).SetClickOrAndroidback(_ => {
            Destroy(gameObject);
        });
    }

    void SetUpList() {
        var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.GILD);

        var kinds = Enum.GetValues(typeof(ListKind));
        // Every enum value also needs an entry in _listItemKind, because the name lookup below
        // indexes it directly.
        foreach (ListKind kind in kinds) {
            GameObject obj = _listItemPrefab.InstantiateAsChildOf(_grid.gameObject);
            ListItem item = new ListItem(obj);
            // The icon state is the enum's ordinal: 0 for the guild row and 1 for the member row.
            item.Icon.State = (int)kind;
            item.ItemName.Text = sheet.GetString(_listItemKind[kind]);
            // Add throws on an existing key, so SetUpList, and with it Setup, can run only once
            // per window.
            _listItem.Add(kind, item);
        }
        _grid.Reposition();
        // Moves the grid up by half its total height to centre the rows. With two kinds and a cell
        // height of 40, it moves up by 40.
        _grid.transform.localPosition += Vector3.up * (_grid.cellHeight * kinds.Length / 2f);
    }

    public void Setup(CharacterUID targetCaracterUID) {
        SetUpList();
        // Pushed before the request and popped in the reply handler.
        _darken.Push();

        CGmClCli.Instance.OnRecvGmsvGuildRankingPointsFromCharacterUID = (CGmClCli.DelegateTypeGmsvGuildRankingPointsFromCharacterUID)Delegate.Combine(
            CGmClCli.Instance.OnRecvGmsvGuildRankingPointsFromCharacterUID,
            new CGmClCli.DelegateTypeGmsvGuildRankingPointsFromCharacterUID(RecvGmsvGuildRankingPointsFromCharacterUID));
        var m = new GmsvRequestGuildRankingPointsFromCharacterUID();
        m.characterUID = targetCaracterUID;
        // The handler is subscribed before sending, so the reply is handled however soon it comes
        // back.
        CGmClCli.Instance.sendGmsvRequestGuildRankingPointsFromCharacterUID(m);
    }

    void RecvGmsvGuildRankingPointsFromCharacterUID(GmsvGuildRankingPointsFromCharacterUID param) {
        // A missing normal entry gives null, and that row keeps its previous text.
        GuildRankingPoints guildPoint = param.dataForGuild.Where(x => x.type == GuildRankingType.Normal).Select(x => x.points).FirstOrDefault();
        // Member points are also taken from the Normal ranking type.
        GuildRankingPoints memberPoint = param.dataForMember.Where(x => x.type == GuildRankingType.Normal).Select(x => x.points).FirstOrDefault();

        if (guildPoint != null) {
            _listItem[ListKind.NormalGuildPoint].ItemNum.Text = guildPoint.ToString();
        }
        if (memberPoint != null) {
            _listItem[ListKind.MemberGuildPoint].ItemNum.Text = memberPoint.ToString();
        }

        // Balances the Push in Setup. Unsubscribing afterwards stops later replies from writing
        // into this window.
        _darken.Pop();
        
        CGmClCli.Instance.OnRecvGmsvGuildRankingPointsFromCharacterUID = (CGmClCli.DelegateTypeGmsvGuildRankingPointsFromCharacterUID)Delegate.Remove(
            CGmClCli.Instance.OnRecvGmsvGuildRankingPointsFromCharacterUID,
            new CGmClCli.DelegateTypeGmsvGuildRankingPointsFromCharacterUID(RecvGmsvGuildRankingPointsFromCharacterUID));
    }
}
