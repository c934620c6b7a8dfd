/*
 * Shows one candidate for a party invitation, with a checkbox for selecting them.
 * setPossibleInvitedPlayer fetches the player's page data asynchronously and fills in the name,
 * level and class when the data arrives. The player button raises onPlayerButton with that
 * player's id, and any checkbox change raises onCheck.
 */
using System;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public class PartyInvitingListItem : MonoBehaviour
{
    [SerializeField] private UILabelButton playerButton;
    [SerializeField] private UISysFontLabel levelLabel;
    [SerializeField] private UISysFontLabel classLabel;
    [SerializeField] private ClassIcon      classIcon;
    [SerializeField] private UICheckbox     checkBox;

    /// <summary>
    /// This is taken from MyPageData.Instance in Awake, so Awake must run before
    /// setPossibleInvitedPlayer.
    /// </summary>
    private MyPageData mypageData;

    public CharacterUID invitedPlayer { get; private set; }

    public bool IsChecked
    {
        get { return this.checkBox.isChecked; }
        set { this.checkBox.isChecked = value; }
    }

    public event Action<CharacterUID> onPlayerButton = (CharacterUID uid) => {};
	public event Action               onCheck        = ()                  => {};

    private void Awake()
    {
        UIClickListener.Get(playerButton.gameObject).onClick                     += _ => onPlayerButton_();
		this.checkBox.onStateChange                                              += _ => this.onCheck();
        mypageData = MyPageData.Instance;
    }

    public void setPossibleInvitedPlayer(CharacterUID uid, bool isGuildMember)
    {
        // The fetch runs as a task in the global context rather than on this object. All labels,
        // and invitedPlayer, are set only in the callback, so until it runs the row is blank and
        // invitedPlayer keeps its default.
        GlobalTaskRunnerContextExtensions.RunInGlobalContext(new Task(mypageData.FetchMypageData(uid, player =>
        {
            UISysFontLabel label = this.playerButton.FindChildAs<UISysFontLabel>("Label");
            // This uses the same eight-character cut and the same green or orange guild colours as
            // the invitation list row.
            string inviterName = player.m_name.Length > 8 ? player.m_name.Substring(0, 8) : player.m_name;
            label.Text = inviterName;
            label.color = !isGuildMember ? new Color(1f, 0.63f, 0f, 1) : new Color(0.2f, 1f, 0f, 1);
            this.playerButton.labelDefaultColor = !isGuildMember ? new Color(1f, 0.63f, 0f, 1) : new Color(0.2f, 1f, 0f, 1);
            this.playerButton.labelHoverColor = !isGuildMember ? new Color(1f, 0.63f, 0f, 1) : new Color(0.2f, 1f, 0f, 1);
            this.playerButton.labelDisabledColor = !isGuildMember ? new Color(0.7f, 0.44f, 0f, 1) : new Color(0.14f, 0.7f, 0f, 1);
            this.playerButton.labelPressedColor = !isGuildMember ? new Color(0.5f, 0.3f, 0f, 1) : new Color(0.1f, 0.5f, 0f, 1);
            this.levelLabel.Text = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, new MessageDataId(1, 4, 1)), player.m_level.Value.ToString());
            // m_class is used for the message id, one higher than the class value, and is also
            // cast to e_Class for the icon.
            this.classLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SHAP, new MessageDataId(0, 2, (uint) (1 + player.m_class)));
            this.classIcon.ClassType = (e_Class) player.m_class;
            this.invitedPlayer = uid;
        })));
    }
    
    private void onPlayerButton_()
    {
        onPlayerButton(this.invitedPlayer);
    }
}
