// The engine stand-in's own driver, in place of Unity's player loop: one call to Frame plays one
// frame of the scene that the caller built in code.
namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();

		/// <summary>
		/// Starts what has not started, then FixedUpdate with the fixed step, Update with the
		/// frame's delta time, and the coroutines; the input set for this frame is then cleared.
		/// </summary>
		public static void Frame(float deltaTime = 0.02f)
		{
			Time.time += deltaTime * Time.timeScale;
			Tick(null);
			Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
			Tick("FixedUpdate");
			Time.deltaTime = deltaTime * Time.timeScale;
			Tick("Update");
			foreach (Coroutine coroutine in Coroutines.ToArray())
			{
				if (!coroutine.Owner || !coroutine.Owner.gameObject.activeInHierarchy || !coroutine.Routine.MoveNext())
				{
					Coroutines.Remove(coroutine);
				}
			}
			Input.touches = new Touch[0];
			Input.mouseHeldLastFrame = Input.mouseHeld;
			Input.mouseHeld = false;
			Input.mouseReleased = false;
		}

		/// <summary>A click at a screen point: a frame with the button held, then one where it is released.</summary>
		public static void Click(Vector3 screenPosition)
		{
			Input.mousePosition = screenPosition;
			Input.mouseHeld = true;
			Frame();
			Input.mousePosition = screenPosition;
			Input.mouseReleased = true;
			Frame();
		}

		/// <summary>Empties the scene without sending messages, and sets time and input back.</summary>
		public static void Reset()
		{
			foreach (GameObject gameObject in GameObject.All)
			{
				gameObject.destroyed = true;
				gameObject.components.ForEach(x => x.destroyed = true);
			}
			GameObject.All.Clear();
			Coroutines.Clear();
			Time.time = 0f;
			Time.timeScale = 1f;
			Input.touches = new Touch[0];
		}

		/// <summary>Sends the message to every active, enabled script, starting it first; with no message, only starts what has not started.</summary>
		private static void Tick(string message)
		{
			foreach (GameObject gameObject in GameObject.All.ToArray())
			{
				foreach (MonoBehaviour behaviour in gameObject.Behaviours())
				{
					if (behaviour.awoken && behaviour.enabled && gameObject.activeInHierarchy && !behaviour.destroyed && (message != null || !behaviour.started))
					{
						behaviour.Tick(message);
					}
				}
			}
		}
	}
}
