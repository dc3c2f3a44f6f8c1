/*
 * Applies turn rules for a tactical unit game on top of a shared Cache that holds unit
 * controllers, players and the map. It advances turns, checks where units may stand, resolves
 * attacks and area effects, creates units under per-player archetype limits, rebuilds units from
 * saved records, decides whether the game is over and packs a player's units and starting terrain
 * for sending. Apart from the cache, the engine keeps only its rule settings and a per-player,
 * per-archetype count of units created. AttackMapPoint is the core: it checks move points, range,
 * mana and projectiles, then either toggles an aura or heals or damages each valid unit in the
 * area, then charges the attacker unless test is set. SteatherOnMovePoint steps a unit onto a
 * neighbouring block and lets the unit standing on the original block answer with its reaction
 * attack through AttackMapPoint.
 */
using System.Collections.Generic;
using UnityEngine;
using BriveVia.Engine.Constant;
using BriveVia.Engine.Entity;
using BriveVia.Engine.Data;

namespace BriveVia.Engine.Business
{
    public class Engine : MonoBehaviour
    {
        /// <summary>
        /// Every unit, player and map lookup in this class, and every change to them, goes through
        /// this cache.
        /// </summary>
        Cache Kache;
        /// <summary>
        /// archetypesMaxCountAllowedByPlayer maps player id to archetype id to the most units of
        /// that archetype the player may field. victoryTypeOptID maps player id to that player's
        /// target, which is an archetype id or a terrain type id depending on victoryType. GameID
        /// is fixed at 1 and stamped on every unit created. Created counts start empty and are
        /// filled lazily by CreateUnitAtPosition.
        /// </summary>
        public Engine(Dictionary<int, Dictionary<int, int>> archetypesMaxCountAllowedByPlayer, int maxPlaysPerTurn, int maxPlaysPerUnitPerTurn, WESS.VictoryType victoryType, Dictionary<int, int> victoryTypeOptID, ref Cache cache)
        {
            Kache = cache;
            GameID = 1;
            ArchetypesPlayerIDCountCreated = new Dictionary<int, Dictionary<int, int>>();
            MaxPlaysPerTurn = maxPlaysPerTurn;
            MaxPlaysPerUnitPerTurn = maxPlaysPerUnitPerTurn;
            ArchetypesMaxCountAllowedPlayer = archetypesMaxCountAllowedByPlayer;
            VictoryType = victoryType;
            VictoryOptID = victoryTypeOptID;
        }

        int GameID { get; set; }
        /// <summary>
        /// Player id to archetype id to number of units created so far. Each call that gets past
        /// the checks in CreateUnitAtPosition adds one, dead and loaded units included; nothing in
        /// this class lowers it.
        /// </summary>
        Dictionary<int, Dictionary<int, int>> ArchetypesPlayerIDCountCreated { get; set; }
        int MaxPlaysPerTurn { get; set; }
        int MaxPlaysPerUnitPerTurn { get; set; }
        /// <summary>
        /// Indexed directly rather than through TryGetValue in CreateUnitAtPosition, so every
        /// player that creates units needs an entry here.
        /// </summary>
        Dictionary<int, Dictionary<int, int>> ArchetypesMaxCountAllowedPlayer { get; set; }
        WESS.VictoryType VictoryType { get; set; }
        /// <summary>
        /// Keyed by player id; GameOver reads the value as an archetype id or a terrain type id
        /// according to VictoryType.
        /// </summary>
        Dictionary<int, int> VictoryOptID { get; set; }

        /// <summary>
        /// Only the given player's controllers have their per-turn state reset; other players'
        /// units are left as they are.
        /// </summary>
        public void NextTurn(int playerID)
        {
            Lo.g("NextTurn");
            foreach (KeyValuePair<int, UnitController> pair in Kache.UnitControllers)
                if (pair.Value.PlayerID == playerID)
                    pair.Value.NextTurn();
        }

        /// <summary>
        /// Checks terrain and occupancy only, never move points. It returns false for a null block
        /// or for terrain the archetype does not list. When the terrain is allowed, aat is left
        /// holding that entry even if the block then fails the occupancy check.
        /// </summary>
        public bool UnitCanMoveHereWithoutCheckingMovePoints(Unit unit, Block block, Unit unitJustKilledThisUnit, bool fromScoreAttackCallingScoreMove, out ArchetypeAllowedTerrain aat)
        {
            aat = null;
            if (block == null)
            {
                return false;
            }
            TerrainType terrain = block.Terrain;
            if (!unit.Archetype.AllowedTerrainByTerrainTypeID.TryGetValue(terrain.TerrainTypeID, out aat))
            {
                return false;
            }
            // Occupancy is skipped when attack scoring asks. Otherwise an occupied block passes
            // only if the occupant has the same UnitID as unitJustKilledThisUnit. For example, an
            // occupant with id 7 and a just-killed unit with id 7 give true, and a null
            // just-killed unit gives false.
            if (!fromScoreAttackCallingScoreMove)
            {
                UnitController hero = Kache.GetUnitByLocation(block);
                if (hero != null)
                {
                    if (unitJustKilledThisUnit == null)
                    {
                        return false;
                    }
                    if (unitJustKilledThisUnit.UnitID != hero.UnitID)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Attack a position on the map. This includes AOE.
        /// </summary>
        /// <param name="attackFrom">The location the attacker will attack from.</param>
        /// <param name="attackPoint">The position being attacked.</param>
        public WESS.Success AttackMapPoint(bool test,
                                           Unit attackingUnit,
                                           Block attackFrom,
                                           Block attackPoint,
                                           Attack attackWith,
                                           List<Block> allPointsInRangeIfKnown,
                                           bool reactionShot,
                                           bool forMovementCheckTest,
                                           out WESS.AttackAftermath aa)
        {
            // The aftermath and its lists are built before any early return, so callers get
            // non-null UnitsAffected, AreasAffected and Self even when the attack fails.
            aa = new WESS.AttackAftermath();
            aa.UnitsAffected = new List<WESS.OtherUnitsAffected>();
            aa.AreasAffected = new List<Block>();
            aa.Self = new WESS.OtherUnitsAffected();
            aa.AttackedWith = attackWith;
            // The attack fails only when move points are exactly zero, and reaction shots and
            // movement-check tests are exempt from this check.
            if (!forMovementCheckTest && 0 == attackingUnit.MovePoints && !reactionShot)
            {
                return WESS.Success.UnitNotEnoughMovePoints;
            }
            // When the caller does not supply it, the range is worked out from attackFrom. The
            // same list is later replaced by the area footprint.
            if (allPointsInRangeIfKnown == null)
                allPointsInRangeIfKnown = Pathfinder.ValidSpellBlocks(attackFrom, attackWith, attackingUnit.PlayerID, attackingUnit.Archetype, Kache);
            // Movement-check tests skip the range check, so they can score a target from a block
            // the unit has not reached yet.
            if (!forMovementCheckTest && !allPointsInRangeIfKnown.Contains(attackPoint))
            {
                return WESS.Success.UnitSkillOutOfRange;
            }
            UnitController heroUnitController = Kache.GetUnitControllerByUnitID(attackingUnit.UnitID);
            if (heroUnitController == null)
            {
                return WESS.Success.Unknown;
            }
            // Attacks with no mana cost, or a negative one, never fail on mana.
            if (attackWith.ManaCost > 0 &&
                heroUnitController.ManaPoints < attackWith.ManaCost)
            {
                return WESS.Success.UnitNotEnoughManaPoints;
            }
            Projectile pj;
            // A projectile attack is blocked only when the unit's counter for this attack id is
            // exactly 0. A null counter, or no entry for the attack, does not block it.
            if (heroUnitController.ProjectilesByAttackID != null &&
                attackWith.Projectiles != null &&
                heroUnitController.ProjectilesByAttackID.TryGetValue(attackWith.AttackID, out pj) &&
                pj.CurrentUsesAvailable != null &&
                pj.CurrentUsesAvailable == 0)
            {
                return WESS.Success.UnitNotEnoughProjectilesRemain;
            }
            // If several applied effects are auras, the id of the last one wins.
            int? foundAffectorEffectID = null;
            if (attackWith.ApplyEffects != null)
                foreach (Effect e in attackWith.ApplyEffects)
                    if (e.Auraed != null)
                        foundAffectorEffectID = e.EffectID;
            // Aura attacks skip the area scan and target validation entirely. They fail if the
            // attacker already emits the same effect, and otherwise pass whatever DamageCalculator
            // returns into the aftermath. Unlike the area branch, they can succeed with no units
            // affected.
            if (foundAffectorEffectID != null)
            {
                Effect emitingAffect = heroUnitController.EmmitedAura();
                if (emitingAffect != null &&
                    emitingAffect.EffectID == foundAffectorEffectID)
                {
                    return WESS.Success.AuraAlreadyUp;
                }
                List<WESS.OtherUnitsAffected> affUnits = DamageCalculator.UnitAuraToggle(test, heroUnitController, attackWith);
                if (affUnits != null)
                {
                    aa.UnitsAffected.AddRange(affUnits);
                }
            }
            else
            {
                // The footprint is centred on attackPoint, not attackFrom, and uses the hero's
                // player id for the lookup.
                allPointsInRangeIfKnown = Pathfinder.ValidSpellBlocksAOE(attackPoint, attackWith, heroUnitController.PlayerID, Kache);
                List<UnitController> unitsEffeced = new List<UnitController>();
                foreach (Block b in allPointsInRangeIfKnown) //done these blocks for aoe reasons
                {
                    UnitController target = Kache.GetUnitByLocation(b);
                    if (target == null)
                        continue;
                    // ValidateAttack drops full-health friends, dead or unseen enemies and
                    // wrong-side targets before any effect is applied.
                    if (ValidateAttack(heroUnitController, target, attackWith))
                        unitsEffeced.Add(target);
                }
                // Failing here leaves every unit untouched, because nothing has been applied yet.
                if (unitsEffeced.Count == 0)
                {
                    return WESS.Success.NoValidUnitFoundForAbility;
                }
                foreach (UnitController tus in unitsEffeced)
                {
                    if (attackWith.ApplyEffects != null)
                    {
                        // The scan stops at the first effect that marks the target, and a marked
                        // target is then skipped by the continue below. A CurrentAttackUsage
                        // effect marks a target whose projectile for the effect's attack id is
                        // already at or above MaxUses. Any other stat marks a target that already
                        // carries the effect, for example effect 12 with key 12 already present in
                        // EffectedByEffectID.
                        bool skipIfAlreadyEffected = true;
                        foreach (Effect effect in attackWith.ApplyEffects)
                            if (effect.BonusBaneStat != null)
                            {
                                switch ((WESS.StatTypes)effect.BonusBaneStat)
                                {
                                    case WESS.StatTypes.CurrentAttackUsage:
                                        if (effect.BonusBaneValue != null && tus.ProjectilesByAttackID.TryGetValue((int)effect.AttackID, out Projectile pf) && pf.CurrentUsesAvailable >= pf.MaxUses)
                                            skipIfAlreadyEffected = false;
                                        break;
                                    case WESS.StatTypes.ConcealmentLevel:
                                    case WESS.StatTypes.CurrentHP:
                                    default:
                                        if (tus.EffectedByEffectID.ContainsKey(effect.EffectID))
                                            skipIfAlreadyEffected = false;
                                        break;
                                }
                                if (!skipIfAlreadyEffected)
                                    break;
                            }
                        if (!skipIfAlreadyEffected)
                            continue;
                    }
                    #region unitEffected
                    // The owner check decides the branch: a friend is healed and an enemy is
                    // attacked, so no target takes both.
                    if (attackWith.AffectFriends &&
                        tus.PlayerID == attackingUnit.PlayerID)
                    {
                        WESS.OtherUnitsAffected affUnit = DamageCalculator.UnitHealUnit(test, heroUnitController, tus, attackWith);
                        aa.UnitsAffected.Add(affUnit);
                    }
                    if (attackWith.AffectEnemies &&
                        tus.PlayerID != attackingUnit.PlayerID)
                    {
                        WESS.OtherUnitsAffected affUnit = DamageCalculator.UnitAttackUnit(test, heroUnitController, tus, attackWith, out int? projectilesDestroyed);
                        // The attacker can step into the killed unit's previous block only if the
                        // terrain allows it and the block is empty, since passing null as the
                        // just-killed unit makes any occupant block the move.
                        if (affUnit.Killed && attackWith.UnitMovesIfKills && UnitCanMoveHereWithoutCheckingMovePoints(heroUnitController, tus.PrevLocation, null, false, out ArchetypeAllowedTerrain aat))
                        {
                            // In test mode the move is not made, but UnitWasMoved still reports
                            // that it would have been.
                            if (!test)
                            {
                                Block toPosition = tus.PrevLocation;
                                WESS.Success movedResult = heroUnitController.MovePosition(toPosition, false);
                                // The dead target's PrevLocation is set to the block the attacker
                                // moved into.
                                tus.PrevLocation = toPosition;
                                if (movedResult == WESS.Success.UnitMoved)
                                {
                                    aa.UnitWasMoved = true;
                                }
                            }
                            else
                            {
                                aa.UnitWasMoved = true;
                            }
                        }

                        // Being hit strips the target's concealment-raising effects, and only in a
                        // real attack. The returned flag records whether any effect was removed.
                        if (!test)
                        {
                            affUnit.ConcealmentLevelChange = RemoveBreakingEffects(tus, false, null);
                        }
                        aa.UnitsAffected.Add(affUnit);
                    }
                    #endregion
                }
                // This catches the case where every valid target was skipped because it was
                // already affected.
                if (aa.UnitsAffected.Count == 0)
                {
                    return WESS.Success.NoValidUnitFoundForAbility;
                }
            }
            // The attacker's own entry reports the mana cost as a negative change.
            WESS.OtherUnitsAffected affS = new WESS.OtherUnitsAffected();
            affS.DeltaMana = -attackWith.ManaCost;
            affS.UnitAffected = heroUnitController;
            aa.Self = affS;
            if (!test)
            {
                // The attacker loses its concealment and break-on-attack effects, except those
                // this attack applies itself.
                aa.ConcealmentLevelChange = RemoveBreakingEffects(heroUnitController, true, attackWith);
                // An attack that counts as a turn zeroes move points and adds one play.
                // PlayerHasPlaysLeft totals these plays against the per-unit and per-turn caps.
                if (attackWith == null || attackWith.CountsAsTurn)
                {
                    attackingUnit.MovePoints = 0;
                    heroUnitController.PlayedThisManyTimesThisTurn++;
                }
            }
            return WESS.Success.AbilitySuccessful;
        }

        /// <summary>
        /// Returns false for targets the attack should not touch. A healing or damaging attack
        /// skips friends already at or above their archetype's maximum HP. A friends-only attack
        /// rejects enemies and an enemies-only attack rejects friends. An enemy must be alive when
        /// damage is set, and must be visible to the attacker's player. An attack marked neither
        /// for friends nor for enemies passes the side checks.
        /// </summary>
        private bool ValidateAttack(UnitController attacker, UnitController victim, Attack attackWith)
        {
            Projectile emitingpf;
            if (attackWith.AffectFriends && attacker.PlayerID == victim.PlayerID)
            {
                if (attackWith.DamageToTarget != null && attackWith.DamageToTarget != 0 && victim.HealthPoints >= victim.Archetype.HealthPoints)
                {
                    return false;
                }
            }
            else if (attackWith.AffectFriends && !attackWith.AffectEnemies && attacker.PlayerID != victim.PlayerID)
            {
                return false;
            }
            if (attackWith.AffectEnemies && attacker.PlayerID != victim.PlayerID)
            {
                if (attackWith.DamageToTarget != null && attackWith.DamageToTarget != 0 && victim.Alive == false)
                {
                    return false;
                }
                if (!Pathfinder.CanSee(attacker.PlayerID, victim, Kache))
                {
                    return false;
                }
            }
            else if (attackWith.AffectEnemies && !attackWith.AffectFriends && attacker.PlayerID == victim.PlayerID)
            {
                return false;
            }
            if (attackWith.ApplyEffects != null)
                foreach (Effect effect in attackWith.ApplyEffects)
                    if (effect.BonusBaneStat != null)
                        switch ((WESS.StatTypes)effect.BonusBaneStat)
                        {
                            case WESS.StatTypes.CurrentAttackUsage:
                                // This reads the attacker's own projectile counter, not the
                                // victim's. With MaxUses 3 a counter of 3 rejects the target and a
                                // counter of 2 allows it.
                                if (attacker.ProjectilesByAttackID != null && attackWith.Projectiles != null && attacker.ProjectilesByAttackID.TryGetValue(attackWith.AttackID, out emitingpf) && emitingpf.MaxUses != null && emitingpf.CurrentUsesAvailable != null && emitingpf.CurrentUsesAvailable >= emitingpf.MaxUses)
                                {
                                    return false;
                                }
                                break;
                            case WESS.StatTypes.ConcealmentLevel:
                            case WESS.StatTypes.CurrentHP:
                            default:
                                break;
                        }
            return true;
        }

        /// <summary>
        /// Rebuilds a unit from a saved record in which -1 stands for null in block ids, use
        /// counts, aura sources and turns remaining, and in which Alive and EmittingAsAura are
        /// stored as 1 for true. The unit goes through CreateUnitAtPosition, so the terrain checks,
        /// the limits and the created counts apply to loaded units as well.
        /// </summary>
        public Unit CreateUnitFromLoadGame(UnitsAndTerrainSerializable.UnitSerializable us)
        {
            Lo.g("CreateUnitFromLoadGame");
            Archetype archetype = Tables.Archetypes[us.ArchetypeID];
            int numLeft;
            Player player = Kache.GetPlayer(us.PlayerID);
            Block block = us.LocationBlockID == -1 ? null : Kache.Map.BlocksByBlockID[us.LocationBlockID];
            Block prevBlock = us.PrevLocationBlockID == -1 ? null : Kache.Map.BlocksByBlockID[us.PrevLocationBlockID];
            // The saved id is passed in, so the cache's NewIDs counter is not advanced for loaded
            // units.
            Unit u = CreateUnitAtPosition(us.UnitID, player, archetype, block, us.Alive==1, out numLeft);
            u.GameID = us.GameID;
            u.HealthPoints = us.HealthPoints;
            u.Location = block;
            u.ManaPoints = us.ManaPoints;
            u.PlayerID = us.PlayerID;
            u.PrevLocation = prevBlock;

            // Boomerang, MaxUses and UsesPerAttack come from the attack's template in Tables. Only
            // the remaining uses are taken from the save.
            u.ProjectilesByAttackID = new Dictionary<int, Projectile>();
            if (us.ProjectilesByAttackID != null)
                foreach (UnitsAndTerrainSerializable.ProjectileSimple ps in us.ProjectilesByAttackID)
                    u.ProjectilesByAttackID.Add(ps.ForAttackID,
                                              new Projectile()
                                              {
                                                  Boomerang = Tables.Attacks[ps.ForAttackID].Projectiles.Boomerang,
                                                  CurrentUsesAvailable = ps.CurrentUsesAvailable == -1 ?
                                                                         null : (int?)ps.CurrentUsesAvailable,
                                                  MaxUses = Tables.Attacks[ps.ForAttackID].Projectiles.MaxUses,
                                                  UsesPerAttack = Tables.Attacks[ps.ForAttackID].Projectiles.UsesPerAttack
                                              });

            // Effect definitions are looked up by id in Tables. Only the aura flags and turns
            // remaining come from the save.
            u.EffectedByEffectID = new Dictionary<int, EffectsAndTimeRemaining>();
            if (us.EffectedByEffectID != null)
                foreach (UnitsAndTerrainSerializable.EffectsAndTimeRemainingSimple ets in us.EffectedByEffectID)
                    u.EffectedByEffectID.Add(ets.EffectID,
                                            new EffectsAndTimeRemaining()
                                            {
                                                Effected = Tables.Effects[ets.EffectID],
                                                EmittingAsAura = ets.EmittingAsAura == 1,
                                                ReceiveAsAuraAuraFromUnitID = ets.ReceiveAsAuraAuraFromUnitID == -1 ? null : (int?)ets.ReceiveAsAuraAuraFromUnitID,
                                                TurnsRemaining = ets.TurnsRemaining == -1 ? null : (int?)ets.TurnsRemaining
                                            });

            return u;
        }

        /// <summary>
        /// A live unit needs a non-null block, terrain its archetype allows, an entry in the
        /// player's limits and room under that limit. A dead unit skips all of these checks. On
        /// rejection the method returns null with numberLeft 0. On success numberLeft is the limit
        /// minus the new count; with a limit of 3 and none created, the count becomes 1 and
        /// numberLeft is 2.
        /// </summary>
        public Unit CreateUnitAtPosition(int? unitID, Player player, Archetype archetype, Block block, bool alive, out int numberLeft)
        {
            Lo.g("CreateUnitAtPosition", "unitID=", unitID, "player=", player, "archetype=", archetype, "block=", block, "alive=", alive);
            if (!ArchetypesPlayerIDCountCreated.ContainsKey(player.PlayerID))
                ArchetypesPlayerIDCountCreated.Add(player.PlayerID, new Dictionary<int, int>());
            if (!ArchetypesPlayerIDCountCreated[player.PlayerID].ContainsKey(archetype.ArchetypeID))
                ArchetypesPlayerIDCountCreated[player.PlayerID].Add(archetype.ArchetypeID, 0);
            numberLeft = 0;
            if (alive)
            {
                if (block == null)
                {
                    Lo.g("CreateUnitAtPosition", "block null");
                    return null;
                }
                // Lookup failures inside this block, such as a player missing from the limits
                // table, dump that table outside production and are then thrown again.
                try
                {
                    TerrainType t = block.Terrain;
                    if (!archetype.AllowedTerrainByTerrainTypeID.ContainsKey(t.TerrainTypeID))
                    {
                        Lo.g("CreateUnitAtPosition", "archetype not 1.AllowedTerrainByTerrainTypeID", block.Terrain.Name);
                        foreach (KeyValuePair<int, ArchetypeAllowedTerrain> allowedTerrain in archetype.AllowedTerrainByTerrainTypeID)
                            Lo.g(allowedTerrain.Value.TerrainType.Name);
                        return null;
                    }
                    if (!ArchetypesMaxCountAllowedPlayer[player.PlayerID].ContainsKey(archetype.ArchetypeID))
                    {
                        Lo.g("CreateUnitAtPosition", "archetype not 2.ArchetypesMaxCountAllowed");
                        Lo.g("player.PlayerID=", player.PlayerID, "archetype.ArchetypeID=", archetype.ArchetypeID);
                        foreach (KeyValuePair<int, Dictionary<int, int>> playerLimits in ArchetypesMaxCountAllowedPlayer)
                        {
                            Lo.g("t1.Key=", playerLimits.Key);
                            foreach (KeyValuePair<int, int> archetypeLimit in playerLimits.Value)
                                Lo.g("t2.Key=", archetypeLimit.Key, "t2.Value", archetypeLimit.Value);
                        }
                        return null;
                    }
                }
                catch (System.Exception ie)
                {
                    if (!WESS.Production)
                    {
                        Lo.g("\n\n\n");
                        foreach (KeyValuePair<int, Dictionary<int, int>> playerLimits in ArchetypesMaxCountAllowedPlayer)
                        {
                            Lo.g("tbl.key", playerLimits.Key);
                            foreach (KeyValuePair<int, int> archetypeLimit in playerLimits.Value)
                                Lo.g("t2.Key", archetypeLimit.Key, "t2.Value", archetypeLimit.Value);
                        }
                        Lo.g("\n\n\n");
                    }
                    throw ie;
                }
                // Creation is blocked only when the created count equals the limit exactly.
                if (ArchetypesPlayerIDCountCreated[player.PlayerID][archetype.ArchetypeID] == ArchetypesMaxCountAllowedPlayer[player.PlayerID][archetype.ArchetypeID])
                {
                    Lo.g("CreateUnitAtPosition", "ArchetypesPlayerIDCountCreated == ArchetypesMaxCountAllowed\n\n\n");
                    foreach (KeyValuePair<int, Dictionary<int, int>> playerLimits in ArchetypesMaxCountAllowedPlayer)
                    {
                        Lo.g("tbl.key", playerLimits.Key);
                        foreach (KeyValuePair<int, int> archetypeLimit in playerLimits.Value)
                            Lo.g("t2.Key", archetypeLimit.Key, "t2.Value", archetypeLimit.Value);
                    }
                    Lo.g("\n\n\n");
                    return null;
                }
            }
            // Post-increment hands out the cache's current id and moves the counter on, so the
            // next new unit gets the following id.
            if (unitID == null)
                unitID = Kache.NewIDs++;
            Lo.g("CreateUnitAtPosition", "unitID=", unitID);
            var uc = new UnitController(GameID, player.PlayerID, archetype, unitID.Value, block, alive, Kache);
            // The count rises for dead units too, which lowers numberLeft for later live
            // creations.
            ArchetypesPlayerIDCountCreated[player.PlayerID][archetype.ArchetypeID]++;
            numberLeft = ArchetypesMaxCountAllowedPlayer[player.PlayerID][archetype.ArchetypeID] - ArchetypesPlayerIDCountCreated[player.PlayerID][archetype.ArchetypeID];
            Lo.g("CreateUnitAtPosition", "numberLeft=", numberLeft);

            return uc;
        }

        /// <summary>
        /// Registers the player with the cache and makes sure the player has a unit list, storing
        /// an empty one when the cache has none.
        /// </summary>
        public void SetupPlayer(Player player)
        {
            Lo.g("SetupPlayer", player);
            Kache.SetPlayerControllersByPlayerID(player);
            List<UnitController> us = Kache.GetUnitsByPlayerID(player.PlayerID);
            if (us == null)
                us = new List<UnitController>();
            Kache.SetUnitIDsByPlayerID(player.PlayerID, us);
        }

        /// <summary>
        /// Enumerates the list from the cache directly, whereas SetupPlayer replaces a null list
        /// with an empty one. Dictionary.Add throws if two controllers share a unit id.
        /// </summary>
        public Dictionary<int, Unit> GetPlayersUnitsByUnitID(int playerID)
        {
            Lo.g("GetPlayersUnitsByUnitID");
            List<UnitController> ucs = Kache.GetUnitsByPlayerID(playerID);
            var units = new Dictionary<int, Unit>();
            foreach (UnitController uc in ucs)
                units.Add(uc.UnitID, uc);
            return units;
        }

        /// <summary>
        /// Counts by building the full id dictionary each time.
        /// </summary>
        public int GetPlayersUnitsCount(int playerID)
        {
            Lo.g("GetPlayersUnitsCount");
            return GetPlayersUnitsByUnitID(playerID).Count;
        }

        /// <summary>
        /// First applies the configured victory type, then falls back to elimination. Callers
        /// should read Over, because WinningPlayer can be set while Over is false.
        /// </summary>
        public WESS.GameOver GameOver()
        {
            Lo.g("IsGameOver");
            WESS.GameOver gameOver = new WESS.GameOver();
            switch (VictoryType)
            {
                case WESS.VictoryType.KillArchetype:
                    if (VictoryOptID == null)
                    {
                        Lo.g("Vicotry OptID == null Vicotry OptID == null Vicotry OptID == null Vicotry OptID == null Vicotry OptID == null Vicotry OptID == null Vicotry OptID == null Vicotry OptID == null Vicotry OptID == null Vicotry OptID == null Vicotry OptID == null ");
                        return gameOver;
                    }
                    // For KillArchetype, each player's units are compared with that player's own
                    // target archetype. A living match records that player as winner, with later
                    // players overwriting earlier ones, and a dead match sets anyAvail. The game
                    // ends only when both have happened. For example, if player 1's target unit is
                    // alive and player 2's target unit is dead, player 1 wins.
                    int? archWon = null;
                    bool anyAvail = false;
                    foreach (KeyValuePair<int, List<UnitController>> playerUnits in Kache.UnitsByPlayerID)
                        foreach (UnitController uc in playerUnits.Value)
                            if (uc.ArchetypeID == VictoryOptID[playerUnits.Key])
                                if (uc.Alive)
                                    archWon = playerUnits.Key;
                                else
                                    anyAvail = true;
                    if (anyAvail && archWon != null)
                    {
                        gameOver.Over = true;
                        gameOver.WinningPlayer = Kache.GetPlayer((int)archWon);
                    }
                    break;
                case WESS.VictoryType.CaptureTerrainType:
                    if (VictoryOptID == null)
                    {
                        Lo.g("Vicotry OptID == null Vicotry OptID == null Vicotry OptID == null Vicotry OptID == null Vicotry OptID == null Vicotry OptID == null Vicotry OptID == null Vicotry OptID == null Vicotry OptID == null Vicotry OptID == null Vicotry OptID == null ");
                        return gameOver;
                    }
                    // Any living unit standing on a block whose terrain type equals its own
                    // player's target ends the game. If several do, the last one found names the
                    // winner.
                    foreach (KeyValuePair<int, List<UnitController>> playerUnits in Kache.UnitsByPlayerID)
                        foreach (UnitController uc in playerUnits.Value)
                            if (uc.Alive && uc.LocationBlockID != null)
                            {
                                Block b = Kache.Map.BlocksByBlockID[(int)uc.LocationBlockID];
                                if (b.TerrainTypeID == VictoryOptID[playerUnits.Key])
                                {
                                    gameOver.Over = true;
                                    gameOver.WinningPlayer = Kache.GetPlayer(playerUnits.Key);
                                }
                            }
                    break;
                default:
                    break;
            }
            // Elimination: any player with no living units ends the game. WinningPlayer is
            // overwritten by each player that still has living units, so with players 1 and 2 and
            // player 2 wiped out, Over is true and player 1 wins.
            if (!gameOver.Over)
                foreach (KeyValuePair<int, List<UnitController>> playerUnits in Kache.UnitsByPlayerID)
                {
                    bool anyUnitIsAlive = false;
                    foreach (UnitController uc in playerUnits.Value)
                        if (uc.Alive)
                            anyUnitIsAlive = true;
                    if (!anyUnitIsAlive)
                        gameOver.Over = true;
                    else
                        gameOver.WinningPlayer = Kache.GetPlayer(playerUnits.Key);
                }
            return gameOver;
        }

        /// <summary>
        /// Only the cache is reset; the created counts held by this engine keep their values.
        /// </summary>
        public void Reset()
        {
            Lo.g("Reset");
            Kache.Reset();
        }

        /// <summary>
        /// Packs every unit of the player together with the player's team colour. For two of the
        /// games it also adds the player's starting blocks whose terrain type appears in
        /// terrainTypeIDsToSend. Any other game sends null terrain.
        /// </summary>
        public UnitsAndTerrainSerializable GetUnitsAndTerrainForWWW(int playerID, List<int> terrainTypeIDsToSend, bool forSave)
        {
            Lo.g("GetUnitsAndTerrainForWWW");
            UnitsAndTerrainSerializable unitsAndTerrain = new UnitsAndTerrainSerializable();
            unitsAndTerrain.UnitSerialized = new List<UnitsAndTerrainSerializable.UnitSerializable>();
            unitsAndTerrain.CustomTerrains = new List<UnitsAndTerrainSerializable.TerrainSimple>();
            List<UnitController> ucs = Kache.GetUnitsByPlayerID(playerID);
            Player p = Kache.GetPlayer(playerID);
            unitsAndTerrain.TeamColor = (int)p.Color;

            foreach (UnitController uc in ucs)
                unitsAndTerrain.UnitSerialized.Add(new UnitsAndTerrainSerializable.UnitSerializable(uc));

            switch (WESS.Game)
            {
                case WESS.Games.Arach:
                case WESS.Games.SydeNia:
                    unitsAndTerrain.CustomTerrains = new List<UnitsAndTerrainSerializable.TerrainSimple>();
                    foreach (int blockID in Kache.Map.StartingBlockIDsAll[playerID])
                        if (terrainTypeIDsToSend.Contains(Kache.Map.BlocksByBlockID[blockID].TerrainTypeID))
                            unitsAndTerrain.CustomTerrains.Add(new UnitsAndTerrainSerializable.TerrainSimple() { Blocked = Kache.Map.BlocksByBlockID[blockID], TerrainID = Kache.Map.BlocksByBlockID[blockID].TerrainTypeID, });
                    break;
                case WESS.Games.Stocks:
                default:
                    unitsAndTerrain.CustomTerrains = null;
                    break;
            }
            return unitsAndTerrain;
        }

        /// <summary>
        /// Only living units count. The method returns false once their plays reach
        /// MaxPlaysPerTurn, and otherwise true if any living unit is under MaxPlaysPerUnitPerTurn.
        /// For example, with caps 3 and 2 and units that played 2 and 0 times, the total is 2, the
        /// second unit is open and the result is true. A player with no living units gets false.
        /// </summary>
        public bool PlayerHasPlaysLeft(int playerID)
        {
            List<UnitController> ucs = Kache.GetUnitsByPlayerID(playerID);
            int playsPlayedByPlayer = 0;
            bool unitStillOpen = false;
            foreach (UnitController uc in ucs)
                if (uc.Alive)
                {
                    playsPlayedByPlayer += uc.PlayedThisManyTimesThisTurn;
                    if (uc.PlayedThisManyTimesThisTurn < MaxPlaysPerUnitPerTurn)
                        unitStillOpen = true;
                }
            if (playsPlayedByPlayer >= MaxPlaysPerTurn)
                return false;
            if (unitStillOpen)
            {
                Lo.g("PlayerHasPlaysLeft");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes every effect that raises concealment and, when the unit is the attacker, every
        /// effect that breaks on attack. Effects applied by the current attack are kept, so a unit
        /// with concealment effect 4 keeps it when attacking with an attack that applies effect 4.
        /// Returns true if anything was removed.
        /// </summary>
        public bool RemoveBreakingEffects(Unit unit, bool attacker, Attack attackWith)
        {
            Lo.g("RemoveBreakingEffects");
            List<int> attackingWithEffectIDs = new List<int>();
            if (attackWith != null &&
                attackWith.ApplyEffects != null)
                foreach (Effect effect in attackWith.ApplyEffects)
                    attackingWithEffectIDs.Add(effect.EffectID);
            List<int> effectIDsToRemove = new List<int>();
            foreach (KeyValuePair<int, EffectsAndTimeRemaining> etr in unit.EffectedByEffectID)
            {
                if (etr.Value.Effected != null)
                {
                    if (attackingWithEffectIDs.Contains(etr.Value.Effected.EffectID))
                        continue;
                    if (etr.Value.Effected.BonusBaneStat != null)
                        if (etr.Value.Effected.BonusBaneStat == WESS.StatTypes.ConcealmentLevel)
                            if (etr.Value.Effected.BonusBaneValue > 0)
                                effectIDsToRemove.Add(etr.Key);
                    if (attacker && etr.Value.Effected.BreaksOnAttack)
                        if (!effectIDsToRemove.Contains(etr.Key))
                            effectIDsToRemove.Add(etr.Key);
                }
            }
            // Every marked effect is removed once the loop is done, as a dictionary cannot change
            // while it is being iterated.
            if (effectIDsToRemove.Count > 0)
            {
                foreach (int effectID in effectIDsToRemove)
                    unit.EffectedByEffectID.Remove(effectID);
                // Debug logging is limited to units whose game object name starts with this
                // prefix.
                if (unit.GameObjectName().StartsWith("Clo"))
                    Lo.g("RemoveBreakingEffects true", unit);
                return true;
            }
            if (unit.GameObjectName().StartsWith("Clo"))
                Lo.g("RemoveBreakingEffects false", unit);
            return false;
        }

        /// <summary>
        /// Tries to move the unit to each neighbour of b in ConnectedToBlockIDs order, and writes
        /// the first block that reports UnitMoved back through b. If no neighbour accepts, b stays
        /// unchanged. The unit on the original block then reacts. Whenever that reacting unit
        /// exists, the result is UnitMovedButAttacked whatever the reaction attack returned.
        /// </summary>
        public WESS.Success SteatherOnMovePoint(UnitController uc, ref Block b, out WESS.AttackAftermath? aa)
        {
            Lo.g("SteatherOnMovePoint");
            aa = new WESS.AttackAftermath();
            Block original = b;
            bool first = false;
            // Because first starts false, the body runs exactly once.
            do
            {
                var connectedBlocks = new List<Block>();
                foreach (int connectedID in original.ConnectedToBlockIDs)
                    connectedBlocks.Add(Kache.Map.BlocksByBlockID[connectedID]);
                foreach (Block conn in connectedBlocks)
                    if (uc.MovePosition(conn, true) == WESS.Success.UnitMoved)
                    {
                        b = conn;
                        first = false;
                        break;
                    }
            } while (first);
            // The method returns Unknown when no unit stands on the original block, even if the
            // move above already happened.
            UnitController enemyHero = Kache.GetUnitByLocation(original);
            if (enemyHero == null)
                return WESS.Success.Unknown;
            Lo.g("1.SteatherOnMovePoint b=", b, "orig=", original, "enemy=", enemyHero);
            // Passing attacker true with no attack strips every concealment-raising and
            // break-on-attack effect from the reacting unit before it fires.
            RemoveBreakingEffects(enemyHero, true, null);
            Attack reaction = enemyHero.Archetype.ReactionAttack;
            if (reaction == null)
            {
                Lo.g("3.SteatherOnMovePoint b=", b, "orig=", original, "enemy=", enemyHero);
                aa = new WESS.AttackAftermath() { Self = new WESS.OtherUnitsAffected() { UnitAffected = enemyHero, } };
                return WESS.Success.UnitMovedButAttacked;
            }
            // Marking this as a reaction shot skips the zero-move-point check. Range is still
            // worked out from the reacting unit's location to the moved unit's new block, and a
            // failed reaction is only logged.
            WESS.Success suc = AttackMapPoint(false, enemyHero, enemyHero.Location, uc.Location, reaction, null, true, false, out WESS.AttackAftermath myaa);
            aa = myaa;
            Lo.g("2.SteatherOnMovePoint suc=", suc, "attackWith=", reaction);
            return WESS.Success.UnitMovedButAttacked;
        }
    }
}
