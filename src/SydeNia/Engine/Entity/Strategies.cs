/*
 * Declares the player strategies as shared static instances and builds an ID-keyed lookup of them
 * on first read; Players reads Human and Neutral while its own fields are being set up.
 */
using System;
using System.Collections.Generic;
using BriveVia.Engine.Entity;

namespace SydeNia.Engine.Entity
{
	public static class Strategies
	{
		private static object Lock = new Object();

		/// <summary>
		/// Both strategies have the same leans of 1f, so only their names and their IDs, 1 and 4,
		/// set them apart.
		/// </summary>
		public static Strategy Human = new Strategy() { Name = "Human", StratID = 1, OffensiveLean = 1f, DenfensiveLean = 1f};
		public static Strategy Neutral = new Strategy() { Name = "Neutral", StratID = 4, OffensiveLean = 1f, DenfensiveLean = 1f};

		private static Dictionary<int,Strategy> _StrategiesByID = null;
		public static Dictionary<int,Strategy> StrategiesByID
		{
			get
			{
				lock (Lock)
					if (_StrategiesByID != null)
						return _StrategiesByID;

				lock (Lock)
				{
					if (_StrategiesByID != null)
						return _StrategiesByID;

					_StrategiesByID = new Dictionary<int, Strategy>();
					_StrategiesByID.Add(Human.StratID, Human);
					_StrategiesByID.Add(Neutral.StratID, Neutral);
				}

				return _StrategiesByID;
			}
		}
	}
}
