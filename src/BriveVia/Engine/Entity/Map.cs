/*
 * Holds the runtime map: its blocks both as a list and indexed by ID, sets of starting block IDs,
 * and death positions for two players. MapSerializable carries only the map ID and the saved
 * blocks. Its ApplyToMap copies their terrain and effect fields onto the matching blocks of an
 * existing Map. MapSerializable1 holds the XML bounds and a block list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;
namespace BriveVia.Engine.Entity
{
    [Serializable()]
    public class Map
    {
        public Map()
        {
            // Only MaxDistance, Blocks and BlocksByBlockID get values here; the starting-block and
            // death-location dictionaries stay null until assigned.
            MaxDistance = 0;
            Blocks = new List<Block>();
            BlocksByBlockID = new Dictionary<int, Block>();
        }
        public int MapID { get; set; }
        public string MapName { get; set; }
        public int MaxDistance { get; set; }

        public List<Block> Blocks { get; set; }

        /// <summary>
        /// Must hold the same Block objects as Blocks, because ApplyToMap changes blocks through
        /// this index, and the list sees those changes only if the objects are shared.
        /// </summary>
        public Dictionary<int, Block> BlocksByBlockID { get; set; }
        public Dictionary<int, int[]> StartingBlockIDsAll { get; set; }
        public Dictionary<int, int[]> StartingBlockIDs_InOrderOfUse_Back { get; set; }
        public Dictionary<int, int[]> StartingBlockIDs_InOrderOfUse_Middle { get; set; }
        public Dictionary<int, int[]> StartingBlockIDs_InOrderOfUse_Front { get; set; }

        public Dictionary<int, Vector3> DeathLocationsPlayer1 { get; set; }
        public Dictionary<int, Vector3> DeathLocationsPlayer2 { get; set; }
    }
    [Serializable()]
    public class MapSerializable
    {
        public MapSerializable()
        {

        }

        [XmlAttribute("a")]
        public int MapID { get; set; }
        [XmlElement("b")]
        public List<Block> Blocks { get; set; }

        public void ApplyToMap(Map map, Dictionary<int, TerrainType> terrainTypesByID)
        {
            // Passes every terrain ID and name to Lo.g before any block is touched.
            foreach (KeyValuePair<int, TerrainType>  kvp in terrainTypesByID)
            {
                Lo.g(kvp.Key, kvp.Value.Name);
            }
            foreach (Block sBlock in Blocks)
            {
                // Throws KeyNotFoundException if a saved block ID is absent, so the Map must
                // already contain every saved block. Blocks are updated in place, not replaced.
                Block block = map.BlocksByBlockID[sBlock.BlockID];
                block.HasTerrain = sBlock.HasTerrain;
                // Block marks HasUnderEffectID and UnderEffectID XmlIgnore, so a saved block read
                // by XmlSerializer holds false and 0. Copying them here resets those fields on the
                // map block.
                block.HasUnderEffectID = sBlock.HasUnderEffectID;
                block.TerrainTypeID = sBlock.TerrainTypeID;
                TerrainType terrain;
                // An unknown terrain ID still updates TerrainTypeID but leaves the old Terrain in
                // place, so the two can disagree.
                if (terrainTypesByID.TryGetValue(sBlock.TerrainTypeID, out terrain))
                {
                    block.Terrain = terrain;
                }
                block.UnderEffectID = sBlock.UnderEffectID;
            }
        }
    }
    [Serializable()]
    public class MapSerializable1
    {

        public MapSerializable1()
        {

        }
        [XmlIgnore]
        public int MapID { get; set; }
        [XmlIgnore]
        public string MapName { get; set; }
        [XmlAttribute("a")]
        public int MaxX { get; set; }
        [XmlAttribute("b")]
        public int MaxY { get; set; }
        [XmlAttribute("c")]
        public int MaxZ { get; set; }
        [XmlAttribute("d")]
        public int MinX { get; set; }
        [XmlAttribute("e")]
        public int MinY { get; set; }
        [XmlAttribute("f")]
        public int MinZ { get; set; }
        /// <summary>
        /// A public field that starts as an empty list; XmlSerializer writes its items as repeated
        /// g elements.
        /// </summary>
        [XmlElement("g")]
        public List<Block> Blocks = new List<Block>();

        public override string ToString()
        {
            return MapName;
        }

        public Map ToMap(Dictionary<int, TerrainType> terrainTypesByID)
        {
            return null;
        }
    }
}
