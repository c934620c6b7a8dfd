/// <summary>
/// アセットバンドルの名前(AssetBasePath からの相対パス)
/// </summary>
public sealed class AssetBundleName
{
	/// <summary>
	/// Stores the name exactly as given, with no check or normalisation.
	/// </summary>
	public AssetBundleName(string name)
	{
		Name = name;
	}

	/// <summary>
	/// The setter is private, so the name is fixed after construction. Equals is not overridden, so
	/// two instances with the same text compare by reference.
	/// </summary>
	public string Name { get; private set; }

	public override string ToString()
	{
		return Name;
	}
}

/// <summary>
/// 名前で読む共通のアセットバンドル
/// </summary>
public static class AssetBundleNames
{
	/// <summary>
	/// Shared instances for bundles loaded by name. Each field is created once, when the class is
	/// first used.
	/// </summary>
	public static readonly AssetBundleName CombinationAttack = new AssetBundleName("CombinationAttack");
	public static readonly AssetBundleName CommodityIcon = new AssetBundleName("CommodityIcon");
	public static readonly AssetBundleName AreaMapData = new AssetBundleName("AreaMapData");
	public static readonly AssetBundleName SystemSe = new AssetBundleName("SystemSe");
}

/// <summary>
/// 機能ごとの共通のアセットバンドル
/// </summary>
public static class ABN
{
	/// <summary>
	/// Lower-case bundle names grouped per feature. They use the same AssetBundleName type as
	/// AssetBundleNames.
	/// </summary>
	public static readonly AssetBundleName ASSET_GACHA = new AssetBundleName("asset_gacha");
	public static readonly AssetBundleName ASSET_GEM = new AssetBundleName("asset_gem");
	public static readonly AssetBundleName ASSET_GUILD = new AssetBundleName("asset_guild");
	public static readonly AssetBundleName ASSET_MENU = new AssetBundleName("asset_menu");
}

/// <summary>
/// ID(MulId の値)で読むアセットバンドル
/// </summary>
public static class AssetBundleId
{
	/// <summary>
	/// These are plain uint constants, not AssetBundleName instances, so these bundles are looked
	/// up by id rather than by name.
	/// </summary>
	public const uint MessageDataJP = 0x01000001;
	public const uint RaidKeySource = 0x01000010;
	public const uint RaidSeason = 0x01000011;
	public const uint RaidSettings = 0x01000012;
}
