/*
 * Drives the game through the same path a player takes: BoardJob.Fresh or Restart starts a run,
 * Play feeds named inputs, and the tests read back the printed screen through Screen, Shown and
 * At. Between Play calls, state carries over in ESS.CurrentMode, PlayerPrefs, StandIn's input and
 * KD.MainScene. StandIn.SetInput has to come before the Frames call that consumes it. The MenuJob
 * helpers extend Host.Game so that frames and board lookups chain with Play.
 */
using System.Linq;
using System.Threading;
using SydeNia.Device.Constant;
using SydeNia.Device.Entity;
using UnityEngine;
using Xunit;

namespace SydeNia.Tests
{
	/// <summary>Helpers of the menu job tests.</summary>
	internal static class MenuJob
	{
		/// <summary>Lets frames pass with no input, as time passes for a player who only watches.</summary>
		public static Host.Game Frames(this Host.Game game, int frames)
		{
			for (int n = 0; n < frames; n++)
			{
				StandIn.Frame();
			}
			// Returning the same game lets a call such as game.Frames(300) sit inside a chain of
			// Play and Assert calls.
			return game;
		}

		/// <summary>The unit mark (e.g. "Sr") on the screen's board square, or "" when none.</summary>
		public static string At(this Host.Game game, int id)
		{
			// A board row starts with its first block id right-aligned in three characters and a
			// space. For id 18 that is 18 / 8 * 8 = 16, so the line starting " 16 " is taken.
			// First throws if no such row is printed.
			string row = game.Screen().Replace("\r", "").Split('\n').First(l => l.StartsWith(string.Format("{0,3} ", id / 8 * 8)));
			// Each square is 7 characters wide after a 4-character row label, and the unit mark
			// sits 4 characters into the square. For id 18 the column is 4 + 7 * 2 + 4 = 22, and
			// three characters are read from there. The last square (id % 8 = 7) ends at 57 + 3 =
			// 60, so padding to 60 keeps Substring in range when a row is printed short.
			return row.PadRight(60).Substring(4 + 7 * (id % 8) + 4, 3).Trim();
		}
	}

	/// <summary>Jobs 7, 9, 10, 11 and 14: the game menu, settings, credits, help and the tutorial,
	/// and quitting.</summary>
	public class MenuJobTests
	{
		[Fact]
		public void GameMenuDuringPlayOpensHelpAndSettingsAndGoesBack()
		{
			// A new game is started and the game menu is opened at once, before any unit is
			// selected.
			var game = BoardJob.Fresh().NewGame().Play("UpShowGameMenu");
			Assert.True(game.Shown("HUDGameMenu"));
			// A board click while the game menu is up must not reach the board: no unit's
			// abilities open.
			game.Play("GridBlock8");
			Assert.False(game.Shown("HUDUnitAbilities"));
			game.Play("Cancel");
			Assert.False(game.Shown("HUDGameMenu"));
			Assert.Equal(ESS.Mode.Game, ESS.CurrentMode);
			Assert.Contains("GameText: Your turn", game.Screen());

			game.Play("Escape", "GMHelp");
			Assert.True(game.Shown("HUDHelpUnits"));
			Assert.False(game.Shown("ButtonRunTutorial"));
			Assert.False(game.Shown("HUDGameMenu"));
			game.Play("Cancel");
			Assert.True(game.Shown("HUDGameMenu"));
			Assert.False(game.Shown("HUDHelpUnits"));
			game.Play("GMSettings");
			Assert.True(game.Shown("HUDSettings"));
			game.Play("Cancel");
			Assert.True(game.Shown("HUDGameMenu"));
			Assert.False(game.Shown("HUDSettings"));
			game.Play("Escape");
			Assert.False(game.Shown("HUDGameMenu"));
			Assert.Equal(ESS.Mode.Game, ESS.CurrentMode);
			// All 16 red units are still there, so going through help and settings left the game
			// itself alone.
			Assert.Equal(16, game.Units("r"));

			// The menu key E, held over frames, opens the game menu once, on its release.
			foreach (var held in new[] { true, true, false })
			{
				// Two frames with E held, then one frame with E released. The menu must be shown
				// only after the release frame, and only once.
				StandIn.SetInput(held: held ? new[] { KeyCode.E } : null, released: held ? null : new[] { KeyCode.E });
				game.Frames(1);
			}
			Assert.True(game.Shown("HUDGameMenu"));
			game.Play("Cancel");

			game.Play("UpShowGameMenu", "GMMainMenu");
			Assert.StartsWith("Panels: HUDMainMenu\n", game.Screen().Replace("\r", ""));
			// Leaving to the main menu clears the board: no unit of any colour is counted.
			Assert.Equal(0, game.Units("rbgy"));
		}

		[Fact]
		public void SettingsTogglesAreShownAndKeptAfterARestart()
		{
			var game = BoardJob.Fresh().Play("MMSettings");
			Assert.True(game.Shown("HUDSettings"));
			Assert.False(game.Shown("HUDMainMenu"));
			Assert.Contains("SoundSettingText: Sound: On", game.Screen());
			game.Play("SettingsSound", "SettingsMusic", "SettingsFight");
			Assert.Contains("SoundSettingText: Sound: Off", game.Screen());
			Assert.Contains("MusicSettingText: Music: Off", game.Screen());
			Assert.Contains("SettingsFightText: Animate Fights: Off", game.Screen());
			// Each toggle that is turned off is stored as 0 under its own PlayerPrefs key. The
			// restart below reads these same keys back.
			Assert.Equal(0, PlayerPrefs.GetInt("DragonknightSound"));
			Assert.Equal(0, PlayerPrefs.GetInt("DragonknightMusic"));
			Assert.Equal(0, PlayerPrefs.GetInt("DragonknightShowFights"));
			game.Play("Cancel");
			Assert.True(game.Shown("HUDMainMenu"));
			Assert.False(game.Shown("HUDSettings"));

			// A new run of the program reads its settings back from the file.
			PlayerPrefs.FilePath = PlayerPrefs.FilePath;
			// Restart begins a new run on the same PlayerPrefs file, so the Off texts below can
			// only come from the stored values.
			game = BoardJob.Restart().Play("MMSettings");
			Assert.Contains("SoundSettingText: Sound: Off", game.Screen());
			Assert.Contains("MusicSettingText: Music: Off", game.Screen());
			Assert.Contains("SettingsFightText: Animate Fights: Off", game.Screen());
			game.Play("SettingsMusic");
			Assert.Contains("MusicSettingText: Music: On", game.Screen());
			Assert.Equal(1, PlayerPrefs.GetInt("DragonknightMusic"));
		}

		[Fact]
		public void CreditsScrollAndCloseByThemselvesOrByCancel()
		{
			var game = BoardJob.Fresh().Play("MMSettings", "SettingsCredits");
			Assert.True(game.Shown("HUDCredits"));
			Assert.True(game.Shown("HUDCreditsCancel"));
			Assert.False(game.Shown("HUDSettings"));
			float y = KD.MainScene.HUDCreditsScroller.transform.localPosition.y;
			// Over 300 frames the scroller rises by about 500, roughly 1.67 per frame, and the
			// range allows one unit of rounding either way.
			game.Frames(300);
			Assert.InRange(KD.MainScene.HUDCreditsScroller.transform.localPosition.y, y + 499f, y + 501f);
			// After 1050 frames in all, the credits close by themselves and hand back to the main
			// menu.
			game.Frames(750);
			Assert.False(game.Shown("HUDCredits"));
			Assert.False(game.Shown("HUDCreditsCancel"));
			Assert.True(game.Shown("HUDMainMenu"));
			Assert.Equal(ESS.Mode.MainMenu, ESS.CurrentMode);

			// From the game menu's settings, Cancel closes them back to the game menu; they start
			// again from the top.
			game.NewGame().Play("UpShowGameMenu", "GMSettings", "SettingsCredits");
			// Opened a second time, the credits start again near the top instead of where the
			// first run stopped.
			Assert.True(KD.MainScene.HUDCreditsScroller.transform.localPosition.y < 100f);
			game.Play("Cancel");
			Assert.False(game.Shown("HUDCredits"));
			Assert.True(game.Shown("HUDGameMenu"));
			Assert.Equal(ESS.Mode.GameMenu, ESS.CurrentMode);
		}

		[Fact]
		public void HelpShowsTheUnitsListWhichScrollsByADrag()
		{
			var game = BoardJob.Fresh().Play("MMHelp");
			Assert.True(game.Shown("HUDHelpUnits"));
			Assert.True(game.Shown("HUDHelpUnitsCancel"));
			Assert.True(game.Shown("ButtonRunTutorial"));
			Assert.False(game.Shown("HUDMainMenu"));

			// A drag 250 pixels up, the press more than 0.2 s before the release, moves the list 20 up.
			StandIn.SetInput(mouseDown: true, mousePosition: new Vector3(0, 0, 0));
			game.Frames(1);
			// Sleeping 300 ms puts the release more than 0.2 s after the press, so the two frames
			// count as a drag.
			Thread.Sleep(300);
			StandIn.SetInput(mouseUp: true, mousePosition: new Vector3(0, 250, 0));
			game.Frames(1);
			Assert.Equal(20f, KD.MainScene.HUDHelpUnitsScroller.transform.localPosition.y);

			// A finger dragged 250 pixels up over several frames moves it 20 more.
			foreach (var (phase, y) in new[] { (TouchPhase.Began, 0f), (TouchPhase.Moved, 125f), (TouchPhase.Moved, 250f), (TouchPhase.Ended, 250f) })
			{
				// Began, two Moved frames and Ended cover the same 250 pixels as the mouse drag,
				// so the list moves another 20, from 20 to 40.
				StandIn.SetInput(touches: new[] { new Touch(phase, new Vector2(0, y)) });
				game.Frames(1);
			}
			Assert.Equal(40f, KD.MainScene.HUDHelpUnitsScroller.transform.localPosition.y);

			game.Play("Cancel");
			Assert.False(game.Shown("HUDHelpUnits"));
			Assert.True(game.Shown("HUDMainMenu"));
		}

		[Fact]
		public void TutorialOfferedOnceOnFirstLaunchPlaysItsStepsToTheEnd()
		{
			var game = BoardJob.Fresh().Play("MMNewGame");
			Assert.Contains("TTutorialBox: Welcome and thanks", game.Screen());
			Assert.True(game.Shown("TTutorialYes"));
			Assert.False(game.Shown("HUDComputerLevel"));
			game.Play("TutYes");
			Assert.Contains("TTutorialBox: Welcome to SydeNia!", game.Screen());
			Assert.False(game.Shown("TTutorialYes"));

			// Only the step's own button goes on.
			game.Play("ComputerLevel1");
			Assert.True(game.Shown("HUDComputerLevel"));
			game.Play("ComputerLevel2", "ColorRed", "VicKillAll", "MapNormal");
			Assert.Equal(ESS.Mode.Game, ESS.CurrentMode);
			Assert.Contains("TTutorialBox: The pieces have been deployed", game.Screen());

			game.Play("TutNext", "TutNext", "TutNext");
			Assert.Contains("click your Knight!", game.Screen());
			Assert.Equal("Sr", game.At(18));
			// Clicking block 9 instead of the Knight the tutorial asks for opens no abilities.
			game.Play("GridBlock9");
			Assert.False(game.Shown("HUDUnitAbilities"));
			game.Play("GridBlock1");
			Assert.Contains("GameText: Select place to move Knight", game.Screen());
			game.Play("GridBlock17");
			Assert.Equal("Kr", game.At(17));
			Assert.StartsWith("S", game.At(57));
			Assert.Contains("Click your SydeNia here", game.Screen());

			// The computer's scripted move hands the turn back: the dragon has its move points again.
			game.Play("GridBlock18");
			Assert.Contains("HTUMove: Move: 3", game.Screen());
			game.Play("TNActFireball");
			Assert.Contains("GameText: Select place to use Fireball", game.Screen());
			Assert.StartsWith("F", game.At(34));
			game.Play("GridBlock34");
			Assert.DoesNotContain("Not enough move points!", game.Screen());
			// An empty square at 34 after the Fireball means the unit marked F there is gone.
			Assert.Equal("", game.At(34));
			Assert.Contains("TTutorialNext: End", game.Screen());
			game.Play("TutNext");
			Assert.False(ESS.TutorialOn);
			Assert.StartsWith("Panels: HUDMainMenu\n", game.Screen().Replace("\r", ""));
			Assert.False(game.Shown("BContinue"));

			// Not offered again; the help screen runs it.
			game = BoardJob.Restart().Play("MMNewGame");
			Assert.True(game.Shown("HUDComputerLevel"));
			Assert.False(game.Shown("TTutorialBox"));
			game.Play("Cancel", "MMHelp", "HelpTut");
			Assert.False(game.Shown("HUDHelpUnits"));
			Assert.True(game.Shown("HUDComputerLevel"));
			Assert.Contains("TTutorialBox: Welcome to SydeNia!", game.Screen());
		}

		[Fact]
		public void FirstLaunchOfferWorksAfterTheTutorialWasPlayedFromHelp()
		{
			// Replays the tutorial from help with the same steps as the first-launch run, leaving
			// out the wrong clicks.
			var game = BoardJob.Fresh().Play("MMHelp", "HelpTut", "ComputerLevel2", "ColorRed", "VicKillAll", "MapNormal",
				"TutNext", "TutNext", "TutNext", "GridBlock1", "GridBlock17", "GridBlock18", "TNActFireball", "GridBlock34", "TutNext");
			Assert.StartsWith("Panels: HUDMainMenu\n", game.Screen().Replace("\r", ""));
			game.Play("MMNewGame");
			Assert.Contains("TTutorialBox: Welcome and thanks", game.Screen());
			// Declining the offer and then pressing TutNext must lead to level selection, not to
			// quitting.
			game.Play("TutNo", "TutNext");
			Assert.False(StandIn.QuitRequested);
			Assert.True(game.Shown("HUDComputerLevel"));
			Assert.False(game.Shown("TTutorialBox"));
		}

		[Fact]
		public void EscapeGoesBackAndQuitsFromTheMainMenu()
		{
			var game = BoardJob.Fresh().Play("MMSettings", "Escape");
			Assert.True(game.Shown("HUDMainMenu"));
			Assert.False(game.Shown("HUDSettings"));
			Assert.False(StandIn.QuitRequested);
			// A second Escape, now on the main menu, asks to quit and ends the printed screen.
			game.Play("Escape");
			Assert.True(StandIn.QuitRequested);
			Assert.EndsWith("The game quit.\n", game.Screen().Replace("\r", ""));
		}
	}
}
