/*
 * Describes one attack: its type, range, nullable damage to the target and to itself, which sides
 * it affects, its area, projectile data, mana cost, element, whether the unit moves after a kill
 * and the effects it applies. ToString gives a full bracketed summary, and ToShortString gives
 * only the ID and name.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace BriveVia.Engine.Entity
{
    [Serializable]
    public class Attack
    {
        public Attack()
        {

        }
        public int AttackID { get; set; }
        public AttackType AttackType { get; set; }
        public int Range { get; set; }
        /// <summary>
        /// Nullable, so "no damage value" is kept apart from a damage of zero.
        /// </summary>
        public int? DamageToTarget { get; set; }
        public int? DamageToSelf { get; set; }
        public bool AffectFriends { get; set; }
        public bool AffectEnemies { get; set; }
        public bool CountTerrainMovePoints { get; set; }
        public bool CanAvoidTanks { get; set; }
        public bool CountsAsTurn { get; set; }
        public string Name { get; set; }
        public string ThumbnailName { get; set; }
        public int AreaOfEffect { get; set; }
        public Projectile Projectiles { get; set; }
        public int ManaCost { get; set; }
        public Element BasedOnElementID { get; set; }
        public bool UnitMovesIfKills {get;set;}
        /// <summary>
        /// Null until assigned, since the constructor sets nothing.
        /// </summary>
        public List<Effect> ApplyEffects { get; set; }

        public override string ToString()
        {
            // The labels are terse: damS is DamageToSelf, damT is DamageToTarget and xUse is
            // Projectiles. Null damage values print as empty text.
            return string.Format("[{0} at={1} r={2} damS={3} damT={4} friend={5} enemy={6} aoe={7} mc={8} xUse={9} countTerrain={10}]"
                , Name
                , AttackType
                , Range
                , DamageToSelf
                , DamageToTarget
                , AffectFriends
                , AffectEnemies
                , AreaOfEffect
                , ManaCost
                , Projectiles
                , CountTerrainMovePoints
                );
        }
        public string ToShortString()
        {
            // ID 3 and name Bite give [3.Bite].
            return string.Format("[{0}.{1}]"
                , AttackID
                , Name
                );
        }
    }
}
