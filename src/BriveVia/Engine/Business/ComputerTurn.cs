/*
 * Chooses and carries out a computer player's actions for a turn, and places that player's units
 * during setup. Turn gathers a BasicScoringData snapshot and then, depending on Level, either
 * plays at random or builds a sheet of UnitScore entries. Those entries come from simulated
 * attacks through Engine.AttackMapPoint, from moves weighted by terrain, distance to the enemy
 * anchor and threats, and, at level 2, from formations around a friendly anchor. ProcessScoreSheet
 * works down the sheet from the highest score, executing through GenericAttack and GenericMove
 * until the play caps are reached, and random play fills any plays left over. Each executed action
 * goes into one dictionary under a subturn key that all the helpers increment together, and the
 * setup methods share ArchetypesCountCreated so per-archetype caps hold across placement passes.
 */
namespace BriveVia.Engine.Business
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using UnityEngine;
    using BriveVia.Engine.Constant;
    using BriveVia.Engine.Data;
    using BriveVia.Engine.Entity;
    using BriveVia.Engine.Entity.Score;
    using WESS = BriveVia.Engine.Constant.WESS;
    using Attack = BriveVia.Engine.Entity.Attack;
    /// <summary>
    /// Some instance state outlives a single call. Last3MovedByUnitID persists from one turn to the
    /// next, and ArchetypesCountCreated persists from one setup call to the next, so reusing an
    /// instance for a new game carries both forward.
    /// </summary>
    public class ComputerTurn : MonoBehaviour
    {
        // level 0 - random
        // level 1 - **focus on anchors then offense**
        // level 2 - ** anchor formulation attempt
        
        private const bool Logging = false;
        /// <summary>
        /// The seed mixes the current millisecond, hour, minute and second, so separate runs
        /// differ. For example, ms 499, hour 13, minute 4 and second 9 give 500 + 14 - 5 * 10 =
        /// 464. The seed can come out negative. Ranz also drives random placement and the
        /// one-in-five friendly targeting in level 0.
        /// </summary>
        private Randomizer Ranz = new Randomizer((System.DateTime.Now.Millisecond + 1) + (System.DateTime.Now.Hour + 1) - ((System.DateTime.Now.Minute + 1) * (System.DateTime.Now.Second + 1)));
        
        /// <summary>
        /// Turn sends 0 to random play and every other value to ComputerTurnLevel1And2, where a
        /// value below 1 builds no sheet and falls back to random play. AutoSetupPlayerUnits sends
        /// any value other than 1 or 2 to random placement. ScoreAttacks adds a healing term only
        /// when Level is 2 or more.
        /// </summary>
        public int Level;
        private BriveVia.Engine.Data.Cache Kache;
        private Engine E;
        
        /// <summary>
        /// Maps player ID to archetype ID to the number of units of that archetype the player may
        /// have. Its enumeration order decides the lead unit and the placement order in the setup
        /// methods.
        /// </summary>
        private Dictionary<int, Dictionary<int, int>> ArchetypesMaxCountAllowedPlayer;
        /// <summary>
        /// Maps player ID to archetype ID to the number already created. RecordArchetypeCreated and
        /// SetupPlayerUnits0 both write to it, and only SetupPlayerUnits0 compares it with
        /// ArchetypesMaxCountAllowedPlayer, so units placed by the row-based setups still count
        /// against the random pass.
        /// </summary>
        private Dictionary<int, Dictionary<int, int>> ArchetypesCountCreated;
        private Dictionary<int, Archetype> Archetypes;
        /// <summary>
        /// The constructor overwrites both defaults. MaxPlaysPerTurn caps the plays counted by one
        /// ProcessScoreSheet call and the number of outer iterations in ComputerTurnLevel0.
        /// MaxPlaysPerUnitPerTurn caps how often a single unit ID may be counted in
        /// unitIDActionCount.
        /// </summary>
        private int MaxPlaysPerTurn = 1;
        private int MaxPlaysPerUnitPerTurn = 1;
        
        private WESS.VictoryType VictoryType { get; set; }
        
        /// <summary>
        /// ScoreMoves, ScoreAttacks, ScoreBeingOnThisSpot and VictoryTypeOccupyTerrainOccupyTest
        /// read this with the dictionary indexer, so any player ID they look up must have an entry
        /// or the lookup throws.
        /// </summary>
        private Dictionary<int, int> VictoryOptID { get; set; }  // playerID to an archetypeID or a terrainType id
        
        /// <summary>
        /// Compared against Pathfinder.DistanceLinear results. An enemy farther than this from the
        /// block under test is ignored both as a threat in ScoreBeingOnThisSpot and as a
        /// single-target victim in ScoreAttacks.
        /// </summary>
        private float MaxDistanceAUnitCanAttackInVectorMinusVector { get; set; }
        
        /// <summary>
        /// Used as the search range for Pathfinder.TravelCostsHash when measuring how far other
        /// friends are from the anchor in formation scoring.
        /// </summary>
        private int MaxMovementAnArchetypeCanTake { get; set; }
        
        /// <summary>
        /// Five small tie-breaking offsets, set in the constructor. ScoreEveryone adds them to a
        /// unit's scores in rotation, so entries with equal scores still sort apart.
        /// </summary>
        private float[] PsuedoRandomness = new float[] { 0, 0, 0, 0, 0 };
        
        /// <summary>
        /// Maps unit ID to the block IDs of its last three distinct move targets, newest first,
        /// with -1 in slots not yet used. Because it is a field, the history carries over between
        /// turns, and ProcessScoreSheet refuses a move to any block still in it.
        /// </summary>
        private Dictionary<int, int[]> Last3MovedByUnitID = new Dictionary<int, int[]>();
        /// <summary>
        /// Per-player score weights. ProcessScoreSheet and the scorers index it by the ID of the
        /// player taking the turn.
        /// </summary>
        public Dictionary<int, ScoreWeights> VSeeds { get; set; }
                
        private void Log(params object[] args)
        {

        }
        
        /// <summary>
        /// kache is taken by ref but only stored. Later reads go through the Kache field, which
        /// refers to the same Cache object passed in.
        /// </summary>
        public ComputerTurn(
            Engine e, 
            int level,
            int maxPlaysPerTurn, 
            int maxPlaysPerUnitPerTurn, 
            Dictionary<int, Dictionary<int, int>> archetypesMaxCountAllowedPlayer, 
            Dictionary<int, Archetype> archetypes,
            WESS.VictoryType victoryType,
            Dictionary<int, int> victoryTypeOptIDByPlayerID, 
            float maxDistanceAUnitCanAttackInVectorMinusVector,
            int maxMovementAnArchetypeCanTake,
            Seed sheet,
            ref Cache kache)
        {
            Log("ComputerTurn");
            this.Kache = kache;
            E = e;
            this.Level = level;
            this.VSeeds = new Dictionary<int, ScoreWeights>();
            // Weights are created only for players already in Kache.Players at this point. A
            // player added later has no entry, and an index into VSeeds for it would throw.
            foreach (var kv in Kache.Players)
            {
                this.VSeeds[kv.Key] = new ScoreWeights();
                this.VSeeds[kv.Key].SetLevel(sheet);
            }
            this.MaxPlaysPerTurn = maxPlaysPerTurn;
            this.MaxPlaysPerUnitPerTurn = maxPlaysPerUnitPerTurn;
            this.ArchetypesMaxCountAllowedPlayer = archetypesMaxCountAllowedPlayer;
            this.ArchetypesCountCreated = new Dictionary<int, Dictionary<int, int>>();
            this.Archetypes = archetypes;
            this.VictoryType = victoryType;
            this.VictoryOptID = victoryTypeOptIDByPlayerID;
            this.MaxDistanceAUnitCanAttackInVectorMinusVector = maxDistanceAUnitCanAttackInVectorMinusVector;
            this.MaxMovementAnArchetypeCanTake = maxMovementAnArchetypeCanTake;

            // Each slot gets 1 to 5 times 0.001, so every offset lies in 0.001 to 0.005. That is
            // small enough to reorder only entries whose scores are nearly equal.
            this.PsuedoRandomness[0] = Ranz.RandBetweenInclusive(1, 5) * 0.001f;
            this.PsuedoRandomness[1] = Ranz.RandBetweenInclusive(1, 5) * 0.001f;
            this.PsuedoRandomness[2] = Ranz.RandBetweenInclusive(1, 5) * 0.001f;
            this.PsuedoRandomness[3] = Ranz.RandBetweenInclusive(1, 5) * 0.001f;
            this.PsuedoRandomness[4] = Ranz.RandBetweenInclusive(1, 5) * 0.001f;
        }
        
        /// <summary>
        /// Replaces the weights for one player in place. The player must have been in Kache.Players
        /// when this object was built, or the lookup throws.
        /// </summary>
        public void OverrideVersesSeed(Player player, Seed seeds)
        {
            this.VSeeds[player.PlayerID].SetLevel(seeds);
        }
        
        /// <summary>
        /// Replays one recorded Turn as a single action and returns it, or null when turn is null
        /// or the action failed.
        /// </summary>
        public WESS.AttackerWithVictims? WWWPlayer2Turn(int playerID, Turn turn)
        {
            Log("WWWPlayer2Turn");
            var moves = new Dictionary<int, WESS.AttackerWithVictims>();
            int currentSubturn = 0;
            if (turn == null)
            {
                Log("turn == null");
                return null;
            }
            var attacker = Kache.GetUnitControllerByUnitID(turn.AttackerUnitID + 100);
            Attack attack = null;
            // TryGetValue leaves attack null when the archetype has no attack under AttackIDUsed.
            // In that case the record is treated as a plain move to ToBlockID instead of an
            // attack.
            attacker.Archetype.AttackTypesByAttackID.TryGetValue(turn.AttackIDUsed, out attack);
            Log("WWWPlayer2Turn", "attacker=", attacker, "attackWith=", attack, "turn.To=", turn.ToBlockID);
            var attackTo = Kache.Map.BlocksByBlockID[turn.ToBlockID];
            if (attack != null)
            {
                bool wasMoved = false;
                GenericAttack(ref moves, ref currentSubturn, attacker, attack, attackTo, out wasMoved);
            }
            else
            {
                GenericMove(attacker, attackTo, ref moves, ref currentSubturn);
            }
            Log("WWWPlayer2Turn.moves", moves != null, moves.Count);
            // A single GenericAttack or GenericMove call adds at most one entry, so the first
            // entry found is that action. If the call failed, the dictionary is empty and null is
            // returned.
            if (moves != null && moves.Count > 0)
            {
                foreach (var kv in moves)
                {
                    return kv.Value;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Returns null for an unknown player or a human player. Otherwise it returns the actions
        /// taken this turn, keyed by subturn starting at 1.
        /// </summary>
        public Dictionary<int, WESS.AttackerWithVictims> Turn(int playerID)
        {
                Player pc = Kache.GetPlayer(playerID);
                if (pc == null || pc.IsComputer == false)
                {
                    return null;
                }
                
                Log(string.Empty);
                Log(string.Empty);
                Log(string.Empty);
                Log(string.Empty);
                Log(string.Empty);
                Log(string.Empty);
                Log("********* Turn ********** Turn ******* Turn ******** Turn ********** Turn **************** Turn *********** Turn ********");
                Log("********* Turn ********** Turn ******* Turn ******** Turn ********** Turn **************** Turn *********** Turn ********");
                Log("********* Turn ********** Turn ******* Turn ******** Turn ********** Turn **************** Turn *********** Turn ********");
                Log("********* Turn ********** Turn ******* Turn ******** Turn ********** Turn **************** Turn *********** Turn ********");
                Log("********* Turn ********** Turn ******* Turn ******** Turn ********** Turn **************** Turn *********** Turn ********");
                Log("********* Turn ********** Turn ******* Turn ******** Turn ********** Turn **************** Turn *********** Turn ********");
                Log("********* Turn ********** Turn ******* Turn ******** Turn ********** Turn **************** Turn *********** Turn ********");
                Log(string.Empty);
                Log(string.Empty);
                Log(string.Empty);
                Log(string.Empty);
                Log(string.Empty);
                Log(string.Empty);
                Log(string.Empty);
                Log(string.Empty);
                Log(string.Empty);
                Log(string.Empty);
            
                // The snapshot is built once here and passed down. ComputerTurnLevel1And2 may
                // build a fresh one after its first pass, once units have moved.
                var bsd = this.BasicData(pc);
                // Level 0 plays at random. Level 1, level 2 and every other value go to
                // ComputerTurnLevel1And2. For example, Level -1 takes the default branch, builds
                // no sheet there, and ends in ComputerTurnLevel0.
                switch (this.Level)
                {
                    
                    case 0:
                        return this.ComputerTurnLevel0(pc, bsd);
                        
                    case 1:
                    default:
                        return this.ComputerTurnLevel1And2(pc, bsd);
                    case 2:
                        return this.ComputerTurnLevel1And2(pc, bsd);
                }
        }

        /// <summary>
        /// Gathers the live friend and enemy units for a score sheet. Reachable blocks are computed
        /// up front only for friends; enemy entries are filled lazily by TravelPointsByUnit. Every
        /// live unit, friend or enemy, gets an empty spell-point cache.
        /// </summary>
        private BasicScoringData BasicData(Player pc)
        {
            var bsd = new BasicScoringData {
                                               FriendUnitsAlive = new List<UnitController>(),
                                               EnemyUnitsAlive = new List<UnitController>(),
                                               TravelPointsByUnitID =
                                                   new Dictionary<int, Dictionary<int, Pathfinder.TravelCostLinked>>(),
                                               ValidSpellPointsByUnitIDAttackIDByBlockID =
                                                   new Dictionary<int, Dictionary<int, Dictionary<int, List<Block>>>>()
                                           };
            foreach (var kv in Kache.UnitControllers)
            {
                if (kv.Value.Alive == false)
                {
                    continue;
                }

                if (kv.Value.PlayerID == pc.PlayerID)
                {
                    bsd.FriendUnitsAlive.Add(kv.Value);
                    bsd.TravelPointsByUnitID[kv.Value.UnitID] = Pathfinder.ValidMoveToBlocksHash(
                        kv.Value, 
                        Kache);
                }
                else
                {
                    bsd.EnemyUnitsAlive.Add(kv.Value);
                }

                bsd.ValidSpellPointsByUnitIDAttackIDByBlockID[kv.Value.UnitID] =
                    new Dictionary<int, Dictionary<int, List<Block>>>();
            }
            return bsd;
        }
        
        /// <summary>
        /// Returns the unit's reachable blocks, computing and caching them on first use. Friends
        /// are already cached by BasicData, so the cache is mostly filled here for enemies, as
        /// CanEnemyMoveHere and VictoryTypeOccupyTerrainOccupyTest ask for them.
        /// </summary>
        private Dictionary<int, Pathfinder.TravelCostLinked> TravelPointsByUnit(BasicScoringData bsd, Unit unit)
        {
            Dictionary<int, Pathfinder.TravelCostLinked> travelPoints;
            if (bsd.TravelPointsByUnitID.TryGetValue(unit.UnitID, out travelPoints) == false)
            {
                // A unit that has spent its moves would reach almost nothing. Its MovePoints is
                // set to the archetype's full value for the pathfinder call and then put back to
                // 0. For example, an enemy at 0 of 5 is measured as if it had 5, so the scorers
                // see where it could go next turn. A unit with points left is measured as it
                // stands.
                var fakeStats = unit.MovePoints == 0;
                if (fakeStats) unit.MovePoints = unit.Archetype.MovePoints;
                travelPoints = Pathfinder.ValidMoveToBlocksHash(unit, this.Kache);
                bsd.TravelPointsByUnitID[unit.UnitID] = travelPoints;
                if (fakeStats) unit.MovePoints = 0;
            }
            return travelPoints;
        }
        
        /// <summary>
        /// Three-level cache keyed by unit, attack and origin block. Each combination calls
        /// Pathfinder.ValidSpellBlocks only once per sheet, because the scorers ask for the same
        /// combinations many times.
        /// </summary>
        private List<Block> ValidSpellPointsByUnitIDAttackIDByBlockID(
            BasicScoringData bsd,
            Unit unit,
            Attack att,
            Block block)
        {
            
            List<Block> spellPoints;
            Dictionary<int, Dictionary<int, List<Block>>> l2;
            // BasicData creates this first level for every live unit. This branch covers a unit
            // that was dead or absent when the data was gathered.
            if(bsd.ValidSpellPointsByUnitIDAttackIDByBlockID.TryGetValue(
                   unit.UnitID, 
                   out l2) == false)
            {
                l2 = new Dictionary<int, Dictionary<int, List<Block>>>();
                bsd.ValidSpellPointsByUnitIDAttackIDByBlockID[unit.UnitID] = l2;
            }
            Dictionary<int, List<Block>> l3;
            if (l2.TryGetValue(att.AttackID, out l3) == false)
            {
                l3 = new Dictionary<int, List<Block>>();
                l2[att.AttackID] = l3;
            }
            if(l3.TryGetValue(
                   block.BlockID,
                   out spellPoints) == false)
            {
                spellPoints = Pathfinder.ValidSpellBlocks(
                    block, 
                    att, 
                    unit.PlayerID, 
                    unit.Archetype, 
                    Kache);
                l3[block.BlockID] = spellPoints;
            }
            return spellPoints;
        }


        #region Levels 1 and 2 start

        #region scoring handlers
        
        #region  MergeSort

        /// <summary>
        /// Sorts in place by Score, highest first. An empty array gives endIndex -1, so nothing
        /// happens.
        /// </summary>
        private void MergeSort(UnitScore[] array)
        {
            MergeSort(array, 0, array.Length - 1);
        }
        
        /// <summary>
        /// Splits the range top-down and merges the halves. For example, range 0..3 gives midIndex
        /// 1, then sorts 0..1 and 2..3 and merges them with the right half starting at 2.
        /// </summary>
        private void MergeSort(UnitScore[] array, int startIndex, int endIndex)
        {
            if (endIndex > startIndex)
            {
                int midIndex = (endIndex + startIndex) / 2;
                MergeSort(array, startIndex, midIndex);
                MergeSort(array, midIndex + 1, endIndex);
                this.Merge(array, startIndex, midIndex + 1, endIndex);
            }
        }
        
        /// <summary>
        /// mid is the first index of the right half, so the left half runs left..mid-1 and the
        /// right half runs mid..right. tempArray is as long as the whole array but only the
        /// positions left..right are written and read.
        /// </summary>
        private void Merge(UnitScore[] scores, int left, int mid, int right)
        {
            UnitScore[] tempArray = new UnitScore[scores.Length];
            int counter;
            var endLeft = mid - 1;
            int tempIndex;
            tempIndex = left;
            int numberOfElements = right - left + 1;
            while ((left <= endLeft) && (mid <= right))
            {
                // Taking the left element on a tie keeps the sort stable and descending. For
                // example, [7a, 3] merged with [7b, 1] gives 7a, 7b, 3, 1, so 7a stays ahead of
                // 7b.
                if (scores[left].Score >= scores[mid].Score)
                {
                    tempArray[tempIndex++] = scores[left++];
                }
                else
                {
                    tempArray[tempIndex++] = scores[mid++];
                }
            }
            while (left <= endLeft)
            {
                tempArray[tempIndex++] = scores[left++];
            }
            
            while (mid <= right)
            {
                tempArray[tempIndex++] = scores[mid++];
            }
            
            // Copies back exactly numberOfElements positions, walking right downwards. Because
            // left and mid have been advanced by now, right is the only bound still intact for the
            // copy.
            for (counter = 0; counter < numberOfElements; counter++)
            {
                scores[right] = tempArray[right];
                right--;
            }
        }

        #endregion
        
        /// <summary>
        /// Builds a score sheet, runs it, and if plays remain, rebuilds from fresh data and runs
        /// again. Any plays still left after that are filled with random actions. All passes add to
        /// the same moves dictionary and the same subturn counter.
        /// </summary>
        private Dictionary<int, WESS.AttackerWithVictims> ComputerTurnLevel1And2(Player pc, BasicScoringData bsd)
        {
                Log("ComputerTurnLevel1And2");
                //  player data
                var playerID = pc.PlayerID;

                //  return vale
                var moves = new Dictionary<int, WESS.AttackerWithVictims>();
                int currentSubturn = 0;

                //  build scoring matrix
                UnitScore[] scoreSheet = null;
                if (this.Level == 1)
                {
                    scoreSheet = this.GenerateScoreMatrixLevel1(pc, bsd);
                }
                else if (this.Level >= 2)
                {
                    scoreSheet = this.GenerateScoreMatrixLevel2(pc, bsd);
                    
                    // Level 2 yields null when no formation could be built, for example with no
                    // live friends. In that case the level-1 sheet is used instead.
                    if (scoreSheet == null)
                    {
                        scoreSheet = this.GenerateScoreMatrixLevel1(pc, bsd);
                    }
                }

                // GenerateScoreMatrixLevel1 returns an array whenever it returns, so the sheet is
                // null here only when Level is below 1.
                if (scoreSheet == null)
                {
                    Log("**---Scoresheet was null");
                    return this.ComputerTurnLevel0(pc, bsd);
                }
                //  process sheet
                var unitIDusedAndWasMove = new Dictionary<int, bool>();
                var unitIDActionCount = new Dictionary<int, int>();

                int suc = ProcessScoreSheet(ref moves, ref currentSubturn, scoreSheet, ref unitIDusedAndWasMove, ref unitIDActionCount, playerID);
                
                // suc holds only this pass's count. The retry happens when this pass filled fewer
                // than MaxPlaysPerTurn plays and the engine reports plays left. The data is
                // gathered again because moves and kills from the first pass change positions,
                // reach and targets.
                if (suc < this.MaxPlaysPerTurn && this.E.PlayerHasPlaysLeft(pc.PlayerID))
                {
                    //  retry the score sheet, from live units, blocks and spell points gathered anew
                    bsd = this.BasicData(pc);
                    if(this.Level == 1)
                    {
                        scoreSheet = this.GenerateScoreMatrixLevel1(pc, bsd);
                    }
                    else if(this.Level >= 2)
                    {
                        scoreSheet = this.GenerateScoreMatrixLevel2(pc, bsd);
                        
                        if(scoreSheet == null)
                        {
                            scoreSheet = this.GenerateScoreMatrixLevel1(pc, bsd);
                        }
                    }
                    suc = ProcessScoreSheet(ref moves, ref currentSubturn, scoreSheet, ref unitIDusedAndWasMove, ref unitIDActionCount, playerID);
                    
                    // After the second pass, ComputerTurnLevel0 gets the same action counts, so
                    // units already at MaxPlaysPerUnitPerTurn are skipped when it picks units at
                    // random.
                    if (suc < this.MaxPlaysPerTurn && this.E.PlayerHasPlaysLeft(pc.PlayerID))
                    {
                        Log("PlayerHasMovesLeft");
                        foreach (var kv in unitIDActionCount)
                        {
                            Log(kv.Key, kv.Value);
                        }
                        // make some silly moves
                        this.ComputerTurnLevel0(pc, bsd, unitIDActionCount, ref moves, ref currentSubturn);
                    }
                }
                return moves;
        }
        
        /// <summary>
        /// Walks the sorted sheet from the top and executes each entry that still passes the rules:
        /// per-call and per-unit caps, no second action after a move, and no return to a recently
        /// used block. It returns how many counted plays this call made.
        /// </summary>
        private int ProcessScoreSheet(
            ref Dictionary<int, WESS.AttackerWithVictims> moves, 
            ref int currentSubturn, 
            UnitScore[] scoreSheet, 
            ref Dictionary<int, bool> unitIDusedAndWasMove, 
            ref Dictionary<int, int> unitIDActionCount, 
            int seedsForPlayerID)
        {
            Log("ProcessScoreSheet");
            var turnsMax = this.MaxPlaysPerTurn;
            var suc = 0;
            bool wasMoved;
            WESS.Success success;
            foreach (var ss in scoreSheet)
            {
                // The cap covers this call only. Plays made by an earlier ProcessScoreSheet call
                // are not counted toward it.
                if (suc >= turnsMax)
                {
                    break;
                }
                // A unit seen for the first time starts at 0 and goes on to act. After that, it is
                // skipped once its count reaches MaxPlaysPerUnitPerTurn.
                if(unitIDActionCount.ContainsKey(ss.Attacker.UnitID) == false)
                {
                    unitIDActionCount[ss.Attacker.UnitID] = 0;
                }
                else if(unitIDActionCount[ss.Attacker.UnitID] >= this.MaxPlaysPerUnitPerTurn)
                {
                    continue;
                }
                Log("ss", ss);
                if (ss.AttackWith != null)
                {
                    wasMoved = false;
                    // A unit whose last recorded action moved it, whether by a move or an attack
                    // that relocated it, takes no further attack from this sheet.
                    if (unitIDusedAndWasMove.TryGetValue(ss.Attacker.UnitID, out wasMoved) && wasMoved)
                    {
                        continue;
                    }
                    success = this.GenericAttack(ref moves, ref currentSubturn, ss.Attacker, ss.AttackWith, ss.AttackBlock, out wasMoved);
                    Log("suc=", success);
                    // Only a successful attack ends handling of the entry. If the attack fails,
                    // control falls through to the move part, which acts only when the entry also
                    // has a MoveBlock.
                    if (success == WESS.Success.AbilitySuccessful)
                    {
                        unitIDusedAndWasMove[ss.Attacker.UnitID] = wasMoved;
                        // An attack whose CountsAsTurn is false is recorded in moves but counts
                        // toward neither cap, so the same unit can still act again.
                        if (ss.AttackWith.CountsAsTurn)
                        {
                            unitIDActionCount[ss.Attacker.UnitID]++;
                            suc++;
                            Log("filled=", suc);
                        }
                        continue;
                    }
                }
                if (ss.MoveBlock != null)
                {
                    
                    // The first move considered for a unit seeds its history with that block and
                    // marks the two other slots -1, so the move goes ahead.
                    if (this.Last3MovedByUnitID.ContainsKey(ss.Attacker.UnitID) == false)
                    {
                        this.Last3MovedByUnitID.Add(ss.Attacker.UnitID, new int[] { 0, 0, 0 });
                        this.Last3MovedByUnitID[ss.Attacker.UnitID][0] = ss.MoveBlock.BlockID;
                        this.Last3MovedByUnitID[ss.Attacker.UnitID][1] = -1;
                        this.Last3MovedByUnitID[ss.Attacker.UnitID][2] = -1;
                    }
                    else
                    {
                        Log("1.this.Last3MovedByUnitID[ss.Attacker.UnitID][0]=", this.Last3MovedByUnitID[ss.Attacker.UnitID][0]);
                        Log("1.this.Last3MovedByUnitID[ss.Attacker.UnitID][1]=", this.Last3MovedByUnitID[ss.Attacker.UnitID][1]);
                        Log("1.this.Last3MovedByUnitID[ss.Attacker.UnitID][2]=", this.Last3MovedByUnitID[ss.Attacker.UnitID][2]);
                        // For example, with history [12, 9, -1], a move to 9 is skipped, while a
                        // move to 20 shifts the history to [20, 12, 9] and goes ahead.
                        if (ss.MoveBlock.BlockID != this.Last3MovedByUnitID[ss.Attacker.UnitID][0]
                            && ss.MoveBlock.BlockID != this.Last3MovedByUnitID[ss.Attacker.UnitID][1]
                            && ss.MoveBlock.BlockID != this.Last3MovedByUnitID[ss.Attacker.UnitID][2])
                        {
                            this.Last3MovedByUnitID[ss.Attacker.UnitID][2] = this.Last3MovedByUnitID[ss.Attacker.UnitID][1];
                            this.Last3MovedByUnitID[ss.Attacker.UnitID][1] = this.Last3MovedByUnitID[ss.Attacker.UnitID][0];
                            this.Last3MovedByUnitID[ss.Attacker.UnitID][0] = ss.MoveBlock.BlockID;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    Log("2.this.Last3MovedByUnitID[ss.Attacker.UnitID][0]=", this.Last3MovedByUnitID[ss.Attacker.UnitID][0]);
                    Log("2.this.Last3MovedByUnitID[ss.Attacker.UnitID][1]=", this.Last3MovedByUnitID[ss.Attacker.UnitID][1]);
                    Log("2.this.Last3MovedByUnitID[ss.Attacker.UnitID][2]=", this.Last3MovedByUnitID[ss.Attacker.UnitID][2]);

                    // The history is updated before this moved-already check and before the move
                    // is tried. A move that is skipped or fails still takes a slot in the history.
                    wasMoved = false;
                    if (unitIDusedAndWasMove.TryGetValue(ss.Attacker.UnitID, out wasMoved) && wasMoved)
                    {
                        continue;
                    }
                    success = this.GenericMove(ss.Attacker, ss.MoveBlock, ref moves, ref currentSubturn);
                    // Only UnitMoved counts. A UnitMovedButAttacked result is still added to moves
                    // by GenericMove but adds nothing to suc, to the unit's count, or to its moved
                    // flag.
                    if (success == WESS.Success.UnitMoved)
                    {
                        unitIDusedAndWasMove[ss.Attacker.UnitID] = true;
                        unitIDActionCount[ss.Attacker.UnitID]++;
                        suc++;
                        Log("filled=", suc);
                    }
                }
                
            }
            return suc;
        }
        #endregion
        
        #region level part1 score matrix
        
        /// <summary>
        /// Scores every friendly unit against the chosen enemy anchor, puts all their entries into
        /// one list, and sorts it highest first, so the best action of any unit comes first.
        /// </summary>
        private UnitScore[] GenerateScoreMatrixLevel1(Player pc, BasicScoringData bsd)
        {
            Log("GenerateScoreMatrixLevel1");
            
            Dictionary<int, List<UnitScore>> matrixSorted;
            Dictionary<int, Dictionary<int, UnitScore>> scoreMatrixByUnitIDAndBlockID;
            
            // The anchor's location is dereferenced below, so this path expects at least one live
            // enemy.
            UnitController enemyAnchor = this.FindEnemyAnchor(pc, bsd);
            
            // do a score for each player
            {
                
                bool onlyOneMove = false;
                ScoreEveryone(
                  pc,
                  enemyAnchor.Location.ToVector3,
                  pc.PlayerID,
                  bsd,
                  out matrixSorted, 
                  out scoreMatrixByUnitIDAndBlockID,
                  out onlyOneMove);
            }
            var finalListOfAllUnitScores = new List<UnitScore>();
            foreach (var kv in matrixSorted)
            {
                finalListOfAllUnitScores.AddRange(kv.Value);
            }
            
            var scoreSheet = finalListOfAllUnitScores.ToArray();
            MergeSort(scoreSheet);
            
            return scoreSheet;
        }



        #endregion

        #region level 2

        /// <summary>
        /// Builds formations around each candidate friendly anchor and returns the sheet of the
        /// best one, sorted highest first. It returns null when there is no friend to anchor on or
        /// no formation could be scored, and the caller then falls back to level 1.
        /// </summary>
        private UnitScore[] GenerateScoreMatrixLevel2(Player playerTurn, BasicScoringData bsd)
        {
            Log("GenerateScoreMatrixLevel2");
            var playerID = playerTurn.PlayerID;
            
            UnitController enemyAnchor = this.FindEnemyAnchor(playerTurn, bsd);
            
            // do a score for each player
            {
                Dictionary<int, List<UnitScore>> matrixSorted;
                Dictionary<int, Dictionary<int, UnitScore>> scoreMatrixByUnitIDAndBlockID;
                bool onlyOneMove = false;
                ScoreEveryone(
                    playerTurn,
                    enemyAnchor.Location.ToVector3,
                    playerID,
                    bsd,
                    out matrixSorted, 
                    out scoreMatrixByUnitIDAndBlockID,
                    out onlyOneMove);

                // The capture-terrain override produces one entry that must be played. It is
                // returned alone, skipping formation scoring.
                if (onlyOneMove)
                {
                    foreach (var kv in matrixSorted)
                    {
                        if (kv.Value.Count != 0)
                        {
                            return new UnitScore[] { kv.Value[0] };
                        }
                    }
                }

                List<UnitController> allFriendsAlive;
                Dictionary<Constant.WESS.TraditionalArchetype, List<UnitController>> ucsByTrad;
                this.FindFriendAnchor(playerTurn, bsd, out allFriendsAlive, out ucsByTrad);

                // FindFriendAnchor sets this to null only when no friend is alive.
                if (allFriendsAlive == null)
                {
                    return null;
                }
                
                Formation? formationForAnchor = null;
                
                // Each candidate anchor gets its best formation, and the highest formation wins. A
                // strict comparison keeps the earlier anchor when two formations score the same.
                foreach (var anchor in allFriendsAlive)
                {
                    Formation? thisAnchorFormation;
                    
                    thisAnchorFormation = this.ScoreFormationForAnchor(
                        anchor,  
                        ucsByTrad,
                        matrixSorted,
                        scoreMatrixByUnitIDAndBlockID, 
                        enemyAnchor.Location.ToVector3,
                        playerID,
                        bsd);

                    if (thisAnchorFormation != null)
                    {
                        if (formationForAnchor == null)
                        {
                            formationForAnchor = thisAnchorFormation;
                        }
                        else if (formationForAnchor.Value.Score < thisAnchorFormation.Value.Score)
                        {
                            formationForAnchor = thisAnchorFormation;
                        }
                    }
                }

                if (formationForAnchor != null)
                {
                    // The formation lists the anchor first and then the other units in slot order.
                    // Sorting makes ProcessScoreSheet try the highest-scored action first.
                    var scoreSheet = formationForAnchor.Value.Sheet.ToArray();
                    MergeSort(scoreSheet);
                    return scoreSheet;
                }
                return null;
            }
        }
        
        /// <summary>
        /// anchors collects every live tank or hero. ucsByTrad groups every live friend, anchors
        /// included, by traditional archetype for the formation slots.
        /// </summary>
        private void FindFriendAnchor(
            Player player,
            BasicScoringData bsd,
            out List<UnitController> anchors,
            out Dictionary<Constant.WESS.TraditionalArchetype, List<UnitController>> ucsByTrad)
        {
                anchors = new List<UnitController>();

                ucsByTrad = new Dictionary<WESS.TraditionalArchetype, List<UnitController>>();
                foreach (var uc in bsd.FriendUnitsAlive)
                {
                    if (uc.Alive == false)
                    {
                        continue;
                    }
                    if (uc.Archetype.TraditionalArchetype == WESS.TraditionalArchetype.Tank || uc.Archetype.Hero)
                    {
                        anchors.Add(uc);
                    }
                    
                    List<UnitController> unitsOfType;
                    if (ucsByTrad.TryGetValue(uc.Archetype.TraditionalArchetype, out unitsOfType) == false)
                    {
                        unitsOfType = new List<UnitController>();
                        ucsByTrad.Add(uc.Archetype.TraditionalArchetype, unitsOfType);
                    }
                    unitsOfType.Add(uc);
                }
                // With no tank or hero, the first live friend becomes the only anchor. With no
                // live friend at all, anchors is set to null.
                if (anchors.Count == 0)
                {
                    if (bsd.FriendUnitsAlive.Count == 0)
                    {
                        anchors = null;
                    }
                    else
                    {
                        Log("Anchor chosen at random", bsd.FriendUnitsAlive[0]);
                        anchors.Add(bsd.FriendUnitsAlive[0]);
                    }
                }
        }

        /// <summary>
        /// A hero wins over a tank; the first tank is only the fallback. Returns null only when no
        /// enemy is alive.
        /// </summary>
        private UnitController FindEnemyAnchor(Player pc, BasicScoringData bsd)
        {
            UnitController enemyAnchor = null;
            UnitController enemyProposal = null;

            foreach (var proposedEnemy in bsd.EnemyUnitsAlive)
            {
                if (proposedEnemy.Archetype.Hero)
                {
                    enemyAnchor = proposedEnemy;
                    break;
                }
                else if(enemyProposal == null && proposedEnemy.Archetype.TraditionalArchetype == WESS.TraditionalArchetype.Tank)
                {
                    enemyProposal = proposedEnemy;
                }
            }
            
            if (enemyAnchor == null && enemyProposal != null)
            {
                enemyAnchor = enemyProposal;
            }
            
            if (enemyAnchor == null)
            {
                foreach(var p in bsd.EnemyUnitsAlive)
                {
                    enemyAnchor = p;
                    break;
                }
            }
            return enemyAnchor;
        }

        /// <summary>
        /// Scores the anchor's formation at its current block and at every block it can be scored
        /// at, and returns the best. It returns null when the anchor has no location, or when its
        /// current block is not admitted and no other block has a score of 0 or more.
        /// </summary>
        private Formation? ScoreFormationForAnchor(
            UnitController anchor, 
            Dictionary<Constant.WESS.TraditionalArchetype, List<UnitController>> ucsByTrad,
            Dictionary<int, List<UnitScore>> matrix,
            Dictionary<int, Dictionary<int, UnitScore>> scoreMatrixByUnitIDAndBlockID,
            Vector3 enemyAchorVLoc, int seedsForPlayerID,
            BasicScoringData bsd)
        {
            Log("ScoreFormationForAnchor", "anchor=", anchor, "enemyAchorVLoc=", enemyAchorVLoc);
            var forms = new List<Formation>();
            Formation form = new Formation();
            
            Formation? anchorsFormationForFirstPoint = null;

            float friendAndEnemyAnchorDistance = 0;

            if (anchor.Location == null)
            {
                Log("\n\n\n******************* MAJOR MALFUNCTION anchor.Location == null *********");
                return null;
            }

            // The current-block entry is normally the unit's best attack from where it stands.
            // ScoreEveryone replaces it with the move entry for the same block if one exists. For
            // a unit with no move points that entry is a -1 move to its own block, which the
            // MovePoints check below admits despite the negative score.
            if (scoreMatrixByUnitIDAndBlockID[anchor.UnitID].TryGetValue(anchor.Location.BlockID, out var anchorsScoreForFirstPoint))
            {
                // speedup logic
                
                if (anchorsScoreForFirstPoint.Score >= 0 || anchor.MovePoints == 0)
                {
                    // These travel costs from the anchor's block, within
                    // MaxMovementAnArchetypeCanTake, act as the distances from the anchor to other
                    // units' blocks. A block missing from the hash counts as out of reach.
                    var anchorTravelCostsHash = Pathfinder.TravelCostsHash(
                        anchor.Location, 
                        this.MaxMovementAnArchetypeCanTake,
                        true,
                        anchor.Archetype.AllowedTerrainByTerrainTypeID,
                        true,
                        anchor.PlayerID,
                        false,
                        anchor.Archetype.AllowedToJumpFriends,
                        this.Kache);

                    // A null distance is treated as 0.
                    friendAndEnemyAnchorDistance = Pathfinder.DistanceLinear(anchor.Location.ToVector3, enemyAchorVLoc) ?? 0f;

                    anchorsFormationForFirstPoint = this.ScoreFormationForAnchorAtPoint(
                        anchor,
                        anchor.Location,
                        anchorsScoreForFirstPoint,
                        ucsByTrad,
                        matrix,
                        scoreMatrixByUnitIDAndBlockID,
                        anchorTravelCostsHash,
                        enemyAchorVLoc,
                        friendAndEnemyAnchorDistance,
                        seedsForPlayerID,
                        bsd);
                }
            }

            
            // Each non-negative scored block of the anchor is tried as a place for the anchor to
            // stand, with fresh travel costs and a fresh distance to the enemy anchor for that
            // block.
            if (anchor.MovePoints != 0)
            {
        
                foreach(var anchorsScoreForSecondPoint in scoreMatrixByUnitIDAndBlockID[anchor.UnitID])
                {
                    // speedup logic
                    if (anchorsScoreForSecondPoint.Value.Score < 0)
                    {
                        continue;
                    }

                    var secondPoint = this.Kache.Map.BlocksByBlockID[anchorsScoreForSecondPoint.Key];
                
                    var anchorTravelCostsHash = Pathfinder.TravelCostsHash(
                        secondPoint, 
                        this.MaxMovementAnArchetypeCanTake,
                        true,
                        anchor.Archetype.AllowedTerrainByTerrainTypeID,
                        true,
                        anchor.PlayerID,
                        false,
                        anchor.Archetype.AllowedToJumpFriends,
                        this.Kache);

                    friendAndEnemyAnchorDistance = Pathfinder.DistanceLinear(
                        secondPoint.ToVector3,
                        enemyAchorVLoc) ?? 0f;
                    
                    form = this.ScoreFormationForAnchorAtPoint(
                        anchor,
                        secondPoint,
                        anchorsScoreForSecondPoint.Value,
                        ucsByTrad,
                        matrix,
                        scoreMatrixByUnitIDAndBlockID,
                        anchorTravelCostsHash,
                        enemyAchorVLoc,
                        friendAndEnemyAnchorDistance,
                        seedsForPlayerID,
                        bsd);

                    Log(string.Empty);
                    Log(string.Empty);
                    Log("form score", form.Score);
                    foreach (var seed in form.Sheet)
                    {
                        Log(seed);
                    }
                    Log(string.Empty);
                    Log(string.Empty);
                
                    // A later point replaces the current best only with a strictly higher
                    // formation score.
                    if (anchorsFormationForFirstPoint == null)
                    {
                        anchorsFormationForFirstPoint = form;
                    }
                    else if (anchorsFormationForFirstPoint.Value.Score < form.Score)
                    {
                        anchorsFormationForFirstPoint = form;
                    }
                }
            }

            return anchorsFormationForFirstPoint;
        }

        /// <summary>
        /// Builds one formation with the anchor at friendAnchorAtBlock. For each traditional
        /// archetype in the eight seed slots, it gives each live friend of that type its best
        /// action, weighted by where that action leaves the unit relative to the anchor and the
        /// enemy anchor.
        /// </summary>
        private Formation ScoreFormationForAnchorAtPoint(
            UnitController friendAnchor, 
            Block friendAnchorAtBlock,
            UnitScore anchorScore, 
            Dictionary<Constant.WESS.TraditionalArchetype, List<UnitController>> ucsByTrad,
            Dictionary<int, List<UnitScore>> matrix,
            Dictionary<int, Dictionary<int, UnitScore>> scoreMatrixByUnitIDAndBlockID,
            Dictionary<int, Pathfinder.TravelCostLinked> friendAnchorTravelCostsHash,
            Vector3 enemyAchorVLoc, 
            float vdFriendAndEnemyAnchor, 
            int seedsForPlayerID, 
            BasicScoringData bsd)
        {
            Log("ScoreFormationForAnchorAtPoint", "friendAnchorAtBlock=", friendAnchorAtBlock, "vFriendAndEnemyAnchor=", vdFriendAndEnemyAnchor);
            // The anchor's own entry is placed in Sheet, but f.Score starts at 0 and sums only the
            // entries added below, so formations are compared by their supporting units' scores.
            var f = new Formation {Sheet = new List<UnitScore>{anchorScore}};
            UnitScore toAdd = null;
            // Holds the blocks already claimed by this formation, starting with the anchor's.
            // Later units may not pick a move onto a claimed block.
            var hashTakenPoints = new Dictionary<int, bool>();
            hashTakenPoints.Add(friendAnchorAtBlock.BlockID, true);
            Constant.WESS.TraditionalArchetype archetype = Constant.WESS.TraditionalArchetype.Tank;
            // The slots are read in order 1 to 8. If the same traditional archetype sits in two
            // slots, its units are considered again at the second slot, against the blocks claimed
            // so far.
            for (short i = 1; i <= 8; i++)
            {
                switch (i)
                {
                    case 1:
                        archetype = VSeeds[seedsForPlayerID].Forms.ScoreTraditionalArchetype1;
                        break;
                    case 2:
                        archetype = VSeeds[seedsForPlayerID].Forms.ScoreTraditionalArchetype2;
                        break;
                    case 3:
                        archetype = VSeeds[seedsForPlayerID].Forms.ScoreTraditionalArchetype3;
                        break;
                    case 4:
                        archetype = VSeeds[seedsForPlayerID].Forms.ScoreTraditionalArchetype4;
                        break;
                    case 5:
                        archetype = VSeeds[seedsForPlayerID].Forms.ScoreTraditionalArchetype5;
                        break;
                    case 6:
                        archetype = VSeeds[seedsForPlayerID].Forms.ScoreTraditionalArchetype6;
                        break;
                    case 7:
                        archetype = VSeeds[seedsForPlayerID].Forms.ScoreTraditionalArchetype7;
                        break;
                    case 8:
                        archetype = VSeeds[seedsForPlayerID].Forms.ScoreTraditionalArchetype8;
                        break;
                }
                if (ucsByTrad.TryGetValue(archetype, out var unitsOfThatTradArchetype) == false)
                {
                    continue;
                }
                foreach (var friendUnit in unitsOfThatTradArchetype)
                {
                    if (friendUnit.UnitID == friendAnchor.UnitID || friendUnit.Alive == false || friendUnit.Location == null)
                    {
                        continue;
                    }
                    toAdd = null;
                    
                    // find out distance between the two points

                    
                    int distanceBetweenFriendAnchorAndAttackerTestBlock = friendAnchor.Archetype.MovePoints + 1;// you can not reach
                    // Distance is the anchor's travel cost to the unit's current block. If the
                    // anchor cannot reach that block, the distance is one more than the anchor's
                    // archetype move points.
                    if (friendAnchorTravelCostsHash.TryGetValue(friendUnit.Location.BlockID, out var travelPoint))
                    {
                        distanceBetweenFriendAnchorAndAttackerTestBlock = travelPoint.MoveCost;
                    }
                    
                    // do anchors attackers score
                    var correctPlacementFactor = this.FormationCorrectPlacementFactor(
                        friendAnchor,
                        friendUnit,
                        friendUnit.Location,
                        distanceBetweenFriendAnchorAndAttackerTestBlock,
                        enemyAchorVLoc,
                        vdFriendAndEnemyAnchor,
                        seedsForPlayerID);
                    
                    // The stay-put option is the unit's entry at its own block. An attack that
                    // ignores terrain move points gets the top factor of 100, and a factor of 0 or
                    // less is raised to 0.1 so the entry is kept but scaled down.
                    if (scoreMatrixByUnitIDAndBlockID[friendUnit.UnitID].TryGetValue(friendUnit.Location.BlockID, out var attackerUnitOrNot))
                    {
                        if (attackerUnitOrNot != null && attackerUnitOrNot.AttackWith != null && attackerUnitOrNot.AttackWith.CountTerrainMovePoints == false)
                        {
                            correctPlacementFactor = 100f; // 1 = neutral, 100 is the highest scoring scenario
                        }
                        if (correctPlacementFactor <= 0)
                        {
                            correctPlacementFactor = .1f;
                        }
                        // Copy creates a new UnitScore, but its Why refers to the same list as the
                        // original. Only the score is changed on the copy.
                        toAdd = attackerUnitOrNot.Copy();
                        toAdd.Score = toAdd.Score * correctPlacementFactor;// dont move into a bad position!!!!!
                    }
                    
                    // do whoevers attackers score
                    foreach (var kv in scoreMatrixByUnitIDAndBlockID[friendUnit.UnitID])
                    {
                        if (friendUnit.Alive == false || friendUnit.Location == null)
                        {
                            continue;
                        }
                        if (kv.Key == friendUnit.Location.BlockID) // spot is the bottom guy!  wont score this as moving and scoring the same thing
                        {
                            continue;
                        }
                        if (hashTakenPoints.ContainsKey(kv.Key))
                        {
                            continue;
                        }
                        
                        // find out distance between the two points
                        distanceBetweenFriendAnchorAndAttackerTestBlock = friendAnchor.Archetype.MovePoints + 1;// you can not reach
                        if (friendAnchorTravelCostsHash.TryGetValue(kv.Key, out travelPoint))
                        {
                            distanceBetweenFriendAnchorAndAttackerTestBlock = travelPoint.MoveCost;
                        }


                        // is in the correct position
                        correctPlacementFactor = this.FormationCorrectPlacementFactor(
                            friendAnchor,
                            friendUnit,
                            this.Kache.Map.BlocksByBlockID[kv.Key],
                            distanceBetweenFriendAnchorAndAttackerTestBlock,
                            enemyAchorVLoc,
                            vdFriendAndEnemyAnchor,
                            seedsForPlayerID);
                        
                        // A positive score is scaled by the factor, and a score of 0 or less has
                        // the factor added instead, so a bad option is not made worse by
                        // multiplying. For example, 4 with factor 1.5 gives 6, and -2 with factor
                        // 1.5 gives -0.5.
                        var scoreTotal = kv.Value.Score;
                        if (scoreTotal > 0)
                        {
                            scoreTotal *= correctPlacementFactor;
                        }
                        else
                        {
                            scoreTotal += correctPlacementFactor;
                        }

                        var createdScoreSeed = kv.Value.Copy();
                        createdScoreSeed.Score = scoreTotal;
                        
                        if(toAdd == null)
                        {
                            toAdd = createdScoreSeed;
                        }
                        else if(toAdd.Score < createdScoreSeed.Score)// is this really the best?
                        {
                            toAdd = createdScoreSeed;
                        }
                    }
                    // The unit's best option joins the formation and claims its block: the move
                    // target, or the unit's own block when it stays.
                    if (toAdd != null)
                    {
                        f.Sheet.Add(toAdd);
                        f.Score += toAdd.Score;
                        if (toAdd.MoveBlock != null)
                        {
                            hashTakenPoints[toAdd.MoveBlock.BlockID] = true;
                        }
                        else if(toAdd.Attacker.Location != null)
                        {
                            hashTakenPoints[toAdd.Attacker.Location.BlockID] = true;
                        }
                    }
                }
            }
            
            
            return f;
        }
        #endregion

        /// <summary>
        /// Turns the anchor-to-block distance into a factor from the seed table for this anchor
        /// type and unit type. The distance is signed: positive when the block is no farther from
        /// the enemy anchor than the anchor's point, negative when it is farther, and clamped to
        /// -5..5.
        /// </summary>
        private float FormationCorrectPlacementFactor(
            UnitController friendAnchor, 
            UnitController attacker,
            Block attackerTestBlock, 
            int distanceBetweenFriendAnchorAndAttackerTestBlock,
            Vector3 enemyAnchorVLoc,
            float vDistanceBetweenFriendAnchorTestBlockAndEnemyAnchor, 
            int seedsForPlayerID)
        {

            // A distance of 0 means the block is the anchor's own point, and it returns 0 straight
            // away.
            if (distanceBetweenFriendAnchorAndAttackerTestBlock == 0)
            {
                return 0f;// equal
            }
            
            // if the destination is fairlyCloser to the enemy anchor than the friend anchor
            float vDistanceBetweenAttackerTestBlockAndEnemyAnchor = Pathfinder.DistanceLinear(
                attackerTestBlock.ToVector3, enemyAnchorVLoc) ?? 0f;
            // A block farther from the enemy anchor than the anchor's point has its distance
            // negated. For example, a travel cost of 3 to a block behind the anchor becomes -3.
            if (vDistanceBetweenAttackerTestBlockAndEnemyAnchor >
                vDistanceBetweenFriendAnchorTestBlockAndEnemyAnchor)
            {
                // negative the distance making it less important
                distanceBetweenFriendAnchorAndAttackerTestBlock = -distanceBetweenFriendAnchorAndAttackerTestBlock;
            }

            if (distanceBetweenFriendAnchorAndAttackerTestBlock == 0)
            {
                distanceBetweenFriendAnchorAndAttackerTestBlock = 1; // slightly more important then enemy anchor score
            }
            else
            {
                // For example, the default for an unreachable block with a 6-point anchor is 7,
                // which clamps to 5, or to -5 if the block is behind the anchor.
                distanceBetweenFriendAnchorAndAttackerTestBlock = Constant.WESS.Math.Clamp(
                    distanceBetweenFriendAnchorAndAttackerTestBlock,
                    -5,
                    5);
            }
            // - = importance -5 is VITAL 5 is not important VERSUS whom did the thing to guard
            var correctPlacementFactor =
                this.VSeeds[seedsForPlayerID].Forms.DistanceScoreFactor[friendAnchor.Archetype.TraditionalArchetype][
                    attacker.Archetype.TraditionalArchetype][distanceBetweenFriendAnchorAndAttackerTestBlock];

            return correctPlacementFactor;
        }

        /// <summary>
        /// Fills two views of every friendly unit's options. matrixSorted holds each unit's attacks
        /// and moves in score order. scoreMatrixByUnitIDAndBlockID holds one entry per block: the
        /// best attack at the unit's own block, overwritten by move entries per target block.
        /// onlyOneMove is set when a capture-terrain override replaces all scoring.
        /// </summary>
        private void ScoreEveryone(
            Player playerTurn, 
            Vector3 enemyAnchorLocation, 
            int seedsForPlayerID, 
            BasicScoringData bsd,
            out Dictionary<int, List<UnitScore>> matrixSorted,
            out Dictionary<int, Dictionary<int, UnitScore>> scoreMatrixByUnitIDAndBlockID,
            out bool onlyOneMove)
        {
            Log("ScoreEveryone");
            matrixSorted = new Dictionary<int, List<UnitScore>>();
            scoreMatrixByUnitIDAndBlockID = new Dictionary<int, Dictionary<int, UnitScore>>();
            List<UnitScore> scoresForUnitAllBlocks;
            var multiD = playerTurn.Strat.DenfensiveLean;
            var multiO = playerTurn.Strat.OffensiveLean;
            onlyOneMove = false;
            
            UnitScore unitScoreOverride;
            // Under the capture-terrain victory type, a winning or blocking move found by the
            // occupy test is the only entry produced. It is marked onlyOneMove and returned.
            if (this.VictoryType == Constant.WESS.VictoryType.CaptureTerrainType
                && this.VictoryTypeOccupyTerrainOccupyTest(seedsForPlayerID, bsd, out unitScoreOverride))
            {
                matrixSorted.Add(unitScoreOverride.Attacker.UnitID, new List<UnitScore> { unitScoreOverride });
                scoreMatrixByUnitIDAndBlockID.Add(unitScoreOverride.Attacker.UnitID, new Dictionary<int, UnitScore>());
                scoreMatrixByUnitIDAndBlockID[unitScoreOverride.Attacker.UnitID].Add(unitScoreOverride.MoveBlock.BlockID, unitScoreOverride);
                onlyOneMove = true;
                return; // done here
            }
            
            foreach (var uc in bsd.FriendUnitsAlive)
            {
                scoreMatrixByUnitIDAndBlockID.Add(uc.UnitID, new Dictionary<int, UnitScore>());
                matrixSorted.Add(uc.UnitID, new List<UnitScore>());
                // score based upon whether this is a good point to be at
                float fudgeFactor = 0;
                string why;
                // fudgeFactor is the worst threat found at the unit's current block, 0 or below.
                // why is non-null only when some threat was found.
                ScoreBeingOnThisSpot(bsd, uc.Location, uc, seedsForPlayerID, out fudgeFactor, out why);
                
                scoresForUnitAllBlocks = ScoreAttacks(
                    uc,
                    uc.Location, 
                    multiD,
                    multiO,
                    bsd,
                    enemyAnchorLocation,
                    ScoreSource.None,
                    seedsForPlayerID);
                if(scoresForUnitAllBlocks.Count != 0)
                {
                    // Staying put to attack carries the threat of the current block, so every
                    // attack from here gets the negative fudge added.
                    if (why != null)
                    {
                        foreach (var scor in scoresForUnitAllBlocks)
                        {
                            scor.Score += fudgeFactor;
                            scor.Why.Add(why);
                        }
                    }
                    
                    // The best attack is stored under the unit's own block. All attacks go into
                    // matrixSorted, whose order is settled after the moves are added.
                    var attacksArray = scoresForUnitAllBlocks.ToArray();
                    MergeSort(attacksArray);
                    if (uc.Alive && uc.Location != null)
                    {
                        scoreMatrixByUnitIDAndBlockID[uc.UnitID].Add(uc.Location.BlockID, attacksArray[0]);
                        matrixSorted[uc.UnitID].AddRange(attacksArray);// dont need to do a merge here.  This is done seperate for each player, its done last below this block
                    }
                }

                scoresForUnitAllBlocks = ScoreMoves(
                    uc,
                    multiD,
                    multiO,
                    enemyAnchorLocation,
                    bsd,
                    seedsForPlayerID);
                if (scoresForUnitAllBlocks.Count != 0)
                {
                    if (why != null)
                    {
                        foreach (var scor in scoresForUnitAllBlocks)
                        {
                            // Leaving a threatened block earns the threat's size as a bonus. For
                            // example, a fudge of -8 adds 8 to each move.
                            scor.Score += Math.Abs(fudgeFactor);
                        }
                    }
                    matrixSorted[uc.UnitID].AddRange(scoresForUnitAllBlocks);
                    
                    // put a psuedo random number in this
                    var unitScores = matrixSorted[uc.UnitID].ToArray();
                    int counter = 0;
                    int max = unitScores.Length;
                    while (counter < max)
                    {
                        unitScores[counter].Score += this.PsuedoRandomness[counter % 5];
                        counter++;
                    }
                    // After adding the offsets, the unit's attacks and moves are sorted together,
                    // highest first.
                    MergeSort(unitScores);
                    
                    // merge them back in The merge sort algorithm is stable.  The old unit one was dirty, always making the first score top
                    matrixSorted[uc.UnitID] = new List<UnitScore>(unitScores);

                    // Move entries are stored by target block. A move to the unit's own block
                    // replaces the attack stored there. The entries are shared with matrixSorted,
                    // so the offsets are included.
                    foreach (var moveScore in scoresForUnitAllBlocks)
                    {
                        scoreMatrixByUnitIDAndBlockID[uc.UnitID][moveScore.MoveBlock.BlockID] = moveScore;
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns true when any live enemy could reach the block. As a side effect it fills the
        /// enemies' entries in the travel cache.
        /// </summary>
        private bool CanEnemyMoveHere(
            BasicScoringData bsd, 
            int blockID)
        {
            Log("CanEnemyMoveHereNoValidTest", blockID);
            foreach (var enemy in bsd.EnemyUnitsAlive)
            {
                var travelPoints = this.TravelPointsByUnit(bsd, enemy);
                if (travelPoints.ContainsKey(blockID))
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Looks for a capture-terrain move that must be played. The first is a friend that can
        /// reach its own goal terrain and win, scored 10001. The second is a friend that can reach
        /// the enemy's goal terrain when some enemy can reach a free block of it, also scored
        /// 10001. It returns true when either is found.
        /// </summary>
        private bool VictoryTypeOccupyTerrainOccupyTest(int seedsForPlayerID, BasicScoringData bsd, out UnitScore us)
        {
            Log("VictoryTypeOccupyTerrainOccupyTest");
            us = null;
            // With no live enemy, no goal can be read, so nothing is forced.
            if (bsd.EnemyUnitsAlive.Count == 0)
            {
                return false;
            }
            Dictionary<int, Pathfinder.TravelCostLinked> travelPoints;
            
            // free moves are priority
            int goalID = this.VictoryOptID[bsd.EnemyUnitsAlive[0].PlayerID];
            Block enemysTravelDestination = null;
            UnitController shouldBeMoverUnit = null;
            bool enemyCanOccupy = false;
            foreach (var mover in bsd.FriendUnitsAlive)
            {
                travelPoints = this.TravelPointsByUnit(bsd, mover);
                
                
                foreach (var tp in travelPoints)
                {
                    // Reaching the player's own goal terrain wins outright, and it returns at the
                    // first such block found.
                    if (tp.Value.ForBlock.TerrainTypeID == this.VictoryOptID[seedsForPlayerID])
                    {
                        us = new UnitScore
                                            {
                                                Attacker = mover, 
                                                Why = new List<string> {"WinTheDamnGame"},
                                                Score = 10001, 
                                                MoveBlock = tp.Value.ForBlock
                                            };
                        return true;
                    }
                    else if (tp.Value.ForBlock.TerrainTypeID == goalID)
                    {
                        if (shouldBeMoverUnit == null || shouldBeMoverUnit.Archetype.ScoringValue < mover.Archetype.ScoringValue)
                        {
                            enemysTravelDestination = tp.Value.ForBlock;
                            shouldBeMoverUnit = mover;
                        }
                        // The scan of this friend's blocks stops at the first enemy-goal block.
                        // Blocks after it, including any own-goal block, are not looked at for
                        // this friend.
                        break;
                    }
                }
            }
            // this is a little complicated.  for each enemy unit determine whether he can take the goal
            // then if he can go through all of my units again to find out if I can beat him there.
            // I'm building this in so the computer is a lot smarter in this aspect
            Log("Checking this.VictoryType == WESS.VictoryType.CaptureTerrainType", "goalID=", goalID, "enemyUnits[0].PlayerID=", bsd.EnemyUnitsAlive[0].PlayerID);
            // The enemy counts as able to take the goal only if it can reach a goal block that no
            // unit holds.
            foreach (var enemyMover in bsd.EnemyUnitsAlive)
            {
                travelPoints = this.TravelPointsByUnit(bsd, enemyMover);
                
                foreach (var tp in travelPoints)
                {
                    if (tp.Value.ForBlock.TerrainTypeID == goalID)
                    {
                        //  check if the goal is already held
                        var held = this.Kache.GetUnitByLocation(tp.Value.ForBlock);
                        if (held == null)
                        {
                            enemyCanOccupy = true;
                            Log("enemyCanOccupy", tp, enemyMover, enemyMover.Archetype.ScoringValue);
                            break;
                        }
                    }
                }
                if (enemyCanOccupy)
                {
                    break;
                }
            }
            
            
            // A blocking move is produced only when the enemy can take the goal and some friend
            // can reach a goal block.
            if (enemyCanOccupy)
            {
                Log("highestValueMover=", shouldBeMoverUnit);
                if (shouldBeMoverUnit != null)
                {
                    us = new UnitScore
                            {
                                Attacker = shouldBeMoverUnit, 
                                Why = new List<string> { "NotLoseTheDamnGame"},
                                Score = 10001, 
                                MoveBlock = enemysTravelDestination
                            };
                }
            }
            
            return us != null;
        }
        
        /// <summary>
        /// Returns through worstScore the most negative outcome any enemy could inflict on the
        /// mover at testBlock, starting from 0 and only ever lowered. why names that outcome, or
        /// stays null when there is no threat.
        /// </summary>
        private void ScoreBeingOnThisSpot(BasicScoringData bsd, Block testBlock, UnitController mover, int seedsForPlayerID, out float worstScore, out string why)
        {
            why = null;
            worstScore = 0f;
            float fairlyCloseScore = 0;
            
            foreach (var ucEnemy in bsd.EnemyUnitsAlive)
            {
                if (ucEnemy.Location == null)// no concealed enemys
                {
                    continue;
                }
                // Enemies with no location, or at least
                // MaxDistanceAUnitCanAttackInVectorMinusVector away from the tested block, are
                // skipped.
                if (
                    (Pathfinder.DistanceLinear(testBlock.ToVector3, ucEnemy.Location.ToVector3) ?? 0f)
                    >= this.MaxDistanceAUnitCanAttackInVectorMinusVector)
                {
                    continue;
                }
                
                // how far away is it?  eh dont worry about it right now.  Things really only move to fairly close points
                foreach (var kvAttackType in ucEnemy.Archetype.AttackTypesByAttackID)
                {
                    // lets cut each unit down to the number of blocks they could theoretically hit
                    // one at a time
                    var validPointsAroundEnemy = this.ValidSpellPointsByUnitIDAttackIDByBlockID(
                        bsd,
                        ucEnemy,
                        kvAttackType.Value,
                        ucEnemy.Location);
                    
                    foreach (var enemyAttackTargetPoint in validPointsAroundEnemy)
                    {
                        // Only an attack whose valid target points include testBlock can threaten
                        // it.
                        if (enemyAttackTargetPoint.BlockID != testBlock.BlockID)
                        {
                            continue;
                        }
                        
                        // The enemy's attack is simulated at the mover's location, with the valid
                        // points passed in. Only a simulated success goes on to be scored.
                        var success = this.E.AttackMapPoint(
                            true,
                            ucEnemy,
                            ucEnemy.Location,
                            mover.Location,
                            kvAttackType.Value,
                            validPointsAroundEnemy,
                            false,
                            true,// dont let the factor into the score.  garbage is garbage, anything with 10 movement when only 5 is needed is seen as equal so people dont error bounce.
                            out var testAftermath);
                        if (success != WESS.Success.AbilitySuccessful)
                        {
                            continue;
                        }
                        
                        foreach (var affected in testAftermath.UnitsAffected)
                        {
                            if (affected.UnitAffected.UnitID != mover.UnitID)
                            {
                                continue;
                            }
                            // Under KillArchetype, being the enemy's target archetype scores the
                            // seed's LosesGame value, whatever the damage done.
                            if (this.VictoryType == WESS.VictoryType.KillArchetype && this.VictoryOptID[ucEnemy.PlayerID] == mover.ArchetypeID)
                            {
                                
                                if (worstScore > VSeeds[seedsForPlayerID].LosesGame)
                                {
                                    worstScore = VSeeds[seedsForPlayerID].LosesGame;
                                    why = "LosesGame";
                                }
                            }
                            else if (affected.Killed)
                            {
                                fairlyCloseScore = VSeeds[seedsForPlayerID].Move.GetsKilledByMovingHere;
                                var killedWhy = "ScoreMoves.GetsKilledByMovingHere";
                                Log("aa.UnitWasMoved", testAftermath.UnitWasMoved, "ucEnemy.Archetype.ScoringValue", ucEnemy.Archetype.ScoringValue, "mover.Archetype.ScoringValue", mover.Archetype.ScoringValue);
                                if (testAftermath.UnitWasMoved && ucEnemy.Archetype.ScoringValue > mover.Archetype.ScoringValue)
                                {
                                    fairlyCloseScore = VSeeds[seedsForPlayerID].Move.GetsKilledByMovingHereByABetterGuyWhoMovesHereAfterwards;
                                    killedWhy = "ScoreMoves.GetsKilledByMovingHereByABetterGuyWhoMovesHereAfterwards";
                                }
                                if (worstScore > fairlyCloseScore)
                                {
                                    worstScore = fairlyCloseScore;
                                    why = killedWhy;
                                }
                            }
                            else
                            {
                                // Damage and mana loss are weighted, then scaled by enemy value
                                // over mover value. For example, DeltaHP -6 with an HP weight of
                                // -0.5 and no mana change gives -3, and values 4 and 2 turn that
                                // into -6.
                                fairlyCloseScore = 
                                    (Math.Abs(affected.DeltaHP) * VSeeds[seedsForPlayerID].Move.GetsHurtByMovingHereHP)
                                    + (Math.Abs(affected.DeltaMana) * VSeeds[seedsForPlayerID].Move.GetsHurtByMovingHereMana);
                                fairlyCloseScore *= ucEnemy.Archetype.ScoringValue / mover.Archetype.ScoringValue;
                                if (worstScore > fairlyCloseScore)
                                {
                                    worstScore = fairlyCloseScore;
                                    why = "ScoreMoves.GetsHurtByMovingHere";
                                }
                                // Only the mover's entry is scored, so the scan of affected units
                                // stops once it has been handled.
                                break;
                            }
                        }
                        // Only one target point can match testBlock, so after it the next attack
                        // is checked.
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns a scored entry for every block the mover can reach, scaled by
        /// globalDontMoveWeight. It returns an empty list when the mover stands on terrain it is
        /// not allowed, or when leaving an enemy's goal block would let an enemy take it.
        /// </summary>
        private List<UnitScore> ScoreMoves(
            UnitController mover, 
            float multiD,
            float multiO, 
            Vector3 enemyAnchorLocation,
            BasicScoringData bsd,
            int seedsForPlayerID)
        {
            Log("ScoreMoves", "mover=", mover);
            var toReturn = new List<UnitScore>();
            // A unit with no move points gets a single stay-put entry scored -1. ScoreEveryone
            // stores it under the unit's own block, and ScoreFormationForAnchor admits it for an
            // anchor that cannot move.
            if (mover.MovePoints == 0)
            {
                toReturn.Add(
                    new UnitScore
                    {
                        Attacker = mover, 
                        MoveBlock = mover.Location, 
                        Score = -1f
                    });
                return toReturn;
            }
            
            if (mover.Archetype.AllowedTerrainByTerrainTypeID.TryGetValue(
                mover.Location.Terrain.TerrainTypeID,
                out var t) == false)
            {
                return toReturn;
            }
            
                float distanceFromEnemyAnchor = Pathfinder.DistanceLinear(
                    mover.Location.ToVector3,
                    enemyAnchorLocation) ?? 0f;

                var travelPoints = this.TravelPointsByUnit(
                    bsd,
                    mover);
                
                // no spots are scored in your starting spot.  This stops thing from the first entry of a pathway blocking themselves
                
                float globalDontMoveWeight = 1.0f; // a negative wouldnt work here because we dont know what allies will do

                // Standing on a block of another player's goal terrain changes the weight for
                // every move. If an enemy could reach this block, no move is offered at all, so
                // the unit holds the goal.
                if (this.VictoryType == WESS.VictoryType.CaptureTerrainType)
                {
                    
                    foreach (var victoryNode in this.VictoryOptID)
                    {
                        if (victoryNode.Key == mover.PlayerID)
                        {
                            continue;
                        }
                        else if (victoryNode.Value == mover.Location.TerrainTypeID)
                        {
                            globalDontMoveWeight = this.VSeeds[seedsForPlayerID].Move.MovingOffEnemysGoalForVictoryTerrainType;
                            Log("MovingOffEnemysGoalForVictoryTerrainType!!! =", this.VSeeds[seedsForPlayerID].Move.MovingOffEnemysGoalForVictoryTerrainType);
                            // // if there are enemies that could go there, so you may lose the game, do not score this
                            if (this.CanEnemyMoveHere(bsd, mover.Location.BlockID))
                            {
                                Log("returning empyt list due to moving would lose the game");
                                return new List<UnitScore>();
                            }
                            
                            break;
                        }
                    }
                }
                
                Log("globalDontMoveWeight=", globalDontMoveWeight);
                
                // The current distance to the enemy anchor is passed in so that every target block
                // is judged by how much closer it brings the mover.
                foreach (var travelPoint in travelPoints)
                {

                    UnitScore toAdd = this.ScoreMove(
                        travelPoint.Value.ForBlock,
                        mover,
                        multiD,
                        multiO,
                        enemyAnchorLocation,
                        distanceFromEnemyAnchor,
                        ScoreSource.None,
                        bsd,
                        seedsForPlayerID);
                    if (toAdd != null)
                    {
                        toAdd.Score = toAdd.Score * globalDontMoveWeight;
                        toReturn.Add(toAdd);
                    }
                }
                return toReturn;
        }
        
        /// <summary>
        /// Scores standing on testBlock: terrain defence and bonuses, progress toward the enemy
        /// anchor, the threat there, and, when not called from ScoreAttacks, the best attack
        /// available from that block. It returns null when the mover may not enter the block.
        /// </summary>
        private UnitScore ScoreMove(
            Block testBlock,
            UnitController mover,
            float multiD,
            float multiO, 
            Vector3 enemyAnchorLocation, 
            float currentDistanceFromEnemy,
            ScoreSource calledFrom,
            BasicScoringData bsd, 
            int seedsForPlayerID)
        {
            if (this.E.UnitCanMoveHereWithoutCheckingMovePoints(mover, testBlock, null, calledFrom == ScoreSource.Attack, out var allowedTerrain) == false)
            {
                return null;
            }
            var toReturn = new UnitScore {Attacker = mover, MoveBlock = testBlock};
            float thisDistance = Pathfinder.DistanceLinear(testBlock.ToVector3, enemyAnchorLocation) ?? 0f;
            // Defence is the terrain's bonus times the defensive lean times the seed weight, so a
            // lean of 0 ignores cover.
            toReturn.Score = allowedTerrain.GainsDefenceBonus * multiD * VSeeds[seedsForPlayerID].Move.Defense;
            toReturn.WhyAdd("ScoreMoves.Defense");
            // + if youll become a new defence bonus for that guy
            if (allowedTerrain.GrantsBonus != null)
            {
                foreach (var boost in allowedTerrain.GrantsBonus)
                {
                    toReturn.WhyAdd("ScoreMoves.TerrainGrantsBonus");
                    toReturn.Score += boost.DamageBonus * VSeeds[seedsForPlayerID].Move.TerrainGrantsBonus;
                }
            }

            //  is the unit getting closer to the enemy anchor?
            var fairlyCloseScore = (currentDistanceFromEnemy - thisDistance) / currentDistanceFromEnemy;
            
            // move close!!!!!!!  fuck this is the most important thing in the whole world
            if ((float)mover.HealthPoints / (float)mover.Archetype.HealthPoints <= VSeeds[seedsForPlayerID].Move.LowHealthPointMark && fairlyCloseScore > 0)
            {
                toReturn.Score += VSeeds[seedsForPlayerID].Move.LowOnHealth;
                toReturn.WhyAdd("ScoreMoves.LowOnHealth");
            }
            else if (fairlyCloseScore >= .1f)
            {
                toReturn.Score += VSeeds[seedsForPlayerID].Move.RatioDistanceMoveFairlyCloserToEnemy;
                toReturn.WhyAdd("ScoreMoves.RatioDistanceMoveFairlyCloser");
            }
            else if (fairlyCloseScore >= 0)
            {
                toReturn.Score += VSeeds[seedsForPlayerID].Move.RatioDistanceMoveSlightlyCloserToEnemy;
                toReturn.WhyAdd("ScoreMoves.RatioDistanceMoveSlightlyCloser");
            }
            else if (fairlyCloseScore >= -.1f)
            {
                toReturn.Score += VSeeds[seedsForPlayerID].Move.RatioDistanceMoveSlightlyAwayToEnemy;
                toReturn.WhyAdd("ScoreMoves.RatioDistanceMoveSlightlyAway");
            }
            else
            {
                toReturn.Score += VSeeds[seedsForPlayerID].Move.RatioDistanceMoveFairlyAwayToEnemy;
                toReturn.WhyAdd("ScoreMoves.RatioDistanceMoveFairlyAway");
            }

            // how vital us?
            float fudgeFactor = 0f;
            // The threat at the target block is added as it is, and it is 0 or below.
            ScoreBeingOnThisSpot(bsd, testBlock, mover, seedsForPlayerID, out fudgeFactor, out var why);

            if (why != null)
            {
                toReturn.Score += fudgeFactor;
                toReturn.WhyAdd(why);
            }
            
            // This call and ScoreAttacks call each other. A call from an attack skips the attack
            // lookup, and ScoreAttacks skips ScoreMove when called from here, so the recursion
            // stops after one level each way.
            if (calledFrom != ScoreSource.Attack)
            {
                //  can we attack anyone?
                var attacksFromHere = this.ScoreAttacks(
                    mover,
                    testBlock,
                    multiD,
                    multiO,
                    bsd,
                    enemyAnchorLocation,
                    ScoreSource.Move,
                    seedsForPlayerID);
                if (attacksFromHere.Count != 0)
                {
                    var arr = attacksFromHere.ToArray();
                    this.MergeSort(arr);
                    toReturn.Score += arr[0].Score;
                    toReturn.WhyAdd(arr[0].Why);
                }
            }
            return toReturn;
        }
        
        /// <summary>
        /// Simulates every attack the attacker has from origin at every valid target point and
        /// scores the outcome for enemies and friends, applied effects, a resulting move,
        /// personality leans and the post-move weight. It returns one entry per successful
        /// simulated target, or returns early on a game-winning kill.
        /// </summary>
        private List<UnitScore> ScoreAttacks(
            UnitController attacker, 
            Block origin,
            float multiD,
            float multiO, 
            BasicScoringData bsd,
            Vector3 enemyAnchorLocation, 
            ScoreSource calledFrom, 
            int seedsForPlayerID)
        {
            var toReturn = new List<UnitScore>();
            List<Block> attackTargetPoints;
            
            
            
            // all my setup work
            
            var vdAttackerAndEnemyAnchor = Pathfinder.DistanceLinear(
                attacker.Location.ToVector3,
                enemyAnchorLocation).GetValueOrDefault();
            
            
            
            // this is about as good for reducing load as i can do without goign full multi-thread.
            Dictionary<int, UnitController> enemiesPotentiallyInRage = new Dictionary<int, UnitController>();
            foreach(var enemy in bsd.EnemyUnitsAlive)
            {
                //  lets get the enemys close to any point that could be attacked
                var l = Pathfinder.DistanceLinear(
                    origin.ToVector3,
                    enemy.Location.ToVector3).GetValueOrDefault();
                
                if (l <= this.MaxDistanceAUnitCanAttackInVectorMinusVector)
                {
                    enemiesPotentiallyInRage.Add(enemy.Location.BlockID, enemy);
                }
            }
            
            
            foreach (var kvAttackType in attacker.Archetype.AttackTypesByAttackID)// for each attack the guy has
            {
                
                // dont show buffers when finding the result of a move?  this is ugly
                if (calledFrom == ScoreSource.Move)
                {
                    bool aBuffer = false;
                    if (kvAttackType.Value.ApplyEffects != null)
                    {
                        foreach (var effect in kvAttackType.Value.ApplyEffects)
                        {
                            if (effect.Auraed != null)
                            {
                                aBuffer = true;
                                break;
                            }
                        }
                    }
                    
                    if (aBuffer)
                    {
                        continue;
                    }
                }

                
                // attack tiles
                // what are all the blocks I can start this spell at?  attackTargetPoints
                attackTargetPoints = this.ValidSpellPointsByUnitIDAttackIDByBlockID(
                    bsd,
                    attacker,
                    kvAttackType.Value,
                    origin);

                // for each spot an attack can hit
                foreach (var targetBlock in attackTargetPoints)
                {
                    // For a single-target attack, a target block is kept only when an enemy within
                    // range stands on it.
                    if (kvAttackType.Value.AreaOfEffect == 0)//  dont consider points that dont have any hittype units in optimization, but then again none of this works in aoe ányway, so whatever.
                    {
                        if (enemiesPotentiallyInRage.ContainsKey(targetBlock.BlockID) == false)
                        {
                            continue;
                        }
                    }

                    // The first argument true marks this as a simulation, as in
                    // ScoreBeingOnThisSpot, while GenericAttack passes false to carry the attack
                    // out.
                    var success = this.E.AttackMapPoint(
                        true,
                        attacker,
                        origin,
                        targetBlock,
                        kvAttackType.Value,
                        attackTargetPoints,
                        false,
                        false,
                        out var aftermath);
                    if (success != WESS.Success.AbilitySuccessful)
                    {
                        continue;
                    }
                    Log("ScoreAttacks", "calledFrom=", calledFrom, "b=", targetBlock, "attackWith=", kvAttackType.Value.Name, "aa=", aftermath);
                    
                    // score them all God blessed it!

                    var toAdd = new UnitScore {Attacker = attacker, AttackWith = kvAttackType.Value, AttackBlock = targetBlock};
                    foreach (var affected in aftermath.UnitsAffected)
                    {
                        // Damage to units of other players is weighted by the enemy weights for HP
                        // and mana change.
                        if (affected.UnitAffected.PlayerID != attacker.PlayerID)
                        {
                            toAdd.Score += (affected.DeltaHP * VSeeds[seedsForPlayerID].Attack.Enemys.DeltaHP)
                                             + (affected.DeltaMana * VSeeds[seedsForPlayerID].Attack.Enemys.DeltaMana);
                            toAdd.WhyAdd("ScoreAttacks.Enemy.DeltaHPMana");
                            
                            if (affected.Killed)
                            {
                                toAdd.WhyAdd("ScoreAttacks.Enemy.Kill");
                                toAdd.WhyAdd("affected.UnitAffected.Archetype.ScoringValue=");
                                toAdd.WhyAdd(affected.UnitAffected.Archetype.ScoringValue.ToString());
                                toAdd.WhyAdd("attacker.Archetype.ScoringValue=");
                                toAdd.WhyAdd(attacker.Archetype.ScoringValue.ToString());
                                // The kill bonus is scaled by victim value over attacker value.
                                // For example, a Kill weight of 10 with victim value 4 and
                                // attacker value 2 adds 20.
                                toAdd.Score += VSeeds[seedsForPlayerID].Attack.Enemys.Kill
                                       * (affected.UnitAffected.Archetype.ScoringValue
                                          / attacker.Archetype.ScoringValue);
                                          // this is a normalizer on the killit factor.  if the attacker is much better than a victim,  scale the killit chance to that result
                            }

                            //  can you win the game?
                            if (affected.Killed && this.VictoryType == WESS.VictoryType.KillArchetype && this.VictoryOptID[attacker.PlayerID] == affected.UnitAffected.ArchetypeID)
                            {
                                Log("us.Score = VSeeds[seedsForPlayerID].WinsGame", "us.Score=", toAdd.Score, "attacker=", attacker);
                                toAdd.Score += VSeeds[seedsForPlayerID].WinsGame;
                                toAdd.WhyAdd("WinsGame");
                                toReturn.Add(toAdd);
                                return toReturn;
                            }
                        }
                        else
                        {
                            // Effects on the attacker's own side: a killed friend adds the
                            // friend-kill weight, damage and healing use separate weights, and
                            // mana changes below 10 are weighted.
                            if (affected.Killed)
                            {
                                toAdd.Score += VSeeds[seedsForPlayerID].Attack.Friends.Kill;
                                toAdd.WhyAdd("ScoreAttacks.Friend.Kill");
                            }
                            if (affected.DeltaHP < 0)
                            {
                                toAdd.Score += affected.DeltaHP * VSeeds[seedsForPlayerID].Attack.Friends.DeltaHPDidDamage;
                                toAdd.WhyAdd("ScoreAttacks.Friend.DeltaHPDidDamage");
                            }
                            else
                            {
                                toAdd.Score += affected.DeltaHP * VSeeds[seedsForPlayerID].Attack.Friends.DeltaHPHealed;
                                toAdd.WhyAdd("ScoreAttacks.Friend.DeltaHPHealed");
                                // At level 2 or above, an attack with a DamageToTarget value also
                                // adds (DamageToTarget - DeltaHP) times the negated healing
                                // weight.
                                if (Level >= 2)
                                {
                                    if (kvAttackType.Value.DamageToTarget != null)
                                    {
                                        toAdd.Score += (kvAttackType.Value.DamageToTarget.Value - affected.DeltaHP) * -VSeeds[seedsForPlayerID].Attack.Friends.DeltaHPHealed;// since the healing stuff cranks everything up 1 since the move isnt implimented yet
                                        toAdd.WhyAdd("ScoreAttacks.Friend.DeltaHPHealed");
                                    }
                                }
                            }
                            if (affected.DeltaMana < 10)
                            {
                                toAdd.Score += (affected.DeltaMana) * VSeeds[seedsForPlayerID].Attack.Friends.DeltaMana;
                                toAdd.WhyAdd("ScoreAttacks.Friend.DeltaMana");
                            }
                        }
                    }

                    if (success == WESS.Success.SpellFailed)//checked all my shit above, not gunna score it, next guy
                    {
                        toAdd.WhyAdd("stopScoringAttackPoint");
                        break;
                    }

                    // Each applied effect adds its weighted bonus value and duration, then may be
                    // overridden. An effect that pushes an attack's uses over MaxUses scores -0.5.
                    // An aura on a unit that already emits one scores -4. An effect the attacker
                    // already carries with more than one turn left, or with no turn limit, scores
                    // -500.
                    if (kvAttackType.Value.ApplyEffects != null)
                    {
                        foreach (var effect in kvAttackType.Value.ApplyEffects)
                        {
                            var temp = ((effect.BonusBaneValue ?? 0) * VSeeds[seedsForPlayerID].Attack.Buffs.BonusBaneValue)
                                       + ((effect.LastsForTurns ?? 0) * VSeeds[seedsForPlayerID].Attack.Buffs.LastForTurns);
                            toAdd.WhyAdd("ScoreAttacks.Buff.BonusBaneValue");
                            toAdd.WhyAdd("ScoreAttacks.Buff.LastForTurns");
                            if (effect.BonusBaneStat != null)
                            {
                                switch (effect.BonusBaneStat)
                                {
                                    case WESS.StatTypes.CurrentAttackUsage:
                                        if(effect.BonusBaneValue != null)
                                        {
                                            if (effect.AttackID != null)
                                            {
                                                if (attacker.ProjectilesByAttackID.TryGetValue((int)effect.AttackID, out var proj))
                                                {
                                                    if(proj.CurrentUsesAvailable + effect.BonusBaneValue > proj.MaxUses)
                                                    {
                                                        temp = -.5f;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                }
                            }
                            if (effect.Auraed != null)
                            {
                                var existingAura = attacker.EmmitedAura();
                                if (existingAura == null)
                                {
                                    // A missing EmitRange counts as 1, and each emits-to flag adds
                                    // its weight once when set.
                                    temp += ((effect.Auraed.EmitRange ?? 1) * VSeeds[seedsForPlayerID].Attack.Buffs.AuraedRange)
                                            + ((effect.Auraed.EmitsToFriends ? 1 : 0) * VSeeds[seedsForPlayerID].Attack.Buffs.AuraedEmitsToFriends)
                                            + ((effect.Auraed.EmitsToEnemies ? 1 : 0) * VSeeds[seedsForPlayerID].Attack.Buffs.AuraedEmitsToEnemies);
                                    toAdd.WhyAdd("ScoreAttacks.Buff.AuraedRange");
                                    toAdd.WhyAdd("ScoreAttacks.Buff.AuraedEmitsToFriends");
                                    toAdd.WhyAdd("ScoreAttacks.Buff.AuraedEmitsToEnemies");
                                }
                                else
                                {
                                    temp = -4; // dont put an aura on top of another one
                                }
                            }
                            else if (attacker.EffectedByEffectID.TryGetValue(effect.EffectID, out var existingEffect))
                            {
                                if (existingEffect.TurnsRemaining != null)
                                {
                                    if (existingEffect.TurnsRemaining > 1)
                                    {
                                        temp = -500;
                                    }
                                }
                                else
                                {
                                    temp = -500;
                                }
                            }
                            toAdd.Score += temp;
                        }
                    }


                    // When the attack moves the attacker onto the target block, the value of
                    // standing there is added, except when this is already scoring after a move.
                    if (aftermath.UnitWasMoved)
                    {
                        
                        
                        
                        toAdd.WhyAdd("aa.UnitWasMoved");
                        // if its a multiple choice bullshit situation, go with theboost, but if its a move score something like 7, then the explosion goes off and scores enough to warrant not moving, it wil.  if this method is completate smart enough to know where you will end up then score the same as the target score, it will move the same, oui!
                        if (calledFrom != ScoreSource.Move)
                        {
                            var scoredNewPlacement = this.ScoreMove(
                                targetBlock,
                                attacker,
                                multiD,
                                multiO,
                                enemyAnchorLocation,
                                vdAttackerAndEnemyAnchor,
                                ScoreSource.Attack,
                                bsd,
                                seedsForPlayerID);
                            if (scoredNewPlacement != null)
                            {
                                toAdd.Score += scoredNewPlacement.Score;
                                toAdd.WhyAdd(scoredNewPlacement.Why);
                            }
                            else
                            {
                                Log("UnitScore us2 = this.ScoreMove was null");
                            }
                        }
                    }

                    // An attack that affects both sides is scaled by both leans. For example, a
                    // score of 10 with defensive lean 0.5 and offensive lean 2 ends at 10.
                    if (kvAttackType.Value.AffectFriends)
                    {
                        toAdd.Score = toAdd.Score * multiD;
                        toAdd.WhyAdd("ScoreAttacks.PersonalityDefense");
                    }
                    
                    if (kvAttackType.Value.AffectEnemies)
                    {
                        toAdd.Score = toAdd.Score * multiO;
                        toAdd.WhyAdd("ScoreAttacks.PersonalityOffense");
                    }

                    // Attacks available only after a hypothetical move are scaled by the seed's
                    // PostMoveAttackScoreWeight before ScoreMove adds the best one.
                    if (calledFrom == ScoreSource.Move)
                    {
                        toAdd.Score = toAdd.Score * this.VSeeds[seedsForPlayerID].Move.PostMoveAttackScoreWeight;
                        toAdd.WhyAdd("ScoreAttacks.PostMoveAttackScoreWeight");
                    }
                    if (success != WESS.Success.SpellFailed)
                    {
                        toReturn.Add(toAdd);
                    }
                }
            }
            return toReturn;
        }
        
        #region level 0 and setup

        /// <summary>
        /// Random play with fresh counters and a fresh subturn counter starting from 0.
        /// </summary>
        private Dictionary<int, WESS.AttackerWithVictims> ComputerTurnLevel0(Player pc, BasicScoringData bsd)
        {
            Log("1.ComputerTurnLevel0");
            var unitIDActionCount = new Dictionary<int, int>();
            var moves = new Dictionary<int, WESS.AttackerWithVictims>();
            int currentSubturn = 0;
            this.ComputerTurnLevel0(pc, bsd, unitIDActionCount, ref moves, ref currentSubturn);
            return moves;
        }

        /// <summary>
        /// For each of MaxPlaysPerTurn plays, keeps picking random units until one attacks or moves
        /// successfully, trying at most 50 times. Each try prefers a random attack on a valid
        /// target and otherwise makes a random move. unitIDActionCount is shared with the caller,
        /// so caps from earlier passes still apply.
        /// </summary>
        private void ComputerTurnLevel0(
            Player pc,
            BasicScoringData bsd,
            Dictionary<int, int> unitIDActionCount,
            ref Dictionary<int, WESS.AttackerWithVictims> moves,
            ref int currentSubturn)
        {
            Log("2.ComputerTurnLevel0");
            WESS.Success success = WESS.Success.Unknown;
            Unit target = null;
            Block attackPoint = null;
            for (int play = 0; play < this.MaxPlaysPerTurn; play++)
            {
                target = null;
                success = WESS.Success.Nothing;
                int tries = 0;
                while (success != WESS.Success.UnitMoved && success != WESS.Success.AbilitySuccessful)
                {
                    // The check comes before the increment, so a play gets 50 attempts before it
                    // is given up.
                    if (tries++ >= 50)
                    {
                        break;
                    }
                    var unit = RandomEntity.PickRandomUnit(pc.PlayerID, this.Kache);
                    if (unit == null || unit.Alive == false)
                    {
                        continue;
                    }
                    // A unit seen for the first time starts at 0. After that, it is skipped once
                    // it reaches MaxPlaysPerUnitPerTurn.
                    if (unitIDActionCount.ContainsKey(unit.UnitID) == false)
                    {
                        unitIDActionCount[unit.UnitID] = 0;
                    }
                    else if (unitIDActionCount[unit.UnitID] >= this.MaxPlaysPerUnitPerTurn)
                    {
                        continue;
                    }
                    target = null;
                    var attack = RandomEntity.PickRandomAttack(unit);
                    if (attack != null)
                    {
                        var spellPoints = this.ValidSpellPointsByUnitIDAttackIDByBlockID(bsd, unit, attack, unit.Location);
                        if (spellPoints != null)
                        {
                            foreach (var point in spellPoints)
                            {
                                // The first enemy found on a valid block is attacked. A friend is
                                // chosen only one time in five. A friend passed over, or any other
                                // occupant, is cleared from target.
                                target = this.Kache.GetUnitByLocation(point);
                                if (target == null)
                                {
                                    continue;
                                }
                                if (attack.AffectEnemies && target.PlayerID != pc.PlayerID)
                                {
                                    attackPoint = point;
                                    break;
                                }
                                if (attack.AffectFriends && target.PlayerID == pc.PlayerID)
                                {
                                    // only sometimes bother a friend
                                    if (this.Ranz.RandBetweenInclusive(1, 5) == 1)
                                    {
                                        attackPoint = point;
                                        break;
                                    }
                                    target = null;
                                }
                                else
                                {
                                    target = null;
                                }
                            }
                        }
                        // target is non-null only when a block was chosen above. A failed attack
                        // falls through to a random move for the same unit.
                        if (target != null)
                        {
                            bool wasMoved;
                            success = this.GenericAttack(ref moves, ref currentSubturn, unit, attack, attackPoint, out wasMoved);
                            if (success == WESS.Success.AbilitySuccessful)
                            {
                                unitIDActionCount[unit.UnitID]++;
                                continue;
                            }
                        }
                    }
                    // Reached when the unit has no attack, no target, or a failed attack. A
                    // UnitMovedButAttacked result is recorded in moves but counts nothing and does
                    // not end the while loop.
                    success = this.GenericMoveRandom(unit, bsd, ref moves, ref currentSubturn);
                    if (success == WESS.Success.UnitMoved || success == WESS.Success.AbilitySuccessful)
                    {
                        unitIDActionCount[unit.UnitID]++;
                    }
                }
            }
        }

        /// <summary>
        /// Moves the unit and, on a move result, records it under the next subturn. Any other
        /// result is returned with nothing recorded.
        /// </summary>
        private WESS.Success GenericMove(
            UnitController attacker,
            Block moveTo,
            ref Dictionary<int, WESS.AttackerWithVictims> moves,
            ref int currentSubturn)
        {
            var success = attacker.MovePosition(moveTo, true);
            Log("GenericMove suc=", success);
            // When a concealed unit occupies the block, the engine resolves the encounter. moveTo
            // is passed by ref, so the engine may change it.
            if (success == WESS.Success.StealtherThere)
            {
                WESS.AttackAftermath? stealtherAftermath;
                success = this.E.SteatherOnMovePoint(attacker, ref moveTo, out stealtherAftermath);
            }
            if (success != WESS.Success.UnitMoved && success != WESS.Success.UnitMovedButAttacked)
            {
                return success;
            }
            var action = new WESS.UnitAction
                             {
                                 Unit = attacker,
                                 Moved = true,
                                 FacePoint = attacker.Location.ToVector3
                             };
            // The counter is incremented before use, so the first recorded action of a turn gets
            // key 1. Keys stay unique because every helper shares the same counter.
            currentSubturn++;
            moves.Add(currentSubturn, new WESS.AttackerWithVictims { Attacker = action });
            return success;
        }

        /// <summary>
        /// Picks one reachable block at random from the travel cache and moves there, handling a
        /// concealed unit and recording the move the same way as GenericMove.
        /// </summary>
        private WESS.Success GenericMoveRandom(
            UnitController attacker,
            BasicScoringData bsd,
            ref Dictionary<int, WESS.AttackerWithVictims> moves,
            ref int currentSubturn)
        {
            Log("GenericMoveRandom");
            var travelPoints = this.TravelPointsByUnit(bsd, attacker);
            var reachable = new List<Block>();
            foreach (var kv in travelPoints)
            {
                reachable.Add(kv.Value.ForBlock);
            }
            int pick = this.Ranz.RandBetweenInclusive(0, reachable.Count - 1);
            var success = attacker.MovePosition(reachable[pick], true);
            WESS.AttackAftermath? stealtherAftermath = null;
            if (success == WESS.Success.StealtherThere)
            {
                var moveTo = reachable[pick];
                success = this.E.SteatherOnMovePoint(attacker, ref moveTo, out stealtherAftermath);
            }
            if (success != WESS.Success.UnitMoved && success != WESS.Success.UnitMovedButAttacked)
            {
                return success;
            }
            var action = new WESS.UnitAction
                             {
                                 Unit = attacker,
                                 Moved = true,
                                 FacePoint = attacker.Location.ToVector3
                             };
            currentSubturn++;
            moves.Add(currentSubturn, new WESS.AttackerWithVictims { Attacker = action });
            return success;
        }

        /// <summary>
        /// Carries out the attack for real and records the attacker's action and every affected
        /// unit as victims under the next subturn. wasMoved tells the caller whether the attacker
        /// ended on another block.
        /// </summary>
        private WESS.Success GenericAttack(
            ref Dictionary<int, WESS.AttackerWithVictims> moves,
            ref int currentSubturn,
            UnitController attacker,
            Attack attackWith,
            Block attackPoint,
            out bool wasMoved)
        {
            Log("GenericAttack");
            wasMoved = false;
            WESS.AttackAftermath aftermath;
            // No valid-points list is passed here, unlike the simulations in ScoreAttacks.
            var success = this.E.AttackMapPoint(
                false,
                attacker,
                attacker.Location,
                attackPoint,
                attackWith,
                null,
                false,
                false,
                out aftermath);
            // wasMoved is set from the aftermath even when the attack fails, but nothing is
            // recorded in that case.
            wasMoved = aftermath.UnitWasMoved;
            if (success != WESS.Success.AbilitySuccessful)
            {
                return success;
            }
            // The attacker's action records the mana spent as a negative change and faces the
            // target block.
            var attackerAction = new WESS.UnitAction
                                     {
                                         Unit = attacker,
                                         Attack = attackWith,
                                         Moved = wasMoved,
                                         FacePoint = attackPoint.ToVector3,
                                         DeltaMana = -attackWith.ManaCost,
                                         ConcealmentLevelChange = aftermath.ConcealmentLevelChange
                                     };

            // victims face where the attacker stood when the attack went off
            var victimFacePoint = Vector3.zero;
            if (attacker.Location != null)
            {
                victimFacePoint = attacker.Location.ToVector3;
            }
            if (wasMoved && attacker.PrevLocation != null)
            {
                victimFacePoint = attacker.PrevLocation.ToVector3;
            }

            var result = new WESS.AttackerWithVictims
                             {
                                 Attacker = attackerAction,
                                 Victims = new List<WESS.UnitAction>()
                             };
            // Each affected unit, friend or enemy, becomes a victim entry with its HP, mana, kill
            // and concealment changes.
            foreach (var affected in aftermath.UnitsAffected)
            {
                var victimAction = new WESS.UnitAction
                                       {
                                           Unit = affected.UnitAffected,
                                           AttackerOrVictim = WESS.AttackerOrVictim.Victim,
                                           DeltaHP = affected.DeltaHP,
                                           DeltaMana = affected.DeltaMana,
                                           Attack = attackWith,
                                           WasKilled = affected.Killed,
                                           FacePoint = victimFacePoint,
                                           ConcealmentLevelChange = affected.ConcealmentLevelChange
                                       };
                result.Victims.Add(victimAction);
            }
            currentSubturn++;
            moves.Add(currentSubturn, result);
            return success;
        }

        /// <summary>
        /// Level 1 fills rows at random spots, level 2 leads with a hero and fills rows in order,
        /// and 0 or any other value places units at random.
        /// </summary>
        public Dictionary<int, Unit> AutoSetupPlayerUnits(int maxUnitPerPlayer, Player player)
        {
            Log("AutoSetupPlayerUnits", "maxUnitPerPlayer=", maxUnitPerPlayer, "computerPlayer=", player);
            switch (this.Level)
            {
                case 0:
                default:
                    return this.SetupPlayerUnits0(maxUnitPerPlayer, player);
                case 1:
                    return this.SetupPlayerUnits1(maxUnitPerPlayer, player);
                case 2:
                    return this.SetupPlayerUnits2(maxUnitPerPlayer, player);
            }
        }

        /// <summary>
        /// Runs the level-2 placement whatever Level is. The caps used are the ones stored at
        /// construction.
        /// </summary>
        public Dictionary<int, Unit> FinishSetup(
            int maxUnitPerPlayer,
            Player player,
            Dictionary<int, Dictionary<int, int>> archetypesMaxCountAllowedPlayer)
        {
            Log("FinishSetup");
            return this.SetupPlayerUnits2(maxUnitPerPlayer, player);
        }

        /// <summary>
        /// Places a lead unit first, then every other allowed unit in its preferred row, falling
        /// back to other rows and finally to random spots. Whatever count remains goes to
        /// SetupPlayerUnits0, and all of the player's units are returned.
        /// </summary>
        public Dictionary<int, Unit> SetupPlayerUnits2(int maxUnitPerPlayer, Player player)
        {
            Log("SetupPlayerUnits2", maxUnitPerPlayer, "player", player.Name);

            // the lead unit is the hero, else the first allowed archetype
            Archetype archetype;
            Archetype leadArchetype = null;
            bool first = true;
            // The first hero in enumeration order leads. Without one, the first allowed archetype
            // leads. The lead is null only when the player has no allowed archetypes, which hands
            // setup to SetupPlayerUnits1.
            foreach (var kv in this.ArchetypesMaxCountAllowedPlayer[player.PlayerID])
            {
                archetype = this.Archetypes[kv.Key];
                if (first)
                {
                    first = false;
                    leadArchetype = archetype;
                }
                if (archetype.Hero)
                {
                    leadArchetype = archetype;
                    break;
                }
            }
            if (leadArchetype == null)
            {
                return this.SetupPlayerUnits1(maxUnitPerPlayer, player);
            }

            var blocks = this.Kache.Map.BlocksByBlockID;
            int backIndex = 0;
            int middleIndex = 0;
            int frontIndex = 0;
            Block placeAt = null;
            // The lead takes the first block of its row, and that row's index advances so later
            // units start at the next block.
            switch (leadArchetype.TraditionalArchetype)
            {
                case WESS.TraditionalArchetype.Support:
                case WESS.TraditionalArchetype.Healer:
                    placeAt = blocks[this.Kache.Map.StartingBlockIDs_InOrderOfUse_Back[player.PlayerID][backIndex]];
                    backIndex++;
                    break;
                case WESS.TraditionalArchetype.Range:
                case WESS.TraditionalArchetype.Mage:
                    placeAt = blocks[this.Kache.Map.StartingBlockIDs_InOrderOfUse_Middle[player.PlayerID][middleIndex]];
                    middleIndex++;
                    break;
                case WESS.TraditionalArchetype.Tank:
                case WESS.TraditionalArchetype.Melee:
                case WESS.TraditionalArchetype.Mine:
                case WESS.TraditionalArchetype.Spy:
                default:
                    placeAt = blocks[this.Kache.Map.StartingBlockIDs_InOrderOfUse_Front[player.PlayerID][frontIndex]];
                    frontIndex++;
                    break;
            }
            int createResult;
            // The lead unit is created without an occupancy check. Like the units below, it is
            // recorded and counts against maxUnitPerPlayer.
            Unit created = this.E.CreateUnitAtPosition(null, player, leadArchetype, placeAt, true, out createResult);
            if (created != null)
            {
                this.RecordArchetypeCreated(player.PlayerID, leadArchetype.ArchetypeID);
                maxUnitPerPlayer--;
            }

            var archetypeIDsToPlace = new List<int>();
            bool leadSkipped = false;
            // Every entry except the lead archetype's is expanded into one ID per allowed unit.
            // For example, {Hero: 1, Archer: 2} with Hero leading gives [Archer, Archer]. All
            // copies of the lead archetype are left out of this list.
            foreach (var kv in this.ArchetypesMaxCountAllowedPlayer[player.PlayerID])
            {
                if (leadSkipped == false && kv.Key == leadArchetype.ArchetypeID)
                {
                    leadSkipped = true;
                }
                else
                {
                    for (int i = 0; i < kv.Value; i++)
                    {
                        archetypeIDsToPlace.Add(kv.Key);
                    }
                }
            }

            var startAll = this.Kache.Map.StartingBlockIDsAll[player.PlayerID];
            var startBack = this.Kache.Map.StartingBlockIDs_InOrderOfUse_Back[player.PlayerID];
            var startMiddle = this.Kache.Map.StartingBlockIDs_InOrderOfUse_Middle[player.PlayerID];
            var startFront = this.Kache.Map.StartingBlockIDs_InOrderOfUse_Front[player.PlayerID];

            // 1 = front, 2 = middle, 3 = back, -1 = no row left
            int row = 0;
            foreach (var archetypeID in archetypeIDsToPlace)
            {
                archetype = this.Archetypes[archetypeID];
                // Back-row types try back, middle, then front. Middle-row types try middle, back,
                // then front. Everything else tries front, middle, then back. row records which
                // row was used, and -1 means every row list is used up.
                switch (archetype.TraditionalArchetype)
                {
                    case WESS.TraditionalArchetype.Support:
                    case WESS.TraditionalArchetype.Healer:
                        if (backIndex < startBack.Length)
                        {
                            placeAt = blocks[startBack[backIndex]];
                            backIndex++;
                            row = 3;
                        }
                        else if (middleIndex < startMiddle.Length)
                        {
                            placeAt = blocks[startMiddle[middleIndex]];
                            middleIndex++;
                            row = 2;
                        }
                        else if (frontIndex < startFront.Length)
                        {
                            placeAt = blocks[startFront[frontIndex]];
                            frontIndex++;
                            row = 1;
                        }
                        else
                        {
                            placeAt = null;
                            row = -1;
                        }
                        break;
                    case WESS.TraditionalArchetype.Range:
                    case WESS.TraditionalArchetype.Mage:
                        if (middleIndex < startMiddle.Length)
                        {
                            placeAt = blocks[startMiddle[middleIndex]];
                            middleIndex++;
                            row = 2;
                        }
                        else if (backIndex < startBack.Length)
                        {
                            placeAt = blocks[startBack[backIndex]];
                            backIndex++;
                            row = 3;
                        }
                        else if (frontIndex < startFront.Length)
                        {
                            placeAt = blocks[startFront[frontIndex]];
                            frontIndex++;
                            row = 1;
                        }
                        else
                        {
                            placeAt = null;
                            row = -1;
                        }
                        break;
                    case WESS.TraditionalArchetype.Tank:
                    case WESS.TraditionalArchetype.Melee:
                    case WESS.TraditionalArchetype.Mine:
                    case WESS.TraditionalArchetype.Spy:
                    default:
                        if (frontIndex < startFront.Length)
                        {
                            placeAt = blocks[startFront[frontIndex]];
                            frontIndex++;
                            row = 1;
                        }
                        else if (middleIndex < startMiddle.Length)
                        {
                            placeAt = blocks[startMiddle[middleIndex]];
                            middleIndex++;
                            row = 2;
                        }
                        else if (backIndex < startBack.Length)
                        {
                            placeAt = blocks[startBack[backIndex]];
                            backIndex++;
                            row = 3;
                        }
                        else
                        {
                            placeAt = null;
                            row = -1;
                        }
                        break;
                }

                int tries = 0;
                bool placed = false;
                // Gives each unit up to startAll.Length attempts, moving to another block after an
                // occupied block or a failed creation.
                while (placed == false && tries++ < startAll.Length)
                {
                    if (this.Kache.GetUnitByLocation(placeAt) == null)
                    {
                        created = this.E.CreateUnitAtPosition(null, player, archetype, placeAt, true, out createResult);
                        if (created != null)
                        {
                            placed = true;
                            this.RecordArchetypeCreated(player.PlayerID, archetype.ArchetypeID);
                            maxUnitPerPlayer--;
                        }
                    }
                    if (placed == false)
                    {
                        // try the next spot in the same row, else anywhere
                        switch (row)
                        {
                            case 1:
                                if (frontIndex < startFront.Length)
                                {
                                    placeAt = blocks[startFront[frontIndex]];
                                    frontIndex++;
                                }
                                else if (middleIndex < startMiddle.Length)
                                {
                                    placeAt = blocks[startMiddle[middleIndex]];
                                    middleIndex++;
                                }
                                break;
                            case 2:
                                if (middleIndex < startMiddle.Length)
                                {
                                    placeAt = blocks[startMiddle[middleIndex]];
                                    middleIndex++;
                                }
                                break;
                            case 3:
                                if (backIndex < startBack.Length)
                                {
                                    placeAt = blocks[startBack[backIndex]];
                                    backIndex++;
                                }
                                break;
                            default:
                                placeAt = blocks[startAll[this.Ranz.RandBetweenInclusive(0, startAll.Length - 1)]];
                                break;
                        }
                    }
                }
            }
            // Units still owed are placed at random. maxUnitPerPlayer only went down for the lead
            // and the units created in the loop above.
            if (maxUnitPerPlayer != 0)
            {
                this.SetupPlayerUnits0(maxUnitPerPlayer, player);
            }
            return this.E.GetPlayersUnitsByUnitID(player.PlayerID);
        }

        /// <summary>
        /// Sorts allowed units into back, middle and front lists by traditional archetype and drops
        /// each into a random free block of its row, with a fixed number of tries per unit.
        /// Whatever count remains is placed by SetupPlayerUnits0.
        /// </summary>
        public Dictionary<int, Unit> SetupPlayerUnits1(int maxUnitPerPlayer, Player player)
        {
            Log("SetupPlayerUnits1");
            var backArchetypes = new List<Archetype>();
            var middleArchetypes = new List<Archetype>();
            var frontArchetypes = new List<Archetype>();
            foreach (var kv in this.ArchetypesMaxCountAllowedPlayer[player.PlayerID])
            {
                for (int i = 0; i < kv.Value; i++)
                {
                    var archetype = this.Archetypes[kv.Key];
                    switch (archetype.TraditionalArchetype)
                    {
                        case WESS.TraditionalArchetype.Support:
                        case WESS.TraditionalArchetype.Healer:
                            backArchetypes.Add(archetype);
                            break;
                        case WESS.TraditionalArchetype.Range:
                        case WESS.TraditionalArchetype.Mage:
                            middleArchetypes.Add(archetype);
                            break;
                        case WESS.TraditionalArchetype.Tank:
                        case WESS.TraditionalArchetype.Melee:
                        case WESS.TraditionalArchetype.Spy:
                        default:
                            frontArchetypes.Add(archetype);
                            break;
                        // Mine archetypes are not placed by this method. They can be created only
                        // by the random pass that follows.
                        case WESS.TraditionalArchetype.Mine:
                            break;
                    }
                }
            }

            var blocks = this.Kache.Map.BlocksByBlockID;
            var startBack = this.Kache.Map.StartingBlockIDs_InOrderOfUse_Back[player.PlayerID];
            var startMiddle = this.Kache.Map.StartingBlockIDs_InOrderOfUse_Middle[player.PlayerID];
            var startFront = this.Kache.Map.StartingBlockIDs_InOrderOfUse_Front[player.PlayerID];
            int tries;
            bool placed;
            Block placeAt = null;
            int createResult;

            foreach (var archetype in backArchetypes)
            {
                tries = 0;
                placed = false;
                // With <=, a unit gets startBack.Length + 1 random picks. An occupied pick uses up
                // a try, and a unit that finds no free block is not placed in another row.
                while (placed == false && tries++ <= startBack.Length)
                {
                    placeAt = blocks[startBack[this.Ranz.RandBetweenInclusive(0, startBack.Length - 1)]];
                    if (this.Kache.GetUnitByLocation(placeAt) != null)
                    {
                        continue;
                    }
                    if (this.E.CreateUnitAtPosition(null, player, archetype, placeAt, true, out createResult) != null)
                    {
                        placed = true;
                        this.RecordArchetypeCreated(player.PlayerID, archetype.ArchetypeID);
                        maxUnitPerPlayer--;
                    }
                }
            }

            foreach (var archetype in middleArchetypes)
            {
                tries = 0;
                placed = false;
                while (placed == false && tries++ <= startMiddle.Length)
                {
                    placeAt = blocks[startMiddle[this.Ranz.RandBetweenInclusive(0, startMiddle.Length - 1)]];
                    if (this.Kache.GetUnitByLocation(placeAt) != null)
                    {
                        continue;
                    }
                    if (this.E.CreateUnitAtPosition(null, player, archetype, placeAt, true, out createResult) != null)
                    {
                        placed = true;
                        this.RecordArchetypeCreated(player.PlayerID, archetype.ArchetypeID);
                        maxUnitPerPlayer--;
                    }
                }
            }

            foreach (var archetype in frontArchetypes)
            {
                tries = 0;
                placed = false;
                while (placed == false && tries++ <= startFront.Length)
                {
                    placeAt = blocks[startFront[this.Ranz.RandBetweenInclusive(0, startFront.Length - 1)]];
                    if (this.Kache.GetUnitByLocation(placeAt) != null)
                    {
                        continue;
                    }
                    if (this.E.CreateUnitAtPosition(null, player, archetype, placeAt, true, out createResult) != null)
                    {
                        placed = true;
                        this.RecordArchetypeCreated(player.PlayerID, archetype.ArchetypeID);
                        maxUnitPerPlayer--;
                    }
                }
            }

            if (maxUnitPerPlayer != 0)
            {
                this.SetupPlayerUnits0(maxUnitPerPlayer, player);
            }
            return this.E.GetPlayersUnitsByUnitID(player.PlayerID);
        }

        /// <summary>
        /// Places up to maxUnitPerPlayer units of random allowed archetypes on random free starting
        /// blocks, within 101 attempts, and respects each archetype's cap counted across all setup
        /// passes. It returns all of the player's units.
        /// </summary>
        public Dictionary<int, Unit> SetupPlayerUnits0(int maxUnitPerPlayer, Player player)
        {
            Log("SetupPlayerUnits0");
            int tries = 0;
            int createdCount = 0;
            var startAll = this.Kache.Map.StartingBlockIDsAll[player.PlayerID];
            // tries runs from 0 to 100, giving 101 attempts. A pick that lands on an occupied
            // block, an archetype that is not allowed, a capped archetype, or a failed creation
            // each uses one attempt.
            while (createdCount < maxUnitPerPlayer && tries++ <= 100)
            {
                var placeAt = this.Kache.Map.BlocksByBlockID[startAll[this.Ranz.RandBetweenInclusive(0, startAll.Length - 1)]];
                if (this.Kache.GetUnitByLocation(placeAt) != null)
                {
                    continue;
                }
                // The archetype is drawn from every archetype, not just the player's allowed ones,
                // so draws of disallowed archetypes are rejected below.
                var archetype = WESS.GetRandomDictionaryMember<Archetype>(this.Archetypes, null);
                if (archetype == null)
                {
                    continue;
                }
                if (this.ArchetypesCountCreated.ContainsKey(player.PlayerID) == false)
                {
                    this.ArchetypesCountCreated.Add(player.PlayerID, new Dictionary<int, int>());
                }
                if (this.ArchetypesCountCreated[player.PlayerID].ContainsKey(archetype.ArchetypeID) == false)
                {
                    this.ArchetypesCountCreated[player.PlayerID].Add(archetype.ArchetypeID, 0);
                }
                if (this.ArchetypesMaxCountAllowedPlayer[player.PlayerID].ContainsKey(archetype.ArchetypeID) == false)
                {
                    continue;
                }
                // A cap is reached when the created count equals the allowed count.
                // ArchetypesCountCreated also includes units from the row-based setups through
                // RecordArchetypeCreated.
                if (this.ArchetypesMaxCountAllowedPlayer[player.PlayerID][archetype.ArchetypeID] == this.ArchetypesCountCreated[player.PlayerID][archetype.ArchetypeID])
                {
                    continue;
                }
                int createResult;
                var created = this.E.CreateUnitAtPosition(null, player, archetype, placeAt, true, out createResult);
                if (created == null)
                {
                    continue;
                }
                createdCount++;
                this.ArchetypesCountCreated[player.PlayerID][archetype.ArchetypeID]++;
            }
            return this.E.GetPlayersUnitsByUnitID(player.PlayerID);
        }

        /// <summary>
        /// Increments the created count for one archetype of one player, creating entries at 1 when
        /// missing. SetupPlayerUnits0 reads these counts for its cap checks.
        /// </summary>
        private void RecordArchetypeCreated(int playerID, int archetypeID)
        {
            if (this.ArchetypesCountCreated.ContainsKey(playerID) == false)
            {
                this.ArchetypesCountCreated.Add(playerID, new Dictionary<int, int>());
            }
            if (this.ArchetypesCountCreated[playerID].ContainsKey(archetypeID) == false)
            {
                this.ArchetypesCountCreated[playerID].Add(archetypeID, 1);
            }
            else
            {
                this.ArchetypesCountCreated[playerID][archetypeID]++;
            }
        }

        #endregion
        
        /// <summary>
        /// One candidate action. An attack entry has AttackWith and AttackBlock set, and a move
        /// entry has MoveBlock set. Score orders the sheet, and Why collects the reasons behind the
        /// score for ToString.
        /// </summary>
        private class UnitScore
        {
            public UnitController Attacker;
            public float Score;
            public List<string> Why = new List<string>();
            public Attack AttackWith;
            public Block AttackBlock;
            public Block MoveBlock;

            public UnitScore()
            {
            }

            public void WhyAdd(string why)
            {
            }
            public void WhyAdd(List<string> why)
            {
            }

            /// <summary>
            /// Why is shared, not copied, so a reason added to the copy's list also shows on the
            /// original.
            /// </summary>
            public UnitScore Copy()
            {
                return new UnitScore { Attacker = this.Attacker, Why = this.Why, AttackBlock = this.AttackBlock, AttackWith = this.AttackWith, MoveBlock = this.MoveBlock, Score = this.Score };
            }

            /// <summary>
            /// The builder's starting capacity assumes about 100 characters per reason. The reasons
            /// are joined with '|' after the score and the unit, block and attack fields.
            /// </summary>
            public override string ToString()
            {
                var sb = new StringBuilder(this.Why.Count * 100);
                foreach (var x in this.Why)
                {
                    sb.Append(x);
                    sb.Append('|');
                }
                return $"{this.Score} u:{this.Attacker} mb:{this.MoveBlock} ab:{this.AttackBlock} at:{this.AttackWith?.ToShortString() ?? string.Empty} why:{sb}";
            }
        }
        
        /// <summary>
        /// Tells ScoreMove and ScoreAttacks who called them, which stops their mutual calls after
        /// one level. It also switches on the aura skip and the post-move weighting.
        /// </summary>
        private enum ScoreSource
        {
            Move = 0, Attack, StayingStillAfterAttack, None
        }
        
        
        /// <summary>
        /// A struct, but every field is a reference type, so copies passed by value share the same
        /// lists and caches. Entries cached by one scorer are seen by all the others for the same
        /// snapshot.
        /// </summary>
        private struct BasicScoringData
        {
            public List<UnitController> FriendUnitsAlive;                                               // used only once
            public List<UnitController> EnemyUnitsAlive;                                                // used only once
            public Dictionary<int, Dictionary<int, Pathfinder.TravelCostLinked>> TravelPointsByUnitID;   // this is hit often
            public Dictionary<int, Dictionary<int, Dictionary<int, List<Block>>>> ValidSpellPointsByUnitIDAttackIDByBlockID;// hit often
            
        }

        /// <summary>
        /// One candidate formation: Sheet lists the anchor's entry first and then each supporting
        /// unit's chosen entry, and Score sums the supporting entries only.
        /// </summary>
        private struct Formation
        {
            public float Score;
            public List<UnitScore> Sheet;
        }

        #endregion
    }
}
