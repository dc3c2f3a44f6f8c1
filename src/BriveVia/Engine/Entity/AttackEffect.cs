/*
 * Wraps one Effect and is the value type of ArchetypeDefenceToAttackType.DamageShield.
 */
using System;
using System.Xml.Serialization;
namespace BriveVia.Engine.Entity
{
    [Serializable]
    public class AttackEffect
    {
        public AttackEffect()
        {

        }
        public Effect Effect { get; set; }

    }
}
