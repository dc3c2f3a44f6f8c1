/*
 * Names one attack type by ID and name; both Attack and ArchetypeDefenceToAttackType refer to it.
 */
using System;
using System.Xml.Serialization;
namespace BriveVia.Engine.Entity
{
    [Serializable]
    public class AttackType
    {
        public AttackType()
        {

        }
        public int AttackTypeID { get; set; }
        public string Name { get; set; }
        public override string ToString()
        {
            // Returns Name unchanged, so an unset name gives null.
            return this.Name;
        }
    }
}
