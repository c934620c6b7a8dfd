// The example host: starts the server stand-ins and the engine stand-in, loads the start scene and runs frames;
// the game's own scripts do the rest. Where the game waits for a tap, the host raises it and says so.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		var frames = args.Length > 0 ? int.Parse(args[0]) : 20000;
		EngineHost.DataPath = Path.Combine(Path.GetTempPath(), "game-start-" + Environment.ProcessId);
		var servers = Servers.StandIns.Start(Path.Combine(EngineHost.ResourcesRoot, "Addresses.txt"), 0, s => Console.WriteLine("[server] " + s));
		int errors = 0;
		Application.logMessageReceived += (text, trace, type) =>
		{
			if (type == LogType.Log || type == LogType.Warning) return;
			errors++;
			var at = trace.Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.StartsWith("at ") && !l.Contains("UnityEngine."));
			if (at != null) Console.WriteLine("[host]   " + at);
		};
		var run = new StartRun { Elsewhere = () => servers.Game.LogInElsewhere(CGmClCli.Instance.accoundUID.Value) };
		StartHost.Register();
		StartHost.Boot();
		for (int i = 0; i < frames && Application.isPlaying && !run.Done; i++)
		{
			EngineHost.Frame();
			run.Step();
			Thread.Sleep(5);
		}
		Console.WriteLine("[host] stopped in scene " + Application.loadedLevelName + " after " + Time.frameCount + " frames, " + errors + " errors logged");
		servers.Stop();
		return run.Done ? 0 : 1;
	}
}
