/*
 * Front object for the game rules. Its constructor builds one cache holding players and map,
 * passes it by ref to a new Business.Engine and a new ComputerTurn, then fills the static Tables.
 * Every other method forwards to that engine, that ComputerTurn, Pathfinder or the cache, so the
 * constructor must run before any of them. Move, attack and unit-creation calls go to the engine,
 * while computer setup and turns, including the seed override, go to ComputerTurn.
 */
using System.Collections.Generic;
using UnityEngine;
using BriveVia.Engine.Business;
using BriveVia.Engine.Data;
using BriveVia.Engine.Entity;

namespace BriveVia.Engine.Host {
    public class Selbemex : MonoBehaviour{
        /// <summary>
        /// Business.Engine created in the constructor with the cache.
        /// </summary>
        private Business.Engine E;
        private ComputerTurn C;
        private Data.Cache Kache;
        public Selbemex(
                int level,
                int maxPlaysPerTurn,
            int maxPlaysPerUnitPerTurn,
            Dictionary<int, Dictionary<int, int>> archetypesMaxCountAllowedByPlayer,
            Dictionary<int, Archetype> archetypes,
            Dictionary<int, Effect> effects,
            Dictionary<int, Attack> attacks,
            Dictionary<int, AlignmentType> alignmentTypes,
            Dictionary<int, TerrainType> terrainTypes,
            Dictionary<int, Element> elements,
            Dictionary<int, Strategy> strategys,
            Dictionary<int, Player> players,
            MapController map,
            Constant.WESS.VictoryType victoryType,
            Dictionary<int, int> victoryTypeOptID,
            float maxDistanceAUnitCanAttackInThisGameInVectorForm,
            int maxMovementAnArchetypeCanTake,
            BriveVia.Engine.Entity.Score.Seed seedComputer
            ) {
            // Players and map go into the cache before the engine and ComputerTurn are created, so
            // both start with them already set.
            Kache = new Data.Cache();
            Kache.Players = players;
            Kache.Map = map;
            // Both constructors take Kache by ref, so they receive this same variable rather than
            // a copy of it.
            E = new Business.Engine(archetypesMaxCountAllowedByPlayer,maxPlaysPerTurn,maxPlaysPerUnitPerTurn,victoryType, victoryTypeOptID, ref Kache);
            C = new ComputerTurn(E, level, maxPlaysPerTurn, maxPlaysPerUnitPerTurn, archetypesMaxCountAllowedByPlayer, archetypes, victoryType, victoryTypeOptID, maxDistanceAUnitCanAttackInThisGameInVectorForm, maxMovementAnArchetypeCanTake, seedComputer, ref Kache);
            // The static tables are set up last, after the engine and ComputerTurn exist.
            Tables.SetupTables(archetypes, effects, attacks, alignmentTypes, terrainTypes, elements, strategys);
        }

        public void OverrideVersesSeed(Player player, BriveVia.Engine.Entity.Score.Seed sheet)
        {
            C.OverrideVersesSeed(player, sheet);
        }

        public Dictionary<int, Unit> FinishSetup(int maxUnitPerPlayer,
            BriveVia.Engine.Entity.Player player,
            Dictionary<int, Dictionary<int, int>> archetypesMaxCountAllowedPlayer
            ) {
            return C.FinishSetup(maxUnitPerPlayer, player, archetypesMaxCountAllowedPlayer);
        }
        /// <summary>
        /// Serializes whatever map the cache holds at the time of the call, including one set by
        /// SetMap.
        /// </summary>
        public MapSerializable GetMapSerializable() {
            return Kache.Map.ToSerial();
        }
        public void Reset() {
            E.Reset();
        }
        public void NextTurn(int playerID) {
            E.NextTurn(playerID);
        }
        /// <summary>
        /// Passes false for the engine's fourth flag and drops the ArchetypeAllowedTerrain result,
        /// returning only whether the move is allowed.
        /// </summary>
        public bool UnitCanMoveHere(Unit unit, Block block, Unit unitJustKilledThisUnit) {
            ArchetypeAllowedTerrain outAA;
            return E.UnitCanMoveHereWithoutCheckingMovePoints(unit, block, unitJustKilledThisUnit, false, out outAA);
        }
        /// <summary>
        /// The unit's controller attempts the move first. Only a StealtherThere result hands off to
        /// the engine, which may replace the caller's block through ref p and report an attack
        /// aftermath; otherwise aa is null. The cast there needs unit to be a UnitController
        /// instance.
        /// </summary>
        public Constant.WESS.Success UnitMoveToPosition(Unit unit, ref Block p, out Constant.WESS.AttackAftermath? aa) {
            var success = Kache.GetUnitControllerByUnitID(unit.UnitID).MovePosition(p, true);
            if (success == Constant.WESS.Success.StealtherThere) {
                success = E.SteatherOnMovePoint((UnitController)unit, ref p, out aa);
            } else {
                aa = null;
            }
            return success;
        }
        public Constant.WESS.Success AttackMapPoint(Unit unit, Block attackPoint, Attack attackWith, out Constant.WESS.AttackAftermath aa) {
            // Attacks from the unit's current Location, with false and null for the engine's
            // remaining options.
            return E.AttackMapPoint(false, unit, unit.Location, attackPoint, attackWith, null, false, false, out aa);
        }
        public List<Block> ValidSpellPoints(Block p, Attack attackWith, int casterPlayerID, Archetype aa) {
            return Pathfinder.ValidSpellBlocks(p, attackWith, casterPlayerID, aa, this.Kache);
        }
        /// <summary>
        /// Returns null, not an empty list, when the unit has no move points left, so callers must
        /// check for null; e.g. MovePoints 0 gives null, while 1 asks Pathfinder.
        /// </summary>
        public List<Block> UnitMayMoveToPoints(int unitID) {
            var uc = Kache.GetUnitControllerByUnitID(unitID);
            if (uc.MovePoints == 0) {
                return null;
            }
            return Pathfinder.ValidMoveToBlocks(uc, Kache);
        }
        public List<Block> ValidMoveToPointsBeginGameCheck(Archetype at, Block p) {
            return Pathfinder.ValidMoveToPointsBeginGameCheck(at, p, Kache);
        }

        /// <summary>
        /// numberLeft is passed back from the engine unchanged.
        /// </summary>
        public Unit CreateUnitAtPosition(int? unitID, BriveVia.Engine.Entity.Player player, Archetype archetype, Block p, bool alive, out int numberLeft) {
            return E.CreateUnitAtPosition(unitID, player, archetype, p, alive, out numberLeft);
        }

        public Unit CreateUnitFromLoadGame(BriveVia.Engine.Entity.UnitsAndTerrainSerializable.UnitSerializable us) {
            return E.CreateUnitFromLoadGame(us);
        }

        public void SetupPlayer(Player player) {
            E.SetupPlayer(player);
        }
        public Block GetBlock(int blockID) {
            return Kache.Map.GetBlock(blockID);
        }
        /// <summary>
        /// Replaces the map that GetBlock and GetMapSerializable read from Kache.
        /// </summary>
        public void SetMap(MapController map) {
            Kache.Map = map;
        }
        public Dictionary<int, Unit> GetPlayersUnitsByUnitID(int playerID) {
            return E.GetPlayersUnitsByUnitID(playerID);
        }
        public int GetPlayersUnitsCount(int playerID) {
            return E.GetPlayersUnitsCount(playerID);
        }
        public Dictionary<int, Constant.WESS.AttackerWithVictims> ComputerTurn(int playerID) {
            return C.Turn(playerID);
        }

        /// <summary>
        /// Forwards a turn for playerID, carrying its attacker, block and attack IDs, to
        /// ComputerTurn; the nullable result may hold no value.
        /// </summary>
        public Constant.WESS.AttackerWithVictims? WWWPlayer2Turn(int playerID, BriveVia.Engine.Entity.Turn turn) {
            return C.WWWPlayer2Turn(playerID, turn);
        }

        public Unit GetUnitByLocation(Block p) {
            return Kache.GetUnitByLocation(p);
        }
        public Constant.WESS.GameOver GameOver() {
            return E.GameOver();
        }

        public Dictionary<int, Unit> SetupComputerPlayerUnits(int maxUnitPerPlayer, Player computerPlayer) {
            return C.AutoSetupPlayerUnits(maxUnitPerPlayer, computerPlayer);
        }

        public UnitsAndTerrainSerializable GetUnitsAndTerrainForWWW(int playerID, List<int> terrainTypeIDsToSend, bool forSave) {
            return E.GetUnitsAndTerrainForWWW(playerID, terrainTypeIDsToSend, forSave);
        }
        /// <summary>
        /// Returns the entry of Kache.UnitControllers typed as Unit, the same kind of object that
        /// the cast in UnitMoveToPosition expects.
        /// </summary>
        public Unit GetUnit(int unitID) {
            return Kache.UnitControllers[unitID];
        }
        public bool PlayerHasPlaysLeft(int playerID) {
            return E.PlayerHasPlaysLeft(playerID);
        }
        /// <summary>
        /// Exposes the cache object itself, so callers reach the state that the engine and
        /// ComputerTurn were given.
        /// </summary>
        public BriveVia.Engine.Data.Cache Cached {
            get {
                return Kache;
            }
        }

	}
}
