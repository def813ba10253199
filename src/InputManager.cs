/*
 * A persistent singleton that turns touches and mouse clicks into typed input events and calls the
 * delegates registered for each type. Each frame, and only while timeScale is exactly 1, a touch
 * start fires Touch_Any. The first move past minSwipeDist fires one directional swipe. A release
 * fires a directional release event if the gesture was quick and long enough, plus a raycast click
 * unless the touch swiped up. Clicks on a collider go to Touch_Object listeners bound to that
 * object, falling back to Touch_Single. StopInputMask mutes event types by bit.
 */
using System.Collections.Generic;
using UnityEngine;

public class InputManager : MonoBehaviour
{
	/// <summary>
	/// Each value is a single bit, so values can be OR-ed together in StopInputMask.
	/// </summary>
	public enum InputType
	{
		Touch_Any = 2,
		Touch_Single = 4,
		Touch_Object = 8,
		Touch_SwipeUp = 0x10,
		Touch_SwipeDown = 0x20,
		Touch_SwipeLeft = 0x40,
		Touch_SwipeRight = 0x80,
		Touch_SwipeUpRelease = 0x100,
		Touch_SwipeDownRelease = 0x200,
		Touch_SwipeLeftRelease = 0x400,
		Touch_SwipeRightRelease = 0x800
	}

	public struct CallbackData
	{
		public InputCallback Callback;

		public GameObject ClickEventObject;
	}

	public delegate void InputCallback();

	public static InputManager Instance = null;

	private InputCallback FreezeCallback;

	private Dictionary<InputType, List<CallbackData>> CallbackList;

	private Vector2 fingerStartPos = Vector2.zero;

	private float fingerStartTime;

	private float minSwipeDist = 50f;

	private float maxSwipeTime = 0.5f;

	private bool isSwipe;

	private bool isMoveEventStarted;

	private bool DidSwipe;

	/// <summary>
	/// Holds one bit per muted InputType; DisableInput sets a bit and EnableInput clears it.
	/// </summary>
	private int StopInputMask;

	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
		if (Instance != null)
		{
			Destroy(gameObject);
			return;
		}
		Instance = this;
		CallbackList = new Dictionary<InputType, List<CallbackData>>();
	}

	/// <summary>
	/// The same callback can be added twice and will then run twice. ClickEventObject is only
	/// compared for Touch_Object.
	/// </summary>
	public void RegisterEvent(InputType type, InputCallback callback, GameObject ClickEventObject = null)
	{
		List<CallbackData> list;
		if (!CallbackList.ContainsKey(type))
		{
			list = new List<CallbackData>();
		}
		else
		{
			list = CallbackList[type];
		}
		CallbackData item = default(CallbackData);
		item.Callback = callback;
		item.ClickEventObject = ClickEventObject;
		list.Add(item);
		// Writing back is needed when the list was just created.
		CallbackList[type] = list;
	}

	/// <summary>
	/// Removes only the first entry with this callback.
	/// </summary>
	public void UnregisterEvent(InputType type, InputCallback callback)
	{
		if (CallbackList.ContainsKey(type))
		{
			List<CallbackData> list = CallbackList[type];
			foreach (CallbackData item in CallbackList[type])
			{
				if (item.Callback == callback)
				{
					list.Remove(item);
					// Leaving right after Remove is required because the foreach walks the same
					// list, which must not change mid-enumeration.
					break;
				}
			}
		}
	}

	private void TriggerEvent(InputType type, GameObject ClickedObj = null)
	{
		// An event whose bit is set in StopInputMask is dropped; a type never registered has no
		// listeners, like one whose listeners were all unregistered.
		if ((StopInputMask & (int)type) == (int)type)
		{
			return;
		}
		List<CallbackData> listeners;
		CallbackList.TryGetValue(type, out listeners);
		bool handled = false;
		foreach (CallbackData item in listeners ?? new List<CallbackData>())
		{
			// For Touch_Object, only the first listener bound to the clicked object runs; every
			// other type calls all its listeners in registration order.
			if (type == InputType.Touch_Object)
			{
				if (item.ClickEventObject == ClickedObj)
				{
					item.Callback();
					handled = true;
					break;
				}
			}
			else
			{
				item.Callback();
			}
		}
		// A hit object with no bound listener falls back to Touch_Single, so that tap acts like a
		// tap on empty space; the fallback still honours StopInputMask.
		if (!handled && type == InputType.Touch_Object)
		{
			TriggerEvent(InputType.Touch_Single);
		}
	}

	private void Start()
	{
	}

	private void Update()
	{
		// Any other timeScale, such as 0 or slow motion, skips all touch and mouse input.
		if (Time.timeScale != 1f)
		{
			return;
		}
		if (Input.touchCount > 0)
		{
			foreach (Touch touch in Input.touches)
			{
				switch (touch.phase)
				{
				case TouchPhase.Began:
					isSwipe = true;
					DidSwipe = false;
					fingerStartTime = Time.time;
					fingerStartPos = touch.position;
					TriggerEvent(InputType.Touch_Any);
					// Arms the in-motion swipe so it fires at most once per touch.
					isMoveEventStarted = true;
					break;
				case TouchPhase.Canceled:
					isSwipe = false;
					break;
				case TouchPhase.Moved:
				{
					float moveDistance = (touch.position - fingerStartPos).magnitude;
					// Example: a touch starting at (100,100) that moves to (130,160) travels about
					// 67 pixels, which exceeds 50. Since |dy| 60 > |dx| 30, the swipe is upward
					// and Touch_SwipeUp fires.
					if (moveDistance > minSwipeDist && isMoveEventStarted)
					{
						isMoveEventStarted = false;
						Vector2 delta = touch.position - fingerStartPos;
						// The larger axis wins, and a tie goes vertical. Only one component is
						// nonzero, so exactly one direction event fires.
						Vector2 direction = Mathf.Abs(delta.x) > Mathf.Abs(delta.y) ? Vector2.right * Mathf.Sign(delta.x) : Vector2.up * Mathf.Sign(delta.y);
						if (direction.x != 0f)
						{
							if (direction.x > 0f)
							{
								TriggerEvent(InputType.Touch_SwipeRight);
							}
							else
							{
								TriggerEvent(InputType.Touch_SwipeLeft);
							}
						}
						if (direction.y != 0f)
						{
							if (direction.y > 0f)
							{
								TriggerEvent(InputType.Touch_SwipeUp);
								// Only upward swipes set DidSwipe, so only they suppress the click
								// check on release.
								DidSwipe = true;
							}
							else
							{
								TriggerEvent(InputType.Touch_SwipeDown);
							}
						}
					}
					break;
				}
				case TouchPhase.Ended:
					if (!DidSwipe)
					{
						CheckObjectClickEvents(touch.position);
					}
					if (isSwipe)
					{
						float swipeTime = Time.time - fingerStartTime;
						float swipeDistance = (touch.position - fingerStartPos).magnitude;
						// A release swipe needs under 0.5 s from touch start and more than 50
						// pixels of total travel.
						if (swipeTime < maxSwipeTime && swipeDistance > minSwipeDist)
						{
							Vector2 delta = touch.position - fingerStartPos;
							Vector2 direction = Mathf.Abs(delta.x) > Mathf.Abs(delta.y) ? Vector2.right * Mathf.Sign(delta.x) : Vector2.up * Mathf.Sign(delta.y);
							if (direction.x != 0f)
							{
								if (direction.x > 0f)
								{
									TriggerEvent(InputType.Touch_SwipeRightRelease);
								}
								else
								{
									TriggerEvent(InputType.Touch_SwipeLeftRelease);
								}
							}
							if (direction.y != 0f)
							{
								if (direction.y > 0f)
								{
									TriggerEvent(InputType.Touch_SwipeUpRelease);
								}
								else
								{
									TriggerEvent(InputType.Touch_SwipeDownRelease);
								}
							}
						}
					}
					break;
				}
			}
		}
		else if (Input.GetMouseButtonDown(0))
		{
			TriggerEvent(InputType.Touch_Any);
		}
		else if (Input.GetMouseButtonUp(0))
		{
			CheckObjectClickEvents(Input.mousePosition);
		}
	}

	private void CheckObjectClickEvents(Vector3 InputPos)
	{
		if (Time.timeScale > 0f)
		{
			RaycastHit hitInfo;
			// Casts from the main camera through the screen point against 3D colliders only.
			if (Physics.Raycast(Camera.main.ScreenPointToRay(InputPos), out hitInfo))
			{
				if (hitInfo.transform.gameObject)
				{
					TriggerEvent(InputType.Touch_Object, hitInfo.transform.gameObject);
				}
				else
				{
					TriggerEvent(InputType.Touch_Single);
				}
			}
			else
			{
				TriggerEvent(InputType.Touch_Single);
			}
		}
	}

	public void DisableInput(InputType type)
	{
		StopInputMask |= (int)type;
	}

	public void EnableInput(InputType type)
	{
		StopInputMask &= ~(int)type;
	}

	public void RegisterFreeze(InputCallback callback)
	{
		// Only one freeze callback is kept, so registering replaces any earlier one; OnFreeze
		// calls it if set.
		FreezeCallback = callback;
	}

	public void UnRegisterFreeze()
	{
		FreezeCallback = null;
	}

	public void OnFreeze()
	{
		if (FreezeCallback != null)
		{
			FreezeCallback();
		}
	}
}
