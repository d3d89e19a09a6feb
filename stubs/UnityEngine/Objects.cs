// Stand-in for the Unity engine: objects, game objects and components, as the game's code uses them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum HideFlags { None = 0, DontSave = 52 }

	public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

	public enum Space { World, Self }

	public class Object
	{
		private static int nextId;
		private int instanceId = ++nextId;
		private string objectName = "";
		internal bool destroyed;

		public string name { get { return GetName(); } set { SetName(value); } }
		public HideFlags hideFlags { get; set; }

		internal virtual string GetName() { return objectName; }
		internal virtual void SetName(string value) { objectName = value; }

		public int GetInstanceID() { return instanceId; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (!IsAlive(obj)) return;
			PlayerLoop.ScheduleDestroy(obj, t);
		}

		public static void DestroyImmediate(Object obj)
		{
			if (IsAlive(obj)) obj.DestroyNow();
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			// The mark goes to the root of the hierarchy, whereas Unity applies DontDestroyOnLoad
			// only to root objects and warns for others.
			if (go != null) go.transform.root.gameObject.keptOnLoad = true;
		}

		public static Object Instantiate(Object original) { return original.CloneObject(); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object clone = original.CloneObject();
			Transform t = (clone as GameObject)?.transform ?? (clone as Component)?.transform;
			if (t != null)
			{
				t.position = position;
				t.rotation = rotation;
			}
			return clone;
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)original.CloneObject(); }

		internal virtual Object CloneObject()
		{
			Object clone = (Object)MemberwiseClone();
			clone.destroyed = false;
			clone.instanceId = ++nextId;
			clone.objectName = objectName + "(Clone)";
			return clone;
		}

		internal virtual void DestroyNow() { destroyed = true; }

		internal static bool IsAlive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		public static implicit operator bool(Object exists) { return IsAlive(exists); }

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = !IsAlive(x), yNull = !IsAlive(y);
			if (xNull || yNull) return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && !IsAlive(this); }
		public override int GetHashCode() { return instanceId; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> Live = new List<GameObject>();

		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;
		internal bool keptOnLoad;
		// A blank model stands in for missing art: it has a renderer, and every child part asked for by name.
		internal bool blank;
		private bool activeFlag = true;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, true) { }

		public GameObject(string name, params Type[] components) : this(name, true)
		{
			foreach (Type type in components) AddComponent(type);
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			if (inScene) Live.Add(this);
			AddComponentInternal(new Transform());
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public int layer { get; set; }

		public bool activeInHierarchy
		{
			get { return activeFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			if (activeFlag == value) return;
			List<GameObject> before = Subtree().Where(g => g.activeInHierarchy).ToList();
			activeFlag = value;
			PlayerLoop.ActivationChanged(Subtree(), before);
		}

		internal IEnumerable<GameObject> Subtree()
		{
			yield return this;
			foreach (Transform child in transform.children.ToList())
				foreach (GameObject g in child.gameObject.Subtree())
					yield return g;
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			Component found = components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
			// A blank model carries each engine component that the code asks it for, but the screen's GUI elements, which no model holds.
			if (found == null && blank && typeof(Component).IsAssignableFrom(type) && type.Assembly == typeof(GameObject).Assembly && !type.IsAbstract && type != typeof(GUIText) && type != typeof(GUITexture))
			{
				// Unity's GetComponent returns null for a missing component and never adds one;
				// here a blank object gains it, along with its required types.
				found = AddComponent(type);
				// Its collider carries a physic material, as the model's art would.
				if (found is Collider collider) collider.sharedMaterial = new PhysicMaterial();
			}
			return found;
		}

		public T[] GetComponents<T>() { return components.Where(c => !c.destroyed).OfType<T>().ToArray(); }

		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return Subtree().Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).ToArray();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType, true);
			AddComponentInternal(component);
			foreach (RequireComponent require in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				if (require.m_Type0 != null && GetComponent(require.m_Type0) == null) AddComponent(require.m_Type0);
			if (inScene) PlayerLoop.ComponentAdded(component);
			return component;
		}

		private void AddComponentInternal(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (component is Transform t) transform = t;
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToList())
				if (!c.destroyed) PlayerLoop.Send(c, methodName, value);
		}

		/// <summary>
		/// Unity returns null when no active object has the name; here a plain name, or a path's
		/// first part, that is not found makes a blank object in the scene instead.
		/// </summary>
		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
				GameObject root = Live.FirstOrDefault(g => g.activeInHierarchy && g.transform.parent == null && g.name == parts[0]) ?? Blank(parts[0], true);
				Transform found = parts.Length == 1 ? root.transform : root.transform.Find(parts[1]);
				return found != null && found.gameObject.activeInHierarchy ? found.gameObject : null;
			}
			// The scenes are not here: a blank object stands for each one that the code looks up by name.
			return Live.FirstOrDefault(g => !g.destroyed && g.activeInHierarchy && g.name == name) ?? Blank(name, true);
		}

		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			GameObject go = new GameObject(type.ToString());
			// The primitive's mesh keeps only the corners of its extent: a plane is 10 by 10 units, the others about 1.
			Vector3 extent = type == PrimitiveType.Plane ? new Vector3(5f, 0f, 5f) : type == PrimitiveType.Quad ? new Vector3(0.5f, 0.5f, 0f)
				: type == PrimitiveType.Capsule || type == PrimitiveType.Cylinder ? new Vector3(0.5f, 1f, 0.5f) : Vector3.one * 0.5f;
			Mesh mesh = new Mesh { name = type.ToString(), vertices = new[] { -extent, extent } };
			mesh.RecalculateBounds();
			go.AddComponent<MeshFilter>().sharedMesh = mesh;
			go.AddComponent<MeshRenderer>();
			switch (type)
			{
				case PrimitiveType.Cube: go.AddComponent<BoxCollider>(); break;
				case PrimitiveType.Sphere: go.AddComponent<SphereCollider>(); break;
				case PrimitiveType.Plane: go.AddComponent<MeshCollider>(); break;
				// Quad also falls here and gets a capsule collider, whereas Unity gives a quad a
				// mesh collider.
				default: go.AddComponent<CapsuleCollider>(); break;
			}
			return go;
		}

		internal static GameObject Blank(string name, bool inScene)
		{
			GameObject blank = new GameObject(name, inScene) { blank = true };
			blank.AddComponentInternal(new MeshFilter());
			blank.AddComponentInternal(new MeshRenderer { sharedMaterial = new Material((Shader)null) });
			return blank;
		}

		internal override Object CloneObject() { return CloneTree(null); }

		private GameObject CloneTree(Transform parent)
		{
			GameObject clone = new GameObject(name + (parent == null ? "(Clone)" : ""), true);
			clone.activeFlag = activeFlag;
			clone.blank = blank;
			clone.layer = layer;
			clone.transform.parentInternal = parent;
			if (parent != null) parent.children.Add(clone.transform);
			clone.transform.localPosition = transform.localPosition;
			clone.transform.localRotation = transform.localRotation;
			clone.transform.localScale = transform.localScale;
			foreach (Transform child in transform.children.ToList()) child.gameObject.CloneTree(clone.transform);
			foreach (Component c in components)
			{
				if (c is Transform || c.destroyed) continue;
				Component copy = c.CloneComponent();
				clone.AddComponentInternal(copy);
			}
			if (parent == null)
				foreach (GameObject g in clone.Subtree().ToList())
					foreach (Component c in g.components.ToList())
						if (!(c is Transform)) PlayerLoop.ComponentAdded(c);
			return clone;
		}

		internal override void DestroyNow()
		{
			if (destroyed) return;
			foreach (Transform child in transform.children.ToList()) child.gameObject.DestroyNow();
			foreach (Component c in components.ToList()) PlayerLoop.Destroying(c);
			foreach (Component c in components) c.destroyed = true;
			if (transform.parent != null) transform.parent.children.RemoveAll(t => ReferenceEquals(t, transform));
			destroyed = true;
			Live.RemoveAll(g => ReferenceEquals(g, this));
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		internal override string GetName() { return ReferenceEquals(gameObject, null) ? base.GetName() : gameObject.name; }
		internal override void SetName(string value) { gameObject.name = value; }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
		public T AddComponent<T>() where T : Component { return gameObject.AddComponent<T>(); }

		internal override Object CloneObject()
		{
			GameObject clone = (GameObject)gameObject.CloneObject();
			int index = gameObject.components.IndexOf(this);
			return clone.components[index];
		}

		/// <summary>
		/// Fields are copied as they stand, so references to objects in the original tree still
		/// point at the originals; Unity remaps such references to the copies.
		/// </summary>
		internal virtual Component CloneComponent() { return (Component)base.CloneObject(); }

		internal override void DestroyNow()
		{
			if (destroyed || this is Transform) return;
			PlayerLoop.Destroying(this);
			destroyed = true;
			gameObject.components.RemoveAll(c => ReferenceEquals(c, this));
		}
	}

	public class Behaviour : Component
	{
		private bool enabledFlag = true;

		public bool enabled
		{
			get { return enabledFlag; }
			set
			{
				if (enabledFlag == value) return;
				bool was = isActiveAndEnabled;
				enabledFlag = value;
				PlayerLoop.EnabledChanged(this, was);
			}
		}

		public bool isActiveAndEnabled { get { return enabledFlag && !destroyed && gameObject.activeInHierarchy; } }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type m_Type0;
		/// <summary>
		/// Only one type is taken here; Unity's attribute also has constructors for two and three
		/// required types.
		/// </summary>
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
}

namespace UnityEngine
{
	/// <summary>
	/// This class has no members here, so Unity's CreateInstance is not available.
	/// </summary>
	public class ScriptableObject : Object { }
}
