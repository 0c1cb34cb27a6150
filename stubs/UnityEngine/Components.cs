// Stand-in for Unity's engine (UnityEngine.dll), which can't be had here: its plain components.
// Physics is plain: a Rigidbody integrates gravity, forces and drag each fixed step; nothing
// detects contacts, so the host delivers OnCollisionEnter and OnTrigger... by SendMessage.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		Vector3 force, torque;
		public float mass { get; set; } = 1;
		public float drag { get; set; }
		public float angularDrag { get; set; } = 0.05f;
		public bool useGravity { get; set; } = true;
		public bool isKinematic { get; set; }
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }

		public void AddForce(Vector3 f) { force += f; }
		public void AddRelativeTorque(float x, float y, float z) { torque += transform.rotation * new Vector3(x, y, z); }

		internal void Step(float dt)
		{
			if (!isKinematic)
			{
				velocity = (velocity + (force / mass + (useGravity ? new Vector3(0, -9.81f, 0) : Vector3.zero)) * dt) * Mathf.Clamp(1 - drag * dt, 0, 1);
				angularVelocity = (angularVelocity + torque / mass * dt) * Mathf.Clamp(1 - angularDrag * dt, 0, 1);
				transform.position += velocity * dt;
				if (angularVelocity.magnitude > 0)
					transform.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * dt * 57.29578f, angularVelocity) * transform.rotation;
			}
			force = torque = Vector3.zero;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger { get; set; }
	}
	public class BoxCollider : Collider { }
	public class WheelCollider : Collider
	{
		public float rpm { get; set; }
	}
	public class CharacterController : Collider
	{
		/// <summary>
		/// Move shifts the position by the whole motion without any collision, unlike Unity's
		/// controller, which stops at colliders.
		/// </summary>
		public void Move(Vector3 motion) { transform.position += motion; }
	}

	public class Collision
	{
		public Collision(Collider collider) { this.collider = collider; }
		public Collider collider { get; private set; }
		public Transform transform { get { return collider.transform; } }
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public sealed class AudioClip : Object
	{
		public float length { get; private set; }
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	/// <summary>Plays for the clip's length (forever with no clip, or looping) of real time.</summary>
	public class AudioSource : Behaviour
	{
		bool playing;
		float playedAt;
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1;
		/// <summary>
		/// playOnAwake is only stored, and nothing here starts playback on its own, unlike Unity,
		/// which plays the clip when a source with it set awakes.
		/// </summary>
		public bool playOnAwake { get; set; } = true;
		public bool isPlaying { get { return playing && (loop || clip == null || Time.unscaledTime < playedAt + clip.length); } }
		public void Play() { playing = true; playedAt = Time.unscaledTime; }
		public void Stop() { playing = false; }
	}

	public class AudioListener : Behaviour { }

	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }
	public class Camera : Behaviour
	{
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
	}

	public class Material : Object
	{
		public Color color { get; set; } = new Color(1, 1, 1);
	}
	public class Renderer : Component
	{
		public Material material { get; set; } = new Material();
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
	}

	public class AnimationClip : Object
	{
		public float length { get; set; }
	}
	public class AnimationState
	{
		public string name { get; internal set; }
		public float length { get; internal set; }
	}
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;
		public void AddClip(AnimationClip clip, string newName) { states[newName] = new AnimationState { name = newName, length = clip.length }; }
		public AnimationState this[string name] { get { AnimationState s; return states.TryGetValue(name, out s) ? s : null; } }
		public bool Play(string animation) { playing = animation; return states.ContainsKey(animation); }
		/// <summary>
		/// IsPlaying stays true for the last name given to Play, even an unknown one, and never
		/// ends after the clip's length as it does in Unity.
		/// </summary>
		public bool IsPlaying(string name) { return playing == name; }
	}

	/// <summary>A screen rectangle: transform.position in viewport units, pixelInset in pixels.</summary>
	public class GUITexture : Behaviour
	{
		public Rect pixelInset { get; set; }
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height).Contains(screenPosition);
		}
	}

	public class Sprite : Object { }
}
