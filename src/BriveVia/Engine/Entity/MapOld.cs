/*
 * An older map shape that holds grid blocks keyed by Point, plus the map's bounds. Every property
 * is XmlIgnore, so XmlSerializer writes none of them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace BriveVia.Engine.Entity
{
    public class MapOld
    {
        public MapOld()
        {
            // Only GridBlocks is created here; lookups in it depend on how Point defines equality
            // and hashing.
            GridBlocks = new Dictionary<Point, GridBlock>();
        }
        [XmlIgnore]
        public int MapID { get; set; }
        [XmlIgnore]
        public string MapName { get; set; }
        [XmlIgnore]
        public Dictionary<Point, GridBlock> GridBlocks { get; set; }
        [XmlIgnore]
        public int MaxX { get; set; }
        [XmlIgnore]
        public int MaxY { get; set; }
        [XmlIgnore]
        public int MaxZ { get; set; }
        [XmlIgnore]
        public int MinX { get; set; }
        [XmlIgnore]
        public int MinY { get; set; }
        [XmlIgnore]
        public int MinZ { get; set; }
        public override string ToString()
        {
            // Prints the ID, name and block count, then the maximum and minimum bounds; a null
            // GridBlocks makes the Count access throw.
            return string.Format("{0} {1} {2} {3} {4} {5} {6} {7} {8}", MapID, MapName, GridBlocks.Count, MaxX, MaxY, MaxZ,
                MinX, MinY, MinZ);
        }

    }
}
