/*
 * Builds and restores map controllers. The LoadMap overloads pass an XML string through
 * LoadGameData to a MapSerializable, which is applied onto a freshly loaded MapDataNormal.
 * CreateNewMap loads a blank MapDataNormal, sets the static TotalAllowed* budgets and a 64-entry
 * preset terrain table from MapSettings for the requested map type, and assigns terrain to blocks
 * in shuffled order, drawing from RandomTerrain wherever a preset says to. It then removes the
 * configured block IDs from the four starting-block dictionaries. The budgets are static, so every
 * MapLoader shares them, and they must be set before RandomTerrain draws.
 */
using System.Collections.Generic;
using UnityEngine;
using BriveVia.Engine.Business;
using BriveVia.Engine.Constant;
using BriveVia.Engine.Data;
using BriveVia.Engine.Entity;

using SydeNia.Engine.Constant;
using SydeNia.Engine.Data.Maps;
using SydeNia.Engine.Entity;

namespace SydeNia.Engine.Business
   
{
    public class MapLoader : MonoBehaviour
    {
        private Randomizer Ranz;
        public MapLoader()
        {
            // The seed is Millisecond × Second − Hour − Minute. At 10:20:05.300, that is 300 × 5 −
            // 10 − 20 = 1470. When the millisecond or second is 0, the seed is −(Hour + Minute).
            this.Ranz = new BriveVia.Engine.Constant.Randomizer(System.DateTime.Now.Millisecond * System.DateTime.Now.Second - System.DateTime.Now.Hour - System.DateTime.Now.Minute);
        }
        /// <summary>
        /// The TotalAllowed* counters are remaining budgets. CreateNewMap overwrites them, and
        /// RandomTerrain counts them down as it hands out terrain.
        /// </summary>
        public static int TotalAllowedForests = 0;
        public static int TotalAllowedHills = 0;
        public static int TotalAllowedGrass = 0;
        public static int TotalAllowedForestHills = 0;
        public static int TotalAllowedWater = 0;
        public static int TotalAllowedCastles = 0;
        public MapController LoadMap(string xml)
        {
            Lo.g("SyncMap");
            // The XML is deserialized into a LoadGameData, and the overload below takes only its
            // Map part.
            var ldg = BriveVia.Engine.Data.Serializer.DeserializeMap(xml);
            return this.LoadMap(ldg);
        }
        public MapController LoadMap(LoadGameData ldg)
        {
            return this.LoadMap(ldg.Map);
        }
        public MapController LoadMap(MapSerializable mapS)
        {
            MapController map = null;
            // Every MapID falls to the default branch, so each loaded map starts as a
            // MapDataNormal.
            switch (mapS.MapID)
            {
                default:
                    map = new MapDataNormal();
                    break;
            }
            // Load runs before ApplyToMap so that the blocks exist when the saved data is applied
            // onto them.
            map.Load();

            Lo.g("LoadMap", "MapID=", mapS.MapID, map.Blocks.Count);
            // Saved terrain is resolved through TerrainTypesByID, so each saved ID must exist in
            // that table.
            mapS.ApplyToMap(map, TerrainTypes.TerrainTypesByID);
            return map;
        }
        public void Reset()
        {
            // Recomputes the grass budget as whatever is left after the other remaining budgets,
            // with castles left out. For example, with 10 forests, 8 hills, 4 forest hills and 6
            // water remaining, grass becomes 64 − 28 = 36.
            TotalAllowedGrass = 64 - TotalAllowedForestHills - TotalAllowedForests - TotalAllowedHills - TotalAllowedWater;
        }
        private TerrainType RandomTerrain()
        {
            // Rolls a terrain ID from 1 to 5 inclusive and looks it up. A rolled type that matches
            // none of the five checks below is returned unchanged and spends no budget.
            int rand = this.Ranz.RandBetweenInclusive(1, 5);
            TerrainType ret = TerrainTypes.TerrainTypesByID[rand];
            // The checks run in sequence rather than as else-ifs, so a type that runs out of
            // budget and falls back to Grass is then checked again under the grass budget below.
            if (ret == TerrainTypes.Forest)
            {
                if (TotalAllowedForests != 0)
                {
                    TotalAllowedForests--;
                }
                else
                {
                    ret = TerrainTypes.Grass;
                }
            }
            if (ret == TerrainTypes.ForestHill)
            {
                if (TotalAllowedForestHills != 0)
                {
                    TotalAllowedForestHills--;
                }
                else
                {
                    ret = TerrainTypes.Grass;
                }
            }
            if (ret == TerrainTypes.Hill)
            {
                if (TotalAllowedHills != 0)
                {
                    TotalAllowedHills--;
                }
                else
                {
                    ret = TerrainTypes.Grass;
                }
            }
            if (ret == TerrainTypes.Water)
            {
                if (TotalAllowedWater != 0)
                {
                    TotalAllowedWater--;
                }
                else
                {
                    ret = TerrainTypes.Grass;
                }
            }
            // When grass is also used up, this picks the first of Forest, Hill and Water that has
            // budget left, in that order. Forest hills are never a fallback. If every budget is
            // zero, Grass is returned anyway. Example: with forests 0, grass 0 and hills 2, a
            // rolled Forest becomes Grass and then Hill, leaving hills at 1.
            if (ret == TerrainTypes.Grass)
            {
                if (TotalAllowedGrass != 0)
                {
                    TotalAllowedGrass--;
                }
                else if (TotalAllowedForests != 0)
                {
                    ret = TerrainTypes.Forest;
                    TotalAllowedForests--;
                }
                else if (TotalAllowedHills != 0)
                {
                    ret = TerrainTypes.Hill;
                    TotalAllowedHills--;
                }
                else if (TotalAllowedWater != 0)
                {
                    ret = TerrainTypes.Water;
                    TotalAllowedWater--;
                }
            }
            return ret;
        }
        public MapController CreateNewMap(DWESS.MapType mt)
        {
            Lo.g("CreateNewMap", mt);
            MapDataNormal m = new MapDataNormal();
            m.Load();

            // This 64-entry array is replaced by the settings' table in every branch, so that
            // table must have an entry for each of the 64 block IDs.
            TerrainType[] presetTerrains = new TerrainType[64];
            int[] removeFromStartPoints = null;
            switch (mt)
            {
                // Normal and any unlisted map type share this branch.
                case DWESS.MapType.Normal:
                default:
                    TotalAllowedForests = MapSettings.Normal.MaxForests;
                    TotalAllowedHills = MapSettings.Normal.MaxHills;
                    TotalAllowedGrass = MapSettings.Normal.MaxGrass;
                    TotalAllowedForestHills = MapSettings.Normal.MaxForestHills;
                    TotalAllowedWater = MapSettings.Normal.MaxWaters;
                    TotalAllowedCastles = MapSettings.Normal.MaxCastleAuto;
                    presetTerrains = MapSettings.Normal.PresetTerrains;
                    removeFromStartPoints = MapSettings.Normal.RemoveFromStartingPoints;
                    break;
                case DWESS.MapType.Plains:
                    TotalAllowedForests = MapSettings.Plains.MaxForests;
                    TotalAllowedHills = MapSettings.Plains.MaxHills;
                    TotalAllowedGrass = MapSettings.Plains.MaxGrass;
                    TotalAllowedForestHills = MapSettings.Plains.MaxForestHills;
                    TotalAllowedWater = MapSettings.Plains.MaxWaters;
                    TotalAllowedCastles = MapSettings.Plains.MaxCastleAuto;
                    presetTerrains= MapSettings.Plains.PresetTerrains;
                    removeFromStartPoints = MapSettings.Plains.RemoveFromStartingPoints;
                    break;
                case DWESS.MapType.Forest:
                    TotalAllowedForests = MapSettings.Forest.MaxForests;
                    TotalAllowedHills = MapSettings.Forest.MaxHills;
                    TotalAllowedGrass = MapSettings.Forest.MaxGrass;
                    TotalAllowedForestHills = MapSettings.Forest.MaxForestHills;
                    TotalAllowedWater = MapSettings.Forest.MaxWaters;
                    TotalAllowedCastles = MapSettings.Forest.MaxCastleAuto;
                    presetTerrains = MapSettings.Forest.PresetTerrains;
                    removeFromStartPoints = MapSettings.Forest.RemoveFromStartingPoints;
                    break;
                case DWESS.MapType.Lake:
                    TotalAllowedForests = MapSettings.Lake.MaxForests;
                    TotalAllowedHills = MapSettings.Lake.MaxHills;
                    TotalAllowedGrass = MapSettings.Lake.MaxGrass;
                    TotalAllowedForestHills = MapSettings.Lake.MaxForestHills;
                    TotalAllowedWater = MapSettings.Lake.MaxWaters;
                    TotalAllowedCastles = MapSettings.Lake.MaxCastleAuto;
                    presetTerrains = MapSettings.Lake.PresetTerrains;
                    removeFromStartPoints = MapSettings.Lake.RemoveFromStartingPoints;
                    break;
                case DWESS.MapType.Stream:
                    TotalAllowedForests = MapSettings.Stream.MaxForests;
                    TotalAllowedHills = MapSettings.Stream.MaxHills;
                    TotalAllowedGrass = MapSettings.Stream.MaxGrass;
                    TotalAllowedForestHills = MapSettings.Stream.MaxForestHills;
                    TotalAllowedWater = MapSettings.Stream.MaxWaters;
                    TotalAllowedCastles = MapSettings.Stream.MaxCastleAuto;
                    presetTerrains = MapSettings.Stream.PresetTerrains;
                    removeFromStartPoints = MapSettings.Stream.RemoveFromStartingPoints;
                    break;
                case DWESS.MapType.Bridge:
                    TotalAllowedForests = MapSettings.Bridge.MaxForests;
                    TotalAllowedHills = MapSettings.Bridge.MaxHills;
                    TotalAllowedGrass = MapSettings.Bridge.MaxGrass;
                    TotalAllowedForestHills = MapSettings.Bridge.MaxForestHills;
                    TotalAllowedWater = MapSettings.Bridge.MaxWaters;
                    TotalAllowedCastles = MapSettings.Bridge.MaxCastleAuto;
                    presetTerrains = MapSettings.Bridge.PresetTerrains;
                    removeFromStartPoints = MapSettings.Bridge.RemoveFromStartingPoints;
                    break;
                case DWESS.MapType.MountainPass:
                    TotalAllowedForests = MapSettings.MountainPass.MaxForests;
                    TotalAllowedHills = MapSettings.MountainPass.MaxHills;
                    TotalAllowedGrass = MapSettings.MountainPass.MaxGrass;
                    TotalAllowedForestHills = MapSettings.MountainPass.MaxForestHills;
                    TotalAllowedWater = MapSettings.MountainPass.MaxWaters;
                    TotalAllowedCastles = MapSettings.MountainPass.MaxCastleAuto;
                    presetTerrains = MapSettings.MountainPass.PresetTerrains;
                    removeFromStartPoints = MapSettings.MountainPass.RemoveFromStartingPoints;
                    break;
            }

            Lo.g("CreateNewMap", "MapType=", mt, "TotalAllowedForests=", TotalAllowedForests, "TotalAllowedHills=", TotalAllowedHills, "TotalAllowedGrass=", TotalAllowedGrass, "TotalAllowedForestHills=", TotalAllowedForestHills, "TotalAllowedOceans=", TotalAllowedWater, "TotalAllowedCastles=", TotalAllowedCastles, "removeFromStartPoints=", removeFromStartPoints == null ? "null" : removeFromStartPoints.Length.ToString());
            // Visiting blocks in shuffled order spreads out where budgets run dry. Blocks visited
            // late get fallback terrain, and with a shuffle those blocks are scattered rather than
            // always being the highest IDs.
            int[] randomOrder = Ranz.Shuffle(64);
            for (int i = 0; i < randomOrder.Length; ++i)
            {
                Block block = m.BlocksByBlockID[randomOrder[i]];
                // The same shuffled value serves as both the block ID and the preset index.
                // RandomTerrain runs before the null check, so budget is spent even when no block
                // exists for that ID.
                TerrainType terrain = (presetTerrains[randomOrder[i]] == TerrainTypes.ReplaceWithRandom) ? this.RandomTerrain() : presetTerrains[randomOrder[i]];

                if (block != null)
                {
                    // Terrain and TerrainTypeID are set together so the object and its ID stay
                    // consistent.
                    block.Terrain = terrain;
                    block.TerrainTypeID = terrain.TerrainTypeID;
                }
            }

            // Settings without a removal list leave all four starting-point dictionaries
            // untouched.
            if (removeFromStartPoints != null)
            {
                RemoveFromStartPoints(removeFromStartPoints, m.StartingBlockIDsAll);
                RemoveFromStartPoints(removeFromStartPoints, m.StartingBlockIDs_InOrderOfUse_Back);
                RemoveFromStartPoints(removeFromStartPoints, m.StartingBlockIDs_InOrderOfUse_Middle);
                RemoveFromStartPoints(removeFromStartPoints, m.StartingBlockIDs_InOrderOfUse_Front);
            }

            return m;
        }
        /// <summary>
        /// Filters each entry's block IDs against the removal list and keeps the rest in their
        /// original order. For example, [5, 12, 20] with [12] removed becomes [5, 20]. Keys whose
        /// lists end up empty stay in the dictionary with empty arrays.
        /// </summary>
        private void RemoveFromStartPoints(int[] removeFromStartPoints, Dictionary<int, int[]> dictionary)
        {
            // The filtered lists are collected here and written back only after the enumeration
            // ends, because changing the dictionary during its foreach would make the enumerator
            // throw.
            Dictionary<int, List<int>> modified = new Dictionary<int, List<int>>();
            foreach (KeyValuePair<int, int[]> kvp in dictionary)
            {
                modified[kvp.Key] = new List<int>();
                for (int j = 0; j < kvp.Value.Length; ++j)
                {
                    bool willAdd = true;
                    // Each ID is matched against the removal list with a linear scan, stopping at
                    // the first match.
                    for (int k = 0; k < removeFromStartPoints.Length; ++k)
                    {
                        if (kvp.Value[j] == removeFromStartPoints[k])
                        {
                            willAdd = false;
                            break;
                        }
                    }
                    if (willAdd)
                    {
                        modified[kvp.Key].Add(kvp.Value[j]);
                    }
                }
            }
            foreach (KeyValuePair<int, List<int>> kvp2 in modified)
            {
                // Overwrites only keys that already exist, so the dictionary's set of keys stays
                // the same.
                dictionary[kvp2.Key] = kvp2.Value.ToArray();
            }
        }
    }
}
