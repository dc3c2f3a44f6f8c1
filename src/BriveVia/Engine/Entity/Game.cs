/*
 * Top-level record of one game: its map, creation time, current turn and optional maximum turn,
 * default terrain, counts of human and computer players, and the players keyed by player ID.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BriveVia.Engine.Entity
{
    [Serializable]
    public class Game
    {
        public Game()
        {

        }
        public int GameID { get; set; }
        public Map Map { get; set; }
        public DateTime CreateDate { get; set; }
        public int CurrentTurn { get; set; }
        public int? MaxTurn { get; set; }
        public TerrainType DefaultTerrainType { get; set; }
        public int NumberOfHumans { get; set; }
        public int NumberOfComputers { get; set; }
        /// <summary>
        /// Null until assigned, since the constructor sets nothing.
        /// </summary>
        public Dictionary<int, GamePlayer> GamePlayersByPlayerID { get; set; }
    }
}
