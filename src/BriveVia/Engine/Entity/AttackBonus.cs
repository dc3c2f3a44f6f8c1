/*
 * Pairs an attack ID with a damage bonus; ArchetypeAllowedTerrain.GrantsBonus holds lists of
 * these.
 */
using System;
using System.Xml.Serialization;
namespace BriveVia.Engine.Entity
{
    [Serializable]
    public class AttackBonus
    {
        public AttackBonus()
        {

        }
        public int AttackID { get; set; }
        public int DamageBonus { get; set; }

        public override string ToString()
        {
            // ID 5 and bonus 2 give [5 2].
            return string.Format("[{0} {1}]", AttackID, DamageBonus);
        }
    }
}
