/*
 * Lets a touch on this box freeze or unfreeze its parent nest through the player controller. The
 * box stays registered with the input manager while it is enabled.
 */
using UnityEngine;

public class TouchBox : MonoBehaviour
{
	private BaseMovement movement;
	private PlayerController GameController;
	
	void Start ()
	{
		movement = transform.parent.gameObject.GetComponent<BaseMovement>();
		GameController = GameObject.FindGameObjectWithTag(Tags.GameController).GetComponent<PlayerController>();

		// The input manager may be absent, in which case registration is skipped.
		if (InputManager.Instance)
		{
			InputManager.Instance.RegisterEvent(InputManager.InputType.Touch_Object, OnClick, gameObject);
		}
	}

	void OnEnable()
	{
		if (InputManager.Instance)
		{
			InputManager.Instance.RegisterEvent(InputManager.InputType.Touch_Object, OnClick, gameObject);
		}
	}

	void OnDisable()
	{
		if (InputManager.Instance)
		{
			InputManager.Instance.UnregisterEvent(InputManager.InputType.Touch_Object, OnClick);
		}
	}

	void OnDestroy()
	{
		if (InputManager.Instance)
		{
			InputManager.Instance.UnregisterEvent(InputManager.InputType.Touch_Object, OnClick);
		}
	}
	
	public void OnClick() {
		if (!GameController)
		{
			return;
		}

		// A touch first tries to freeze this nest. If that is refused while another nest holds the
		// freeze, that nest is released and the request is retried; touching the nest that is
		// already frozen releases it.
		if(GameController.EnableFreezeTime(transform.parent.gameObject) == true)
		{
			movement.StartFreeze();
		}
		else
		{
			if(GameController.FreezeNest != transform.parent.gameObject)
			{
				GameController.DisableFreezeTime();
				
				if (GameController.EnableFreezeTime(transform.parent.gameObject) == true)
				{
					movement.StartFreeze();
				}
			}
			else
			{
				GameController.DisableFreezeTime();
			}
		}
	}
}
