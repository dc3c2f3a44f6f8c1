/*
 * Serializable game unit holding its identity, owner, health, mana, move points, current and
 * previous blocks, per-attack projectile state and active effects. The block references and
 * Archetype are XmlIgnore, so XML keeps only the ID fields. The Location and PrevLocation setters
 * keep those IDs in step with the blocks.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BriveVia.Engine.Entity {
    [Serializable]
    public class Unit {
        /// <summary>
        /// Not serialized, so after an XML load it stays null until assigned; ToLongString and
        /// GameObjectName both read its Name.
        /// </summary>
        [XmlIgnore]
        public Archetype Archetype { get; set; }
        public int ArchetypeID { get; set; }
        public int UnitID { get; set; }
        public int GameID { get; set; }
        public int PlayerID { get; set; }
        public bool Alive { get; set; }

        public int HealthPoints { get; set; }
        public int ManaPoints { get; set; }

        /// <summary>
        /// Serialized form of the current block; writing it directly does not change Location.
        /// </summary>
        public int? LocationBlockID { get; set; }
        private Block LocationBlock;
        [XmlIgnore]
        public Block Location {
            get {
                return this.LocationBlock;
            }
            // Setting a block copies its BlockID, and null clears the ID, so the pair cannot drift
            // apart through this setter.
            set {
                this.LocationBlock = value;
                if (value != null) {
                    LocationBlockID = value.BlockID;
                } else {
                    LocationBlockID = null;
                }
            }
        }

        public int? PrevLocationBlockID { get; set; }
        private Block PrevLocationBlock;
        [XmlIgnore]
        public Block PrevLocation {
            get {
                return this.PrevLocationBlock;
            }
            // Same ID syncing as Location, for the block the unit came from.
            set {
                this.PrevLocationBlock = value;
                if (value != null) {
                    PrevLocationBlockID = value.BlockID;
                } else {
                    PrevLocationBlockID = null;
                }
            }
        }

        public int MovePoints { get; set; }
        public int PlayedThisManyTimesThisTurn { get; set; }
        public Dictionary<int, Projectile> ProjectilesByAttackID { get; set; }
        public Dictionary<int, EffectsAndTimeRemaining> EffectedByEffectID { get; set; }

        [XmlIgnore]
        public int BaseDefense { get; set; }

        /// <summary>
        /// Starts both dictionaries empty, so lookups and iteration work before any projectile or
        /// effect is added.
        /// </summary>
        public Unit() {
            this.ProjectilesByAttackID = new Dictionary<int, Projectile>();
            this.EffectedByEffectID = new Dictionary<int, EffectsAndTimeRemaining>();
        }

        public string ToLongString() {
            return string.Format(
                "[{0}{1} hp={2} mp={3} player={4} loc={5} prev={6}]",
                this.Archetype.Name, UnitID, HealthPoints, ManaPoints, PlayerID, Location, PrevLocation
            );
        }

        public string GameObjectName() {
            return string.Format("{0}{1}", Archetype.Name, UnitID);
        }
        public override string ToString() {
            return GameObjectName();
        }

        [XmlIgnore]
        public int? ExperiencePoints { get; set; }
    }
}
