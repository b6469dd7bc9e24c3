// Plain stand-in for Unity's UI components: the members the scripts in src/ call.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; } = "";
		public int fontSize { get; set; } = 14;
		public Color color { get; set; } = Color.white;
	}

	public class Image : Behaviour
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public class Slider : Behaviour
	{
		/// <summary>
		/// Stored unclamped, unlike Unity's Slider, which clamps to its range.
		/// </summary>
		public float value { get; set; }
		public float maxValue { get; set; } = 1;
	}

	public class Scrollbar : Behaviour
	{
		public float value { get; set; }
	}

	public class Button : Behaviour { }

	public class GridLayoutGroup : Behaviour
	{
		public Vector2 cellSize { get; set; }
	}
}
