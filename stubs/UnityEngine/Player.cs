// Stand-ins for the Unity engine's player services: Time, Input, Screen, Camera, Physics, Debug,
// Application and QualitySettings. Input holds what the caller set for the coming frame.
namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// Unity's deltaTime and time are read-only and advance each frame, but here they are plain
		/// fields that change only when something assigns them.
		/// </summary>
		public static float deltaTime;
		public static float fixedDeltaTime = 0.02f;
		public static float time;
		public static float timeScale = 1f;
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		public static bool mouseReleased;
		internal static bool mouseHeldLastFrame;

		public static int touchCount { get { return touches.Length; } }

		public static bool GetMouseButton(int button)
		{
			// This stub reads only button 0, while Unity also reports buttons 1 and 2.
			return button == 0 && mouseHeld;
		}

		/// <summary>Only on the first frame of a hold.</summary>
		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseHeld && !mouseHeldLastFrame;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && mouseReleased;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 640 by 960 that can be assigned here, whereas Unity's Screen.width and height
		/// are read-only and report the real display.
		/// </summary>
		public static int width = 640;
		public static int height = 960;
	}

	/// <summary>A plain orthographic camera looking along +z.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		public static Camera main
		{
			get
			{
				GameObject cameraObject = GameObject.FindGameObjectWithTag("MainCamera");
				return cameraObject == null ? null : cameraObject.GetComponent<Camera>();
			}
		}

		public float aspect { get { return (float)Screen.width / Screen.height; } }

		public Vector3 ViewportToWorldPoint(Vector3 viewport)
		{
			Vector3 eye = transform.position;
			return new Vector3(eye.x + (viewport.x - 0.5f) * 2f * orthographicSize * aspect, eye.y + (viewport.y - 0.5f) * 2f * orthographicSize, eye.z + viewport.z);
		}

		public Vector3 WorldToViewportPoint(Vector3 world)
		{
			Vector3 eye = transform.position;
			return new Vector3((world.x - eye.x) / (2f * orthographicSize * aspect) + 0.5f, (world.y - eye.y) / (2f * orthographicSize) + 0.5f, world.z - eye.z);
		}

		public Ray ScreenPointToRay(Vector3 screen)
		{
			// The ray always points along +z from the camera's position, with rotation ignored,
			// whereas Unity's ray follows the camera's orientation and projection.
			Vector3 origin = ViewportToWorldPoint(new Vector3(screen.x / Screen.width, screen.y / Screen.height, 0f));
			return new Ray(origin, new Vector3(0f, 0f, 1f));
		}
	}

	public static class Physics
	{
		/// <summary>Hits the nearest collider on an active object whose bounds the ray passes through.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			float nearest = float.MaxValue;
			foreach (GameObject gameObject in GameObject.All)
			{
				Collider collider = gameObject.collider;
				if (collider != null && gameObject.activeInHierarchy && Enter(ray, collider.bounds, out float distance) && distance < nearest)
				{
					nearest = distance;
					hitInfo.collider = collider;
					hitInfo.distance = distance;
				}
			}
			return hitInfo.collider != null;
		}

		/// <summary>Slab test: the distance along the ray where it enters the box, if it does.</summary>
		private static bool Enter(Ray ray, Bounds box, out float distance)
		{
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] min = { box.min.x, box.min.y, box.min.z };
			float[] max = { box.max.x, box.max.y, box.max.z };
			float near = 0f;
			float far = float.MaxValue;
			for (int axis = 0; axis < 3; axis++)
			{
				if (direction[axis] == 0f)
				{
					if (origin[axis] < min[axis] || origin[axis] > max[axis])
					{
						distance = 0f;
						return false;
					}
					continue;
				}
				float t1 = (min[axis] - origin[axis]) / direction[axis];
				float t2 = (max[axis] - origin[axis]) / direction[axis];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			distance = near;
			return near <= far;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	public static class Application
	{
		/// <summary>The folder that HOP_DATA_PATH names, else SaveData under the working directory; made when read.</summary>
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("HOP_DATA_PATH");
				if (string.IsNullOrEmpty(path))
				{
					path = Path.Combine(Directory.GetCurrentDirectory(), "SaveData");
				}
				Directory.CreateDirectory(path);
				return path;
			}
		}
	}

	public static class QualitySettings
	{
		private static int level;

		public static int GetQualityLevel()
		{
			return level;
		}

		public static void SetQualityLevel(int index)
		{
			level = index;
		}
	}
}
