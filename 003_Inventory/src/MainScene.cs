/*
 * Declares the state half of a scene-wide component. It holds serialized references to UI prefabs
 * and scene objects, read-only accessors for them, and fields for the current map, the window
 * queue, results and guild data. A static Instance property exposes the component and can only be
 * set from inside the class. Blocking input goes through InputBlock, which creates an InputBlocker
 * and fades the virtual pad out, then disposes it and fades the pad back in. The constructor sets
 * up a pool of overhead panels that are kept transparent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

using DungeonId = SolteRex.DungeonId;
using Aiming.IteratorTasks;

using ItemSrcId = SolteRex.ItemSrcId;


public sealed partial class MainScene : MonoBehaviour
{
	/// <summary>
	/// Static access point to the component; only code inside this class can assign it, and the
	/// overhead panel pool relies on it.
	/// </summary>
	public static MainScene Instance { get; private set; }

	public VirtualStick VirtualStick {
		get { return _virtualStick; }
	}
	[SerializeField]
	private UIAnchor _anchor;
	[SerializeField]
	private CombatTextController _combatTextController;
	[SerializeField]
	private VirtualStick _virtualStick;
	[SerializeField]
	private ActionButton _actionButton;
	[SerializeField]
	private CMainMenu _mainMenu;

	[SerializeField]
	private WatchingMenu _watchingMenuPrefab;
	[SerializeField]
	private WatchingCameraController _watchingCameraControllerPrefab;

	[SerializeField]
	private ChargeVLPointController _chargeVLPointViewPrefab;

	[SerializeField]
	private MapViewController _mapViewPrefab;

	public ActionButton ActionButton {
		get { return _actionButton; }
	}

	public CMainMenu MainMenu {
		get { return _mainMenu; }
	}

	public UIAnchor Anchor {
		get { return _anchor; }
	}

	public CombatTextController CombatTextController {
		get { return _combatTextController; }
	}
	[SerializeField]
	private RevivalWindow _revivalWindow;
	[SerializeField]
	private RaidRevivalWindow _raidRevivalWindow;

	[SerializeField]
	private BackTownDialog _backTownDialogPrefab;

	[SerializeField]
	private PvPRevivalWindow _PvPRevivalWindow;

	[SerializeField]
	private Inventory.InventoryRootWindow _inventoryPrefab;

	[SerializeField]
	private MypageWindow _mypageWindowPrefab;
	[SerializeField]
	private SkillWindow _skillWindowPrefab; 


	[SerializeField]
	private LobbyCommand _lobbyCommandPrefab;

	[SerializeField]
	private LobbyCommand _partyLobbyCommandPrefab;

	public OverheadPanel OverheadPanelPrefab {
		get { return _overheadPanel; }
	}
	[SerializeField]
	private OverheadPanel _overheadPanel;

	public MapGeometry Geometry { get; private set; }

	public MapInfoSrcData CurrentMap { get; private set; }
	/// <summary>
	/// Null when there is no current map; otherwise CurrentMap.NextMapId is looked up in the
	/// loader's Maps with GetOrDefault, so an id missing from Maps gives the default rather than an
	/// exception.
	/// </summary>
	public MapInfoSrcData NextMap {
		get {
			return CurrentMap == null ? null :
				AreaMapDataLoader.Instance.Maps.GetOrDefault(CurrentMap.NextMapId);
		}
	}

	public LobbyCommand LobbyCommand {
		get { return lobbyCommand; }
	}

	[SerializeField]
	private TreasureBoxWindow _treasureBoxWindow;

	[SerializeField]
	private SuspendForLoadScreen _waiter;
	[SerializeField]
	private PresentBoxWindow _presentBoxPrefab;

	[SerializeField]
	private MailPostWindow _mailPostPrefab;

	[SerializeField]
	private QuestWindow _questWindow;

	[SerializeField]
	private OpenResultWindow _resultButtonPrefab;

	[SerializeField]
	private DungeonResultWindow.NormalDungeonResultWindow normalDungeonResultWindowPrefab;

	[SerializeField]
	private DungeonList _dungeonListPrefab;

	[SerializeField]
	private NewGachaWindow _newGachaWindowPrefab;

	[SerializeField]
	private SettingWindow _settingWindowPrefab;

	[SerializeField]
	private CodeWindow _codeWindowPrefab;

	[SerializeField]
	private DebugCommandControl debugCommandControlPrefab;

	[SerializeField]
	private WebWindow webWindowPrefab;

	[SerializeField]
	private LoginBonusWindow _loginBonusWindowPrefab;
	
	[SerializeField]
	private FriendRequestListWindow _friendRequestListWindowPrefab;

	[SerializeField]
	private PartyInvitationListWindow _partyInvitationListWindowPrefab;
		
	[SerializeField]
	private CoinShopWindow _coinShopWindowPrefab;

	[SerializeField]
	private CharaScreenController _screenController;

	public UnityEngine.GameObject WarningPrefab {
		get { return _WarningPrefab; }
	}
	[SerializeField]
	private UnityEngine.GameObject _WarningPrefab;

	[SerializeField]
	private UIPanel _fadeOutForTeleportPrefab;

	[SerializeField]
	private UIPanel fadeOutForStartingRaidPrefab;
	[SerializeField]
	private UnityEngine.Camera startingRaidEffectAnimationCamera;
	public UnityEngine.Camera StartingRaidEffectAnimationCamera {
		get { return startingRaidEffectAnimationCamera; }
	}

	/// <summary>
	/// Parents a new map view under the anchor and returns its InitAsync task, so callers get the
	/// controller only after it has initialized.
	/// </summary>
	public Task<MapViewController> CreateMapViewControllerAsync()
	{
		var mapView = UnityExtensions.InstantiateAsChildOf(_mapViewPrefab, Anchor.gameObject);
		// Vector3.back is (0,0,-1), so a view created at local z 0 ends up at z -100.
		mapView.transform.localPosition += UnityEngine.Vector3.back * 100;
		return mapView.InitAsync();
	}

	// ギルド機能用

	[SerializeField]
	private UnityEngine.GameObject guildSearchPrefab;

	[SerializeField]
	private UnityEngine.GameObject guildMemberPrefab;

	[SerializeField]
	private UnityEngine.GameObject guildDetailPrefab;

	[SerializeField]
	private UnityEngine.GameObject guildSettingPrefab;

	[SerializeField]
	private UnityEngine.GameObject guildInvitationListPrefab;
	
	[SerializeField]
	private UnityEngine.GameObject guildInvitationMessagePrefab;

	[SerializeField]
	private GuildRankingList guildRankingListPrefab;

	[SerializeField]
	private JoiningGuildTutorialListWindow joiningGuildTutorialListWindowPrefab;

	[SerializeField]
	private JoiningGuildTutorialPlayingStyleWindow joiningGuildTutorialPlayingStyleWindowPrefab;
	[SerializeField]
	private JoiningGuildTutorialJoiningWindow joiningGuildTutorialJoiningWindowPrefab;

	/// <summary>
	/// Local positions for the three guild tutorial windows: the list window sits at z -200 and the
	/// other two at z -500.
	/// </summary>
	readonly static UnityEngine.Vector3 joiningGuildTutorialListWindowPosition = new UnityEngine.Vector3(0, 0, -200);
	readonly static UnityEngine.Vector3 joiningGuildTutorialPlayingStyleWindowPosition = new UnityEngine.Vector3(0, 0, -500);
	readonly static UnityEngine.Vector3 joiningGuildTutorialJoiningWindowPosition = new UnityEngine.Vector3(0, 0, -500);

	[SerializeField]
	private UnityEngine.GameObject charaSearchPrefab;

	[SerializeField]
	private Raid.RaidTimeoutResultWindow raidTimeoutResultWindowPrefab;

	[SerializeField]
	private Raid.RaidFinalResultWindow raidFinalResultWindowPrefab;

	[SerializeField]
	private UnityEngine.GameObject raidRealtimeRankingPrefab;

	[SerializeField]
	private Raid.RaidDamageReachedNotification raidDamageReachedNotificationPrefab;

	[SerializeField]
	private Raid.RaidDamageRewardObtainNotification raidDamageRewardObtainNotificationPrefab;

	[SerializeField]
	private WaveDungeonController waveDungeonControllerPrefab;

	[SerializeField]
	private UIBaseAnimationEventHandler mapTitleEffectPrefab;
	[SerializeField]
	private UIBaseAnimationEventHandler dungeonTitleEffectPrefab;

	[SerializeField]
	private FirstRewardWindow firstRewardViewPrefab;

	[SerializeField]
	private DisplayDamageEffect displayDamageEffect;

	[SerializeField]
	private Announcer announcer;
	AnnouncementReceiver announceReceiver;
	
	public SolteRex.RaidId OpenRaidId { get; set; }
	

	[SerializeField]
	Adventure.AdventureFactory adventureFactory;
	public Adventure.AdventureFactory AdventureFactory {
		get { return adventureFactory; }
	}


	LobbyCommand lobbyCommand;

	SolteRex.GmsvWarp warpInfo;

	SolteRex.GmsvContinueLoginOK continueLogin;

	delegate void OccurEventDelegate (bool hasAppear);
	/// <summary>
	/// Callbacks keyed by MulId, each taking a flag for whether the thing appeared.
	/// </summary>
	Dictionary<MulId, OccurEventDelegate>
	OccurEventListeners = new Dictionary<MulId, OccurEventDelegate> ();
	readonly static SolteRex.QuestNo SkillTutorialQuestId = new SolteRex.QuestNo (5);
	readonly static SolteRex.QuestNo OpenTreasureTutorialQuest = new SolteRex.QuestNo (3);
	public bool IsClearedMissionForestFlag { get; private set; }
	public bool IsGachaTutorialAccountCharaFinish { get; private set; }
	public bool FinishInitializeGachaTutorialCheck { get; private set; }

	bool isMissionClearedWhenContinue;
	bool isMissionFailedWhenContinue;


	public bool IsWaveDungeon { get; private set; }

	public DarkenStack Darken { get; private set; }

	public PvPController PvPController { get; private set; }


	BattleUI.BattleUI battleUI;

	/// <summary>
	/// Pending windows ordered by priority; currentWindowTask holds the task of the one being
	/// shown.
	/// </summary>
	PriorityQueue<PriorityWindow> windowQueue;

	Task currentWindowTask;

	/// <summary>
	/// Static, so every MainScene instance shares this flag.
	/// </summary>
	private static bool waitingGuildNotifyButtonClick = false;

	private UIAPGauge.AnimationReserverOnServerWarp apAnimationReserverOnServerWarp;

	/// <summary>
	/// Created on first read and reused after that, so this never returns null and all callers
	/// share one holder.
	/// </summary>
	public DraggingSlotHolder DraggingHolder
	{
		get
		{
			if(draggingHolder == null)
			{
				draggingHolder = new DraggingSlotHolder();
			}
			return draggingHolder;
		}
	}
	private DraggingSlotHolder draggingHolder;

	private Raid.RaidFinalResultWindowController raidFinalResultWindowController;

	/// <summary>
	/// Static id and bool pair shared by all instances. It starts at map id 0 with false.
	/// </summary>
	private static SolteRex.MapId IsRaidMap_CacheMapId = new SolteRex.MapId(0);
	private static bool IsRaidMap_CacheResult = false;

	/// <summary>
	/// Length in seconds of each pad sprite's alpha tween in VirtualPadAlpha.
	/// </summary>
	[SerializeField]
	private float VirtualPadFadeTime = 0.2f;

	/// <summary>
	/// Write-only. It tweens every UISprite under the virtual stick and the action button toward
	/// the given alpha. For zero, the pad panel is moved off screen only when each tween ends, so
	/// the fade-out stays visible. For any other value, the panel is moved back at once so the
	/// fade-in can be seen.
	/// </summary>
	private float VirtualPadAlpha {
		set {
			var padPanel = VirtualStick.transform.parent;
			// The panel keeps its z. For example, a value of 0 gives (0, 10000, z) and a value of
			// 1 gives (0, 0, z).
			var v = value == 0 ? UnityEngine.Vector3.up * 10000 : UnityEngine.Vector3.zero;
			v.z = padPanel.localPosition.z;
			VirtualStick.GetComponentsInChildren<UISprite>()
				.Concat(ActionButton.GetComponentsInChildren<UISprite>())
				.ForEach(w =>
				{
					// The finished tween component is destroyed so later fades add fresh tweens
					// instead of piling up old ones.
					TweenAlpha.Begin(w.gameObject, VirtualPadFadeTime, value).onFinished = t =>
					{
						UnityEngine.Object.Destroy(t);
						if(value == 0)
						{
							padPanel.localPosition = v;
						}
					};
				});
			// Moving the panel back before the tweens run is what makes a fade-in visible; doing
			// it on finish would hide the whole animation.
			if(value != 0)
			{
				padPanel.localPosition = v;
			}
		}
	}

	private InputBlocker _InputBlocker;
	/// <summary>
	/// Setting true creates a blocker on the anchor and fades the pad out, but only when no blocker
	/// exists, so a repeated true does nothing. Setting false disposes the blocker. The pad fades
	/// back in only when IsWatchMap() is false. Reading it tells whether a blocker is currently
	/// held.
	/// </summary>
	private bool InputBlock {
		set {
			if(value)
			{
				if(_InputBlocker == null)
				{
					_InputBlocker = new InputBlocker(Anchor.gameObject, 100);

					VirtualPadAlpha = 0;
				}
			}
			else if(_InputBlocker != null)
			{
				// Dispose runs before the field is cleared, so the blocker is released before the
				// getter starts reporting false.
				_InputBlocker.Dispose();
				_InputBlocker = null;

				if(IsWatchMap() == false) {
					VirtualPadAlpha = 1;
				}
			}
		}
		get {
			return null != _InputBlocker;
		}
	}

	GuildCache cache;
	private SolteRex.GmsvResultInfo _resultInfo;
	private e_ResultOpenFlag _resultOpenFlag;
	private bool _isResultWindowOpen;
	private OpenResultWindow _resultButton;
	private bool doesTappedAreaIcon;
	private CommonWindow _chaseWarpStateDialog;
	private UIPanel teleportFader;
	private bool fading;
	private bool faded;
	private GameObjectPool _OverheadPanelPool;

	/// <summary>
	/// Runs when Unity constructs the component. Both pool callbacks are lambdas that run only
	/// later, so the constructor itself never reads Instance.
	/// </summary>
	public MainScene()
	{
		this._OverheadPanelPool = new GameObjectPool(
			() =>
			{
				// Instantiates from Instance rather than this, so Instance must already be
				// assigned when the pool first creates a panel. Each new panel gets a UIPanelAlpha
				// set to 0, which makes it start invisible.
				var result = UnityExtensions.Instantiate(Instance.OverheadPanelPrefab);
				result.GetOrAddComponent<UIPanelAlpha>().alpha = 0;
				return result.gameObject;
			},
			x =>
			{
				// The second callback sets alpha back to 0 on the object it receives. It uses
				// GetComponent, which relies on the factory above having added UIPanelAlpha.
				x.GetComponent<UIPanelAlpha>().alpha = 0;
			}
			);
	}

}
