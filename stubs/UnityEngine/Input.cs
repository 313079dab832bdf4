// Stand-in for the Unity engine (the host): input, the orthographic camera, ray casts and the
// application. The host sets the input for the coming frame. See ../../README.md.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static Vector3 mouse;
		internal static bool mouseHeld, mouseDown, mouseUp;
		internal static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly List<Touch> held = new List<Touch>();

		public static Vector3 mousePosition { get { return mouse; } }
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static int touchCount { get { return held.Count; } }
		public static Touch[] touches { get { return held.ToArray(); } }
		public static Touch GetTouch(int index) { return held[index]; }
		public static bool GetKey(KeyCode key) { return keysHeld.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
		public static float GetAxis(string axisName) { return axisName != null && axes.TryGetValue(axisName, out float v) ? v : 0f; }

		internal static void EndFrame()
		{
			mouseDown = mouseUp = false;
			keysDown.Clear();
			keysUp.Clear();
			for (int i = 0; i < held.Count; i++)
			{
				Touch t = held[i];
				t.phase = TouchPhase.Stationary;
				held[i] = t;
			}
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public Vector3 size = Vector3.one;
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public float distance;
	}

	/// <summary>An orthographic camera looking along +z.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 10f;

		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}
		float unitsPerPixel { get { return 2f * orthographicSize / Screen.height; } }

		/// <summary>A ray along +z from the world point under the screen point.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 eye = transform.position;
			Vector3 world = new Vector3(eye.x + (position.x - Screen.width / 2f) * unitsPerPixel, eye.y + (position.y - Screen.height / 2f) * unitsPerPixel, eye.z);
			return new Ray(world, Vector3.forward);
		}
		/// <summary>host: the screen point over a world point.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3((position.x - eye.x) / unitsPerPixel + Screen.width / 2f, (position.y - eye.y) / unitsPerPixel + Screen.height / 2f, position.z - eye.z);
		}
	}

	public static class Physics
	{
		/// <summary>The nearest active collider (a box of its size around its object) that the ray crosses.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			float best = float.PositiveInfinity;
			foreach (GameObject go in World.objects)
			{
				if (!go.inScene || !go.activeInHierarchy) continue;
				Collider c = go.GetComponent<Collider>();
				if (c == null || !c.enabled) continue;
				Vector3 p = go.transform.position;
				if (Mathf.Abs(ray.origin.x - p.x) > c.size.x / 2f || Mathf.Abs(ray.origin.y - p.y) > c.size.y / 2f) continue;
				float distance = p.z - c.size.z / 2f - ray.origin.z;
				if (p.z + c.size.z / 2f < ray.origin.z || distance >= best) continue;
				best = distance;
				hitInfo = new RaycastHit { collider = c, distance = distance };
			}
			return hitInfo.collider != null;
		}
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static int loadedLevel { get; internal set; }
		/// <summary>host: set by Quit, for the host loop to stop.</summary>
		public static bool quitRequested;
		/// <summary>Happens at the end of the frame.</summary>
		public static void LoadLevel(int index) { World.pendingLevel = index; }
		public static void Quit() { quitRequested = true; }
	}
}
