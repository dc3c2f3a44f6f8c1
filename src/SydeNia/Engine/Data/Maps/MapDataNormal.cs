using System;
using System.Collections.Generic;
using UnityEngine;
using BriveVia.Engine.Business;
using BriveVia.Engine.Entity;
using TerrainTypes = SydeNia.Engine.Entity.TerrainTypes;

namespace SydeNia.Engine.Data.Maps
{
	/// <summary>
	/// The 8x8 board every map type is laid on: block ID = y * 8 + x, each square 10 world units
	/// wide. Player 1 starts on rows 0-1 and player 2 on rows 6-7; MapLoader sets the terrain.
	/// </summary>
	[Serializable]
	public class MapDataNormal : MapController
	{
		private const int Size = 8;

		/// <summary>
		/// Builds the 64 grass blocks, each connected to its up to eight surrounding squares, then
		/// the starting tables and death locations.
		/// </summary>
		public override void Load()
		{
			Lo.g("MapDataNormal.Load");
			// With diagonal steps opposite corners are 7 steps apart, the longest distance on the
			// board; Pathfinder cuts off any branch dearer than 1.1 times this.
			MaxDistance = Size - 1;
			Blocks = new List<Block>();
			BlocksByBlockID = new Dictionary<int, Block>();
			for (int y = 0; y < Size; y++)
			{
				for (int x = 0; x < Size; x++)
				{
					Block b = new Block()
					{
						BlockID = y * Size + x,
						Terrain = TerrainTypes.Grass,
						TerrainTypeID = TerrainTypes.Grass.TerrainTypeID,
						StartingPoint = y < 2 || y >= Size - 2,
						ToVector3 = ToVector3(x, y),
						ConnectedToBlockIDs = new List<int>(),
					};
					for (int ny = y - 1; ny <= y + 1; ny++)
					{
						for (int nx = x - 1; nx <= x + 1; nx++)
						{
							if ((nx != x || ny != y) && nx >= 0 && nx < Size && ny >= 0 && ny < Size)
							{
								b.ConnectedToBlockIDs.Add(ny * Size + nx);
							}
						}
					}
					Blocks.Add(b);
					BlocksByBlockID.Add(b.BlockID, b);
				}
			}

			// Keyed by PlayerID. Back is the back row, castle squares first; middle and front split
			// the pawn row where DefinedForms puts archers (odd IDs) and foot soldiers (even IDs).
			StartingBlockIDsAll = new Dictionary<int, int[]>()
			{
				{ 1, new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 } },
				{ 2, new int[] { 48, 49, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63 } },
			};
			StartingBlockIDs_InOrderOfUse_Back = new Dictionary<int, int[]>()
			{
				{ 1, new int[] { 4, 3, 5, 2, 6, 1, 7, 0 } },
				{ 2, new int[] { 59, 60, 58, 61, 57, 62, 56, 63 } },
			};
			StartingBlockIDs_InOrderOfUse_Middle = new Dictionary<int, int[]>()
			{
				{ 1, new int[] { 11, 13, 9, 15 } },
				{ 2, new int[] { 51, 53, 49, 55 } },
			};
			StartingBlockIDs_InOrderOfUse_Front = new Dictionary<int, int[]>()
			{
				{ 1, new int[] { 10, 12, 8, 14 } },
				{ 2, new int[] { 52, 50, 54, 48 } },
			};

			// One slot for each of a side's 16 units, in two columns off the board: player 1's
			// (the human's side in Animation) left of column 0, player 2's turned 180 degrees.
			DeathLocationsPlayer1 = new Dictionary<int, Vector3>();
			DeathLocationsPlayer2 = new Dictionary<int, Vector3>();
			for (int i = 0; i < Size * 2; i++)
			{
				DeathLocationsPlayer1.Add(i, ToVector3(-1 - i / Size, i % Size));
				DeathLocationsPlayer2.Add(i, ToVector3(Size + i / Size, Size - 1 - i % Size));
			}
		}

		/// <summary>
		/// A deep copy: new blocks, lists, arrays and dictionaries. Terrain types are shared, as
		/// they are fixed definitions.
		/// </summary>
		public override MapController Copy()
		{
			MapDataNormal m = new MapDataNormal()
			{
				MapID = MapID,
				MapName = MapName,
				MaxDistance = MaxDistance,
				StartingBlockIDsAll = CopyIDs(StartingBlockIDsAll),
				StartingBlockIDs_InOrderOfUse_Back = CopyIDs(StartingBlockIDs_InOrderOfUse_Back),
				StartingBlockIDs_InOrderOfUse_Middle = CopyIDs(StartingBlockIDs_InOrderOfUse_Middle),
				StartingBlockIDs_InOrderOfUse_Front = CopyIDs(StartingBlockIDs_InOrderOfUse_Front),
				DeathLocationsPlayer1 = DeathLocationsPlayer1 == null ? null : new Dictionary<int, Vector3>(DeathLocationsPlayer1),
				DeathLocationsPlayer2 = DeathLocationsPlayer2 == null ? null : new Dictionary<int, Vector3>(DeathLocationsPlayer2),
			};
			foreach (Block b in Blocks)
			{
				Block c = new Block()
				{
					BlockID = b.BlockID,
					Terrain = b.Terrain,
					TerrainTypeID = b.TerrainTypeID,
					HasTerrain = b.HasTerrain,
					UnderEffectID = b.UnderEffectID,
					HasUnderEffectID = b.HasUnderEffectID,
					StartingPoint = b.StartingPoint,
					ToVector3 = b.ToVector3,
					ConnectedToBlockIDs = b.ConnectedToBlockIDs == null ? null : new List<int>(b.ConnectedToBlockIDs),
				};
				m.Blocks.Add(c);
				m.BlocksByBlockID[c.BlockID] = c;
			}
			return m;
		}

		/// <summary>
		/// The world position of square (x, y), as UH.TranslateXYToVector3 gives it at height 0.
		/// </summary>
		private static Vector3 ToVector3(int x, int y)
		{
			return new Vector3(x * 10 + 5, 0, y * 10 + 5);
		}

		private static Dictionary<int, int[]> CopyIDs(Dictionary<int, int[]> ids)
		{
			if (ids == null)
			{
				return null;
			}
			Dictionary<int, int[]> copy = new Dictionary<int, int[]>();
			foreach (KeyValuePair<int, int[]> kvp in ids)
			{
				copy.Add(kvp.Key, (int[])kvp.Value.Clone());
			}
			return copy;
		}
	}
}
