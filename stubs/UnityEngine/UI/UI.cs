// Stand-ins for the Unity engine's UI components Text and RawImage: they keep what is set on them.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
		public Color color;
	}

	public class RawImage : Behaviour
	{
		public Texture texture;
	}
}
