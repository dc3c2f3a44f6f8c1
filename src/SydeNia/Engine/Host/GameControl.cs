/*
 * Holds a Selbemex engine and exposes it to the host: setup methods build or rebuild it, and the
 * rest forward queries, moves, attacks and turn changes. The constructor builds a starting engine
 * with no map; SetupSinglePlayerGame later replaces it with one built for a chosen level and map,
 * after resolving a random computer strategy and picking an opponent colour. Victory settings from
 * VictorySetup are held here and only read when an engine is built, so VictorySetup has to run
 * before SetupSinglePlayerGame to take effect. Turn methods start the opponent's turn and then
 * hand the turn back to the human.
 */
using System;
using System.Collections.Generic;
using SydeNia.Engine.Business;
using SydeNia.Engine.Constant;
using static SydeNia.Engine.Constant.DWESS;
using SydeNia.Engine.Data;
using SydeNia.Engine.Data.Maps;
using SydeNia.Engine.Entity;
using UnityEngine;
using BriveVia.Engine.Business;
using static BriveVia.Engine.Constant.WESS;
using BriveVia.Engine.Data;
using BriveVia.Engine.Entity;
using BriveVia.Engine.Entity.Score;
using BriveVia.Engine.Host;
using Attack = BriveVia.Engine.Entity.Attack;

namespace SydeNia.Engine.Host
{
	/// <summary>
	/// Host-side facade over the Selbemex engine instance. Nearly every member forwards to WGame,
	/// so WGame is replaced wholesale whenever a single-player game is set up, and any reference to
	/// the old Cached data goes stale at that point.
	/// </summary>
	public class GameControl
	{
		/// <summary>
		/// Level the engine is built for; SetupSinglePlayerGame overwrites it, and it is only read
		/// when an engine is constructed.
		/// </summary>
		public int Level = 1;
		SydeNia.Engine.Constant.DWESS.MapType MapType;
		/// <summary>
		/// Victory and VictoryOptID are passed to each new Selbemex; changing them through
		/// VictorySetup does not reach an engine that already exists. VictoryOptID stays null until
		/// VictorySetup sets it.
		/// </summary>
		public BriveVia.Engine.Constant.WESS.VictoryType Victory = BriveVia.Engine.Constant.WESS.VictoryType.KillAllUnits;
		Selbemex WGame;
		/// <summary>
		/// Clock-seeded generator, used here only for the opponent colour pick.
		/// </summary>
		BriveVia.Engine.Constant.Randomizer Ranz;
		public Dictionary<int,int> VictoryOptID;
		public Player PlayingAsHuman = new Player();
		public Player PlayingAsOpponent = new Player();
		public GameControl ()
		{
            // Seed example: at 14:30:12.500 it is 14*30 + 500 - (12 + 1) = 907; the value can also
            // be negative, e.g. 00:00:30.000 gives -31.
            Ranz = new BriveVia.Engine.Constant.Randomizer((DateTime.Now.Hour * DateTime.Now.Minute + DateTime.Now.Millisecond) - (DateTime.Now.Second + 1));

            
            // Deep copy of the per-archetype max-count tables, so the engine works on its own
            // nested dictionaries and not on the shared Archetypes.ArchetypesMaxCountAllowed.
            Dictionary<int, Dictionary<int, int>> archetypesMaxCountAllowed = new Dictionary<int, Dictionary<int, int>>();
			foreach(KeyValuePair<int,Dictionary<int,int>> kvp in Archetypes.ArchetypesMaxCountAllowed){
				archetypesMaxCountAllowed.Add(kvp.Key, new Dictionary<int, int>());
				foreach(KeyValuePair<int,int> kvpz in kvp.Value){
					archetypesMaxCountAllowed[kvp.Key].Add(kvpz.Key, kvpz.Value);
				}
			}

            Seed seed = null;
            // Level is still 1 here, so the constructor always takes SeedsHardcoded.Level2; the
            // table maps 0 and any unlisted value to Level1, 1 to Level2 and 2 to Level3.
            switch (Level)
            {
                case 0:
                default:
                    seed = SydeNia.Engine.Data.SeedsHardcoded.Level1;
                    break;
                case 1:
                    seed = SydeNia.Engine.Data.SeedsHardcoded.Level2;
                    break;
                case 2:
                    seed = SydeNia.Engine.Data.SeedsHardcoded.Level3;
                    break;
            }

            // The map argument is null; SetupMap, SetMap or SetupSinglePlayerGame supply a map
            // later.
            WGame = new Selbemex(this.Level, 1, 1, archetypesMaxCountAllowed, Archetypes.ArchetypesByID, Effects.EffectsByID, Attacks.AttacksByID, Alignments.AlignmentTypesByID, TerrainTypes.TerrainTypesByID, Elements.ElementsByID, Strategies.StrategiesByID, Players.PlayersByID, null, Victory, VictoryOptID, 31f, DWESS.MaxMovementAnArchetypeCanTake, seed);
		}

        public Cache Cached
        {
            get
            {
                return this.WGame.Cached;
            }
        }


		public void Reset(){
			WGame.Reset();
		}

		public void SetupSinglePlayerGame(int level, MapType mapType, TeamColor playingAsHumanColor, SydeNia.Engine.Constant.DWESS.Strat computerStrategy, Player playingAs, Player playingAsOpponent, bool doNotSetupNewMap){
			Lo.g("SetupSinglePlayerGame", "level=", level, "mapTyp=", mapType, "playingAsHumanColor=", playingAsHumanColor, "computerStrategy=", computerStrategy, "playingAs=", playingAs, "playingAsOpponent=", playingAsOpponent, "doNotSetupNewMap=", doNotSetupNewMap);

			// The caller's Player objects are kept, given their colours below, then registered
			// with the new engine.
			PlayingAsHuman = playingAs;
			PlayingAsOpponent = playingAsOpponent;
			// Strat.Random is resolved here to one of the three concrete strategies via
			// DWESS.RandBetweenInclusive.
			if(computerStrategy == SydeNia.Engine.Constant.DWESS.Strat.Random){
				switch (SydeNia.Engine.Constant.DWESS.RandBetweenInclusive(1,3)) {
					case 1:
						computerStrategy = SydeNia.Engine.Constant.DWESS.Strat.Aggressive;
						break;
					case 2:
						computerStrategy = SydeNia.Engine.Constant.DWESS.Strat.Defensive;
						break;
					case 3:
						computerStrategy = SydeNia.Engine.Constant.DWESS.Strat.Neutral;
						break;
				}
			}

			BriveVia.Engine.Constant.WESS.TeamColor opponentColor = TeamColor.Green;
			// pick chooses among the three colours other than the human's; e.g. a Red human with
			// pick 2 gets Blue, and a colour with no case of its own, such as Blue, uses the
			// default row Green, Red, Yellow.
			int pick = this.Ranz.RandBetweenInclusive(1, 3);
			switch (playingAsHumanColor) {
			default:
			        switch (pick)
			        {
			            case 1:
			                opponentColor = TeamColor.Green;
			                break;
			            case 2:
			                opponentColor = TeamColor.Red;
			                break;
			            case 3:
			                opponentColor = TeamColor.Yellow;
			                break;
			            default:
			                opponentColor = TeamColor.Green;
			                break;
			        }
			        break;
			    case TeamColor.Red:
			        switch (pick)
			        {
			            case 1:
			                opponentColor = TeamColor.Green;
			                break;
			            case 2:
			                opponentColor = TeamColor.Blue;
			                break;
			            case 3:
			                opponentColor = TeamColor.Yellow;
			                break;
			            default:
			                opponentColor = TeamColor.Green;
			                break;
			        }
                    break;
                case TeamColor.Yellow:
                    switch (pick)
                    {
                        case 1:
                            opponentColor = TeamColor.Green;
                            break;
                        case 2:
                            opponentColor = TeamColor.Red;
                            break;
                        case 3:
                            opponentColor = TeamColor.Blue;
                            break;
                        default:
                            opponentColor = TeamColor.Green;
                            break;
                    }
                    break;
                case TeamColor.Green:
                    switch (pick)
                    {
                        case 1:
                            opponentColor = TeamColor.Blue;
                            break;
                        case 2:
                            opponentColor = TeamColor.Red;
                            break;
                        case 3:
                            opponentColor = TeamColor.Yellow;
                            break;
                        default:
                            // This inner default is unreachable while pick stays within 1..3. Its
                            // colour would clash with a Green human.
                            opponentColor = TeamColor.Green;
                            break;
                    }
                    break;
			}
			PlayingAsHuman.Color = playingAsHumanColor;
			PlayingAsOpponent.Color = opponentColor;


			// Fresh deep copy for the new engine, as in the constructor.
			Dictionary<int, Dictionary<int, int>> archetypesMaxCountAllowed = new Dictionary<int, Dictionary<int, int>>();
			foreach(KeyValuePair<int,Dictionary<int,int>> kvp in Archetypes.ArchetypesMaxCountAllowed){
				archetypesMaxCountAllowed.Add(kvp.Key, new Dictionary<int, int>());
				foreach(KeyValuePair<int,int> kvpz in kvp.Value){
					archetypesMaxCountAllowed[kvp.Key].Add(kvpz.Key, kvpz.Value);
				}
			}
			// MapType must be set before the CreateNewMap call below, which reads the field.
			Level = level;
			MapType = mapType;

            BriveVia.Engine.Business.MapController mc = null;
            // The copy has to be taken before WGame is replaced, because it comes from the engine
            // that is about to be discarded.
            if (doNotSetupNewMap) {
                Lo.g("this.WGame.Cached.Map.Copy()");
                mc = this.WGame.Cached.Map.Copy();
            }
            else
            {
                Lo.g("MapLoader ml = new MapLoader()");
                SydeNia.Engine.Business.MapLoader ml = new SydeNia.Engine.Business.MapLoader();
                mc = ml.CreateNewMap(MapType);
            }

            Seed seed = null;
            // Same seed table as the constructor, now keyed by the requested level; e.g. level 2
            // gives SeedsHardcoded.Level3 and level 7 falls to Level1.
            switch (level)
            {
                case 0:
                default:
                    seed = SydeNia.Engine.Data.SeedsHardcoded.Level1;
                    break;
                case 1:
                    seed = SydeNia.Engine.Data.SeedsHardcoded.Level2;
                    break;
                case 2:
                    seed = SydeNia.Engine.Data.SeedsHardcoded.Level3;
                    break;
            }

            WGame = new Selbemex(level, 1, 1, archetypesMaxCountAllowed, Archetypes.ArchetypesByID, Effects.EffectsByID, Attacks.AttacksByID, Alignments.AlignmentTypesByID, TerrainTypes.TerrainTypesByID, Elements.ElementsByID, Strategies.StrategiesByID, Players.PlayersByID, mc, Victory, VictoryOptID, 31f, DWESS.MaxMovementAnArchetypeCanTake, seed);
			// Both players are registered with the new engine, human first, then the opponent.
			WGame.SetupPlayer(PlayingAsHuman);
			WGame.SetupPlayer(PlayingAsOpponent);
		}
		
		public GameOver GameOver(){
			return WGame.GameOver();
		}

		/// <summary>
		/// The three SetupMap overloads differ only in where MapLoader gets the map: a new map of a
		/// type, save data or an XML string. Each swaps the map into the existing engine without
		/// rebuilding it or changing Level or the victory settings.
		/// </summary>
		public void SetupMap(MapType mt){
			MapLoader ml = new MapLoader();
			var map = ml.CreateNewMap (mt);
			WGame.SetMap(map);
		}

		public void SetupMap(LoadGameData ldg){
			MapLoader ml = new MapLoader();
			var map = ml.LoadMap(ldg);
			WGame.SetMap(map);
		}

        public void SetupMap(string xml)
        {
            MapLoader ml = new MapLoader();
            var map = ml.LoadMap(xml);
			WGame.SetMap(map);
		}

		public void SetBlockTerrain(int blockID, TerrainType tt){
            SetBlockTerrain(WGame.GetBlock(blockID), tt);
		}

		public void SetBlockTerrain(Block block, TerrainType tt){
			// A null block is skipped; otherwise Terrain and TerrainTypeID are set together so
			// they stay in step.
			if(block != null){
				block.Terrain = tt;
				block.TerrainTypeID = tt.TerrainTypeID;
			}
		}
		
		public Block GetBlock(int blockID){
			return WGame.GetBlock(blockID);
		}
		
		public void SetMap(MapType mapType)
		{
			Lo.g("SetMap", mapType, mapType.ToString());
			this.MapType = mapType;
			SetMap();
		}
		
		/// <summary>
		/// Always loads a MapDataNormal; the MapType stored by the overload above is not consulted
		/// here.
		/// </summary>
		public void SetMap(){
			MapDataNormal map = new MapDataNormal ();
			map.Load ();
			WGame.SetMap(map);
		}

		public Dictionary<int,Unit> GetUnitsForPlayer(int playerID){
			return WGame.GetPlayersUnitsByUnitID(playerID);
		} 

		public Unit GetUnitAtPosition(Block b){
			return WGame.GetUnitByLocation(b);
		}

        public bool UnitCanMoveHere(Unit unit, Block b, Unit unitJustKilledThisUnit)
        {
            return this.WGame.UnitCanMoveHere(unit, b, unitJustKilledThisUnit);
        }
		
		public Success MoveUnitToPosition(Unit unit, ref Block b, out AttackAftermath? aa){
			return WGame.UnitMoveToPosition(unit, ref b, out aa);
		}
		
		public Success AttackMapPoint(Unit unit, Block attackBlock, Attack attackWith, out AttackAftermath aa){
			return WGame.AttackMapPoint(unit, attackBlock, attackWith, out aa);
		}
		
		public List<Block> UnitMayMoveToPoints(int unitID){
			return WGame.UnitMayMoveToPoints(unitID);}

		public List<Block> ValidMoveToPointsBeginGameCheck(Archetype at, Block b){
			return WGame.ValidMoveToPointsBeginGameCheck(at, b);}

		public List<Block> GetAllPointsInRange(Block b, Attack attackWith, int casterPlayerID, Archetype at)
		{
			return WGame.ValidSpellPoints(b, attackWith, casterPlayerID, at);
        }
        
        public int GetUnitCount(Player player){
        	return WGame.GetPlayersUnitsCount(player.PlayerID);
        }

        public Unit CreateUnitAtPosition(int? unitID, Archetype archetype, Block b, Player player, bool alive, out int numberLeft)
        {
            return WGame.CreateUnitAtPosition(unitID, player, archetype, b, alive, out numberLeft);
        }

        /// <summary>
        /// A unit from a saved game, with the effects (such as a stun) it was saved with.
        /// </summary>
        public Unit CreateUnitFromLoadGame(UnitsAndTerrainSerializable.UnitSerializable us)
        {
            return WGame.CreateUnitFromLoadGame(us);
        }

		public string FriendlyError(Success suc){
			// Moves and abilities that worked share one message, enemy and friendly occupants get
			// the same text, and Unknown or any unlisted result falls to the generic one.
			switch (suc) {
				case Success.UnitMoved:
				case Success.AbilitySuccessful:
					return "Success!";
				case Success.UnitNotEnoughMovePoints:
					return "Not enough move points!";
				case Success.EnemyUnitOnTileAlready:
					return "There's already a unit on that tile!";
				case Success.FriendlyUnitOnTileAlready:
					return "There's already a unit on that tile!";
				case Success.UnitNotAllowedOnTerrain:
					return "Unit is not allowed on that terrain!";
				case Success.NoAttackSpecified:
					return "Attack not specified!";
				case Success.NoValidUnitFoundForAbility:
					return "No valid targets nearby!";
				case Success.UnitNotEnoughManaPoints:
					return "Not enough mana points!";
				case Success.UnitSkillOutOfRange:
					return "Out of range!";
				case Success.Unknown:
				default:
					return "Unable to execute command!";
			}
		}

		/// <summary>
		/// The opponent's turn is started before the computer plays it; only a non-null result
		/// passes the turn to the human, so a null return leaves it with the opponent.
		/// </summary>
		public Dictionary<int, AttackerWithVictims> ComputerTurn(){
			WGame.NextTurn(PlayingAsOpponent.PlayerID);
			Dictionary<int, AttackerWithVictims> ret = WGame.ComputerTurn(PlayingAsOpponent.PlayerID);
			if(ret != null) NextPlayerTurn();
			return ret;
		}

		/// <summary>
		/// A remote player's partial move is applied inside the current turn; only when
		/// turn.TurnOver is set does the opponent's turn start first and the human's turn follow
		/// afterwards.
		/// </summary>
		public AttackerWithVictims? WWWPlayer2Turn(Turn turn){
			Lo.g("WWWPlayer2Turn", turn);
			if(turn.TurnOver){
				WGame.NextTurn(PlayingAsOpponent.PlayerID);
			}
			AttackerWithVictims? ret = WGame.WWWPlayer2Turn(PlayingAsOpponent.PlayerID, turn);
			if(turn.TurnOver){
				NextPlayerTurn();
			}
			return ret;
		}
		
		public void NextPlayerTurn(){
			WGame.NextTurn(PlayingAsHuman.PlayerID);
		}

		public MapSerializable GetMapSerializable(){
			return WGame.GetMapSerializable();
		}

		public UnitsAndTerrainSerializable GetUnitsAndTerrainForWWW(bool forSave, int playerID){
				// For a save the list is empty; otherwise the Mountain and Volcano type IDs go in
				// it. forSave is also forwarded to the engine.
				List<int> terrainNotOnTheseTerrainTypeIDsWillGo = new List<int>();
				if(!forSave){
					terrainNotOnTheseTerrainTypeIDsWillGo.Add(TerrainTypes.Mountain.TerrainTypeID);
					terrainNotOnTheseTerrainTypeIDsWillGo.Add(TerrainTypes.Volcano.TerrainTypeID);
				}
				return WGame.GetUnitsAndTerrainForWWW(playerID, terrainNotOnTheseTerrainTypeIDsWillGo, forSave);
		}

		public bool PlayerHasPlaysLeft(int playerID){
			return WGame.PlayerHasPlaysLeft(playerID);
		}

		public void NextOpponentTurn() {
			WGame.NextTurn(PlayingAsOpponent.PlayerID);
		}
		
		
		public Unit GetUnit(int unitID) {
			return WGame.GetUnit(unitID);
		}

		/// <summary>
		/// Only stores the settings, and a null map just skips the log loop; they reach the game
		/// when SetupSinglePlayerGame next builds an engine.
		/// </summary>
		public void VictorySetup(VictoryType victoryType, Dictionary<int,int> victoryOptIDByPlayerID){
			Lo.g("VictorySetup", "victoryType=", victoryType);
			if(victoryOptIDByPlayerID != null){
				foreach(KeyValuePair<int,int> vop in victoryOptIDByPlayerID){
					Lo.g("vop=", vop.Key, vop.Value);
				}
			}
			Victory = victoryType;
			VictoryOptID = victoryOptIDByPlayerID;
		}
		
		public void GetUnitForms(bool wwwOn, bool wwwMaster, out List<DefinedForms.DeployFormation> formsPlayer1, out List<DefinedForms.DeployFormation> formsPlayer2)
		{
			// A new DefinedForms is built on every call and reads the current engine's Cached
			// data.
			DefinedForms DF = new DefinedForms();
			DF.DeployFormation1(wwwOn, wwwMaster, WGame.Cached, out formsPlayer1, out formsPlayer2);
		}
	}
}
