// Stand-in for the Unity engine: Object, GameObject, Component, Behaviour, MonoBehaviour and Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class ExecuteInEditMode : Attribute { }

	public class Object
	{
		// set once destroyed: the object then equals null, as in Unity
		internal bool destroyed;
		string objectName = string.Empty;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return o == null ? destroyed : ReferenceEquals(this, o); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name; }

		// copies the object with its children and components; given a component, returns the copy's own
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = Copy(source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (Object o in map.Values)
			{
				if (o is Component && !(o is Transform)) Remap((Component)o, map);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Host.Awaken(copy);
			return original is Component ? map[original] : copy;
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name);
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			if (parent != null) copy.transform.SetParentLocal(parent);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component cc = copy.Attach(c.GetType());
				foreach (FieldInfo f in PublicFields(c.GetType())) f.SetValue(cc, f.GetValue(c));
				if (c is Behaviour) ((Behaviour)cc).enabled = ((Behaviour)c).enabled;
				map[c] = cc;
			}
			foreach (Transform child in source.transform.children.ToArray()) Copy(child.gameObject, copy.transform, map);
			return copy;
		}

		// references into the copied hierarchy point at the copy, as in Unity
		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in PublicFields(c.GetType()))
			{
				Object value = f.GetValue(c) as Object;
				Object mapped;
				if ((object)value != null && map.TryGetValue(value, out mapped)) f.SetValue(c, mapped);
			}
		}

		static IEnumerable<FieldInfo> PublicFields(Type t)
		{
			for (; t != null && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)) yield return f;
			}
		}

		// removed at the end of the frame
		public static void Destroy(Object obj)
		{
			if (obj) Host.pendingDestroy.Add(obj);
		}

		public static void DestroyImmediate(Object obj)
		{
			if (!obj) return;
			if (obj is GameObject) ((GameObject)obj).DestroyTree();
			else
			{
				Component c = (Component)obj;
				Host.Destroying(c);
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Host.ActiveObjects())
			{
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.components)
				{
					if (type.IsInstanceOfType(c)) found.Add(c);
				}
			}
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
			return (Object[])result;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool prefab;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)Attach(typeof(Transform));
			Host.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal bool InScene { get { return !destroyed && !transform.root.gameObject.prefab; } }

		/// <summary>
		/// In Unity, activating an object runs Awake if it has not run yet, and then OnEnable on
		/// its scripts; this stub only sets the flag.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public void SetActiveRecursively(bool state)
		{
			activeSelf = state;
			foreach (Transform child in transform.children) child.gameObject.SetActiveRecursively(state);
		}

		internal Component Attach(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		// Awake runs at once when the object is active in the scene
		public T AddComponent<T>() where T : Component
		{
			T c = (T)Attach(typeof(T));
			if (c is MonoBehaviour && InScene && activeInHierarchy) Host.Awaken((MonoBehaviour)(Component)c);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
			{
				if (c is T && !c.destroyed) return c as T;
			}
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in components)
			{
				if (c.GetType().Name == type && !c.destroyed) return c;
			}
			return null;
		}

		public T[] GetComponents<T>() where T : class
		{
			return components.FindAll(c => c is T && !c.destroyed).ConvertAll(c => c as T).ToArray();
		}

		/// <summary>
		/// Unity returns a component only from an active GameObject, the object itself included;
		/// this stub checks its own components even when the object is inactive, and skips only
		/// inactive children.
		/// </summary>
		public T GetComponentInChildren<T>() where T : class
		{
			T found = GetComponent<T>();
			if (found != null) return found;
			foreach (Transform child in transform.children)
			{
				if (!child.gameObject.activeInHierarchy) continue;
				found = child.gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return null;
		}

		public T[] GetComponentsInChildren<T>() where T : class
		{
			List<T> found = new List<T>();
			Collect(found);
			return found.ToArray();
		}

		void Collect<T>(List<T> found) where T : class
		{
			found.AddRange(GetComponents<T>());
			foreach (Transform child in transform.children)
			{
				if (child.gameObject.activeInHierarchy) child.gameObject.Collect(found);
			}
		}

		public bool CompareTag(string tag) { return this.tag == tag; }

		// calls the named method on every script of the object
		public void SendMessage(string methodName, object value) { Send(methodName, value); }

		public void SendMessage(string methodName) { Send(methodName); }

		void Send(string methodName, params object[] args)
		{
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour>()) Host.Call(b, methodName, args);
		}

		/// <summary>
		/// Unity also accepts a path of names joined by slashes; this stub compares the whole
		/// string with each object's name, so a path finds nothing.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Host.ActiveObjects().Find(go => go.name == name);
		}

		/// <summary>
		/// Unity throws for a tag that is not defined in the project; this stub keeps no tag list,
		/// so an unknown tag gives null here.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}

		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.ActiveObjects().FindAll(go => go.tag == tag).ToArray();
		}

		internal void DestroyTree()
		{
			foreach (Transform child in transform.children.ToArray()) child.gameObject.DestroyTree();
			if (transform.parent != null) transform.parent.children.Remove(transform);
			foreach (Component c in components.ToArray()) Host.Destroying(c);
			foreach (Component c in components) c.destroyed = true;
			destroyed = true;
			Host.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T GetComponentInChildren<T>() where T : class { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() where T : class { return gameObject.GetComponentsInChildren<T>(); }
		public bool CompareTag(string tag) { return gameObject.tag == tag; }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// In Unity enabled is a property whose change runs OnEnable or OnDisable; here it is a
		/// plain field, and setting it calls nothing.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }

		public void StopAllCoroutines() { Host.StopCoroutines(this); }

		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		Vector3 lossyScale
		{
			get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
		}

		// the world pose stays when the parent changes
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				SetParentLocal(value);
				position = p;
				rotation = r;
			}
		}

		internal void SetParentLocal(Transform value)
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = value;
			if (value != null) value.children.Add(this);
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
			set
			{
				if (parentTransform == null) localPosition = value;
				else
				{
					Vector3 s = parentTransform.lossyScale;
					Vector3 d = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
					localPosition = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
				}
			}
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			return position + rotation * Vector3.Scale(lossyScale, point);
		}

		// moves in local space
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public bool IsChildOf(Transform parent)
		{
			for (Transform t = this; t != null; t = t.parentTransform)
			{
				if (t == parent) return true;
			}
			return false;
		}

		/// <summary>
		/// Unity's Transform.Find also follows slash-separated paths through descendants; this stub
		/// compares the name only against direct children.
		/// </summary>
		public Transform Find(string name)
		{
			foreach (Transform child in children)
			{
				if (child.name == name) return child;
			}
			return null;
		}

		public Transform FindChild(string name) { return Find(name); }
	}
}
