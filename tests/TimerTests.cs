/*
 * Checks that the main timer counts down by 0.02 s a frame, shows whole seconds and ends the run
 * at zero. Also checks that a nest's timer shows outside the tutorial, holds while frozen and pays
 * what is left once on landing.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>The main timer and the nests' timers.</summary>
public class TimerTests : SceneTest
{
	[Fact]
	public void TheMainTimerCountsDownInWholeSecondsAndStopsAtZero()
	{
		HopScene scene = HopScene.Build();
		Play(1);
		// From 30, one frame leaves 29.98, which shows as 29, so the label drops the fraction.
		Assert.Equal("29", scene.TimerLabel.text);
		Play(50);
		// After 51 frames the timer reads 30 - 1.02 = 28.98.
		Assert.Equal(28.98f, scene.GameController.MainTimer, 3);
		Assert.Equal("28", scene.TimerLabel.text);

		// A remainder smaller than a frame's step ends at 0, not below, and the run moves to game
		// over.
		scene.GameController.MainTimer = 0.01f;
		Play(2);
		Assert.Equal(0f, scene.GameController.MainTimer);
		Assert.Equal(EGameMovementState.MoveState_GameOver, scene.GameController.GetMovementState());
	}

	[Fact]
	public void ANestTimerCountsOnScreenOutsideTheTutorialAndPaysWhatIsLeftOnLanding()
	{
		HopScene scene = HopScene.Build();
		Text label = scene.NestTimer.GetComponentInChildren<Text>();
		Play(50);
		// While the tutorial is on, the label is never set.
		Assert.Null(label.text);

		GameManager.SetTutorialEnabled(false);
		Play(50);
		Assert.Equal("9", label.text);
		scene.NestTimer.GetComponent<BaseMovement>().StartFreeze();
		scene.GameController.ShowRespawnMenu = true;
		// Neither a frozen nest nor the open respawn menu lets the nest timer count, so it still
		// shows 9.
		Play(100);
		scene.GameController.ShowRespawnMenu = false;
		Play(100);
		Assert.Equal("9", label.text);

		scene.NestTimer.GetComponent<BaseMovement>().StopFreeze();
		Play(25);
		float main = scene.GameController.MainTimer;
		scene.NestTimer.gameObject.SendMessage("OnCollisionEnter", new Collision(scene.Player));
		// Landing adds the 8.52 s left on the nest timer to the main timer and hides the label.
		Assert.Equal(main + 8.52f, scene.GameController.MainTimer, 3);
		Assert.False(label.enabled);
		scene.NestTimer.gameObject.SendMessage("OnCollisionEnter", new Collision(scene.Player));
		// A second landing adds nothing more.
		Assert.Equal(main + 8.52f, scene.GameController.MainTimer, 3);
	}
}
