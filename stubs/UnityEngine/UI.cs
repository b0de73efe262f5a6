// Stand-in for the Unity engine's UI (UnityEngine.UI): the parts' state only, nothing drawn.
namespace UnityEngine
{
	public class RectTransform
	{
		public Vector2 pivot = new Vector2 (0.5f, 0.5f);
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = new Color (1, 1, 1, 1);
		public RectTransform rectTransform { get; } = new RectTransform ();
	}

	public class RawImage : Graphic
	{
	}

	public class Image : Graphic
	{
		public float fillAmount = 1;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Slider : Behaviour
	{
		float value_ = 1;

		// Kept within 0 to 1.
		public float value {
			get { return value_; }
			set { value_ = Mathf.Clamp (value, 0, 1); }
		}
	}
}

// Stand-in for the Unity engine's UnityEngine.SocialPlatforms: LevelScript names it and uses none of it.
namespace UnityEngine.SocialPlatforms
{
}
