/*
 * Fills one ranking row. Setup copies rank, name, level, contest and rating points and the rank
 * icon from a ranker record, or switches to the unknown-character view when the name is empty.
 * SetNullForOwn fills the own row for a viewer with no ranking entry: zero points, a D-rank icon,
 * and name and level loaded asynchronously from my page data. The rank sprites are picked only
 * once both the self flag and the rank data are set, since either setter calls UpdateSprite.
 * Clicking the name raises OnClickCharacterName with the row's character id.
 */
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public class PvPRankingRankListItem : MonoBehaviour
{
    [SerializeField]
    private UISysFontLabel rankLabel;

    [SerializeField]
    private UISysFontLabel characterNameLabel;

    [SerializeField]
    private Collider characterNameButton;

    [SerializeField]
    private UISysFontLabel characterLevelLabel;

    [SerializeField]
    private UISysFontLabel contestPointLabel;

    [SerializeField]
    private UISysFontLabel ratingPointLabel;

    [SerializeField]
    private RankSpriteComponents rankSpriteComponents;

    [SerializeField]
    private UISysFontLabel deleteLabel;

    [SerializeField]
    private UISprite rankIcon;

    [SerializeField]
    private GameObject normalRoot;

    [SerializeField]
    private GameObject deleteRoot;

    private MyPageData mypageData;

    /// <summary>
    /// Null until Setup or SetNullForOwn sets it; UpdateSprite waits for it.
    /// </summary>
    private PvPContestPointRankData _RankData;

    /// <summary>
    /// Same lazy sheet lookup as the list window; the ids pick the rank format, the out-of-ranking
    /// text and the unknown-character text.
    /// </summary>
    private static class Message
    {
        private static MessageDataSheet _PVP_Sheet = null;

        public static MessageDataSheet PVP_Sheet
        {
            get
            {
                _PVP_Sheet = _PVP_Sheet ?? MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.PVP_);
                return _PVP_Sheet;
            }
        }

        private static readonly MessageDataId rankMessageId = new MessageDataId(4u, 3u, 0u);

        private static readonly MessageDataId noEntryMessageId = new MessageDataId(4u, 3u, 7u);

        private static readonly MessageDataId unknownCharacterMessageId = new MessageDataId(4u, 3u, 8u);

        private static string PVP_Str(MessageDataId id)
        {
            return PVP_Sheet.GetString(id);
        }

        public static string Rank
        {
            get
            {
                return PVP_Str(rankMessageId);
            }
        }

        public static string NoEntry
        {
            get
            {
                return PVP_Str(noEntryMessageId);
            }
        }

        public static string UnknownCharacter
        {
            get
            {
                return PVP_Str(unknownCharacterMessageId);
            }
        }
    }

    /// <summary>
    /// Only read in this class, so it stays white and pressing the name takes the YELLOW_1 branch.
    /// </summary>
    private Color defaultCharacterNameColor = Color.white;

    private CharacterUID _CUID = new CharacterUID(0uL);

    /// <summary>
    /// Starts with an empty handler, so raising the event needs no null check.
    /// </summary>
    public event System.Action<CharacterUID> OnClickCharacterName = _ => { };

    private void Awake()
    {
        mypageData = MyPageData.Instance;
        UIClickListener.Get(characterNameButton.gameObject).onClick += _ =>
        {
            OnClickCharacterNameInternal();
        };
        UIClickListener.Get(characterNameButton.gameObject).onPress += OnPressToChangeColorForGuildName;
        // The unknown-character view stays hidden until Setup finds an empty name.
        deleteLabel.Text = Message.UnknownCharacter;
        deleteRoot.SetActive(false);
    }

    public void Setup(PvPContestPointRanker rankerData, PvPContestKind kind, bool selfItem = false)
    {
        // An empty name shows only the unknown-character view; every other field keeps whatever it
        // showed before.
        if (rankerData.name == string.Empty)
        {
            UnknownCharacter = true;
            return;
        }
        // SelfItem and RankData both call UpdateSprite; the call made second finds both values set
        // and picks the sprite.
        SelfItem = selfItem;
        RankData = rankerData.data;
        UnknownCharacter = false;
        CUID = rankerData.characterUID;
        CharacterName = rankerData.name;
        CharacterLevel = rankerData.level;
        ContestPoints = rankerData.data.contestPoint;
        RatingPoints = rankerData.ratingPoint;

        rankIcon.spriteName = GetRankIconName(rankerData.ratingRank, kind);
    }

    public void SetNullForOwn(CharacterUID viewCharacterUID, PvPContestKind kind)
    {
        SelfItem = true;
        RankData = new PvPContestPointRankData();
        UnknownCharacter = false;
        CUID = viewCharacterUID;
        // Name and level keep their previous text until the fetch completes; the points and icon
        // below are set at once.
        mypageData.FetchMypageDataAsync(viewCharacterUID)
            .OnComplete(mypage =>
            {
                var mp = mypage.Result;
                CharacterName = mp.m_name;
                CharacterLevel = mp.m_level;
            })
            .Start(new CoroutineRunner(this));
        ContestPoints = new PvPContestPoint(0);
        RatingPoints = new PvPRatingPoint(0);
        rankIcon.spriteName = GetRankIconName(PvPRank.DRank, kind);
    }

    private PvPContestPointRankData RankData
    {
        get
        {
            return _RankData == null ? null : _RankData;
        }
        set
        {
            _RankData = value;
            // NOTE: 順位0は圏外の扱い
            if (value.rank.Value == 0)
            {
                rankLabel.Text = Message.NoEntry;
                rankLabel.color = Color.white;
            }
            else
            {
                rankLabel.Text = string.Format(Message.Rank, value.rank.Value);
                // The top three ranks are yellow and the rest white; for example, rank 3 is yellow
                // and rank 4 is white.
                rankLabel.color = value.rank.Value > 3 ? Color.white : Color.yellow;
            }
            UpdateSprite();
        }
    }

    /// <summary>
    /// Returns 0 when there is no data, the same value that the setter shows as out of ranking.
    /// </summary>
    private ulong Rank
    {
        get
        {
            if (RankData == null)
            {
                return 0;
            }
            return RankData.rank.Value;
        }
    }

    /// <summary>
    /// Exactly one of the two roots is active: the unknown-character view for true, the normal view
    /// for false.
    /// </summary>
    private bool UnknownCharacter
    {
        set
        {
            deleteRoot.SetActive(value);
            normalRoot.SetActive(!value);
        }
    }

    private string CharacterName
    {
        set { characterNameLabel.Text = value; }
    }

    private CharacterLevel CharacterLevel
    {
        set { characterLevelLabel.Text = value.ToString(); }
    }

    private CharacterUID CUID
    {
        get { return _CUID; }
        set { _CUID = value; }
    }

    private PvPContestPoint ContestPoints
    {
        set { contestPointLabel.Text = value.ToString(); }
    }

    private PvPRatingPoint RatingPoints
    {
        set { ratingPointLabel.Text = value.ToString(); }
    }

    /// <summary>
    /// Nullable so that "not yet set" can be told apart from false; UpdateSprite waits until it has
    /// a value.
    /// </summary>
    private bool? _SelfItem;
    private bool SelfItem
    {
        get { return _SelfItem ?? false; }
        set { _SelfItem = value; UpdateSprite(); }
    }

    private void UpdateSprite()
    {
        // Nothing is changed until both the self flag and the rank data have been assigned.
        if (_SelfItem == null || _RankData == null)
        {
            return;
        }
        if (SelfItem)
        {
            rankSpriteComponents.ChangeSpriteBySelf();
        }
        else
        {
            rankSpriteComponents.ChangeSpriteByRank(Rank);
        }
    }

    private void OnClickCharacterNameInternal()
    {
        OnClickCharacterName(CUID);
    }

    private void OnPressToChangeColorForGuildName(GameObject go, bool pressed)
    {
        if (pressed)
        {
            if (defaultCharacterNameColor == Color.white)
            {
                characterNameLabel.color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.YELLOW_1);
            }
            else
            {
                // Multiplies all four channels, alpha included, by 0.7; for example, (1, 0.5, 0,
                // 1) becomes (0.7, 0.35, 0, 0.7).
                characterNameLabel.color = characterNameLabel.color * 0.7f;
            }
            
        }
        else
        {
            // Releasing restores the default color whichever branch ran on press.
            characterNameLabel.color = defaultCharacterNameColor;
        }
    }

    /// <summary>
    /// Maps a rank to the normal or event icon name by contest kind; any other rank or kind gives
    /// an empty string.
    /// </summary>
    private string GetRankIconName(PvPRank rank, PvPContestKind kind)
    {
        if (kind == PvPContestKind.Usual)
        {
            switch (rank)
            {
                case PvPRank.SRank: return "pvp_rank_ico_normal_s";
                case PvPRank.ARank: return "pvp_rank_ico_normal_a";
                case PvPRank.BRank: return "pvp_rank_ico_normal_b";
                case PvPRank.CRank: return "pvp_rank_ico_normal_c";
                case PvPRank.DRank: return "pvp_rank_ico_normal_d";
                default: return string.Empty;
            }
        }
        if (kind == PvPContestKind.Event)
        {
            switch (rank)
            {
                case PvPRank.SRank: return "pvp_rank_ico_event_s";
                case PvPRank.ARank: return "pvp_rank_ico_event_a";
                case PvPRank.BRank: return "pvp_rank_ico_event_b";
                case PvPRank.CRank: return "pvp_rank_ico_event_c";
                case PvPRank.DRank: return "pvp_rank_ico_event_d";
                default: return string.Empty;
            }
        }
        return string.Empty;
    }
}
