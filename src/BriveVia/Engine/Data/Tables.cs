/*
 * Holds the game's lookup tables as static dictionaries keyed by integer ID, shared by every
 * caller in the process. SetupTables installs all of them except Players in one call; until it has
 * run, those properties are null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using BriveVia.Engine.Entity;

namespace BriveVia.Engine.Data
{
    public static class Tables
    {
        public static Dictionary<int, Archetype> Archetypes { get; set; }
        public static Dictionary<int, Effect> Effects { get; set; }
        public static Dictionary<int, Attack> Attacks { get; set; }
        public static Dictionary<int, AlignmentType> AlignmentTypes { get; set; }
        public static Dictionary<int, TerrainType> TerrainTypes { get; set; }
        public static Dictionary<int, Element> Elements { get; set; }
        public static Dictionary<int, Strategy> Strategys { get; set; }
        public static Dictionary<int, Player> Players { get; set; }

        /// <summary>
        /// Stores the given dictionary references as they are, so later changes made through either
        /// reference are visible to both; Players is left untouched.
        /// </summary>
        public static void SetupTables(Dictionary<int, Archetype> archetypes, Dictionary<int, Effect> effects, Dictionary<int, Attack> attacks, Dictionary<int, AlignmentType> alignmentTypes, Dictionary<int, TerrainType> terrainTypes, Dictionary<int, Element> elements, Dictionary<int, Strategy> strategys)
        {
            Archetypes = archetypes;
            Effects = effects;
            Attacks = attacks;
            AlignmentTypes = alignmentTypes;
            TerrainTypes = terrainTypes;
            Elements = elements;
            Strategys = strategys;
        }
    }
}
