/*
 * Drives the pre-game terrain placement panel. SetupTerrainSelector fills the HUD slots (slot 1
 * volcano, slots 2 and 3 mountain), Clicked turns a slot button name into a pending
 * SettingTerrainType, and SelectSquareForTerrain checks the chosen map block before handing it to
 * PlaceTerrainPerm. VisibleTerrains, ChoosenTNNumber and SettingTerrainType are shared state: a
 * slot must be clicked before a square is chosen, and each placement empties its slot and clears
 * the pending choice. Placement counts decide when the panel closes, and ResetGame clears them,
 * together with the slots, for a new game.
 */
using System;
using System.Collections.Generic;
using BriveVia.Engine.Constant;
using SydeNia.Engine.Constant;
using BriveVia.Engine.Entity;
using SydeNia.Engine.Entity;
using SydeNia.Device.Constant;
using BriveVia.Engine.Data;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

namespace SydeNia.Device.Scene
{
	public class TerrainSceneController : MonoBehaviour
	{
		/// <summary>
		/// Slot number of the last clicked slot that still held terrain; -1 means no slot is
		/// pending.
		/// </summary>
		public int ChoosenTNNumber = -1;

		/// <summary>
		/// Counts of terrain placed by the user; outside the tutorial PlaceTerrainPerm reports
		/// completion only after one volcano and two mountains.
		/// </summary>
		private int UserVolcanoCount = 0;
		private int UserMountainCount = 0;

		public Canvas HUDTerrainSelect;
		public Text TerrainText;

		public Sprite TextureVolcano;
		public Sprite TextureMountain;
		public Sprite TextureBlank;

		public Sprite TextureGrass;
		public Sprite TextureHill;
		public Sprite TextureForest;
		public Sprite TextureWater;
		
		public Image TSTerr1;
		public Image TSTerr2;
		public Image TSTerr3;
		public Image TSTerr4;
		public Image TSTerr5;
		public Image TSTerr6;
		public Image TSTerr7;
		public Image TSTerr8;

		public HUDButtonClickedEvent HUDTerr1;
		public HUDButtonClickedEvent HUDTerr2;
		public HUDButtonClickedEvent HUDTerr3;
		public HUDButtonClickedEvent HUDTerr4;
		public HUDButtonClickedEvent HUDTerr5;
		public HUDButtonClickedEvent HUDTerr6;
		public HUDButtonClickedEvent HUDTerr7;
		public HUDButtonClickedEvent HUDTerr8;

		public TerrainType SettingTerrainType;
		
		/// <summary>
		/// Maps each slot number to the terrain it still offers; a slot leaves the map once its
		/// terrain is placed, so clicking it again selects nothing.
		/// </summary>
		Dictionary<int, TerrainType> VisibleTerrains = new Dictionary<int, TerrainType>();
		/// <summary>
		/// Button highlighted by the previous click, reset to its normal colour before the next one
		/// is highlighted.
		/// </summary>
		HUDButtonClickedEvent PrevTN;

		static Dictionary<String, int> kb = null;

		/// <summary>
		/// Commits the pending terrain to block b and empties its slot. It returns true only when
		/// placement is finished, and then hides the panel. For example, after slot 1 (volcano) and
		/// slot 2 (mountain) the counts are 1 and 1, so it returns false; after slot 3 they are 1
		/// and 2, so it returns true. In the tutorial every call that gets past the first checks
		/// returns true.
		/// </summary>
		public Boolean PlaceTerrainPerm(Block b)
		{
			TerrainText.text = string.Empty;
			if (!Entity.ESS.TutorialOn){
				if (b.Terrain == TerrainTypes.Volcano)
				{
					TerrainText.text = string.Format("{0} already placed at that spot!", TerrainTypes.Volcano.Name);
					return false;
				}
				if (b.Terrain == TerrainTypes.Mountain)
				{
					TerrainText.text = string.Format("{0} already placed at that spot!", TerrainTypes.Mountain.Name);
					return false;
				}
			}

			// Drops the temporary preview set by SelectSquareForTerrain before the permanent
			// terrain is written.
			KD.MapDisplayControl.DestroyTemp();
			KD.MapDisplayControl.SetTerrainType(b, SettingTerrainType);

			TerrainType tt;
			if (VisibleTerrains.TryGetValue(ChoosenTNNumber, out tt))
			{
				VisibleTerrains.Remove(ChoosenTNNumber);
			}

			switch (ChoosenTNNumber)
			{
				case 1:
					SetTexture(TSTerr1, null);
					break;
				case 2:
					SetTexture(TSTerr2, null);
					break;
				case 3:
					SetTexture(TSTerr3, null);
					break;
				case 4:
					SetTexture(TSTerr4, null);
					break;
				case 5:
					SetTexture(TSTerr5, null);
					break;
				case 6:
					SetTexture(TSTerr6, null);
					break;
				case 7:
					SetTexture(TSTerr7, null);
					break;
				case 8:
					SetTexture(TSTerr8, null);
					break;
			}
			
			// Clearing the slot number here, and SettingTerrainType below, means the next
			// placement needs a fresh click on a slot.
			ChoosenTNNumber = -1;

			if (SettingTerrainType == TerrainTypes.Volcano)
			{
				UserVolcanoCount++;
			}
			else if (SettingTerrainType == TerrainTypes.Mountain)
			{
				UserMountainCount++;
			}

			TerrainText.text = "Select terrain to place.";
			SettingTerrainType = null;

			if (!Entity.ESS.TutorialOn){
				if (UserVolcanoCount <= 0)
				{
					return false;
				}
				if (UserMountainCount <= 1)
				{
					return false;
				}
			}

			HUDTerrainSelect.gameObject.SetActive(false);
			return true;
		}

		/// <summary>
		/// Validates block b for the pending terrain and then places it. Bridge, water, mountain
		/// and volcano blocks are refused. So is a block that is not a starting point, or whose ID
		/// is not in the human player's starting block list. Each refusal appends its reason under
		/// the place prompt and returns false. With no terrain pending it skips the checks, clears
		/// the text and returns false.
		/// </summary>
		public Boolean SelectSquareForTerrain(Block b)
		{
			if (SettingTerrainType != null)
			{
				TerrainText.text = String.Format("{0} {1}", CKE.ConstantStrings.Place, this.SettingTerrainType.Name);

				if (b.Terrain.TerrainTypeID == TerrainTypes.Bridge.TerrainTypeID)
				{
					TerrainText.text += "\n" + CKE.ConstantStrings.YouCannotPlaceThatOverABridge;
					return false;
				}
				if (b.Terrain.TerrainTypeID == TerrainTypes.Water.TerrainTypeID)
				{
					TerrainText.text += "\n" + CKE.ConstantStrings.YouCannotPlaceThatOverWater;
					return false;
				}
				if (b.Terrain.TerrainTypeID == TerrainTypes.Mountain.TerrainTypeID)
				{
					TerrainText.text += "\n" + CKE.ConstantStrings.YouCannotPlaceThatThereAlreadyPlaced;
					return false;
				}
				if (b.Terrain.TerrainTypeID == TerrainTypes.Volcano.TerrainTypeID)
				{
					TerrainText.text += "\n" + CKE.ConstantStrings.YouCannotPlaceThatThereAlreadyPlaced;
					return false;
				}

				if (!b.StartingPoint)
				{
					TerrainText.text += "\n" + CKE.ConstantStrings.YouCanOnlyPlaceInHighlightedArea;
					return false;
				}
	
				int[] arr;
				// A player with no starting block list can't place anywhere.
				if (KD.GameControl.Cached.Map.StartingBlockIDsAll.TryGetValue(KD.GameControl.PlayingAsHuman.PlayerID, out arr))
				{
					Boolean found = false;
					foreach (int id in arr)
					{
						if (id == b.BlockID)
						{
							found = true;
							break;
						}
					}
					if (!found)
					{
						TerrainText.text += "\n" + CKE.ConstantStrings.YouCanOnlyPlaceInHighlightedArea;
						return false;
					}
				}
				else
				{
					TerrainText.text += "\n" + CKE.ConstantStrings.YouCanOnlyPlaceInHighlightedArea;
					return false;
				}
			}

			TerrainText.text = string.Empty;
			if (this.SettingTerrainType == null)
			{
				return false;
			}

			// Shows a temporary preview first; PlaceTerrainPerm removes it and writes the
			// permanent terrain.
			KD.MapDisplayControl.SetTempTerrainType(b, this.SettingTerrainType);
			return this.PlaceTerrainPerm(b);
		}

		/// <summary>
		/// Opens the panel in terrain placement mode and offers a fresh set of slots, discarding
		/// any left from before.
		/// </summary>
		public void SetupTerrainSelector()
		{
			TerrainText.text = "Select terrain to place.";
			Entity.ESS.CurrentMode = Entity.ESS.Mode.TerrainPlacement;		
			HUDTerrainSelect.gameObject.SetActive(true);

			VisibleTerrains = new Dictionary<int, TerrainType>();

			VisibleTerrains.Add(1, TerrainTypes.Volcano);
			VisibleTerrains.Add(2, TerrainTypes.Mountain);
			VisibleTerrains.Add(3, TerrainTypes.Mountain);

			SetTexture(TSTerr1, TerrainTypes.Volcano);
			SetTexture(TSTerr2, TerrainTypes.Mountain);
			SetTexture(TSTerr3, TerrainTypes.Mountain);

		}

		/// <summary>
		/// Shows the sprite for tt in pic. Null gives the blank sprite, and a type with no matching
		/// case leaves the current sprite unchanged.
		/// </summary>
		void SetTexture(Image pic, TerrainType tt)
		{
			if (tt == null)
			{
				pic.sprite = TextureBlank;
			}
			else if (tt.TerrainTypeID == TerrainTypes.Volcano.TerrainTypeID)
			{
				pic.sprite = TextureVolcano;
			}
			else if (tt.TerrainTypeID == TerrainTypes.Mountain.TerrainTypeID)
			{
				pic.sprite = TextureMountain;
			}
			else if (tt.TerrainTypeID == TerrainTypes.Forest.TerrainTypeID)
			{
				pic.sprite = TextureForest;
			}
			else if (tt.TerrainTypeID == TerrainTypes.Grass.TerrainTypeID)
			{
				pic.sprite = TextureGrass;
			}
			else if (tt.TerrainTypeID == TerrainTypes.Hill.TerrainTypeID)
			{
				pic.sprite = TextureHill;
			}
		}

		/// <summary>
		/// Handles a slot button by its name; for example, "TSTerr2" gives slot 2. The button turns
		/// green even if its slot is empty. An empty slot, or an unknown name (slot id 0, which no
		/// slot uses), leaves the pending terrain as it was.
		/// </summary>
		public void Clicked(string click)
		{
			if (PrevTN != null)
			{
				PrevTN.ResetBack();
			}

			int id = 0;
			switch (click)
			{
				case "TSTerr1":
					id = 1;
					PrevTN = HUDTerr1; HUDTerr1.BackColor(HUDButtonClickedEvent.Green);  //tell button to change color
					break;
				case "TSTerr2":
					id = 2; 
					PrevTN = HUDTerr2; HUDTerr2.BackColor(HUDButtonClickedEvent.Green);
					break;
				case "TSTerr3":
					id = 3; 
					PrevTN = HUDTerr3; HUDTerr3.BackColor(HUDButtonClickedEvent.Green);
					break;
				case "TSTerr4": 
					id = 4;
					PrevTN = HUDTerr4; HUDTerr4.BackColor(HUDButtonClickedEvent.Green);
					break;
				case "TSTerr5":
					id = 5;
					PrevTN = HUDTerr5; HUDTerr5.BackColor(HUDButtonClickedEvent.Green);
					break;
				case "TSTerr6": 
					id = 6;
					PrevTN = HUDTerr6; HUDTerr6.BackColor(HUDButtonClickedEvent.Green);
					break;
				case "TSTerr7": 
					id = 7;
					PrevTN = HUDTerr7; HUDTerr7.BackColor(HUDButtonClickedEvent.Green);
					break;
				case "TSTerr8": 
					id = 8;
					PrevTN = HUDTerr8; HUDTerr8.BackColor(HUDButtonClickedEvent.Green);
					break;
			}

			TerrainType tt;
			if (!VisibleTerrains.TryGetValue(id, out tt))
			{
				return;
			}

			ChoosenTNNumber = id;
			TerrainText.text = String.Format("Place {0}", tt.Name);
			this.SettingTerrainType = tt;
		}

		/// <summary>
		/// Clears the counts, the slots and the pending choice. The HUD images and the panel stay
		/// as they are until SetupTerrainSelector runs.
		/// </summary>
		public void ResetGame()
		{
			UserVolcanoCount = 0;
			UserMountainCount = 0;

			VisibleTerrains = new Dictionary<int, TerrainType>();
			SettingTerrainType = null;
			ChoosenTNNumber = -1;
		}
	}
}
