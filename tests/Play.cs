// Helpers: each test starts the host on a data folder of its own and types the host's commands.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	public static void Start()
	{
		string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Path.GetRandomFileName());
		Host.Setup(dir);
	}

	public static void Do(params string[] commands)
	{
		foreach (string c in commands) Host.Command(c);
	}

	public static GameObject Get(string name)
	{
		return Engine.objects.First(o => o.name == name);
	}
}
