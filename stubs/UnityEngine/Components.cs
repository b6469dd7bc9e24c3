// Plain stand-in for Unity's built-in components and assets: the members the scripts in src/ call.
// Nothing is drawn or heard; each keeps what it was last given, so the host can read it.
namespace UnityEngine
{
	public class AudioClip : Object { }

	public class Sprite : Object { }

	public class TextAsset : Object
	{
		public TextAsset(string text) { this.text = text; }
		public string text { get; set; }
	}

	public class Camera : Behaviour
	{
		/// <summary>The camera on the active object tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Tagged("MainCamera"))
				{
					Camera cam = go.GetComponent<Camera>();
					if (cam != null) return cam;
				}
				return null;
			}
		}

		/// <summary>Pixels to world units as an orthographic camera of size 5 at its position.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unit = 5f / (Screen.height / 2f);
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
		}
	}

	public class Renderer : Component
	{
		public int sortingOrder { get; set; }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public class ParticleSystem : Component { }

	public class Collider2D : Behaviour { }

	public class Animator : Behaviour
	{
		public void SetBool(string name, bool value) { }
	}

	/// <summary>Plays nothing; keeps the clip it last played, for the host to read.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1;
		public bool mute { get; set; }
		public AudioClip lastPlayed { get; private set; }

		public void Play() { lastPlayed = clip; }
		public void Stop() { }
		public void PlayOneShot(AudioClip clip) { lastPlayed = clip; }
		public void PlayOneShot(AudioClip clip, float volumeScale) { lastPlayed = clip; }
	}
}

namespace UnityEngine.SceneManagement
{
}
