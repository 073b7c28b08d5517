// Stand-in for Unity's UI components (UnityEngine.UI): the fields the game's scripts set and read.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	/// <summary>fillAmount starts full, as in Unity.</summary>
	public class Image : Behaviour
	{
		public Sprite sprite;
		public float fillAmount = 1f;
	}
}
