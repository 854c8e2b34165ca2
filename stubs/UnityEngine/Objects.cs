// Stand-in for UnityEngine's objects and components (Unity is not rebuilt here): a plain scene of
// GameObjects holding components, with only the members the game scripts and the example host use.
// Nothing is drawn or heard; renderers and audio sources hold their values, and Engine plays frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int created;

		internal readonly int id = ++created;

		internal bool destroyed;

		public string name;

		public static Object Instantiate(Object original) => Engine.Clone(original);

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Engine.Clone(original);
			Transform placed = copy is GameObject gameObject ? gameObject.transform : ((Component)copy).transform;
			placed.position = position;
			placed.rotation = rotation;
			return copy;
		}

		/// <summary>The components of this type in the scene; the tests count live objects with it.</summary>
		public static Object[] FindObjectsOfType(Type type) => Engine.InScene(type);

		/// <summary>Removes obj at the end of the frame; from then on it equals null.</summary>
		public static void Destroy(Object obj)
		{
			if (!ReferenceEquals(obj, null))
			{
				Engine.Destroy(obj);
			}
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object other) => other is Object o ? this == o : other == null && this == null;

		public override int GetHashCode() => id;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public string tag = "Untagged";

		/// <summary>Host: marks an asset, as a Unity prefab is: it and its children are not in the scene
		/// (no messages, no triggers) until Instantiate puts a copy there.</summary>
		public bool prefab;

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			AddComponent<Transform>();
		}

		public Transform transform => (Transform)components[0];

		public Renderer renderer => GetComponent<Renderer>();

		public AudioSource audio => GetComponent<AudioSource>();

		public Camera camera => GetComponent<Camera>();

		public Collider collider => GetComponent<Collider>();

		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		internal bool inScene => !destroyed && !transform.root.gameObject.prefab;

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		internal Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour)
			{
				Engine.behaviours.Add(behaviour);
			}
			return component;
		}

		public Component GetComponent(Type type) => components.Find(c => !c.destroyed && type.IsInstanceOfType(c));

		/// <summary>The component whose type has this name.</summary>
		public Component GetComponent(string type) => components.Find(c => !c.destroyed && c.GetType().Name == type);

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public bool CompareTag(string tag) => this.tag == tag;
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public Renderer renderer => gameObject.renderer;

		public AudioSource audio => gameObject.audio;

		public Camera camera => gameObject.camera;

		public Collider collider => gameObject.collider;

		public Rigidbody rigidbody => gameObject.rigidbody;

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		public Component GetComponent(string type) => gameObject.GetComponent(type);

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>Runs routine to its first yield; Engine resumes it after each frame's Update.</summary>
		public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

		public void StopAllCoroutines() => Engine.StopCoroutines(this);

		/// <summary>Unity's log line; written to standard error, apart from the host's output.</summary>
		public static void print(object message) => Console.Error.WriteLine(message);
	}

	/// <summary>Position, rotation and scale. A child's world position is its parent's plus its
	/// localPosition turned by its parent's rotation, and its scale is multiplied by its parents'. A
	/// child's eulerAngles stay its own, and colliders stay boxes of lossyScale, unturned.</summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();

		Transform parentTransform;

		Vector3 euler;

		public Vector3 localPosition;

		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>Setting it keeps the world position, as in Unity.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public Transform root => parentTransform == null ? this : parentTransform.root;

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation.Turn(localPosition);
			set => localPosition = parentTransform == null ? value : parentTransform.rotation.Unturn(value - parentTransform.position);
		}

		/// <summary>Read back between 0 and 360, as Unity gives them.</summary>
		public Vector3 eulerAngles
		{
			get => euler;
			set => euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
		}

		public Quaternion rotation
		{
			get => new Quaternion { euler = euler };
			set => euler = value.euler;
		}

		public Vector3 lossyScale
		{
			get
			{
				Vector3 outer = parentTransform == null ? new Vector3(1, 1, 1) : parentTransform.lossyScale;
				return new Vector3(outer.x * localScale.x, outer.y * localScale.y, outer.z * localScale.z);
			}
		}

		public Vector3 right => rotation.Turn(new Vector3(1, 0, 0));

		public Vector3 forward => rotation.Turn(new Vector3(0, 0, 1));

		static float Wrap(float angle) => (angle % 360 + 360) % 360;
	}

	public class Renderer : Component
	{
		public bool enabled = true;

		/// <summary>A new renderer has a white material of its own.</summary>
		public Material material = new Material();
	}

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Camera : Component
	{
		public float orthographicSize = 5;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	/// <summary>A trigger box: the transform's world position plus and minus half its lossyScale.</summary>
	public class Collider : Component
	{
	}

	public class Rigidbody : Component
	{
	}

	public class AudioClip : Object
	{
		public int samples { get; private set; }

		public int frequency { get; private set; }

		public float length => (float)samples / frequency;

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
			new AudioClip { name = name, samples = lengthSamples, frequency = frequency };
	}

	/// <summary>Plays in game time: a clip started with Play plays for its length; one-shots change nothing.</summary>
	public class AudioSource : Component
	{
		double startedAt = double.NaN;

		public AudioClip clip;

		public float volume = 1;

		public float pitch = 1;

		public void Play() => startedAt = Engine.Now;

		public void PlayOneShot(AudioClip clip)
		{
		}

		public bool isPlaying => clip != null && Engine.Now - startedAt < clip.length;

		/// <summary>Samples of the clip played so far; 0 when stopped.</summary>
		public int timeSamples => isPlaying ? (int)((Engine.Now - startedAt) * clip.frequency) : 0;
	}
}
