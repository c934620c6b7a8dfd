/*
 * Pairs a gem's GemData and GemKindData from a GemSource with a count that can change.
 */
using SolteRex;

public class Gem
{
	public Gem(GemSource source, uint num)
	{
		this.SettingGemData = source.gem;
		this.SettingGemKindData = source.gemKind;
		this.Num = num;
	}

	public GemData SettingGemData { get; private set; }

	public GemKindData SettingGemKindData { get; private set; }

	public uint Num { get; set; }
}
