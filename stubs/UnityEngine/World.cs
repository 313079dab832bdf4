// Stand-in for the Unity engine (the host): the one static world, its script lifecycle,
// coroutines, Invoke, SendMessage and level loading, stepped a frame at a time. Written from what
// the scripts call; see ../../README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class World
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
		internal static int pendingLevel = -1;
		internal static bool loading;
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();

		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		/// <summary>Methods of that name on the type or its bases, whatever their visibility.</summary>
		internal static MethodInfo[] Methods(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo[] found)) return found;
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(Any))
					if (m.Name == name && m.GetParameters().Length <= 1 && !list.Exists(x => x.GetBaseDefinition() == m.GetBaseDefinition())) list.Add(m);
			return methods[(type, name)] = list.ToArray();
		}

		internal static MethodInfo FindMethod(Type type, string name, bool withValue)
		{
			MethodInfo[] all = Methods(type, name);
			foreach (MethodInfo m in all)
				if (m.GetParameters().Length == (withValue ? 1 : 0)) return m;
			return all.Length > 0 ? all[0] : null;
		}

		internal static object Convert(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value)) return value;
			return System.Convert.ChangeType(value, type);
		}

		internal static object Call(MonoBehaviour target, string name, object value, bool withValue)
		{
			MethodInfo m = FindMethod(target.GetType(), name, withValue);
			if (m == null) return null;
			ParameterInfo[] ps = m.GetParameters();
			object[] args = ps.Length == 0 ? null : new[] { Convert(value, ps[0].ParameterType) ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
			object result = m.Invoke(target, args);
			if (result is IEnumerator routine) StartCoroutine(target, routine, name);
			return result;
		}

		static void Lifecycle(MonoBehaviour m, string name)
		{
			// An exception thrown by a script escapes out of Step here, unlike Unity, which logs
			// it and goes on with the frame.
			try { Call(m, name, null, false); }
			catch (TargetInvocationException e) { throw e.InnerException; }
		}

		/// <summary>Awake, OnEnable and OnDisable for the scripts under go, by what is active now.</summary>
		internal static void Refresh(GameObject go)
		{
			if (loading || !go.inScene) return;
			RefreshTree(go.transform);
		}

		static void RefreshTree(Transform t)
		{
			GameObject go = t.gameObject;
			if (go.destroyed) return;
			bool active = go.activeInHierarchy;
			foreach (MonoBehaviour m in go.scripts)
			{
				if (active)
				{
					if (!m.awoken) { m.awoken = true; Lifecycle(m, "Awake"); }
					if (m.enabledValue && !m.enabledCalled && go.activeInHierarchy && !m.destroyed) { m.enabledCalled = true; Lifecycle(m, "OnEnable"); }
					else if (!m.enabledValue && m.enabledCalled) { m.enabledCalled = false; Lifecycle(m, "OnDisable"); }
				}
				else
				{
					StopCoroutines(m, null);
					if (m.enabledCalled) { m.enabledCalled = false; Lifecycle(m, "OnDisable"); }
				}
			}
			foreach (Transform child in t.children.ToArray()) RefreshTree(child);
		}

		internal static void SendMessage(GameObject go, string name, object value, bool withValue, SendMessageOptions options)
		{
			bool received = false;
			if (go.inScene && go.activeInHierarchy)
				foreach (MonoBehaviour m in go.scripts)
					if (Methods(m.GetType(), name).Length > 0)
					{
						received = true;
						try { Call(m, name, value, withValue); }
						catch (TargetInvocationException e) { throw e.InnerException; }
					}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + name + " has no receiver!");
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			Coroutine c = new Coroutine { owner = owner, methodName = name };
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.gameObject.name + "' is inactive!");
				return c;
			}
			c.routine = routine;
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (TargetInvocationException e) { throw e.InnerException; }
			if (c.done) return;
			if (!more) { c.done = true; return; }
			// Only WaitForSeconds waits on time; any other yielded value, a nested Coroutine
			// included, resumes on the next frame, unlike Unity, where yielding a Coroutine waits
			// until it ends.
			c.resumeAt = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0f;
			c.resumeFrame = Time.frameCount + 1;
		}

		internal static void StopCoroutines(MonoBehaviour owner, string name)
		{
			foreach (Coroutine c in coroutines)
				if (c.owner == (object)owner && (name == null || c.methodName == name)) c.done = true;
		}

		internal static void Invoke(MonoBehaviour owner, string name, float time)
		{
			invokes.Add((owner, name, Time.time + time));
		}

		internal static void Destroy(Object obj, float t)
		{
			if (ReferenceEquals(obj, null)) return;
			destroys.Add((obj, Time.time + t));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				foreach (MonoBehaviour m in go.scripts)
				{
					StopCoroutines(m, null);
					// Destroying sends OnDisable but never OnDestroy, unlike Unity, which calls
					// OnDestroy on each script of a destroyed object.
					if (m.enabledCalled && go.inScene) { m.enabledCalled = false; Lifecycle(m, "OnDisable"); }
				}
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				go.transform.parentTransform?.children.Remove(go.transform);
				foreach (Component c in go.components) c.destroyed = true;
				go.destroyed = true;
				objects.Remove(go);
			}
			else if (obj is Component comp)
			{
				if (comp is MonoBehaviour m) StopCoroutines(m, null);
				comp.destroyed = true;
				comp.gameObject?.components.Remove(comp);
			}
		}

		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = Copy(source, map);
			copy.name = source.name + "(Clone)";
			if (position.HasValue) copy.transform.localPosition = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			foreach (Object o in map.Values)
				if (o is Component c)
				{
					Remap(c, map);
					c.OnCopied();
				}
			Refresh(copy);
			return original is GameObject ? copy : map[original];
		}

		static GameObject Copy(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name, true);
			copy.tag = source.tag;
			copy.activeSelfValue = source.activeSelfValue;
			map[source] = copy;
			foreach (Component c in source.components)
			{
				// A shallow copy shares every field that is not an Object or an array, so a List
				// field is one list for both the original and the copy, unlike Unity, which gives
				// the clone its own copy of serialized fields.
				Component cc = (Component)c.ShallowCopy();
				if (cc is MonoBehaviour m) { m.awoken = false; m.enabledCalled = false; m.started = false; }
				if (cc is Transform t) { t.parentTransform = null; t.children = new List<Transform>(); }
				map[c] = cc;
				copy.Attach(cc);
			}
			objects.Add(copy);
			foreach (Transform child in source.transform.children)
			{
				GameObject cg = Copy(child.gameObject, map);
				cg.transform.parentTransform = copy.transform;
				copy.transform.children.Add(cg.transform);
			}
			return copy;
		}

		/// <summary>References into the copied hierarchy point at the copies, as in the engine.</summary>
		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(Any))
				{
					if (f.IsInitOnly) continue;
					object v = f.GetValue(c);
					if (v is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(c, mapped);
					else if (v is Array a && !(v is string))
					{
						Array ca = (Array)a.Clone();
						for (int i = 0; i < ca.Length; i++)
							if (ca.GetValue(i) is Object e && map.TryGetValue(e, out Object me)) ca.SetValue(me, i);
						f.SetValue(c, ca);
					}
				}
		}

		internal static void LoadLevelNow(int level)
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parentTransform == null && !go.keptOnLoad) DestroyNow(go);
			objects.RemoveAll(go => go.destroyed || !go.transform.root.gameObject.keptOnLoad);
			coroutines.RemoveAll(c => c.done || c.owner.destroyed);
			invokes.RemoveAll(i => i.owner.destroyed);
			destroys.Clear();
			Application.loadedLevel = level;
			Time.timeSinceLevelLoad = 0f;
			loading = true;
			try { levels[level](); }
			finally { loading = false; }
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parentTransform == null) Refresh(go);
		}

		internal static void Step(float dt)
		{
			Time.frameCount++;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;

			List<MonoBehaviour> running = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.inScene && go.activeInHierarchy)
					foreach (MonoBehaviour m in go.scripts)
						if (m.enabledValue) running.Add(m);
			foreach (MonoBehaviour m in running)
				if (!m.started && !m.destroyed && m.enabledValue && m.gameObject.activeInHierarchy)
				{
					m.started = true;
					Lifecycle(m, "Start");
					// Main runs right after Start here; Unity sends no message of that name.
					Lifecycle(m, "Main");
				}
			// Update is the only per-frame message; Unity also sends FixedUpdate and LateUpdate,
			// which this loop never calls.
			foreach (MonoBehaviour m in running)
				if (m.started && !m.destroyed && m.enabledValue && m.gameObject.activeInHierarchy) Lifecycle(m, "Update");

			foreach (var due in invokes.ToArray())
				if (due.at <= Time.time)
				{
					invokes.Remove(due);
					if (!due.owner.destroyed) Lifecycle(due.owner, due.method);
				}

			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done) continue;
				if (Time.frameCount >= c.resumeFrame && Time.time >= c.resumeAt) Advance(c);
			}
			coroutines.RemoveAll(c => c.done);

			foreach (var d in destroys.ToArray())
				if (d.at <= Time.time) { destroys.Remove(d); DestroyNow(d.obj); }

			Input.EndFrame();
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				LoadLevelNow(level);
			}
		}
	}
}
