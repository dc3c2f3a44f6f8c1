/*
 * Runs the unit placement phase from a HUD of unit selector images. UnitSelectorClicked maps a
 * button name to an archetype, highlights that button and moves into Chosen mode. After that,
 * SelectSquareForUnit sends a clicked block to PlaceUnitStart, which checks the spot and then lets
 * PlaceUnitPerm create the unit through KD.GameControl and draw it facing N or S. DeployFormation1
 * places both players' preset formations, and TutorialUnitPlacement places one unit directly; both
 * skip the selector. Selection state is shared across these calls through CurrentSelectedAnimal,
 * SettingArchetype, CurrentSelectedTN and CurrentUnitPlacingMode, and Reset clears part of it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BriveVia.Engine.Entity;
using SydeNia.Device.Constant;
using SydeNia.Device.Entity;
using static SydeNia.Engine.Business.DefinedForms;
using SydeNia.Engine.Entity;
using UnityEngine;
using UnityEngine.UI;

namespace SydeNia.Device.Scene.Units
{
    public class Placement : MonoBehaviour
    {
        public Text UnitText;

        /// <summary>
        /// The HUD button currently tinted green; its colour is reset when a different button is
        /// chosen.
        /// </summary>
        HUDButtonClickedEvent PrevHUD = null;
        public Image CurrentSelectedTN;
        /// <summary>
        /// The archetype picked in the selector; null means nothing is chosen, and PlaceUnitStart
        /// then refuses every block.
        /// </summary>
        Archetype CurrentSelectedAnimal = null;

        private enum UnitPlacingMode
        {
            Nothing = 0,
            Chosen = 1
        }

        public Canvas HUDUnitSelect;
        public GameObject AutoDeployButton;
        public Image USDragon;
        public Image USEagle;
        public Image USLion;
        public Image USUnicorn;
        public Image USWyvren;
        public Image USWulver;
        public Image USBear;
        public Image USElephant;

        public HUDButtonClickedEvent HUDDragon;
        public HUDButtonClickedEvent HUDEagle;
        public HUDButtonClickedEvent HUDLion;
        public HUDButtonClickedEvent HUDUnicorn;
        public HUDButtonClickedEvent HUDWyvren;
        public HUDButtonClickedEvent HUDWulver;
        public HUDButtonClickedEvent HUDBear;
        public HUDButtonClickedEvent HUDElephant;

        /// <summary>
        /// Block clicks are only acted on in Chosen mode, which UnitSelectorClicked sets and
        /// PlaceUnitStart and Reset clear.
        /// </summary>
        UnitPlacingMode CurrentUnitPlacingMode = UnitPlacingMode.Nothing;

        /// <summary>
        /// The archetype that PlaceUnitPerm actually creates and the owner it gives it; these are
        /// set both by the selector and by TutorialUnitPlacement.
        /// </summary>
        public Archetype SettingArchetype { get; set; }
        public Player SettingForPlayer { get; set; }

        /// <summary>
        /// Returns true only when a placement finishes the player's eighth unit; it returns false
        /// for every rejected click and when nothing is selected.
        /// </summary>
        public bool SelectSquareForUnit(Block p)
        {
            switch (this.CurrentUnitPlacingMode)
            {
                case UnitPlacingMode.Nothing:
                default:
                    return false;

                case UnitPlacingMode.Chosen:
                    return this.PlaceUnitStart(p);
            }
        }

        /// <summary>
        /// Shows the auto-deploy button, the selector canvas and all eight selector images.
        /// </summary>
        public void SetupUnitSelector()
        {
            Lo.g("SetupUnitSelector");

            this.AutoDeployButton.SetActive(true);

            this.HUDUnitSelect.gameObject.SetActive(true);

            this.USDragon.gameObject.SetActive(true);
            this.USEagle.gameObject.SetActive(true);
            this.USLion.gameObject.SetActive(true);
            this.USUnicorn.gameObject.SetActive(true);
            this.USWyvren.gameObject.SetActive(true);
            this.USBear.gameObject.SetActive(true);
            this.USElephant.gameObject.SetActive(true);
            this.USWulver.gameObject.SetActive(true);
            this.UnitText.text = "Select unit to place.";
        }

        /// <summary>
        /// Enters ESS.Mode.UnitPlacement and stores what to place, but does not open the HUD or
        /// change CurrentUnitPlacingMode.
        /// </summary>
        public void SetupUnitSelector(Archetype archetype, Player player)
        {
            Lo.g("SetupUnitSelector", archetype, player);
            ESS.CurrentMode = ESS.Mode.UnitPlacement;
            this.SettingArchetype = archetype;
            this.SettingForPlayer = player;
            this.UnitText.text = string.Format("Place {0}", archetype.Name);
        }

        /// <summary>
        /// Always returns false. Names with no matching case, including "USLion" and "USDefault1",
        /// leave the archetype null and change nothing.
        /// </summary>
        public bool UnitSelectorClicked(string click)
        {
            Archetype archetype = null;
            Image image = null;
            bool isNull = false;
            HUDButtonClickedEvent hudbce = null;
            switch (click)
            {
                case "USBear":
                    archetype = Archetypes.PawnFootSoldier;
                    image = this.USBear;
                    hudbce = HUDBear;
                    break;

                case "USWulver":
                    archetype = Archetypes.Rook;
                    image = this.USWulver;
                    hudbce = HUDWulver;
                    break;

                case "USUnicorn":
                    archetype = Archetypes.Queen;
                    image = this.USUnicorn;
                    hudbce = HUDUnicorn;
                    break;

                case "USElephant":
                    archetype = Archetypes.Knight;
                    image = this.USElephant;
                    hudbce = HUDElephant;
                    break;

                case "USEagle":
                    archetype = Archetypes.PawnArcher;
                    image = this.USEagle;
                    hudbce = HUDEagle;
                    break;

                case "USDragon":
                    archetype = Archetypes.Dragonknight;
                    image = this.USDragon;
                    hudbce = HUDDragon;
                    break;

                case "USWyvren":
                    archetype = Archetypes.Bishop;
                    image = this.USWyvren;
                    hudbce = HUDWyvren;
                    break;

                case "USDefault1":
                default:
                    isNull = true;
                    break;
            }
            if(archetype == null || image == null)
            {
                return false;
            }
            // Auto-deploy is hidden as soon as a unit type is picked by hand.
            this.AutoDeployButton.SetActive(false);
            Lo.g("UnitSelectorClicked", archetype, image);
            if (this.PrevHUD != null)
            {
                this.PrevHUD.ResetBack();
            }
            this.PrevHUD = hudbce;
            this.PrevHUD.BackColor(HUDButtonClickedEvent.Green);
            this.UnitText.text = string.Empty;
            // Clicking the already-selected type again only re-applies the highlight. The unit is
            // always set up for the human player.
            if (this.CurrentSelectedAnimal == null || this.CurrentSelectedAnimal != archetype)
            {
                this.CurrentSelectedAnimal = archetype;
                this.CurrentSelectedTN = image;
                this.SetupUnitSelector(archetype, KD.GameControl.PlayingAsHuman);
                this.CurrentUnitPlacingMode = UnitPlacingMode.Chosen;
            }
            return false;
        }                

        /// <summary>
        /// Places player 1's formation first, then player 2's. Player2 units face S and all others
        /// face N, and every unit's HP and mana bars are drawn.
        /// </summary>
        public void DeployFormation1()
        {
            Lo.g("DeployFormation1");

            List<DeployFormation> p1, p2;
            KD.GameControl.GetUnitForms(KD.WWW.GameOn, KD.WWW.Master, out p1, out p2);

            int numberLeft;
            List<DeployFormation> bothDF = new List<DeployFormation>();
            bothDF.AddRange(p1);
            bothDF.AddRange(p2);
            foreach (DeployFormation df in bothDF)
            {
                Unit u = KD.GameControl.CreateUnitAtPosition(null, df.Arche, df.Block, df.Player, true, out numberLeft);
                ESS.Direction dir = ESS.Direction.N;
                if (df.Player.PlayerID == Players.Player2.PlayerID)
                {
                    dir = ESS.Direction.S;
                }
                KD.MapDisplayControl.PlaceUnitAtPointForUnitPlacementPhase(df.Arche, df.Block, true, u.UnitID, dir, df.Player);
                KD.UnitAnimation.DrawHPMana(u, 0, 0, 0, KD.GameControl.PlayingAsHuman.PlayerID, KD.GameControl.Cached);
            }
        }

        /// <summary>
        /// Checks are run in order: a selection exists, the block is a starting point, the block is
        /// empty, the terrain is allowed, and the unit can move on. Each failure writes a message
        /// and returns false but keeps the selection, so another block can be tried.
        /// </summary>
        private bool PlaceUnitStart(Block b)
        {
            Lo.g("PlaceUnitStart", b);

            this.UnitText.text = string.Empty;
            if(this.CurrentSelectedAnimal == null)
            {
                return false;
            }
            if(!b.StartingPoint && this.CurrentSelectedAnimal != null)
            {
                this.UnitText.text = "Cannot place there!";
                return false;
            }
            Unit u = KD.GameControl.GetUnitAtPosition(b);
            if(u != null)
            {
                this.UnitText.text = string.Format("{0} already placed at that spot!", Archetypes.ArchetypesByID[u.ArchetypeID].Name);
                return false;
            }
            TerrainType tt = b.Terrain;
            if (!this.CurrentSelectedAnimal.AllowedTerrainByTerrainTypeID.ContainsKey(tt.TerrainTypeID))
            {
                this.UnitText.text = string.Format("{0} is not allowed {1}!", this.CurrentSelectedAnimal.Name, this.GetOnIn(tt));
                return false;
            }
            // A start-of-game move check that returns zero or one block is rejected.
            List<Block> moveTargets = KD.GameControl.ValidMoveToPointsBeginGameCheck(this.CurrentSelectedAnimal, b);
            if (moveTargets.Count <= 1)
            {
                this.UnitText.text = string.Format("{0} would not be able to move out of area.", this.CurrentSelectedAnimal);
                return false;
            }
            if(this.CurrentSelectedAnimal != null)
            {
                // Clears any earlier temporary model before drawing a new one; PlaceUnitPerm
                // erases this temporary model again before drawing the permanent unit.
                KD.MapDisplayControl.EraseTempUnit();
            }
            KD.MapDisplayControl.PlaceUnitAtPointForUnitPlacementPhase(this.SettingArchetype, b, false, null, ESS.Direction.N, KD.GameControl.PlayingAsHuman);
            this.UnitText.text = string.Empty;
            bool r = PlaceUnitPerm(b);
            // Selection is cleared and the mode goes back to Nothing after every placement that
            // passes the checks, whether or not it was the eighth unit.
            this.SettingArchetype = null;
            this.CurrentSelectedAnimal = null;
            this.CurrentSelectedTN = null;
            this.CurrentUnitPlacingMode = UnitPlacingMode.Nothing;
            this.UnitText.text = "Select unit to place.";
            return r;
        }

        /// <summary>
        /// Skips all of PlaceUnitStart's checks. SettingArchetype stays set afterwards because only
        /// PlaceUnitStart clears it.
        /// </summary>
        public void TutorialUnitPlacement(Archetype at, Block b, Player player)
        {
            Lo.g("TutorialUnitPlacement", at, b, player);

            this.SettingArchetype = at;
            this.SettingForPlayer = player;
            PlaceUnitPerm(b);
        }

        /// <summary>
        /// Creates the unit, swaps the temporary model for the real one facing N, or S for Player2,
        /// and draws its bars. It returns true only when that player's unit count is exactly 8.
        /// </summary>
        private bool PlaceUnitPerm(Block b)
        {
            Lo.g("PlaceUnitPerm", b, this.SettingArchetype, this.SettingForPlayer);

            if (this.SettingArchetype == null)
            {
                return false;
            }
            int numberLeft;
            Unit u = KD.GameControl.CreateUnitAtPosition(null, this.SettingArchetype, b, this.SettingForPlayer, true, out numberLeft);
            KD.MapDisplayControl.EraseTempUnit();
            ESS.Direction dir = ESS.Direction.N;
            if(this.SettingForPlayer.PlayerID == Players.Player2.PlayerID)
            {
                dir = ESS.Direction.S;
            }
            KD.MapDisplayControl.PlaceUnitAtPointForUnitPlacementPhase(this.SettingArchetype, b, true, u.UnitID, dir, this.SettingForPlayer);
            KD.UnitAnimation.DrawHPMana(u, 0, 0, 0, KD.GameControl.PlayingAsHuman.PlayerID, KD.GameControl.Cached);
            // Called from TutorialUnitPlacement without a prior selector click, CurrentSelectedTN
            // may still be null here, and there is no selector button to hide.
            if (this.CurrentSelectedTN != null)
            {
                this.CurrentSelectedTN.gameObject.SetActive(false);
            }

            return KD.GameControl.GetUnitCount(this.SettingForPlayer) == 8;
        }

        /// <summary>
        /// Builds the terrain phrase for the "{name} is not allowed ..." message; named cases get
        /// custom wording, and any other terrain named "Plain" becomes "on Plains".
        /// </summary>
        private string GetOnIn(TerrainType tt)
        {
            Lo.g("GetOnIn", tt);

            string lit = string.Empty;
            if (tt.TerrainTypeID == TerrainTypes.ForestHill.TerrainTypeID)
            {
                lit = "to be on hilly forests";
            }
            else if (tt.TerrainTypeID == TerrainTypes.Forest.TerrainTypeID)
            {
                lit = "in forests";
            }
            else if (tt.TerrainTypeID == TerrainTypes.Water.TerrainTypeID)
            {
                lit = "in deep water";
            }
            else
            {
                lit = string.Format("on {0}s", tt.Name);
            }
            return lit;
        }
        /// <summary>
        /// Clears the current selection and mode and the temporary model, but leaves
        /// SettingArchetype, SettingForPlayer, the PrevHUD highlight and UnitText as they are.
        /// </summary>
        public void Reset()
        {
            this.CurrentSelectedTN = null;
            this.CurrentSelectedAnimal = null;
            this.CurrentUnitPlacingMode = UnitPlacingMode.Nothing;
            KD.MapDisplayControl.EraseTempUnit();
        }
    }
}
