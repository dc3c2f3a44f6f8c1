/*
 * Grid-based reachability, visibility and distance rules over the map's connected blocks. The
 * movement, spell, area and start-placement helpers pass different flags to TravelCosts or
 * TravelCostsHash, which both run the recursive Grid. Grid walks ConnectedToBlockIDs outward from
 * a start block and keeps, per block ID, the lowest move cost it meets within range. Grid asks
 * CanSee whether a unit on a block is visible and so blocks passage, while CanSee measures
 * distance through DistanceLinear, which runs Grid again. All lookups go through the passed Cache
 * and its Map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using BriveVia.Engine.Entity;
using BriveVia.Engine.Business;
using BriveVia.Engine.Constant;
using BriveVia.Engine.Data;

namespace BriveVia.Engine.Business
{
    public class Pathfinder
    {
        /// <summary>
        /// Pairs a block with the total move cost to reach it from the search start; its hash is
        /// the block's hash.
        /// </summary>
        public class TravelCostLinked
        {
            public Block ForBlock;

            public int MoveCost;

            public override int GetHashCode()
            {
                return ForBlock.GetHashCode();
            }

            public override string ToString()
            {
                return string.Format("'{0} : {1}'", ForBlock, MoveCost);
            }
        }

        public struct Path
        {
            public int MovePoints;

            public List<Point> PathPoints;
        }

        public static bool CanSee(int viewingPlayerID, UnitController victim, Cache cache)
        {
            // A player always sees its own units.
            if (victim.PlayerID == viewingPlayerID)
            {
                return true;
            }

            int victimConcealment = victim.Archetype.ConcealmentLevel + victim.CheckForBonus(WESS.StatTypes.ConcealmentLevel);
            // Zero or negative total concealment means the unit is never hidden.
            if (victimConcealment <= 0)
            {
                return true;
            }

            List<UnitController> viewers = cache.GetUnitsByPlayerID(viewingPlayerID, true);

            foreach (UnitController viewer in viewers)
            {
                int viewerConcealmentDetection = viewer.Archetype.ConcealmentDetection + viewer.CheckForBonus(WESS.StatTypes.ConcealmentDetection);

                // Viewers with no detection are skipped.
                if (viewerConcealmentDetection < 1)
                {
                    continue;
                }

                // Null means the victim was not reached within the viewer's detection range.
                int? distance = DistanceLinear(viewer.Location, victim.Location, viewerConcealmentDetection, cache);
                if (distance == null)
                {
                    continue;
                }
                // Detection minus concealment is the sight range, so with detection 4 and
                // concealment 2 a victim 2 steps away is seen but one 3 steps away is not.
                if ((viewerConcealmentDetection - victimConcealment) >= distance.Value)
                {
                    return true;
                }
            }
            return false;
        }


        public static bool CanSee(UnitController viewer, UnitController victim, Cache cache)
        {
            return CanSee(viewer.PlayerID, victim, cache);
        }

        public static List<Block> ValidSpellBlocks(Block casterLocation, Attack attackWith, int casterPlayerID, Archetype at, Cache cache)
        {
            // When the attack cannot avoid tanks, the caster's player ID and kept over-range
            // blocks let a visible enemy's block cost the full range, so it stays a target but is
            // not passed through; otherwise units never block.
            return Pathfinder.TravelCosts(casterLocation, attackWith.Range, attackWith.CountTerrainMovePoints, at.AllowedTerrainByTerrainTypeID, !attackWith.CanAvoidTanks, attackWith.CanAvoidTanks ? null : (int?)casterPlayerID, false, true, cache);
        }

        public static List<Block> ValidMoveToBlocks(Unit uc, Cache cache)
        {
            // Range is the unit's own MovePoints, and visible units block according to the
            // archetype's jump rule.
            return Pathfinder.TravelCosts(uc.Location, uc.MovePoints, true, uc.Archetype.AllowedTerrainByTerrainTypeID, true, uc.PlayerID, false, uc.Archetype.AllowedToJumpFriends, cache);
        }

        public static Dictionary<int, TravelCostLinked> ValidMoveToBlocksHash(Unit uc, Cache cache)
        {
            // Unlike ValidMoveToBlocks, this uses the archetype's MovePoints and returns the cost
            // per block ID.
            return Pathfinder.TravelCostsHash(uc.Location, uc.Archetype.MovePoints, true, uc.Archetype.AllowedTerrainByTerrainTypeID, true, uc.PlayerID, false, uc.Archetype.AllowedToJumpFriends, cache);
        }

        public static List<Block> ValidSpellBlocksAOE(Block casterLocation, Attack attackWith, int casterPlayerID, Cache cache)
        {
            // With no allowed-terrain table and no player, every step costs 1 and units never
            // block, whatever the last flag says.
            return Pathfinder.TravelCosts(casterLocation, attackWith.AreaOfEffect, true, null, false, null, false, attackWith.CountTerrainMovePoints, cache);
        }

        public static List<Block> ValidMoveToPointsBeginGameCheck(Archetype at, Block p, Cache cache)
        {
            // In begin-game mode every neighbour costs the full range at once, so only blocks
            // adjacent to p are found.
            return Pathfinder.TravelCosts(p, at.MovePoints, true, at.AllowedTerrainByTerrainTypeID, true, null, true, at.AllowedToJumpFriends, cache);
        }

        public static  Dictionary<int, TravelCostLinked> TravelCostsHash(Block startBlock, int maxRange, bool countTerrain, Dictionary<int, ArchetypeAllowedTerrain> aats, bool useOverChangers, int? playerID, bool beginGameCheck, bool allowedToJumpOverFriendlies, Cache cache)
        {
            return Grid(aats, maxRange, new TravelCostLinked() { ForBlock = startBlock }, countTerrain, useOverChangers, playerID, beginGameCheck, null, allowedToJumpOverFriendlies, cache);
        }

        public static  List<Block> TravelCosts(Block startBlock, int maxRange, bool countTerrain, Dictionary<int, ArchetypeAllowedTerrain> aats, bool useOverChangers, int? playerID, bool beginGameCheck, bool allowedToJumpOverFriendlies, Cache cache)
        {
            // The start block goes first in the list; Contains stops it, or any repeated block,
            // from being added twice.
            var travelCosts = Grid(aats, maxRange, new TravelCostLinked() { ForBlock = startBlock }, countTerrain, useOverChangers, playerID, beginGameCheck, null, allowedToJumpOverFriendlies, cache);

            List<Block> blocks = new List<Block>();
            blocks.Add(startBlock);

            foreach (KeyValuePair<int, TravelCostLinked> kvp in travelCosts)
            {
                if (!blocks.Contains(kvp.Value.ForBlock))
                {
                    blocks.Add(kvp.Value.ForBlock);
                }
            }
            return blocks;
            
        }

        /// <param name="stopOnFindingBlockID">If this is set and during the movement it finds this block, it automatically returns correct block </param>
        private static Dictionary<int, TravelCostLinked> Grid(Dictionary<int, ArchetypeAllowedTerrain> aats, int maxRange, TravelCostLinked start, bool countTerrain, bool useOverChangers, int? playerID, bool beginGameCheck, int? stopOnFindingBlockID, bool allowedToJumpOverFriendlies, Cache cache)
        {
            // Depth-first search: each neighbour's cost is the parent's cost plus a step cost, and
            // Grid recurses from it while that cost is still below maxRange. Blocks are reached
            // again along every path, and each merge keeps the lower cost per block ID.
            Dictionary<int, TravelCostLinked> blocksToReturn = new Dictionary<int, TravelCostLinked>();
            ArchetypeAllowedTerrain aat;

            int moveCost = 0;
            // This bounds the recursion by the map's size: with MaxDistance 20, a branch whose
            // cost is already above 22 returns nothing.
            if (start.MoveCost > cache.Map.MaxDistance * 1.1)
            {
                return blocksToReturn;
            }

            // Only the root call has cost 0, so the start block is recorded once at cost 0.
            if (start.MoveCost == 0)
            {
                blocksToReturn.Add(start.ForBlock.BlockID, start);
            }
            
            // If the start is the target, the search ends with just the start.
            if (stopOnFindingBlockID != null && start.ForBlock.BlockID == stopOnFindingBlockID.Value)
            {
                return blocksToReturn;
            }

            foreach (int connectedBlockID in start.ForBlock.ConnectedToBlockIDs)
            {
                // Self-links are skipped so a block is not its own neighbour.
                if (connectedBlockID == start.ForBlock.BlockID)
                {
                    continue;
                }
                Block nextBlock;
                // Connected IDs missing from the map are ignored.
                if (!cache.Map.BlocksByBlockID.TryGetValue(connectedBlockID, out nextBlock))
                {
                    continue;
                }

                if ((!countTerrain) || (aats == null))
                {
                    moveCost = start.MoveCost + 1;
                }

                // Begin-game mode: with maxRange 3 each neighbour gets cost 3, which is not below
                // 3, so the search stops after one ring.
                if (beginGameCheck)
                {
                    moveCost = start.MoveCost + maxRange;
                }
                else
                {

                    if (countTerrain && aats != null)
                    {
                        // Terrain absent from the archetype's table cannot be entered at all.
                        if (!aats.TryGetValue(nextBlock.Terrain.TerrainTypeID, out aat))
                        {
                            continue;
                        }
                    }
                    else
                    {
                        // Without terrain rules each step costs 1 and the start and defence values
                        // are neutral.
                        aat = new ArchetypeAllowedTerrain()
                        {
                            MoveCost = 1,
                            AllowedToStartOn = true,
                            GainsDefenceBonus = 0,
                            GrantsBonus = null,
                            TerrainType = null,
                        };
                    }

                    // check if the block has a unit on it that we see
                    // if w have seen it, it's a tank and we cannot avoid tanks
                    // make this square unpassable by setting the boolean to false ahead
            
                    UnitController uc = cache.GetUnitByLocation(nextBlock);

                    bool allowedToJump = true;
                    // Jumping friendlies allowed: only a visible unit of another player blocks,
                    // and with no player ID nothing blocks.
                    if (allowedToJumpOverFriendlies)
                    {
                        if (uc != null && playerID != null && uc.PlayerID != playerID.Value && CanSee(playerID.Value, uc, cache))
                        {
                            allowedToJump = false;
                        }
                    }
                    else
                    {
                        // Jumping not allowed: any visible unit blocks, and CanSee always returns
                        // true for the player's own units.
                        allowedToJump = true;
                        // its friendly in this case
                        if (uc != null && playerID != null && CanSee(playerID.Value, uc, cache))
                        {
                            allowedToJump = false;
                        }
                    }

                    if (!allowedToJump)
                    {
                        // A blocked block costs the whole range: from cost 0 it lands exactly on
                        // maxRange and is kept but not expanded, and from any later step it goes
                        // over range.
                        moveCost = start.MoveCost + maxRange;
                    }
                    else
                    {
                        moveCost = start.MoveCost + aat.MoveCost;
                    }
                }

                // Over-range blocks are dropped unless over-changers are on; then they stay in the
                // result as end points.
                if (!useOverChangers && moveCost > maxRange)
                {
                    continue;
                }
                TravelCostLinked tl = new TravelCostLinked()
                {
                    MoveCost = moveCost,
                    ForBlock = nextBlock,
                };

                // The first cost seen is stored and later lower costs replace it.
                if (!blocksToReturn.ContainsKey(connectedBlockID))
                {
                    blocksToReturn.Add(tl.ForBlock.BlockID, tl);
                }
                else if (blocksToReturn[connectedBlockID].MoveCost > tl.MoveCost)
                {
                    blocksToReturn[connectedBlockID] = tl;
                }

                // Reaching the target returns at once with what has been found so far.
                if (stopOnFindingBlockID != null && tl.ForBlock.BlockID == stopOnFindingBlockID.Value)
                {
                    return blocksToReturn;
                }

                // Blocks at or over the range are end points and are not searched further.
                if (moveCost < maxRange)
                {
                    var hashDown = Grid(aats, maxRange, tl, countTerrain, useOverChangers, playerID, beginGameCheck, stopOnFindingBlockID, allowedToJumpOverFriendlies, cache);

                    if (hashDown != null)
                    {
                        bool shouldBreakOut = false;
                        // The deeper results merge in by lowest cost; merging stops at the
                        // target's entry.
                        foreach (var kvp in hashDown)
                        {
                            if (!blocksToReturn.ContainsKey(kvp.Key))
                            {
                                blocksToReturn.Add(kvp.Key, kvp.Value);
                            }
                            else if (blocksToReturn[kvp.Key].MoveCost > kvp.Value.MoveCost)
                            {
                                blocksToReturn[kvp.Key] = kvp.Value;
                            }

                            if (stopOnFindingBlockID != null && kvp.Key == stopOnFindingBlockID.Value)
                            {
                                shouldBreakOut = true;
                                break;
                            }
                        }
                        // After a break the loop moves on to the next neighbour rather than
                        // returning.
                        if (shouldBreakOut)
                        {
                            continue;
                        }
                    }
                }
            }

            return blocksToReturn;
        }

        public static Path Pathfinding(UnitController unit, Point point2)
        {
            return new Pathfinder.Path()
            {
                PathPoints = new List<Point>(),
            };
        }


        public static int? DistanceLinear(int fromLinkedBlockID, int toLinkedBlockID, int maxRange, Cache cache)
        {
            // The block IDs are looked up in the map before measuring.
            Block fromBlock = cache.Map.GetBlock(fromLinkedBlockID);
            Block toBlock = cache.Map.GetBlock(toLinkedBlockID);

            return DistanceLinear(fromBlock, toBlock, maxRange, cache);
        }

        public static float? DistanceLinear(Block fromBlock, Block toBlock)
        {
            // A null block gives a null distance through the null-conditional access.
            return Pathfinder.DistanceLinear(fromBlock?.ToVector3, toBlock?.ToVector3);
        }

        public static float? DistanceLinear(Vector3? fromBlock, Vector3? toBlock)
        {
            if (fromBlock == null || toBlock == null)
            {
                return null;
            }

            // Straight-line Euclidean distance: blocks at (0,0,0) and (3,4,0) are 5 apart.
            double xDiff = fromBlock.Value.x - toBlock.Value.x;
            double yDiff = fromBlock.Value.y - toBlock.Value.y;
            double zDiff = fromBlock.Value.z - toBlock.Value.z;
            double total = xDiff * xDiff + yDiff * yDiff + zDiff * zDiff;
            return (float)Math.Sqrt(total);
        }

        public static int? DistanceLinear(Block fromBlock, Block toBlock, int maxRange, Cache cache)
        {
            // No terrain table and no player ID: each step costs 1, units never block, and the
            // search stops when toBlock is reached.
            var res = Grid(null, maxRange, new TravelCostLinked() { ForBlock = fromBlock }, false, false, null, false, toBlock.BlockID, true, cache);
            foreach (KeyValuePair<int, TravelCostLinked> kvp in res)
            {
                // Gives the step count recorded for the target, or null if it was not reached
                // within maxRange.
                if (kvp.Value.ForBlock.BlockID == toBlock.BlockID)
                {
                    return kvp.Value.MoveCost;
                }
            }
            return null;
        }
    }
}
