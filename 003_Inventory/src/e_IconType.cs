/// <summary>
/// アイコンの種類(種類ごとにアトラスが分かれる)
/// </summary>
public enum e_IconType
{
	Item,
	Skill,
	Map,
	TreasureBox,
	Gacha,
	Mini,
	Shop,
	Boss,
}
