// Stand-in for Unity (UnityEngine): renderer, text, sound, animation and network parts. They keep
// the values set on them and draw or play nothing.

namespace UnityEngine
{
	/// <summary>Draws a GameObject (here: nothing).</summary>
	public class Renderer : Component
	{
		/// <summary>Whether it would draw.</summary>
		public bool enabled { get; set; } = true;
		/// <summary>Its materials.</summary>
		public Material[] materials { get; set; } = new Material[0];
	}

	/// <summary>A mesh's renderer.</summary>
	public class MeshRenderer : Renderer
	{
	}

	/// <summary>A material.</summary>
	public class Material : Object
	{
		/// <summary>Its main colour.</summary>
		public Color color { get; set; } = new Color(1f, 1f, 1f);
	}

	/// <summary>A texture.</summary>
	public class Texture : Object
	{
	}

	/// <summary>A 2D image for the UI.</summary>
	public class Sprite : Object
	{
	}

	/// <summary>A collider (nothing collides in the stand-in).</summary>
	public class Collider : Component
	{
	}

	/// <summary>3D text.</summary>
	public class TextMesh : Component
	{
		/// <summary>Its text.</summary>
		public string text { get; set; }
	}

	/// <summary>Old-style screen text.</summary>
	public class GUIText : Behaviour
	{
		/// <summary>Its material.</summary>
		public Material material { get; set; } = new Material();
		/// <summary>Its text.</summary>
		public string text { get; set; }
	}

	/// <summary>Old-style screen image.</summary>
	public class GUITexture : Behaviour
	{
		/// <summary>Its tint.</summary>
		public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f);
	}

	/// <summary>The root of a UI.</summary>
	public class Canvas : Behaviour
	{
	}

	/// <summary>Lets a UI element decide where it takes clicks.</summary>
	public interface ICanvasRaycastFilter
	{
		/// <summary>Whether a click at the screen point sp is taken.</summary>
		bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
	}

	/// <summary>How far a clip is loaded.</summary>
	public enum AudioDataLoadState
	{
		/// <summary>Ready to play.</summary>
		Loaded
	}

	/// <summary>A sound.</summary>
	public class AudioClip : Object
	{
		/// <summary>Always Loaded.</summary>
		public AudioDataLoadState loadState { get { return AudioDataLoadState.Loaded; } }
	}

	/// <summary>Plays sounds (here: none).</summary>
	public class AudioSource : Behaviour
	{
		/// <summary>Plays its clip (nothing).</summary>
		public void Play() { }
		/// <summary>Stops (nothing).</summary>
		public void Stop() { }
		/// <summary>Plays a clip once (nothing).</summary>
		public void PlayOneShot(AudioClip clip) { }
		/// <summary>Plays a clip once at a volume (nothing).</summary>
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}

	/// <summary>Legacy animation player (plays nothing).</summary>
	public class Animation : Behaviour
	{
		/// <summary>Starts the named animation (nothing); true.</summary>
		public bool Play(string animation) { return true; }
		/// <summary>Stops the named animation (nothing).</summary>
		public void Stop(string name) { }
	}

	/// <summary>Animator (plays nothing).</summary>
	public class Animator : Behaviour
	{
		/// <summary>Plays a state (nothing).</summary>
		public void Play(string stateName) { }
		/// <summary>Stops playback (nothing).</summary>
		public void StopPlayback() { }
	}

	/// <summary>Particle effect (shows nothing).</summary>
	public class ParticleSystem : Component
	{
		/// <summary>Never playing.</summary>
		public bool isPlaying { get { return false; } }
		/// <summary>Plays (nothing).</summary>
		public void Play() { }
	}

	/// <summary>Old networking part; the project only removes it.</summary>
	public class NetworkView : Behaviour
	{
	}
}
