/*
 * Links a Player to a score and to that player's units keyed by unit ID; the dictionary stays null
 * until assigned.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace BriveVia.Engine.Entity
{
    [Serializable]
    public class GamePlayer
    {
        public GamePlayer()
        {
        }

        public Player Player { get; set; }
        public int Score { get; set; }
        public Dictionary<int, Unit> GamePlayerUnitsByUnitID { get; set; }
    }
}
