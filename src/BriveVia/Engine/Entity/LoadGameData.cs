/*
 * Save-game root for XmlSerializer: the map state, each of two players' units and terrain, whose
 * turn it is, turns taken, score, strategy, level, map type, victory type and per-player victory
 * options. The one-letter XML names are the file format. Renaming a property is harmless, but
 * changing a letter leaves that property at its default when reading files written with the old
 * letter.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace BriveVia.Engine.Entity
{
    [Serializable]
    public class LoadGameData
    {
        public LoadGameData()
        {
        }

        [XmlElement("m")]
        public MapSerializable Map { get; set; }

        [XmlElement("p")]
        public UnitsAndTerrainSerializable Player1UnitsAndTerrain { get; set; }
        
        [XmlElement("q")]
        public UnitsAndTerrainSerializable Player2UnitsAndTerrain { get; set; }
        
        /// <summary>
        /// Only two players are modelled, so this flag alone decides whose turn it is.
        /// </summary>
        [XmlAttribute("a")]
        public bool Player1Turn { get; set; }

        [XmlAttribute("b")]
        public int PlayerTurnsTaken { get; set; }

        [XmlAttribute("c")]
        public int Score { get; set; }

        [XmlAttribute("d")]
        public int Strat { get; set; }

        [XmlAttribute("e")]
        public int Level { get; set; }

        [XmlAttribute("f")]
        public int MapType { get; set; }

        [XmlAttribute("g")]
        public bool WWWGame { get; set; }

        [XmlAttribute("v")]
        public int VictoryType { get; set; }

        /// <summary>
        /// Each list item is written as its own w element, with no wrapping element around the
        /// list.
        /// </summary>
        [XmlElement("w")]
        public List<VictoryArray> VictoryOptIDs { get; set; }
    }

    /// <summary>
    /// One player's chosen victory option, written as the attributes p and o.
    /// </summary>
    [Serializable]
    public class VictoryArray
    {
        public VictoryArray()
        {
        }

        [XmlAttribute("p")]
        public int PlayerID { get; set; }

        [XmlAttribute("o")]
        public int OptionID { get; set; }
    }
}
