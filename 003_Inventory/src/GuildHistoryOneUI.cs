/*
 * Shows one row of the guild action history: a player-name button, a relative "time ago" date and
 * a message. setPlayerName stores the row's UID only for current members. For any other state it
 * strips the button's click components. Clicks go through a private no-op-initialised delegate
 * exposed as onPlayerNameButton, so listeners receive the UID stored at click time.
 */
using UnityEngine;
using System;
using SolteRex;

public class GuildHistoryOneUI : MonoBehaviour
{
    /// <summary>
    /// Sprite put on the button background for rows whose character is not a current guild member.
    /// </summary>
    private const string spriteForDeletePlayer = "com_player_delete";

    [SerializeField]
    private GameObject playerNameButton;

    [SerializeField]
    private UISysFontLabel dateLabel;

    [SerializeField]
    private UISysFontLabel messageLabel;

    /// <summary>
    /// Stays UID 0 unless setPlayerName is called with the GuildMember state.
    /// </summary>
    private CharacterUID playerUID = new CharacterUID(0);

    /// <summary>
    /// The accessors forward to a delegate that starts as an empty lambda, so invoking it never
    /// hits null even with no subscribers.
    /// </summary>
    public event System.Action<CharacterUID> onPlayerNameButton
    {
        add
        {
            playerNameButtonHandler += value;
        }
        remove
        {
            playerNameButtonHandler -= value;
        }
    }

    System.Action<CharacterUID> playerNameButtonHandler = (uid) => {};

    void Awake()
    {
        // Missing references are only logged; setDate or setMessage on a null label would then
        // throw NullReferenceException.
        if (null == playerNameButton)
        {
            Debug.LogError("playerNameButton is null");
        }
        if (null == dateLabel)
        {
            Debug.LogError("dateLabel is null");
        }
        if (null == messageLabel)
        {
            Debug.LogError("messageLabel is null");
        }

        // Routed through onPlayerNameButton_ so the handler reads playerUID when clicked, not when
        // Awake ran.
        UIClickListener.Get(playerNameButton).onClick += (x) => {
            onPlayerNameButton_();
        };
    }

    public void setPlayerName(CharacterUID uid, string name, e_GuildMemberState state)
    {
        // Needs child objects named "Label" and "Back" carrying these components.
        UISysFontLabel label = playerNameButton.FindChildObject("Label").GetComponent<UISysFontLabel>();
        UISprite sprite = playerNameButton.FindChildObject("Back").GetComponent<UISprite>();

        // Only rows in the GuildMember state stay clickable and get their name cut to
        // 8 characters; every other state is shown red with the delete sprite.
        if (state == e_GuildMemberState.GuildMember){
            // For example, a 10-character name shows its first 8 characters; names of 8 or fewer
            // show whole.
            label.Text = name.Length > 8 ? name.Substring(0,8) : name;
            this.playerUID = uid;
        }
        else{
            label.color = Color.red;
            label.Text = name;
            sprite.spriteName = spriteForDeletePlayer;

            // Removing these components leaves the name button unclickable; Unity's Destroy takes
            // effect after the current frame's update.
            Destroy(playerNameButton.GetComponent<UILabelButton>());
            Destroy(playerNameButton.GetComponent<UIImageButton>());
            Destroy(playerNameButton.GetComponent<UIClickListener>());
        }
    }

    public void setDate(DateTime date)
    {
        dateLabel.Text = MainSystem.Instance.ClockSynchronizer.ToDisplayStringTimeAgo(date);
    }

    public void setMessage(string message)
    {
        messageLabel.Text = message;
    }

    void onPlayerNameButton_()
    {
        playerNameButtonHandler(playerUID);
    }
}
