using SolteRex;

/// <summary>
/// Tutorial config.
/// </summary>
public static class TutorialConfig
{
    /// <summary>
    /// ID at mission forest 1.
    /// </summary>
    public static readonly MapId MissionForest1 = MapId.Parse("001_001_00101");

    /// <summary>
    /// ID at mission forest 2.
    /// </summary>
    public static readonly MapId MissionForest2 = MapId.Parse("001_001_00201");

    /// <summary>
    /// ID at mission forest 5.
    /// </summary>
    public static readonly MapId MissionForest5 = MapId.Parse("001_001_00501");

    /// <summary>
    /// ID at mission sleipnir.
    /// </summary>
    public static readonly MapId MissionSleipnir = MapId.Parse("001_002_10101");

    /// <summary>
    /// ID at mission vampire.
    /// </summary>
    public static readonly MapId MissionVampire = MapId.Parse("001_006_10101");

    /// <summary>
    /// ID at mission demon lord.
    /// </summary>
    public static readonly MapId MissionDemonLord = MapId.Parse("001_007_10101");

    /// <summary>
    /// ID at mission desert 5.
    /// </summary>
    public static readonly MapId MissionDesertFinal = MapId.Parse("001_003_00501");

    /// <summary>
    /// ID at mission volcanic 5.
    /// </summary>
    public static readonly MapId MissionVolcanicFinal = MapId.Parse("001_005_00501");

    /// <summary>
    /// Tutorial forest-2-map.
    /// </summary>
    public const string Forest2 = "001_001_00201";

    /// <summary>
    /// Tutorial forest-3-map.
    /// </summary>
    public const string Forest3 = "001_001_00301";

    /// <summary>
    /// Tutorial Lobby-map.
    /// </summary>
    public const string Lobby = "005_001_00210";

    /// <summary>
    /// Tutorial Town-map.
    /// </summary>
    public const string Town = "005_001_00220";

    /// <summary>
    /// Open treasure Box Quest.
    /// </summary>
    public const string OpenTreasureBoxQuest = "001_001_00004";

    /// <summary>
    /// Open treasure Box Quest.
    /// </summary>
    public static readonly QuestId treasureBoxQuest = new QuestId(1u, 1u, 4u);

    /// <summary>
    /// Change Equipment Quest.
    /// </summary>
    public const string ChangeEquipmentQuest = "001_001_00005";

    /// <summary>
    /// Learn Skill Quest.
    /// </summary>
    public const string LearnSkillQuest = "001_001_00006";

    /// <summary>
    /// Gets tutorial 0 map.
    /// </summary>
    public static MapId MissionTutorial0
    {
        // Read from the common parameters on every access, not cached.
        get
        {
            return GetMapIDFromCommonParameter(e_CommonParameter_MulId.TUTORIAL_FOREST1_ID);
        }
    }

    /// <summary>
    /// Gets tutorial 1 map.
    /// </summary>
    public static MapId MissionTutorial1
    {
        get
        {
            return GetMapIDFromCommonParameter(e_CommonParameter_MulId.TUTORIAL_FOREST2_ID);
        }
    }

    /// <summary>
    /// PVP HELP URI.
    /// </summary>
    public const string PvPHelpURI = "PvPHelpURI";

    /// <summary>
    /// A missing common parameter entry gives map id zero rather than throwing.
    /// </summary>
    private static SolteRex.MapId GetMapIDFromCommonParameter(e_CommonParameter_MulId id)
    {
        MulId mulId = CommonParameterLoader.Instance.getMulIdData(id);
        return new SolteRex.MapId(null == mulId ? 0 : mulId.Value);
    }
}
