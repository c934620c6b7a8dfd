/*
 * A row view: Awake forwards clicks on the name and delete buttons to its events, and the setters
 * write the invitee's name, class, level, name colour and how long ago the invitation was sent.
 */
using System;
using SolteRex;
using UnityEngine;

/// <summary>
/// One row of the list of invitations the guild has sent: invitee, date and a cancel button.
/// </summary>
public class GuildInvitationListItem : MonoBehaviour
{
    [SerializeField] private GameObject _playerNameButton;
    [SerializeField] private GameObject _deleteButton;
    [SerializeField] private UISysFontLabel _invitationDate;
    [SerializeField] private UISysFontLabel _playerLevel;
    [SerializeField] private ClassIcon _playerClassIcon;

    /// <summary>
    /// Empty default handlers let clicks fire without null checks.
    /// </summary>
    public event Action OnClickPlayerName = () => { };
    public event Action OnDelete = () => { };

    private void Awake()
    {
        UIClickListener.Get(_playerNameButton).onClick += (_) => OnClickPlayerName();
        UIClickListener.Get(_deleteButton).onClick += (_) => OnDelete();
    }

    public bool DeleteButtonIsActive
    {
        set { NGUITools.SetActive(_deleteButton, value); }
    }

    public t_MypageData PlayerInfo
    {
        set
        {
            _playerNameButton.FindChildAs<UISysFontLabel>("Name").Text = value.m_name;
            _playerClassIcon.ClassType = (e_Class)value.m_class;
            // GILD 1,4,1 はレベル表示 (GuildInviteListItem と同じ)
            _playerLevel.Text = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, new MessageDataId(1, 4, 1)), value.m_level.Value);
        }
    }

    public Color PlayerNameColor
    {
        set
        {
            _playerNameButton.FindChildAs<UISysFontLabel>("Name").color = value;
            // The label button's colours are set as well, so that hovering and pressing use this
            // colour.
            var button = _playerNameButton.GetComponent<UILabelButton>();
            button.labelDefaultColor = value;
            button.labelHoverColor = value;
            // Multiplying a Color scales all four channels, so white (1,1,1,1) becomes
            // (0.7,0.7,0.7,0.7), which is darker and partly transparent.
            button.labelPressedColor = value * 0.7f;
        }
    }

    public ServerTime InvitationDate
    {
        // Shown as time elapsed, measured against the synchronized clock.
        set { _invitationDate.Text = MainSystem.Instance.ClockSynchronizer.ToDisplayStringTimeAgo(value); }
    }
}
