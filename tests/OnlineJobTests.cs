using System;
using System.IO;
using System.Linq;
using System.Reflection;
using BriveVia.Engine.Data;
using BriveVia.Engine.Entity;
using SydeNia.Device.Business;
using SydeNia.Device.Constant;
using SydeNia.Device.Entity;
using SydeNia.Engine.Business;
using UnityEngine;
using Xunit;
using MapType = SydeNia.Engine.Constant.DWESS.MapType;
using WWWState = BriveVia.Engine.Constant.WESS.WWWState;

namespace SydeNia.Tests
{
	/// <summary>The other client's part, delivered as PUN would, and what the stand-ins print.</summary>
	internal static class OnlineJob
	{
		/// <summary>PUN calls the method by name on the scene's scripts at the next frame (an
		/// opponent's RPC or a PUN callback); the frames then run past the move animations.</summary>
		public static Host.Game Receive(this Host.Game game, string method, params object[] args)
		{
			StandIn.SendNextFrame(method, args);
			for (int n = 0; n < 300; n++)
			{
				StandIn.Frame();
			}
			return game;
		}

		/// <summary>An army as the other client sends it (OnReceiveUnitsAndTerrain): its side of the
		/// online formation on the map, its units numbered from 0 by its own engine.</summary>
		public static string Army(bool master, BriveVia.Engine.Business.MapController map)
		{
			new DefinedForms().DeployFormation1(true, master, new Cache { Map = map }, out var p1, out var p2);
			return Serializer.SerializeUnitsAndTerrain(new UnitsAndTerrainSerializable
			{
				CustomTerrains = new System.Collections.Generic.List<UnitsAndTerrainSerializable.TerrainSimple>(),
				UnitSerialized = (master ? p1 : p2).Select((f, i) => new UnitsAndTerrainSerializable.UnitSerializable
				{
					ArchetypeID = f.Arche.ArchetypeID, UnitID = i, PlayerID = f.Player.PlayerID, Alive = 1, LocationBlockID = f.Block.BlockID, PrevLocationBlockID = -1,
					HealthPoints = f.Arche.HealthPoints, ManaPoints = f.Arche.ManaPoints, EffectedByEffectID = new(), ProjectilesByAttackID = new()
				}).ToList()
			});
		}

		/// <summary>A turn of the other client: its unit (its own number) moved (attack -1) to the block.</summary>
		public static string Move(int unitID, int toBlockID)
		{
			return Serializer.SerializeTurn(new Turn { AttackerUnitID = unitID, AttackIDUsed = -1, ToBlockID = toBlockID, TurnOver = true });
		}

		/// <summary>The human wins with its next move (the opponent's units killed through the game
		/// control, the foot soldier on 8 moved to 16); the score shown is returned.</summary>
		public static string Win(this Host.Game game)
		{
			foreach (Unit u in KD.GameControl.GetUnitsForPlayer(KD.GameControl.PlayingAsOpponent.PlayerID).Values)
			{
				u.Alive = false;
			}
			game.Play("GridBlock8", "GridBlock16");
			Assert.Contains("GameOverWinner: You win!!!", game.Screen());
			return int.Parse(System.Text.RegularExpressions.Regex.Match(game.Screen(), "Score: (\\d+)").Groups[1].Value).ToString();
		}

		/// <summary>What the Play Games stand-in prints while the lines are played (its leaderboard).</summary>
		public static string Printed(this Host.Game game, params string[] lines)
		{
			var was = Console.Out;
			var o = new StringWriter();
			Console.SetOut(o);
			try
			{
				game.Play(lines);
			}
			finally
			{
				Console.SetOut(was);
			}
			return o.ToString();
		}
	}

	/// <summary>Jobs 12 and 13: online play through the Photon stand-in (one client alone, so the
	/// opponent's part is delivered as PUN would: its callbacks and RPCs by name on the next frame),
	/// and high scores through the Google Play Games stand-in.</summary>
	public class OnlineJobTests
	{
		/// <summary>Online play (paid edition): a private room made under a typed name waits for an opponent; Cancel leaves it.</summary>
		[Fact]
		public void CreateRoomWaitsForAnOpponentAndCancelGoesBack()
		{
			var game = BoardJob.Fresh().Play("MMWWWRemoveAds");
			Assert.True(game.Shown("HUDMultiplayer"));
			Assert.False(game.Shown("HUDMainMenu"));
			Assert.True(game.Shown("WWWStatusGo"));
			Assert.Equal(1000, PlayerPrefs.GetInt("DragonknightRating"));

			game.Play("WWWCreate");
			Assert.True(game.Shown("CreateRoomBox"));
			game.Play("CreateRoomBoxText=myroom", "WWWOK");
			Assert.False(game.Shown("CreateRoomBox"));
			Assert.Contains("WWWStatus: Awaiting for an opponent to join the game...", game.Screen());
			Assert.Equal("myroom", PhotonNetwork.room.name);

			game.Play("Cancel");
			Assert.True(game.Shown("HUDMainMenu"));
			Assert.False(game.Shown("HUDMultiplayer"));
			Assert.False(game.Shown("WWWStatusGo"));
			Assert.False(PhotonNetwork.connected);
		}

		/// <summary>Random with no room listed opens a public room named by rating; Find from inside a
		/// room reconnects and opens the name box; an empty name is refused; an unknown room fails.</summary>
		[Fact]
		public void RandomOpensARatedRoom_FindRefusesEmptyAndUnknownNames()
		{
			var game = BoardJob.Fresh().Play("MMWWWRemoveAds", "WWWRandom");
			Assert.Contains("WWWStatus: Awaiting for an opponent to join the game...", game.Screen());
			Assert.EndsWith(", 1000", PhotonNetwork.room.name);

			game.Play("WWWFind");
			Assert.Null(PhotonNetwork.room);
			Assert.True(game.Shown("CreateRoomBox"));
			game.Play("WWWOK");
			Assert.Contains("WWWStatus: Please enter a valid name.", game.Screen());
			Assert.True(game.Shown("CreateRoomBox"));
			game.Play("CreateRoomBoxText=nosuchroom", "WWWOK");
			Assert.Contains("WWWStatus: Failed to join game.", game.Screen());
			Assert.False(game.Shown("CreateRoomBox"));
			Assert.Null(PhotonNetwork.room);
		}

		/// <summary>An opponent joins the master's room: the master picks victory, map and colour and
		/// waits; its game starts when the opponent's army arrives; the opponent's turn after the
		/// master's is applied.</summary>
		[Fact]
		public void OpponentJoins_MastersGameStartsAndAReceivedTurnIsApplied()
		{
			var game = BoardJob.Fresh().Play("MMWWWRemoveAds", "WWWCreate", "CreateRoomBoxText=myroom", "WWWOK").Receive("OnPhotonPlayerConnected");
			Assert.Contains("WWWStatus: New player connected.", game.Screen());
			Assert.True(game.Shown("HUDVictory"));
			game.Play("VicRegicide", "MapPlains", "ColorBlue");
			Assert.NotEqual(ESS.Mode.Game, ESS.CurrentMode);
			Assert.Equal(WWWState.WaitingForUnitsAndTerrain, KD.WWW.Status);
			Assert.Contains("GameText: Awaiting opponent to finish placement stage", game.Screen());
			Assert.Equal(16, game.Units("b"));
			Assert.Equal(0, game.Units("rgy"));

			game.Receive("OnReceiveUnitsAndTerrain", OnlineJob.Army(false, KD.GameControl.Cached.Map));
			Assert.Equal(ESS.Mode.Game, ESS.CurrentMode);
			Assert.Contains("GameText: Your turn", game.Screen());
			Assert.Contains("UpScore: Victory: Regicide", game.Screen());
			Assert.Equal(16, game.Units("rgy"));
			game.Play("GridBlock8", "GridBlock16");
			Assert.Contains("GameText: Opponent's turn", game.Screen());
			Assert.Equal(WWWState.WaitingForNextTurn, KD.WWW.Status);

			game.Receive("OnReceiveTurn", OnlineJob.Move(8, 40));
			Assert.Matches(" 40  Gra F[rgy] ", game.Screen());
			Assert.Matches(" 48  Gra    Gra A", game.Screen());
			Assert.Contains("GameText: Your turn", game.Screen());
			Assert.Equal(WWWState.YourTurn, KD.WWW.Status);
		}

		/// <summary>The master wins online: its rating (kept in PlayerPrefs) goes up by one, and its
		/// submitted score goes to the online leaderboard.</summary>
		[Fact]
		public void OnlineWinRaisesTheRatingAndScoresOnTheOnlineBoard()
		{
			var game = BoardJob.Fresh().Play("MMWWWRemoveAds", "WWWRandom").Receive("OnPhotonPlayerConnected").Play("VicKillAll", "MapPlains", "ColorBlue")
				.Receive("OnReceiveUnitsAndTerrain", OnlineJob.Army(false, KD.GameControl.Cached.Map));
			string score = game.Win();
			Assert.Equal(1001, PlayerPrefs.GetInt("DragonknightRating"));
			Assert.Contains("  RatingWWW: " + score, game.Printed("GOSubmitScore"));
		}

		/// <summary>The joining side (as OnJoinedRoom leaves it when not master) gets the victory and map
		/// choices, picks its colour before, between or after the master's army and map (sent in that
		/// order), starts on the master's map with both armies, waits for and applies the master's turn.</summary>
		[Theory]
		[InlineData(0)]
		[InlineData(1)]
		[InlineData(2)]
		public void JoiningSide_ColourPickedBeforeBetweenOrAfterTheMastersSetup_StartsOnTheMastersMapAndWaitsForItsTurn(int colourAfter)
		{
			var game = BoardJob.Fresh().Play("MMWWWRemoveAds");
			KD.WWW.GameOn = true;
			KD.WWW.Status = WWWState.MapSelectWait;
			typeof(MultiplayerExt).GetMethod("OnJoinedRoom_IsNotMasterClient", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(KD.WWW, null);
			game.Receive("OnVictoryTypeChoosen", (int)SydeNia.Engine.Entity.Victories.VictoryType.Regicide).Receive("OnMapTypeChoosen", (int)MapType.Plains);
			Assert.True(game.Shown("HUDColor"));
			var map = new MapLoader().CreateNewMap(MapType.Plains);
			string[] setup = { "OnReceiveUnitsAndTerrain", OnlineJob.Army(true, map), "OnReceiveMap", Serializer.SerializeMap(map.ToSerial()) };
			for (int n = 0; n <= 2; n++)
			{
				if (n == colourAfter)
				{
					game.Play("ColorGreen");
					Assert.Equal(n < 2, game.Screen().Contains("WWWStatus: Awaiting Map from other Player."));
				}
				if (n < 2)
				{
					game.Receive(setup[2 * n], setup[2 * n + 1]);
				}
			}
			Assert.Equal(ESS.Mode.Game, ESS.CurrentMode);
			Assert.Contains("GameText: Opponent's turn", game.Screen());
			Assert.Contains("UpScore: Victory: Regicide", game.Screen());
			Assert.DoesNotMatch(" (For|Hil) ", game.Screen());
			Assert.Equal(16, game.Units("g"));
			Assert.Equal(16, game.Units("rby"));
			Assert.Equal(16, KD.GameControl.GetUnitsForPlayer(KD.GameControl.PlayingAsHuman.PlayerID).Count);
			Assert.Equal(16, KD.GameControl.GetUnitsForPlayer(KD.GameControl.PlayingAsOpponent.PlayerID).Count);

			game.Receive("OnReceiveTurn", OnlineJob.Move(8, 16));
			Assert.Matches(" 16  Gra F[rby] ", game.Screen());
			Assert.Contains("GameText: Your turn", game.Screen());
			Assert.Equal(WWWState.YourTurn, KD.WWW.Status);
		}

		/// <summary>High scores (Settings): the player is signed in and the leaderboard shown.</summary>
		[Fact]
		public void HighScoresSignInAndShowTheLeaderboard()
		{
			var game = BoardJob.Fresh().Play("MMSettings");
			Assert.Contains("Leaderboards:", game.Printed("SettingsHighScores"));
			Assert.Contains("WWWStatus: Showing scores...", game.Screen());
		}

		/// <summary>A game won at the second level: GOSubmitScore reports the score to that level's
		/// leaderboard (Normal) and shows it.</summary>
		[Fact]
		public void SubmittedScoreGoesToTheLevelsLeaderboard()
		{
			var game = BoardJob.Fresh().Play("MMNewGame", "TutNo", "TutNext", "ComputerLevel2", "ColorRed", "VicKillAll", "MapNormal");
			string score = game.Win();
			Assert.Contains("  Normal: " + score, game.Printed("GOSubmitScore"));
			Assert.Contains("WWWStatus: Showing scores...", game.Screen());
		}
	}
}
