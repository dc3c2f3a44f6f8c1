/*
 * A map cell in the older coordinate layout, written to XML as ID d, terrain type t and
 * coordinates x, y and z. The map ID, resolved terrain and current effect are XmlIgnore, so they
 * must be set after loading.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;
namespace BriveVia.Engine.Entity
{
    [Serializable]
    public class GridBlock
    {
        public GridBlock()
        {

        }

        [XmlAttribute("d")]
        public int GridBlockID { get; set; }

        [XmlIgnore]
        public int MapID { get; set; }

        [XmlIgnore]
        public TerrainType Terrain { get; set; }

        [XmlAttribute("t")]
        public int TerrainTypeID { get; set; }

        [XmlAttribute("x")]
        public float X { get; set; }

        [XmlAttribute("y")]
        public float Y { get; set; }

        [XmlAttribute("z")]
        public float Z { get; set; }

        [XmlIgnore]
        public Point Location {
            get
            {
                // Builds a new Point from X, Y and Z on every read, so a change to the returned
                // Point does not write back to this block.
                return new Point(X, Y, Z);
            }
        }

        [XmlIgnore]
        public Effect UnderEffect { get; set; }
        public override string ToString()
        {
            // An unresolved Terrain prints as empty text before the location.
            return string.Format("{0} {1}", Terrain, Location);
        }
    }
}
