/*
 * Registers a recorder for every InputManager input type, with a one-unit collider box as the
 * object, and checks which events come from clicks, swipes, masking, unregistering, a zero time
 * scale and the freeze hook. Each event appends its type name to Fired. Events clears that list,
 * runs an action and returns a copy, so an assertion sees only that action's events.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>Input events.</summary>
public class InputTests : SceneTest
{
	private readonly List<string> Fired = new List<string>();
	private readonly Dictionary<InputManager.InputType, InputManager.InputCallback> Callbacks = new Dictionary<InputManager.InputType, InputManager.InputCallback>();
	private GameObject Box;

	public InputTests()
	{
		HopScene.Managers();
		Box = HopScene.Create("Box");
		Box.AddComponent<Collider>();
		Box.SetActive(true);
		// Each type gets its own recorder, kept so a test can unregister it later, and Box is the
		// object for every registration.
		foreach (InputManager.InputType type in Enum.GetValues<InputManager.InputType>())
		{
			Callbacks[type] = () => Fired.Add(type.ToString());
			InputManager.Instance.RegisterEvent(type, Callbacks[type], Box);
		}
		Play(1);
	}

	private List<string> Events(Action act)
	{
		Fired.Clear();
		act();
		return new List<string>(Fired);
	}

	/// <summary>
	/// Replaces Input.touches with one touch at x 300 and runs a frame, so each call is one step of
	/// a gesture.
	/// </summary>
	private static void Touch(TouchPhase phase, float y)
	{
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2(300f, y) } };
		Engine.Frame();
	}

	[Fact]
	public void ClicksAndSwipesBecomeTheirEvents()
	{
		Assert.Equal(new[] { "Touch_Any", "Touch_Object" }, Events(() => Engine.Click(HopScene.ScreenPoint(Vector3.zero))));
		Assert.Equal(new[] { "Touch_Any", "Touch_Single" }, Events(() => Engine.Click(new Vector3(5f, 5f, 0f))));
		Assert.Equal(new[] { "Touch_Any", "Touch_SwipeUp", "Touch_SwipeUpRelease" }, Events(() =>
		{
			Touch(TouchPhase.Began, 100f);
			Touch(TouchPhase.Moved, 200f);
			Touch(TouchPhase.Ended, 200f);
		}));
		// This swipe ends at y 480, half the 960 screen height, on Box, so Touch_Object fires
		// before the release.
		Assert.Equal(new[] { "Touch_Any", "Touch_SwipeDown", "Touch_Object", "Touch_SwipeDownRelease" }, Events(() =>
		{
			Touch(TouchPhase.Began, 560f);
			Touch(TouchPhase.Moved, 480f);
			Touch(TouchPhase.Ended, 480f);
		}));

		// In a scene where no object listener was ever registered, a tap on an object is a single tap.
		Engine.Reset();
		HopScene.Spawn<InputManager>("InputManager", Vector3.zero).RegisterEvent(InputManager.InputType.Touch_Single, Callbacks[InputManager.InputType.Touch_Single]);
		HopScene.Spawn<Camera>("Main Camera", new Vector3(0f, 0f, -10f), null, Tags.MainCam);
		HopScene.Spawn<Collider>("Box", Vector3.zero);
		Assert.Equal(new[] { "Touch_Single" }, Events(() => Engine.Click(HopScene.ScreenPoint(Vector3.zero))));
	}

	[Fact]
	public void MaskedUnregisteredAndScaledTimeInputStaysSilent()
	{
		InputManager.Instance.DisableInput(InputManager.InputType.Touch_Any);
		// With Touch_Any masked, only the single tap fires. Touch_Any comes back once enabled,
		// while the unregistered single tap stays silent.
		Assert.Equal(new[] { "Touch_Single" }, Events(() => Engine.Click(new Vector3(5f, 5f, 0f))));
		InputManager.Instance.EnableInput(InputManager.InputType.Touch_Any);
		InputManager.Instance.UnregisterEvent(InputManager.InputType.Touch_Single, Callbacks[InputManager.InputType.Touch_Single]);
		Assert.Equal(new[] { "Touch_Any" }, Events(() => Engine.Click(new Vector3(5f, 5f, 0f))));

		Time.timeScale = 0f;
		// A zero time scale silences every event, even a tap on Box.
		Assert.Empty(Events(() => Engine.Click(HopScene.ScreenPoint(Vector3.zero))));

		InputManager.Instance.RegisterFreeze(() => Fired.Add("Freeze"));
		Assert.Equal(new[] { "Freeze" }, Events(InputManager.Instance.OnFreeze));
		InputManager.Instance.UnRegisterFreeze();
		Assert.Empty(Events(InputManager.Instance.OnFreeze));
	}
}
