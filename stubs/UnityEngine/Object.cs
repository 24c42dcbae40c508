// Stand-in for the Unity engine (not the engine itself): objects, components and the transform
// tree, as far as the game's scripts use them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// A destroyed object equals null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		// Clones the whole object with its children and components; the clone is active and awake.
		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			GameObject clone = source.Clone(null);
			clone.name = source.name + "(Clone)";
			clone.transform.position = source.transform.position;
			clone.transform.rotation = source.transform.rotation;
			clone.activeSelf = true;
			World.Enable(clone.Tree());
			if (original is GameObject)
				return (T)(Object)clone;
			return (T)(Object)clone.components[source.components.IndexOf((Component)(Object)original)];
		}

		// Takes a game object and its children out at once.
		public static void Destroy(Object obj)
		{
			GameObject gameObject = obj as GameObject;
			if (gameObject == null)
				return;
			gameObject.transform.parent = null;
			foreach (Component component in gameObject.Tree())
			{
				component.destroyed = component.gameObject.destroyed = true;
				World.components.Remove(component);
				World.objects.Remove(component.gameObject);
			}
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			(obj as GameObject ?? ((Component)obj).gameObject).kept = true;
		}

		// The components of type T on active objects, in the order they were made.
		public static T[] FindObjectsOfType<T>() where T : Component
		{
			return World.components.OfType<T>().Where(c => c.gameObject.activeInHierarchy).ToArray();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public string tag { get; set; }
		public bool activeSelf { get; internal set; } = true;
		public Transform transform { get; }
		public GameObject gameObject => this;
		public AudioSource audio => GetComponent(typeof(AudioSource)) as AudioSource;

		internal bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name)
		{
			this.name = name;
			World.objects.Add(this);
			transform = Attach(new Transform());
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return Attach(new T());
		}

		T Attach<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			World.components.Add(component);
			return component;
		}

		public Component GetComponent(System.Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy)
				World.Enable(Tree());
		}

		public static GameObject Find(string name)
		{
			return World.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return World.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}

		// This object's components and those of its children, depth first.
		internal List<Component> Tree()
		{
			List<Component> all = new List<Component>(components);
			foreach (Transform child in transform.children.ToArray())
				all.AddRange(child.gameObject.Tree());
			return all;
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.activeSelf = activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			foreach (Component component in components.Where(c => !(c is Transform)))
			{
				Component field = (Component)component.MemberwiseClone();
				field.started = field.awake = false;
				copy.Attach(field);
			}
			foreach (Transform child in transform.children)
				child.gameObject.Clone(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		internal bool awake, started;

		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public AudioSource audio => gameObject.audio;
		public GUITexture guiTexture => gameObject.GetComponent(typeof(GUITexture)) as GUITexture;
		public Renderer renderer => gameObject.GetComponent(typeof(Renderer)) as Renderer;
		public Animation animation => gameObject.GetComponent(typeof(Animation)) as Animation;
		public Rigidbody rigidbody => gameObject.GetComponent(typeof(Rigidbody)) as Rigidbody;

		internal new object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition { get; set; }
		internal Quaternion localRotation { get; set; } = Quaternion.identity;

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
			set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
		}

		public Quaternion rotation
		{
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		// Setting the parent keeps the world position and rotation.
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		public Transform Find(string name)
		{
			return children.FirstOrDefault(c => c.name == name);
		}

		public Transform FindChild(string name)
		{
			return Find(name);
		}

		// Moves along the transform's own axes.
		public void Translate(float x, float y, float z)
		{
			position += rotation * new Vector3(x, y, z);
		}

		// Turns by degrees about the transform's own axes.
		public void Rotate(float x, float y, float z)
		{
			localRotation = localRotation * Quaternion.Euler(x, y, z);
		}
	}
}
