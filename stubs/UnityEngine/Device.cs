// Stand-in for Unity (UnityEngine): the device side — Input, Time, PlayerPrefs (kept in a text
// file), Application, Camera and Physics (nothing is hit), SystemLanguage.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	/// <summary>Keys the project reads.</summary>
	public enum KeyCode
	{
		/// <summary>Back key.</summary>
		Escape,
		/// <summary>Menu key.</summary>
		Menu,
		/// <summary>E.</summary>
		E,
		/// <summary>M.</summary>
		M
	}

	/// <summary>Phase of a touch.</summary>
	public enum TouchPhase
	{
		/// <summary>Finger down.</summary>
		Began,
		/// <summary>Finger moved.</summary>
		Moved,
		/// <summary>Finger up.</summary>
		Ended
	}

	/// <summary>One finger on the screen.</summary>
	public struct Touch
	{
		/// <summary>Stand-in's own: a touch for StandIn.SetInput.</summary>
		public Touch(TouchPhase phase, Vector2 position) { this.phase = phase; this.position = position; }

		/// <summary>Its phase.</summary>
		public TouchPhase phase { get; }
		/// <summary>Its screen position.</summary>
		public Vector2 position { get; }
	}

	/// <summary>Input of the current frame: nothing unless the host set it with StandIn.SetInput.</summary>
	public static class Input
	{
		internal static KeyCode[] held = new KeyCode[0], released = new KeyCode[0];
		internal static bool mouseDown, mouseUp;
		internal static Vector3 mouse;
		internal static Touch[] touches = new Touch[0];

		/// <summary>The key is held this frame.</summary>
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		/// <summary>The key was released this frame.</summary>
		public static bool GetKeyUp(KeyCode key) { return released.Contains(key); }
		/// <summary>The button (0 only) went down this frame.</summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		/// <summary>The button (0 only) went up this frame.</summary>
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		/// <summary>The mouse position in screen pixels.</summary>
		public static Vector3 mousePosition { get { return mouse; } }
		/// <summary>Touches this frame.</summary>
		public static int touchCount { get { return touches.Length; } }
		/// <summary>A touch of this frame.</summary>
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	/// <summary>Frame time.</summary>
	public static class Time
	{
		/// <summary>Always 1/60 s: each StandIn.Frame is one sixtieth of a second.</summary>
		public static float deltaTime { get { return 1f / 60f; } }
	}

	/// <summary>Settings kept between runs, in a text file (one "type TAB key TAB value" line each).</summary>
	public static class PlayerPrefs
	{
		static string path = "PlayerPrefs.prefs";
		static Dictionary<string, object> data;

		/// <summary>Stand-in's own: the file the values are kept in; default PlayerPrefs.prefs in the
		/// working directory. Setting it drops the loaded values; the new file is read when next needed.</summary>
		public static string FilePath
		{
			get { return path; }
			set { path = value; data = null; }
		}

		static Dictionary<string, object> Data
		{
			get
			{
				if (data == null)
				{
					data = new Dictionary<string, object>();
					if (File.Exists(path))
					{
						foreach (var line in File.ReadAllLines(path))
						{
							var f = line.Split('\t');
							if (f.Length == 3)
							{
								data[Unescape(f[1])] = f[0] == "i" ? (object)int.Parse(f[2], CultureInfo.InvariantCulture) : Unescape(f[2]);
							}
						}
					}
				}
				return data;
			}
		}

		static void Save()
		{
			File.WriteAllLines(path, data.Select(p => (p.Value is int ? "i\t" : "s\t") + Escape(p.Key) + "\t" + Escape(Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
		}

		static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		static string Unescape(string s)
		{
			var b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length)
				{
					c = s[++i];
					c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c;
				}
				b.Append(c);
			}
			return b.ToString();
		}

		/// <summary>Whether the key holds a value.</summary>
		public static bool HasKey(string key) { return Data.ContainsKey(key); }
		/// <summary>The int kept under the key; 0 when none.</summary>
		public static int GetInt(string key) { object v; return Data.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		/// <summary>The string kept under the key; "" when none.</summary>
		public static string GetString(string key) { object v; return Data.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		/// <summary>Keeps an int, and saves.</summary>
		public static void SetInt(string key, int value) { Data[key] = value; Save(); }
		/// <summary>Keeps a string (null is kept as ""), and saves.</summary>
		public static void SetString(string key, string value) { Data[key] = value ?? ""; Save(); }
		/// <summary>Removes the key, and saves.</summary>
		public static void DeleteKey(string key) { Data.Remove(key); Save(); }
	}

	/// <summary>The application.</summary>
	public static class Application
	{
		/// <summary>Asks the program to end: sets StandIn.QuitRequested, which the host reads.</summary>
		public static void Quit() { StandIn.QuitRequested = true; }
		/// <summary>At the start of the next frame, replaces the scene's objects with the scene the
		/// host registered under the name (StandIn.AddScene).</summary>
		public static void LoadLevel(string name) { StandIn.pending = name; }
		/// <summary>Prints the address.</summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
	}

	/// <summary>A camera; it draws nothing.</summary>
	public class Camera : Behaviour
	{
		/// <summary>The first enabled camera on an active object of the scene, or null.</summary>
		public static Camera main
		{
			get { return StandIn.Live().SelectMany(g => g.comps).OfType<Camera>().FirstOrDefault(c => c.enabled); }
		}

		/// <summary>A ray from the camera (it hits nothing).</summary>
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(); }
		/// <summary>Every point counts as in view: (0.5, 0.5, 1).</summary>
		public Vector3 WorldToViewportPoint(Vector3 position) { return new Vector3(0.5f, 0.5f, 1f); }
	}

	/// <summary>A ray into the scene.</summary>
	public struct Ray
	{
	}

	/// <summary>What a ray hit.</summary>
	public struct RaycastHit
	{
		/// <summary>The Transform hit (none: there are no colliders).</summary>
		public Transform transform { get { return null; } }
	}

	/// <summary>Ray casts.</summary>
	public static class Physics
	{
		/// <summary>Nothing is ever hit: the stand-in has no colliders.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = new RaycastHit(); return false; }
	}

	/// <summary>Languages.</summary>
	public enum SystemLanguage
	{
		/// <summary>English.</summary>
		English
	}
}
