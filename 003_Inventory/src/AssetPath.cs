/// <summary>
/// 種類ごとのアセットバンドルの置き場所
/// </summary>
public sealed class AssetPath
{
	/// <summary>
	/// Built eagerly at type load. For example, GetShaderPath("Toon") gives "Shader/Toon".
	/// </summary>
	private static readonly AssetPath instance = new AssetPath();

	public static AssetPath Instance
	{
		get { return instance; }
	}

	public string GetShaderPath(string name)
	{
		return "Shader/" + name;
	}
}
