// Stand-in for the Unity engine: the host side, for a start or a test to do what the engine and
// the player would. Not part of the engine's own surface. See ../../README.md.
using System;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>Empties the world, the stored preferences, time and input; seeds Random.</summary>
		public static void Reset(int seed = 0)
		{
			World.objects.Clear();
			World.levels.Clear();
			World.coroutines.Clear();
			World.invokes.Clear();
			World.destroys.Clear();
			World.pendingLevel = -1;
			PlayerPrefs.DeleteAll();
			Time.time = Time.deltaTime = Time.timeSinceLevelLoad = 0f;
			Time.frameCount = 0;
			Time.timeScale = 1f;
			Application.quitRequested = false;
			Application.platform = RuntimePlatform.LinuxPlayer;
			Application.loadedLevel = 0;
			ReleaseAll();
			Debug.lines.Clear();
			Handheld.vibrations = 0;
			Resources.unloads = 0;
			Random.InitState(seed);
		}

		/// <summary>Registers the builder of level i; LoadLevel(i) runs it.</summary>
		public static void RegisterLevel(int index, Action build) { World.levels[index] = build; }

		/// <summary>Loads level i now, as the engine does for the first scene.</summary>
		public static void LoadLevel(int index) { World.LoadLevelNow(index); }

		/// <summary>A GameObject kept out of the scene, for Instantiate to copy.</summary>
		public static GameObject Prefab(string name)
		{
			GameObject go = new GameObject(name);
			go.isPrefab = true;
			return go;
		}

		/// <summary>Steps one frame of dt real seconds.</summary>
		public static void Step(float dt = 1f / 30f) { World.Step(dt); }

		/// <summary>Steps frames for that many real seconds, or until Quit.</summary>
		public static void Run(float seconds, float dt = 1f / 30f)
		{
			for (float t = 0f; t < seconds && !Application.quitRequested; t += dt) World.Step(dt);
		}

		/// <summary>Steps frames until the condition holds; false when the time ran out first.</summary>
		public static bool RunUntil(Func<bool> condition, float seconds, float dt = 1f / 30f)
		{
			for (float t = 0f; t < seconds; t += dt)
			{
				if (condition()) return true;
				World.Step(dt);
			}
			return condition();
		}

		public static Vector3 ScreenPoint(GameObject target) { return Camera.main.WorldToScreenPoint(target.transform.position); }

		/// <summary>Presses the mouse over target for the coming frame.</summary>
		public static void Press(GameObject target) { Input.mouse = ScreenPoint(target); Input.mouseHeld = Input.mouseDown = true; }
		/// <summary>Releases the mouse over target in the coming frame.</summary>
		public static void Release(GameObject target) { Input.mouse = ScreenPoint(target); Input.mouseHeld = false; Input.mouseUp = true; }
		/// <summary>Press, a frame, release, a frame.</summary>
		public static void Tap(GameObject target)
		{
			Press(target);
			Step();
			Release(target);
			Step();
		}

		/// <summary>A finger held over target from the coming frame until ReleaseAll.</summary>
		public static void Touch(GameObject target)
		{
			if (Input.held.Count == 0) Input.mouse = ScreenPoint(target);
			Input.held.Add(new Touch { fingerId = Input.held.Count, position = ScreenPoint(target), phase = TouchPhase.Began });
		}
		/// <summary>Moves a held finger by a screen offset in the coming frame.</summary>
		public static void MoveTouch(int finger, Vector2 offset)
		{
			Touch t = Input.held[finger];
			t.position = new Vector2(t.position.x + offset.x, t.position.y + offset.y);
			t.phase = TouchPhase.Moved;
			Input.held[finger] = t;
		}

		public static void KeyDown(KeyCode key) { Input.keysHeld.Add(key); Input.keysDown.Add(key); }
		public static void KeyUp(KeyCode key) { Input.keysHeld.Remove(key); Input.keysUp.Add(key); }
		/// <summary>Key down, a frame, key up, a frame.</summary>
		public static void Key(KeyCode key)
		{
			KeyDown(key);
			Step();
			KeyUp(key);
			Step();
		}
		public static void Axis(string name, float value) { Input.axes[name] = value; }

		/// <summary>Lifts every finger, key, axis and the mouse.</summary>
		public static void ReleaseAll()
		{
			Input.held.Clear();
			Input.keysHeld.Clear();
			Input.keysDown.Clear();
			Input.keysUp.Clear();
			Input.axes.Clear();
			Input.mouseHeld = Input.mouseDown = Input.mouseUp = false;
		}

		/// <summary>Sends OnApplicationPause(paused) to every active script, as the engine does.</summary>
		public static void ApplicationPause(bool paused)
		{
			foreach (GameObject go in World.objects.ToArray())
				if (go.inScene && go.activeInHierarchy)
					foreach (MonoBehaviour m in go.scripts)
						if (World.Methods(m.GetType(), "OnApplicationPause").Length > 0) World.Call(m, "OnApplicationPause", paused, true);
		}
	}
}
