using System.IO;
using System.Text.RegularExpressions;
using SydeNia.Device.Constant;
using SydeNia.Device.Entity;
using UnityEngine;
using Xunit;

namespace SydeNia.Tests
{
	/// <summary>
	/// Shared setup of the job tests, which play through the host's Board scene as a player does.
	/// </summary>
	internal static class BoardJob
	{
		/// <summary>Points PlayerPrefs at a new empty temp file and starts the game (Splash, Board).</summary>
		public static Host.Game Fresh()
		{
			PlayerPrefs.FilePath = Path.GetTempFileName();
			return Restart();
		}

		/// <summary>Starts the game again on the same PlayerPrefs file, as a new run of the program.</summary>
		public static Host.Game Restart()
		{
			ESS.TutorialOn = false;
			return new Host.Game();
		}

		/// <summary>Does the lines one after another.</summary>
		public static Host.Game Play(this Host.Game game, params string[] lines)
		{
			foreach (var line in lines)
			{
				game.Do(line);
			}
			return game;
		}

		/// <summary>A new game against the computer from the main menu: the first-launch tutorial
		/// offer declined, then level 1, red, kill all, the normal map.</summary>
		public static Host.Game NewGame(this Host.Game game)
		{
			return game.Play("MMNewGame", "TutNo", "TutNext", "ComputerLevel1", "ColorRed", "VicKillAll", "MapNormal");
		}

		/// <summary>Units of the colour on the screen's board (marks such as "Kr": knight, red).</summary>
		public static int Units(this Host.Game game, string colour)
		{
			return Regex.Matches(game.Screen(), "(?<= [A-Z][a-z]{2} )[A-Z][" + colour + "]").Count;
		}
	}

	/// <summary>Jobs 1 and 2: the start, and a new game against the computer.</summary>
	public class BoardJobTests
	{
		[Fact]
		public void StartShowsTheMainMenuAndContinueOnlyWithASave()
		{
			var game = BoardJob.Fresh();
			Assert.StartsWith("Panels: HUDMainMenu\n", game.Screen().Replace("\r", ""));
			Assert.False(game.Shown("BContinue"));
			Assert.False(game.Shown("TContinue"));

			game.NewGame().Play("GridBlock8", "GridBlock16");
			Assert.True(PlayerPrefs.HasKey("DragonknightGameData"));
			game = BoardJob.Restart();
			Assert.True(game.Shown("HUDMainMenu"));
			Assert.True(game.Shown("BContinue"));
			Assert.True(game.Shown("TContinue"));
		}

		[Fact]
		public void NewGameAgainstTheComputerDeploysBothArmies()
		{
			var game = BoardJob.Fresh().Play("MMNewGame");
			Assert.Contains("TTutorialBox: Welcome", game.Screen());
			game.Play("TutNo", "TutNext");
			Assert.True(game.Shown("HUDComputerLevel"));
			game.Play("ComputerLevel1");
			Assert.True(game.Shown("HUDColor"));
			game.Play("ColorRed");
			Assert.True(game.Shown("HUDVictory"));
			game.Play("VicKillAll");
			Assert.True(game.Shown("HUDMapSelect"));
			Assert.Equal(0, game.Units("rbgy"));

			game.Play("MapNormal");
			Assert.Equal(ESS.Mode.Game, ESS.CurrentMode);
			Assert.Contains("Panels: HUDDuringGame\n", game.Screen().Replace("\r", ""));
			Assert.Contains("GameText: Your turn", game.Screen());
			Assert.Contains("UpScore: Victory: Kill all humans", game.Screen());
			Assert.Equal(16, game.Units("r"));
			Assert.Equal(16, game.Units("bgy"));
		}

		/// <summary>A terrain preview on a square, once removed, leaves the square's own terrain, which
		/// can still be selected.</summary>
		[Fact]
		public void TerrainPreviewLeavesTheSquaresOwnTerrain()
		{
			var game = BoardJob.Fresh().NewGame();
			string board = game.Board();
			KD.MapDisplayControl.SetTempTerrainType(KD.GameControl.GetBlock(10), SydeNia.Engine.Entity.TerrainTypes.Mountain);
			KD.MapDisplayControl.DestroyTemp();
			game.Play("GridBlock10");
			Assert.Contains("GameText: Select place to move Foot Soldier", game.Screen());
			Assert.Equal(board, game.Board());
		}

		/// <summary>The tutorial's unit placement, with no selector button clicked, places the unit in a
		/// game set up as a new game sets it up before deploying.</summary>
		[Fact]
		public void TutorialPlacementPlacesAUnit()
		{
			var game = BoardJob.Fresh();
			KD.GameControl.SetupSinglePlayerGame(1, SydeNia.Engine.Constant.DWESS.MapType.Normal, BriveVia.Engine.Constant.WESS.TeamColor.Red,
				SydeNia.Engine.Constant.DWESS.Strat.Neutral, SydeNia.Engine.Entity.Players.Player1, SydeNia.Engine.Entity.Players.Player2, false);
			KD.UnitPlacement.TutorialUnitPlacement(SydeNia.Engine.Entity.Archetypes.Queen, KD.GameControl.GetBlock(27), KD.GameControl.PlayingAsHuman);
			Assert.Equal("Qr", game.Mark(27));
		}
	}
}
