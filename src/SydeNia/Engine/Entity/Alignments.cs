/*
 * Holds the fixed alignment types as shared static instances and builds an ID-keyed lookup of them
 * on first read; Good, with ID 1, is the only entry.
 */
using System;
using System.Collections.Generic;
using BriveVia.Engine.Entity;

namespace SydeNia.Engine.Entity
{
	public static class Alignments
	{
		private static object Lock = new Object();

		public static AlignmentType Good = new AlignmentType()
		{
			AlignmentTypeID = 1,
			Name = "Good",
		};

		private static Dictionary<int,AlignmentType> _AlignmentTypesByID = null;
		/// <summary>
		/// The dictionary is built once under Lock, and that same instance is returned to every
		/// caller, so a change one caller makes is seen by all.
		/// </summary>
		public static Dictionary<int,AlignmentType> AlignmentTypesByID
		{
			get
			{
				lock (Lock)
					if (_AlignmentTypesByID != null)
						return _AlignmentTypesByID;

				lock (Lock)
				{
					if (_AlignmentTypesByID != null)
						return _AlignmentTypesByID;

					_AlignmentTypesByID = new Dictionary<int, AlignmentType>();
					_AlignmentTypesByID.Add(Good.AlignmentTypeID, Good);
					return _AlignmentTypesByID;
				}
			}
		}
	}
}
