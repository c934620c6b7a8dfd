/*
 * Fills a guild detail panel with a guild's name, level, experience bar, member count,
 * introduction and master, all from a t_GuildInfo. There are two entry points. setMyDetailData
 * also wires the own-guild buttons (edit, rename, request list, bonus), once per instance.
 * setOtherDetailData leaves the buttons alone; the caller then uses setOtherDetailButton to show
 * either join or cancel. The master's name is fetched asynchronously by UID. Clicks become public
 * events that carry the stored masterUID or guildUID.
 */
using System.Collections.Generic;
using UnityEngine;
using SolteRex;

/// <summary>
/// ギルド詳細UI.
/// </summary>
public class GuildDetailUI : MonoBehaviour {

    [SerializeField] private GameObject guildMasterButton;
    [SerializeField] private GameObject guildMemberButton;
    [SerializeField] private GameObject editButton;
    [SerializeField] private GameObject nameChangeButton;
    [SerializeField] private GameObject requestListButton;
    [SerializeField] private GameObject entryButton;
    [SerializeField] private GameObject bonusButton;

    [SerializeField] private GameObject guildLevel;
    [SerializeField] private GameObject guildExp;
    [SerializeField] private GameObject guildMember;

    [SerializeField] private UISysFontLabel guildPointLabel;

    [SerializeField] private UISysFontLabel guildNameLabel;
    [SerializeField] private UISysFontLabel guildMasterLabel;
    [SerializeField] private UISysFontLabel IntroductionLabel;

    /// <summary>
    /// Set the first time setMyDetailData wires the own-guild buttons, so later refreshes do not
    /// add duplicate click handlers.
    /// </summary>
    private bool initializedButtons = false;

    /// <summary>
    /// Cached so that setOtherDetailButton can remove exactly the instances it added. A new lambda
    /// would be a different delegate, and -= would not find it.
    /// </summary>
    private UIClickListener.VoidDelegate entryClick;
    private UIClickListener.VoidDelegate entryCancelClick;

    //! event
    public event System.Action<CharacterUID> onMasterButton = (uid) => {};
    /// <summary>
    /// Every event starts with an empty handler, so the private forwarders raise them without a
    /// null check.
    /// </summary>
    public event System.Action<GuildID> onMemberButton = (uid) => {};
    public event System.Action onEditButton = () => {};
    public event System.Action onNameChangeButton = () => {};
    public event System.Action onEntryButton = () => {};
    public event System.Action onEntryCancelButton = () => {};
    public event System.Action onRequestListButton = () => {};
    public event System.Action onBonusButton = () => {};

    //! master uid.
    private CharacterUID masterUID = new CharacterUID(0);

    //! guild uid.
    private GuildID guildUID = new GuildID(0);

    //! guild member num.
    public uint guildMemberNum { get; private set; }

    //! guild member max.
    public uint guildMemberMax { get; private set; }

    /// <summary>
    /// Keys of messageIds; every id here is read from the GILD sheet.
    /// </summary>
    private enum message {
        Level,
        Exp,
        Master,
        Member,
        MemberButton,
        EditButton,
        NameChangeButton,
        EntryButton,
        EntryCancelButton,
        BonusButton,
    }

    private readonly Dictionary<ValueWrapper<message>,MessageDataId> messageIds = new Dictionary<ValueWrapper<message>,MessageDataId>{
        { new ValueWrapper<message>(message.Level), new MessageDataId(1, 4, 605)},
        { new ValueWrapper<message>(message.Exp), new MessageDataId(1, 4, 202)},
        { new ValueWrapper<message>(message.Master), new MessageDataId(1, 4, 3)},
        { new ValueWrapper<message>(message.Member), new MessageDataId(1, 4, 608)},
        { new ValueWrapper<message>(message.MemberButton), new MessageDataId(0, 4, 8)},
        { new ValueWrapper<message>(message.EditButton), new MessageDataId(0, 4, 7)},
        { new ValueWrapper<message>(message.NameChangeButton), new MessageDataId(0, 4, 22)},
        { new ValueWrapper<message>(message.EntryButton), new MessageDataId(0, 4, 11)},
        { new ValueWrapper<message>(message.EntryCancelButton), new MessageDataId(0, 4, 12)},
         {new ValueWrapper<message>(message.BonusButton), new MessageDataId(1, 7, 0)},
    };

    //! Constructor
    private void Awake() {
        // Checks some of the serialized references and logs any that are missing. It sets the
        // static captions, wires the master and member buttons, and resets both stored IDs to
        // zero.
        if (null == guildMasterButton) {Debug.LogError("guildMasterButton is null");}
        if (null == guildMemberButton) {Debug.LogError("guildMemberButton is null");}

        if (null == guildMasterLabel) {Debug.LogError("guildMasterLabel is null");}
        if (null == IntroductionLabel) {Debug.LogError("IntroductionLabel is null");}

        if (null == guildLevel) {Debug.LogError("guildLevel is null");}
        if (null == guildExp) {Debug.LogError("guildExp is null");}
        if (null == guildMember) {Debug.LogError("guildMember is null");}
        if (null == guildPointLabel) {Debug.LogError("guildPointLabel is null");}

        // The captions are fixed text. The values beside them come from setGuildLevel, setGuildExp
        // and setGuildMember.
        var levelLabel = guildLevel.FindChildAs<UISysFontLabel>("LevelLabel");
        levelLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.Level]);
        var expLabel = guildExp.FindChildAs<UISysFontLabel>("ExpLabel");
        expLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.Exp]);
        var memberLabel = guildMember.FindChildAs<UISysFontLabel>("MemberLabel");
        memberLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.Member]);
        var memberButtonLabel = guildMemberButton.FindChildAs<UISysFontLabel>("Label");
        memberButtonLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.MemberButton]);

        UIClickListener.Get(guildMasterButton).onClick += (x) => { onMasterButton_(); };
        UIClickListener.Get(guildMemberButton).onClick += (x) => { onMemberButton_(); };

        masterUID = new CharacterUID(0);
        guildUID = new GuildID(0);
    }


    /// <summary>マスターのユーザーIDをセットする</summary>
    public void setMasterUID(CharacterUID uid) {
        masterUID = uid;
    }

    /// <summary>ギルドのIDをセットする</summary>
    public void setGuildUID(GuildID uid) {
        guildUID = uid;
    }

    /// <summary>ギルドのIDを取得する</summary>
    public GuildID getGuildUID() {
        return guildUID;
    }

    /// <summary>ギルドの名前を取得する</summary>
    public string getGuildName() {
        return guildNameLabel.Text;
    }

    //! 自分のギルド詳細情報を登録する
    public void setMyDetailData(t_GuildInfo info) {
        // The stored IDs are set first, so button events raised afterwards carry this guild's IDs.
        setMasterUID(info.masterID);
        setGuildUID(info.guildID);
        setGuildLevel(info.guildLevel.ToString());
        setGuildExp(info.guildExp, info.needNextLevelUpExp, info.prevLevelExp);
        setGuildMember(info.memberNum, info.memberMaxNum);
        setIntroduction(info.introduction);
        setGuildName(info.guildName);

        // setMyDetailButton adds handlers on every call, so it runs only on the first refresh.
        if (initializedButtons == false) {
            setMyDetailButton();
            initializedButtons = true;
        }

        // The master label stays as it was until the name fetch completes on this component's
        // coroutine runner.
        MyPageData.Instance.FetchMypageDataAsync(info.masterID).OnComplete((mr) => {
            setGuildMasterName(mr.Result.m_name);
        }).Start(new CoroutineRunner(this));

    }


    /// <summary>他のギルド詳細情報を登録する</summary>
    public void setOtherDetailData(t_GuildInfo info) {
        // Same data as setMyDetailData but no button wiring. The entry button's state is set by
        // setOtherDetailButton.
        setMasterUID(info.masterID);
        setGuildUID(info.guildID);

        setGuildName(info.guildName);
        setGuildLevel(info.guildLevel.ToString());
        setGuildExp(info.guildExp, info.needNextLevelUpExp, info.prevLevelExp);
        setGuildMember(info.memberNum, info.memberMaxNum);
        setIntroduction(info.introduction);

        MyPageData.Instance.FetchMypageDataAsync(info.masterID).OnComplete((mr)=>{
            setGuildMasterName(mr.Result.m_name);
        }).Start(new CoroutineRunner(this));
    }

    /// <summary>ボタンの設定を行う</summary>
    public void setMyDetailButton() {
        // Captions the edit, rename and bonus buttons and subscribes the four own-guild handlers.
        // Each call adds another subscription, which is why it is guarded by initializedButtons
        // when called from setMyDetailData.
        if (null == editButton) {Debug.LogError("editButton is null");}
        if (null == nameChangeButton) {Debug.LogError("nameChangeButton is null");}
        if (null == bonusButton) {Debug.LogError("bonusButton is null");}

        var editLabel = editButton.FindChildObject("Label").GetComponent<UISysFontLabel>();
        editLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.EditButton]);
        var nameChangeLabel = nameChangeButton.FindChildObject("Label").GetComponent<UISysFontLabel>();
        nameChangeLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.NameChangeButton]);

        var bonusLabel = bonusButton.FindChildObject("Label").GetComponent<UISysFontLabel>();
        bonusLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.BonusButton]);

        UIClickListener.Get(editButton.gameObject).onClick += (x) => { onEditButton_(); };
        UIClickListener.Get(nameChangeButton.gameObject).onClick += (x) => { onNameChangeButton_(); };
        UIClickListener.Get(requestListButton.gameObject).onClick += (x) => { onRequestListButton_(); };
        UIClickListener.Get(bonusButton).onClick += (x) => { onBonusButton_(); };
    }

    /// <summary>ボタンの設定を行う</summary>
    public void setOtherDetailButton(bool entry) {
        if (null == entryButton) {Debug.LogError("entryButton is null");}
        if (null == guildNameLabel) {Debug.LogError("guildNameLabel is null");}

        var entryLabel = entryButton.FindChildObject("Label").GetComponent<UISysFontLabel>();

        // The delegates are created only once, so every call works with the same two instances.
        if (entryClick == null) { entryClick = (_) => { onEntryButton_(); }; }
        if (entryCancelClick == null) { entryCancelClick = (_) => { onEntryCancelButton_(); }; }

        // Both are removed before one is added, so after any number of calls the button carries
        // exactly one of the two handlers.
        UIClickListener.Get(entryButton.gameObject).onClick -= entryClick;
        UIClickListener.Get(entryButton.gameObject).onClick -= entryCancelClick;

        var back = entryButton.FindChildAs<UIStateSprite>("Back");
        
        // true shows the join caption with back state 0; false shows the cancel caption with back
        // state 1.
        if (entry) {
            entryLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.EntryButton]);
            UIClickListener.Get(entryButton.gameObject).onClick += entryClick;
            back.State = 0;
        } else {
            entryLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.EntryCancelButton]);
            UIClickListener.Get(entryButton.gameObject).onClick += entryCancelClick;
            back.State = 1;
        }
    }

    /// <summary>ギルドの名前を登録する</summary>
    public void setGuildName(string name, bool active = true) {
        // Callers can pass active false to keep the name stored while hiding the label.
        // getGuildName still reads it back.
        guildNameLabel.Text = name;
        NGUITools.SetActive(guildNameLabel.gameObject, active);
    }

    /// <summary>ギルドのレベルを登録する</summary>
    /// <param name="level">ギルドのレベル</param>
    public void setGuildLevel(string level) {
        var levelNum = guildLevel.FindChildAs<UISysFontLabel>("LevelNum");
        levelNum.Text = level;
    }

    /// <summary>ギルドの経験値を登録する</summary>
    /// <param name="nowExp">現在の経験値</param>
    /// <param name="maxExp">レベルアップの際に必要な経験値</param>
    /// <param name="prevLevelExp">レベルダウンした際の経験値</param>
    public void setGuildExp(GuildExp nowExp, GuildExp maxExp, GuildExp prevLevelExp) {
        // Progress is measured inside the current level: x is the span of the level, and y is how
        // far into it the guild is. Example: prev 200, next 500, now 350 gives x 300 and y 150.
        float x = (maxExp - prevLevelExp).Value;
        float y = (nowExp - prevLevelExp).Value;

        // A level with no span is shown as full, because x and y become equal.
        if (x == 0) {
            x = prevLevelExp.Value;
            y = prevLevelExp.Value;
        }

        // The bar's x scale runs from 0 to 153 in proportion to y/x. Example: 300 and 150 give 153
        // − 76.5 = 76.5.
        float scalex = 153 - 153 * (x - y) / x;

        // 0.~1. の値はcastしてしまうため、修正
        if (1 >= scalex && scalex > 0) {
            scalex = 1;
        }

        var guildExpBarSprite = guildExp.FindChildAs<UISlicedSprite>("ExpBar");
        guildExpBarSprite.transform.localScale = new Vector3(scalex, guildExpBarSprite.transform.localScale.y, guildExpBarSprite.transform.localScale.z);


        // The same ratio as a percentage. Example: 300 and 150 give "50.00%".
        float percent = 100 - 100 * (x - y) / x;

        var guildExpNumLabel = guildExp.FindChildAs<UISysFontLabel>("ExpNum");
        guildExpNumLabel.Text = string.Format("{0:f2}%", percent);
    }

    /// <summary>ギルドマスターの名前を登録する</summary>
    public void setGuildMasterName(string name) {
        var guildMasterNameLabel = guildMasterButton.FindChildAs<UISysFontLabel>("Label") ;
        guildMasterNameLabel.Text = name;

        // The caption beside the name is rewritten on every call, so it is set whenever a master
        // name arrives.
        guildMasterLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.Master]);
    }

    /// <summary>ギルドの人数を登録する</summary>
    public void setGuildMember(uint now, uint max) {
        // These are cached for callers, such as checks against the member limit, because the label
        // only holds formatted text.
        this.guildMemberNum = now;
        this.guildMemberMax = max;

        var guildMemberNumLabel = guildMember.FindChildAs<UISysFontLabel>("MemberNum");
        guildMemberNumLabel.Text = string.Format("{0}/{1}", now, max);
    }

    /// <summary>ギルドのポイントを登録する</summary>
    public void setGuildPoint(string point) {
        guildPointLabel.Text = point;
    }

    /// <summary>ギルドの紹介文を登録する</summary>
    public void setIntroduction(string introduction) {
        IntroductionLabel.Text = introduction;
    }

    /// <summary>ギルドの紹介文を取ってくる</summary>
    public string getIntroduction() {
        // Reads the label itself, so it returns whatever was last shown, including text a caller
        // wrote through getIntroductionGameObject.
        return IntroductionLabel.Text;
    }

    //! getIntroductionGameObject.
    public GameObject getIntroductionGameObject() {
        return IntroductionLabel.gameObject;
    }

    //! onMasterButton_.
    private void onMasterButton_() {
        // The UID is zero until setMasterUID or one of the detail setters has run.
        onMasterButton(this.masterUID);
    }

    //! onMemberButton_.
    private void onMemberButton_() {
        onMemberButton(this.guildUID);
    }

    //! onEditButton_.
    private void onEditButton_() {
        onEditButton();
    }

    //! onNameChangeButton_.
    private void onNameChangeButton_() {
        onNameChangeButton();
    }

    //! onEntryButton_.
    private void onEntryButton_() {
        onEntryButton();
    }

    //! onEntryCancelButton_.
    private void onEntryCancelButton_() {
        onEntryCancelButton();
    }

    //! onRequestListButton_.
    private void onRequestListButton_() {
        onRequestListButton();
    }

    //! onBonusButton_.
    private void onBonusButton_() {
        onBonusButton();
    }
}
