/*
 * Extends Archetype with two fields marked NonSerialized, so serialization of an instance leaves
 * out their values.
 */
using System;
using System.Collections.Generic;
using static SydeNia.Engine.Constant.DWESS;
using BriveVia.Engine.Entity;
using static BriveVia.Engine.Entity.Anime;

namespace SydeNia.Engine.Entity
{
	[Serializable]
	public class ArchetypeExt : Archetype
	{
		[NonSerialized]
		public TravelTypes TravelType;

		/// <summary>
		/// Starts as an empty dictionary; being keyed by ThumbnailType, it holds at most one int
		/// per type.
		/// </summary>
		[NonSerialized]
		public Dictionary<ThumbnailType, int> AttackThumbnailTypeByThumbnailType = new Dictionary<ThumbnailType, int>();
	}
}
