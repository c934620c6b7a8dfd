/*
 * Builds a difficulty picker popup. There is one button per dungeon in a group, plus a final ALL
 * button. Clicking a button records its difficulty and moves the selected sprite to it. The choice
 * is passed to the dungeon room list only when the popup closes, and the popup then destroys
 * itself. SetDifficutyItem has to run before closing, because it supplies the room list.
 */
using System;
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

public class SelectDifficulty : MonoBehaviour
{
    private DungeonRoomList dungeonRoomList;
    private e_DungeonRoomListDifficulty difficulty = e_DungeonRoomListDifficulty.ALL;

    [SerializeField]
    private GameObject difficultyItemPrefab;

    [SerializeField]
    private UITable table;

    [SerializeField]
    private GameObject closeButton;

    private const string normalTexName = "but_long_green";
    private const string selectTexName = "but_long_green_select";

    private Dictionary<e_DungeonRoomListDifficulty, UIImageLabelButton> btnList = new Dictionary<e_DungeonRoomListDifficulty, UIImageLabelButton>();

    private void Awake()
    {
        // Close fires on click or the Android back key, once.
        UIMixedEventListener.Get(closeButton.transform.FindChild("Sprite").gameObject).SetClickOrAndroidbackOnce(OnClickClose);
    }

    public void SetDifficutyItem(DungeonList.Group group, DungeonRoomList drl, e_DungeonRoomListDifficulty selectedDifficulty)
    {
        this.dungeonRoomList = drl;
        this.difficulty = selectedDifficulty;
        int num = 0;
        foreach (DungeonList.Dungeon dungeon in group.dungeons)
        {
            GameObject item = difficultyItemPrefab.InstantiateAsChildOf(table.gameObject);
            // Each item is pushed one unit toward the camera on z.
            item.transform.localPosition += new Vector3(0f, 0f, -1f);
            item.name = string.Format("{0}_{1}", item.name, num++);
            item.RemovePanel();
            UIImageLabelButton btn = item.GetComponentInChildren<UIImageLabelButton>();
            // Locked dungeons get a disabled button.
            btn.isEnabled = !dungeon.locked;
            UISysFontLabel label = item.GetComponentInChildren<UISysFontLabel>();
            // Declared inside the loop, so each click handler captures its own difficulty and
            // button.
            e_DungeonDifficulty srcDifficulty = dungeon.data.Difficulty;
            // The enum casts map by underlying numeric value.
            label.Text = DungeonRoomMessageId.GetMessage((e_DungeonRoomListDifficulty)srcDifficulty);
            UIClickListener.Get(btn.gameObject).onClick += delegate(GameObject a)
            {
                this.difficulty = (e_DungeonRoomListDifficulty)srcDifficulty;
                ResetAllButtonTexture();
                SetButtonSelectedTecture(btn);
            };
            // Dictionary.Add throws if two dungeons in the group share a difficulty, or if an ALL
            // entry already exists from an earlier call.
            this.btnList.Add((e_DungeonRoomListDifficulty)srcDifficulty, btn);
        }
        GameObject itemAll = difficultyItemPrefab.InstantiateAsChildOf(table.gameObject);
        itemAll.transform.localPosition += new Vector3(0f, 0f, -1f);
        itemAll.name = string.Format("{0}_{1}", itemAll.name, num++);
        itemAll.RemovePanel();
        UIImageLabelButton btnAll = itemAll.GetComponentInChildren<UIImageLabelButton>();
        // ALL is always selectable.
        btnAll.isEnabled = true;
        UISysFontLabel labelAll = itemAll.GetComponentInChildren<UISysFontLabel>();
        labelAll.Text = DungeonRoomMessageId.GetMessage(e_DungeonRoomListDifficulty.ALL);
        UIClickListener.Get(btnAll.gameObject).onClick += delegate(GameObject a)
        {
            this.difficulty = e_DungeonRoomListDifficulty.ALL;
            ResetAllButtonTexture();
            SetButtonSelectedTecture(btnAll);
        };
        this.btnList.Add(e_DungeonRoomListDifficulty.ALL, btnAll);
        // Only the button matching the initial selection gets the selected sprite. The others keep
        // the prefab's sprite.
        foreach (KeyValuePair<e_DungeonRoomListDifficulty, UIImageLabelButton> current in this.btnList)
        {
            if (current.Key == selectedDifficulty)
            {
                SetButtonSelectedTecture(current.Value);
            }
        }
        // Lays out the newly added items in the table.
        this.table.Reposition();
    }

    private void ResetAllButtonTexture()
    {
        foreach (KeyValuePair<e_DungeonRoomListDifficulty, UIImageLabelButton> current in this.btnList)
        {
            // Disabled buttons are skipped, so they keep whatever sprite they have.
            if (current.Value.isEnabled)
            {
                // The chained assignment gives the target, hover and normal sprites the same name.
                current.Value.normalSprite = (current.Value.hoverSprite = (current.Value.target.spriteName = "but_long_green"));
            }
        }
    }

    private void SetButtonSelectedTecture(UIImageLabelButton btn)
    {
        btn.normalSprite = (btn.hoverSprite = (btn.target.spriteName = "but_long_green_select"));
    }

    private void OnClickClose(GameObject go)
    {
        // The chosen difficulty reaches the room list only here, on close.
        this.dungeonRoomList.SetDifficulty(this.difficulty);
        UnityEngine.Object.Destroy(base.gameObject);
    }

}
