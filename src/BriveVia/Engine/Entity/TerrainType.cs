/*
 * Terrain type record whose three properties are all XmlIgnore, so XML serialization writes an
 * empty element; ToString returns Name, which may be null.
 */
using System;
using System.Xml.Serialization;

namespace BriveVia.Engine.Entity {
    [Serializable]
    public class TerrainType {
        [XmlIgnore]
        public int TerrainTypeID { get; set; }
        [XmlIgnore]
        public string Name { get; set; }
        [XmlIgnore]
        public int YLevelAdjustment { get; set; }

        public override string ToString() {
            return Name;
        }
    }
}
