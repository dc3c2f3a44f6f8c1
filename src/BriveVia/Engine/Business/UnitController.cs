/*
 * Tracks one unit's live state (tile, health, mana, move points and active effects) and keeps a
 * shared Cache in step with it. The full constructor copies starting values from an Archetype and
 * registers the unit in the cache by ID, by tile and in its player's list. MovePosition validates
 * a move, updates the tile map and then re-evaluates auras. Killed, reached through HealHurtUnit,
 * clears the tile and strips auras. Aura state lives in each unit's EffectedByEffectID: the
 * emitter holds an entry with EmittingAsAura set, and each receiver holds an entry naming the
 * emitter's UnitID, so starting or stopping an aura walks every controller in the cache. NextTurn
 * resets per-turn counters and counts down timed effects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BriveVia.Engine.Constant;
using BriveVia.Engine.Data;
using BriveVia.Engine.Entity;

namespace BriveVia.Engine.Business
{
	/// <summary>
	/// Unit state controller, instance
	/// </summary>
    [Serializable]
	public class UnitController : Unit
	{
        /// <summary>
        /// Shared game cache that maps tiles to units and holds every controller. Only the full
        /// constructor assigns it, and movement, aura and death handling all read or write through
        /// it.
        /// </summary>
        private Cache Kache;
       
		/// <summary>
		/// WCF construct
		/// </summary>
		public UnitController()
			: base()
		{
		}

		/// <summary>
		/// Construct a new instance
		/// </summary>
		/// <param name="at"></param>
		/// <param name="location"></param>
		public UnitController(int gameID, int playerID, Archetype at, int unitID, Block location, bool alive, Cache cache)
		{
			Lo.g("UnitController", "gameID=",gameID,"playerID=",playerID,"at=",at,"unitID=",unitID,"location=",location,"alive=",alive);

			// Stats start at the archetype's values, and PrevLocation starts equal to the starting
			// tile. The effect and projectile dictionaries are new for each unit, so units built
			// from the same archetype don't share them.
			Archetype = at;
			ArchetypeID = at.ArchetypeID;
			BaseDefense = at.BaseDefence;
            EffectedByEffectID = new Dictionary<int, EffectsAndTimeRemaining>();
            ProjectilesByAttackID = new Dictionary<int, Projectile>();
            ExperiencePoints = 0;
            GameID = gameID;
            HealthPoints = at.HealthPoints;
            Alive = alive;
            ManaPoints = at.ManaPoints;
			MovePoints = at.MovePoints;
            PlayerID = playerID;
            PrevLocation = location;
            UnitID = unitID;
            Location = location;
            PlayedThisManyTimesThisTurn = 0;
            
            // The cache has to be assigned before UpdateUnitLocationCache and the registration
            // calls below, because they all go through it.
            Kache = cache;

            // Only attacks that carry projectile data get an entry, keyed by AttackID. Each entry
            // is a new Projectile with the archetype's values copied in, so changing this unit's
            // counts leaves the archetype's object as it was. Dictionary.Add throws if two attacks
            // share an AttackID.
            if (at.AttackTypesByAttackID != null)
            {
                foreach (KeyValuePair<int, Attack> pair in at.AttackTypesByAttackID)
                {
                    if (pair.Value.Projectiles != null)
                    {
                        ProjectilesByAttackID.Add(pair.Value.AttackID, new Projectile()
                        {
                            CurrentUsesAvailable = pair.Value.Projectiles.CurrentUsesAvailable,
                            MaxUses = pair.Value.Projectiles.MaxUses,
                            Boomerang = pair.Value.Projectiles.Boomerang,
                            UsesPerAttack = pair.Value.Projectiles.UsesPerAttack
                        });
                    }
                }
            }
            // Passing null as the old tile means no tile is cleared; the unit is only written onto
            // its starting tile.
            UpdateUnitLocationCache(null, location);

            Kache.SetUnitControllersByUnitID(this);

            // The unit is appended to whatever list the cache returns for its player.
            List<UnitController> list = Kache.GetUnitsByPlayerID(PlayerID);
            list.Add(this);
		}

        public override string ToString()
        {
            return base.ToString();
        }

		/// <summary>
		/// Move unit's location to this block
		/// </summary>
		/// <param name="block"></param>
		/// <param name="movePointsCheck"></param>
		public Constant.WESS.Success MovePosition(Block block, bool movePointsCheck)
        {

            // The checks run in a fixed order and the first one that fails decides the result:
            // null target, already there, tile occupied, terrain not allowed, then not reachable
            // or no move points left. The unit moves only when every check passes.
            Lo.g("MovePosition","block=",block,"movePointsCheck=",movePointsCheck,"this.Location",Location);

            if (block == null) return Constant.WESS.Success.Unknown;

            // already at location?
            if (Location == block)
            {
                // Targeting the tile the unit already stands on returns the same result as a
                // friendly unit being there.
                return Constant.WESS.Success.FriendlyUnitOnTileAlready;
            }

            // check if any unit is already on the block
            UnitController unitControllerOnBlock = Kache.GetUnitByLocation(block);
            Lo.g("GetUnitByLocation", block, unitControllerOnBlock);
            // Any occupant blocks the move, whatever its side. The result only tells the caller
            // why: a friendly unit, an enemy this player cannot see, or a visible enemy.
            if (unitControllerOnBlock != null)
            {
                if (unitControllerOnBlock.PlayerID == PlayerID)
                {
                    return Constant.WESS.Success.FriendlyUnitOnTileAlready;
                }
                else if (!Pathfinder.CanSee(PlayerID, unitControllerOnBlock, Kache))
                {
                    // End the move on a block before this stealther
                    return Constant.WESS.Success.StealtherThere;
                }
                return Constant.WESS.Success.EnemyUnitOnTileAlready;
            }

            // see if is allowed here on this terrain
            TerrainType terrainType = block.Terrain;
            Lo.g("MovePosition", "block.Terrain=",block.Terrain ,"block.TerrainTypeID=",block.TerrainTypeID);
            Lo.g("MovePosition", "this.Archetype=", Archetype);
            Lo.g("MovePosition", "this.Archetype.AllowedTerrainByTerrainTypeID=", Archetype.AllowedTerrainByTerrainTypeID);
            // Terrain is allowed when its TerrainTypeID is a key in the archetype's map. The map's
            // values are not consulted.
            if (!Archetype.AllowedTerrainByTerrainTypeID.ContainsKey(terrainType.TerrainTypeID))
            {
                return Constant.WESS.Success.UnitNotAllowedOnTerrain;
            }

            // see if we have enough move points to get there first
            List<Block> movetos = Pathfinder.ValidMoveToBlocks(this, Kache);
            // A unit with zero move points is refused even when the block is in reach. Any block
            // not in the list from Pathfinder.ValidMoveToBlocks is refused as well.
            if (MovePoints == 0 || !movetos.Contains(block))
            {
                return Constant.WESS.Success.UnitNotEnoughMovePoints;
            }

            // PrevLocation is overwritten only when the unit has a current tile. The cache then
            // clears that old tile and sets the new one.
            if (Location != null)
            {
                PrevLocation = Location;
            }

            // Location must change before the aura refresh, because that refresh measures ranges
            // from the unit's current tile and re-emits from there.
            Location = block;
            UpdateUnitLocationCache(PrevLocation, Location);

            // if you are passing through an aura, you ge tthe effects of it in your remianing places and effects it gets you
            UpdateEffectAurasPostMove(false);

            // One successful move spends the whole move budget, whatever the distance. A unit with
            // 3 points that steps one tile ends with 0, so it gets one move per turn.
            MovePoints = 0;
            // movePointsCheck plays no part in the checks above. It only decides whether this move
            // is counted in PlayedThisManyTimesThisTurn.
            if (movePointsCheck)
            {
                PlayedThisManyTimesThisTurn++;
            }

            return Constant.WESS.Success.UnitMoved;
        }

        /// <summary>
        /// Refresh the auras this unit emits and receives after it moved or died
        /// </summary>
        /// <param name="onlyRemove"></param>
        public void UpdateEffectAurasPostMove(bool onlyRemove)
        {
            // Works in three stages. It scans this unit's own entries, drops every aura the unit
            // was receiving and re-emits the aura it gives off, then (unless onlyRemove is set)
            // pulls in auras from other units that now reach it. With onlyRemove, as Killed uses
            // it, the unit's aura is taken off everyone and nothing is added back.
            Lo.g("UpdateEffectAurasPostMove","onlyRemove=",onlyRemove);

            Effect effectEmitted = null;
            List<int> removeEffectIDs = new List<int>();
            foreach (KeyValuePair<int, EffectsAndTimeRemaining> pair in EffectedByEffectID)
            {
                // If several entries are flagged as emitting, the last one enumerated is the one
                // kept.
                if (pair.Value.EmittingAsAura)
                {
                    effectEmitted = pair.Value.Effected;
                }
                else if (pair.Value.ReceiveAsAuraAuraFromUnitID != null)
                {
                    removeEffectIDs.Add(pair.Value.Effected.EffectID);
                }
            }
            // Entries are collected first and removed after the scan, so the dictionary isn't
            // changed while it is being enumerated.
            foreach (int effectID in removeEffectIDs)
            {
                if (EffectedByEffectID.ContainsKey(effectID))
                {
                    EffectedByEffectID.Remove(effectID);
                }
            }

            if (effectEmitted != null)
            {
                // Stopping first takes the aura off every unit that got it from here. Restarting
                // from the new tile then reaches only the units now in range, so units left behind
                // lose it.
                EmmitAuraStop();
                if (!onlyRemove)
                {
                    EmmitAuraStart(effectEmitted);
                }
            }
            if (onlyRemove) return;

            /// check for any aura on nearby people
            foreach (KeyValuePair<int, UnitController> pair in Kache.UnitControllers)
            {
                // same unit, no, moving away, we remove the effects in the remove loop, no need here
                if (pair.Value.UnitID == UnitID)
                {
                    continue;
                }

                // Each other unit is asked for the aura it emits. Units emitting nothing, or whose
                // effect has no aura settings, are passed over.
                Effect effectAura = pair.Value.EmmitedAura();
                if (effectAura == null) continue;
                if (effectAura.Auraed == null) continue;
                // An aura flagged to enemies only skips emitters of this player, and one flagged to
                // friends only skips emitters of other players; one flagged to both reaches either.
                if (effectAura.Auraed.EmitsToEnemies && !effectAura.Auraed.EmitsToFriends && pair.Value.PlayerID == PlayerID) continue;
                if (effectAura.Auraed.EmitsToFriends && !effectAura.Auraed.EmitsToEnemies && pair.Value.PlayerID != PlayerID) continue;

                bool allow = true;
                // With no EmitRange the aura reaches any distance. Otherwise the distance between
                // the two units must not exceed the range: with range 2, a distance of 2 passes
                // and 3 does not. A null distance leaves allow true.
                if (effectAura.Auraed.EmitRange.HasValue)
                {
                    Block locFrom = Location;
                    Block locTo = pair.Value.Location;
                    int? distance = Pathfinder.DistanceLinear(locFrom, locTo, effectAura.Auraed.EmitRange.Value, Kache);
                    if (distance.HasValue && distance.Value > effectAura.Auraed.EmitRange.Value)
                    {
                        allow = false;
                    }
                }

                // An effect ID already on this unit is not replaced, so a second emitter of the
                // same effect adds nothing. The new entry records which unit it came from, which
                // is how EmmitAuraStop finds it later.
                if (allow && !EffectedByEffectID.ContainsKey(effectAura.EffectID))
                {
                    EffectedByEffectID.Add(effectAura.EffectID, new EffectsAndTimeRemaining()
                    {
                        Effected = effectAura,
                        EmittingAsAura = false,
                        ReceiveAsAuraAuraFromUnitID = pair.Value.UnitID
                    });
                }
            }
        }

        /// <summary>
        /// Do I have the effect already on me?
        /// </summary>
        /// <param name="effectID"></param>
        public bool UnderEffect(int effectID)
        {
            // Matches by key only, so an effect counts whether it is timed, emitted or received
            // from an aura.
            return EffectedByEffectID.ContainsKey(effectID);   
        }

        /// <summary>
        /// Returns true when any active effect targets the given stat, whatever its value or extra,
        /// and false when the dictionary is null. NextTurn uses it to detect a stun.
        /// </summary>
        public bool UnderEffect(BriveVia.Engine.Constant.WESS.StatTypes statType)
        {
            if (EffectedByEffectID != null)
            {
                foreach (KeyValuePair<int, EffectsAndTimeRemaining> pair in EffectedByEffectID)
                {
                    if (pair.Value.Effected.BonusBaneStat != null && pair.Value.Effected.BonusBaneStat == statType)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the IDs of active effects that target some stat. Effects with no BonusBaneStat
        /// are left out, and the list comes back empty when there are none.
        /// </summary>
        public List<int> UnderEffectList()
        {
            List<int> retList = new List<int>();
            if (EffectedByEffectID != null)
            {
                foreach (KeyValuePair<int, EffectsAndTimeRemaining> pair in EffectedByEffectID)
                {
                    if (pair.Value.Effected.BonusBaneStat != null && pair.Value.Effected != null)
                    {
                        retList.Add(pair.Value.Effected.EffectID);
                    }
                }
            }
            return retList;
        }

        /// <summary>
        /// Returns the effect of the first emitting entry in enumeration order, or null when this
        /// unit emits nothing.
        /// </summary>
        public Effect EmmitedAura()
        {
            foreach (KeyValuePair<int, EffectsAndTimeRemaining> pair in EffectedByEffectID)
            {
                if (pair.Value.EmittingAsAura)
                {
                    return pair.Value.Effected;
                }
            }
            return null;
        }

        /// <summary>
        /// Takes this unit's emitted aura off every other unit that received it, then removes the
        /// emitting entry from this unit. Does nothing when no aura is emitted or the effect has no
        /// aura settings.
        /// </summary>
        public void EmmitAuraStop()
        {
            Effect emittedEff = EmmitedAura();
            if (emittedEff == null) return;
            if (emittedEff.Auraed == null) return;

            bool removeAura = false;
            foreach (KeyValuePair<int, UnitController> pair in Kache.UnitControllers)
            {
                // don't remove same one
                if (pair.Value.UnitID == UnitID)
                {
                    continue;
                }

                removeAura = false;
                /// check through all the effects, and each of the effects, and Aura emitted by source
                foreach(KeyValuePair<int, EffectsAndTimeRemaining> pair2 in pair.Value.EffectedByEffectID)
                {
                    // A unit qualifies when any of its entries names this unit as the source. The
                    // removal then targets the key equal to the emitted effect's ID.
                    if (pair2.Value.ReceiveAsAuraAuraFromUnitID != null)
                    {
                        if (pair2.Value.ReceiveAsAuraAuraFromUnitID.Value == UnitID)
                        {
                            // I am the that aura emitted, remove it
                            removeAura = true;
                            break;
                        }
                    }
                }
                // The removal runs after the inner loop has ended, so the dictionary being changed
                // is not the one currently being enumerated.
                if (removeAura)
                {
                    // remove the aura from pair.value's EffectedByEffectID list
                    pair.Value.EffectedByEffectID.Remove(emittedEff.EffectID);
                }
            }

            // do I have it myself inside me somehow from somewhere else? no, that cannot be yes, el fin
            if (EffectedByEffectID != null)
                if (EffectedByEffectID.ContainsKey(emittedEff.EffectID))
                    EffectedByEffectID.Remove(emittedEff.EffectID);
        }

        /// <summary>
        /// Unit is emitting an aura that affects it and anyone nearby it
        /// </summary>
        /// <param name="addEffToOthers"></param>
        public List<Entity.Unit> EmmitAuraStart(Effect addEffToOthers)
        {
            // Returns null when there is no aura to emit. Otherwise it returns the other units
            // that received the aura, and that list may be empty.
            if (addEffToOthers == null || addEffToOthers.Auraed == null) return null;

            List<Entity.Unit> units = new List<Entity.Unit>();
            // Unlike Add, the indexer overwrites any existing entry for this effect.
            // TurnsRemaining null means NextTurn never counts the entry down.
            EffectedByEffectID[addEffToOthers.EffectID] = new EffectsAndTimeRemaining()
            {
                Effected = addEffToOthers,
                EmittingAsAura = true,
                ReceiveAsAuraAuraFromUnitID = null,
                TurnsRemaining = null
            };

            bool allow = true;

            // When a range is set, the blocks reachable around the emitter are computed once, as a
            // map from BlockID to travel cost. With no range the map stays null, and every unit on
            // a matching side receives the aura however far away it is.
            Dictionary<int, Pathfinder.TravelCostLinked> blockIDsWithinEmitRange = null;
            if (addEffToOthers.Auraed.EmitRange != null)
            {
                blockIDsWithinEmitRange = Pathfinder.TravelCostsHash(
                    Location, addEffToOthers.Auraed.EmitRange.Value, false, null, false, null, false, true, Kache);
            }

            /// check for any aura on nearby people
            foreach (KeyValuePair<int, UnitController> pair in Kache.UnitControllers)
            {
                if (pair.Value == null)
                {
                    continue;
                }
                // same unit, yes, only be effected once
                if (pair.Value.UnitID == UnitID)
                {
                    continue;
                }
                // Only friendly units are handled here. The enemy branch below uses the opposite
                // PlayerID test, so an aura flagged for both sides still reaches each unit through
                // just one branch.
                if (addEffToOthers.Auraed.EmitsToFriends && pair.Value.PlayerID == PlayerID)
                {
                    allow = true;

                    // dont' add this effect to anyone who already has this
                    if (addEffToOthers.Auraed.EmitRange != null && blockIDsWithinEmitRange != null)
                    {
                        // A unit outside the map, or with no tile, counts as out of range. So does
                        // a unit whose MoveCost exceeds the range: with range 2, cost 2 is in and
                        // cost 3 is out.
                        if (pair.Value.Location != null && blockIDsWithinEmitRange.ContainsKey(pair.Value.Location.BlockID))
                        {
                            if (blockIDsWithinEmitRange[pair.Value.Location.BlockID].MoveCost > 
                                addEffToOthers.Auraed.EmitRange.Value)
                            {
                                allow = false;
                            }
                        }
                        else
                        {
                            allow = false;
                        }
                    }

                    if (allow)
                    {
                        // dont' add this effect to anyone who already has this
                        Effect effectAura = pair.Value.EmmitedAura();
                        // A friend that emits the same effect itself is skipped, because writing a
                        // received entry over its own entry would clear its EmittingAsAura flag.
                        if (effectAura != null && effectAura.EffectID == addEffToOthers.EffectID)
                        {
                            allow = false;
                        }
                    }

                    if (allow)
                    {
                        // Any entry the receiver already holds under this effect ID is replaced,
                        // so the recorded source becomes this unit.
                        pair.Value.EffectedByEffectID[addEffToOthers.EffectID] = new EffectsAndTimeRemaining()
                        {
                            Effected = addEffToOthers,
                            TurnsRemaining = null,
                            EmittingAsAura = false,
                            ReceiveAsAuraAuraFromUnitID = UnitID
                        };
                        units.Add(pair.Value);
                    }
                }
                // Enemies go through the same range test as friends.
                if (addEffToOthers.Auraed.EmitsToEnemies && pair.Value.PlayerID != PlayerID)
                {
                    allow = true;

                    // dont' add this effect to anyone who already has this
                    if (addEffToOthers.Auraed.EmitRange != null && blockIDsWithinEmitRange != null)
                    {
                        if (pair.Value.Location != null && blockIDsWithinEmitRange.ContainsKey(pair.Value.Location.BlockID))
                        {
                            if (blockIDsWithinEmitRange[pair.Value.Location.BlockID].MoveCost > 
                                addEffToOthers.Auraed.EmitRange.Value)
                            {
                                allow = false;
                            }
                        }
                        else
                        {
                            allow = false;
                        }
                    }
                    if (allow)
                    {
                        pair.Value.EffectedByEffectID[addEffToOthers.EffectID] = new EffectsAndTimeRemaining()
                        {
                            Effected = addEffToOthers,
                            TurnsRemaining = null,
                            ReceiveAsAuraAuraFromUnitID = UnitID,
                            EmittingAsAura = false
                        };
                        units.Add(pair.Value);
                    }
                }
            }
            return units;
        }

        /// <summary>
        /// Unit moving, updates it's location and all cache version, remember the home block 
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        private void UpdateUnitLocationCache(Block from, Block to)
        {
            // The old tile is cleared before the new one is set. Reversing the steps would wipe
            // the unit off when from and to are the same block. Either side may be null: the
            // constructor passes no old tile and Killed passes no new one.
            Lo.g("UpdateUnitLocationCache","from=",from,"to=",to);

            /// FROM
            // clear out it's current spot
            if (from != null)
            {
                Kache.SetUnitByLocation(null, from);
            }
            
            /// TO
            // update new location
            if (to != null)
            {
                Kache.SetUnitByLocation(this, to);
            }
        }

        /// <summary>
        /// Called when it's to your players turn
        /// </summary>
        public void NextTurn()
        {
            // The per-turn counter resets even for dead units. Everything after this applies only
            // to living ones.
            PlayedThisManyTimesThisTurn = 0;

            if (!Alive) { return; }

            // Move points are rebuilt from the archetype each turn plus one bonus: base 3 with a
            // +2 effect gives 5. CheckForBonus returns a single matching effect's value, not a
            // sum.
            this.MovePoints = this.Archetype.MovePoints + CheckForBonus(BriveVia.Engine.Constant.WESS.StatTypes.MovePointsMax, null);

            // A stun overrides any bonus and leaves the unit with no move points this turn.
            if (UnderEffect(BriveVia.Engine.Constant.WESS.StatTypes.Stun))
            {
                Lo.g(this, "stunned");
                this.MovePoints = 0;
            }

            List<int> remove = new List<int>();
            // Timers tick after move points are set, so an effect that expires now still counted
            // this turn. A stun with 1 turn left still zeroes movement, then drops to 0 and is
            // removed. Entries with a null TurnsRemaining, such as auras, never expire here.
            foreach (KeyValuePair<int, EffectsAndTimeRemaining> pair in EffectedByEffectID)
            {
                /// update effects turn count to check for expirations
                if (pair.Value.TurnsRemaining != null)
                {
                    Lo.g("1.effTime.Value.TurnsRemaining=",pair.Value.TurnsRemaining,this);
                    if (pair.Value.TurnsRemaining != null)
                    {
                        pair.Value.TurnsRemaining = pair.Value.TurnsRemaining - 1;
                    }
                    Lo.g("2.effTime.Value.TurnsRemaining=",pair.Value.TurnsRemaining,this);
                    if (pair.Value.TurnsRemaining.Value <= 0)
                    {
                        remove.Add(pair.Value.Effected.EffectID);
                    }
                }
            }
            // Expired entries are removed after the loop, so the dictionary isn't changed while it
            // is being enumerated.
            foreach (int effectID in remove)
            {
                EffectedByEffectID.Remove(effectID);
            }
        }

        /// <summary>
        /// Change the unit's health and mana points, capped at the archetype's maximum
        /// </summary>
        /// <param name="hp"></param>
        /// <param name="mp"></param>
        public void HealHurtUnit(int hp, int mp)
        {
            // Health is applied first and clamped to the archetype maximum: at 8 of 10, a change
            // of +5 gives 10. A result at or below 0 kills the unit, so -9 from 8 gives -1 and
            // Killed sets health to 0.
            HealthPoints = HealthPoints + hp;
            if (HealthPoints >= this.Archetype.HealthPoints)
            {
                this.HealthPoints = Archetype.HealthPoints;
            }
            if (HealthPoints <= 0)
            {
                Killed();
                // Killed has set mana to 0, and a dead unit regains none.
                return;
            }
            // Mana is then kept between 0 and the archetype maximum: 3 mana with -5 ends at 0.
            ManaPoints = ManaPoints + mp;
            if (ManaPoints >= this.Archetype.ManaPoints)
            {
                this.ManaPoints = Archetype.ManaPoints;
            }
            if (ManaPoints <= 0)
            {
                ManaPoints = 0;
            }
        }

        /// <summary>
        /// Order matters here. The tile is cleared while Location still points at it, PrevLocation
        /// keeps the tile the unit died on, and auras come off other units before
        /// EffectedByEffectID is replaced, because EmmitAuraStop finds the emitted aura through
        /// that dictionary. This method does not remove the unit from the cache's controller
        /// collections; it clears only the tile entry.
        /// </summary>
        private void Killed()
        {
            UpdateUnitLocationCache(Location, null);
            HealthPoints = 0;
            ManaPoints = 0;
            PrevLocation = Location;
            Location = null;
            Alive = false;
            UpdateEffectAurasPostMove(true);
            EffectedByEffectID = new Dictionary<int, EffectsAndTimeRemaining>();
            ProjectilesByAttackID = new Dictionary<int, Projectile>();
        }

        /// <summary>
        /// Check effects for bonus
        /// </summary>
        /// <param name="statType"></param>
        /// <param name="bonusBaneStatExtra"></param>
        /// <returns></returns>
        public int CheckForBonus(BriveVia.Engine.Constant.WESS.StatTypes statType, int? bonusBaneStatExtra = null)
        {
            /// Effects
            foreach (KeyValuePair<int, EffectsAndTimeRemaining> pair in EffectedByEffectID)
            {
                // Returns the value of the first matching effect enumerated and ignores the rest,
                // so two +2 effects on the same stat give 2, not 4. When an extra is given, the
                // effect must match it too; when none is given, any effect for the stat matches
                // whatever its own extra. A matching effect with no value, or no match at all,
                // gives 0.
                bool forStat = pair.Value.Effected.BonusBaneStat != null && pair.Value.Effected.BonusBaneStat.Value == statType;
                if (forStat)
                {
                    if (bonusBaneStatExtra != null)
                    {
                        if (pair.Value.Effected.BonusBaneStatExtra != null && 
                            pair.Value.Effected.BonusBaneStatExtra.Value == bonusBaneStatExtra.Value)
                        {
                            return pair.Value.Effected.BonusBaneValue != null ? pair.Value.Effected.BonusBaneValue.Value : 0;
                        }
                    }
                    else
                    {
                        return pair.Value.Effected.BonusBaneValue != null ? pair.Value.Effected.BonusBaneValue.Value : 0;
                    }
                }
            }
            return 0;
        }
	}
}
