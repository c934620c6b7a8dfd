/*
 * Lets the player edit sort settings (sort type, ascending flag and lock priority) on working
 * copies. It hands them to the caller's callback only when the commit button is pressed. SetUp
 * must run first: it stores the initial values, wires every button and fills the labels. Choosing
 * the sort type opens ItemSortTypeSelectDialog as a child, whose callback writes back into
 * selectSortType.
 */
using SolteRex;
using System;
using UnityEngine;

//アイテムソートダイアログ
public class ItemSortDialog : MonoBehaviour
{
    //ソート種別選択ダイアログプレハブ
    [SerializeField] ItemSortTypeSelectDialog sortTypeSelectDialogPrefab;
    //決定ボタン
    [SerializeField] UIImageLabelButton commitButton;
    //キャンセルボタン
    [SerializeField] UIImageLabelButton cancenButton;
    //ソート種別ボタン
    [SerializeField] UIImageLabelButton sortTypeButton;
    //昇順降順ボタン
    [SerializeField] UIImageLabelButton ascendingButton;
    //ロック優先チェック
    [SerializeField] UICheckbox prevailLockCheck;

    ItemSort.DisplaySortType selectSortType;
    bool nowAscending;
    bool prevailLockItem;

    //ダイアログセットアップ
    public void SetUp(ItemSort.DisplaySortType sortType, bool ascending, bool prevailLock, Action<ItemSort.DisplaySortType, bool, bool> commitAction)
    {
        selectSortType = sortType;
        nowAscending = ascending;
        prevailLockItem = prevailLock;

        //決定ボタンアクション
        UIClickListener.Get(commitButton.gameObject).onClick += _ =>
        {
            commitAction(selectSortType, nowAscending, prevailLockItem);
            Destroy(gameObject);
        };

        //キャンセルボタンアクション
        UIClickListener.Get(cancenButton.gameObject).onClick += _ =>
        {
            Destroy(gameObject);
        };

        SetSortButtonLabel(sortType);
        SetAscendingButtonLabel(nowAscending);
        prevailLockCheck.startsChecked = prevailLockItem;
        prevailLockCheck.onStateChange = OnChangedPrevailLockCheck;

        //ソート種別ボタン
        UIClickListener.Get(sortTypeButton.gameObject).onClick += _ =>
        {
            // The picker is created as a child of this dialog, so destroying this dialog also
            // destroys an open picker; Vector3.back * 25 places it at local z -25.
            var dialog = sortTypeSelectDialogPrefab.InstantiateAsChildOf(gameObject);
            dialog.transform.localPosition = Vector3.back * 25;
            dialog.SetUp(selectSortType, type => {
                selectSortType = type;
                SetSortButtonLabel(type);
            });
        };

        //昇順降順ボタン
        UIClickListener.Get(ascendingButton.gameObject).onClick += _ =>
        {
            nowAscending = !nowAscending;
            SetAscendingButtonLabel(nowAscending);
        };
    }

    //ロック優先チェック
    void OnChangedPrevailLockCheck(bool prevail) {
        prevailLockItem = prevail;
    }
    
    //ソート種別ボタンラベル
    void SetSortButtonLabel(ItemSort.DisplaySortType type)
    {
        var messageData = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
        string labelText = string.Empty;

        // A type with no case here gets no text.
        switch (type) {
            case ItemSort.DisplaySortType.Obtain:
                labelText = messageData.GetString(new MessageDataId(5, 0, 304));
                break;
            case ItemSort.DisplaySortType.ItemCategory:
                labelText = messageData.GetString(new MessageDataId(5, 0, 305));
                break;
            case ItemSort.DisplaySortType.EquipCost:
                labelText = messageData.GetString(new MessageDataId(5, 0, 306));
                break;
            case ItemSort.DisplaySortType.Rarity:
                labelText = messageData.GetString(new MessageDataId(5, 0, 307));
                break;
        }

        sortTypeButton.label.Text = labelText;
    }

    void SetAscendingButtonLabel(bool ascending)
    {
        var messageData = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
        // true shows the ascending text, false the descending one.
        string labelText = ascending ? messageData.GetString(new MessageDataId(5, 0, 308)) : messageData.GetString(new MessageDataId(5, 0, 309));
        this.ascendingButton.label.Text = labelText;
    }
}
