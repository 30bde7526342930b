// Stand-in for the Unity engine's built-in components and assets: blank placeholders that keep
// their state and log what a person would hear.
namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Material : Object { }
	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class AnimationClip : Object { }

	public class AudioSource : Behaviour
	{
		bool playing;
		public AudioClip clip;
		public bool mute;

		/// <summary>
		/// Stays true from Play until Pause in this stub, while in Unity it turns false once the
		/// clip ends.
		/// </summary>
		public bool isPlaying { get { return playing; } }

		static string Name(AudioClip clip) { return clip ? clip.name : "nothing"; }

		public void Play() { playing = true; if (clip) Debug.Log("[audio] " + name + " plays " + clip.name + (mute ? " (muted)" : "")); }

		public void Pause() { if (playing) Debug.Log("[audio] " + name + " pauses " + Name(clip)); playing = false; }

		public void PlayOneShot(AudioClip clip, float volumeScale = 1) { if (!mute) Debug.Log("[audio] " + name + " plays once " + Name(clip)); }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1) { Debug.Log("[audio] plays " + Name(clip)); }
	}

	public class Animation : Behaviour
	{
		string playing = "";

		/// <summary>
		/// Always returns true here, where Unity returns false for a clip it lacks.
		/// </summary>
		public bool Play(string animation) { playing = animation; return true; }
		public void Stop(string name) { if (playing == name) playing = ""; }
		public bool IsPlaying(string name) { return playing == name; }
		public void CrossFade(string animation, float fadeLength) { playing = animation; }
	}

	public class Rigidbody : Component
	{
		public bool useGravity, freezeRotation;
	}

	public class Collider : Component { }
	public class BoxCollider : Collider { }
	public class Collision { }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
	}

	public class Terrain : Behaviour { }

	public class MeshRenderer : Component
	{
		public bool enabled = true;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUITexture : Behaviour { }
}

namespace UnityEngine.EventSystems
{
	// The namespace adInitialize names; nothing in it is used.
	class Placeholder { }
}
