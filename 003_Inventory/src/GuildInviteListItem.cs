/*
 * Shows one guild invitation row in a list and reports clicks on it. Set-only properties write the
 * guild name, member count, inviter details, name colour, message and elapsed time into serialized
 * labels. Awake wires the five buttons to public events that the owner of the row subscribes to.
 */
using System;
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

public class GuildInviteListItem : MonoBehaviour
{
    [SerializeField]
    private GameObject _agreeButton;

    [SerializeField]
    private GameObject _pendingButton;

    [SerializeField]
    private GameObject _guildNameButton;

    [SerializeField]
    private GameObject _playerNameButton;

    [SerializeField]
    private GameObject _memberListButton;

    [SerializeField]
    private UISysFontLabel _invitationDate;

    [SerializeField]
    private UISysFontLabel _invitationMessage;

    [SerializeField]
    private UISysFontLabel _memberNum;

    [SerializeField]
    private UISysFontLabel _playerLevel;

    [SerializeField]
    private ClassIcon _playerClassIcon;

    /// <summary>
    /// Only the Level entry is read in this class, by PlayerInfo; SetGuildMemberNum takes its
    /// template from GuildCommonParameterByClient instead.
    /// </summary>
    private static readonly Dictionary<ValueWrapper<message>, MessageDataId> _messageIds =
        new Dictionary<ValueWrapper<message>, MessageDataId>
    {
        { new ValueWrapper<message>(message.Level), new MessageDataId(1, 4, 1) },
        { new ValueWrapper<message>(message.MemberNum), new MessageDataId(1, 4, 2) },
    };

    /// <summary>
    /// Each event starts with an empty handler, so the click forwarding in Awake can invoke it
    /// without a null check.
    /// </summary>
    public event Action OnClickAgree = () => { };

    public event Action OnClickPending = () => { };

    public event Action OnClickGuildName = () => { };

    public event Action OnClickPlayerName = () => { };

    public event Action OnClickGuildMembers = () => { };

    private void Awake()
    {
        // Each click ignores the clicked object and raises the matching event.
        UIClickListener.Get(_agreeButton).onClick += (_) => OnClickAgree();
        UIClickListener.Get(_pendingButton).onClick += (_) => OnClickPending();
        UIClickListener.Get(_guildNameButton).onClick += (_) => OnClickGuildName();
        UIClickListener.Get(_playerNameButton).onClick += (_) => OnClickPlayerName();
        UIClickListener.Get(_memberListButton).onClick += (_) => OnClickGuildMembers();
    }

    public string GuildName
    {
        // Writes into the child named "Label" of the guild name button; there is no getter.
        set { _guildNameButton.FindChildAs<UISysFontLabel>("Label").Text = value; }
    }

    public void SetGuildMemberNum(UInt32 memberNum, UInt32 memberMax)
    {
        // The template receives memberNum as {0} and memberMax as {1}, for example 12 and 30.
        _memberNum.Text = string.Format(GuildCommonParameterByClient.Instance.GetMessage(GuildUseMessageId.MessageID.TextMemberNum), memberNum, memberMax);
    }

    public t_MypageData PlayerInfo
    {
        set
        {
            _playerNameButton.FindChildAs<UISysFontLabel>("Name").Text = value.m_name;
            // The numeric class field is cast straight to e_Class.
            _playerClassIcon.ClassType = (e_Class)value.m_class;
            _playerLevel.Text = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, _messageIds[message.Level]), value.m_level.Value);
        }
    }

    public Color PlayerNameColor
    {
        set
        {
            var label = _playerNameButton.FindChildAs<UISysFontLabel>("Name");
            label.color = value;
            var button = _playerNameButton.GetComponent<UILabelButton>();
            button.labelDefaultColor = value;
            button.labelHoverColor = value;
            // Color times a float scales all four channels, so a white name becomes (0.7, 0.7,
            // 0.7, 0.7) while pressed, which darkens it and also makes it partly transparent.
            button.labelPressedColor = value * 0.7f;
        }
    }

    public string InvitationMessage
    {
        set
        {
            _invitationMessage.Text = value;
        }
    }

    public ServerTime InvitationDate
    {
        set
        {
            // Shows how long ago the invitation was sent, relative to the synchronized clock, not
            // the absolute time.
            _invitationDate.Text = MainSystem.Instance.ClockSynchronizer.ToDisplayStringTimeAgo(value);
        }
    }

    private enum message
    {
        Level,
        MemberNum,
    }
}
