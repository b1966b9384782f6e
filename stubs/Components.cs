// Plain stand-in for the Unity engine's built-in components: not Unity, only the members that
// src/ calls. They keep their state and what they last played; nothing moves, sounds or is drawn.
namespace UnityEngine {

	public class Transform: Component {
		public Vector3 localPosition;
		public Quaternion localRotation;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;
	}

	public class Collider: Component {
		public bool enabled = true;
	}

	public class Collider2D: Component {
		public bool enabled = true;
	}

	public class Rigidbody2D: Component {
		public float mass = 1;
		public Vector2 velocity;
		public bool isKinematic;
	}

	public class ParticleSystem: Component {

		public Color startColor;
		public bool isPlaying;

		public void Play() {
			isPlaying = true;
		}
	}

	public class Animation: Behaviour {

		/// <summary>
		/// The clip last played; "default" for Play() with no name.
		/// </summary>
		public string played;

		public void Play() {
			Play("default");
		}

		public void Play(string clip) {
			played = clip;
		}

		/// <summary>
		/// No play time is kept, so there is nothing to rewind.
		/// </summary>
		public void Rewind() {
		}
	}

	public class AudioClip {
		public string name;
	}

	public class AudioSource: Component {

		public AudioClip clip;
		public AudioClip played;

		public void Play() {
			played = clip;
		}
	}
}
