/*
 * Compact XML snapshot of units and custom terrain, with single-letter element and attribute
 * names. Nullable and bool values are flattened to int, with -1 for null and 1 or 0 for true or
 * false. UnitSerializable is built from a live Unit, and ProjectileSimple and
 * EffectsAndTimeRemainingSimple are its child rows. TerrainSimple pairs a terrain ID with a block.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BriveVia.Engine.Entity {
    [Serializable]
    public class UnitsAndTerrainSerializable {

        /// <summary>
        /// Public field, written as attribute a of the root.
        /// </summary>
        [XmlAttribute("a")]
        public int TeamColor;

        public UnitsAndTerrainSerializable() {
        }

        /// <summary>
        /// XmlElement on a list writes each unit as a repeated b element, with no wrapping list
        /// element.
        /// </summary>
        [XmlElement("b")]
        public List<UnitSerializable> UnitSerialized { get; set; }


        [XmlElement("c")]
        public List<TerrainSimple> CustomTerrains { get; set; }

        [Serializable]
        public class UnitSerializable {
			
			/// <summary>
			/// XmlSerializer needs this parameterless constructor to create the object on load.
			/// </summary>
			public UnitSerializable() {
            }

            /// <summary>
            /// Copies a live Unit field by field. Only the attack ID and current uses of each
            /// projectile are kept, and effect rows take EffectID from the effect object rather
            /// than from the dictionary key.
            /// </summary>
            public UnitSerializable(Unit unit) {
                this.ArchetypeID = unit.ArchetypeID;
                this.UnitID = unit.UnitID;
                this.GameID = unit.GameID;
                this.PlayerID = unit.PlayerID;
                this.Alive = unit.Alive ? 1 : 0;

                // Reads the block object, not LocationBlockID; a unit with no block is stored with
                // f = -1.
                if (unit.Location != null)
                {
                    this.LocationBlockID = unit.Location.BlockID;
                }else
                {
                    this.LocationBlockID = -1;
                }

                if (unit.PrevLocation != null)
                {
                    this.PrevLocationBlockID = unit.PrevLocation.BlockID;
                }else
                {
                    this.PrevLocationBlockID = -1;
                }
                this.HealthPoints = unit.HealthPoints;
                this.ManaPoints = unit.ManaPoints;
                
                this.EffectedByEffectID = new List<EffectsAndTimeRemainingSimple>();
                // Each effect becomes one row: a null aura source or a null turns remaining
                // becomes -1, and EmittingAsAura becomes 1 or 0.
                foreach (var KVP in unit.EffectedByEffectID) {
                    this.EffectedByEffectID.Add(new EffectsAndTimeRemainingSimple()
                    {
                        EffectID = KVP.Value.Effected.EffectID,
                        ReceiveAsAuraAuraFromUnitID = KVP.Value.ReceiveAsAuraAuraFromUnitID.HasValue ? KVP.Value.ReceiveAsAuraAuraFromUnitID.Value : -1,
                        EmittingAsAura = KVP.Value.EmittingAsAura ? 1 : 0,
                        TurnsRemaining = KVP.Value.TurnsRemaining.HasValue ? KVP.Value.TurnsRemaining.Value : -1,
                    });
                }
                this.ProjectilesByAttackID = new List<ProjectileSimple>();
                foreach (var KVP in unit.ProjectilesByAttackID)
                {
                    // A null CurrentUsesAvailable is stored as -1.
                    this.ProjectilesByAttackID.Add(new ProjectileSimple()
                    {
                        ForAttackID = KVP.Key,
                        CurrentUsesAvailable = KVP.Value.CurrentUsesAvailable.HasValue ? KVP.Value.CurrentUsesAvailable.Value : -1,
                    });
                }

            }
            

            [XmlAttribute("a")]
            public int ArchetypeID { get; set; }
            [XmlAttribute("b")]
            public int UnitID { get; set; }
            [XmlAttribute("c")]
            public int GameID { get; set; }
            [XmlAttribute("d")]
            public int PlayerID { get; set; }
            [XmlAttribute("e")]
            public int Alive { get; set; }
            /// <summary>
            /// The two location IDs are child elements f and g, while the other scalars are
            /// attributes.
            /// </summary>
            [XmlElement("f")]
            public int LocationBlockID { get; set; }
            [XmlElement("g")]
            public int PrevLocationBlockID { get; set; }
            [XmlAttribute("h")]
            public int HealthPoints { get; set; }
            /// <summary>
            /// Like the root lists, these repeat as k and l elements without a wrapper.
            /// </summary>
            [XmlElement("k")]
            public List<EffectsAndTimeRemainingSimple> EffectedByEffectID { get; set; }
            [XmlElement("l")]
            public List<ProjectileSimple> ProjectilesByAttackID { get; set; }
            [XmlAttribute("m")]
            public int ManaPoints { get; set; }
        }

        [Serializable]
        public class ProjectileSimple {
            [XmlAttribute("a")]
            public int CurrentUsesAvailable { get; set; }
            [XmlAttribute("b")]
            public int ForAttackID { get; set; }
        }




        [Serializable]
        public class EffectsAndTimeRemainingSimple {
            [XmlAttribute("a")]
            public int EffectID { get; set; }
            [XmlAttribute("b")]
            public int TurnsRemaining { get; set; }
            [XmlAttribute("c")]
            public int ReceiveAsAuraAuraFromUnitID { get; set; }
            [XmlAttribute("d")]
            public int EmittingAsAura { get; set; }
        }

        /// <summary>
        /// Uses public fields rather than properties; the block is serialized as a nested b
        /// element.
        /// </summary>
        [Serializable]
        public class TerrainSimple {
            [XmlAttribute("a")]
            public int TerrainID;

            [XmlElement("b")]
            public Block Blocked;
        }
    }
}
