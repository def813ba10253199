using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the game's scene holds, built in code in place of the engine's scene file: each object
/// starts inactive, its components are added and filled as the inspector would fill them, and then
/// it is activated. Art is blank placeholders.
/// </summary>
public class HopScene
{
	public PlayerController GameController;
	public GameObject Player;
	public Text TimerLabel;
	public CoinPickup Coin;
	public CoinMagnet Magnet;
	public TimerPickup NestTimer;
	public CameraMovement CameraMovement;
	public List<BaseMovement> Nests = new List<BaseMovement>();

	/// <summary>
	/// Prefabs are active themselves under this inactive holder, so they never play and their
	/// copies do.
	/// </summary>
	public static Transform Prefabs;

	public static GameObject Create(string name, string tag = "Untagged", Transform parent = null)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.SetActive(false);
		gameObject.tag = tag;
		if (parent != null)
		{
			gameObject.transform.SetParent(parent, false);
		}
		return gameObject;
	}

	public static T Spawn<T>(string name, Vector3 position, System.Action<T> fill = null, string tag = "Untagged") where T : Component, new()
	{
		GameObject gameObject = Create(name, tag);
		gameObject.transform.position = position;
		T component = gameObject.AddComponent<T>();
		fill?.Invoke(component);
		gameObject.SetActive(true);
		return component;
	}

	public static GameObject Prefab(string name)
	{
		GameObject prefab = Create(name, "Untagged", Prefabs);
		Create("Sparkle", "Untagged", prefab.transform).SetActive(true);
		prefab.SetActive(true);
		return prefab;
	}

	/// <summary>
	/// The persistent managers, the camera with its audio source and the achievement pop-up.
	/// </summary>
	public static void Managers()
	{
		Prefabs = Create("Prefabs").transform;
		Spawn<GameConfigurationManager>("GameConfigurationManager", Vector3.zero);
		Spawn<GameManager>("GameManager", Vector3.zero, null, Tags.Manager);
		Spawn<AchievementTracker>("AchievementTracker", Vector3.zero, x => x.AchievementDetails.Add(new AchievementDetail
		{
			Type = EAchievementTypes.Total_Coins_Collected,
			Title = "Coin Collector",
			AchievementLevel = new List<AchievementLevel>
			{
				new AchievementLevel { Value = 1, Reward = 1, Name = "Bronze", Caption = "Collect a coin" },
				new AchievementLevel { Value = 10, Reward = 2, Name = "Silver", Caption = "Collect 10 coins" }
			}
		}));
		Spawn<InputManager>("InputManager", Vector3.zero);
		Spawn<SoundManager>("SoundManager", Vector3.zero, x =>
		{
			foreach (string clip in new[] { "SFX_Jump1", "SFX_Jump2", "SFX_Land", "SFX_Coin", "SFX_Power", "SFX_Achievement", "SFX_Freeze", "SFX_UnFreeze", "BGM_Menu", "BGM_Game" })
			{
				x.AvailableAudio.Add(new AudioClip { name = clip });
			}
			x.bEnableAudio = x.bEnableSFX = x.bEnableBGM = true;
		});
		Spawn<StoreDatabase>("StoreDatabase", Vector3.zero);
		Spawn<FXPooler>("FXPooler", Vector3.zero, x => x.ObjectTypeList = new[]
		{
			new FXType { type = EPooledFXTypes.FX_TokenCollect, Object = Prefab("FX_TokenCollect"), InitialCount = 2 },
			new FXType { type = EPooledFXTypes.FX_PowerCollect, Object = Prefab("FX_PowerCollect"), InitialCount = 2 }
		});
		Spawn<ObjectPooler>("ObjectPooler", Vector3.zero, x => x.ObjectTypeList = new[]
		{
			new ObjectType { type = EPooledObjectTypes.Object_Nest, Object = Nest<StaticMovement>("PooledNest", Vector3.zero, Prefabs).gameObject, InitialCount = 2 }
		});
		Spawn<FacebookManager>("FacebookManager", Vector3.zero);
		Spawn<AdManager>("AdManager", Vector3.zero);

		GameObject display = Create("AchievementDisplay");
		display.AddComponent<Text>().enabled = false;
		display.AddComponent<AchievementDisplay>();
		display.SetActive(true);

		GameObject camera = Create("Main Camera", Tags.MainCam);
		camera.transform.position = new Vector3(0f, 0f, -10f);
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		camera.SetActive(true);
	}

	/// <summary>
	/// A nest with its mesh, its one-way platform and a TouchBox child that is larger than the nest.
	/// </summary>
	public static T Nest<T>(string name, Vector3 position, Transform parent = null, System.Action<T> fill = null) where T : BaseMovement, new()
	{
		GameObject nest = Create(name, Tags.Nests, parent);
		nest.transform.position = position;
		nest.AddComponent<Collider>().size = new Vector3(1.5f, 0.5f, 1f);
		SkinnedMeshRenderer mesh = nest.AddComponent<SkinnedMeshRenderer>();
		mesh.material = new Material { name = "NestMaterial" };
		nest.AddComponent<OnewayCollision>();
		T movement = nest.AddComponent<T>();
		movement.MeshRenderer = mesh;
		movement.FrozenMaterial = new Material { name = "FrozenMaterial" };
		GameObject touchBox = Create("TouchBox", "Untagged", nest.transform);
		touchBox.AddComponent<Collider>().size = new Vector3(2f, 1f, 2f);
		touchBox.AddComponent<TouchBox>();
		touchBox.SetActive(true);
		fill?.Invoke(movement);
		nest.SetActive(true);
		return movement;
	}

	/// <summary>
	/// The game scene: managers, the controller with its timer label, the camera's movement, the player, a nest of each
	/// movement (one with a timer), a coin and a magnet.
	/// </summary>
	public static HopScene Build()
	{
		HopScene scene = new HopScene();
		Managers();
		scene.GameController = Spawn<PlayerController>("GameController", Vector3.zero, x => x.MainTimer = 30f, Tags.GameController);
		scene.CameraMovement = Camera.main.gameObject.AddComponent<CameraMovement>();

		GameObject label = Create("TimerLabel");
		scene.TimerLabel = label.AddComponent<Text>();
		label.AddComponent<MainTimer>();
		label.SetActive(true);

		scene.Player = Create("Eggy", Tags.Player);
		scene.Player.transform.position = new Vector3(0f, -3.4f, 0f);
		scene.Player.AddComponent<Collider>().size = new Vector3(0.6f, 0.8f, 0.6f);
		scene.Player.SetActive(true);

		scene.Nests.Add(Nest<StaticMovement>("StaticNest", new Vector3(0f, -4f, 0f)));
		scene.Nests.Add(Nest<HorizontalMovement>("HorizontalNest", new Vector3(0f, -2f, 0f)));
		scene.Nests.Add(Nest<VerticalMovement>("VerticalNest", new Vector3(2f, 0f, 0f), null, x =>
		{
			x.Height = 1f;
			GameObject timerLabel = Create("TimerLabel", "Untagged", x.transform);
			timerLabel.AddComponent<Text>();
			timerLabel.SetActive(true);
			scene.NestTimer = x.gameObject.AddComponent<TimerPickup>();
		}));
		scene.Nests.Add(Nest<DiagonalMovement>("DiagonalNest", new Vector3(0f, 2f, 0f)));
		scene.Nests.Add(Nest<SineWaveMovement>("SineNest", new Vector3(0f, 4f, 0f)));
		scene.Nests.Add(Nest<CircularMovement>("CircularNest", new Vector3(0f, 10f, 0f)));
		scene.Nests.Add(Nest<ArcMovement>("ArcNest", new Vector3(0f, 16f, 0f)));

		scene.Coin = Spawn<CoinPickup>("Coin", new Vector3(2f, -3.4f, 0f));
		scene.Magnet = Spawn<CoinMagnet>("Magnet", new Vector3(-2.5f, 1f, 0f));
		return scene;
	}

	/// <summary>
	/// The screen point of a world position, where a tap on it lands.
	/// </summary>
	public static Vector3 ScreenPoint(Vector3 world)
	{
		Vector3 viewport = Camera.main.WorldToViewportPoint(world);
		return new Vector3(viewport.x * Screen.width, viewport.y * Screen.height, 0f);
	}
}
