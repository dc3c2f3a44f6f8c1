/*
 * Defines each attack a unit can make as a shared static Attack, set up once by the class's static
 * initialisers and then read by reference, and gathers all eleven into an ID-keyed dictionary on
 * first read. Each attack points at its category in AttackTypes and its element in Elements, and
 * the shield bash also carries the Stun effect from Effects, so reading any field here first runs
 * those classes' initialisers. IDs run from 1 to 11 with no gaps and must stay unique, because the
 * lookup builder adds them with Dictionary.Add.
 */
using System;
using System.Collections.Generic;
using BriveVia.Engine.Entity;

namespace SydeNia.Engine.Entity
{
	public static class Attacks
	{
		private static object Lock = new Object ();

		/// <summary>
		/// A range 1 melee attack with no mana cost; UnitMovesIfKills is set here, as on every
		/// range 1 strike except the shield bash, while the range 2 attacks leave it false.
		/// </summary>
		public static Attack FootSword = new Attack ()
		{
			AttackID = 1, 
			AreaOfEffect = 0, 
			AttackType = SydeNia.Engine.Entity.AttackTypes.Physical,
			BasedOnElementID = SydeNia.Engine.Entity.Elements.Physical,
			ManaCost = 0,
			Name = "Sword",
			Range = 1,
			UnitMovesIfKills = true,
			DamageToTarget = 12,
			DamageToSelf = 0,
			AffectEnemies = true,
			AffectFriends = false,
			CanAvoidTanks = false,
			CountsAsTurn = true,
			CountTerrainMovePoints = false,
			Projectiles = null,
		};

		/// <summary>
		/// Deals the same 12 damage as FootSword but at Range 2, and the archer stays in place
		/// after a kill.
		/// </summary>
		public static Attack PawnArcherBowshot = new Attack ()
		{
			AttackID = 2, 
			AreaOfEffect = 0, 
			AttackType = SydeNia.Engine.Entity.AttackTypes.Physical,
			BasedOnElementID = SydeNia.Engine.Entity.Elements.Physical,
			ManaCost = 0,
			Name = "Bow",
			Range = 2,
			UnitMovesIfKills = false,
			DamageToTarget = 12,
			DamageToSelf = 0,
			AffectEnemies = true,
			AffectFriends = false,
			CanAvoidTanks = false,
			CountsAsTurn = true,
			CountTerrainMovePoints = false,
			Projectiles = null,
		};

		/// <summary>
		/// The only attack with CountTerrainMovePoints set, and one of two that cost 5 mana; its 11
		/// damage is below the knight's sword at 20.
		/// </summary>
		public static Attack KnightCharge = new Attack ()
		{
			AttackID = 3, 
			AreaOfEffect = 0, 
			AttackType = SydeNia.Engine.Entity.AttackTypes.Physical,
			BasedOnElementID = SydeNia.Engine.Entity.Elements.Physical,
			ManaCost = 5,
			Name = "Charge",
			UnitMovesIfKills = true,
			Range = 2,
			DamageToTarget = 11,
			DamageToSelf = 0,
			AffectEnemies = true,
			AffectFriends = false,
			CanAvoidTanks = false,
			CountsAsTurn = true,
			CountTerrainMovePoints = true,
			Projectiles = null,
		};

		public static Attack KnightSword = new Attack ()
		{
			AttackID = 4, 
			AreaOfEffect = 0, 
			AttackType = SydeNia.Engine.Entity.AttackTypes.Physical,
			BasedOnElementID = SydeNia.Engine.Entity.Elements.Physical,
			ManaCost = 0,
			Name = "Sword",
			Range = 1,
			UnitMovesIfKills = true,
			DamageToTarget = 20,
			DamageToSelf = 0,
			AffectEnemies = true,
			AffectFriends = false,
			CanAvoidTanks = false,
			CountsAsTurn = true,
			CountTerrainMovePoints = false,
			Projectiles = null,
		};

		/// <summary>
		/// Deals half the rook's sword damage (10 against 20) but gives its target the Stun effect,
		/// whose AttackID of 5 points back to this attack.
		/// </summary>
		public static Attack RookShieldBash = new Attack ()
		{
			AttackID = 5, 
			AreaOfEffect = 0, 
			AttackType = SydeNia.Engine.Entity.AttackTypes.Physical,
			BasedOnElementID = SydeNia.Engine.Entity.Elements.Physical,
			ManaCost = 5,
			Name = "Bash",
			UnitMovesIfKills = false,
			Range = 1,
			DamageToTarget = 10,
			DamageToSelf = 0,
			AffectEnemies = true,
			AffectFriends = false,
			CanAvoidTanks = false,
			CountsAsTurn = true,
			CountTerrainMovePoints = false,
			Projectiles = null,
			ApplyEffects = new List<Effect>() { Effects.Stun },
		};

		public static Attack RookSword = new Attack ()
		{
			AttackID = 6, 
			AreaOfEffect = 0, 
			AttackType = SydeNia.Engine.Entity.AttackTypes.Physical,
			BasedOnElementID = SydeNia.Engine.Entity.Elements.Physical,
			ManaCost = 0,
			Name = "Sword",
			Range = 1,
			UnitMovesIfKills = true,
			DamageToTarget = 20,
			DamageToSelf = 0,
			AffectEnemies = true,
			AffectFriends = false,
			CanAvoidTanks = false,
			CountsAsTurn = true,
			CountTerrainMovePoints = false,
			Projectiles = null,
		};

		public static Attack QueenBishopStaff = new Attack ()
		{
			AttackID = 7, 
			AreaOfEffect = 0, 
			AttackType = SydeNia.Engine.Entity.AttackTypes.Physical,
			BasedOnElementID = SydeNia.Engine.Entity.Elements.Physical,
			ManaCost = 0,
			Name = "Staff",
			Range = 1,
			UnitMovesIfKills = true,
			DamageToTarget = 6,
			DamageToSelf = 0,
			AffectEnemies = true,
			AffectFriends = false,
			CanAvoidTanks = false,
			CountsAsTurn = true,
			CountTerrainMovePoints = false,
			Projectiles = null,
		};

		/// <summary>
		/// A magic attack on the Frost element, whose Name is "Ice"; at 1 mana it hits harder than
		/// the dragon's 2-mana fireball (20 against 16).
		/// </summary>
		public static Attack BishopFrostball = new Attack ()
		{
			AttackID = 8, 
			AreaOfEffect = 0, 
			AttackType = SydeNia.Engine.Entity.AttackTypes.Magic,
			BasedOnElementID = SydeNia.Engine.Entity.Elements.Frost,
			ManaCost = 1,
			Name = "Frostball",
			UnitMovesIfKills = false,
			Range = 2,
			DamageToTarget = 20,
			DamageToSelf = 0,
			AffectEnemies = true,
			AffectFriends = false,
			CanAvoidTanks = false,
			CountsAsTurn = true,
			CountTerrainMovePoints = false,
			Projectiles = null,
		};

		/// <summary>
		/// The highest DamageToTarget in the set at 25, at range 1 and with no mana cost.
		/// </summary>
		public static Attack DragonBite = new Attack ()
		{
			AttackID = 9, 
			AreaOfEffect = 0, 
			AttackType = SydeNia.Engine.Entity.AttackTypes.Physical,
			BasedOnElementID = SydeNia.Engine.Entity.Elements.Physical,
			ManaCost = 0,
			Name = "Bite",
			Range = 1,
			UnitMovesIfKills = true,
			DamageToTarget = 25,
			DamageToSelf = 0,
			AffectEnemies = true,
			AffectFriends = false,
			CanAvoidTanks = false,
			CountsAsTurn = true,
			CountTerrainMovePoints = false,
			Projectiles = null,
		};

		public static Attack DragonFireball = new Attack ()
		{
			AttackID = 10, 
			AreaOfEffect = 0, 
			AttackType = SydeNia.Engine.Entity.AttackTypes.Magic,
			BasedOnElementID = SydeNia.Engine.Entity.Elements.Fire,
			ManaCost = 2,
			Name = "Fireball",
			UnitMovesIfKills = false,
			Range = 2,
			DamageToTarget = 16,
			DamageToSelf = 0,
			AffectEnemies = true,
			AffectFriends = false,
			CanAvoidTanks = false,
			CountsAsTurn = true,
			CountTerrainMovePoints = false,
			Projectiles = null,
		};

		/// <summary>
		/// The only entry that affects friends and not enemies, and the only one with CanAvoidTanks
		/// set; AttackTypes and Elements here resolve to this namespace's classes, the same ones
		/// spelled out in full above.
		/// </summary>
		public static Attack QueenHeal = new Attack ()
		{
			AttackID = 11, 
			AreaOfEffect = 0, 
			AttackType = AttackTypes.Magic,
			BasedOnElementID = Elements.Heal,
			ManaCost = 1,
			Name = "Miracle",
			UnitMovesIfKills = false,
			Range = 2,
			DamageToTarget = 9,
			DamageToSelf = 0,
			AffectEnemies = false,
			AffectFriends = true,
			CanAvoidTanks = true,
			CountsAsTurn = true,
			CountTerrainMovePoints = false,
			Projectiles = null,
		};

		private static Dictionary<int,Attack> _AttacksByID = null;
		public static Dictionary<int,Attack> AttacksByID
		{
			get
			{
				// Double-checked lazy build: the first check takes the lock too, so no reader gets
				// the table half filled, and the second stops two threads from both building it.
				lock (Lock)
					if (_AttacksByID != null)
						return _AttacksByID;

				lock (Lock)
				{
					if (_AttacksByID != null)
						return _AttacksByID;

					// Add throws if two attacks share an AttackID, so each new attack needs a
					// fresh ID and its own line here before it can be found by ID; the order of
					// the calls does not affect lookups.
					_AttacksByID = new Dictionary<int, Attack>();
					_AttacksByID.Add(FootSword.AttackID, FootSword);
					_AttacksByID.Add(KnightCharge.AttackID, KnightCharge);
					_AttacksByID.Add(DragonBite.AttackID, DragonBite);
					_AttacksByID.Add(DragonFireball.AttackID, DragonFireball);
					_AttacksByID.Add(RookShieldBash.AttackID, RookShieldBash);
					_AttacksByID.Add(QueenHeal.AttackID, QueenHeal);
					_AttacksByID.Add(RookSword.AttackID, RookSword);
					_AttacksByID.Add(QueenBishopStaff.AttackID, QueenBishopStaff);
					_AttacksByID.Add(KnightSword.AttackID, KnightSword);
					_AttacksByID.Add(PawnArcherBowshot.AttackID, PawnArcherBowshot);
					_AttacksByID.Add(BishopFrostball.AttackID, BishopFrostball);
				}

				return _AttacksByID;
			}
		}
	}
}
