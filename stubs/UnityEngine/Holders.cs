// Stand-in for the Unity engine (the host): plain holders for art, sound and text. They keep what
// is set on them so that a run can read it back; nothing is drawn or played. See ../../README.md.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public int width, height;
		readonly Dictionary<(int, int), Color> pixels = new Dictionary<(int, int), Color>();
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
		public void SetPixel(int x, int y, Color color) { pixels[(x, y)] = color; }
		public void Apply() { }
	}

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
		public Texture mainTexture;
		public readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public readonly Dictionary<string, Vector2> textureOffsets = new Dictionary<string, Vector2>();
		public Material() { }
		public Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; }
		public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
		public void SetTextureOffset(string propertyName, Vector2 offset) { textureOffsets[propertyName] = offset; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial = new Material();
		Material[] all;
		/// <summary>
		/// In Unity, reading material gives the renderer its own copy of the shared material. This
		/// stub returns sharedMaterial itself, so a change made through material also reaches
		/// sharedMaterial.
		/// </summary>
		public Material material { get { return sharedMaterial; } set { sharedMaterial = value; } }
		public Material[] materials { get { return all ?? (all = new[] { sharedMaterial }); } set { all = value; } }
		internal override void OnCopied() { sharedMaterial = new Material(sharedMaterial); all = null; }
	}

	public class Mesh : Object
	{
		public Vector2[] uv = new Vector2[0];
	}

	public class MeshFilter : Component
	{
		public Mesh mesh = new Mesh();
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class GUIStyle { }

	public class AudioSource : Component
	{
		public float volume = 1f;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class AnimationClip : Object { }

	public class AnimationState
	{
		public string name;
		public float speed = 1f;
		public int layer;
		public float length;
		public WrapMode wrapMode;
		public bool enabled;
		public AnimationClip clip;
	}

	/// <summary>A blank placeholder clip state per name, made on first use.</summary>
	public class Animation : Component
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationClip clip;
		public string lastPlayed;

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState s))
					states[name] = s = new AnimationState { name = name, clip = new AnimationClip { name = name } };
				return s;
			}
		}
		public bool isPlaying { get { foreach (AnimationState s in states.Values) if (s.enabled) return true; return false; } }
		public bool IsPlaying(string name) { return states.TryGetValue(name, out AnimationState s) && s.enabled; }
		public bool Play() { return clip != null && Play(clip.name); }
		/// <summary>
		/// Unity's Play returns false when no clip has the given name. This stub makes the state on
		/// first use and always returns true.
		/// </summary>
		public bool Play(string name) { this[name].enabled = true; lastPlayed = name; return true; }
		public void CrossFade(string name) { Play(name); }
		public void Stop() { foreach (AnimationState s in states.Values) s.enabled = false; }
		public void Stop(string name) { this[name].enabled = false; }
		internal override void OnCopied()
		{
			Dictionary<string, AnimationState> copy = new Dictionary<string, AnimationState>();
			foreach (var kv in states) copy[kv.Key] = new AnimationState { name = kv.Value.name, speed = kv.Value.speed, layer = kv.Value.layer, wrapMode = kv.Value.wrapMode, clip = kv.Value.clip };
			states = copy;
		}
	}
}
