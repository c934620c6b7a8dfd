/*
 * Builds the guide window. It holds one scroll-list button per pending guide item, and each
 * button's click opens the related screen and then closes this window. Awake sets the title text,
 * binds the close button to click or Android back, and starts the guide-window tutorial. SetItem
 * creates each entry from a prefab under the grid and gives every entry press-colour feedback. It
 * then dispatches on the guide kind to a helper that sets the label and adds the click handler.
 * Several helpers first hand the button to the main menu. The my-page helpers defer their
 * sub-window by half a second on a task run by the MypageWindow component.
 */
using Aiming.IteratorTasks;
using SolteRex;
using System;
using System.Collections.Generic;
using UnityEngine;

public class GuideWindow : MonoBehaviour
{
    private const string gridStr = "Grid";
    private const string buttonStr = "Button";
    private const string labelStr = "Label";
    private const string titleStr = "Title";
    private const string closeButtonStr = "CloseButton";
    private const string presentBoxWindowStr = "PresentBoxWindow";
    private const string myPageWindowStr = "MypageWindow(Clone)";
    private const string guideMotionMessageStr = "GuildMotionMessage(Clone)";
    private const string guildInvitationListStr = "GuildInvitationList(Clone)";
    private const string guildTrendStr = "GuildTrend(Clone)";
    private const string friendRequestListWindowStr = "FriendRequestListWindow(Clone)";

    [SerializeField]
    private UIDraggablePanel scrollList;
    [SerializeField]
    private GameObject scrollItemPrefab;

    private void Awake()
    {
        if (null == scrollList) Debug.LogError("scrollList is null");
        if (null == scrollItemPrefab) Debug.LogError("scrollItemPrefab is null");

        gameObject.FindChildAs<UISysFontLabel>(titleStr, labelStr).Text = Guide.GetMessage(Guide.message.Title);

        UIMixedEventListener.Get(gameObject.FindChildObject(closeButtonStr)).SetClickOrAndroidback(_ => Close());

        // チュートリアル挿入
        TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.GUIDE_WINDOW);
    }

    /// <summary>
    /// Entries are created in ascending key order of the sorted dictionary. Item2 is used only as
    /// the area name for OpenNewArea. An unknown kind still gets an entry, with the press handler
    /// but no label text or click action.
    /// </summary>
    public void SetItem(SortedDictionary<int, Tuple<e_GuideKind, string>> items)
    {
        var grid = scrollList.FindChildAs<UIGrid>(gridStr);
        var guide = MainScene.Instance.MainMenu.GetGuide();
        // Fetched once per call and passed to the handlers that notify it, so all entries share
        // one Guide instance.
        foreach (var t in items)
        {
            var item = scrollItemPrefab.InstantiateAsChildOf(grid.gameObject);
            item.RemovePanel();
            item.transform.localPosition = new Vector3(0, 0, -100);
            var label = item.FindChildAs<UISysFontLabel>(buttonStr, labelStr);
            var button = item.FindChildObject(buttonStr);
            // Registered for every entry before the kind-specific setup, so press colouring works
            // regardless of kind.
            UIClickListener.Get(button.gameObject).onPress += this.OnPressChangeTextColor;


            switch (t.Value.Item1)
            {
                case e_GuideKind.Present:
                    OnPresentButton(button, label);
                    break;
                case e_GuideKind.ClassUp:
                    OnClassUpButton(button, label);
                    break;
                case e_GuideKind.GuildMotion:
                    OnGuildMotionButton(button, label);
                    break;
                case e_GuideKind.GuideInvitaion:
                    OnGuildInvitationButton(button, label);
                    break;
                case e_GuideKind.GuildVariation:
                    OnGuildVariationButton(button, label);
                    break;
                case e_GuideKind.ToInvitationCode:
                    OnToInvitationCodeButton(button, label);
                    break;
                case e_GuideKind.FromInvitationCode:
                    OnFromInvitationCodeButton(button, label);
                    break;
                case e_GuideKind.Greet:
                    OnGreetButton(button, label);
                    break;
                case e_GuideKind.FriendRequest:
                    OnFriendRequestButton(button, label);
                    break;
                case e_GuideKind.OpenNewArea:
                    OnOpenNewAreaButton(button, label, t.Value.Item2);
                    break;
                case e_GuideKind.OpenNewDungeon:
                    OnOpenNewDungeonButton(button, label);
                    break;
                case e_GuideKind.EventGuildRanking:
                    OnEventGuildRankingButton(button, label);
                    break;
                case e_GuideKind.NewNormalGuildRanking:
                    OnNewNormalGuildRankingButton(button, label);
                    break;
                case e_GuideKind.SpareSkillPoint:
                    OnOpenSkillWindow(button, label);
                    break;
                case e_GuideKind.APMax:
                    OnAPMaxEvent(button, label, guide);
                    break;
                case e_GuideKind.NewTreasureBox:
                    OnNewTreasureBoxEvent(button, label);
                    break;
                case e_GuideKind.ClearedQuest:
                    OnClearedQuestEvent(button, label);
                    break;
                case e_GuideKind.WeaponsFull:
                    // WeaponsFull and ArmorsFull share one helper, which branches on the kind
                    // passed in.
                    OpenItemInventory(button, label, guide, t.Value.Item1);
                    break;
                case e_GuideKind.ArmorsFull:
                    OpenItemInventory(button, label, guide, t.Value.Item1);
                    break;
                case e_GuideKind.GreetingPoint:
                    OnGreetingPointEvent(button, label, guide);
                    break;
                case e_GuideKind.Invite:
                    OnInviteEvent(button, label);
                    break;
                case e_GuideKind.AloneGuildLogin:
                    OnAloneGuildLogin(button, label);
                    break;
                case e_GuideKind.UpdateGuildMessageBoard:
                    OnGuildMessageBoard(button, label);
                    break;
                default:
                    Debug.LogWarning("this e_GuideKind is unknown type:" + t.Value.Item1);
                    break;
            }
        }
    }

    /// <summary>
    /// Every click handler calls this last, after starting the target screen, so the target is
    /// opened before this window is torn down.
    /// </summary>
    private void Close()
    {
        // Destroys the component and then its game object. Anything still bound to this object is
        // gone after the frame.
        Destroy(this);
        Destroy(gameObject);
    }

    private void OnPressChangeTextColor(GameObject go, bool pressed)
    {
        var label = go.FindChildAs<UISysFontLabel>(labelStr);
        // Pressed labels turn to the shared orange colour, and releasing always restores white.
        if (pressed) label.color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Orange);
        else label.color = Color.white;
    }

    private void OnPresentButton(GameObject button, UISysFontLabel label)
    {
        label.Text = Guide.GetMessage(Guide.message.Present);
        // Passes the button to the main menu before adding a click handler that closes this
        // window.
        MainScene.Instance.MainMenu.SetPresemtButtonClick(button);
        UIClickListener.Get(button).onClick += _ =>
        {
            var window = MainScene.Instance.Anchor.gameObject.FindChildObject(presentBoxWindowStr);
            Close();
        };
    }
    private void OnClassUpButton(GameObject button, UISysFontLabel label)
    {
        // Set when the entry is built, and cleared only in the delayed callback after a click. If
        // the window closes another way, the flag stays true.
        TutorialFactory.TutorialClassUpFlag.guide = true;
        label.Text = Guide.GetMessage(Guide.message.ClassUp);
        MainScene.Instance.MainMenu.OpenMyPage(button);
        UIClickListener.Get(button).onClick += _ =>
        {
            var window = MainScene.Instance.Anchor.gameObject.FindChildObject(myPageWindowStr);
            // The MypageWindow(Clone) object must exist under the anchor at click time, or the
            // lookup returns nothing and the callback fails.
            var task =
                TaskExtension.VoidTask()
                    .DelayTask(0.5f)
                    .OnComplete(x =>
                    {
                        window.GetComponent<MypageWindow>().OpenClassUpWindow();
                        TutorialFactory.TutorialClassUpFlag.guide = false;
                    });
            // The runner belongs to the my-page window, so the delayed task survives Close
            // destroying this window right after.
            task.Start(new CoroutineRunner(window.GetComponent<MypageWindow>()));

            Close();
        };
    }
    private void OnGuildMotionButton(GameObject button, UISysFontLabel label)
    {
        label.Text = Guide.GetMessage(Guide.message.GuildMotion);
        MainScene.Instance.MainMenu.SetGuildMotionButtonClick(button);
        UIClickListener.Get(button).onClick += _ =>
        {
            var window = MainScene.Instance.Anchor.gameObject.FindChildObject(guideMotionMessageStr);
            Close();
        };
    }
    private void OnGuildInvitationButton(GameObject button, UISysFontLabel label)
    {
        label.Text = Guide.GetMessage(Guide.message.GuideInvitation);
        MainScene.Instance.MainMenu.SetGuildInvitationButtonClick(button);
        UIClickListener.Get(button).onClick += _ =>
        {
            var window = MainScene.Instance.Anchor.gameObject.FindChildObject(guildInvitationListStr);
            Close();
        };
    }
    private void OnGuildVariationButton(GameObject button, UISysFontLabel label)
    {
        label.Text = Guide.GetMessage(Guide.message.GuildVariation);
        MainScene.Instance.MainMenu.SetGuildVariationButtonClick(button);
        UIClickListener.Get(button).onClick += _ =>
        {
            var window = MainScene.Instance.Anchor.gameObject.FindChildObject(guildTrendStr);
            Close();
        };
    }
    private void OnToInvitationCodeButton(GameObject button, UISysFontLabel label)
    {
        label.Text = Guide.GetMessage(Guide.message.ToInvitationCode);
        MainScene.Instance.MainMenu.OpenMyPage(button);
        OpenMessageWindow(button, e_GuideKind.ToInvitationCode);
    }
    private void OnFromInvitationCodeButton(GameObject button, UISysFontLabel label)
    {
        label.Text = Guide.GetMessage(Guide.message.FromInvitationCode);
        MainScene.Instance.MainMenu.OpenMyPage(button);
        OpenMessageWindow(button, e_GuideKind.FromInvitationCode);
    }
    private void OnGreetButton(GameObject button, UISysFontLabel label)
    {
        label.Text = Guide.GetMessage(Guide.message.Greet);
        MainScene.Instance.MainMenu.OpenMyPage(button);
        OpenMessageWindow(button, e_GuideKind.Greet);
    }
    /// <summary>
    /// Shared by the invitation-code and greet entries. Each opens the my-page message window after
    /// the same half-second delay, then closes this window.
    /// </summary>
    private void OpenMessageWindow(GameObject button, e_GuideKind kind)
    {
        UIClickListener.Get(button).onClick += _ =>
        {
            var window = MainScene.Instance.Anchor.gameObject.FindChildObject(myPageWindowStr);
            var task =
                TaskExtension.VoidTask()
                    .DelayTask(0.5f)
                    .OnComplete(x => window.GetComponent<MypageWindow>().OpenMessageWindow());
            task.Start(new CoroutineRunner(window.GetComponent<MypageWindow>()));

            Close();
        };
    }
    private void OnFriendRequestButton(GameObject button, UISysFontLabel label)
    {
        label.Text = Guide.GetMessage(Guide.message.FriendRequest);
        UIClickListener.Get(button).onClick += _ =>
        {
            // Opens the request list before closing, so the new window is already in place when
            // this one is destroyed.
            MainScene.Instance.OpenFriendRequestListWindow();
            var window = MainScene.Instance.Anchor.gameObject.FindChildObject(friendRequestListWindowStr);
            Close();
        };
    }

    private void OnOpenNewAreaButton(GameObject button, UISysFontLabel label, string areaName)
    {
        // The area name is passed into the message text, so this label can differ per entry.
        label.Text = Guide.GetMessage(e_GuideKind.OpenNewArea, areaName);
        UIClickListener.Get(button).onClick += _ =>
        {
            MainScene.Instance.OpenWorldMap();
            Close();

        };
    }

    private void OnOpenNewDungeonButton(GameObject button, UISysFontLabel label)
    {
        label.Text = Guide.GetMessage(e_GuideKind.OpenNewDungeon);
        UIClickListener.Get(button).onClick += _ =>
        {
            MainScene.Instance.OpenDungeonListWindow();
            Close();
        };
    }

    private void OnOpenSkillWindow(GameObject button, UISysFontLabel label)
    {
        label.Text = Guide.GetMessage(e_GuideKind.SpareSkillPoint);
        UIClickListener.Get(button).onClick += _ =>
        {
            MainScene.Instance.OpenSkillWindow();
            Close();
        };
    }

    /// <summary>
    /// Uses the Guide passed from SetItem for the notify call and a fresh GetGuide() for the check,
    /// both from the main menu.
    /// </summary>
    private void OnAPMaxEvent(GameObject button, UISysFontLabel label, Guide guide)
    {
        label.Text = Guide.GetMessage(e_GuideKind.APMax);
        UIClickListener.Get(button).onClick += _ =>
        {
            // Shows the main menu and then clicks its World group programmatically, so the world
            // menu opens as if tapped.
            MainScene.Instance.MainMenu.Show();
            var group = MainScene.Instance.MainMenu.GetGroup(CMainMenu.Group.World);
            group.OnClickButton();
            guide.NotifyAPMax();
            // 保存していない状態を保存済にしてしまうので、ボタンタッチ時に未保存にする
            MainScene.Instance.MainMenu.GetGuide().GuideCheck(e_GuideKind.APMax);
            Close();
        };
    }

    private void OnNewTreasureBoxEvent(GameObject button, UISysFontLabel label)
    {
        label.Text = Guide.GetMessage(e_GuideKind.NewTreasureBox);
        UIClickListener.Get(button).onClick += _ =>
        {
            MainScene.Instance.OpenTreasureBoxWindow();
            Close();
        };
    }

    private void OnClearedQuestEvent(GameObject button, UISysFontLabel label)
    {
        label.Text = Guide.GetMessage(e_GuideKind.ClearedQuest);
        UIClickListener.Get(button).onClick += _ =>
        {
            MainScene.Instance.OpenQuestWindow();
            Close();
        };
    }

    /// <summary>
    /// The kind is captured in the closure, so each entry notifies only its own full-inventory type
    /// before opening the Equip page.
    /// </summary>
    private void OpenItemInventory(GameObject button, UISysFontLabel label, Guide guide, e_GuideKind kind)
    {
        label.Text = Guide.GetMessage(kind);
        UIClickListener.Get(button).onClick += _ =>
        {
            if (kind == e_GuideKind.WeaponsFull) guide.NotifyWeaponsFull();
            else if (kind == e_GuideKind.ArmorsFull) guide.NotifyArmorsFull();

            MainScene.Instance.OpenInventoryWindow(Inventory.InventoryRootWindow.PageType.Equip);

            Close();
        };
    }

    private void OnGreetingPointEvent(GameObject button, UISysFontLabel label, Guide guide)
    {
        label.Text = Guide.GetMessage(e_GuideKind.GreetingPoint);
        UIClickListener.Get(button).onClick += _ =>
        {
            // Opens the gacha window and notifies the guide, then resets the saved state for this
            // kind.
            MainScene.Instance.OpenGachaWindow();
            guide.NotifyGreetingPoint();
            // 保存していない状態を保存済にしてしまうので、ボタンタッチ時に未保存にする
            MainScene.Instance.MainMenu.GetGuide().GuideCheck(e_GuideKind.GreetingPoint);
            Close();
        };
    }

    private void OnInviteEvent(GameObject button, UISysFontLabel label)
    {
        label.Text = Guide.GetMessage(e_GuideKind.Invite);
        UIClickListener.Get(button).onClick += _ =>
        {
            MainScene.Instance.OpenPartyInvitationListWindow();
            Close();
        };
    }

    /// <summary>
    /// This kind and the message-board kind remove their own item from the guide when clicked.
    /// Their handlers are attached through UIEventListener instead of UIClickListener.
    /// </summary>
    private void OnAloneGuildLogin(GameObject button, UISysFontLabel label)
    {
        label.Text = Guide.GetMessage(e_GuideKind.AloneGuildLogin);
        UIEventListener.Get(button).onClick += _ =>
        {
            MainScene.Instance.ShowGuildSearchWindow();
            MainScene.Instance.MainMenu.GetGuide().RemoveItem(e_GuideKind.AloneGuildLogin);
            Close();
        };
    }

    private void OnGuildMessageBoard(GameObject button, UISysFontLabel label)
    {
        label.Text = Guide.GetMessage(e_GuideKind.UpdateGuildMessageBoard);
        UIEventListener.Get(button).onClick += _ =>
        {
            MainScene.Instance.ShowMessageBoardWindow();
            MainScene.Instance.MainMenu.GetGuide().RemoveItem(e_GuideKind.UpdateGuildMessageBoard);
            Close();
        };
    }

    private void OnEventGuildRankingButton(GameObject button, UISysFontLabel label)
    {
        label.Text = Guide.GetMessage(e_GuideKind.EventGuildRanking);
        UIEventListener.Get(button).onClick += _ =>
        {
            MainScene.Instance.OpenGuildRankingWindow();
            Close();
        };
    }

    /// <summary>
    /// Both ranking kinds open the same guild ranking window.
    /// </summary>
    private void OnNewNormalGuildRankingButton(GameObject button, UISysFontLabel label)
    {
        label.Text = Guide.GetMessage(e_GuideKind.NewNormalGuildRanking);
        UIEventListener.Get(button).onClick += _ =>
        {
            MainScene.Instance.OpenGuildRankingWindow();
            Close();
        };
    }
}
