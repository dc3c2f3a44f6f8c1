using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BriveVia.Engine.Business;
using BriveVia.Engine.Data;
using BriveVia.Engine.Entity;
using SydeNia.Device.Constant;
using UnityEngine;
using Xunit;
using static BriveVia.Engine.Constant.WESS;
using static SydeNia.Engine.Entity.Archetypes;

namespace SydeNia.Tests
{
	/// <summary>
	/// Helpers of the play tests: a plains game (all grass, the armies on rows 0–1 and 6–7), the board as
	/// the screen shows it, and the engine calls (KD.GameControl) that bring the board to a situation.
	/// </summary>
	internal static class PlayJob
	{
		/// <summary>A new plains game against the computer from a fresh start (human red, player 1).</summary>
		public static Host.Game Plains(string level = "ComputerLevel1", string victory = "VicKillAll")
		{
			return BoardJob.Fresh().Play("MMNewGame", "TutNo", "TutNext", level, "ColorRed", victory, "MapPlains");
		}

		/// <summary>The board part of the screen.</summary>
		public static string Board(this Host.Game game)
		{
			string s = game.Screen().Replace("\r", "");
			return s.Substring(s.IndexOf("       +0"));
		}

		/// <summary>The unit mark shown on a square ("Fr"), or "".</summary>
		public static string Mark(this Host.Game game, int id)
		{
			string row = game.Board().Split('\n')[8 - id / 8].PadRight(60);
			return row.Substring(4 + 7 * (id % 8) + 4, 3).Trim();
		}

		/// <summary>The score shown in UpScore.</summary>
		public static int Score(this Host.Game game)
		{
			return int.Parse(Regex.Match(game.Screen(), "UpScore: .* Score: (\\d+)").Groups[1].Value);
		}

		/// <summary>The computer's units shown on the board, with their squares.</summary>
		public static string Enemies(this Host.Game game)
		{
			return string.Concat(Enumerable.Range(0, 64).Select(id => Regex.IsMatch(game.Mark(id), "[bgy]$") ? id + game.Mark(id) : ""));
		}

		/// <summary>A foot soldier's safe first move on the human's side: row 2, out of reach of the one
		/// unit the computer may have brought to row 4 when it played first.</summary>
		public static int[] SafeMove(this Host.Game game)
		{
			return Enumerable.Range(32, 3).Any(id => game.Mark(id) != "") ? new[] { 14, 22 } : new[] { 8, 16 };
		}

		/// <summary>The living units of a player (1 the human, 2 the computer).</summary>
		public static IEnumerable<Unit> Army(int player)
		{
			return KD.GameControl.GetUnitsForPlayer(player).Values.Where(u => u.Alive).ToList();
		}

		/// <summary>The unit on a square.</summary>
		public static Unit On(int id)
		{
			return KD.GameControl.GetUnitAtPosition(KD.GameControl.GetBlock(id));
		}

		/// <summary>Kills a unit in the engine and plays its death on the board.</summary>
		public static void Kill(Unit u)
		{
			((UnitController)u).HealHurtUnit(-u.HealthPoints, 0);
			KD.UnitAnimation.AnimeStart_Death(0, u, 1, 2, KD.GameControl.Cached);
		}

		/// <summary>Moves a unit by the engine's move rules with move points to spare, and on the board.</summary>
		public static Unit Put(Unit u, int id)
		{
			Block b = KD.GameControl.GetBlock(id);
			u.MovePoints = 9;
			Assert.Equal(Success.UnitMoved, KD.GameControl.MoveUnitToPosition(u, ref b, out _));
			u.MovePoints = u.Archetype.MovePoints;
			KD.UnitAnimation.MoveUnitToPoint(u, b, 1, KD.GameControl.Cached);
			return u;
		}

		/// <summary>The saved game.</summary>
		public static LoadGameData Save()
		{
			return Serializer.DeserializeLoadGameData(PlayerPrefs.GetString("DragonknightGameData"));
		}

		/// <summary>An enemy foot soldier on 15 bashed by the rook on 7 (the archer on 15 killed to make room);
		/// the computer's turn follows.</summary>
		public static Host.Game Bashed()
		{
			var game = Plains();
			Kill(On(15));
			Put(Army(2).First(u => u.ArchetypeID == PawnFootSoldier.ArchetypeID), 15);
			return game.Play("GridBlock7", "TNActShield", "GridBlock15");
		}
	}

	/// <summary>Jobs 3–6 and 8: move, abilities, the computer's turn, game over, save and continue.</summary>
	public class PlayJobTests
	{
		/// <summary>3. A selected unit shows its stats and moves; the computer plays and hands the turn back.</summary>
		[Fact]
		public void SelectedUnitMoves()
		{
			var game = PlayJob.Plains();
			int[] move = game.SafeMove();
			game.Play("GridBlock" + move[0]);
			Assert.Contains("GameText: Select place to move Foot Soldier", game.Screen());
			Assert.Contains("HTUMove: Move: 2", game.Screen());
			Assert.True(game.Shown("HUDUnitAbilities"));

			game.Play("GridBlock" + move[1]);
			Assert.Equal("Fr", game.Mark(move[1]));
			Assert.Equal("", game.Mark(move[0]));
			Assert.Equal(16, game.Units("r"));
			Assert.Contains("GameText: Your turn", game.Screen());
		}

		/// <summary>3. Refusals tell why and change nothing: out of reach, a friend clicked (selects it),
		/// an enemy's unit (stats only, not movable), an ability on an empty square or out of range.</summary>
		[Fact]
		public void RefusalsShowAReasonAndMoveNothing()
		{
			var game = PlayJob.Plains();
			string board = game.Board();
			game.Play("GridBlock10", "GridBlock31");
			Assert.Contains("GameText: Not enough move points!", game.Screen());
			game.Play("GridBlock10", "GridBlock9");
			Assert.Contains("GameText: Select place to move Archer", game.Screen());

			int enemy = PlayJob.Army(2).First(u => u.ArchetypeID == PawnFootSoldier.ArchetypeID).Location.BlockID;
			game.Play("GridBlock" + enemy);
			Assert.Contains("HTUName: Foot Soldier", game.Screen());
			Assert.False(game.Shown("HUDUnitAbilities"));
			Assert.DoesNotContain("Select place", game.Screen());
			game.Play("GridBlock27");

			game.Play("GridBlock9", "TNActBowshot", "GridBlock25");
			Assert.Contains("GameText: No valid targets nearby!", game.Screen());
			game.Play("GridBlock41");
			Assert.Contains("GameText: Out of range!", game.Screen());
			Assert.Equal(board, game.Board());
		}

		/// <summary>4. A bow shot kills a foot soldier on grass: 11 damage, 11 × 5 + 100 points; the archer stays.</summary>
		[Fact]
		public void AbilityKillsTheTargetAndScores()
		{
			var game = PlayJob.Plains();
			PlayJob.Put(PlayJob.Army(2).First(u => u.ArchetypeID == PawnFootSoldier.ArchetypeID), 25);
			game.Play("GridBlock9", "TNActBowshot");
			Assert.Contains("GameText: Select place to use Bow", game.Screen());

			game.Play("GridBlock25");
			Assert.Equal("", game.Mark(25));
			Assert.Equal("Ar", game.Mark(9));
			Assert.Equal(15, game.Units("bgy"));
			Assert.Equal(2155, game.Score());
		}

		/// <summary>4. The rook's bash deals 9 and stuns: the stunned unit says so and does not strike back.</summary>
		[Fact]
		public void BashDamagesAndStuns()
		{
			var game = PlayJob.Bashed();
			Assert.Equal(2045, game.Score());
			game.Play("GridBlock15");
			Assert.Contains("HTUName: Foot Soldier / STUNNED", game.Screen());
			Assert.Contains("HTUHP: HP: 1", game.Screen());
		}

		/// <summary>4. The queen heals a friend of 3 HP up to its 10; the 7 healed count 35 points.</summary>
		[Fact]
		public void HealRestoresAFriend()
		{
			var game = PlayJob.Plains();
			PlayJob.On(12).HealthPoints = 3;
			game.Play("GridBlock4", "TNActHeal", "GridBlock12");
			Assert.Equal(2035, game.Score());
			game.Play("GridBlock12");
			Assert.Contains("HTUHP: HP: 10", game.Screen());
		}

		/// <summary>4. An ability button refused (red) and then castable again is white again.</summary>
		[Fact]
		public void AbilityButtonCastableAgainLosesItsRed()
		{
			BoardJob.Fresh();
			HUDButtonClickedEvent button = KD.UnitAbility.HUA1;
			var image = button.gameObject.AddComponent<UnityEngine.UI.Image>();
			button.SetCastable(SydeNia.Engine.Constant.DWESS.CanCast.No, "Not enough mana!");
			Assert.Equal(HUDButtonClickedEvent.Red, image.color);
			button.SetCastable(SydeNia.Engine.Constant.DWESS.CanCast.Yes, "");
			Assert.Equal(HUDButtonClickedEvent.White, image.color);
		}

		/// <summary>5. At each level the computer plays after the human's move and hands the turn back: the
		/// save after its turn (at the chosen level) gives the human the move, and the moved unit has its
		/// move points again. The computer always moves or strikes.</summary>
		[Theory]
		[InlineData("ComputerLevel1", 0)]
		[InlineData("ComputerLevel2", 1)]
		[InlineData("ComputerLevel3", 2)]
		[InlineData("ComputerLevelVelreviaNeuralNetwork", 3)]
		public void ComputerPlaysAndHandsTheTurnBack(string button, int level)
		{
			var game = PlayJob.Plains(button);
			int[] move = game.SafeMove();
			string before = game.Enemies() + game.Score();
			game.Play("GridBlock" + move[0], "GridBlock" + move[1]);
			Assert.Contains("GameText: Your turn", game.Screen());
			Assert.True(PlayJob.Save().Player1Turn);
			Assert.Equal(level, PlayJob.Save().Level);
			Assert.NotEqual(before, game.Enemies() + game.Score());
			game.Play("GridBlock" + move[1]);
			Assert.Contains("HTUMove: Move: 2", game.Screen());
		}

		/// <summary>6. Each victory type ends the game: the winner shown, the score submitted to the level's
		/// board (which shows its best, so at least this score), back to the menu with no game to continue. Kill all: the computer (level 1) kills the
		/// human's last unit; dragoncide and regicide: the human's foot soldier kills the target (HP 1) and
		/// steps in; capture: the human's foot soldier steps onto the computer's castle.</summary>
		[Theory]
		[InlineData("VicKillAll", "ComputerLevel2", "You lost!", "Normal")]
		[InlineData("VicDragoncide", "ComputerLevel1", "You win!!!", "Easy")]
		[InlineData("VicRegicide", "ComputerLevel3", "You win!!!", "Hard")]
		[InlineData("VicCaptureCastle", "ComputerLevel1", "You win!!!", "Easy")]
		public void GameOverShowsTheWinnerAndSubmitsTheScore(string victory, string level, string winner, string board)
		{
			var game = PlayJob.Plains(level, victory);
			var blow = new[] { "GridBlock10", "GridBlock18" };
			switch (victory)
			{
				case "VicKillAll":
					var last = PlayJob.Army(2).First(u => u.ArchetypeID == PawnFootSoldier.ArchetypeID);
					foreach (Unit u in PlayJob.Army(1).Where(u => u.Location.BlockID != 10).Concat(PlayJob.Army(2).Where(u => u != last)))
						PlayJob.Kill(u);
					PlayJob.Put(last, 26);
					PlayJob.On(10).HealthPoints = 1;
					break;
				case "VicDragoncide":
				case "VicRegicide":
					if (PlayJob.On(51) != null)
						PlayJob.Kill(PlayJob.On(51));
					int target = victory == "VicRegicide" ? Queen.ArchetypeID : Dragonknight.ArchetypeID;
					PlayJob.Put(PlayJob.Army(2).First(u => u.ArchetypeID == target), 18).HealthPoints = 1;
					blow = new[] { "GridBlock10", "TNActSword", "GridBlock18" };
					break;
				case "VicCaptureCastle":
					PlayJob.Kill(PlayJob.On(59));
					if (PlayJob.On(51) != null)
						PlayJob.Kill(PlayJob.On(51));
					PlayJob.Put(PlayJob.On(10), 51);
					blow = new[] { "GridBlock51", "GridBlock59" };
					break;
			}
			game.Play(blow);
			Assert.True(game.Shown("HUDGameOver"));
			Assert.Contains("GameOverWinner: " + winner, game.Screen());
			Assert.DoesNotContain("GameText:", game.Screen());
			if (winner == "You lost!")
				Assert.Equal(0, game.Units("r"));
			else
				Assert.Equal("Fr", game.Mark(victory == "VicCaptureCastle" ? 59 : 18));
			Assert.False(PlayerPrefs.HasKey("DragonknightGameData"));

			int score = game.Score();
			var console = Console.Out;
			var shown = new StringWriter();
			Console.SetOut(shown);
			try
			{
				game.Play("GOSubmitScore");
			}
			finally
			{
				Console.SetOut(console);
			}
			Assert.True(long.Parse(Regex.Match(shown.ToString(), "  " + board + ": (\\d+)").Groups[1].Value) >= score);

			game.Play("GOMainMenu");
			Assert.True(game.Shown("HUDMainMenu"));
			Assert.False(game.Shown("HUDGameOver"));
			Assert.False(game.Shown("BContinue"));
		}

		/// <summary>8. The game is saved after each turn; after a restart MMContinue brings back the same board
		/// (terrain, units, both armies' colours), score and turn, again and again, and play goes on.</summary>
		[Fact]
		public void ContinueRestoresTheSavedGame()
		{
			var game = BoardJob.Fresh().NewGame();
			string saved = PlayerPrefs.GetString("DragonknightGameData");
			game.Play("GridBlock10", "GridBlock18");
			Assert.NotEqual(saved, PlayerPrefs.GetString("DragonknightGameData"));
			string board = game.Board(), score = Regex.Match(game.Screen(), "UpScore: .*").Value;

			for (int run = 0; run < 4; run++)
			{
				game = BoardJob.Restart().Play("MMContinue");
				Assert.Equal(board, game.Board());
				Assert.Contains(score, game.Screen());
				Assert.Contains("GameText: Your turn", game.Screen());
			}
			saved = PlayerPrefs.GetString("DragonknightGameData");
			game.Play("GridBlock2", "GridBlock10");
			Assert.Contains("GameText: Your turn", game.Screen());
			Assert.NotEqual(saved, PlayerPrefs.GetString("DragonknightGameData"));
		}

		/// <summary>8. A stun lasts across a continue: the saved effect comes back with the unit.</summary>
		[Fact]
		public void ContinueKeepsTheStun()
		{
			PlayJob.Bashed();
			var game = BoardJob.Restart().Play("MMContinue", "GridBlock15");
			Assert.Contains("HTUName: Foot Soldier / STUNNED", game.Screen());
			Assert.Contains("HTUHP: HP: 1", game.Screen());
		}
	}
}
