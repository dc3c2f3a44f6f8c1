/*
 * Builds the opening unit placements for both sides of a match. DeployFormation1 creates both
 * output lists and then, depending on its two flags, fills both of them or only one, using
 * Form1Player1 and Form1Player2. Each helper appends sixteen DeployFormation records. A record
 * pairs an archetype with a block looked up in cache.Map.BlocksByBlockID and with the owning
 * player. Player 1 stands on block IDs 0–15 and player 2 on IDs 48–63, so the cache's map must
 * already hold those block IDs when DeployFormation1 is called.
 */
using System.Collections.Generic;
using BriveVia.Engine.Entity;
using BriveVia.Engine.Data;

namespace SydeNia.Engine.Business
{
    /// <summary>
    /// Holds no state of its own, so one instance can be reused for any number of calls as long as
    /// each call gets a cache whose map is loaded.
    /// </summary>
    public class DefinedForms
    {
        public DefinedForms()
        {
        }


        /// <summary>
        /// Returns defined forms
        /// </summary>
        public void DeployFormation1(bool wwwOn, bool wwwMaster, Cache cache, out List<DeployFormation> formsPlayer1, out List<DeployFormation> formsPlayer2)
        {
            // Both lists are always created before any branch runs, so callers get two non-null
            // lists even when one side is left empty.
            formsPlayer1 = new List<DeployFormation>();
            formsPlayer2 = new List<DeployFormation>();

            // With the flag off, both sides are built here into separate lists, sixteen entries
            // each.
            if (!wwwOn)
            {
                // Player 1 is filled before player 2, but the two helpers touch different lists
                // and different block IDs, so swapping the calls would give the same result.
                this.Form1Player1(ref formsPlayer1, cache);
                this.Form1Player2(ref formsPlayer2, cache);
            }
            else 
            {
                // wwww on and is master do player 1 or player 2
                if (wwwMaster)
                {
                    // With wwwOn set, only one list is filled: the master gets player 1's
                    // placements and formsPlayer2 stays empty.
                    this.Form1Player1(ref formsPlayer1, cache);
                }
                else
                {
                    // The non-master gets player 2's placements here and formsPlayer1 stays empty,
                    // so callers must not assume both lists have entries.
                    this.Form1Player2(ref formsPlayer2, cache);
                }
            }
            
        }


        /// <summary>
        /// Appends to the caller's list rather than replacing it, so any entries already present
        /// are kept in front of these sixteen.
        /// </summary>
        private void Form1Player1(ref List<DeployFormation> forms, Cache cache)
        {
            // Each Block is the object stored in the map cache at that ID, and each record reads
            // it at the moment it is built.
            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.Dragonknight,
                Block = cache.Map.BlocksByBlockID[3],
                Player = SydeNia.Engine.Entity.Players.Player1
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.Queen,
                Block = cache.Map.BlocksByBlockID[4],
                Player = SydeNia.Engine.Entity.Players.Player1
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.Bishop,
                Block = cache.Map.BlocksByBlockID[5],
                Player = SydeNia.Engine.Entity.Players.Player1
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.Bishop,
                Block = cache.Map.BlocksByBlockID[2],
                Player = SydeNia.Engine.Entity.Players.Player1
            });

            // Player 1's back-line pieces occupy IDs 0–7, one per ID: rooks at 0 and 7, knights at
            // 1 and 6, bishops at 2 and 5, the Dragonknight at 3 and the Queen at 4.
            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.Knight,
                Block = cache.Map.BlocksByBlockID[1],
                Player = SydeNia.Engine.Entity.Players.Player1
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.Knight,
                Block = cache.Map.BlocksByBlockID[6],
                Player = SydeNia.Engine.Entity.Players.Player1
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.Rook,
                Block = cache.Map.BlocksByBlockID[0],
                Player = SydeNia.Engine.Entity.Players.Player1
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.Rook,
                Block = cache.Map.BlocksByBlockID[7],
                Player = SydeNia.Engine.Entity.Players.Player1
            });

            // Pawns fill IDs 8–15, alternating by ID: foot soldiers on the even IDs 8, 10, 12 and
            // 14, archers on the odd IDs 9, 11, 13 and 15.
            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.PawnFootSoldier,
                Block = cache.Map.BlocksByBlockID[8],
                Player = SydeNia.Engine.Entity.Players.Player1
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.PawnFootSoldier,
                Block = cache.Map.BlocksByBlockID[10],
                Player = SydeNia.Engine.Entity.Players.Player1
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.PawnFootSoldier,
                Block = cache.Map.BlocksByBlockID[12],
                Player = SydeNia.Engine.Entity.Players.Player1
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.PawnFootSoldier,
                Block = cache.Map.BlocksByBlockID[14],
                Player = SydeNia.Engine.Entity.Players.Player1
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.PawnArcher,
                Block = cache.Map.BlocksByBlockID[9],
                Player = SydeNia.Engine.Entity.Players.Player1
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.PawnArcher,
                Block = cache.Map.BlocksByBlockID[11],
                Player = SydeNia.Engine.Entity.Players.Player1
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.PawnArcher,
                Block = cache.Map.BlocksByBlockID[13],
                Player = SydeNia.Engine.Entity.Players.Player1
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.PawnArcher,
                Block = cache.Map.BlocksByBlockID[15],
                Player = SydeNia.Engine.Entity.Players.Player1
            });
        }

        /// <summary>
        /// Mirrors Form1Player1 for the back line. Each of player 2's back pieces sits at 63 minus
        /// player 1's ID, so the Dragonknight goes to 63 − 3 = 60 and the rooks to 63 − 0 = 63 and
        /// 63 − 7 = 56.
        /// </summary>
        private void Form1Player2(ref List<DeployFormation> forms, Cache cache)
        {
            // Like the player 1 helper, this only appends, and every record here is tagged
            // Player2.
            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.Dragonknight,
                Block = cache.Map.BlocksByBlockID[60],
                Player = SydeNia.Engine.Entity.Players.Player2
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.Queen,
                Block = cache.Map.BlocksByBlockID[59],
                Player = SydeNia.Engine.Entity.Players.Player2
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.Bishop,
                Block = cache.Map.BlocksByBlockID[58],
                Player = SydeNia.Engine.Entity.Players.Player2
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.Bishop,
                Block = cache.Map.BlocksByBlockID[61],
                Player = SydeNia.Engine.Entity.Players.Player2
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.Knight,
                Block = cache.Map.BlocksByBlockID[57],
                Player = SydeNia.Engine.Entity.Players.Player2
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.Knight,
                Block = cache.Map.BlocksByBlockID[62],
                Player = SydeNia.Engine.Entity.Players.Player2
            });

            // The rook pair 56 and 63 brackets player 2's back-line IDs 56–63, matching player 1's
            // rooks on 0 and 7.
            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.Rook,
                Block = cache.Map.BlocksByBlockID[56],
                Player = SydeNia.Engine.Entity.Players.Player2
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.Rook,
                Block = cache.Map.BlocksByBlockID[63],
                Player = SydeNia.Engine.Entity.Players.Player2
            });

            // The pawn rows are not mirrored. They are shifted by 40 instead, so the even/odd
            // pattern stays the same: 8 + 40 = 48 gets a foot soldier and 9 + 40 = 49 gets an
            // archer.
            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.PawnFootSoldier,
                Block = cache.Map.BlocksByBlockID[48],
                Player = SydeNia.Engine.Entity.Players.Player2
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.PawnFootSoldier,
                Block = cache.Map.BlocksByBlockID[50],
                Player = SydeNia.Engine.Entity.Players.Player2
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.PawnFootSoldier,
                Block = cache.Map.BlocksByBlockID[52],
                Player = SydeNia.Engine.Entity.Players.Player2
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.PawnFootSoldier,
                Block = cache.Map.BlocksByBlockID[54],
                Player = SydeNia.Engine.Entity.Players.Player2
            });

            // Archers take the odd IDs 49, 51, 53 and 55, so player 2's pawn row covers 48–55 with
            // no gaps or repeats.
            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.PawnArcher,
                Block = cache.Map.BlocksByBlockID[49],
                Player = SydeNia.Engine.Entity.Players.Player2
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.PawnArcher,
                Block = cache.Map.BlocksByBlockID[51],
                Player = SydeNia.Engine.Entity.Players.Player2
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.PawnArcher,
                Block = cache.Map.BlocksByBlockID[53],
                Player = SydeNia.Engine.Entity.Players.Player2
            });

            forms.Add(new DeployFormation()
            {
                Arche = SydeNia.Engine.Entity.Archetypes.PawnArcher,
                Block = cache.Map.BlocksByBlockID[55],
                Player = SydeNia.Engine.Entity.Players.Player2
            });
        }

        /// <summary>
        /// As a struct, each record is a value type, so the list stores its own copy of the three
        /// properties. The Block property refers to the same block object the cache holds.
        /// </summary>
        public struct DeployFormation
        {
            /// <summary>
            /// Set from cache.Map.BlocksByBlockID, so the placement points at the map's own block
            /// instead of a separate copy.
            /// </summary>
            public Block Block { get; set; }
            /// <summary>
            /// Holds one of the Archetypes values used in the formation helpers, such as Queen or
            /// PawnArcher.
            /// </summary>
            public Archetype Arche { get; set; }
            public Player Player { get; set; }
        }
    }
}
