/*
 * Records how one archetype may use one terrain type: its move cost, whether it may start there, a
 * defence bonus and a list of per-attack damage bonuses.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace BriveVia.Engine.Entity
{
    public class ArchetypeAllowedTerrain
    {
        public ArchetypeAllowedTerrain()
        {
        }
        public TerrainType TerrainType { get; set; }
        public int MoveCost { get; set; }
        public bool AllowedToStartOn { get; set; }
        public int GainsDefenceBonus { get; set; }
        /// <summary>
        /// Null until assigned, since the constructor sets nothing; ToString leaves it out.
        /// </summary>
        public List<AttackBonus> GrantsBonus { get; set; }
        public override string ToString()
        {
            return string.Format("[t={0} m={1} s={2} d={3}]", TerrainType, MoveCost, AllowedToStartOn, GainsDefenceBonus);
        }
    }
}
