/*
 * Fills one row of a guild's history list, with an optional title, a character-name button, a
 * message, a date, or a "no data" label in place of the rest. The caller fills the row through the
 * setter methods. Each setter turns its widget on before writing to it, so anything left unset
 * keeps the visibility it had in the prefab. The name button's target character is stored in
 * playerUID by setName. A click is turned into the onNameButton event only once that UID is
 * non-zero. Message ids resolve to display text through MessageDataLoader.
 */
using System;
using UnityEngine;
using SolteRex;

/// <summary>
/// ギルドの沿革イベント
/// </summary>
public class GuildDetailNewsUI : MonoBehaviour {

    [SerializeField] private GameObject moreButton;
    [SerializeField] private GameObject nameButton;

    [SerializeField] private UISysFontLabel title;

    [SerializeField] private UISysFontLabel message;
    [SerializeField] private UISysFontLabel date;

    [SerializeField] private UISysFontLabel nodata;

    //! event
    public event System.Action onMoreButton = () => {};
    /// <summary>
    /// Both events start with an empty handler, so they can be raised without a null check.
    /// </summary>
    public event System.Action<CharacterUID> onNameButton = (uid) => {};

    //! player uid.
    private CharacterUID playerUID = new CharacterUID(0);

    /// <summary>
    /// Keys of messageInfos; each entry pairs a message sheet with an id inside it.
    /// </summary>
    private enum messageIds {
        moreButton,
        DeletedCharacter,
        RemovedCharacter,
    }

    /// <summary>
    /// Lookups pass the bare enum value, which converts to the ValueWrapper key.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<ValueWrapper<messageIds>,Tuple<SolteRex.MessageDataSheetName,SolteRex.MessageDataId>> messageInfos =
        new System.Collections.Generic.Dictionary<ValueWrapper<messageIds>, Tuple<MessageDataSheetName, MessageDataId>> {
        { new ValueWrapper<messageIds>(messageIds.moreButton), Tuple.Create<MessageDataSheetName,MessageDataId>(MessageDataSheetNames.GILD, new MessageDataId(0, 4, 10)) },
        { new ValueWrapper<messageIds>(messageIds.DeletedCharacter), Tuple.Create<MessageDataSheetName,MessageDataId>(MessageDataSheetNames.SYSM, new MessageDataId(70, 0, 11)) },
        { new ValueWrapper<messageIds>(messageIds.RemovedCharacter), Tuple.Create<MessageDataSheetName,MessageDataId>(MessageDataSheetNames.GILD, new MessageDataId(1, 4, 204)) },
    };
    //! Constructor
    private void Awake() {
        // Each unassigned reference is logged and Awake carries on. It then captions the more
        // button and routes both buttons' clicks through the private handlers below.
        if (null == moreButton) {Debug.LogError("moreButton is null");}
        if (null == nameButton) {Debug.LogError("nameButton is null");}
        if (null == title) {Debug.LogError("title is null");}
        if (null == message) {Debug.LogError("message is null");}
        if (null == date) {Debug.LogError("date is null");}
        if (null == nodata) {Debug.LogError("nodata is null");}

        var moreLabel = moreButton.FindChildObject("Label").GetComponent<UISysFontLabel>();
        moreLabel.Text = MessageDataLoader.Instance.GetString(messageInfos[messageIds.moreButton]);

        UIClickListener.Get(moreButton).onClick += (x) => { onMoreButton_(); };
        UIClickListener.Get(nameButton).onClick += (x) => { onNameButton_(); };
    }

    //! setTitle.
    public void setTitle(string title_) {
        NGUITools.SetActive(title.gameObject, true);
        title.Text = title_;
    }

    //! setName.
    public void setName(string name, CharacterUID uid) {
        // Setting playerUID here is what makes later name-button clicks raise onNameButton.
        NGUITools.SetActive(nameButton, true);

        var nameLabel = nameButton.FindChildObject("Label").GetComponent<UISysFontLabel>();
        nameLabel.Text = name;
        playerUID = uid;
    }

    //! setCharacterUID.
    public void setCharacterUID(CharacterUID uid, e_GuildMemberState state) {
        // Showing a member's name also re-hides the nodata label that noData may have turned on.
        NGUITools.SetActive(nameButton, true);
        NGUITools.SetActive(nodata.gameObject, false);

        if (e_GuildMemberState.GuildMember == state) {
            // The name arrives asynchronously, on this component's coroutine runner. Until it
            // completes, the label and playerUID keep their previous values.
            MyPageData.Instance.FetchMypageDataAsync(uid).OnComplete(mr => {
                setName(mr.Result.m_name, uid);
            }).Start(new CoroutineRunner(this));
        } else {
            // A character who is not a member is shown with red text on the "com_player_delete"
            // sprite. playerUID is not updated on this path.
            var nameLabel = nameButton.FindChildObject("Label").GetComponent<UISysFontLabel>();
            nameButton.SetActive(true);
            nameLabel.color = Color.red;
            var nameSprite = nameButton.FindChildObject("Back").GetComponent<UISprite>();
            nameSprite.spriteName = "com_player_delete";
            // States other than NotGuildMember and Deleted keep whatever label text was already
            // there.
            switch (state) {
            case e_GuildMemberState.NotGuildMember:
                nameLabel.Text = MessageDataLoader.Instance.GetString(this.messageInfos[messageIds.RemovedCharacter]);
                break;
            case e_GuildMemberState.Deleted:
                nameLabel.Text = MessageDataLoader.Instance.GetString(this.messageInfos[messageIds.DeletedCharacter]);
                break;
            }
        }
    }

    //! setMessage.
    public void setMessage(string message_) {
        NGUITools.SetActive(message.gameObject, true);
        message.Text = message_;
    }

    //! setDate.
    public void setDate(System.DateTime date_) {
        NGUITools.SetActive(date.gameObject, true);
        // The date is not formatted here; ClockSynchronizer.ToDisplayStringTimeAgo produces the
        // text.
        date.Text = MainSystem.Instance.ClockSynchronizer.ToDisplayStringTimeAgo(date_);
    }

    //! onMoreButton.
    private void onMoreButton_() {onMoreButton();}

    //! onNameButton.
    private void onNameButton_() {
        // Zero is the starting value, meaning no name has been set yet, so the click is ignored.
        if (playerUID != 0ul) {
            onNameButton(playerUID);
        }
    }

    //! noData
    public void noData(string message_) {
        // The title is left untouched, so a row can show a title above the no-data text.
        NGUITools.SetActive(nameButton, false);
        NGUITools.SetActive(message.gameObject, false);
        NGUITools.SetActive(date.gameObject, false);
        NGUITools.SetActive(nodata.gameObject, true);
        nodata.Text = message_;
    }
}
