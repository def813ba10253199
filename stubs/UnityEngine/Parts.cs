// Stand-ins for the Unity engine's plain components and assets: they keep what is set on them,
// with no rendering, audio or animation behind them.
namespace UnityEngine
{
	public class Material : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	/// <summary>Its bounds are centred on its transform, with a size that can be set.</summary>
	public class Collider : Component
	{
		public Vector3 size = Vector3.one;

		public bool isTrigger;

		public Bounds bounds { get { return new Bounds(transform.position, size); } }
	}

	public class Renderer : Component
	{
		public int sortingLayerID { get; set; }
		public string sortingLayerName { get; set; }
		public int sortingOrder { get; set; }
		public Material material { get; set; }
	}

	public class SkinnedMeshRenderer : Renderer
	{
	}

	/// <summary>Keeps the clip, volume, mute and loop set on it, and what it was told to play.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool mute;
		public bool loop;

		/// <summary>The clips played with PlayOneShot, in order.</summary>
		public readonly List<AudioClip> oneShots = new List<AudioClip>();

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			oneShots.Add(clip);
		}
	}

	public class Animator : Behaviour
	{
		private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		private readonly Dictionary<int, float> layerWeights = new Dictionary<int, float>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			return bools.TryGetValue(name, out bool value) && value;
		}

		public void SetLayerWeight(int layerIndex, float weight)
		{
			layerWeights[layerIndex] = weight;
		}

		public float GetLayerWeight(int layerIndex)
		{
			return layerWeights.TryGetValue(layerIndex, out float weight) ? weight : 0f;
		}
	}

	/// <summary>What a collision message carries: the other object.</summary>
	public class Collision
	{
		public Collision(GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; }

		public Transform transform { get { return gameObject.transform; } }
	}

	public static class LayerMask
	{
		public static int NameToLayer(string layerName)
		{
			return layerName == "Default" ? 0 : -1;
		}
	}

	/// <summary>No network: the download is done at once, and its texture is a blank placeholder named after the URL.</summary>
	public class WWW
	{
		public WWW(string url)
		{
			texture = new Texture { name = url };
		}

		public Texture texture { get; }
	}
}
