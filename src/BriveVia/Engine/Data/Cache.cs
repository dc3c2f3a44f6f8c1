using System.Collections.Generic;
using BriveVia.Engine.Business;
using BriveVia.Engine.Constant;
using BriveVia.Engine.Entity;

namespace BriveVia.Engine.Data
{
    /// <summary>
    /// Cache holds a single game data accessible in a static static struct.
    /// </summary>
    public class Cache
    {
        /// <summary>
        /// Map holds the map data.
        /// </summary>
        public MapController Map;

        /// <summary>
        /// Get [PlayerID, Player] values on mutable Dictionary cache-structure.
        /// </summary>
        public Dictionary<int, Player> Players { get; set; }

        /// <summary>
        /// Get Player where [PlayerID, Player] value on mutable Dictionary cache-structure.
        /// </summary>
        /// <param name="playerID"></param>
        public Player GetPlayer(int playerID)
        {
            // Returns null for an unknown id instead of throwing. Players must be assigned first,
            // by Reset or the setter, or this throws.
            Player p;
            if (!Players.TryGetValue(playerID, out p))
                return null;
            return p;
        }

        /// <summary>
        /// Put where [PlayerID, Player] value on mutable Dictionary cache-structure.
        /// </summary>
        /// <param name="player"></param>
        public void SetPlayerControllersByPlayerID(Player player)
        {
            // Overwrites any player already stored under the same id.
            Players[player.PlayerID] = player;
        }
        /// <summary>
        /// Get UnitControllerByUnitID. [UnitID, UnitController] mapping on mutable Dictionary cache-structure.
        /// </summary>
        public Dictionary<int, UnitController> UnitControllers = new Dictionary<int, UnitController>();
        /// <summary>
        /// Get UnitControllerByUnitID. [UnitID, UnitController] mapping on mutable Dictionary cache-structure.
        /// </summary>
        /// <param name="unitID"></param>
        public UnitController GetUnitControllerByUnitID(int unitID)
        {
            UnitController unit;
            if (!UnitControllers.TryGetValue(unitID, out unit))
                return null;
            return unit;
        }
        /// <summary>
        /// Set UnitControllerByUnitID. [UnitID, UnitController] mapping on mutable Dictionary cache-structure.
        /// </summary>
        public void SetUnitControllersByUnitID(UnitController unitController)
        {
            // Keyed by the controller's UnitID, so a second controller with that id replaces the
            // first.
            UnitControllers[unitController.UnitID] = unitController;
        }
        /// <summary>
        /// Counter cleared to 0 by Reset. Nothing in this class increments it.
        /// </summary>
        public int NewIDs = 0;
        public Dictionary<int, List<UnitController>> UnitsByPlayerID = new Dictionary<int, List<UnitController>>();

        /// <summary>
        /// Get unit id by [PlayerID, List'UnitID's] key value mapping on mutable Dictionary cache-structure.
        /// </summary>
        /// <param name="playerID"></param>
        /// <returns></returns>
        public List<UnitController> GetUnitsByPlayerID(int playerID)
        {
            return this.GetUnitsByPlayerID(playerID, false);
        }

        public List<UnitController> GetUnitsByPlayerID(int playerID, bool aliveOnly)
        {
            // A missing player gets an empty list, which is stored, so later calls return the same
            // list instance.
            List<UnitController> value;
            if (!UnitsByPlayerID.TryGetValue(playerID, out value))
            {
                value = new List<UnitController>();
                UnitsByPlayerID.Add(playerID, value);
            }
            // With aliveOnly, dead units are removed from the cached list itself, not from a copy.
            // After that call, lookups without aliveOnly no longer see them either.
            if (aliveOnly)
                for (int i = 0; i < value.Count; i++)
                    if (!value[i].Alive)
                    {
                        value.RemoveAt(i);
                        // Steps back after RemoveAt so the element that shifted into slot i is
                        // checked too.
                        i--;
                    }
            return value;
        }

        /// <summary>
        /// Get unit id by [PlayerID, List'UnitID's] key value mapping NOT on mutable Dictionary cache-structure.
        /// </summary>
        /// <param name="playerID"></param>
        /// <returns></returns>
        public List<UnitController> GetUnitIDsByPlayerIDNot(int playerID)
        {
            return this.GetUnitIDsByPlayerIDNot(playerID, false);
        }
        public List<UnitController> GetUnitIDsByPlayerIDNot(int playerID, bool aliveOnly)
        {
            // Builds a fresh list of every other player's units, so filtering below leaves the
            // cache untouched.
            List<UnitController> value = new List<UnitController>();
            foreach (var kvp in UnitsByPlayerID)
                if(kvp.Key!=playerID)
                    value.AddRange(kvp.Value);
            if (aliveOnly)
                for (int i = 0; i < value.Count; i++)
                    if (!value[i].Alive)
                    {
                        value.RemoveAt(i);
                        i--;
                    }
            return value;
        }

        /// <summary>
        /// Sets a List'UnitID' value for a [PlayerID, List'UnitID's] key mapping on mutable Dictionary cache-structure.
        /// </summary>
        /// <param name="playerID"></param>
        /// <param name="unitIDs"></param>
        public void SetUnitIDsByPlayerID(int playerID, List<UnitController> unitIDs)
        {
            // Stores the caller's list instance. Later changes to either side are seen by both.
            this.UnitsByPlayerID[playerID] = unitIDs;
        }
        /// <summary>
        /// Dictionary that maps [BlockID, UnitController] for occupied cells.
        /// </summary>
        Dictionary<int, UnitController> UnitIDsByLocationBlockID = new Dictionary<int,UnitController>();
        
        /// <summary>
        /// Get the unit on a location block
        /// </summary>
        /// <param name="block"></param>
        /// <returns></returns>
        public UnitController GetUnitByLocation(Block block)
        {
            // A null block yields null rather than throwing.
            if (block == null)
                return null;
            return this.GetUnitByLocation(block.BlockID);
        }
        /// <summary>
        /// Get the unit on a location block
        /// </summary>
        /// <param name="blockID"></param>
        /// <returns></returns>
        public UnitController GetUnitByLocation(int blockID)
        {
            UnitController t;
            if (!UnitIDsByLocationBlockID.TryGetValue(blockID, out t))
                return null;
            return t;
        }
        /// <summary>
        /// Puts a unit on a location block
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="block"></param>
        public void SetUnitByLocation(UnitController unit, Block block)
        {
            // Only adds or overwrites this block. Any entry for the unit's previous block stays
            // until it is overwritten.
            UnitIDsByLocationBlockID[block.BlockID] = unit;
        }
        /// <summary>
        /// Replaces every collection with a new empty one instead of clearing it, so lists handed
        /// out earlier keep their old contents.
        /// </summary>
        public void Reset()
        {
            Players = new Dictionary<int, Player>();

            UnitIDsByLocationBlockID = new Dictionary<int, UnitController>();

            UnitControllers = new Dictionary<int, UnitController>();
            UnitsByPlayerID = new Dictionary<int, List<UnitController>>();

            Map = null;
            NewIDs = 0;
        }
    }
}
