using System;
using System.Reflection;
using BriveVia.Device.Business;
using BriveVia.Engine.Data;
using BriveVia.Engine.Entity;
using SydeNia.Device.Business;
using SydeNia.Device.Constant;
using SydeNia.Device.Entity;
using SydeNia.Device.Scene;
using SydeNia.Device.Scene.Units;
using SydeNia.Engine.Entity;
using UnityEngine;
using Xunit;
using static BriveVia.Engine.Constant.WESS;
using static SydeNia.Engine.Constant.DWESS;
using static SydeNia.Engine.Entity.Archetypes;
using static SydeNia.Engine.Entity.Attacks;

namespace SydeNia.Tests
{
	/// <summary>
	/// Issues 6 and 14, through the classes the game calls, on the parts of the Board scene each path uses:
	/// the scripts on one object, their Text/Image/GameObject fields filled as the editor would, one
	/// tile model (with its Box/North… border) standing for every square, no unit models. A plains
	/// game, killing all units wins; the human is player 1.
	/// </summary>
	public class DeviceSlipTests : IDisposable
	{
		readonly GameObject board = new GameObject("Board");

		public DeviceSlipTests()
		{
			PlayerPrefs.FilePath = System.IO.Path.GetTempFileName();
			ESS.TutorialOn = false;
			SettingsVelrevia.Score = 2000;
			KD.GameControl.VictorySetup(VictoryType.KillAllUnits, null);
			KD.GameControl.SetupSinglePlayerGame(1, MapType.Plains, TeamColor.Red, Strat.Neutral, Players.Player1, Players.Player2, false);
			KD.UnitAnimation = board.AddComponent<AnimationExt>();
			KD.MapDisplayControl = Wire(board.AddComponent<MapSceneController>());
			KD.UnitAbility = Wire(board.AddComponent<Ability>());
			KD.WWW = Wire(board.AddComponent<MultiplayerExt>());
			KD.MainScene = Wire(board.AddComponent<MainSceneController>());
			GameObject tile = Child(board, "Tile"), box = Child(tile, "Box");
			foreach (string side in new[] { "North", "South", "East", "West" })
				Child(box, side);
			for (int id = 0; id < 64; id++)
				KD.MapDisplayControl.TerrainModelsByBlockID[id] = tile;
			ESS.CurrentMode = ESS.Mode.Game;
		}

		public void Dispose()
		{
			UnityEngine.Object.Destroy(board);
			System.IO.File.Delete(PlayerPrefs.FilePath);
		}

		GameObject Child(GameObject parent, string name)
		{
			var go = new GameObject(name);
			go.transform.parent = (parent ?? board).transform;
			return go;
		}

		/// <summary>Fills the script's empty GameObject, Text and Image fields.</summary>
		T Wire<T>(T script) where T : MonoBehaviour
		{
			foreach (FieldInfo f in typeof(T).GetFields())
				if (f.GetValue(script) == null && (f.FieldType == typeof(GameObject) || f.FieldType.Namespace == "UnityEngine.UI"))
				{
					GameObject go = Child(null, f.Name);
					f.SetValue(script, f.FieldType == typeof(GameObject) ? go : typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(f.FieldType).Invoke(go, null));
				}
			return script;
		}

		static void Set(object o, string field, object value)
		{
			FieldInfo f = o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic);
			f.SetValue(o, f.FieldType.IsEnum ? Enum.Parse(f.FieldType, (string)value) : value);
		}

		static Unit Put(Archetype a, int block, Player p) => KD.GameControl.CreateUnitAtPosition(null, a, KD.GameControl.GetBlock(block), p, true, out _);

		/// <summary>1. A hit unit's "3" and "2" rise from the From vectors (y 9) to the To vectors (y 12.61) set in AnimationExt.</summary>
		[Fact]
		public void HitNumbers_FloatUpFromTheirStartToTheirEnd()
		{
			GameObject model = Child(null, "Model"), bars = Child(model, "Bars"), hp = Child(bars, "HPFloat"), mp = Child(bars, "MPFloat");
			Child(bars, "HitPoints");
			Child(bars, "ManaPoints");
			hp.AddComponent<TextMesh>();
			mp.AddComponent<TextMesh>();
			KD.UnitAnimation.DrawHPMana(model, 7, 8, -3, -2, 0, 1, KD.GameControl.Cached);
			Assert.Equal(new[] { "3", "2" }, new[] { hp.GetComponent<TextMesh>().text, mp.GetComponent<TextMesh>().text });
			float hpTop = 0, mpTop = 0;
			for (int tick = 0; tick < 1000 && !KD.UnitAnimation.AnimeTicker(KD.GameControl.Cached); tick++)
			{
				hpTop = System.Math.Max(hpTop, hp.transform.localPosition.y);
				mpTop = System.Math.Max(mpTop, mp.transform.localPosition.y);
			}
			Assert.Equal(12.61f, hpTop, 2);
			Assert.Equal(12.61f, mpTop, 2);
		}

		/// <summary>Issue 14, 34: a model with bars but no HPFloat/MPFloat child still gets both bars resized (hp 7: 2.8, mp 8: 3.2).</summary>
		[Fact]
		public void BarsWithoutFloatTexts_AreResized()
		{
			GameObject model = Child(null, "Model"), bars = Child(model, "Bars"), hp = Child(bars, "HitPoints"), mp = Child(bars, "ManaPoints");
			KD.UnitAnimation.DrawHPMana(model, 7, 8, -3, -2, 0, 1, KD.GameControl.Cached);
			Assert.Equal(2.8f, hp.transform.localScale.y, 3);
			Assert.Equal(3.2f, mp.transform.localScale.y, 3);
		}

		/// <summary>Issue 14, 31 and 36: with fights shown, an attack with no attack ID and a buff on a unit with no location (a dead one) are queued.</summary>
		[Fact]
		public void AttackWithoutID_AndBuffWithoutLocation_AreQueued()
		{
			SettingsVelrevia.ShowFighting = true;
			Unit foot = Put(PawnFootSoldier, 19, Players.Player1);
			KD.UnitAnimation.AnimeStart_Attack(0, foot, null, KD.GameControl.GetBlock(27).ToVector3, false, 1, KD.GameControl.Cached, out int? hitAt);
			Assert.Equal(0, hitAt);
			Unit dead = KD.GameControl.CreateUnitAtPosition(null, Queen, null, Players.Player2, false, out _);
			Assert.NotNull(KD.UnitAnimation.AnimeStart_Buffed(0, dead, Vector3.zero, 1, KD.GameControl.Cached));
		}

		/// <summary>Issue 14, 38: a unit with no previous square recorded is moved: its model ends on its square.</summary>
		[Fact]
		public void MoveWithoutPreviousSquare_PutsTheModelOnItsSquare()
		{
			Unit foot = Put(PawnFootSoldier, 19, Players.Player1);
			foot.PrevLocation = null;
			BriveVia.Device.Constant.UH.ResetGameObjectHash();
			GameObject model = Child(null, foot.GameObjectName());
			KD.UnitAnimation.MainCamera = board.AddComponent<Camera>();
			KD.UnitAnimation.MoveUnitToPoint(foot, foot.Location, 1, KD.GameControl.Cached);
			for (int tick = 0; tick < 1000 && !KD.UnitAnimation.AnimeTicker(KD.GameControl.Cached); tick++) { }
			Assert.Equal(foot.Location.ToVector3Adjusted.x, model.transform.localPosition.x);
			Assert.Equal(foot.Location.ToVector3Adjusted.z, model.transform.localPosition.z);
		}

		/// <summary>2. The human's sword kills a foot soldier on grass, dealing round(12 × (10 - 1 - 1) / 10 + 1) = 11: 11 × 5 + 100 = 155 points.</summary>
		[Fact]
		public void HumanAttack_ScoresTheUnitsItHits()
		{
			Unit foot = Put(PawnFootSoldier, 19, Players.Player1);
			Unit foe = Put(PawnFootSoldier, 27, Players.Player2);
			Put(Queen, 60, Players.Player2);
			Set(KD.UnitAbility, "ChosenUnit", foot);
			Set(KD.UnitAbility, "AttackingWith", FootSword);
			Set(KD.UnitAbility, "CurrentUnitGameMode", "AbilityChosen");
			Assert.True(KD.UnitAbility.SquareSelectedDuringGame(KD.GameControl.GetBlock(27), out _));
			Assert.False(foe.Alive);
			Assert.Equal(2155, SettingsVelrevia.Score);
		}

		/// <summary>3. The computer kills the human's last unit: the game-over panel, and no "Your turn" over it.</summary>
		[Fact]
		public void ComputerMoveThatEndsTheGame_LeavesNoTurnText()
		{
			Put(PawnFootSoldier, 27, Players.Player1).HealthPoints = 1;
			Put(PawnFootSoldier, 35, Players.Player2);
			Set(KD.MainScene, "CurrentPlayerTurn", KD.GameControl.PlayingAsOpponent.PlayerID);
			Assert.True((bool)typeof(MainSceneController).GetMethod("ComputerTurn", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(KD.MainScene, null));
			Assert.Equal("You lost!", KD.MainScene.GameOverWinner.text);
			Assert.Equal(string.Empty, KD.MainScene.GameText.text);
		}

		/// <summary>4. Online, the opponent's received turn (its units arrive as id + 100) kills the human's last unit: the status stays GameOver and no turn text covers the panel.</summary>
		[Fact]
		public void ReceivedTurnThatEndsTheGame_LeavesStatusGameOver()
		{
			Unit mine = Put(PawnFootSoldier, 27, Players.Player1);
			mine.HealthPoints = 1;
			KD.GameControl.CreateUnitAtPosition(101, PawnFootSoldier, KD.GameControl.GetBlock(35), Players.Player2, true, out _);
			KD.WWW.GameOn = true;
			KD.WWW.OnReceiveTurn(Serializer.SerializeTurn(new Turn() { AttackerUnitID = 1, AttackIDUsed = FootSword.AttackID, ToBlockID = 27, TurnOver = true }));
			Assert.False(mine.Alive);
			Assert.Equal("You lost!", KD.MainScene.GameOverWinner.text);
			Assert.Equal(WWWState.GameOver, KD.WWW.Status);
			Assert.Equal(string.Empty, KD.MainScene.GameText.text);
		}

		/// <summary>Issue 14, 1: a score submission's sign-in fails (the service answers OnLogin(false)); online play started later opens the multiplayer panel instead of sending the score.</summary>
		[Fact]
		public void FailedScoreSignIn_LaterOnlineLoginOpensMultiplayer()
		{
			Set(KD.WWW, "ForScoring", true);
			KD.WWW.OnLogin(false);
			KD.MainScene.HUDMultiplayer.SetActive(false);
			KD.WWW.StartWWWProcess();
			Assert.True(KD.MainScene.HUDMultiplayer.activeSelf);
		}
	}
}
