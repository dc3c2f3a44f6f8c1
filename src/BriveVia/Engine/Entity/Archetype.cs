/*
 * Describes one kind of unit: its base points, defence and concealment values, the terrains it may
 * use, its attacks keyed by attack ID, an optional reaction attack and its defence levels per
 * attack type. The constructor creates the three lookup dictionaries empty, so callers can add to
 * them at once. The stat fields and Alignment carry XmlIgnore, so XmlSerializer neither writes nor
 * reads them.
 */
using System.Collections.Generic;
using static BriveVia.Engine.Constant.WESS;
using System.Xml.Serialization;
namespace BriveVia.Engine.Entity
{
    public class Archetype
    {
        public Archetype()
        {
            AllowedTerrainByTerrainTypeID = new Dictionary<int, ArchetypeAllowedTerrain>();
            AttackTypesByAttackID = new Dictionary<int, Attack>();
            DefenceToAttackType = new Dictionary<int, ArchetypeDefenceToAttackType>();
        }
        public int ArchetypeID { get; set; }
        public string Name { get; set; }
        public float ScoringValue { get; set; }
        public int MovePoints { get; set; }
        public int HealthPoints { get; set; }
        public int ManaPoints { get; set; }
        public int BaseDefence { get; set; }
        public bool Hero { get; set; }
        public bool Alive { get; set;}
        public int ConcealmentDetection { get; set; }
        public int ConcealmentLevel { get; set; }
        public TraditionalArchetype TraditionalArchetype { get; set; }


        public Dictionary<int, ArchetypeAllowedTerrain> AllowedTerrainByTerrainTypeID { get; set; }
        public Dictionary<int, Attack> AttackTypesByAttackID { get; set; }
        /// <summary>
        /// Null unless assigned. ReactionZone is nullable on its own, so either one may be set
        /// without the other.
        /// </summary>
        public Attack ReactionAttack { get; set; }
        public int? ReactionZone { get; set; }
        public Dictionary<int, ArchetypeDefenceToAttackType> DefenceToAttackType { get; set; }
        public bool AllowedToJumpFriends { get; set; }
        [XmlIgnore]
        public int? Stanima { get; set; }
        [XmlIgnore]
        public int? Strength { get; set; }
        [XmlIgnore]
        public int? Intellegence { get; set; }
        [XmlIgnore]
        public int? Charisma { get; set; }
        [XmlIgnore]
        public int? Agility { get; set; }
        [XmlIgnore]
        public int? Psi { get; set; }
        [XmlIgnore]
        public int? Wisdom { get; set; }
        [XmlIgnore]
        public int? Willpower { get; set; }
        [XmlIgnore]
        public int? Perception { get; set; }
        [XmlIgnore]
        public int? Luck { get; set; }
        [XmlIgnore]
        public AlignmentType Alignment { get; set; }
        public override string ToString()
        {
            // Joins the ID and name with a dot: ID 12 and name Knight give 12.Knight.
            return string.Format("{0}.{1}", ArchetypeID, Name);
        }
    }
}
