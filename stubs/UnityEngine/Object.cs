// Stand-in for Unity's object model: Object, ScriptableObject, GameObject, Component, Behaviour, MonoBehaviour,
// Transform and coroutine yield instructions. Life cycle messages are called by method name, as Unity does (Engine.cs).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		private string _name = "";

		public virtual string name { get { return _name; } set { _name = value; } }

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = x is null || x.destroyed;
			bool yNull = y is null || y.destroyed;
			if (xNull || yNull) return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		public static implicit operator bool(Object exists) { return !(exists is null) && !exists.destroyed; }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }

		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		public override string ToString() { return name; }

		public static Object Instantiate(Object original) { return Engine.Instantiate(original, null, null); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Instantiate(original, position, rotation); }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (obj is null || obj.destroyed) return;
			Engine.pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			// Here any object in a hierarchy marks its root as persistent, while Unity applies
			// DontDestroyOnLoad only to root objects and warns otherwise.
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.Root().gameObject.persistent = true;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			foreach (GameObject go in Engine.LiveObjects())
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c)) found.Add(c);
			if (typeof(GameObject).IsAssignableFrom(type)) found.AddRange(Engine.LiveObjects());
			var typed = (Object[])Array.CreateInstance(type, found.Count);
			found.CopyTo(typed);
			return typed;
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] found = FindObjectsOfType(type);
			return found.Length > 0 ? found[0] : null;
		}
	}

	public class ScriptableObject : Object
	{
		public static ScriptableObject CreateInstance(Type type)
		{
			var so = (ScriptableObject)Activator.CreateInstance(type);
			Engine.Call(so, "Awake");
			Engine.Call(so, "OnEnable");
			return so;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal Transform _transform;
		internal bool _activeSelf = true;
		internal bool persistent;
		internal bool isAsset;
		public int layer;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, false) { }

		internal GameObject(string name, bool asset)
		{
			this.name = name;
			isAsset = asset;
			_transform = new Transform();
			_transform.go = this;
			components.Add(_transform);
			if (!asset) Engine.Register(this);
		}

		public Transform transform { get { return _transform; } }

		public bool activeSelf { get { return _activeSelf; } }

		public bool activeInHierarchy
		{
			get { return _activeSelf && (_transform.parent == null || _transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (_activeSelf == value) return;
			bool before = activeInHierarchy;
			_activeSelf = value;
			if (!isAsset && before != activeInHierarchy)
			{
				if (value) Engine.Activate(this);
				else Engine.Deactivate(this);
			}
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.LiveObjects())
				if (go.name == name) return go;
			return null;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in components)
				for (Type t = c.GetType(); t != null && !c.destroyed; t = t.BaseType)
					if (t.Name == type) return c;
			return null;
		}

		public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }

		public Component GetComponentInChildren(Type type)
		{
			if (!activeInHierarchy && !isAsset) return null;
			Component c = GetComponent(type);
			if (c != null) return c;
			foreach (Transform child in _transform.children)
			{
				c = child.gameObject.GetComponentInChildren(type);
				if (c != null) return c;
			}
			return null;
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			var found = new List<Component>();
			CollectInChildren(type, found);
			return found.ToArray();
		}

		private void CollectInChildren(Type type, List<Component> found)
		{
			if (!activeInHierarchy && !isAsset) return;
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) found.Add(c);
			foreach (Transform child in _transform.children) child.gameObject.CollectInChildren(type, found);
		}

		public Component AddComponent(Type componentType)
		{
			var c = (Component)Activator.CreateInstance(componentType);
			c.go = this;
			components.Add(c);
			if (!isAsset && Engine.loading == 0 && activeInHierarchy) Engine.Awaken(c);
			return c;
		}

		public void SendMessage(string methodName, object value) { Engine.SendMessage(this, methodName, value); }
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }

		public Transform transform { get { return go._transform; } }

		public override string name { get { return go != null ? go.name : base.name; } set { if (go != null) go.name = value; else base.name = value; } }

		public Component GetComponent(Type type) { return go.GetComponent(type); }

		public Component GetComponent(string type) { return go.GetComponent(type); }

		public Component GetComponentInChildren(Type t) { return go.GetComponentInChildren(t); }

		public void SendMessage(string methodName, object value) { Engine.SendMessage(go, methodName, value); }

		// Copies the stand-in's own state into a clone made by Instantiate (engine components only).
		internal virtual void CloneFrom(Component original) { }

		// Prefab attributes that are not plain fields (renderer material, animation clips).
		internal virtual bool SetProperty(string name, string value) { return false; }
	}

	public class Behaviour : Component
	{
		private bool _enabled = true;
		internal bool awoken;
		internal bool started;

		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				if (awoken && !destroyed && go != null && go.activeInHierarchy)
					Engine.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

		public void StopAllCoroutines() { foreach (Coroutine co in Engine.coroutines) if (co.owner == this) co.done = true; }
	}

	public class Transform : Component
	{
		internal Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 localPosition;
		internal Vector3 localEulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent { get { return _parent; } set { SetParent(value); } }

		internal Transform Root() { return _parent == null ? this : _parent.Root(); }

		/// <summary>
		/// The local position and angles are kept, so the world position and rotation change with
		/// the new parent, unlike Unity, whose parent setter and SetParent keep the world position
		/// by default.
		/// </summary>
		internal void SetParent(Transform p)
		{
			_parent?.children.Remove(this);
			_parent = p;
			p?.children.Add(this);
		}

		internal Quaternion rotation
		{
			get
			{
				Quaternion local = Quaternion.Euler(localEulerAngles);
				return parent == null ? local : parent.rotation * local;
			}
		}

		/// <summary>
		/// The parent's localScale is ignored here, unlike Unity, where a child's world position is
		/// scaled by its parents' scale.
		/// </summary>
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Vector3 eulerAngles
		{
			// At the root this returns the stored angles, only wrapped to 0 to 360, unlike Unity,
			// which recomputes them from the rotation: setting (100, 0, 0) reads back as (100, 0,
			// 0) here but as (80, 180, 180) in Unity.
			get { return parent == null ? localEulerAngles : rotation.eulerAngles; }
			set
			{
				Vector3 e = new Vector3(Mathf.Repeat(value.x, 360f), Mathf.Repeat(value.y, 360f), Mathf.Repeat(value.z, 360f));
				localEulerAngles = parent == null ? e : (Quaternion.Inverse(parent.rotation) * Quaternion.Euler(e)).eulerAngles;
			}
		}

		internal override void CloneFrom(Component original)
		{
			var t = (Transform)original;
			localPosition = t.localPosition;
			localEulerAngles = t.localEulerAngles;
			localScale = t.localScale;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object waitingFor;
		internal float resumeAt;
		internal int steppedFrame;
		internal bool done;
	}

	public class AsyncOperation : YieldInstruction { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }
}
