/*
 * Settings dialog for the room being created. Call SetRoomCreateWindow right after creation,
 * because the check-mark click and the submit methods write straight into that window's roomParam.
 * The dialog shows the current values and toggles the pass-number flag from the check mark. It
 * clamps the level and battle-power entries to their ranges and stores the comment as typed. The
 * confirm button only destroys the dialog, since each change is written as it happens.
 */
using SolteRex;
using UnityEngine;

public class RoomSettingWindow : MonoBehaviour {

    [SerializeField] UnityEngine.GameObject ConfirmButton;
    [SerializeField]
    UnityEngine.GameObject CheckMark;
    [SerializeField]
    UISysFontInput LvLimitInput;
    [SerializeField]
    UISysFontInput BattlePowerLimitInput;
    [SerializeField]
    UISysFontInput CommentInput;
    [SerializeField]
    UISysFontLabel TitleLabel;
    [SerializeField]
    UISysFontLabel PassLabel;
    [SerializeField]
    UISysFontLabel SettingLabel;
    [SerializeField]
    UISysFontLabel LimitJoinLabel;
    [SerializeField]
    UISysFontLabel LvLabel;
    [SerializeField]
    UISysFontLabel LvOverLabel;
    [SerializeField]
    UISysFontLabel BattlePowerLabel;
    [SerializeField]
    UISysFontLabel BattlePowerOverLabel;
    [SerializeField]
    UISysFontLabel CommentLabel;

    /// <summary>
    /// Inner sprite of the check mark; its enabled state is the displayed pass-number flag.
    /// </summary>
    UISlicedSprite checkOn;
    RoomCreateWindow roomCreateWindow;
    
    void Awake () {
        if (ConfirmButton == null) { Debug.LogError("ConfirmButton is null"); }
        if (TitleLabel == null) { Debug.LogError("TitleLabel is null"); }
        if (CheckMark == null) { Debug.LogError("CheckMark is null"); }
        if (LvLimitInput == null) { Debug.LogError("LvLimitInput is null"); }
        if (BattlePowerLimitInput == null) { Debug.LogError("BattlePowerLimitInput is null"); }
        if (CommentInput == null) { Debug.LogError("CommentInput is null"); }

        checkOn = CheckMark.transform.FindChild("Mark").GetComponentInChildren<UISlicedSprite>();
        // Starts unchecked; SetRoomCreateWindow then sets it from roomParam.
        checkOn.enabled = false;

        // Flips the mark and copies the new state into roomParam.
        UIEventListener.Get(CheckMark).onClick += delegate
        {
            checkOn.enabled = !checkOn.enabled;
            roomCreateWindow.roomParam.isPassNumber = checkOn.enabled;
        };
        UIEventListener.Get(ConfirmButton.transform.FindChild("Sprite").gameObject).onClick += delegate
        {
            Destroy(gameObject);
        };

        SetUIMessage();
    }

    void SetUIMessage()
    {
        ConfirmButton.GetComponentInChildren<UISysFontLabel>().Text = DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.SettingButton);
        TitleLabel.Text = DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.SettingRoom);
        PassLabel.Text = DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.Passward);
        SettingLabel.Text = DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.Setting);
        LimitJoinLabel.Text = DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.LimitOfJoin);
        LvLabel.Text = DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.LimitOfLv);
        LvOverLabel.Text = DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.LimitOfLvOver);
        BattlePowerLabel.Text = DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.LimitOfFightingStrength);
        BattlePowerOverLabel.Text = DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.LimitOfFightingStrengthOver);
        CommentLabel.Text = DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.Comment);
    }

    /// <summary>
    /// Parses str as an int and passes it to Utility.Clamp with min and max; text that is not an
    /// int becomes min, so "abc" with min 1 gives "1".
    /// </summary>
    string ClampInputValue(string str, int min, int max)
    {
        int num;
        if (int.TryParse(str, out num))
        {
            return Utility.Clamp(num, min, max).ToString();
        }
        else
        {
            return min.ToString();
        }
    }

    /// <summary>
    /// Writes the clamped text back as both the input's text and its default text, then parses it
    /// as uint into the level limit; the upper bound is the LEVEL_CAP common parameter.
    /// </summary>
    void OnSubmitLv(string str)
    {
        LvLimitInput.text =
            LvLimitInput.defaultText =
            ClampInputValue(str, 1, CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.LEVEL_CAP));

        uint uintValue;
        uint.TryParse(LvLimitInput.text, out uintValue);

        roomCreateWindow.roomParam.limitLevel = new CharacterLevel(uintValue);
    }

    /// <summary>
    /// Works the same way as OnSubmitLv, with a fixed range of 1 to 99999 for the battle-power
    /// limit.
    /// </summary>
    void OnSubmitBattlePower(string str)
    {
        BattlePowerLimitInput.text =
            BattlePowerLimitInput.defaultText =
            ClampInputValue(str, 1, 99999);

        uint uintValue;
        uint.TryParse(BattlePowerLimitInput.text, out uintValue);

        roomCreateWindow.roomParam.limitCombatPower = new BattlePower(uintValue);

    }

    /// <summary>
    /// Stores the comment unchanged, with no length or word check here; the server's NG-word reply
    /// is shown by RoomCreateWindow.
    /// </summary>
    void OnSubmitComment(string str)
    {
        CommentInput.defaultText = roomCreateWindow.roomParam.comment = str;
    }

    /// <summary>
    /// Copies the window's current roomParam into the check mark, the inputs and their child
    /// labels, so reopening the dialog shows earlier edits; both the input text and the label text
    /// are set.
    /// </summary>
    public void SetRoomCreateWindow( RoomCreateWindow rcw)
    {
        roomCreateWindow = rcw;

        checkOn.enabled = rcw.roomParam.isPassNumber;
        LvLimitInput.text = rcw.roomParam.limitLevel.ToString();
        LvLimitInput.GetComponentInChildren<UISysFontLabel>().Text = rcw.roomParam.limitLevel.ToString();
        BattlePowerLimitInput.text = rcw.roomParam.limitCombatPower.ToString();
        BattlePowerLimitInput.GetComponentInChildren<UISysFontLabel>().Text = rcw.roomParam.limitCombatPower.ToString();
        CommentInput.text = rcw.roomParam.comment;
        CommentInput.GetComponentInChildren<UISysFontLabel>().Text = rcw.roomParam.comment;
    }
}
