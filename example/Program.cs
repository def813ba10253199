using UnityEngine;

/// <summary>
/// Starts the game as the engine would: builds the scene, plays a few seconds of it with one tap on
/// a nest and the player brought to the coin, then pauses the app so that the game saves.
/// </summary>
public static class Program
{
	public static void Main()
	{
		HopScene scene = HopScene.Build();
		// The tutorial is over, so nest timers count.
		GameManager.SetTutorialEnabled(false);
		Report(scene, "Start");

		Play(50);
		Report(scene, "After 1 second");

		GameObject tapped = scene.Nests[1].gameObject;
		Engine.Click(HopScene.ScreenPoint(tapped.transform.position));
		Play(48);
		Report(scene, "1 second after tapping " + tapped.name);

		scene.Player.transform.position = scene.Coin.transform.position;
		Play(1);
		Report(scene, "Player brought to the coin");

		GameManager.Instance.gameObject.SendMessage("OnApplicationPause", true);
		Console.WriteLine("Paused: saved to " + Application.persistentDataPath);
		foreach (string file in Directory.GetFiles(Application.persistentDataPath))
		{
			Console.WriteLine("  " + Path.GetFileName(file) + " (" + new FileInfo(file).Length + " bytes)");
		}
	}

	private static void Play(int frames)
	{
		for (int i = 0; i < frames; i++)
		{
			Engine.Frame();
		}
	}

	private static void Report(HopScene scene, string moment)
	{
		PlayerController controller = scene.GameController;
		Console.WriteLine("== " + moment + " (t = " + Time.time.ToString("F2") + " s)");
		Console.WriteLine("Timer label: " + scene.TimerLabel.text + "  nest timer: " + scene.NestTimer.GetComponentInChildren<UnityEngine.UI.Text>().text);
		Console.WriteLine("Run tokens: " + controller.EggTokens + "  bank tokens: " + GameManager.GetCurrentTokens() + "  golden eggs: " + GameManager.GetCurrentGoldenEggs());
		UnityEngine.UI.Text popup = AchievementDisplay.Instance.GetComponent<UnityEngine.UI.Text>();
		Console.WriteLine("Achievement shown: " + (popup.enabled ? popup.text : "none"));
		Console.WriteLine("Frozen nest: " + (controller.FreezeNest ? controller.FreezeNest.name : "none"));
		foreach (BaseMovement nest in scene.Nests)
		{
			Console.WriteLine("  " + nest.name.PadRight(15) + nest.transform.position + (nest.IsNestFrozen() ? " frozen" : ""));
		}
	}
}
