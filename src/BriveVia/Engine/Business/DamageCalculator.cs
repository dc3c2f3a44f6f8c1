/*
 * Resolves one attack or heal between two UnitControllers, either as a dry run when test is true
 * or by changing health, mana, projectile counts and active effects. UnitAttackUnit gets a
 * negative damage value and a projectile-loss count from DamagePoints. Outside test mode it then
 * applies non-aura effects, damage, mana cost and projectile loss, in that order. UnitHealUnit
 * follows the same pattern with positive healing, and UnitAuraToggle restarts the attacker's aura
 * emission. Each public method reports its outcome as an OtherUnitsAffected record tied to the
 * attack used.
 */
using System;
using System.Collections.Generic;
using BriveVia.Engine.Entity;

namespace BriveVia.Engine.Business
{
    public static class DamageCalculator
    {
        /// <summary>
        /// Returns null in test mode or when the attack carries no effect with Auraed set.
        /// Otherwise the last such effect in ApplyEffects is used. The attacker's aura is stopped
        /// before being started again with that effect, and each unit EmmitAuraStart returns
        /// becomes one OtherUnitsAffected entry with no DeltaHP.
        /// </summary>
        public static List<BriveVia.Engine.Constant.WESS.OtherUnitsAffected> UnitAuraToggle(bool test, UnitController attacker, Attack attackWith)
        {
            if (test)
            {
                return null;
            }
            if (attackWith.ApplyEffects == null)
            {
                return null;
            }
            var unitsAffected = new List<BriveVia.Engine.Constant.WESS.OtherUnitsAffected>();
            Effect auraEffect = null;
            foreach (var effect in attackWith.ApplyEffects)
            {
                if (effect.Auraed != null)
                {
                    auraEffect = effect; // we are not trying to determine the optimum here.   maybe the primary one? or primary max range?
                }
            }
            if (auraEffect == null)
            {
                return null;
            }
            attacker.EmmitAuraStop();
            List<Unit> newUnitsEnteringAura = attacker.EmmitAuraStart(auraEffect);
            foreach (var unit in newUnitsEnteringAura)
            {
                unitsAffected.Add(new BriveVia.Engine.Constant.WESS.OtherUnitsAffected() { AttackedBy = attackWith, UnitAffected = unit });
            }
            return unitsAffected;
        }

        /// <summary>
        /// Drops the effect with this ID from the target and ignores an absent ID. Auras are only
        /// refreshed through UpdateEffectAurasPostMove when the target was not the attacker.
        /// </summary>
        private static void RemoveEffect(UnitController target, int effectID, bool wasAttacker)
        {
            if (!target.EffectedByEffectID.ContainsKey(effectID))
            {
                return;
            }
            Lo.g("RemoveEffect", target, " removing ", effectID, " wasAttacker=", wasAttacker);
            target.EffectedByEffectID.Remove(effectID);
            if (!wasAttacker)
            {
                target.UpdateEffectAurasPostMove(false);
            }
        }

        /// <summary>
        /// A null DamageToTarget is not equal to 0, so it still goes through HealPoints and yields
        /// 0. The reported DeltaHP is capped at the target's missing health, but HealHurtUnit
        /// receives the uncapped amount. Example: max 20, current 15 and DamageToTarget 8 give
        /// hpNeeded 5, so DeltaHP is 5 while 8 is passed on. In test mode nothing is changed.
        /// </summary>
        public static BriveVia.Engine.Constant.WESS.OtherUnitsAffected UnitHealUnit(bool test, UnitController attacker, UnitController target, Attack attackWith)
        {
            int healing = 0;
            if (attackWith.DamageToTarget != 0)
            {
                healing = HealPoints(attacker, target, attackWith);
            }
            int unlimitedHealing = healing;
            int hpNeeded = target.Archetype.HealthPoints - target.HealthPoints;
            if (healing > hpNeeded)
            {
                healing = hpNeeded;
            }
            if (!test)
            {
                if (attackWith.ApplyEffects != null)
                {
                    ApplyEffectNonAura(target, attackWith.ApplyEffects);
                }
                target.HealHurtUnit(unlimitedHealing, 0); // we want to do healing withoug knowing if killed or note
                // Mana cost is passed negated in the mana argument of HealHurtUnit.
                attacker.HealHurtUnit(0, -attackWith.ManaCost);
            }
            return new BriveVia.Engine.Constant.WESS.OtherUnitsAffected() { AttackedBy = attackWith, UnitAffected = target, DeltaHP = healing };
        }

        /// <summary>
        /// Adds each effect without Auraed to the target, keyed by EffectID; aura effects are left
        /// to UnitAuraToggle. Only the first effect is logged.
        /// </summary>
        private static void ApplyEffectNonAura(UnitController target, List<Effect> effects)
        {
            if (effects.Count == 0)
            {
                return;
            }
            Lo.g("ApplyEffectNonAura", target, effects[0]);
            foreach(var effect in effects)
            {
                if (effect.Auraed != null)
                {
                    continue;
                }
                EffectsAndTimeRemaining eat;
                // An effect already on the target only has its duration reset to LastsForTurns,
                // and its projectile bonus is not applied a second time.
                if (target.EffectedByEffectID.TryGetValue(effect.EffectID, out eat))
                {
                    eat.TurnsRemaining = effect.LastsForTurns;
                    continue;
                }
                eat = new EffectsAndTimeRemaining()
                {
                    Effected = effect,
                    TurnsRemaining = effect.LastsForTurns,
                    EmittingAsAura = false,
                    ReceiveAsAuraAuraFromUnitID = null,
                };
                target.EffectedByEffectID[effect.EffectID] = eat;
                // A newly added CurrentAttackUsage effect adds BonusBaneValue to the target's
                // projectile uses for the effect's AttackID, capped at MaxUses. For example, 2
                // uses with a max of 4 plus 3 gives 4. Nothing happens when the target has no
                // projectile for that attack.
                if (eat.Effected.BonusBaneStat.HasValue)
                {
                    if (eat.Effected.BonusBaneStat.Value == Constant.WESS.StatTypes.CurrentAttackUsage)
                    {
                        if (eat.Effected.BonusBaneValue.HasValue)
                        {
                            if (target.ProjectilesByAttackID.TryGetValue(eat.Effected.AttackID.Value, out Projectile projectile))
                            {
                                projectile.CurrentUsesAvailable = projectile.CurrentUsesAvailable + eat.Effected.BonusBaneValue.Value;
                                if (projectile.CurrentUsesAvailable > projectile.MaxUses)
                                {
                                    projectile.CurrentUsesAvailable = projectile.MaxUses;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// DamagePoints returns the damage as a negative number, so passing it to HealHurtUnit
        /// lowers health. In live mode the attacker's projectile uses for this attack drop by the
        /// destroyed count, floored at 0, and that count is stored as UsesDestroyedThisTurn.
        /// </summary>
        public static BriveVia.Engine.Constant.WESS.OtherUnitsAffected UnitAttackUnit(bool test, UnitController attacker,
            UnitController target, Attack attackWith, out int? projectilesDestroyed)
        {
            int dmgPoints = DamagePoints(test, attacker, target, attackWith, out projectilesDestroyed);
            bool dead = false;
            // damage calculator doesn't care if it's negative or positive, just subtracts.
            if (!test)
            {  // damage calculator does not care about exuastion on start of turn - that only matters for use next turn (and a player shouldn't do attack now)
                if (attackWith.ApplyEffects != null)
                {
                    ApplyEffectNonAura(target, attackWith.ApplyEffects);
                }
                target.HealHurtUnit(dmgPoints, 0); // we want to do damage without knowing if killed or note
                attacker.HealHurtUnit(0, -attackWith.ManaCost);
                if (attackWith.Projectiles != null && attacker.ProjectilesByAttackID != null)
                {
                    if (attacker.ProjectilesByAttackID.TryGetValue(attackWith.AttackID, out Projectile proj))
                    {
                        proj.CurrentUsesAvailable = proj.CurrentUsesAvailable - (projectilesDestroyed.HasValue ? projectilesDestroyed.Value : 0);
                        if (proj.CurrentUsesAvailable < 0)
                        {
                            proj.CurrentUsesAvailable = 0;
                        }
                        proj.UsesDestroyedThisTurn = projectilesDestroyed;
                    }
                }
                // Death is read from the target's health after HealHurtUnit has applied the
                // damage.
                dead = target.HealthPoints == 0;
            }
            else
            {
                // Health is untouched in test mode, so death is predicted as current health plus
                // the negative damage being at most 0.99999. For whole numbers this means 0 or
                // less; for example, 5 health and -5 damage counts as killed.
                dead = target.HealthPoints + dmgPoints <= 0.99999;
            }
            return new BriveVia.Engine.Constant.WESS.OtherUnitsAffected()
            {
                AttackedBy = attackWith,
                Killed = dead,
                UnitAffected = target,
                DeltaHP = dmgPoints
            };
        }

        /// <summary>
        /// Returns DamageToTarget as it is, or 0 when it has no value, with no defence or terrain
        /// adjustment.
        /// </summary>
        private static int HealPoints(UnitController attacker, UnitController target, Attack attackWith)
        {
            return attackWith.DamageToTarget.HasValue ? attackWith.DamageToTarget.Value : 0;
        }

        /// <summary>
        /// Turns the attack's base damage and the target's defence level into final damage and
        /// reports how many projectile uses were lost. A null attack returns 0, and an attack
        /// without Projectiles also leaves projectilesDestroyed null.
        /// </summary>
        private static int DamagePoints(bool test, UnitController attacker, UnitController target, Attack attackWith, out int? projectilesDestroyed)
        {
            projectilesDestroyed = null;
            if (attackWith == null)
            {
                return 0;
            }
            float defLevel = target.BaseDefense;
            // modify this based on attack type or special effects or base level   (making it higher items allow a attacking against them to do more damage.)   or reduce damage
            float dmgPoints = attackWith.DamageToTarget.Value;  // damage is always at least 1
            int howManyArchetypeUsesPerturn = 0;
            if (attackWith.Projectiles != null)
            {
                howManyArchetypeUsesPerturn = attackWith.Projectiles.UsesPerAttack;
                // Uses per attack are lowered to the attacker's remaining uses for this attack
                // when that count is known and smaller. With no projectile entry, the full
                // UsesPerAttack is used. Base damage is then multiplied by the uses, so 4 damage
                // over 3 uses gives 12.
                if (attacker.ProjectilesByAttackID.TryGetValue(attackWith.AttackID, out Projectile projectile))
                {
                    if (projectile.CurrentUsesAvailable.HasValue)
                    {
                        if (projectile.CurrentUsesAvailable.Value < howManyArchetypeUsesPerturn)
                        {
                            howManyArchetypeUsesPerturn = projectile.CurrentUsesAvailable.Value;  // may be less than your defined max for uses per turn      (takes the lesser of the two)
                        }
                    }

                }
                dmgPoints *= howManyArchetypeUsesPerturn;
            }
            // A defence entry for this attack type replaces BaseDefense rather than adding to it,
            // plus whatever CheckForBonus returns for this attack type.
            if (target.Archetype.DefenceToAttackType.TryGetValue(attackWith.AttackType.AttackTypeID, out ArchetypeDefenceToAttackType adtat))
            {
                defLevel = adtat.DefenceLevel + target.CheckForBonus(Constant.WESS.StatTypes.DefenceToAttackType, attackWith.AttackType.AttackTypeID);
            }
            if (target.Location != null)
            {
                var terrainDetail = target.Location.Terrain; // .TerrainBaseID is the same as the TerrainTypeID for buildings, thus no need to figure out building vs base
                // The target's terrain adds to its defence level.
                if (target.Archetype.AllowedTerrainByTerrainTypeID.TryGetValue(terrainDetail.TerrainTypeID, out ArchetypeAllowedTerrain aat))
                {
                    defLevel += aat.GainsDefenceBonus;
                }
                // The attacker's own terrain can add flat damage for a matching AttackID. This is
                // added after the projectile multiplication, so it is not multiplied.
                if (attacker.Archetype.AllowedTerrainByTerrainTypeID.TryGetValue(attacker.Location.TerrainTypeID, out aat))
                {
                    if (aat.GrantsBonus != null)
                    {
                        foreach (var attackBonus in aat.GrantsBonus)
                        {
                            if (attackBonus.AttackID == attackWith.AttackID)
                            {
                                dmgPoints += attackBonus.DamageBonus;
                            }
                        }
                    }
                }
            }
            if (defLevel > 10)
            { // safeguard: never allow adjustments to reduce to below 1 or above 10 - it makes the calculation nonsense.
                defLevel = 10;
            }
            // Each defence point removes a tenth of the damage, then 1 is added and Math.Round
            // applies banker's rounding. Example: 12 damage at defence 5 gives 12*0.5+1 = 7, and
            // defence 10 leaves exactly 1.
            float damage = (float)Math.Round((dmgPoints) * ((10 - defLevel) / 10) + 1);
            if (damage < 1)
            {
                damage = 1;
            }
            if (attackWith.Projectiles != null)
            {
                if (attackWith.Projectiles.Boomerang)
                { // less damage done, more came back
                    // Boomerang losses shrink as more of the damage lands. With damage 7 from 12
                    // points over 3 uses, the ratio is 0.583 and round(1.75) = 2 come back, so 1
                    // is destroyed. Final damage above the base caps the ratio at 1, so no uses
                    // are lost.
                    float ratio = damage / dmgPoints;
                    if (ratio > 1) ratio = 1;
                    projectilesDestroyed = howManyArchetypeUsesPerturn - (int)Math.Round((ratio * howManyArchetypeUsesPerturn));
                }
                else
                {
                    // Without boomerang, every use fired this attack counts as destroyed.
                    projectilesDestroyed = howManyArchetypeUsesPerturn;   // assume all were destroyed
                }
            }
            return (int)-damage; // damage calculator does not care if it's negative or positive, just subtracts.
        }
    }
}
