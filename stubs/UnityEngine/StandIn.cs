// Stand-in for Unity (UnityEngine): the player's part — scenes, the frame loop and the messages
// it sends to scripts. StandIn itself is the stand-in's own: Unity has no such class; a host
// program uses it in place of the Unity player.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The stand-in's own (not Unity's): what a host program calls to run the scripts.</summary>
	public static class StandIn
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal static string pending;
		internal static bool building;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Queue<Action> later = new Queue<Action>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();

		/// <summary>Stand-in's own: set by Application.Quit; the host stops its loop when true.</summary>
		public static bool QuitRequested { get; set; }

		/// <summary>Stand-in's own: the name of the scene loaded last.</summary>
		public static string Scene { get; private set; }

		/// <summary>Stand-in's own: exceptions thrown by scripts' messages; each is printed and the
		/// frame goes on, as in Unity.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		/// <summary>Stand-in's own: registers the builder of a scene; Application.LoadLevel(name)
		/// runs it. Scripts added while it runs are awoken after it returns, once their fields are set.</summary>
		public static void AddScene(string name, Action build)
		{
			scenes[name] = build;
		}

		/// <summary>Stand-in's own: a GameObject kept out of the scene like a prefab asset (not found,
		/// not awoken, not updated, kept across scene loads); Instantiate puts clones of it in the scene.</summary>
		public static GameObject Prefab(string name)
		{
			return new GameObject(name) { asset = true };
		}

		/// <summary>Stand-in's own: input for the next frame only (mouse button 0 and touches;
		/// the mouse position, when given, stays).</summary>
		public static void SetInput(KeyCode[] held = null, KeyCode[] released = null, bool mouseDown = false, bool mouseUp = false, Vector3? mousePosition = null, Touch[] touches = null)
		{
			Input.held = held ?? new KeyCode[0];
			Input.released = released ?? new KeyCode[0];
			Input.mouseDown = mouseDown;
			Input.mouseUp = mouseUp;
			Input.mouse = mousePosition ?? Input.mouse;
			Input.touches = touches ?? new Touch[0];
		}

		/// <summary>Stand-in's own: calls the method by name (no parameters, or these arguments) on
		/// every script of the scene's active objects at the start of the next frame. Photon's
		/// callbacks come this way.</summary>
		public static void SendNextFrame(string method, params object[] args)
		{
			later.Enqueue(() =>
			{
				foreach (var c in Live().SelectMany(g => g.comps).OfType<MonoBehaviour>().Where(c => c.awoken).ToList())
				{
					Send(c, method, args);
				}
			});
		}

		/// <summary>Stand-in's own: advances one frame — a scene asked for by LoadLevel is loaded,
		/// calls sent to the next frame are made, then Start (once, before the first Update), Update
		/// and OnGUI go to every enabled script on an active object; the frame's input is then cleared.</summary>
		public static void Frame()
		{
			if (pending != null)
			{
				Load();
			}
			for (int n = later.Count; n > 0; n--)
			{
				later.Dequeue()();
			}
			var on = Live().SelectMany(g => g.comps).OfType<MonoBehaviour>().Where(b => b.isOn).ToList();
			foreach (var b in on.Where(b => b.isOn && !b.started))
			{
				b.started = true;
				Send(b, "Start");
			}
			foreach (var m in new[] { "Update", "OnGUI" })
			{
				foreach (var b in on.Where(b => b.isOn && b.started))
				{
					Send(b, m);
				}
			}
			SetInput();
		}

		static void Load()
		{
			var name = pending;
			pending = null;
			Action build;
			if (!scenes.TryGetValue(name, out build))
			{
				throw new ArgumentException("No scene is registered as " + name);
			}
			foreach (var g in all.Where(g => g.InScene && (object)g.transform.p == null).ToList())
			{
				g.Kill();
			}
			Scene = name;
			building = true;
			try
			{
				build();
			}
			finally
			{
				building = false;
			}
			foreach (var g in all.Where(g => (object)g.transform.p == null).ToList())
			{
				Refresh(g);
			}
		}

		/// <summary>The scene's active objects, in the order they were made.</summary>
		internal static IEnumerable<GameObject> Live()
		{
			return all.Where(g => g.InScene && g.activeInHierarchy);
		}

		/// <summary>Brings the scripts of an object and its children up to date with whether they
		/// are live: Awake once, then OnEnable or OnDisable on each change.</summary>
		internal static void Refresh(GameObject go)
		{
			bool live = !building && go.InScene && go.activeInHierarchy;
			foreach (var c in go.comps.ToList())
			{
				if (live && !c.awoken && !c.destroyed)
				{
					c.awoken = true;
					Send(c, "Awake");
				}
				var b = c as Behaviour;
				bool on = live && c.awoken && (object)b != null && b.enabled && !b.destroyed;
				if ((object)b != null && on != b.isOn)
				{
					b.isOn = on;
					Send(b, on ? "OnEnable" : "OnDisable");
				}
			}
			foreach (var k in go.transform.kids.ToList())
			{
				Refresh(k.go);
			}
		}

		/// <summary>Calls a script's method by name, private ones too, catching what it throws.</summary>
		static void Send(Component c, string name, params object[] args)
		{
			if (!(c is MonoBehaviour))
			{
				return;
			}
			var key = (c.GetType(), name);
			MethodInfo[] found;
			if (!methods.TryGetValue(key, out found))
			{
				var list = new List<MethodInfo>();
				for (var t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				{
					list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(m => m.Name == name));
				}
				methods[key] = found = list.ToArray();
			}
			var method = found.FirstOrDefault(m => m.GetParameters().Length == args.Length) ?? found.FirstOrDefault(m => m.GetParameters().Length == 0);
			if (method == null)
			{
				return;
			}
			try
			{
				method.Invoke(c, method.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException ex)
			{
				Errors.Add(ex.InnerException);
				Console.Error.WriteLine(ex.InnerException);
			}
		}
	}
}
