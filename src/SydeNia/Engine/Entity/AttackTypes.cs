/*
 * Declares the attack categories as shared static instances with IDs 1, 3 and 5; unlike its
 * sibling classes, it builds no ID lookup table.
 */
using System;
using BriveVia.Engine.Entity;

namespace SydeNia.Engine.Entity
{
	public static class AttackTypes
	{
		private static object Lock = new Object();

		public static AttackType Physical = new AttackType()
		{
			AttackTypeID = 1,
			Name = "Melee",
		};

		public static AttackType Magic = new AttackType()
		{
			AttackTypeID = 3,
			Name = "Magic",
		};

		public static AttackType Buff = new AttackType()
		{
			AttackTypeID = 5,
			Name = "Buff",
		};
	}
}
