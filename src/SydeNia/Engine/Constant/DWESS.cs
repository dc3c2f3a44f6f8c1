using System;

namespace SydeNia.Engine.Constant
{
	/// <summary>
	/// Game-wide shortcuts for SydeNia: map, strategy, thumbnail and cast enums.
	/// </summary>
	public static class DWESS
	{
		/// <summary>
		/// The largest move points of any archetype (Dragonknight and Knight move 3).
		/// </summary>
		public const int MaxMovementAnArchetypeCanTake = 3;

		private static Random Rand = new Random();

		/// <summary>
		/// Both bounds are inclusive, so (1, 3) returns 1 to 3.
		/// </summary>
		public static int RandBetweenInclusive(int min, int max)
		{
			return Rand.Next(min, max + 1);
		}

		/// <summary>
		/// The seven maps take the values 1 to 7.
		/// </summary>
		public enum MapType
		{
			Normal = 1,
			Plains,
			Forest,
			Lake,
			Stream,
			Bridge,
			MountainPass
		}

		/// <summary>
		/// Computer strategy; Random resolves to one of the other three.
		/// </summary>
		public enum Strat
		{
			Aggressive,
			Defensive,
			Neutral,
			Random
		}

		/// <summary>
		/// The ability thumbnail an attack shows on the HUD.
		/// </summary>
		public enum ThumbnailType
		{
			Sword,
			Bowshot,
			Charge,
			Shield,
			Staff,
			Heal,
			Frostball,
			Fireball,
			Dragonbite,
			Move
		}

		/// <summary>
		/// Whether an ability button can be cast.
		/// </summary>
		public enum CanCast
		{
			Yes,
			No,
			AuraOn
		}
	}
}
