using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using BriveVia.Device.Constant;
using SydeNia.Device.Business;
using SydeNia.Device.Constant;
using SydeNia.Device.Entity;
using SydeNia.Device.Scene;
using SydeNia.Device.Scene.Units;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using WWWState = BriveVia.Engine.Constant.WESS.WWWState;

namespace Host
{
	/// <summary>
	/// Does Unity's part: the Splash start, the Board scene (the scripts, and a blank placeholder for
	/// every inspector field, named after it), the frame loop, taps on HUD buttons, and the screen
	/// as text.
	/// </summary>
	public class Game
	{
		/// <summary>Frames run at least after a line: Photon's answers come a frame later.</summary>
		const int MinFrames = 10;
		/// <summary>Frames run at most after a line.</summary>
		const int MaxFrames = 20000;
		/// <summary>Prefabs and blank assets by field name, kept across scene loads as assets are.</summary>
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		/// <summary>The scene's objects by the field name they are wired to.</summary>
		readonly Dictionary<string, GameObject> scene = new Dictionary<string, GameObject>();
		HUDButtonClickedEvent tap;
		bool built;

		/// <summary>Starts as the game starts: a Splash, which loads the Board scene; runs until the main menu is up.
		/// An earlier game's scene is unloaded first (an empty scene), so none of its scripts run in this one.</summary>
		public Game()
		{
			StandIn.QuitRequested = false;
			StandIn.AddScene("Board", Board);
			StandIn.AddScene("", () => { });
			Application.LoadLevel("");
			StandIn.Frame();
			new GameObject("Splash").AddComponent<Splash>();
			for (int n = 0; n < MinFrames && !built; n++)
			{
				StandIn.Frame();
			}
			Run();
		}

		/// <summary>Builds the Board scene: one object per script, then every null inspector field filled.
		/// The MultiplayerExt, AudioSource and Camera objects are named after the fields they are wired
		/// to (WWW, Music, MainCamera), so the fill by name wires them.</summary>
		void Board()
		{
			scene.Clear();
			var scripts = new[] { typeof(MainSceneController), typeof(MapSceneController), typeof(TerrainSceneController), typeof(Placement), typeof(Ability), typeof(AnimationExt), typeof(Tutorial) }
				.Select(t => Add(new GameObject(t.Name), t)).ToList();
			scripts.Add(Add(Obj("WWW"), typeof(MultiplayerExt)));
			Add(Obj("WWW"), typeof(PhotonView));
			Add(Obj("Music"), typeof(AudioSource));
			Add(Obj("MainCamera"), typeof(Camera));
			tap = (HUDButtonClickedEvent)Add(new GameObject("Tap"), typeof(HUDButtonClickedEvent));
			foreach (var c in scripts)
			{
				foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				{
					if (typeof(Object).IsAssignableFrom(f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType) && f.GetValue(c) == null)
					{
						f.SetValue(c, Fill(f.FieldType, f.Name));
					}
				}
			}
			built = true;
		}

		/// <summary>What the editor would have wired: arrays get four, prefab fields a prefab, scene
		/// fields the scene's object of that name (with the component of the field's type).</summary>
		object Fill(Type t, string name)
		{
			if (t.IsArray)
			{
				var a = Array.CreateInstance(t.GetElementType(), 4);
				for (int i = 0; i < 4; i++)
				{
					a.SetValue(Asset(t.GetElementType(), name + i), i);
				}
				return a;
			}
			if (t == typeof(GameObject))
			{
				return Regex.IsMatch(name, "^(Terrain|Model|Halo|Magic)") ? Asset(t, name) : Obj(name);
			}
			if (typeof(Component).IsAssignableFrom(t))
			{
				return Obj(name).GetComponentInChildren(t) ?? Add(Obj(name), t);
			}
			return Asset(t, name);
		}

		/// <summary>A blank asset; a prefab's first child is named after it, so its clones tell what
		/// they are; terrain prefabs have the border sides Box/North, South, East, West.</summary>
		static Object Asset(Type t, string name)
		{
			Object a;
			if (!assets.TryGetValue(name, out a))
			{
				if (t == typeof(GameObject))
				{
					var p = StandIn.Prefab(name);
					Child(p, name);
					if (name.StartsWith("Terrain"))
					{
						var box = Child(p, "Box");
						foreach (var side in new[] { "North", "South", "East", "West" })
						{
							Add(Child(box, side), typeof(MeshRenderer));
						}
					}
					a = p;
				}
				else
				{
					a = (Object)Activator.CreateInstance(t);
					a.name = name;
				}
				assets[name] = a;
			}
			return a;
		}

		/// <summary>A new object under the parent.</summary>
		static GameObject Child(GameObject parent, string name)
		{
			var g = new GameObject(name);
			g.transform.parent = parent.transform;
			return g;
		}

		/// <summary>AddComponent of a type known at run time.</summary>
		static Component Add(GameObject g, Type t)
		{
			return (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(g, null);
		}

		/// <summary>The scene's object wired to this field name; made on first use.</summary>
		GameObject Obj(string name)
		{
			GameObject g;
			if (!scene.TryGetValue(name, out g))
			{
				scene[name] = g = new GameObject(name);
			}
			return g;
		}

		/// <summary>One line of a player: a button name (a tap), Escape, or FieldName=text; then
		/// frames run until the game is idle.</summary>
		public void Do(string line)
		{
			int eq = line.IndexOf('=');
			GameObject box;
			if (line == "Escape")
			{
				StandIn.SetInput(released: new[] { KeyCode.Escape });
			}
			else if (eq > 0)
			{
				if (!scene.TryGetValue(line.Substring(0, eq), out box) || (box.GetComponent<InputField>() == null && box.GetComponent<Text>() == null))
				{
					throw new ArgumentException("No text box " + line.Substring(0, eq));
				}
				if (box.GetComponent<InputField>() != null)
				{
					box.GetComponent<InputField>().text = line.Substring(eq + 1);
				}
				else
				{
					box.GetComponent<Text>().text = line.Substring(eq + 1);
				}
			}
			else
			{
				tap.Name = line;
				tap.ZOnMouseUp();
			}
			Run();
		}

		/// <summary>Runs frames until the click is taken, animations are over and the computer has
		/// played, or the game quit; MaxFrames at most.</summary>
		void Run()
		{
			for (int n = 1; n <= MaxFrames; n++)
			{
				StandIn.Frame();
				if (StandIn.QuitRequested || (n >= MinFrames && Idle()))
				{
					return;
				}
			}
		}

		/// <summary>The tap is taken, no animation runs, and it is not the computer's turn to play.</summary>
		static bool Idle()
		{
			bool computer = ESS.CurrentMode == ESS.Mode.Game && !ESS.TutorialOn
				&& (int)Private(typeof(MainSceneController), KD.MainScene, "CurrentPlayerTurn") == KD.GameControl.PlayingAsOpponent.PlayerID
				&& (KD.WWW.Status == WWWState.None || KD.WWW.Status == WWWState.GameOver);
			return PlayerPrefs.GetString(UH.GridButton) == "" && !computer
				&& ((ICollection)Private(typeof(BriveVia.Device.Scene.Animation), KD.UnitAnimation, "ActiveAnimes")).Count == 0;
		}

		/// <summary>A private field's value: the idle check reads whose turn it is and the running animations.</summary>
		static object Private(Type t, object o, string field)
		{
			return t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
		}

		/// <summary>Whether the scene's object wired to this field name is shown.</summary>
		public bool Shown(string name)
		{
			GameObject g;
			return scene.TryGetValue(name, out g) && g != null && g.activeInHierarchy;
		}

		/// <summary>What the screen shows: the active panels, the non-empty texts, and the board
		/// (each square's terrain, and the unit on it as its initial and colour, r b g y).</summary>
		public string Screen()
		{
			var s = new StringBuilder("Panels:");
			foreach (var p in scene.Where(p => Shown(p.Key) && p.Key.StartsWith("HUD") && !p.Key.EndsWith("Scroller") && (p.Value.GetComponent<Behaviour>() == null || p.Value.GetComponent<Canvas>() != null)))
			{
				s.Append(" " + p.Key);
			}
			s.AppendLine();
			foreach (var p in scene.Where(p => Shown(p.Key)))
			{
				string text = p.Value.GetComponent<Text>() != null ? p.Value.GetComponent<Text>().text : p.Value.GetComponent<InputField>() != null ? p.Value.GetComponent<InputField>().text : null;
				if (!string.IsNullOrEmpty(text))
				{
					s.AppendLine(p.Key + ": " + text.Replace("\n", " / "));
				}
			}
			var units = new Dictionary<int, string>();
			foreach (Transform u in scene["UnitGrouping"].transform)
			{
				int x = (int)Math.Floor(u.position.x / 10), y = (int)Math.Floor(u.position.z / 10);
				if (u.gameObject.activeInHierarchy && x >= 0 && x < 8 && y >= 0 && y < 8)
				{
					units[y * 8 + x] = u.name.Substring(0, 1) + "rbgy"[Tag(u).Last() - '0'];
				}
			}
			s.AppendLine("       +0     +1     +2     +3     +4     +5     +6     +7");
			for (int y = 7; y >= 0; y--)
			{
				string row = string.Format("{0,3} ", y * 8);
				for (int x = 0; x < 8; x++)
				{
					var g = GameObject.Find("GridBlock" + (y * 8 + x));
					string mark;
					units.TryGetValue(y * 8 + x, out mark);
					row += string.Format(" {0,-3}{1,3}", g == null ? "" : Regex.Replace(Tag(g.transform), "^Terrain|\\d+$", "").Substring(0, 3), mark);
				}
				s.AppendLine(row.TrimEnd());
			}
			if (StandIn.QuitRequested)
			{
				s.AppendLine("The game quit.");
			}
			return s.ToString();
		}

		/// <summary>The name of the prefab a clone was made from: its first child's.</summary>
		static string Tag(Transform t)
		{
			foreach (Transform k in t)
			{
				return k.name;
			}
			return "";
		}
	}
}
