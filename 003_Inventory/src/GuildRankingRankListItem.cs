/*
 * Renders one row of the current guild ranking list: rank text, name, points and a rank sprite,
 * with either a normal layout or a deleted-guild layout. Callers fill a row through one of three
 * setup methods, and each of them writes through private setter-only properties that update the
 * labels directly. The sprite depends on both the self flag and the rank, so both setters refresh
 * it, but it is chosen only once both values have been assigned. Taps on the name are forwarded
 * through OnClickName, and presses tint the name until release.
 */
using SolteRex;
using System;
using UnityEngine;

public class GuildRankingRankListItem : MonoBehaviour
{
    [SerializeField]
    UISysFontLabel rankLabel = null;

    [SerializeField]
    UISysFontLabel nameLabel = null;

    [SerializeField]
    Collider nameButton = null;

    [SerializeField]
    UISysFontLabel guildPointLabel = null;

    [SerializeField]
    RankSpriteComponents rankSpriteComponents = null;

    [SerializeField]
    GameObject normalRoot = null;

    [SerializeField]
    GameObject deleteRoot = null;

    /// <summary>
    /// Ranks above this value show the out-of-range message instead of a number.
    /// </summary>
    private static readonly ulong outofrangeBorder = 999999;

    /// <summary>
    /// Nullable so that UpdateSprite can tell no rank has been assigned yet; the getter reports 0
    /// until then.
    /// </summary>
    private ulong? _Rank = null;
    /// <summary>
    /// The colour the name returns to on release: green for the player's own row and white
    /// otherwise, as set by IsOwnRank.
    /// </summary>
    Color defaultNameColor = Color.white;
    bool _IsOwnRank = false;
    bool? _SelfItem = null;

    /// <summary>
    /// The list owner replaces this for each row; the empty default keeps taps harmless until then.
    /// </summary>
    public Action OnClickName = () => { };

    private void Awake()
    {
        UIClickListener.Get(nameButton.gameObject).onClick += _ => OnClickNameInternal();
        UIClickListener.Get(nameButton.gameObject).onPress += OnPressToChangeColorForName;

        // Starts with the deleted layout hidden until a row is set up as unknown.
        deleteRoot.SetActive(false);
    }

    public void Setup(string name, GuildRankingPoints points, ulong rank, bool isDeleted,bool isOwnRank)
    {
        // SelfItem is assigned before Rank, so the Rank setter is what picks the sprite once both
        // values exist.
        SelfItem = false;
        IsOwnRank = isOwnRank;
        Rank = rank;
        UnknownGuild = isDeleted;
        GuildName = name;
        RankingPoints = points;
    }
    public void OwnItemSetup(string name, GuildRankingPoints points, ulong rank)
    {
        SelfItem = true;
        IsOwnRank = false;
        Rank = rank;
        GuildName = name;
        RankingPoints = points;
    }

    public  void SetNullForOwn(string name)
    {
        SelfItem = true;
        IsOwnRank = false;
        // One past the border, which is 1000000, so the Rank setter shows the out-of-range text in
        // white at font size 20.
        Rank = outofrangeBorder+1;
        UnknownGuild = false;
        GuildName = name;
        RankingPoints = new GuildRankingPoints(0);
    }

    private ulong Rank
    {
        get => _Rank ?? 0;
        set
        {
            _Rank = value;

            if(value <= outofrangeBorder)
            {
                rankLabel.Text = string.Format(GuildRankingRankListItem.Message.GuildRank, value);
                // Ranks 1 to 3 are yellow; rank 4 and above are white.
                rankLabel.color = value > 3 ? Color.white : Color.yellow;
            }
            else
            {
                rankLabel.Text = GuildRankingRankListItem.Message.OutOfRange;
                rankLabel.color = Color.white;                
            }

            // Font size steps down with rank: 28 up to 3, 24 up to 999999, and 20 beyond that, for
            // example at 1000000.
            if (value <= 3)
                rankLabel.FontSize = 28;
            else if (value <= outofrangeBorder)
                rankLabel.FontSize = 24;
            else
                rankLabel.FontSize = 20;

            UpdateSprite();
        }
    }

    private bool UnknownGuild
    {
        set
        {
            deleteRoot.SetActive(value);
            normalRoot.SetActive(!value);
        }
    }

    private string GuildName
    {
        set
        {
            nameLabel.Text = value;
        }
    }

    private bool IsOwnRank
    {
        get => _IsOwnRank;
        set
        {
            _IsOwnRank = value;

            defaultNameColor = value? Color.green : Color.white;
            nameLabel.color = defaultNameColor;
        }
    }

    private GuildRankingPoints RankingPoints
    {
        set
        {
            guildPointLabel.Text = string.Format(GuildRankingRankListItem.Message.GuildPoint, value.Value);
        }
    }

    private bool SelfItem
    {
        // An unassigned flag reads as false.
        get => _SelfItem != null && _SelfItem.Value;
        set
        {
            _SelfItem = value;

            UpdateSprite();
        }
    }

    private void UpdateSprite()
    {
        // Skips the update until both the self flag and the rank have been set, so no sprite is
        // picked from a default value.
        if (_SelfItem != null && _Rank != null)
        {
            if (SelfItem)
                rankSpriteComponents.ChangeSpriteBySelf();
            else
                rankSpriteComponents.ChangeSpriteByRank(Rank);
        }
    }

    private void OnClickNameInternal()
    {
        OnClickName?.Invoke();
    }

    private void OnPressToChangeColorForName(GameObject go, bool pressed)
    {
        if (pressed)
        {
            // White names switch to a configured colour, while green own-rank names are dimmed
            // instead.
            if (defaultNameColor == Color.white)
            {
                nameLabel.color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.gd_name_color);
            }
            else
            {
                // Multiplying a Unity Color by a float scales all four channels, so alpha drops to
                // 70% along with RGB.
                nameLabel.color *= 0.7f;
            }
        }
        else
        {
            // On release the name returns to the colour last set by IsOwnRank.
            nameLabel.color = defaultNameColor;
        }
    }
    static class Message
    {
        private static MessageDataSheet _GILDSheet;

        public static MessageDataSheet GILDSheet
        {
            get
            {
                // The sheet is cached after the first non-null lookup; a null result is looked up
                // again on the next access.
                _GILDSheet = _GILDSheet ?? MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.GILD);

                return _GILDSheet;
            }
        }

        /// <summary>
        /// Builds the three-part id and reads its text from the GILD sheet.
        /// </summary>
        private static string GILDStr(uint upper, uint middle, uint lower) => GILDSheet.GetString(new MessageDataId(upper, middle, lower));

        public static string GuildPoint => GILDStr(1, 8, 3);
        public static string GuildRank => GILDStr(1, 8, 4);
        public static string OutOfRange => GILDStr(1, 8, 21);

    }
}
