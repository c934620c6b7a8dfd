// Stands in for the saving-account Android plug-in (reached through AndroidJavaClass by its Java class name): keeps the login token in a file in a folder.
using System.IO;
using UnityEngine;

public class SavingAccountPlugin
{
	/// <summary>The folder that stands for the device's external storage.</summary>
	static string Folder { get { return Path.Combine(EngineHost.DataPath, "external"); } }

	static readonly SavingAccountPlugin instance = new SavingAccountPlugin();

	public static SavingAccountPlugin getInstance() { return instance; }

	public string readLoginToken(string fileName)
	{
		var path = Path.Combine(Folder, fileName);
		return File.Exists(path) ? File.ReadAllText(path) : "";
	}

	public bool writeLoginToken(string token, string fileName)
	{
		Directory.CreateDirectory(Folder);
		File.WriteAllText(Path.Combine(Folder, fileName), token);
		return true;
	}

	public bool deleteLoginToken(string fileName)
	{
		var path = Path.Combine(Folder, fileName);
		if (!File.Exists(path)) return false;
		File.Delete(path);
		return true;
	}
}
