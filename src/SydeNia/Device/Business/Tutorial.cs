/*
 * Drives a fixed-step tutorial overlay on top of the main scene. Ask offers it once, on first
 * launch. Run, reached through Yes or the Help screen, sets Step to 0 and calls Next, which moves
 * to step 1. Each Next increments Step, looks up that step's data, and places the highlight
 * circle, grid highlight, text box and Next button. Steps 8 and 13 also change the board. Clicked
 * takes button names or board blocks, advances on a match, and returns true when it has used the
 * click. Passing step 13 calls End.
 */
using System.Collections.Generic;
using BriveVia.Engine.Constant;
using BriveVia.Engine.Entity;
using SydeNia.Device.Constant;
using SydeNia.Device.Entity;
using UnityEngine;
using BriveVia.Device.Scene;

namespace SydeNia.Device.Business
{
	public class Tutorial : MonoBehaviour
	{
		public int Step = 0;
		public GameObject TutorialCircleGrid;
		public GameObject TuTGo;
		public UnityEngine.UI.Image BTutorialBox;
		public UnityEngine.UI.Image BTutorialCircle;
		public UnityEngine.UI.Image BTutorialNext;
		public UnityEngine.UI.Image BTutorialYes;
		public UnityEngine.UI.Image BTutorialNo;
		public UnityEngine.UI.Text TTutorialBox;
		public UnityEngine.UI.Text TTutorialNext;
		public UnityEngine.UI.Text TTutorialYes;
		public UnityEngine.UI.Text TTutorialNo;

		/// <summary>
		/// True from Ask until Run. While it is set, the Next button closes the prompt through No2
		/// instead of advancing the steps.
		/// </summary>
		bool AskingToRun = false;

		public void Reset()
		{
			Lo.g("Tut Step", Step,"Reset");
			BTutorialCircle.gameObject.SetActive(false);
			Yes(false);
			No(false);
			Box(false);
			ShowNext(false);
		}
		void Yes(bool show)
		{
			BTutorialYes.gameObject.SetActive(show);
			TTutorialYes.gameObject.SetActive(show);
		}
		void No(bool show)
		{
			BTutorialNo.gameObject.SetActive(show);
			TTutorialNo.gameObject.SetActive(show);
		}
		void ShowNext(bool show)
		{
			BTutorialNext.gameObject.SetActive(show);
			TTutorialNext.gameObject.SetActive(show);
		}
		void Box(bool show)
		{
			BTutorialBox.gameObject.SetActive(show);
			TTutorialBox.gameObject.SetActive(show);
		}

		public void Ask()
		{
			Lo.g("Tut Step", Step,"Ask");
			if(!Settings.FirstTime) return;
		
			ESS.TutorialOn = true;
			ESS.TutorialTurnsTaken = 0;
			Step = 0;

			TTutorialBox.text = "Welcome and thanks for downloading!!!\n\nWould you like to run the Tutuorial?";
			BTutorialBox.transform.localPosition = new Vector3(0,0,0);
			Box(true);
			Yes(true);
			No(true);
			ShowNext(false);
			// The computer-level panel is hidden while the prompt is up. Yes and No2 show it
			// again.
			KD.MainScene.HUDShow(ESS.HUD.ComputerLevel, false);
			AskingToRun = true;
			
			Settings.SetFirstTime(false);
		}

		public void Yes()
		{
			Lo.g("Tut Step", Step,"Yes");
			KD.MainScene.HUDShow(ESS.HUD.ComputerLevel, true);
			KD.Tutorial.Run();
		}

		public void No()
		{
			Lo.g("Tut Step", Step,"No");
			// No shows the Next button. Because AskingToRun is still true, clicking it leads to
			// No2, which hides the box.
			TTutorialBox.text = "You can always run the Tutorial by accessing the Help screen from the Main Menu.\n\nGood luck!!!";
			ShowNext(true);
			Yes(false);
			No(false);
		}

		public void No2()
		{
			Lo.g("Tut Step", Step,"No2");
			Box(false);
			ESS.TutorialOn = false;
			KD.MainScene.HUDShow(ESS.HUD.ComputerLevel, true);
		}

		public void Run()
		{
			AskingToRun = false;

			Lo.g("Tut Step", Step,"Run");
			KD.MainScene.HUDShow(ESS.HUD.Help, false);
			KD.MainScene.HUDShow(ESS.HUD.MainMenu, false);
			KD.MainScene.HUDShow(ESS.HUD.ComputerLevel, true);
			KD.MainScene.HUDShow(ESS.HUD.Tutorial, true);
			KD.WWW.CancelAll();
			ESS.CurrentMode = ESS.Mode.ComputerLevel;
			ShowNext(true);
			Box(true);
			Yes(false);
			No(false);
			TTutorialNext.text = "Next";
			ESS.TutorialOn = true;
			ESS.TutorialTurnsTaken = 0;

			// Setting Step to 0 and then calling Next makes step 1 the first one shown. Step 0's
			// data is read only by Clicked while the prompt is up.
			Step = 0;
			Next();
		}
		public bool Clicked(ref string click)
		{
			Lo.g("Tut Step", Step,"Clicked", click,"AskingToRun",AskingToRun);
			Entity.TutorialStep step = Data.TutorialSteps.TutorialStepsByStep[Step];

			switch(click)
			{
			// The Next click is refused, returning false, when the current step hides the button.
			// During the prompt Step is 0, so step 0's ShowNext must be true for the click to
			// reach No2.
			case "TutNext": if(!step.ShowNext) return false; 
				if(AskingToRun) { No2(); } else Next(); return true;
			case "TutYes":  Yes(); return true;
			case "TutNo":   No(); return true;
			// Any other button name advances only when it equals the step's TargetButton.
			// Otherwise the method returns false so the caller can handle the click.
			default: if(step.TargetButton != null && step.TargetButton == click) { Next(); return true; } break;
			}

			return false;
		}
		public bool Clicked(Block b)
		{
			Lo.g("Tut Step", Step,"Clicked", b);
			Entity.TutorialStep step = Data.TutorialSteps.TutorialStepsByStep[Step];
			// A board click advances only on the step's target block. Other blocks are returned as
			// unused.
			if(step.TargetBlockID == b.BlockID) { Next(); return true; }

			return false;
		}

		void Next()
		{
			Step++;
			// Steps run from 1 to 13. Clicking End on step 13 makes Step 14, which ends the
			// tutorial without a lookup.
			if(Step >= 14) { End(); return; }

			Entity.TutorialStep step = Data.TutorialSteps.TutorialStepsByStep[Step];

			Lo.g("Tutorial.Next", "Step=",Step,"step=",step);

			if(step.CircleLoc.HasValue)
			{
				// A step with no CircleLoc leaves the circle's position and scale as the previous
				// step set them.
				BTutorialCircle.transform.localPosition = step.CircleLoc.Value;
				if(step.CircleSize.HasValue) BTutorialCircle.transform.localScale = step.CircleSize.Value;
			}

			if(step.GridCircleLoc.HasValue)
			{
				TutorialCircleGrid.SetActive(true);
				TutorialCircleGrid.transform.localPosition = step.GridCircleLoc.Value;
			}
			else
			{
				TutorialCircleGrid.SetActive(false);
			}

			// Circle visibility is set on every step, separately from its position.
			BTutorialCircle.gameObject.SetActive(step.ShowCanvasCircle);

			// The grid scale is applied even when the grid was just hidden.
			if(step.GridCircleSize.HasValue) TutorialCircleGrid.transform.localScale = step.GridCircleSize.Value;

			TTutorialBox.text = step.Text;
			BTutorialBox.transform.localPosition = step.TextBoxLoc;
			ShowNext(step.ShowNext);

			switch(Step)
			{
			case 8:
				// Before any units move, block IDs 0 through 62 are set to grass, in both the
				// Terrain object and the TerrainTypeID.
				for(int i = 0;i < 63; i++)
				{
					KD.GameControl.Cached.Map.BlocksByBlockID[i].Terrain = Engine.Entity.TerrainTypes.Grass;
					KD.GameControl.Cached.Map.BlocksByBlockID[i].TerrainTypeID = Engine.Entity.TerrainTypes.Grass.TerrainTypeID;
				}
				// Human units 9, 8 and 0 go to blocks 19, 16 and 18. Opponent units 25, 18 and 20
				// go to blocks 34, 42 and 33.
				MoveUnit(9,19,true);
				MoveUnit(8,16,true);
				MoveUnit(0,18,true);
				MoveUnit(25,34,false);
				MoveUnit(18,42,false);
				MoveUnit(20,33,false);
				break;
			case 13:
				TTutorialNext.text = "End";
				Unit u0 = KD.GameControl.GetUnit(0);
				Block b34 = KD.GameControl.Cached.Map.BlocksByBlockID[34];
				List<WESS.OtherUnitsAffected> oua = new List<WESS.OtherUnitsAffected> { new WESS.OtherUnitsAffected() { AttackedBy = Engine.Entity.Attacks.DragonFireball } };
				int? timeGetHitShouldActivate;
				// Unit 0, placed on block 18 at step 8, fires a dragon fireball at block 34, where
				// opponent unit 25 was placed. The returned timing is passed to the hit animation
				// below.
				KD.UnitAnimation.AnimeStart_Attack(0,u0,Engine.Entity.Attacks.DragonFireball.AttackID, b34.ToVector3, false, KD.GameControl.PlayingAsHuman.PlayerID, KD.GameControl.Cached, out timeGetHitShouldActivate);
				KD.UnitAnimation.AnimateOthersAttacked(u0, b34, oua, timeGetHitShouldActivate, Engine.Entity.Attacks.DragonFireball, 5f, 100f, KD.GameControl.PlayingAsHuman.PlayerID, KD.GameControl.PlayingAsOpponent.PlayerID, KD.GameControl.Cached);
				break;
			}
		}

		public void MoveUnit(int unitID, int blockID, bool human)
		{
			WESS.AttackAftermath? aa;
			Unit u = KD.GameControl.GetUnit(unitID);
			Block b = KD.GameControl.Cached.Map.BlocksByBlockID[blockID];
			// The move is applied to the game state before it is animated. Because b is passed by
			// ref, the animation targets whatever block the move leaves in b.
			var success = KD.GameControl.MoveUnitToPosition(u, ref b, out aa);
			int playerID;
			if(human) { playerID = KD.GameControl.PlayingAsHuman.PlayerID; } else { playerID = KD.GameControl.PlayingAsOpponent.PlayerID; }
			KD.UnitAnimation.MoveUnitToPoint(u, b, playerID, KD.GameControl.Cached);
		}

		void End()
		{
			Lo.g("Tut Step", Step,"End");
			ESS.TutorialOn = false;
			// Clearing TutorialOn and resetting the main scene returns play to its normal state.
			KD.MainScene.Reset();
		}
	}
}
