/*
 * Declares every map terrain type as a shared static instance, each with a display name from
 * ConstantStrings and a Y level offset, and builds an ID-keyed lookup of all eleven on first read.
 * Victories uses the two castle IDs to pair each player with a castle.
 */
using System;
using System.Collections.Generic;
using BriveVia.Engine.Entity;
using static SydeNia.Engine.Constant.CKE;

namespace SydeNia.Engine.Entity
{
    public static class TerrainTypes
    {
		private static object Lock = new Object();
			
		/// <summary>
		/// Water is the only terrain with a negative offset (-1); all the others range from 2 to 4.
		/// </summary>
		public static TerrainType Water = new TerrainType()
		{
			TerrainTypeID = 1,
			Name = ConstantStrings.Water,
			YLevelAdjustment = -1,
		};

		/// <summary>
		/// ConstantStrings is written out in full here, but it names the same class that the static
		/// using brings in for the other entries.
		/// </summary>
		public static TerrainType Grass = new TerrainType()
		{
			TerrainTypeID = 2, 
			Name = SydeNia.Engine.Constant.CKE.ConstantStrings.Grass,
			YLevelAdjustment = 2,
		};

		public static TerrainType Hill = new TerrainType()
		{
			TerrainTypeID = 3, 
			Name = ConstantStrings.Hill,
			YLevelAdjustment = 4,
		};

		public static TerrainType Forest = new TerrainType()
		{
			TerrainTypeID = 4, 
			Name = ConstantStrings.Forest,
			YLevelAdjustment = 2,
		};

		public static TerrainType ForestHill = new TerrainType()
		{
			TerrainTypeID = 5, 
			Name = ConstantStrings.ForestHill,
			YLevelAdjustment = 4,
		};

		public static TerrainType Mountain = new TerrainType()
		{
			TerrainTypeID = 6, 
			Name = ConstantStrings.Mountain,
			YLevelAdjustment = 4,
		};

		public static TerrainType Volcano = new TerrainType()
		{
			TerrainTypeID = 7, 
			Name = ConstantStrings.Volcano,
			YLevelAdjustment = 4,
		};

		/// <summary>
		/// The only entry whose Name is null, so any code that reads terrain names gets null for
		/// it.
		/// </summary>
		public static TerrainType ReplaceWithRandom = new TerrainType()
		{
			TerrainTypeID = 8, 
			Name = null,
			YLevelAdjustment = 2,
		};

		public static TerrainType Bridge = new TerrainType()
		{
			TerrainTypeID = 9, 
			Name = ConstantStrings.Bridge,
			YLevelAdjustment = 3,
		};

		/// <summary>
		/// Both castles share the Castle name, so only their IDs, 10 and 11, tell them apart.
		/// </summary>
		public static TerrainType CastlePlayer1 = new TerrainType()
		{
			TerrainTypeID = 10,
			Name = ConstantStrings.Castle,
			YLevelAdjustment = 2,
		};

		public static TerrainType CastlePlayer2 = new TerrainType()
		{
			TerrainTypeID = 11,
			Name = ConstantStrings.Castle,
			YLevelAdjustment = 2,
		};

		private static Dictionary<int,TerrainType> _TerrainTypesByID = null;
		public static Dictionary<int,TerrainType> TerrainTypesByID
		{
			get
			{
				lock (Lock)
					if (_TerrainTypesByID != null)
						return _TerrainTypesByID;

				lock (Lock)
				{
					if (_TerrainTypesByID != null)
						return _TerrainTypesByID;

					// The entries are added in a different order from their IDs, which does not
					// matter for lookups; a repeated TerrainTypeID would make Add throw.
					_TerrainTypesByID = new Dictionary<int, TerrainType>();
					_TerrainTypesByID.Add(Grass.TerrainTypeID, Grass);
					_TerrainTypesByID.Add(Hill.TerrainTypeID, Hill);
					_TerrainTypesByID.Add(Volcano.TerrainTypeID, Volcano);
					_TerrainTypesByID.Add(Water.TerrainTypeID, Water);
					_TerrainTypesByID.Add(Forest.TerrainTypeID, Forest);
					_TerrainTypesByID.Add(ForestHill.TerrainTypeID, ForestHill);
					_TerrainTypesByID.Add(Mountain.TerrainTypeID, Mountain);
					_TerrainTypesByID.Add(ReplaceWithRandom.TerrainTypeID, ReplaceWithRandom);
					_TerrainTypesByID.Add(Bridge.TerrainTypeID, Bridge);
					_TerrainTypesByID.Add(CastlePlayer1.TerrainTypeID, CastlePlayer1);
					_TerrainTypesByID.Add(CastlePlayer2.TerrainTypeID, CastlePlayer2);
					return _TerrainTypesByID;
				}
			}
		}
      }
}
