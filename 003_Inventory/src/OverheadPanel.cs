/*
 * Drives a world-space overhead panel that shows one character's HP gauge and name, plus a guild
 * name for other players or race and attribute icons for NPCs. Assigning Target clears the
 * previous state, picks colors and font sizes by the kind of target, and installs per-kind
 * handlers in IOnUpdate and IOnLateUpdate, which Update and LateUpdate invoke every frame. Changes
 * to relationships, guild names and display settings arrive through events and asynchronous loads.
 * Those only set flags or cached values, and Update applies them. Clear and OnDestroy remove these
 * subscriptions and stop this component's coroutines.
 */
using System;
using UnityEngine;
using SolteRex;
using Aiming.IteratorTasks;

public sealed class OverheadPanel : MonoBehaviour
{
    public enum e_NpcType
    {
        Normal,
        Unique,
        Boss,
    }

    /// <summary>
    /// Per-NPC display state, created by the Target setter and dropped by Clear. prevName and
    /// isAdjustName let OnLateUpdate_Npc rebuild the label and move the race icon only when the
    /// NPC's name changes.
    /// </summary>
    private class NpcData
    {
        public CNpc npc;
        public string prevName;
        public string displayName;
        public Color attrColor = Color.white;
        public Color raceColor = Color.white;
        public Color typeColor = Color.white;
        public Vector3 firstNamePos;
        public bool isAdjustName;
    }

    [SerializeField] UIAtlas defaultDamageTexts = null;

    [SerializeField] float displayScale = 0.005f;

    [SerializeField] int selfNameSize = 56;
    [SerializeField] int partyNameSize = 38;
    [SerializeField] int guildNameSize = 25;
    [SerializeField] int enemyNameSize = 42;

    /// <summary>
    /// Compared against Gauge.Rate in NeedBlink. Only player targets can blink, because the setter
    /// sets _needBlink to false for all other targets.
    /// </summary>
    [SerializeField] float blinkStartRate = 0.4f;

    [SerializeField] Color ownerPlayerGaugeColor;
    [SerializeField] Color ownerPlayerGaugeColorDec;
    [SerializeField] Color partyPlayerGaugeColor;
    [SerializeField] Color partyPlayerGaugeColorDec;
    [SerializeField] Color normalEnemyGaugeColor;
    [SerializeField] Color normalEnemyGaugeColorDec;

    [SerializeField] UISprite npcRaceFrame;
    [SerializeField] UISprite npcRaceIcon;

    /// <summary>
    /// Set from events and async callbacks and consumed once by Update, which then recomputes the
    /// name color.
    /// </summary>
    private bool changeRelationStatus = false;
    private NpcData _npcdata = null;

    /// <summary>
    /// Per-target handlers that the Target setter swaps in. They start as empty delegates, so
    /// Update and LateUpdate can invoke them before any target is set.
    /// </summary>
    private event Action IOnUpdate = delegate { };
    private event Action IOnLateUpdate = delegate { };

    bool _needBlink = false;

    CChar _target;

    public CChar Target
    {
        get => _target;
        // Clear runs first, so labels, positions, subscriptions and coroutines left from the
        // previous target are reset before the new styling is applied. COwnPlayer is tested before
        // CPlayer, so a target matching both checks gets the own-player styling.
        set
        {
            this._target = value;
            this.Clear();
            if (value is COwnPlayer)
            {
                this.SolidBar.color = this.ownerPlayerGaugeColor;
                this.DecreasingPhantomBar.color = this.ownerPlayerGaugeColorDec;
                this.Name.FontSize = this.selfNameSize;
                this._needBlink = true;
                // The own player gets no guild name and no friend or guild coloring, only a
                // possible PvP team color.
                this.IOnLateUpdate = this.OnLateUpdate_Player;
                this.npcRaceFrame.enabled = this.npcRaceIcon.enabled = false;
                this.TrySetPvPNameColor(this.Target as CPlayer);
            }
            else if (value is CPlayer)
            {
                this.SolidBar.color = this.partyPlayerGaugeColor;
                this.DecreasingPhantomBar.color = this.partyPlayerGaugeColorDec;
                this.Name.FontSize = this.partyNameSize;
                this.GuildName.FontSize = this.GuildNameShadow.FontSize = this.guildNameSize;
                this._needBlink = true;
                this.IOnLateUpdate = this.OnLateUpdate_Player;
                this.npcRaceFrame.enabled = this.npcRaceIcon.enabled = false;
                this.SetPlayerRelationshipsNameColor(this.Target as CPlayer);
                this.SetGuildName(this.Target as CPlayer);
                this.TrySetPvPNameColor(this.Target as CPlayer);
            }
            else
            {
                // Non-player targets are colored by whether they are hostile to the own player.
                // Unlike the player branches, this branch also installs an IOnUpdate handler.
                if (value.IsEnemy(CharManager.Instance.OwnPlayer, true))
                {
                    this.SolidBar.color = this.normalEnemyGaugeColor;
                    this.DecreasingPhantomBar.color = this.normalEnemyGaugeColorDec;
                    this.Name.FontSize = this.enemyNameSize;
                }
                else
                {
                    this.SolidBar.color = this.partyPlayerGaugeColor;
                    this.DecreasingPhantomBar.color = this.partyPlayerGaugeColorDec;
                    this.Name.FontSize = this.partyNameSize;
                }
                this._needBlink = false;
                this.IOnLateUpdate = this.OnLateUpdate_Npc;
                this.IOnUpdate = this.OnUpdate_Npc;
                this.npcRaceFrame.enabled = this.npcRaceIcon.enabled = true;

                // The type color prefers Boss over Unique over Normal, so an NPC flagged as both
                // boss and unique is colored as a boss.
                var npc = value as CNpc;
                this._npcdata = new NpcData 
                { 
                    npc = npc, 
                    prevName = string.Empty,
                    displayName = string.Empty,
                    attrColor = npc.Attribute.ToCommonParameterColor(),
                    raceColor = npc.Race.ToCommonParameterColor(),
                    typeColor = npc.IsBoss ? e_NpcType.Boss.ToCommonParameterColor() : npc.IsUnique ? e_NpcType.Unique.ToCommonParameterColor() : e_NpcType.Normal.ToCommonParameterColor(),
                    firstNamePos = NameInitializePos,
                };
                // The frame takes the attribute color, the icon the race color and the name the
                // type color.
                this.npcRaceFrame.color = this._npcdata.attrColor;
                this.npcRaceIcon.color = this._npcdata.raceColor;
                this.Name.color = this._npcdata.typeColor;
            }
            // Runs for every branch: the rising phantom bar is a whitened solid color, and
            // blinking starts from the solid color.
            this.IncreasingPhantomBar.color = this.SolidBar.color.Whiten();
            this.Blink.PrimaryColor = this.SolidBar.color;
        }
    }
    public UIAtlas DamageTextAtlas
    {
        get { return this.defaultDamageTexts; }
    }

    bool NeedBlink
    {
        get
        {
            return this._needBlink && this.Gauge.Rate < this.blinkStartRate;
        }
    }

    CMainMenuGauge Gauge
    {
        get;
        set;
    }

    UISprite[] GaugeSprites
    {
        get;
        set;
    }

    UIWidget GaugeFrame
    {
        get;
        set;
    }

    UIWidget GaugeBase
    {
        get;
        set;
    }

    UIWidget SolidBar
    {
        get;
        set;
    }

    UIWidget IncreasingPhantomBar
    {
        get;
        set;
    }

    UIWidget DecreasingPhantomBar
    {
        get;
        set;
    }

    UISysFontLabel Name
    {
        get;
        set;
    }

    UISysFontLabel GuildName
    {
        get;
        set;
    }

    UISysFontLabel GuildNameShadow
    {
        get;
        set;
    }

    UIPanel Panel
    {
        get;
        set;
    }

    UIPanel DisconnectedNotify
    {
        get;
        set;
    }

    UIBlink Blink
    {
        get;
        set;
    }

    string _GuildNameInternal;
    /// <summary>
    /// Setting this, from the async load or a server update, only raises needUpdateGuildName.
    /// Update later copies the text into both labels.
    /// </summary>
    string GuildNameInternal
    {
        get => this._GuildNameInternal;
        set
        {
            this._GuildNameInternal = value;
            this.needUpdateGuildName = true;
        }
    }

    /// <summary>
    /// Captures the label's position lazily on first read. That first read happens in Clear when
    /// the first Target is set, before any NPC name adjustment can move the label. Clear then
    /// restores this position for every later target.
    /// </summary>
    Vector3 NameInitializePos
    {
        get
        {
            if (!this._NameInitializePos.HasValue)
            {
                this._NameInitializePos = this.Name.transform.localPosition;
            }
            return this._NameInitializePos.Value;
        }
    }

    Vector3? _NameInitializePos;

    Vector3 GuildNameInitializePos
    {
        get
        {
            if (!this._GuildNameInitializePos.HasValue)
            {
                this._GuildNameInitializePos = this.GuildName.transform.localPosition;
            }
            return this._GuildNameInitializePos.Value;
        }
    }

    Vector3? _GuildNameInitializePos;

    Vector3 GuildNameShadowInitializePos
    {
        get
        {
            if (!this._GuildNameShadowInitializePos.HasValue)
            {
                this._GuildNameShadowInitializePos = this.GuildNameShadow.transform.localPosition;
            }
            return this._GuildNameShadowInitializePos.Value;
        }
    }

    Vector3? _GuildNameShadowInitializePos;

    /// <summary>
    /// Caches the position of the icon's parent, which OnLateUpdate_Npc moves. Only the y and z of
    /// this position are reused there.
    /// </summary>
    Vector3 NpcRaceIconInitializePos
    {
        get
        {
            if (!this._NpcRaceIconInitializePos.HasValue)
            {
                this._NpcRaceIconInitializePos = this.npcRaceIcon.transform.parent.localPosition;
            }
            return this._NpcRaceIconInitializePos.Value;
        }
    }

    Vector3? _NpcRaceIconInitializePos;

    /// <summary>
    /// Resolves child widgets by name. The Target setter dereferences them, so Target must not be
    /// assigned before Awake has run.
    /// </summary>
    void Awake()
    {
        this.Gauge = this.transform.FindChildAs<CMainMenuGauge>("Gauge");
        this.GaugeSprites = this.Gauge.GetComponentsInChildren<UISprite>();
        this.GaugeFrame = this.transform.FindChildAs<UIWidget>("GaugeFrame");
        this.GaugeBase = this.transform.FindChildAs<UIWidget>("GaugeBase");
        this.SolidBar = this.Gauge.transform.FindChildAs<UIWidget>("Bar");
        this.IncreasingPhantomBar = this.Gauge.transform.FindChildAs<UIWidget>("Inc");
        this.DecreasingPhantomBar = this.Gauge.transform.FindChildAs<UIWidget>("Dec");
        this.Blink = this.Gauge.GetComponent<UIBlink>();
        this.Name = this.transform.FindChildAs<UISysFontLabel>("NameLabel");
        this.GuildName = this.transform.FindChildAs<UISysFontLabel>("GuildNameLabel");
        this.GuildNameShadow = this.transform.FindChildAs<UISysFontLabel>("GuildNameShadowLabel");
        this.Panel = this.GetComponent<UIPanel>();
        this.DisconnectedNotify = this.transform.FindChildAs<UIPanel>("DisconnectedNotify");

        this.DisconnectedNotify.enabled = false;

        // Scales the whole panel uniformly. At 0.005, 200 local UI units span one world unit.
        this.transform.localScale = Vector3.one * this.displayScale;
    }

    /// <summary>
    /// Returns the panel to a neutral state: guild labels hidden, name white at its cached
    /// position, no blink, no NPC data and no per-frame NPC update. IOnLateUpdate is left alone
    /// because every branch of the Target setter replaces it.
    /// </summary>
    void Clear()
    {
        this.DisconnectedNotify.enabled = false;

        this.Name.enabled = true;
        this.Name.color = Color.white;
        this.Name.transform.localPosition = this.NameInitializePos;

        this.GuildName.enabled = false;
        this.GuildName.color = this.GuildNameColor;
        this.GuildName.transform.localPosition = this.GuildNameInitializePos;

        this.GuildNameShadow.enabled = false;
        this.GuildNameShadow.color = Color.black;
        this.GuildNameShadow.transform.localPosition = this.GuildNameShadowInitializePos;

        this.Blink.enabled = false;
        this.IOnUpdate = () => { };

        this._npcdata = null;

        // Unsubscribing here and below keeps events meant for the previous target from raising
        // flags on this panel after it is retargeted.
        if (null != this._guildCache)
        {
            this._guildCache.update -= this.EnableChangeRelationStatusFlag;
            this._guildCache = null;
        }

        MyPageData.Instance.OnChangedRelationStatus -= this.EnableChangeRelationStatusFlag;
        CGmClCli.Instance.OnRecvGmsvGuildNameUpdateRequest -= this.OnRecvGuildNameUpdateRequest;
        ClientDisplaySettingManager.Instance.OnChangeDisplayGuildNameSetting -= this.OnChangeGuildNameDisplaySetting;
        this.StopAllCoroutines();
    }

    static float lastTime = 0.0f;
    static Vector3 _cachedDir = Vector3.zero;

    /// <summary>
    /// Camera forward in world space. It is recomputed at most once per Time.time value and shared
    /// by all panels through static fields, so Camera.main is queried once per frame however many
    /// panels read it.
    /// </summary>
    public static Vector3 CachedDirection
    {
        get
        {
            var now = Time.time;
            if (lastTime != now)
            {
                _cachedDir = Camera.main.transform.TransformDirection(Vector3.forward);
                lastTime = now;
            }
            return _cachedDir;
        }
    }

    /// <summary>
    /// Repeats Clear's unsubscriptions so the event sources stop holding delegates that point to a
    /// destroyed panel.
    /// </summary>
    void OnDestroy()
    {
        if (null != this._guildCache)
        {
            this._guildCache.update -= this.EnableChangeRelationStatusFlag;
            this._guildCache = null;
        }

        MyPageData.Instance.OnChangedRelationStatus -= this.EnableChangeRelationStatusFlag;
        if (null != CGmClCli.Instance)
            CGmClCli.Instance.OnRecvGmsvGuildNameUpdateRequest -= this.OnRecvGuildNameUpdateRequest;
        ClientDisplaySettingManager.Instance.OnChangeDisplayGuildNameSetting -= this.OnChangeGuildNameDisplaySetting;
        this.StopAllCoroutines();
    }

    void Update()
    {
        // The panel shows only when a target exists, is alive, has finished loading its model, and
        // has its gauge or its nameplate visible.
        var isVisibleMapLoading = (null != this.Target && !this.Target.Model.Loading && (this.Target.VisibleGauge || this.Target.VisibleNamePlate));

        this.Panel.enabled = (null == this.Target || this.Target.IsDead) ? false : isVisibleMapLoading;
        if (null == this.Target) return;

        this.SetVisibleGauge(this.Target.VisibleGauge);
        this.SetVisibleNamePlate(this.Target.VisibleNamePlate);

        // The name color is rebuilt starting from white. The PvP team color is set synchronously,
        // while the relationship and guild colors arrive later and only overwrite white or the
        // friend color. As a result, the guild member color beats the friend color whichever load
        // finishes first, and a PvP team color set here is kept by both callbacks.
        if (this.changeRelationStatus)
        {
            this.Name.color = Color.white;
            this.ChangeRelationshipsColor();
            this.ChangeGuildMemberColor();
            TrySetPvPNameColor(this.Target as CPlayer);
            this.changeRelationStatus = false;
        }

        // Both guild labels are hidden first. They are re-enabled only for other players in a town
        // or a non-party lobby while the guild-name setting is on, so turning the setting off
        // hides the name on the next frame.
        if (this.needUpdateGuildName)
        {
            this.GuildNameShadow.Text = this.GuildName.Text = this.GuildNameInternal;
            this.GuildNameShadow.enabled = this.GuildName.enabled = false;

            if (!(this.Target is COwnPlayer))
            {
                if (MainScene.IsTown() || (MainScene.IsLobby() && !MainScene.IsPartyLobby()))
                {
                    if (ClientDisplaySettingManager.Instance.IsDisplayGuildName)
                    {
                        this.GuildNameShadow.enabled = this.GuildName.enabled = true;
                    }
                }
            }
            this.needUpdateGuildName = false;
        }
        // Runs the NPC handler; for players this is still the empty delegate that Clear set.
        this.IOnUpdate();
    }

    private void SetVisibleGauge(bool b)
    {
        for (int i = 0; i < this.GaugeSprites.Length; i++)
        {
            this.GaugeSprites[i].enabled = b;
        }
        this.GaugeFrame.enabled = b;
        this.GaugeBase.enabled = b;
    }


    /// <summary>
    /// This method only hides. Showing the name and icons again is left to OnUpdate_Npc or
    /// SetTutorialModeNpcVisible.
    /// </summary>
    private void SetVisibleNamePlate(bool b)
    {
        if (!b)
            this.EnabledExceptForHPBar = false;
    }


    void LateUpdate()
    {
        this.IOnLateUpdate();
    }

    /// <summary>
    /// Deadline after which a normal NPC hides its name and race icons. It is null while no
    /// countdown is running.
    /// </summary>
    DateTime? ChangeEnabledExceptForHPBarTime = null;
    /// <summary>
    /// Bosses and unique NPCs are skipped. For other NPCs, the first frame with hate, or any frame
    /// on the first tutorial map, sets the deadline to now plus the configured delay, and the
    /// labels hide once it passes. The deadline stays set, so the labels stay hidden until hate
    /// ends. Then the labels are shown again and the deadline is cleared.
    /// </summary>
    void OnUpdate_Npc()
    {
        if (this._npcdata == null) return;
        if (this._npcdata.npc.IsBoss || this._npcdata.npc.IsUnique) return;

        if (this._npcdata.npc.HaveHate || CharManager.Instance.existFirstTutorialMap)
        {
            if (!this.ChangeEnabledExceptForHPBarTime.HasValue)
            {
                this.ChangeEnabledExceptForHPBarTime = DateTime.Now + TimeSpan.FromSeconds(CommonParameterLoader.Instance.getFloatData(e_CommonParameter_Float.BATTLE_ENEMY_INFO_HIDE_DELAY));
            }
            else if (this.ChangeEnabledExceptForHPBarTime <= DateTime.Now)
            {
                this.EnabledExceptForHPBar = false;
            }
        }
        else
        {
            this.EnabledExceptForHPBar = true;
            this.ChangeEnabledExceptForHPBarTime = null;
        }
    }

    /// <summary>
    /// The getter reports only the race frame's state, which the setter always keeps equal to the
    /// name and the icon.
    /// </summary>
    private bool EnabledExceptForHPBar
    {
        get
        {
            return this.npcRaceFrame.enabled;
        }
        set
        {
            bool b = value;
            this.Name.enabled = b;
            this.npcRaceIcon.enabled = b;
            this.npcRaceFrame.enabled = b;
        }
    }

    void OnLateUpdate_Player()
    {
        // Points the panel's forward along the camera's forward. Every panel therefore faces the
        // same way as the view rather than toward the camera's position.
        this.transform.LookAt(this.transform.position + CachedDirection);
        if (null == Target) return;

        this.Gauge.Value = (uint)Target.Status.NowHP;
        this.Gauge.MaxValue = (uint)Target.Status.MaxHP;
        this.Name.Text = Target.Name;

        this.Blink.enabled = NeedBlink;
        // Relies on the player branches of the Target setter having installed this handler, so
        // Target is treated as a CPlayer here.
        this.DisconnectedNotify.enabled = (Target as CPlayer).ConnectionStatus == CPlayer.ConnectionStatuses.Disconnected;
    }
    void OnLateUpdate_Npc()
    {
        this.transform.LookAt(this.transform.position + CachedDirection);

        if (this._npcdata == null) return;

        // The label is rebuilt only when the name changes; for example, level 12 and the name
        // Slime give "Lv12 Slime". The level is read only at that point, so a level change alone
        // does not refresh the label.
        if (this._npcdata.prevName != this._npcdata.npc.Name)
        {
            this._npcdata.displayName = $"Lv{this._npcdata.npc.Lv} {this._npcdata.npc.Name}";
            this._npcdata.prevName = this._npcdata.npc.Name;
            this._npcdata.isAdjustName = false;
        }

        // Repositioning waits until the label already shows the new text, which is set at the end
        // of the previous LateUpdate. It then waits one more frame so TextWidthPixels reflects
        // that text. Example: name origin x 0, text width 100 and frame scale x 40 give cwidth 20.
        // The icon parent goes to 0 - 50 - 20 - 8 + 20 = -58 and the name to x 20. That puts the
        // icon 28 units (cwidth plus 8) left of the name's left edge at -30.
        if (!this._npcdata.isAdjustName && Name.Text == this._npcdata.displayName)
        {
            Task.Empty().DelayFrameTask(1).OnComplete(_ =>
            {
                var nameTipsPos = this.NpcRaceIconInitializePos;
                float cwidth = this.npcRaceFrame.transform.localScale.x / 2.0f;
                var transform = this.npcRaceIcon.transform.parent;
                transform.localPosition = new Vector3(this._npcdata.firstNamePos.x - this.Name.TextWidthPixels / 2 - cwidth - 8.0f, nameTipsPos.y, nameTipsPos.z);
                transform.localPosition += Vector3.right * cwidth;

                this.Name.transform.localPosition = this._npcdata.firstNamePos + Vector3.right * cwidth;
            }).Start(new CoroutineRunner(this));
            this._npcdata.isAdjustName = true;
        }

        this.Gauge.Value = (uint)Target.Status.NowHP;
        this.Gauge.MaxValue = (uint)Target.Status.MaxHP;

        this.Name.Text = this._npcdata.displayName;

        this.Blink.enabled = NeedBlink;
    }

    /// <summary>
    /// Only group values 2 through 5 pass this check.
    /// </summary>
    static bool IsPvPTeam(e_CharGroup Group) => (1 < (int)Group && (int)Group < 6);

    /// <summary>
    /// Subscribes to relation changes and loads the guild cache, once per target, since Clear drops
    /// both. Raising the flag makes the next Update compute the name color.
    /// </summary>
    public void SetPlayerRelationshipsNameColor(CPlayer Target)
    {
        if (null == this._guildCache)
        {
            MyPageData.Instance.OnChangedRelationStatus += this.EnableChangeRelationStatusFlag;

            GuildCache.Load(false).OnComplete(g => {
                this._guildCache = g.Result;
                this._guildCache.update += this.EnableChangeRelationStatusFlag;
            }).Start(new CoroutineRunner(this));
        }

        this.changeRelationStatus = true;
    }

    /// <summary>
    /// Guild names are fetched only in a town or a non-party lobby, and never for the own player.
    /// If the result has FirstGuild set, no name is stored and no update or setting subscriptions
    /// are added.
    /// </summary>
    private void SetGuildName(CPlayer Target, bool forceInvalidate = false)
    {
        if (!MainScene.IsTown() && (!MainScene.IsLobby() || MainScene.IsPartyLobby()))
            return;
        if (Target is COwnPlayer) return;


        GuildNameCache.LoadAsync(Target.Uid, forceInvalidate)
            .OnComplete(t =>
            {
                if (!t.Result.FirstGuild)
                {
                    this.GuildNameInternal = t.Result.GuildName;

                    CGmClCli.Instance.OnRecvGmsvGuildNameUpdateRequest += this.OnRecvGuildNameUpdateRequest;
                    ClientDisplaySettingManager.Instance.OnChangeDisplayGuildNameSetting += OnChangeGuildNameDisplaySetting;
                }
            }).Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// One server message can carry many characters. Entries with firstGuild set are ignored, and
    /// each entry matching this target's Uid replaces the stored name.
    /// </summary>
    private void OnRecvGuildNameUpdateRequest(GmsvGuildNameUpdateRequest param)
    {
        foreach (var d in param.data)
        {
            if (d.firstGuild)
            {
                continue;
            }
            if (Target.Uid == d.characterUID)
            {
                GuildNameInternal = d.guildName;
            }
        }
    }

    private void OnChangeGuildNameDisplaySetting(bool isDisplay) => this.needUpdateGuildName = true;

    GuildCache _guildCache = null;
    bool needUpdateGuildName = false;

    void EnableChangeRelationStatusFlag(GuildCache g) => this.EnableChangeRelationStatusFlag();

    void EnableChangeRelationStatusFlag() => this.changeRelationStatus = true;

    /// <summary>
    /// Switches between the friend color and white, but only while the name is still white or
    /// friend-colored, so guild or PvP colors applied in the meantime survive. A Uid missing from
    /// the result counts as not a friend.
    /// </summary>
    void ChangeRelationshipsColor()
    {
        MyPageData.Instance.FetchRelationsAsync(this.Target.Uid).OnComplete(r =>
        {
            if (this.Name.color == Color.white || this.Name.color == this.FriendColor)
            {
                this.Name.color = r.Result.GetOr(this.Target.Uid, Relation.notFriend) == Relation.friendship ? this.FriendColor : Color.white;
            }
        }).Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// Guild members get the guild color over white or the friend color. For non-members, any other
    /// color is reset to white, except on a PvP map or for a PvP team group, which keeps PvP team
    /// colors.
    /// </summary>
    void ChangeGuildMemberColor()
    {
        GuildCache.Load(false).OnComplete(g =>
        {
            if (null != g.Result.guildData.getGuildMember(this.Target.Uid))
            {
                if (this.Name.color == Color.white || this.Name.color == this.FriendColor)
                {
                    this.Name.color = this.GuildMemberColor;
                }
            }
            else if (this.Name.color != Color.white
                && this.Name.color != this.FriendColor
                && !MainScene.IsPvPMap()
                && !IsPvPTeam(this.Target.CharGroup))
            {
                this.Name.color = Color.white;
            }
        }).Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// Does nothing for a null target. Outside a PvP map, or for groups other than 2 to 5, the
    /// current color is left unchanged.
    /// </summary>
    public void TrySetPvPNameColor(CPlayer Target)
    {
        if (null == Target) return;

        if (MainScene.IsPvPMap() && IsPvPTeam(Target.CharGroup))
        {
            Name.color = PvPController.GetTeamColor(Target.CharGroup);
        }
    }

    public void SetTutorialModeNpcVisible(bool mode)
    {
        this.EnabledExceptForHPBar = mode;
    }

    Color? _FriendColor;
    /// <summary>
    /// Each of these colors is read from the common parameters on first use and then cached per
    /// panel.
    /// </summary>
    Color FriendColor => (this._FriendColor = this._FriendColor ?? CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_Friend)).Value;

    Color? _GuildColor;
    Color GuildMemberColor => (this._GuildColor = this._GuildColor ?? CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_GuildMember)).Value;

    Color? _GuildNameColor;
    Color GuildNameColor => (this._GuildNameColor = this._GuildNameColor ?? CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_GuildName)).Value;
}
