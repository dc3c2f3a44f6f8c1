/*
 * Runs the main Unity scene as one state machine. ESS.CurrentMode chooses how each click is
 * handled, and the menu chain leads through computer level, colour, victory type and map type into
 * StartNewGame. Update runs once per frame: it waits for the unit animation ticker, then reads
 * keys, then advances the computer's or the network's turn, then handles pending grid buttons,
 * mouse presses and help-screen swipes. Subsystems found in Start are stored on KD, and every
 * later method uses them through KD, so Start must finish before any click arrives. Single-player
 * progress is stored as a serialized string in PlayerPrefs under "DragonknightGameData", and
 * ContinueGame rebuilds the game from it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using BriveVia.Engine.Entity;
using BriveVia.Engine.Constant;
using SydeNia.Engine.Constant;
using BriveVia.Device.Constant;
using BriveVia.Engine.Data;
using SydeNia.Device.Business;
using BriveVia;
using SydeNia.Device.Entity;
using SydeNia.Device.Constant;
using SydeNia.Device.Scene.Units;
using UnityEngine.UI;
using SydeNia.Engine.Entity;
using Mode = SydeNia.Device.Entity.ESS.Mode;
using HUD = SydeNia.Device.Entity.ESS.HUD;
using SettingsCalledBy = SydeNia.Device.Entity.ESS.SettingsCalledBy;
using Direction = SydeNia.Device.Entity.ESS.Direction;
using Strat = SydeNia.Engine.Constant.DWESS.Strat;
using MapType = SydeNia.Engine.Constant.DWESS.MapType;
using TeamColor = BriveVia.Engine.Constant.WESS.TeamColor;
using WWWState = BriveVia.Engine.Constant.WESS.WWWState;
using AttackerWithVictims = BriveVia.Engine.Constant.WESS.AttackerWithVictims;
using ConstantStrings = SydeNia.Engine.Constant.CKE.ConstantStrings;
using VictoryType = SydeNia.Engine.Entity.Victories.VictoryType;
using Actions = BriveVia.Engine.Entity.Anime.Actions;

namespace SydeNia.Device.Scene
{
    /// <summary>
    ///  MainSceneController: drives the main scene, its menus, settings, help, credits and the flow of the game turns.
    /// </summary>
    public class MainSceneController : MonoBehaviour
    {
        private const float SwipeSensitivity = 10f;
        private const float PerspectiveZoomSpeed = 15f;
        private const float OrthoZoomSpeed = 0.4f;

        #region GameObject references
        /// <summary>
        /// Network game object. Start copies it into KD.WWW, and the methods here read its GameOn,
        /// Master and Status flags to choose between the single-player path and the two network
        /// roles.
        /// </summary>
        public MultiplayerExt WWW;

        /// <summary>
        /// Inspector references to eight terrain buttons. This file only declares them.
        /// </summary>
        public HUDButtonClickedEvent TNTerr1;
        public HUDButtonClickedEvent TNTerr2;
        public HUDButtonClickedEvent TNTerr3;
        public HUDButtonClickedEvent TNTerr4;
        public HUDButtonClickedEvent TNTerr5;
        public HUDButtonClickedEvent TNTerr6;
        public HUDButtonClickedEvent TNTerr7;
        public HUDButtonClickedEvent TNTerr8;

        public Camera MainCamera;

        public AudioClip AudDragonMove;
        public AudioClip AudDragonBite;
        public AudioClip AudDragonFireball;
        public AudioClip AudDragonGetHit;
        public AudioClip AudDragonBuffed;

        public AudioClip AudStaff;

        public AudioClip AudBishopFrostball;
        public AudioClip AudBishopMove;
        public AudioClip AudBishopGetHit;
        public AudioClip AudBishopBuffed;

        public AudioClip AudRookShieldBash;
        public AudioClip AudRookMove;
        public AudioClip AudRookGetHit;
        public AudioClip AudRookBuffed;

        public AudioClip AudSword;

        public AudioClip AudPawnFootMove;
        public AudioClip AudPawnFootGetHit;
        public AudioClip AudPawnFootBuffed;

        public AudioClip AudQueenMove;
        public AudioClip AudQueenHeal;
        public AudioClip AudQueenGetHit;
        public AudioClip AudQueenBuffed;

        public AudioClip AudKnightMove;
        public AudioClip AudKnightCharge;
        public AudioClip AudKnightGetHit;
        public AudioClip AudKnightBuffed;

        public AudioClip AudPawnArcherMove;
        public AudioClip AudPawnArcherBow;
        public AudioClip AudPawnArcherGetHit;
        public AudioClip AudPawnArcherBuffed;

        public AudioClip AudClick;

        /// <summary>
        /// Shows the turn prompt. WhoseTurnText, ComputerTurn, GridClicked and the network handlers
        /// overwrite it as the turn passes between players.
        /// </summary>
        public Text GameText;
        /// <summary>
        /// Rewritten every frame in Update and again in ShowUpperRegion with the victory name and a
        /// four-digit score.
        /// </summary>
        public Text UpScore;
        public Text SoundSettingText;
        public Text SettingsFightText;
        public Text MusicSettingText;
        public Text GameOverWinner;
        /// <summary>
        /// The Continue label is shown together with BContinue only while a saved game key exists.
        /// See HUDShow.
        /// </summary>
        public Text TContinue;

        public Text TBuyWWW1;
        public Text TBuyWWW2;
        public Text TBuyWWW3;

        public GameObject HUDMainMenu;
        public GameObject HUDComputerLevel;
        public GameObject HUDHelpUnits;
        public GameObject HUDHelpUnitsCancel;
        public GameObject HUDHelpUnitsScroller;
        public GameObject HUDVictory;
        public GameObject HUDColor;
        public GameObject HUDMapSelect;
        public GameObject HUDSettings;
        public GameObject HUDCredits;
        public GameObject HUDCreditsScroller;
        public GameObject HUDCreditsCancel;
        public GameObject HUDMultiplayer;
        public GameObject HUDComputerPersonality; 
        public GameObject HUDGameOver;
        public GameObject HUDUnitSelect;
        public GameObject HUDTerrainSelect;
        public GameObject HUDGameMenu;
        public GameObject HUDDuringGame;
        public GameObject HUDColorDragons;
        public GameObject HUDTerrainDetails;
        public GameObject HUDUnitAbilities;

        public GameObject SettingsHighScores;

        public GameObject SubmitScore;

        public GameObject Music;

        public GameObject ButtonRunTutorial;

        /// <summary>
        /// Tutorial overlay. It is reparented under whichever panel HUDShow opens while the
        /// tutorial is on, so it follows the visible menu.
        /// </summary>
        public GameObject TutGo;
        /// <summary>
        /// Network status indicator. It is visible while a network game is on or while the
        /// multiplayer panel is open.
        /// </summary>
        public GameObject WWWStatusGo;

        public Image BContinue;

        public Image BWWWRemoveAds;
        #endregion

        #region Map type buttons
        /// <summary>
        /// Each map type has three clickable parts (suffixes P, B and T). Threesome handles the
        /// three together in the free version. The Normal map's three are never passed to it.
        /// </summary>
        public HUDButtonClickedEvent HBCENormalP;
        public HUDButtonClickedEvent HBCENormalB;
        public HUDButtonClickedEvent HBCENormalT;

        public HUDButtonClickedEvent HBCEBridgeP;
        public HUDButtonClickedEvent HBCEBridgeB;
        public HUDButtonClickedEvent HBCEBridgeT;

        public HUDButtonClickedEvent HBCELakeP;
        public HUDButtonClickedEvent HBCELakeB;
        public HUDButtonClickedEvent HBCELakeT;

        public HUDButtonClickedEvent HBCEStreamP;
        public HUDButtonClickedEvent HBCEStreamB;
        public HUDButtonClickedEvent HBCEStreamT;

        public HUDButtonClickedEvent HBCEForestP;
        public HUDButtonClickedEvent HBCEForestB;
        public HUDButtonClickedEvent HBCEForestT;

        public HUDButtonClickedEvent HBCEMoutainPassP;
        public HUDButtonClickedEvent HBCEMoutainPassB;
        public HUDButtonClickedEvent HBCEMoutainPassT;

        public HUDButtonClickedEvent HBCEPlainsP;
        public HUDButtonClickedEvent HBCEPlainsB;
        public HUDButtonClickedEvent HBCEPlainsT;

        /// <summary>
        /// Two labels for the random-map button. RedifyMapTypes sets their text and visibility
        /// according to the free or paid version.
        /// </summary>
        public Text HUDMapRandomBuy1;
        public Text HUDMapRandomBuy2;

        #endregion


        private Ray Ray;
        private RaycastHit Hit;
        /// <summary>
        /// Start of a swipe in screen pixels. A touch Began sets it, MouseClick1 sets it on a mouse
        /// press, and Swipe moves it to the latest point after every scroll step.
        /// </summary>
        private Vector2 FirstPressPos;
        Vector2 SecondPressPos;
        /// <summary>
        /// Time of the last click in DateTime ticks (100 ns each). Swipe ignores movement shortly
        /// after this time.
        /// </summary>
        private long LastClickTime;

        public VictoryType VicType = VictoryType.KillAllHumans;

        /// <summary>
        /// Computer level chosen in ComputerLevelClicked: 0 to 3 for single player, or -1 when a
        /// network game skips the level menu. It is saved and restored with the game.
        /// </summary>
        int Level = 1;

        /// <summary>
        /// Display name of the chosen victory condition. Update shows it in the upper score text.
        /// </summary>
        public string VictoryTypeString = string.Empty;
        TeamColor Player1Color = TeamColor.Red;
        Strat ComputerStrategy;
        /// <summary>
        /// The seed is the current millisecond, so it lies between 0 and 999. Only StartNewGame
        /// uses this generator, to pick who moves first.
        /// </summary>
        Randomizer Ranz = new Randomizer(DateTime.Now.Millisecond);

        /// <summary>
        /// Remembers whether Settings was opened from the main menu or the game menu, so that
        /// Cancel returns to the right panel. Help keeps its own value in SettingOrHelpCalledBy.
        /// </summary>
        SettingsCalledBy SettingCalledBy = SettingsCalledBy.Menu;
        /// <summary>
        /// While true, Update calls CreditScroll every frame. SettingsClicked("Cancel") clears it.
        /// </summary>
        bool CreditScrollOn = false;

        SettingsCalledBy SettingOrHelpCalledBy = SettingsCalledBy.Menu;

        Vector3 BeforeComputerTurnCameraPosition = new Vector3(0.0f, 0.0f, 0.0f);

        /// <summary>
        /// PlayerID of the side allowed to move. ComputerTurn acts only when it equals the
        /// opponent's ID. This initializer reads KD.GameControl when the component instance is
        /// created.
        /// </summary>
        int CurrentPlayerTurn = KD.GameControl.PlayingAsHuman.PlayerID;
        /// <summary>
        /// Counts human moves since the turn last passed. GridClicked, Reset and StartNewGame clear
        /// it, and it is saved and reloaded with the game.
        /// </summary>
        int HumanTurnsTaken = 1;

        /// <summary>
        /// Set by GameOverCheck once a winner exists. While set, SaveGame writes nothing, so a
        /// finished game cannot be saved again after its save was wiped.
        /// </summary>
        bool GameIsOver = false;

        #region On/Off
        /// <summary>
        /// Both enable hooks only forward to KD.AD.
        /// </summary>
        public void OnEnable()
        { KD.AD.OnEnable(); }
        public void OnDisable()
        { KD.AD.OnDisable(); }
        #endregion

        /// <summary>
        /// Removes a NetworkView component from this object if one is attached.
        /// </summary>
        private void Awake()
        {
            if (GetComponent<NetworkView>() != null)
            { Destroy(GetComponent<NetworkView>()); }
        }

        /// <summary>
        /// Wires the scene together once. It finds the subsystems, connects KD.AD, marks the map
        /// buttons, loads settings, fills the sound table and finally calls Reset. Any exception is
        /// logged and the application quits.
        /// </summary>
        private void Start()
        {
            try
            {
                #region Find Scene Objects

                // These lookups must come before Reset, which calls reset methods on every one of
                // these KD members.
                KD.MapDisplayControl = FindObjectOfType(typeof(MapSceneController)) as MapSceneController;
                KD.AudioSource = FindObjectOfType(typeof(AudioSource)) as AudioSource;
                KD.Tutorial = FindObjectOfType(typeof(Tutorial)) as Tutorial;
                KD.UnitAbility = FindObjectOfType(typeof(Ability)) as Ability;
                KD.UnitAnimation = FindObjectOfType(typeof(AnimationExt)) as AnimationExt;
                KD.UnitPlacement = FindObjectOfType(typeof(Placement)) as Placement;
                KD.TerrainPlacementer = FindObjectOfType(typeof(TerrainSceneController)) as TerrainSceneController;

                #endregion

                #region Post an Ad Stuff

                // Hands PostAdShown to KD.AD as a callback, together with the three buy labels and
                // the remove-ads image.
                KD.AD.PostAdShown = PostAdShown;
                KD.AD.BuyWWW1 = this.TBuyWWW1;
                KD.AD.BuyWWW2 = this.TBuyWWW2;
                KD.AD.BuyWWW3 = this.TBuyWWW3;
                KD.AD.BWWWRemoveAds = this.BWWWRemoveAds;
                KD.AD.StartAds();
                #endregion

                #region Set up the map type buttons for this version
                this.RedifyMapTypes();
                #endregion

                #region Load settings

                // Settings are loaded before the three labels below are built from them. If music
                // is off, the music source is stopped at once.
                Settings.Load();
                if (Settings.Music == false)
                {
                    AudioSource aud = Music.GetComponent<AudioSource>();
                    aud.Stop();
                }
                SoundSettingText.text = "Sound: " + (Settings.Sound ? "On" : "Off");
                MusicSettingText.text = "Music: " + (Settings.Music ? "On" : "Off");
                SettingsFightText.text = "Animate Fights: " + (Settings.ShowFighting ? "On" : "Off");
                KD.WWW = WWW;
                KD.MainScene = this;
                #endregion



                // Builds a sound table for each archetype. The inner dictionary must exist before
                // any key is set on it. Keys mix (int)Actions values with attack IDs in one int
                // space, so a later assignment to the same key replaces the earlier clip.
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Dragonknight.ArchetypeID] = new Dictionary<int, AudioClip>();
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Bishop.ArchetypeID] = new Dictionary<int, AudioClip>();

                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Dragonknight.ArchetypeID][(int)Actions.Move] = AudDragonMove;
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Dragonknight.ArchetypeID][(int)Actions.GetHit] = AudDragonGetHit;

                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Dragonknight.ArchetypeID][SydeNia.Engine.Entity.Attacks.DragonBite.AttackID] = AudDragonBite;
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Dragonknight.ArchetypeID][SydeNia.Engine.Entity.Attacks.DragonFireball.AttackID] = AudDragonFireball;
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Dragonknight.ArchetypeID][(int)Actions.Buffed] = AudDragonBuffed;

                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Bishop.ArchetypeID][(int)Actions.Move] = AudBishopMove;
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Bishop.ArchetypeID][(int)Actions.GetHit] = AudBishopGetHit;
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Bishop.ArchetypeID][SydeNia.Engine.Entity.Attacks.BishopFrostball.AttackID] = AudBishopFrostball;
                // The staff attack shares one clip, AudStaff, between Bishop and Queen. The sword
                // clip is likewise shared by Rook, foot soldier and Knight.
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Bishop.ArchetypeID][SydeNia.Engine.Entity.Attacks.QueenBishopStaff.AttackID] = AudStaff;

                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Bishop.ArchetypeID][SydeNia.Engine.Entity.Attacks.BishopFrostball.AttackID] = AudBishopFrostball;
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Bishop.ArchetypeID][(int)Actions.Buffed] = AudBishopBuffed;



                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Rook.ArchetypeID] = new Dictionary<int, AudioClip>();
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Rook.ArchetypeID][(int)Actions.Move] = AudRookMove;
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Rook.ArchetypeID][(int)Actions.GetHit] = AudRookGetHit;
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Rook.ArchetypeID][SydeNia.Engine.Entity.Attacks.RookSword.AttackID] = AudSword;
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Rook.ArchetypeID][SydeNia.Engine.Entity.Attacks.RookShieldBash.AttackID] = AudRookShieldBash;

                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Rook.ArchetypeID][(int)Actions.Buffed]=AudRookBuffed;


                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.PawnFootSoldier.ArchetypeID] = new Dictionary<int, AudioClip>();
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.PawnFootSoldier.ArchetypeID][(int)Actions.Move] = AudPawnFootMove;
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.PawnFootSoldier.ArchetypeID][(int)Actions.GetHit] = AudPawnFootGetHit;
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.PawnFootSoldier.ArchetypeID][SydeNia.Engine.Entity.Attacks.FootSword.AttackID] = AudSword;

                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.PawnFootSoldier.ArchetypeID][(int)Actions.Buffed]=AudPawnFootBuffed;

                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Queen.ArchetypeID] = new Dictionary<int, AudioClip>();
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Queen.ArchetypeID][(int)Actions.Move] = AudQueenMove;
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Queen.ArchetypeID][SydeNia.Engine.Entity.Attacks.QueenHeal.AttackID] = AudQueenHeal;
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Queen.ArchetypeID][(int)Actions.GetHit] = AudQueenGetHit;
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Queen.ArchetypeID][SydeNia.Engine.Entity.Attacks.QueenBishopStaff.AttackID] = AudStaff;

                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Queen.ArchetypeID][(int)Actions.Buffed]=AudQueenBuffed;

                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Knight.ArchetypeID] = new Dictionary<int, AudioClip>();
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Knight.ArchetypeID][(int)Actions.Move] = AudKnightMove;
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Knight.ArchetypeID][(int)Actions.GetHit] = AudKnightGetHit;
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Knight.ArchetypeID][SydeNia.Engine.Entity.Attacks.KnightSword.AttackID] = AudSword;
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Knight.ArchetypeID][SydeNia.Engine.Entity.Attacks.KnightCharge.AttackID] = AudKnightCharge;

                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.Knight.ArchetypeID][(int)Actions.Buffed]=AudKnightBuffed;

                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.PawnArcher.ArchetypeID] = new Dictionary<int, AudioClip>();
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.PawnArcher.ArchetypeID][(int)Actions.Move] = AudPawnArcherMove;
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.PawnArcher.ArchetypeID][(int)Actions.GetHit] = AudPawnArcherGetHit;
                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.PawnArcher.ArchetypeID][SydeNia.Engine.Entity.Attacks.PawnArcherBowshot.AttackID] = AudPawnArcherBow;

                BriveVia.Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction[SydeNia.Engine.Entity.Archetypes.PawnArcher.ArchetypeID][(int)Actions.Buffed]=AudPawnArcherBuffed;

                // Reset runs last, so the scene opens on the main menu only after every reference
                // above is in place.
                Reset();
            }
            catch (Exception ex)
            {
                Lo.g("\n\n\n*************************** Start\n", ex, "\n******************\n\n\n");
                Application.Quit();
            }

        }

        private void FixAppleCamera()
        {
        }

        #region Main Menu, Credits, Settings, Help, Pop-ups
        /// <summary>
        /// Returns everything to the main menu state. It repositions the camera, resets each
        /// subsystem, cancels network activity, hides every panel except the main menu and draws
        /// the menu map. The mode is set to MainMenu last.
        /// </summary>
        public void Reset()
        {
            Lo.g("Reset");

            Lo.g("3.this.MainCamera.transform.localPosition=", MainCamera.transform.localPosition);
            // Fixed camera pose for the menu and for player one's side of the board.
            // WWWSlavePostGettingMapData uses a pose turned 180 degrees for the other side.
            MainCamera.transform.localPosition = new Vector3(40.0f, 76.37f, 2.1f);
            MainCamera.transform.rotation = Quaternion.Euler(66.0f, 0.0f, 0.0f);
            Lo.g("4.this.MainCamera.transform.localPosition=", MainCamera.transform.localPosition);


            UH.ResetGameObjectHash();

            // reset game control
            KD.GameControl.Reset();
            

            // reset map
            KD.MapDisplayControl.ResetGame();

            // terrain/unit placement
            KD.TerrainPlacementer.ResetGame();
            KD.UnitPlacement.Reset();
            KD.UnitAnimation.Reset();

            // abilities
            KD.UnitAbility.Reset();

            KD.WWW.CancelAll();
            // Status indicator visibility follows GameOn after CancelAll has run.
            WWWStatusGo.SetActive(KD.WWW.GameOn);

            // The tutorial overlay goes back under the computer-level panel, where it is needed
            // when the menu chain runs again.
            TutGo.transform.parent = HUDComputerLevel.transform;

            // HUD
            GameText.text = string.Empty;

            HUDUnitSelect.gameObject.SetActive(false);

            ShowUpperRegion(false);

            KD.Tutorial.Reset();

            // Showing the main menu also rechecks the save key, so the Continue button appears
            // only when a save exists.
            HUDShow(HUD.MainMenu, true);
            HUDShow(HUD.Color, false);
            HUDShow(HUD.DragonColor, false);
            HUDShow(HUD.MapType, false);
            HUDShow(HUD.GameMenu, false);
            HUDShow(HUD.ComputerLevel, false);
            HUDShow(HUD.Settings, false);
            HUDShow(HUD.Multiplayer, false);
            HUDShow(HUD.ComputerPersonality, false);
            HUDShow(HUD.GameOver, false);
            HUDShow(HUD.Credits, false);
            HUDShow(HUD.CreditsCancel, false);
            HUDShow(HUD.Help, false);
            HUDShow(HUD.Tutorial, false);
            HUDShow(HUD.TerrainSelect, false);
            HUDShow(HUD.DuringGame, false);
            HUDShow(HUD.UnitAbilities, false);
            HUDShow(HUD.TerrainDetails, false);
            HUDShow(HUD.VictoryType, false);

            HumanTurnsTaken = 0;


            KD.MapDisplayControl.CreateMenuMap();
            ESS.CurrentMode = Mode.MainMenu;
        }

        /// <summary>
        /// Shows or hides one panel. Most cases pick a GameObject into hu, which is then toggled,
        /// and the tutorial overlay is reparented under it. UnitAbilities, TerrainDetails and
        /// DragonColor are toggled directly and leave hu null, so they never move the overlay.
        /// Values with no case here, such as Tutorial or CreditsCancel, do nothing.
        /// </summary>
        public void HUDShow(HUD hud, bool show)
        {
            GameObject hu = null;

            switch (hud)
            {
                case HUD.MainMenu:
                    hu = HUDMainMenu;
                    // The Continue button and its label follow the presence of the save key each
                    // time the main menu is shown or hidden.
                    bool hasKey = PlayerPrefs.HasKey("DragonknightGameData");
                    BContinue.gameObject.SetActive(hasKey);
                    TContinue.gameObject.SetActive(hasKey);
                    break;
                case HUD.MapType:
                    hu = HUDMapSelect;
                    break;
                case HUD.GameMenu:
                    hu = HUDGameMenu;
                    break;
                case HUD.ComputerLevel:
                    hu = HUDComputerLevel;
                    break;
                case HUD.Settings:
                    hu = HUDSettings;
                    break;
                case HUD.Multiplayer:
                    hu = HUDMultiplayer;
                    // The status indicator stays on while a network game is running even when the
                    // panel is hidden. Example: GameOn false with show false hides it, and GameOn
                    // true keeps it on.
                    WWWStatusGo.SetActive(KD.WWW.GameOn || show);
                    break;
                case HUD.ComputerPersonality:
                    hu = HUDComputerPersonality;
                    break;
                case HUD.GameOver:
                    hu = HUDGameOver;
                    break;
                case HUD.Credits:
                    hu = HUDCredits;
                    // The credits and help panels carry their own cancel buttons, which always
                    // match the panel's visibility.
                    HUDCreditsCancel.SetActive(show);
                    break;
                case HUD.Help:
                    hu = HUDHelpUnits;
                    HUDHelpUnitsCancel.SetActive(show);
                    break;
                case HUD.TerrainSelect:
                    hu = HUDTerrainSelect;
                    break;
                case HUD.DuringGame:
                    hu = HUDDuringGame;
                    break;
                case HUD.VictoryType:
                    hu = HUDVictory;
                    break;
                case HUD.UnitAbilities:
                    HUDUnitAbilities.SetActive(show);
                    break;
                case HUD.TerrainDetails:
                    HUDTerrainDetails.SetActive(show);
                    break;
                case HUD.Color:
                    hu = HUDColor;
                    break;
                case HUD.DragonColor:
                    HUDColorDragons.SetActive(show);
                    break;
            }

            // The overlay is moved under the target panel, whether it is being shown or hidden,
            // only while the tutorial is running.
            if (ESS.TutorialOn && hu != null)
            { TutGo.transform.parent = hu.transform; }
            if (hu != null)
            { hu.SetActive(show); }
        }
        #endregion

        #region Operational
        /// <summary>
        /// Per-frame loop. The score text is refreshed first. Nothing else runs until the animation
        /// ticker reports true. After that the handlers run in a fixed order, and any one that acts
        /// returns early, so at most one of them runs per frame. Exceptions are logged and the
        /// application quits.
        /// </summary>
        private void Update()
        {
            try {
            // Format "0000" pads the score to four digits, so 75 shows as "0075" and 2000 as
            // "2000".
            UpScore.text =
                string.Format("Victory: {0}\nScore: {1}",
                    VictoryTypeString,
                    Settings.Score.ToString("0000"));

            // While the ticker returns false, input, AI turns and network polling all wait until a
            // later frame.
            if (KD.UnitAnimation.AnimeTicker(KD.GameControl.Cached) == false)
            { return; }

            #region Keyboard events

            // Escape or a menu key quits from the main menu and opens the game menu during play.
            // On any other screen it acts as that screen's Cancel. Each acts once, on its release.
            if
            (
            Input.GetKeyUp(KeyCode.Escape)
            || Input.GetKeyUp(KeyCode.Menu)
            || Input.GetKeyUp(KeyCode.E)
            || Input.GetKeyUp(KeyCode.M)
            )
            {
                switch (ESS.CurrentMode)
                {
                    case Mode.MainMenu:
                        // quit game
                        Application.Quit();
                        break;
                    case Mode.Game:
                        // game menu
                        HUDShow(HUD.GameMenu, true);
                        ESS.CurrentMode = Mode.GameMenu;
                        break;
                    default:
                        // the back button
                        MouseClick2("Cancel");
                        break;
                }
            }
            #endregion

            #region Wait for wait
            // Network status gates the turn. GameOver and None mean no live network turn, so the
            // computer may move, and a true result ends the frame. WaitingForNextTurn blocks all
            // input. WaitingForUnitsAndTerrain polls for the opponent's setup every frame.
            // YourTurn and any other status go on to input.
            switch (KD.WWW.Status)
            {
                case WWWState.GameOver:
                case WWWState.None:
                    if (ComputerTurn())
                    { return; }
                    break;
                case WWWState.YourTurn:
                    break;
                case WWWState.WaitingForNextTurn:
                    return;
                case WWWState.WaitingForUnitsAndTerrain:
                    PostWWWPlayerUnitsTerrainReceived();
                    return;
            }
            #endregion

            #region Grid button clicks

            // A non-empty string stored under the "GridButton" key is taken as a pending button
            // name. MouseClick2 clears the key before dispatching it, so each stored name is
            // handled once.
            if (UnityEngine.PlayerPrefs.HasKey("GridButton"))
            {
                string b=UnityEngine.PlayerPrefs.GetString("GridButton");
                if(string.IsNullOrEmpty(b) == false)
                {
                    LastClickTime = System.DateTime.Now.Ticks;
                    MouseClick2(b);
                    return;
                }
            }
            #endregion
            #region Mouse clicks

            // A press only raycasts and reports the hit object through UH.ButtonClickDown. It also
            // records the start position used by Swipe.
            if (Input.GetMouseButtonDown(0))
            {
                LastClickTime = System.DateTime.Now.Ticks;
                MouseClick1();
                return;
            }
            #endregion
            #region Swipes

            // Swipe runs on any touch or on the mouse release. It does nothing outside Help mode.
            if (Input.touchCount != 0 || Input.GetMouseButtonUp(0))
            {
                Lo.g("Input.touchCount", Input.touchCount);
                Swipe();
            }
            #endregion

            #region Credits scrolling
            if (CreditScrollOn)
            { CreditScroll(); }
            #endregion
            }
            catch (Exception ex)
            {
                Lo.g("\n\n\n*************************** Update\n", ex, "\n******************\n\n\n");
                Application.Quit();
            }
        }

        /// <summary>
        /// Begins a match after the map is chosen. It sets up the game control for the local role,
        /// builds the board, and deploys units straight away for single player or the network
        /// master. A network slave waits for the map data and continues in
        /// WWWSlavePostGettingMapData.
        /// </summary>
        public void StartNewGame()
        {
            GameIsOver = false;
            // Each new game starts at a score of 2000, set on SettingsVelrevia.
            BriveVia.Device.Business.SettingsVelrevia.Score = 2000;
            HumanTurnsTaken = 0;
            ESS.CurrentMode = Mode.TerrainPlacement;

            if (!KD.WWW.GameOn)
            {
                // For solo game vs a computer, the KD.GameControl.PlayingAsHuman and KD.GameControl.PlayingAsOpponent will not be actual real people yet, so we will place who plays which turn here...
                KD.GameControl.SetupSinglePlayerGame(Level, KD.MapDisplayControl.MapType, Player1Color, ComputerStrategy, Engine.Entity.Players.Player1, Engine.Entity.Players.Player2, KD.WWW.GameOn);

                // The first move is a coin toss between 1 and 2. The tutorial always gives the
                // human the first move.
                int turn = Ranz.RandBetweenInclusive(1, 2);
                if (ESS.TutorialOn)
                    turn = 1;
                Lo.g("StartNewGame", turn);
                switch (turn)
                {
                    case 1:
                        // The human is always player one for single player
                        CurrentPlayerTurn = KD.GameControl.PlayingAsHuman.PlayerID;
                        break;
                    case 2:
                        CurrentPlayerTurn = KD.GameControl.PlayingAsOpponent.PlayerID;
                        break;
                }
                
            }
            else if (KD.WWW.Master)
            {
                // Again, but first turn is from the master(but all just wait)
                KD.GameControl.SetupSinglePlayerGame(Level, KD.MapDisplayControl.MapType, Player1Color, ComputerStrategy, Engine.Entity.Players.Player1, Engine.Entity.Players.Player2, false);
            }
            else
            {
                // Again, but first turn is from the master(but all just wait)
                KD.GameControl.SetupSinglePlayerGame(Level, KD.MapDisplayControl.MapType, Player1Color, ComputerStrategy, Engine.Entity.Players.Player2, Engine.Entity.Players.Player1, true);
                KD.WWW.SlavePreGettingMapData();
            }


            // Only single player and the master build the board here. The slave receives the map
            // and resets its squares later, in WWWSlavePostGettingMapData.
            if (!KD.WWW.GameOn || KD.WWW.Master)
            {
                KD.MapDisplayControl.BuildMap(true, KD.GameControl.Cached.Map);
                KD.MapDisplayControl.SquareResetAll();
            }
            
            if (KD.WWW.GameOn && KD.WWW.Master)
            {
                KD.UnitPlacement.DeployFormation1();
                GameModeStep1();
                // The master sends its colour choice after deploying.
                KD.WWW.PostColorChoice();
            }
            else if (!KD.WWW.GameOn)
            {
                KD.UnitPlacement.DeployFormation1();
                GameModeStep1();
            }
        }

        /// <summary>
        /// Second half of StartNewGame for the network slave, run once its map data has arrived. It
        /// turns the camera 180 degrees to view from the opposite edge, then resets squares,
        /// deploys the formation and enters GameModeStep1 like the master.
        /// </summary>
        public void WWWSlavePostGettingMapData()
        {
            Lo.g("WWWSlavePostGettingMapData");

            Lo.g("1.this.MainCamera.transform.localPosition=", MainCamera.transform.localPosition);
            MainCamera.transform.localPosition = new Vector3(40.0f, 76.37f, 76.37f);
            MainCamera.transform.rotation = Quaternion.Euler(66.0f, 180.0f, 0.0f);
            Lo.g("2.this.MainCamera.transform.localPosition=", MainCamera.transform.localPosition);
            FixAppleCamera();


            KD.MapDisplayControl.SquareResetAll();

            KD.UnitPlacement.DeployFormation1();
            GameModeStep1();
        }

        /// <summary>
        /// Applies a turn received from the network opponent. A null turn, or a null result from
        /// WWWPlayer2Turn, is ignored. Otherwise each attack is animated. The human moves again
        /// only when the received turn is marked TurnOver. A game over is checked after every
        /// received turn.
        /// </summary>
        public void WWWReceiveTurn(BriveVia.Engine.Entity.Turn turn)
        {
            if (turn == null)
            { return; }

            AttackerWithVictims? awv = KD.GameControl.WWWPlayer2Turn(turn);
            if (awv == null)
            { return; }
            // The running SoundCount is passed to ProcessPlayer2Move and increased by its return
            // value.
            int SoundCount = 0;

            SoundCount += KD.UnitAbility.ProcessPlayer2Move(awv.Value.Attacker, awv.Value.Victims, SoundCount);

            if (turn.TurnOver)
            { CurrentPlayerTurn = KD.GameControl.PlayingAsHuman.PlayerID; }
            WhoseTurnText();
            GameOverCheck();
        }
        #endregion

        #region AI
        /// <summary>
        /// Plays the computer's side for one frame and reports whether it acted. If it returns
        /// true, Update skips input for that frame. It returns false unless the mode is Game and it
        /// is the opponent's turn.
        /// </summary>
        bool ComputerTurn()
        {
            if (ESS.CurrentMode != Mode.Game || CurrentPlayerTurn != KD.GameControl.PlayingAsOpponent.PlayerID) return false;

            Lo.g("ComputerTurn");
            int SoundCount = 0;

            if (!ESS.TutorialOn)
            {
                // Every attacker in the onslaught is animated in turn. A null result skips the
                // animation, but the turn still passes to the human.
                Dictionary<int, AttackerWithVictims> Onslaught = KD.GameControl.ComputerTurn();
                if (Onslaught != null)
                {
                    foreach (KeyValuePair<int, AttackerWithVictims> kvp in Onslaught)
                    {
                        SoundCount += KD.UnitAbility.ProcessPlayer2Move(kvp.Value.Attacker,
                            kvp.Value.Victims, SoundCount);
                    }
                }

                // Saves with endOfOpponentTurn true, so a continued game resumes on the human's
                // move.
                SaveGame(true);

                CurrentPlayerTurn = KD.GameControl.PlayingAsHuman.PlayerID;
                GameText.text = ConstantStrings.YourTurn;
                GameOverCheck();

                // Expired animations are cleared for the opponent once its move is done.
                KD.UnitAnimation.RemoveExpiredAnimations(KD.GameControl.PlayingAsOpponent.PlayerID);
            }
            else
            {
                // In the tutorial the computer makes one scripted move, and only at tutorial step
                // 10 before any tutorial turn is taken. Otherwise it returns false, so Update goes
                // on to read the human's clicks.
                if (KD.Tutorial.Step == 10 && ESS.TutorialTurnsTaken == 0)
                {
                    KD.Tutorial.MoveUnit(16, 57, false);
                    ESS.TutorialTurnsTaken++;
                    KD.GameControl.NextPlayerTurn();
                    CurrentPlayerTurn = KD.GameControl.PlayingAsHuman.PlayerID;
                    GameText.text = ConstantStrings.YourTurn;
                    return(true);
                }
                return(false);
            }
            return (true);
        }
        #endregion

        #region Clicks
        /// <summary>
        /// The help units scroll screen needs to know, is it a swipe upwards or downwards
        /// </summary>
        public void Swipe()
        {
            // Scrolls the help units list by the vertical drag. Each step moves the scroller by
            // the drag's Y divided by 12.5 and clamps the position to 0 through 2555. Example: a
            // scroller at 2550 moved up by 10 stops at 2555.
            if (ESS.CurrentMode != Mode.Help)
            { return; }

            Vector3? currentSwipe = null;
            // A single touch is measured from where it began or was last scrolled to. Anything
            // else falls back to the mouse position.
            if (Input.touchCount == 1 )
            {
                Touch t = Input.GetTouch(0);
                if (t.phase == TouchPhase.Began)
                { 
                    FirstPressPos = new Vector2(t.position.x, t.position.y);
                    return; 
                }
                else if (t.phase == TouchPhase.Moved)
                {
                    SecondPressPos = new Vector2(t.position.x, t.position.y);
                    currentSwipe = new Vector3((SecondPressPos.x - FirstPressPos.x), (SecondPressPos.y - FirstPressPos.y));
                }
                else if (t.phase == TouchPhase.Ended)
                {
                    SecondPressPos = new Vector2(t.position.x, t.position.y);
                    currentSwipe = new Vector3((SecondPressPos.x - FirstPressPos.x), (SecondPressPos.y - FirstPressPos.y));
                }
            }
            else
            {
                // With no single touch, the drag is measured from FirstPressPos, which MouseClick1
                // set when the button went down.
                SecondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                currentSwipe = (Vector3)(SecondPressPos - FirstPressPos);
            }
            if (currentSwipe == null)
            { return; }

            long myTicks = System.DateTime.Now.Ticks;
            // Movement within UH.UpdateTick times one million ticks of the last click is ignored,
            // and FirstPressPos is not advanced.
            if ((myTicks - LastClickTime) < (UH.UpdateTick * 1000000))
            { return; }
            // The next frame of the same drag is measured from here, so each frame scrolls by its
            // own movement only.
            FirstPressPos = SecondPressPos;

            currentSwipe.Value.Normalize();

            float deltaY = currentSwipe.Value.y / 12.5f;
            float y = HUDHelpUnitsScroller.transform.localPosition.y + deltaY;
            // Clamped so the list cannot be dragged past its top at 0 or its bottom at 2555.
            y = Mathf.Clamp(y, 0.0f, 2555.0f);

            Lo.g("deltaY=", deltaY, "y=", y, "currentSwipe.Value=", currentSwipe.Value, "this.HUDHelpUnitsScroller.transform.localPosition=", HUDHelpUnitsScroller.transform.localPosition, "new Vector3(0.0f, y, 0.0f)=", new Vector3(0.0f, y, 0.0f));
            HUDHelpUnitsScroller.transform.localPosition = new Vector3(0.0f, y, 0.0f);
        }

        /// <summary>
        /// Get the object that was clicked from 'short list' of things that are pressable, and the the button that was pressed
        /// </summary>
        void MouseClick1()
        {
            if (Settings.Sound)
            { KD.AudioSource.PlayOneShot(AudClick, 0.25f); }

            UnityEngine.PlayerPrefs.SetString("GridButton", string.Empty);

            Ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            FirstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            if (Physics.Raycast(Ray, out Hit) == false)
            { return; }
            string obName = Hit.transform.name;
            
            UH.ButtonClickDown(obName);
        }

        /// <summary>
        /// Button press has come in and we now deal with it here in the main scene. Will be sent to the other appropriate methods straight away
        /// </summary>
        /// <param name="click"></param>
        void MouseClick2(string click)
        {
            Lo.g(ESS.CurrentMode + " " + click);


            UnityEngine.PlayerPrefs.SetString("GridButton", string.Empty);
            BriveVia.Engine.Entity.Block block = GridWasClicked(click);
            if (block != null)
            {
                GridClicked(block);
                return;
            }

            bool keepon = true;
            // KD.Tutorial.Clicked takes the click by ref, so it may change the name before
            // dispatch. A false result drops the click.
            if (ESS.TutorialOn)
            { keepon = KD.Tutorial.Clicked(ref click); }
            if (!keepon)
            { return; }

            switch (ESS.CurrentMode)
            {
                case Mode.MainMenu:
                    MainMenuClicked(click); 
                    break;
                case Mode.ComputerLevel:
                    ComputerLevelClicked(click);
                    break;
                case Mode.Help:
                    HelpClicked(click);
                    break;
                case Mode.Colors:
                    ColorsClicked(click);
                    break;
                case Mode.VictoryType:
                    VictoryTypeClicked(click);
                    break;
                case Mode.MapTypes:
                    MapTypeClicked(click);
                    break;
                case Mode.ComputerPersonality:
                    ComputerPersonalityClicked(click);
                    break;
                case Mode.Settings:
                    SettingsClicked(click);
                    break;
                case Mode.Multiplayer:
                    MultiplayerClicked(click);
                    break;
                case Mode.TerrainPlacement:
                    KD.TerrainPlacementer.Clicked(click);
                    break;
                case Mode.UnitPlacement:
                    // A true result from the unit selector ends placement and moves on to
                    // GameModeStep1.
                    if (UnitSelectorClicked(click))
                    { GameModeStep1(); }
                    break;
                case Mode.GameMenu:
                    GameMenuClicked(click);
                    break;
                case Mode.Game:
                    // During play, "UpShowGameMenu" opens the game menu. Every other name is
                    // treated as an ability choice.
                    if (click == "UpShowGameMenu")
                    {
                        HUDShow(HUD.GameMenu, true);
                        ESS.CurrentMode = Mode.GameMenu;
                        break;
                    }
                    KD.UnitAbility.UnitAbilitySelected(click);
                    break;
                case Mode.EndOfGame:
                    EndOfGameClick(click);
                    break;
                // Credits share the settings handler, so Cancel from credits returns to whatever
                // opened Settings.
                case Mode.Credits:
                    SettingsClicked(click);
                    break;
            }
        }

        /// <summary>
        /// Main menu actions. Every click first cancels network activity. New Game does not open
        /// the next panel itself. It sets AdShowing and calls KD.AD.ShowAd, and PostAdShown
        /// continues the chain.
        /// </summary>
        private void MainMenuClicked(string click)
        {
            KD.WWW.CancelAll();

            switch (click)
            {
                case "MMNewGame":
                    ESS.CurrentMode = Mode.AdShowing;
                    KD.AD.ShowAd();
                    break;
                case "MMContinue":
                    ContinueGame();
                    break;
                case "MMHelp":
                    Help(SettingsCalledBy.Menu);
                    break;
                case "MMSettings":
                    // The labels are rebuilt from the current settings before the panel opens.
                    SoundSettingText.text = "Sound: " + (Settings.Sound ? "On" : "Off");
                    MusicSettingText.text = "Music: " + (Settings.Music ? "On" : "Off");
                    SettingsFightText.text = "Animate Fights: " + (Settings.ShowFighting ? "On" : "Off");
                    HUDShow(HUD.MainMenu, false);
                    HUDShow(HUD.Settings, true);
                    ESS.CurrentMode = Mode.Settings;
                    SettingCalledBy = SettingsCalledBy.Menu;
                    break;
                case "MMWWWRemoveAds":
                    // In the paid version this button opens the multiplayer flow. In the free
                    // version it calls KD.AD.RemoveAds instead.
                    if (BriveVia.Engine.Constant.WESS.PaidVersion)
                    {
                        HUDShow(HUD.MainMenu, false);
                        ESS.CurrentMode = Mode.Multiplayer;
                        KD.WWW.StartWWWProcess();
                    }
                    else
                    { KD.AD.RemoveAds(); }
                    break;
            }
        }

        /// <summary>
        /// Called once the ad has been shown; moves on to choosing the computer level.
        /// </summary>
        private void PostAdShown()
        {
            if (ESS.CurrentMode != Mode.AdShowing)
            { return; }

                HUDShow(HUD.MainMenu, false);
                HUDShow(HUD.ComputerLevel, true);
                ESS.CurrentMode = Mode.ComputerLevel;

            // The tutorial prompt starts here, and its overlay is shown under this object.
            KD.Tutorial.Ask();
            TutGo.SetActive(true);
            TutGo.transform.parent = this.transform;
        }

        /// <summary>
        /// Maps the four level buttons to Level 0 through 3 and opens the colour panels. Cancel
        /// goes back to the main menu. Any other name is ignored and the panel stays open.
        /// </summary>
        void ComputerLevelClicked(string click)
        {
            switch (click)
            {
                case "ComputerLevel1":
                    Level = 0; break;
                case "ComputerLevel2":
                    Level = 1; break;
                case "ComputerLevel3":
                    Level = 2; break;
                case "ComputerLevelVelreviaNeuralNetwork":
                    Level = 3; break;
                case "Cancel":
                    HUDShow(HUD.ComputerLevel, false);
                    HUDShow(HUD.MainMenu, true);
                    ESS.CurrentMode = Mode.MainMenu;
                    return;
                default:
                    return;
            }
            HUDShow(HUD.ComputerLevel, false);
            HUDShow(HUD.Color, true);
            HUDShow(HUD.DragonColor, true);
            ESS.CurrentMode = ESS.Mode.Colors;
        }

        void ColorsClicked(string click)
        {
            Lo.g("ColorsClicked " + click);
            switch (click)
            {
                case "ColorRed":
                    Player1Color = TeamColor.Red; break;
                case "ColorBlue":
                    Player1Color = TeamColor.Blue; break;
                case "ColorYellow":
                    Player1Color = TeamColor.Yellow; break;
                case "ColorGreen":
                    Player1Color = TeamColor.Green; break;
                case "Cancel":
                    HUDShow(HUD.Color, false);
                    HUDShow(HUD.DragonColor, false);
                    HUDShow(HUD.MainMenu, true);
                    ESS.CurrentMode = Mode.MainMenu;
                    return;
            }
            HUDShow(HUD.Color, false);
            HUDShow(HUD.DragonColor, false);
            // Network games skip the victory and map panels. Level becomes -1 and the match starts
            // at once.
            if (KD.WWW.GameOn)
            {
                Level = -1;
                StartNewGame();
            }
            else
            {
                HUDShow(HUD.VictoryType, true);
                ESS.CurrentMode = Mode.VictoryType;
            }
        }

        /// <summary>
        /// Records the victory condition in three forms: the local VicType, the engine setup
        /// through VictorySetup, and the display string. In a network game the choice is also sent
        /// to the opponent as an int before the map panel opens.
        /// </summary>
        void VictoryTypeClicked(string click)
        {
            switch (click)
            {
                case "VicKillAll":
                    VicType = VictoryType.KillAllHumans;
                    // Kill-all uses the engine's KillAllUnits rule. Dragoncide and Regicide both
                    // use KillArchetype with different options, and castle capture uses
                    // CaptureTerrainType.
                    KD.GameControl.VictorySetup(BriveVia.Engine.Constant.WESS.VictoryType.KillAllUnits, Victories.KillAllHumans);
                    VictoryTypeString = ConstantStrings.KillAllHumans;
                    break;
                case "VicDragoncide":
                    VicType = SydeNia.Engine.Entity.Victories.VictoryType.Dragoncide;
                    KD.GameControl.VictorySetup(BriveVia.Engine.Constant.WESS.VictoryType.KillArchetype, Victories.Dragoncide);
                    VictoryTypeString = ConstantStrings.Dragoncide;
                    break;
                case "VicRegicide":
                    VicType = SydeNia.Engine.Entity.Victories.VictoryType.Regicide;
                    KD.GameControl.VictorySetup(BriveVia.Engine.Constant.WESS.VictoryType.KillArchetype, Victories.Regicide);
                    VictoryTypeString = ConstantStrings.Regicide;
                    break;
                case "VicCaptureCastle":
                    VicType = SydeNia.Engine.Entity.Victories.VictoryType.CaptureCastle;
                    KD.GameControl.VictorySetup(BriveVia.Engine.Constant.WESS.VictoryType.CaptureTerrainType, Victories.CaptureCastle);
                    VictoryTypeString = ConstantStrings.CaptureCastle;
                    break;
                case "Cancel":
                    HUDShow(HUD.VictoryType, false);
                    HUDShow(HUD.MainMenu, true);
                    ESS.CurrentMode = Mode.MainMenu;
                    KD.WWW.CancelAll();
                    return;
            }

            if (KD.WWW.GameOn)
            { KD.WWW.SendVictoryType((int)VicType); }

            HUDShow(HUD.VictoryType, false);
            HUDShow(HUD.MapType, true);
            ESS.CurrentMode = Mode.MapTypes;
        }

        /// <summary>
        /// Stores the computer's strategy and goes to the map panel. Cancel returns to the main
        /// menu.
        /// </summary>
        void ComputerPersonalityClicked(string click)
        {
            switch (click)
            {
                case "ComputerPersonalityAggressive":
                    ComputerStrategy = Strat.Aggressive; break;
                case "ComputerPersonalityDefensive":
                    ComputerStrategy = Strat.Defensive; break;
                case "ComputerPersonalityNeutral":
                    ComputerStrategy = Strat.Neutral; break;
                case "ComputerPersonalityRandom":
                    ComputerStrategy = Strat.Neutral; break;
                case "Cancel":
                    HUDShow(HUD.ComputerPersonality, false);
                    HUDShow(HUD.MainMenu, true);
                    ESS.CurrentMode = Mode.MainMenu;
                    return;
            }
            HUDShow(HUD.ComputerPersonality, false);
            HUDShow(HUD.MapType, true);
            ESS.CurrentMode = Mode.MapTypes;
        }

        /// <summary>
        /// Picks the map and then starts the game, or posts the choice in a network game. The paid
        /// version allows all seven maps, and the random button picks a value from 1 to 7 cast to
        /// MapType. The free version accepts only Normal: the other map names return without any
        /// change, and the random button calls KD.AD.RemoveAds.
        /// </summary>
        private void MapTypeClicked(string click)
        {
            if (BriveVia.Engine.Constant.WESS.PaidVersion)
            {
                switch (click)
                {
                    case "MapNormal":
                        KD.MapDisplayControl.MapType = MapType.Normal;
                        break;
                    case "MapBridge":
                        KD.MapDisplayControl.MapType = MapType.Bridge;
                        break;
                    case "MapPlains":
                        KD.MapDisplayControl.MapType = MapType.Plains;
                        break;
                    case "MapForest":
                        KD.MapDisplayControl.MapType = MapType.Forest;
                        break;
                    case "MapMountainPass":
                        KD.MapDisplayControl.MapType = MapType.MountainPass;
                        break;
                    case "MapStream":
                        KD.MapDisplayControl.MapType = MapType.Stream;
                        break;
                    case "MapLake":
                        KD.MapDisplayControl.MapType = MapType.Lake;
                        break;
                    case "MapRandomBuy":
                        int i = ESS.RandBetweenInclusive(1, 7);
                        KD.MapDisplayControl.MapType = (MapType)i;
                        break;
                    case "Cancel":
                        HUDShow(HUD.MapType, false);
                        HUDShow(HUD.MainMenu, true);
                        ESS.CurrentMode = Mode.MainMenu;
                        KD.WWW.CancelAll();
                        return;
                }
            }
            else
            {
                switch (click)
                {
                    case "MapNormal":
                        KD.MapDisplayControl.MapType = MapType.Normal;
                        break;
                    case "MapBridge":
                    case "MapPlains":
                    case "MapForest":
                    case "MapMountainPass":
                    case "MapStream":
                    case "MapLake":
                        return;
                    case "MapRandomBuy":
                        KD.AD.RemoveAds();
                        return;
                    case "Cancel":
                        HUDShow(HUD.MapType, false);
                        HUDShow(HUD.MainMenu, true);
                        ESS.CurrentMode = Mode.MainMenu;
                        KD.WWW.CancelAll();
                        return;
                }
            }

            Lo.g("MapTypeClicked", click, KD.MapDisplayControl.MapType);
            HUDShow(HUD.MapType, false);

            // In a network game the chosen map is sent as an int instead of starting locally.
            if (KD.WWW.GameOn)
            { KD.WWW.PostMapChoice((int)KD.MapDisplayControl.MapType); }
            else
            { StartNewGame(); }
        }

        /// <summary>
        /// Game menu actions. Main Menu calls Reset, which leaves the save in PlayerPrefs, so
        /// Continue stays available. Cancel resumes play. Help and Settings remember that they were
        /// opened from the game menu.
        /// </summary>
        private void GameMenuClicked(string click)
        {
            switch (click)
            {
                case "GMMainMenu":
                    Reset();
                    break;
                case "Cancel":
                    HUDShow(HUD.GameMenu, false);
                    ESS.CurrentMode = Mode.Game;
                    return;
                case "GMHelp":
                    Help(SettingsCalledBy.GameMenu);
                    break;
                case "GMSettings":
                    HUDShow(HUD.GameMenu, false);
                    HUDShow(HUD.Settings, true);
                    GameText.text = string.Empty;
                    SettingCalledBy = SettingsCalledBy.GameMenu;
                    ESS.CurrentMode = Mode.Settings;
                    return;
            }
        }

        public void ShowSubmitScoreAtEnd()
        {
            SubmitScore.SetActive(true);

        }

        /// <summary>
        /// Toggles each setting and refreshes its label right away. Cancel stops the credits roll,
        /// hides the settings and credits panels, and returns to the main menu or game menu
        /// according to SettingCalledBy. Only the main-menu route also cancels network activity.
        /// </summary>
        private void SettingsClicked(string click)
        {
            switch (click)
            {
                case "SettingsSound":
                    Settings.ToggleSound();
                    SoundSettingText.text = "Sound: " + (Settings.Sound ? "On" : "Off");
                    break;
                case "SettingsMusic":
                    Settings.ToggleMusic();
                    MusicSettingText.text = "Music: " + (Settings.Music ? "On" : "Off");
                    // The music source follows the new setting at once: it stops when music is off
                    // and plays when it is on.
                    AudioSource aud = Music.GetComponent<AudioSource>();
                    if (!Settings.Music)
                    { aud.Stop(); }
                    else
                    { aud.Play(); }
                    break;
                case "SettingsFight":
                    Settings.ToggleFight();
                    SettingsFightText.text = "Animate Fights: " + (Settings.ShowFighting ? "On" : "Off");
                    break;
                case "SettingsHighScores":
                    KD.WWW.ShowHighScores();
                    break;
                case "SettingsCredits":
                    Credits();
                    break;
                case "Cancel":
                    CreditScrollOn = false;
                    HUDShow(HUD.Settings, false);
                    HUDShow(HUD.Credits, false);
                    HUDShow(HUD.CreditsCancel, false);
                    if (SettingCalledBy == SettingsCalledBy.Menu)
                    {
                        HUDShow(HUD.MainMenu, true);
                        ESS.CurrentMode = Mode.MainMenu;
                        KD.WWW.CancelAll();
                    }
                    else if (SettingCalledBy == ESS.SettingsCalledBy.GameMenu)
                    {
                        HUDShow(HUD.GameMenu, true);
                        ESS.CurrentMode = ESS.Mode.GameMenu;
                    }
                    return;
            }
        }

        /// <summary>
        /// Opens credits from Settings and starts the roll at position 0. Update keeps calling
        /// CreditScroll while CreditScrollOn is true.
        /// </summary>
        private void Credits()
        {
            ESS.CurrentMode = ESS.Mode.Credits;
            HUDShow(HUD.Settings, false);
            HUDShow(HUD.Credits, true);
            CreditScrollOn = true;
            HUDCreditsScroller.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        }

        /// <summary>
        /// Roll...
        /// </summary>
        void CreditScroll()
        {
            if (CreditScrollOn == false) { return; }
            float y = HUDCreditsScroller.transform.localPosition.y + (100.0f / UH.FPS);
            if(y>=1750.0f)
            {
                SettingsClicked("Cancel");
            }
            else
            { HUDCreditsScroller.transform.localPosition = new Vector3(0.0f, y, 0.0f); }
            
        }

        /// <summary>
        /// Opens the help units panel and records the caller for Cancel. The Run Tutorial button
        /// appears only when help is opened from the main menu, not during a game.
        /// </summary>
        private void Help(ESS.SettingsCalledBy calledBy)
        {
            SettingOrHelpCalledBy = calledBy;
            ESS.CurrentMode = ESS.Mode.Help;
            if (calledBy == ESS.SettingsCalledBy.Menu)
            {
                HUDShow(HUD.MainMenu, false);
                ButtonRunTutorial.SetActive(true);
            }
            else if (calledBy == ESS.SettingsCalledBy.GameMenu)
            {
                HUDShow(HUD.GameMenu, false);
                ButtonRunTutorial.SetActive(false);
            }
            HUDShow(HUD.Help, true);
        }

        private void HelpClicked(string click)
        {
            switch (click)
            {
                // Starting the tutorial puts its overlay back under the computer-level panel
                // before KD.Tutorial.Run.
                case "HelpTut":
                    Lo.g("this.TutGo.transform.parent = this.HUDComputerLevel.transform");
                    TutGo.transform.parent = HUDComputerLevel.transform;
                    TutGo.SetActive(true);
                    KD.Tutorial.Run();
                    break;
                case "Cancel":
                    HUDShow(HUD.Help, false);
                    if (SettingOrHelpCalledBy == SettingsCalledBy.Menu)
                    {
                        HUDShow(HUD.MainMenu, true);
                        ESS.CurrentMode = ESS.Mode.MainMenu;
                        KD.WWW.CancelAll();
                    }
                    else if (SettingOrHelpCalledBy == ESS.SettingsCalledBy.GameMenu)
                    {
                        HUDShow(HUD.GameMenu, true);
                        ESS.CurrentMode = ESS.Mode.GameMenu;
                    }
                    break;
            }
        }

        private void MultiplayerClicked(string click)
        {
            switch (click)
            {
                case "WWWFind":
                    KD.WWW.FindPrivateRoom();
                    break;
                case "WWWCreate":
                    KD.WWW.CreatePrivateRoom();
                    break;
                case "WWWRandom":
                    KD.WWW.JoinRandomRoom();
                    break;
                case "WWWOK":
                    KD.WWW.CreateFindOK();
                    break;
                case "Cancel":
                    HUDShow(HUD.Multiplayer, false);
                    HUDShow(HUD.MainMenu, true);
                    KD.WWW.CancelAll();
                    ESS.CurrentMode = Mode.MainMenu;
                    return;
            }
        }

        private bool UnitSelectorClicked(string click)
        {
            return KD.UnitPlacement.UnitSelectorClicked(click);
        }

        
        /// <summary>
        /// Only called from MouseClick2.
        /// </summary>
        private void GridClicked(BriveVia.Engine.Entity.Block b)
        {
            bool keepon = true;
            if (ESS.TutorialOn)
            {
                keepon = KD.Tutorial.Clicked(b);
            }
            Lo.g("keepon", keepon);
            if (!keepon)
            { return; }

            KD.MapDisplayControl.SquareSelected(b);
            switch (ESS.CurrentMode)
            {
                case Mode.TerrainPlacement:
                    // When SelectSquareForTerrain reports true, terrain placement is finished and
                    // unit placement begins.
                    if (KD.TerrainPlacementer.SelectSquareForTerrain(b))
                    {
                        KD.UnitPlacement.SetupUnitSelector();
                        ESS.CurrentMode = Mode.UnitPlacement;
                    }
                    break;
                case Mode.UnitPlacement:
                    if (KD.UnitPlacement.SelectSquareForUnit(b))
                    {
                        Lo.g("GridClicked UnitPlacement true");
                        GameModeStep1();
                    }
                    else
                    {
                        Lo.g("GridClicked UnitPlacement false");
                    }
                    break;
                case Mode.Game:
                    Turn turn;
                    // SquareSelectedDuringGame returns true only when the click finished a move,
                    // and it supplies the turn through the out parameter.
                    if (KD.UnitAbility.SquareSelectedDuringGame(b,out turn))
                    {
                        HumanTurnsTaken++;
                        // The counter starts at 0 after every handover, so one finished move (0
                        // becomes 1) passes the turn to the opponent. The counter is then cleared.
                        if (HumanTurnsTaken >= 1)
                        {
                            HumanTurnsTaken = 0;


                            GameText.text = ConstantStrings.OpponentsTurn;
                            CurrentPlayerTurn = KD.GameControl.PlayingAsOpponent.PlayerID;
                            if (turn.TurnOver)
                            { CurrentPlayerTurn = KD.GameControl.PlayingAsOpponent.PlayerID; }

                            KD.UnitAnimation.RemoveExpiredAnimations(KD.GameControl.PlayingAsHuman.PlayerID);
                            KD.WWW.SendTurn(turn);

                            // Saves with endOfOpponentTurn false, so a continued game resumes on
                            // the computer's move.
                            SaveGame(false);

                            if (GameOverCheck())
                            { return; }


                        }
                    }
                    break;
                case Mode.EndOfGame:
                    break;
            }
        }

        /// <summary>
        /// Asks the game control for a result and returns false while the game continues. On a win
        /// it sets GameIsOver and EndOfGame mode, shows the result panel, reports the outcome to
        /// the network in a network game, offers score submission and deletes the save. Any winner
        /// other than the opponent counts as "You win!!!".
        /// </summary>
        private bool GameOverCheck()
        {
            BriveVia.Engine.Constant.WESS.GameOver go = KD.GameControl.GameOver();
            if (go.Over == false)
            { return (false); }
            GameIsOver = true;
            ESS.CurrentMode = Mode.EndOfGame;

            string gameOverString = "You win!!!";
            if (go.WinningPlayer.PlayerID == KD.GameControl.PlayingAsOpponent.PlayerID)
            { gameOverString = "You lost!"; }

            GameText.text = string.Empty;
            HUDShow(HUD.GameOver, true);

            if (KD.WWW.GameOn)
            { KD.WWW.GameOver(go.WinningPlayer.PlayerID == KD.GameControl.PlayingAsHuman.PlayerID); }

            GameOverWinner.text = gameOverString;
            ShowSubmitScoreAtEnd();

            WipeSave();
            return (true);
        }

        /// <summary>
        /// Game-over actions. Main Menu turns GameOn off before Reset, so Reset reads GameOn as
        /// false and hides the status indicator. Submit Score sends the current game level.
        /// </summary>
        private void EndOfGameClick(string click)
        {
            switch (click)
            {
                case "GOMainMenu":
                    KD.WWW.GameOn = false;
                    Reset();
                    break;
                case "GOSubmitScore":
                    KD.WWW.SumbitScore(KD.GameControl.Level);
                    break;
            }
        }
        #endregion

        #region Moving between the 3 states: Place Units, Place Terrain
        /// <summary>
        /// When we are done placing units and terrain, we come here. For single player the game starts straight away, for WWW games we send our set up to the opponent and wait.
        /// </summary>
        public void GameModeStep1()
        {
            HUDUnitSelect.gameObject.SetActive(false);
            HUDTerrainDetails.gameObject.SetActive(true);
            KD.UnitAbility.ShowUnitStats(null, null);
            WhoseTurnText();

            if (!KD.WWW.GameOn)
            {
                ESS.CurrentMode = Mode.Game;
                ShowUpperRegion(true);
                GameText.text = ConstantStrings.YourTurn;

                KD.MapDisplayControl.SquareResetAll();
            }
                // For WWW, tell the opponent how we got em set up...
            else
            {
                GameText.text = "Awaiting opponent to finish placement stage, please wait.";
                KD.WWW.SendUnitsAndTerrain();
                KD.MapDisplayControl.SquareResetAll();
            }
        }

        /// <summary>
        /// Shows or hides the in-game top bar and refreshes its score text in the same format
        /// Update uses.
        /// </summary>
        void ShowUpperRegion(bool show)
        {
            HUDShow(HUD.DuringGame, show);
            UpScore.text = string.Format("Victory: {0}\nScore: {1}", 
                VictoryTypeString, 
                Settings.Score.ToString("0000"));
        }
        #endregion


        #region Terrain stuff
        /// <summary>
        /// Places one player's serialized units and custom terrain on the board. Player1 faces N,
        /// Player2 faces S, and any other player ID faces W. From a save, only living units are
        /// recreated, with their saved state copied. From the network, every unit is created with
        /// its alive flag, but only living ones are drawn. Terrain overrides are applied after the
        /// units.
        /// </summary>
        public void LoadUnitsAndTerrain(BriveVia.Engine.Entity.Player player, BriveVia.Engine.Entity.UnitsAndTerrainSerializable uat, bool fromLoadGame)
        {
            Lo.g("LoadUnitsAndTerrain", "player=", player, "fromLoadGame=", fromLoadGame);

            UH.ResetGameObjectHash();

            Direction direction = Direction.W; 

            if (player.PlayerID == Engine.Entity.Players.Player1.PlayerID)
            { direction = Direction.N; }
            else if (player.PlayerID == Engine.Entity.Players.Player2.PlayerID)
            { direction = Direction.S; }

            foreach (UnitsAndTerrainSerializable.UnitSerializable unit in uat.UnitSerialized)
            {
                // Archetype and block lookups use dictionary indexers, so an unknown archetype,
                // block or terrain ID in the data throws KeyNotFoundException.
                BriveVia.Engine.Entity.Archetype archetype = Engine.Entity.Archetypes.ArchetypesByID[unit.ArchetypeID];
                BriveVia.Engine.Entity.Unit u=null;

                int numberLeft;

                if (fromLoadGame)
                {
                    // Dead units from a save are skipped entirely, so no Unit object exists for
                    // them after loading.
                    if (unit.Alive == 1)
                    {
                        u = KD.GameControl.CreateUnitFromLoadGame(unit);

                        u.Alive = unit.Alive == 1;
                        u.ArchetypeID = unit.ArchetypeID;
                        u.GameID = unit.GameID;
                        u.HealthPoints = unit.HealthPoints;
                        u.Location = KD.GameControl.Cached.Map.BlocksByBlockID[unit.LocationBlockID];
                        u.ManaPoints = unit.ManaPoints;
                        u.PlayerID = unit.PlayerID;
                        u.PrevLocation = KD.GameControl.Cached.Map.BlocksByBlockID[unit.PrevLocationBlockID];
                    }
                }
                else
                {
                    // Units from the network are created with their UnitID offset by 100.
                    // CreateUnitAtPosition also returns a count through numberLeft, which this
                    // code does not use.
                    u = KD.GameControl.CreateUnitAtPosition(unit.UnitID + 100, archetype, KD.GameControl.Cached.Map.BlocksByBlockID[unit.LocationBlockID], player, unit.Alive == 1, out numberLeft);
                }

                // Only living units get a board model and an HP and mana display. The direction
                // chosen above orients the model.
                if (unit.Alive == 1)
                {

                    Archetype unitArchetype = Engine.Entity.Archetypes.ArchetypesByID[u.ArchetypeID];


                    KD.MapDisplayControl.PlaceUnitAtPointForUnitPlacementPhase(unitArchetype, u.Location, true, u.UnitID, direction, player);
                    KD.UnitAnimation.DrawHPMana(u,0,0,0,KD.GameControl.PlayingAsHuman.PlayerID,KD.GameControl.Cached);
                }
            }

            Lo.g("uat.CustomTerrains.Count=",uat.CustomTerrains.Count);
            foreach (UnitsAndTerrainSerializable.TerrainSimple ct in uat.CustomTerrains)
            {
                Lo.g("ct.TerrainID=",ct.TerrainID, "ct.Blocked=",ct.Blocked.ToString());
                BriveVia.Engine.Entity.Block block = KD.GameControl.Cached.Map.BlocksByBlockID[ct.Blocked.BlockID];
                BriveVia.Engine.Entity.TerrainType tt = Engine.Entity.TerrainTypes.TerrainTypesByID[ct.TerrainID];
                KD.MapDisplayControl.SetTerrainType(block, tt);
            }

            // After the opponent's data arrives over the network, this checks whether play can
            // start. ContinueGame passes true and sets the mode itself.
            if (fromLoadGame == false)
            { PostWWWPlayerUnitsTerrainReceived(); }

        }

        /// <summary>
        /// Once we are waiting for the opponent's units and terrain and they have arrived, the game starts; the master client takes the first turn.
        /// </summary>
        public void PostWWWPlayerUnitsTerrainReceived()
        {
            Lo.g("PostWWWPlayerUnitsTerrainReceived");
            // This runs every frame from Update while waiting. It only proceeds while the status
            // is WaitingForUnitsAndTerrain and the opponent's units have arrived, and it changes
            // the status itself, so the game start happens once.
            if (KD.WWW.Status != WWWState.WaitingForUnitsAndTerrain || KD.GameControl.GetUnitsForPlayer(KD.GameControl.PlayingAsOpponent.PlayerID).Count == 0)
            { return; }

                ESS.CurrentMode = Mode.Game;
                ShowUpperRegion(true);



                KD.MapDisplayControl.SquareResetAll();

                // PhotonNetwork.isMasterClient decides who moves first: the master gets YourTurn
                // and the other client waits for the next turn.
                if(PhotonNetwork.isMasterClient)
                { 
                    KD.WWW.Status = WWWState.YourTurn;
                    GameText.text = ConstantStrings.YourTurn;
                }
                else
                { 
                    KD.WWW.Status = WWWState.WaitingForNextTurn;
                    GameText.text = ConstantStrings.OpponentsTurn;
                }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Compares to list of block button name
        /// </summary>
        private BriveVia.Engine.Entity.Block GridWasClicked(string click)
        {
            if (!click.StartsWith("GridBlock"))
            { return (null); }

            int blockID = Convert.ToInt32(click.Substring(9));
            Lo.g("GridWasClicked", blockID);
            return (KD.GameControl.Cached.Map.BlocksByBlockID[blockID]);
        }

        /// <summary>
        /// When game is over or when we get a new game, wipe the save
        /// </summary>
        private void WipeSave()
        {
            Lo.g("WipeSave");
            PlayerPrefs.SetString("DragonknightGameData", null);
            if (PlayerPrefs.HasKey("DragonknightGameData"))
            {
                PlayerPrefs.DeleteKey("DragonknightGameData");
            }
        }
        #endregion

        #region Continue game stuff
        /// <summary>
        /// Saves the single player game (map, units and terrain, turn, score, level, map type, strategy and victory) so it can be continued later
        /// </summary>
        /// <param name="endOfOpponentTurn"></param>
        private void SaveGame(bool endOfOpponentTurn)
        {
            if (ESS.TutorialOn || GameIsOver || KD.WWW.GameOn)
            { return; }
            BriveVia.Engine.Entity.LoadGameData lgd = new BriveVia.Engine.Entity.LoadGameData();
            Lo.g("SaveGame");
            BriveVia.Engine.Entity.UnitsAndTerrainSerializable player1UaT = KD.GameControl.GetUnitsAndTerrainForWWW(true, KD.GameControl.PlayingAsHuman.PlayerID);
            BriveVia.Engine.Entity.UnitsAndTerrainSerializable player2UaT = KD.GameControl.GetUnitsAndTerrainForWWW(true, KD.GameControl.PlayingAsOpponent.PlayerID);
            BriveVia.Engine.Entity.MapSerializable ms = KD.GameControl.GetMapSerializable();

            List<VictoryArray> victories = new List<VictoryArray>();
            // The victory options dictionary, keyed by player ID, is flattened into a list of
            // pairs, and ContinueGame rebuilds it. A null dictionary is saved as an empty list.
            if (KD.GameControl.VictoryOptID != null)
            {
                foreach (KeyValuePair<int, int> kvp in KD.GameControl.VictoryOptID)
                {
                    victories.Add(
                        new VictoryArray()
                        { OptionID = kvp.Value, PlayerID = kvp.Key });
                }
            }

            lgd.Map = ms;
            lgd.Player1UnitsAndTerrain = player1UaT;
            lgd.Player2UnitsAndTerrain = player2UaT;
            lgd.Player1Turn = endOfOpponentTurn;
            lgd.PlayerTurnsTaken = HumanTurnsTaken;
            lgd.Score = Settings.Score;
            lgd.Level = Level;
            lgd.MapType = (int)KD.MapDisplayControl.MapType;
            lgd.Strat = (int)ComputerStrategy;
            lgd.VictoryOptIDs = victories;
            lgd.VictoryType = (int)KD.GameControl.Victory;

            string s = BriveVia.Engine.Data.Serializer.SerializeLoadGameData(lgd);
            Lo.g(s);

            PlayerPrefs.SetString("DragonknightGameData", s);
        }

        /// <summary>
        /// Restores a saved single-player game and reports success. A missing key or a string that
        /// does not deserialize returns false and leaves the main menu showing. The order matters:
        /// the map is set up and redrawn first, then the victory rule, then the players, then both
        /// armies, and finally the turn.
        /// </summary>
        bool ContinueGame()
        {
            if (!PlayerPrefs.HasKey("DragonknightGameData"))
            { return (false); }
            string savedGameData = PlayerPrefs.GetString("DragonknightGameData");
            BriveVia.Engine.Entity.LoadGameData lgd = BriveVia.Engine.Data.Serializer.DeserializeLoadGameData(savedGameData);
            if (lgd == null)
            {
                return (false);
            }

            GameIsOver = false;

            UnitsAndTerrainSerializable player1UaT = lgd.Player1UnitsAndTerrain;
            UnitsAndTerrainSerializable player2UaT = lgd.Player2UnitsAndTerrain;

            KD.GameControl.SetupMap(lgd);

            KD.MapDisplayControl.RedrawMap();


            BriveVia.Device.Business.SettingsVelrevia.Score = lgd.Score;
            Level = lgd.Level;

            Lo.g("ContinueGame level="+lgd.Level.ToString());

            

            BriveVia.Engine.Constant.WESS.VictoryType vicType = (BriveVia.Engine.Constant.WESS.VictoryType)lgd.VictoryType;

            switch (vicType)
            {
                // Kill-all is restored with no per-player options. The other types rebuild the
                // dictionary from the saved list.
                case BriveVia.Engine.Constant.WESS.VictoryType.KillAllUnits:
                    KD.GameControl.VictorySetup(vicType, null);
                    VictoryTypeString = ConstantStrings.KillAllHumans;
                    break;
                default:

                    Dictionary<int, int> victories = new Dictionary<int, int>();

                    foreach (VictoryArray c in lgd.VictoryOptIDs)
                    {
                        // Dictionary.Add throws on a repeated PlayerID. Since ContinueGame is
                        // reached from Update, that exception ends in Update's catch and quits the
                        // application.
                        victories.Add(c.PlayerID, c.OptionID);
                    }

                    KD.GameControl.VictorySetup(vicType, victories);

                    switch (vicType)
                    {


                        case BriveVia.Engine.Constant.WESS.VictoryType.CaptureTerrainType:
                            VictoryTypeString = ConstantStrings.CaptureCastle;
                            break;
                        case BriveVia.Engine.Constant.WESS.VictoryType.KillArchetype:
                            // Regicide and Dragoncide share KillArchetype, so the label is chosen
                            // by Player1's target: Regicide if it is the Queen archetype,
                            // Dragoncide for anything else.
                            if (victories[Engine.Entity.Players.Player1.PlayerID] == Engine.Entity.Archetypes.Queen.ArchetypeID)
                            { VictoryTypeString = ConstantStrings.Regicide; }
                            else
                            { VictoryTypeString = ConstantStrings.Dragoncide; }
                            break;
                    }
                    break;
            }
            // A saved level of -1 is set up as level 2. The Level field keeps the -1 loaded above.
            if (lgd.Level == -1)
            { 
                lgd.Level = 2;
            }

            KD.GameControl.SetupSinglePlayerGame(lgd.Level, (MapType)lgd.MapType,
                (TeamColor)player1UaT.TeamColor, (Strat)lgd.Strat,
                Engine.Entity.Players.Player1, Engine.Entity.Players.Player2, true);
            // The computer's army keeps the colour it was saved with, not a new random one.
            KD.GameControl.PlayingAsOpponent.Color = (TeamColor)player2UaT.TeamColor;

            // Both armies load with fromLoadGame true, so PostWWWPlayerUnitsTerrainReceived is not
            // called here.
            LoadUnitsAndTerrain(KD.GameControl.PlayingAsHuman, player1UaT, true);
            LoadUnitsAndTerrain(KD.GameControl.PlayingAsOpponent, player2UaT, true);

            HumanTurnsTaken = lgd.PlayerTurnsTaken;

            // The saved turn flag decides who moves next. When it is the opponent's turn, Update's
            // ComputerTurn picks it up on the next frame because the mode is Game.
            if (lgd.Player1Turn)
            {
                CurrentPlayerTurn = KD.GameControl.PlayingAsHuman.PlayerID;
                GameText.text = ConstantStrings.YourTurn;
            }
            else
            {
                CurrentPlayerTurn = KD.GameControl.PlayingAsOpponent.PlayerID;
                GameText.text = ConstantStrings.OpponentsTurn;
            }

            ESS.CurrentMode = Mode.Game;
            HUDShow(HUD.MainMenu, false);
            ShowUpperRegion(true);
            
            return (true);
        }
        #endregion

        /// <summary>
        /// If free version, set some of the map buttons to red with an overlay of red
        /// </summary>
        void RedifyMapTypes() 
        {
            Threesome(HBCEBridgeP, HBCEBridgeB, HBCEBridgeT);
            Threesome(HBCEForestP, HBCEForestB, HBCEForestT);
            Threesome(HBCEPlainsP, HBCEPlainsB, HBCEPlainsT);
            Threesome(HBCELakeP, HBCELakeB, HBCELakeT);
            Threesome(HBCEMoutainPassP, HBCEMoutainPassB, HBCEMoutainPassT);
            Threesome(HBCEStreamP, HBCEStreamB, HBCEStreamT);

            UH.Visible(HUDMapRandomBuy1, BriveVia.Engine.Constant.WESS.FreeVersion);
            UH.Visible(HUDMapRandomBuy2, BriveVia.Engine.Constant.WESS.PaidVersion);

            if (BriveVia.Engine.Constant.WESS.FreeVersion)
            { 
                HUDMapRandomBuy1.text = ConstantStrings.MapTypeBuyFullVersion;
                HUDMapRandomBuy1.fontSize = 50;
                HUDMapRandomBuy2.text = string.Empty;
            }
            else
            {
                HUDMapRandomBuy1.text = ConstantStrings.MapTypeQuestionMark;
                HUDMapRandomBuy1.fontSize = 200;
                HUDMapRandomBuy2.text = ConstantStrings.MapTypeRandom;
            }
        }

        /// <summary>
        /// In the free version it marks the three parts of one map button red, turns two of them
        /// pink, locks their colour and clears their Name fields. In the paid version it only logs.
        /// </summary>
        void Threesome(HUDButtonClickedEvent hbceP, HUDButtonClickedEvent hbceB, HUDButtonClickedEvent hbceT)
        {
            Lo.g("Threesome", hbceP, hbceB, hbceT);
            if (BriveVia.Engine.Constant.WESS.FreeVersion)
            {

                hbceP.MakeRed = true;
                hbceB.MakeRed = true;
                hbceT.MakeRed = true;
                hbceP.TurnPink();
                hbceB.TurnPink();
                hbceP.NoColorChange = true;
                hbceB.NoColorChange = true;
                hbceT.NoColorChange = true;

                hbceP.Name = string.Empty;
                hbceB.Name = string.Empty;
                hbceT.Name = string.Empty;
            }
        }

        /// <summary>
        /// Sets the turn prompt from CurrentPlayerTurn: "your turn" when it equals the human's ID,
        /// otherwise the opponent's turn.
        /// </summary>
        public void WhoseTurnText()
        {
            if (CurrentPlayerTurn == KD.GameControl.PlayingAsHuman.PlayerID)
            { GameText.text = ConstantStrings.YourTurn; return; }
            GameText.text = ConstantStrings.OpponentsTurn;
        }
    }
}
