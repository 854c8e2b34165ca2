// Stand-in for the part of Unity that runs the scripts (Unity is not rebuilt here): the frame loop,
// trigger messages, Instantiate, Destroy, coroutines and level loading, done plainly: nothing is
// drawn and there are no physics forces. Engine is not a Unity type; the host calls Step and Reset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal const float FrameTime = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject>();

		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

		static readonly List<Routine> routines = new List<Routine>();

		static readonly List<Object> doomed = new List<Object>();

		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static long frame;

		static bool inFrame;

		static Action pendingLevel;

		internal static double Now => frame * (double)FrameTime;

		/// <summary>Host: plays one frame with the named buttons and keys held. In order: Start for each
		/// script not yet started, FixedUpdate, the trigger messages, Update, the coroutines, then what
		/// was given to Destroy goes, and a level asked for with LoadLevel is loaded.</summary>
		public static void Step(params string[] held)
		{
			Input.Hold(held);
			inFrame = true;
			foreach (MonoBehaviour behaviour in Live(false))
			{
				behaviour.started = true;
				Send(behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in Live(true))
			{
				Send(behaviour, "FixedUpdate");
			}
			Triggers();
			foreach (MonoBehaviour behaviour in Live(true))
			{
				Send(behaviour, "Update");
			}
			Resume();
			inFrame = false;
			DestroyDoomed();
			frame++;
			if (pendingLevel != null)
			{
				Action load = pendingLevel;
				pendingLevel = null;
				LoadLevel(load);
			}
		}

		/// <summary>Host: ends the scene at once and starts again at time 0, with nothing held.</summary>
		public static void Reset()
		{
			ClearScene();
			frame = 0;
			pendingLevel = null;
			Input.Hold(new string[0]);
			Input.Hold(new string[0]);
			Application.quitRequested = false;
			Screen.currentResolution = new Resolution { width = 1920, height = 1080 };
		}

		internal static void LoadLevel(Action build)
		{
			if (inFrame)
			{
				pendingLevel = build;
				return;
			}
			ClearScene();
			build();
		}

		static void ClearScene()
		{
			foreach (GameObject gameObject in objects.ToList())
			{
				DestroyNow(gameObject);
			}
			routines.Clear();
			doomed.Clear();
			touching.Clear();
		}

		internal static Object[] InScene(Type type) =>
			objects.Where(o => o.inScene).SelectMany(o => o.components).Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray();

		/// <summary>The scripts in the scene, in the order they were made: those already started, or
		/// those still to start.</summary>
		static List<MonoBehaviour> Live(bool started) =>
			behaviours.Where(b => b.started == started && !b.destroyed && b.gameObject.inScene).ToList();

		/// <summary>Calls the message method of this name, public or not, if the script has one.</summary>
		static void Send(MonoBehaviour behaviour, string message, params object[] arguments)
		{
			Type type = behaviour.GetType();
			if (!messages.TryGetValue((type, message), out MethodInfo method))
			{
				for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == message && m.GetParameters().Length == arguments.Length);
				}
				messages[(type, message)] = method;
			}
			method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null);
		}

		/// <summary>Every pair of colliders whose boxes overlap gets OnTriggerEnter in its first frame,
		/// OnTriggerStay in each frame, the first included, and OnTriggerExit once it ends, also when a
		/// side is destroyed or loses its collider: then only the side still there hears of it.</summary>
		static void Triggers()
		{
			List<Collider> colliders = InScene(typeof(Collider)).Cast<Collider>().ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i].id < colliders[j].id ? colliders[i] : colliders[j];
					Collider b = a == colliders[i] ? colliders[j] : colliders[i];
					if (!Overlap(a, b))
					{
						continue;
					}
					now.Add((a, b));
					if (!touching.Contains((a, b)))
					{
						SendPair(a, b, "OnTriggerEnter");
					}
					SendPair(a, b, "OnTriggerStay");
				}
			}
			foreach ((Collider a, Collider b) in touching.Where(pair => !now.Contains(pair)))
			{
				SendPair(a, b, "OnTriggerExit");
			}
			touching = now;
		}

		static void SendPair(Collider a, Collider b, string message)
		{
			SendAll(a, b, message);
			SendAll(b, a, message);
		}

		static void SendAll(Collider to, Collider other, string message)
		{
			if (to.destroyed || !to.gameObject.inScene)
			{
				return;
			}
			foreach (MonoBehaviour behaviour in to.gameObject.components.OfType<MonoBehaviour>().ToList())
			{
				Send(behaviour, message, other);
			}
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 pa = a.transform.position, pb = b.transform.position;
			Vector3 sa = a.transform.lossyScale, sb = b.transform.lossyScale;
			return Math.Abs(pa.x - pb.x) * 2 < Math.Abs(sa.x) + Math.Abs(sb.x)
				&& Math.Abs(pa.y - pb.y) * 2 < Math.Abs(sa.y) + Math.Abs(sb.y)
				&& Math.Abs(pa.z - pb.z) * 2 < Math.Abs(sa.z) + Math.Abs(sb.z);
		}

		class Routine
		{
			public MonoBehaviour owner;

			public IEnumerator body;

			public double resumeAt;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var routine = new Routine { owner = owner, body = body };
			if (Advance(routine))
			{
				routines.Add(routine);
			}
		}

		internal static void StopCoroutines(MonoBehaviour owner) => routines.RemoveAll(r => r.owner == owner);

		/// <summary>Runs a coroutine to its next yield: WaitForSeconds resumes it once Time.time has
		/// moved on by its seconds, anything else in the next frame.</summary>
		static bool Advance(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				return false;
			}
			routine.resumeAt = Now + (routine.body.Current is WaitForSeconds wait ? wait.seconds : FrameTime);
			return true;
		}

		static void Resume()
		{
			foreach (Routine routine in routines.ToList())
			{
				if (routine.owner.destroyed)
				{
					routines.Remove(routine);
				}
				else if (Now >= routine.resumeAt - 1e-4 && !Advance(routine))
				{
					routines.Remove(routine);
				}
			}
		}

		internal static void Destroy(Object obj)
		{
			doomed.Add(obj);
			if (!inFrame)
			{
				DestroyDoomed();
			}
		}

		static void DestroyDoomed()
		{
			foreach (Object obj in doomed.ToList())
			{
				DestroyNow(obj);
			}
			doomed.Clear();
		}

		/// <summary>A GameObject goes with its children and components; a component leaves its
		/// GameObject.</summary>
		static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
			{
				return;
			}
			if (obj is GameObject gameObject)
			{
				foreach (Transform child in gameObject.transform.children.ToList())
				{
					DestroyNow(child.gameObject);
				}
				gameObject.transform.parent = null;
				foreach (Component component in gameObject.components)
				{
					Forget(component);
				}
				objects.Remove(gameObject);
			}
			else if (obj is Component component && !(obj is Transform))
			{
				component.gameObject.components.Remove(component);
				Forget(component);
			}
			obj.destroyed = true;
		}

		static void Forget(Component component)
		{
			component.destroyed = true;
			if (component is MonoBehaviour behaviour)
			{
				behaviours.Remove(behaviour);
				StopCoroutines(behaviour);
			}
		}

		/// <summary>Copies original's GameObject and its children into the scene: new components (the
		/// scripts' constructors and field initialisers run), then the public fields of the types Unity
		/// serialises are copied, with references into the copied hierarchy pointed at the copies.</summary>
		internal static Object Clone(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var copies = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			CopyTree(source, null, copies);
			foreach (KeyValuePair<Object, Object> pair in copies)
			{
				if (pair.Key is Component from && !(from is Transform))
				{
					CopyFields(from, (Component)pair.Value, copies);
				}
			}
			return copies[original];
		}

		static void CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> copies)
		{
			var copy = new GameObject(source.name) { tag = source.tag };
			copy.transform.parent = parent;
			copy.transform.localPosition = parent == null ? source.transform.position : source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.eulerAngles = source.transform.eulerAngles;
			copies[source] = copy;
			copies[source.transform] = copy.transform;
			foreach (Component component in source.components.Where(c => !(c is Transform) && !c.destroyed))
			{
				copies[component] = copy.AddComponent(component.GetType());
			}
			foreach (Transform child in source.transform.children)
			{
				CopyTree(child.gameObject, copy.transform, copies);
			}
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> copies)
		{
			foreach (FieldInfo field in from.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (!field.IsInitOnly && Serialised(field.FieldType))
				{
					field.SetValue(to, Remap(field.GetValue(from), copies));
				}
			}
		}

		/// <summary>Numbers, bool, string, enums, Vector3, Color, Quaternion, UnityEngine.Object
		/// references and arrays of these; an object or UnityScript.Lang.Array field is not copied.</summary>
		static bool Serialised(Type type) =>
			type.IsArray ? Serialised(type.GetElementType()) :
			type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(Vector3)
			|| type == typeof(Color) || type == typeof(Quaternion) || typeof(Object).IsAssignableFrom(type);

		static object Remap(object value, Dictionary<Object, Object> copies)
		{
			if (value is Object obj)
			{
				return copies.TryGetValue(obj, out Object copy) ? copy : obj;
			}
			if (value is System.Array array)
			{
				var copied = (System.Array)array.Clone();
				for (int i = 0; i < copied.Length; i++)
				{
					copied.SetValue(Remap(copied.GetValue(i), copies), i);
				}
				return copied;
			}
			return value;
		}
	}
}
