using UnityEngine;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays on an empty scene of its own, with its saves in a new folder.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Engine.Reset();
		Environment.SetEnvironmentVariable("HOP_DATA_PATH", Path.Combine(Path.GetTempPath(), "hop-tests", Guid.NewGuid().ToString("N")));
	}

	protected static void Play(int frames)
	{
		for (int i = 0; i < frames; i++)
		{
			Engine.Frame();
		}
	}

	/// <summary>What the action prints, where the stand-ins of outside services report.</summary>
	protected static string Printed(Action action)
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	protected static void Tap(GameObject target)
	{
		Engine.Click(HopScene.ScreenPoint(target.transform.position));
	}
}
