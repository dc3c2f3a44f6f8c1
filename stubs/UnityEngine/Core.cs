// Stand-in for Unity (UnityEngine): the object model — Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform. Written from the project's callers; nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	/// <summary>Base of what a scene holds. A destroyed object compares equal to null, as in Unity.</summary>
	public class Object
	{
		string _name;
		internal bool destroyed;

		/// <summary>The object's name; a component's name is its GameObject's.</summary>
		public string name
		{
			get { var c = this as Component; return (object)c != null && (object)c.go != null ? c.go.name : _name; }
			set { var c = this as Component; if ((object)c != null && (object)c.go != null) { c.go.name = value; } else { _name = value; } }
		}

		/// <summary>Destroys a GameObject with its children and components, or one component, at once.</summary>
		public static void Destroy(Object obj)
		{
			if (obj == null)
			{
				return;
			}
			var go = obj as GameObject;
			var c = obj as Component;
			if (go != null)
			{
				go.Kill();
			}
			else if (c != null && (object)c.go != null)
			{
				if (!(c is Transform))
				{
					c.destroyed = true;
					StandIn.Refresh(c.go);
					c.go.comps.Remove(c);
				}
			}
			else
			{
				obj.destroyed = true;
			}
		}

		/// <summary>The first component of the type on an active object of the scene, or null.</summary>
		public static Object FindObjectOfType(Type type)
		{
			return StandIn.Live().SelectMany(g => g.comps).FirstOrDefault(type.IsInstanceOfType);
		}

		/// <summary>Clones a GameObject (or a component's GameObject) with its children and components,
		/// field values copied (references inside the clone point into the clone), placed at position
		/// and rotation with no parent. The clone is awoken at once.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var oc = original as Component;
			var src = oc != null ? oc.go : (GameObject)original;
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			var copy = Clone(src, null, map);
			copy.name = src.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var p in map)
			{
				if (p.Key is Component && !(p.Key is Transform))
				{
					for (var t = p.Key.GetType(); t != typeof(Component); t = t.BaseType)
					{
						foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						{
							object v = f.GetValue(p.Key);
							Object r;
							f.SetValue(p.Value, v is Object && map.TryGetValue((Object)v, out r) ? r : v);
						}
					}
				}
			}
			StandIn.Refresh(copy);
			return oc != null ? map[oc] : copy;
		}

		static GameObject Clone(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			var g = new GameObject(src.name);
			g.active = src.active;
			map[src] = g;
			map[src.transform] = g.transform;
			g.transform.lp = src.transform.lp;
			g.transform.lr = src.transform.lr;
			g.transform.ls = src.transform.ls;
			if (parent != null)
			{
				g.transform.p = parent;
				parent.kids.Add(g.transform);
			}
			foreach (var c in src.comps.Where(c => !(c is Transform)))
			{
				var n = (Component)RuntimeHelpers.GetUninitializedObject(c.GetType());
				g.Attach(n);
				map[c] = n;
			}
			foreach (var k in src.transform.kids)
			{
				Clone(k.go, g.transform, map);
			}
			return g;
		}

		/// <summary>True when both are null or destroyed, or both are the same object.</summary>
		public static bool operator ==(Object a, Object b)
		{
			if ((object)a == null || (object)b == null)
			{
				return ((object)a == null || a.destroyed) && ((object)b == null || b.destroyed);
			}
			return ReferenceEquals(a, b);
		}

		/// <summary>The opposite of ==.</summary>
		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		/// <summary>As ==: a destroyed object equals null.</summary>
		public override bool Equals(object other)
		{
			return (other == null || other is Object) && this == (Object)other;
		}

		/// <summary>The reference's hash.</summary>
		public override int GetHashCode()
		{
			return RuntimeHelpers.GetHashCode(this);
		}

		/// <summary>"name (Type)", or "null" once destroyed.</summary>
		public override string ToString()
		{
			return destroyed ? "null" : name + " (" + GetType().FullName + ")";
		}
	}

	/// <summary>A part attached to a GameObject.</summary>
	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken, started, isOn;

		/// <summary>The GameObject it is attached to (null for one made with new).</summary>
		public GameObject gameObject { get { return go; } }
		/// <summary>Its GameObject's Transform.</summary>
		public Transform transform { get { return (object)go == null ? null : go.transform; } }

		/// <summary>The first component of type T on its GameObject.</summary>
		public T GetComponent<T>()
		{
			return (object)go == null ? default(T) : go.GetComponent<T>();
		}

		/// <summary>Components of the type on its GameObject and its children that are active.</summary>
		public Component[] GetComponentsInChildren(Type t)
		{
			return (object)go == null ? new Component[0] : go.GetComponentsInChildren(t);
		}

		/// <summary>The first component of type T on its GameObject or an active child.</summary>
		public T GetComponentInChildren<T>()
		{
			return (object)go == null ? default(T) : go.GetComponentInChildren<T>();
		}

		/// <summary>Components of type T on its GameObject and its active children.</summary>
		public T[] GetComponentsInChildren<T>()
		{
			return (object)go == null ? new T[0] : go.GetComponentsInChildren<T>();
		}
	}

	/// <summary>A component that can be switched on and off.</summary>
	public class Behaviour : Component
	{
		bool _enabled = true;

		/// <summary>Whether it is on; switching sends OnEnable/OnDisable to a live script.</summary>
		public bool enabled
		{
			get { return _enabled; }
			set
			{
				_enabled = value;
				if ((object)go != null)
				{
					StandIn.Refresh(go);
				}
			}
		}
	}

	/// <summary>Base of the scripts. The frame loop (StandIn.Frame) sends Awake, OnEnable, Start,
	/// Update, OnGUI and OnDisable by name, private methods too.</summary>
	public class MonoBehaviour : Behaviour
	{
	}

	/// <summary>An object of the scene: a Transform and components.</summary>
	public sealed class GameObject : Object
	{
		internal readonly List<Component> comps = new List<Component>();
		internal bool active = true;
		internal bool asset;
		readonly Transform _transform = new Transform();

		/// <summary>A new active, empty object at the scene's root.</summary>
		public GameObject(string name)
		{
			this.name = name;
			Attach(_transform);
			StandIn.all.Add(this);
		}

		/// <summary>Its Transform.</summary>
		public Transform transform { get { return _transform; } }
		/// <summary>Itself.</summary>
		public GameObject gameObject { get { return this; } }
		/// <summary>Its own active flag.</summary>
		public bool activeSelf { get { return active; } }

		/// <summary>Active, and so are all its parents.</summary>
		public bool activeInHierarchy
		{
			get
			{
				for (var t = _transform; (object)t != null; t = t.p)
				{
					if (!t.go.active)
					{
						return false;
					}
				}
				return true;
			}
		}

		/// <summary>Not destroyed and not under a prefab made by StandIn.Prefab.</summary>
		internal bool InScene
		{
			get
			{
				var t = _transform;
				while ((object)t.p != null)
				{
					t = t.p;
				}
				return !destroyed && !t.go.asset;
			}
		}

		/// <summary>Activates or deactivates it (OnEnable/OnDisable follow).</summary>
		public void SetActive(bool value)
		{
			active = value;
			StandIn.Refresh(this);
		}

		/// <summary>Adds a component; on a live object its Awake and OnEnable run at once.</summary>
		public T AddComponent<T>() where T : Component
		{
			var c = (T)Activator.CreateInstance(typeof(T), true);
			Attach(c);
			StandIn.Refresh(this);
			return c;
		}

		internal void Attach(Component c)
		{
			c.go = this;
			comps.Add(c);
		}

		internal void Kill()
		{
			if (destroyed)
			{
				return;
			}
			var all = Below(true).ToList();
			foreach (var c in all)
			{
				c.destroyed = true;
				c.go.destroyed = true;
			}
			StandIn.Refresh(this);
			foreach (var c in all)
			{
				StandIn.all.Remove(c.go);
			}
			if ((object)_transform.p != null)
			{
				_transform.p.kids.Remove(_transform);
			}
		}

		/// <summary>The active object of the scene with this name, or null.</summary>
		public static GameObject Find(string name)
		{
			return StandIn.Live().FirstOrDefault(g => g.name == name);
		}

		/// <summary>The first component of type T on it, or null.</summary>
		public T GetComponent<T>()
		{
			return comps.OfType<T>().FirstOrDefault();
		}

		/// <summary>The first component of type T on it or an active child, depth first.</summary>
		public T GetComponentInChildren<T>()
		{
			return Below(false).OfType<T>().FirstOrDefault();
		}

		/// <summary>The first component of the type on it or an active child, depth first.</summary>
		public Component GetComponentInChildren(Type type)
		{
			return Below(false).FirstOrDefault(type.IsInstanceOfType);
		}

		/// <summary>Components of type T on it and its active children.</summary>
		public T[] GetComponentsInChildren<T>()
		{
			return Below(false).OfType<T>().ToArray();
		}

		/// <summary>Components of the type on it and its active children.</summary>
		public Component[] GetComponentsInChildren(Type type)
		{
			return Below(false).Where(type.IsInstanceOfType).ToArray();
		}

		/// <summary>Its components and its children's, depth first; inactive objects left out unless asked.</summary>
		internal IEnumerable<Component> Below(bool inactive)
		{
			if (!inactive && !activeInHierarchy)
			{
				return Enumerable.Empty<Component>();
			}
			return comps.ToList().Concat(_transform.kids.ToList().SelectMany(k => k.go.Below(inactive)));
		}
	}

	/// <summary>Place, turn and size of a GameObject, and its parent and children.</summary>
	public class Transform : Component, IEnumerable
	{
		internal Vector3 lp;
		internal Quaternion lr = Quaternion.identity;
		internal Vector3 ls = new Vector3(1f, 1f, 1f);
		internal Transform p;
		internal readonly List<Transform> kids = new List<Transform>();

		/// <summary>The parent; setting it keeps the world place, turn and size, as Unity does.</summary>
		public Transform parent
		{
			get { return p; }
			set
			{
				for (var t = value; (object)t != null; t = t.p)
				{
					if (t == this)
					{
						return;
					}
				}
				Vector3 wp = position, ws = lossyScale;
				Quaternion wr = rotation;
				if ((object)p != null)
				{
					p.kids.Remove(this);
				}
				p = value == null ? null : value;
				if ((object)p != null)
				{
					p.kids.Add(this);
				}
				position = wp;
				rotation = wr;
				ls = Vector3.Div(ws, (object)p == null ? new Vector3(1f, 1f, 1f) : p.lossyScale);
				StandIn.Refresh(go);
			}
		}

		/// <summary>World position.</summary>
		public Vector3 position
		{
			get { return (object)p == null ? lp : p.position + Quaternion.Rotate(p.rotation, Vector3.Mul(p.lossyScale, lp)); }
			set { lp = (object)p == null ? value : Vector3.Div(Quaternion.Rotate(Quaternion.Inverse(p.rotation), value - p.position), p.lossyScale); }
		}

		/// <summary>World rotation.</summary>
		public Quaternion rotation
		{
			get { return (object)p == null ? lr : Quaternion.Mul(p.rotation, lr); }
			set { lr = (object)p == null ? Quaternion.Norm(value) : Quaternion.Mul(Quaternion.Inverse(p.rotation), Quaternion.Norm(value)); }
		}

		/// <summary>Position relative to the parent.</summary>
		public Vector3 localPosition { get { return lp; } set { lp = value; } }
		/// <summary>Rotation relative to the parent.</summary>
		public Quaternion localRotation { get { return lr; } set { lr = Quaternion.Norm(value); } }
		/// <summary>Scale relative to the parent.</summary>
		public Vector3 localScale { get { return ls; } set { ls = value; } }

		internal Vector3 lossyScale { get { return (object)p == null ? ls : Vector3.Mul(p.lossyScale, ls); } }

		/// <summary>The descendant at a path of child names such as "Box/North", inactive ones too; null if none.</summary>
		public Transform FindChild(string name)
		{
			var t = this;
			foreach (var part in name.Split('/'))
			{
				t = t.kids.FirstOrDefault(k => k.name == part);
				if (t == null)
				{
					return null;
				}
			}
			return t;
		}

		/// <summary>Turns it so its forward axis points at the world position (up stays up).</summary>
		public void LookAt(Vector3 worldPosition)
		{
			var d = worldPosition - position;
			if (d.x != 0f || d.y != 0f || d.z != 0f)
			{
				rotation = Quaternion.LookRotation(d);
			}
		}

		/// <summary>Enumerates the children (a copy, so they may be changed meanwhile).</summary>
		public IEnumerator GetEnumerator()
		{
			return kids.ToArray().GetEnumerator();
		}
	}
}
