/*
 * Holds an archetype's defence level against one attack type, the element that defence rests on,
 * and a damage-shield table from effects to attack effects.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace BriveVia.Engine.Entity
{
    [Serializable]
    public class ArchetypeDefenceToAttackType
    {
        public ArchetypeDefenceToAttackType()
        {

        }
        public int ArchetypeID { get; set; }
        public AttackType AttackType { get; set; }
        public int DefenceLevel { get; set; }
        public Element BasedOnElementType { get; set; }
        /// <summary>
        /// Effect overrides neither Equals nor GetHashCode, so a key matches only the same Effect
        /// instance.
        /// </summary>
        public Dictionary<Effect, AttackEffect> DamageShield { get; set; }

    }
}
