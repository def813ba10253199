using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game controller on the object tagged GameController: it runs the main timer, the powers
/// picked up and the freeze of one nest, with the times from the booster data.
/// </summary>
public class PlayerController : MonoBehaviour
{
	public float MainTimer;

	public float TimerScale = 1f;

	public bool ShowRespawnMenu = false;

	public int EggTokens;

	public bool PowerMagnetEnabled;

	public GameObject FreezeNest;

	public GameObject LastNest;

	private float FreezeTimer;

	// Seconds left for each running power.
	private Dictionary<Powerup, float> PowerTimers = new Dictionary<Powerup, float>();

	public GameObject GetCurrentPlayer()
	{
		return GameObject.FindGameObjectWithTag(Tags.Player);
	}

	public GameObject GetLastNest()
	{
		return LastNest;
	}

	/// <summary>
	/// The run is over once the main timer has run out.
	/// </summary>
	public EGameMovementState GetMovementState()
	{
		return MainTimer > 0f ? EGameMovementState.MoveState_PlayGame : EGameMovementState.MoveState_GameOver;
	}

	public void AddTime(float seconds)
	{
		MainTimer += seconds;
	}

	/// <summary>
	/// The power runs for its booster time; the same power picked again starts its time anew.
	/// </summary>
	public void AddPower(Powerup power)
	{
		BoosterManager boosters = GameManager.Instance.BoosterData;
		switch (power.GetPowerType())
		{
		case EPowerup.POWERUP_MAGNET:
			PowerTimers[power] = boosters.MaxMagnetTimer;
			PowerMagnetEnabled = true;
			break;
		case EPowerup.POWERUP_JETPACK:
			PowerTimers[power] = boosters.MaxJetTimer;
			break;
		case EPowerup.POWERUP_TIMERSTOP:
			PowerTimers[power] = boosters.MaxTimeStopTimer;
			break;
		}
	}

	/// <summary>
	/// Only one nest is frozen at a time, for at most FreezeMax seconds.
	/// </summary>
	public bool EnableFreezeTime(GameObject nest)
	{
		if (FreezeNest != null)
		{
			return false;
		}
		FreezeNest = nest;
		FreezeTimer = GameManager.Instance.BoosterData.FreezeMax;
		return true;
	}

	public void DisableFreezeTime()
	{
		if (FreezeNest != null)
		{
			GameObject nest = FreezeNest;
			FreezeNest = null;
			nest.GetComponent<BaseMovement>().StopFreeze();
		}
	}

	private bool IsPowerRunning(EPowerup type)
	{
		foreach (Powerup power in PowerTimers.Keys)
		{
			if (power.GetPowerType() == type)
			{
				return true;
			}
		}
		return false;
	}

	private void Update()
	{
		foreach (Powerup power in new List<Powerup>(PowerTimers.Keys))
		{
			PowerTimers[power] -= Time.deltaTime;
			if (PowerTimers[power] <= 0f)
			{
				PowerTimers.Remove(power);
				power.Deactivate();
			}
		}
		PowerMagnetEnabled = IsPowerRunning(EPowerup.POWERUP_MAGNET);

		if (FreezeNest != null)
		{
			FreezeTimer -= Time.deltaTime;
			if (FreezeTimer <= 0f)
			{
				DisableFreezeTime();
			}
		}

		// A time-stop power holds the main timer; it never goes below 0.
		if (GetMovementState() == EGameMovementState.MoveState_PlayGame && !IsPowerRunning(EPowerup.POWERUP_TIMERSTOP))
		{
			MainTimer -= Time.deltaTime;
			if (MainTimer < 0f)
			{
				MainTimer = 0f;
			}
		}
	}
}
