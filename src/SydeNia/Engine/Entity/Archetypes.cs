/*
 * Builds a fixed roster of seven unit archetypes and three lookup tables over them, each created
 * lazily on first read and cached in a static field. Every public property uses the same pattern:
 * it checks its backing field under the shared Lock, then checks again and builds inside a second
 * lock, and on every later read returns the cached object. Each archetype getter creates an
 * ArchetypeExt with fixed stats, then fills its allowed-terrain, defence-by-attack-type, attack
 * and thumbnail tables. The three table getters read ArchetypeID from all seven archetype getters,
 * so the first read of any table also builds every archetype. One lock object guards all of this,
 * and C# lock (Monitor) is reentrant, so these nested getter calls on the same thread do not
 * block.
 */
using System;
using System.Collections.Generic;
using BriveVia.Engine.Constant;
using BriveVia.Engine.Entity;
using static BriveVia.Engine.Entity.Anime;
namespace SydeNia.Engine.Entity {
	/// <summary>
	/// Static, so the roster exists once and every caller shares it. Each getter returns the cached
	/// instance itself, and dictionaries and ArchetypeExt are reference types, so a change a caller
	/// makes to a returned table or archetype is seen by every later reader.
	/// </summary>
	public static class Archetypes {
		/// <summary>
		/// The one monitor object used by every lazy getter in this class, so no two builds run at
		/// the same time. A getter that reads another getter while building takes this same lock
		/// again on its own thread instead of deadlocking.
		/// </summary>
		private static object Lock = new object();
		/// <summary>
		/// Backing field for ArchetypesMaxCountAllowed. It stays null until that property is first
		/// read and is not reassigned afterwards in this class.
		/// </summary>
		private static Dictionary<int,Dictionary<int,int>> _ArchetypesMaxCountAllowed = null;
		/// <summary>
		/// For each of the outer keys 1 and 2, maps an ArchetypeID to the most units of that
		/// archetype the table allows. Both inner tables hold the same seven limits, which add up
		/// to 4 + 4 + 2 + 2 + 2 + 1 + 1 = 16 units per outer key.
		/// </summary>
		public static Dictionary<int,Dictionary<int,int>> ArchetypesMaxCountAllowed
		{
			// The first check takes the lock too. A non-null field means a thread already
			// assigned and filled the table, and the cached instance is returned.
			get {
				//	If static initializer
				lock (Archetypes.Lock)
					if (Archetypes._ArchetypesMaxCountAllowed != null)
					{
						return Archetypes._ArchetypesMaxCountAllowed;
					}
				//	Otherwise
				lock (Archetypes.Lock)
				{
					//	If already attempted initialization
					if (Archetypes._ArchetypesMaxCountAllowed != null)
					{
						//	Return
						return Archetypes._ArchetypesMaxCountAllowed;
					}
					//	Otherwise, initialize
					Archetypes._ArchetypesMaxCountAllowed = new Dictionary<int,Dictionary<int,int>>();
					// Runs only for i = 1 and i = 2, so the table has exactly two outer entries.
					// Any other outer key is absent: an indexer lookup for it throws
					// KeyNotFoundException, and TryGetValue returns false.
					for (int i = 1; i <= 2; ++i)
					{
						// Each outer key gets its own new inner dictionary, so editing the limits
						// under one key leaves the other key's limits unchanged.
						Archetypes._ArchetypesMaxCountAllowed.Add(i,new Dictionary<int, int>());
						// Reading PawnFootSoldier.ArchetypeID runs that archetype's getter, which
						// builds it on the first pass while this thread already holds the lock.
						// Dictionary.Add throws on a duplicate key, so the seven archetypes must
						// keep distinct IDs; here they are 7, 8, 5, 4, 3, 2 and 1.
						Archetypes._ArchetypesMaxCountAllowed[i].Add(Archetypes.PawnFootSoldier.ArchetypeID, 4);
						Archetypes._ArchetypesMaxCountAllowed[i].Add(Archetypes.PawnArcher.ArchetypeID, 4);
						Archetypes._ArchetypesMaxCountAllowed[i].Add(Archetypes.Rook.ArchetypeID, 2);
						Archetypes._ArchetypesMaxCountAllowed[i].Add(Archetypes.Knight.ArchetypeID, 2);
						Archetypes._ArchetypesMaxCountAllowed[i].Add(Archetypes.Bishop.ArchetypeID, 2);
						Archetypes._ArchetypesMaxCountAllowed[i].Add(Archetypes.Queen.ArchetypeID, 1);
						// Queen and Dragonknight get the lowest limit, one unit each per outer
						// key.
						Archetypes._ArchetypesMaxCountAllowed[i].Add(Archetypes.Dragonknight.ArchetypeID, 1);
					}
					// The field is assigned before the loop fills it, so a reader in another
					// thread waits on the lock of the first check until it is filled.
					return Archetypes._ArchetypesMaxCountAllowed;
				}
			}
		}
		/// <summary>
		/// Backing field for ArchetypesByID, which is a shorter name than this field's. It is null
		/// until the first read.
		/// </summary>
		private static Dictionary<int,BriveVia.Engine.Entity.Archetype> _ArchetypesByArchetypeID = null;
		/// <summary>
		/// Maps each ArchetypeID to its archetype, typed as the base Archetype. The values come
		/// from the same cached archetype getters that the other two tables read.
		/// </summary>
		public static Dictionary<int,BriveVia.Engine.Entity.Archetype> ArchetypesByID
		{
			// Same double-checked pattern as the limits table: a read under the lock first, then
			// a second check under the lock before the build.
			get {
				//	If static initializer
				lock (Archetypes.Lock)
					if (Archetypes._ArchetypesByArchetypeID != null)
					{
						return Archetypes._ArchetypesByArchetypeID;
					}
				//	Otherwise
				lock (Archetypes.Lock)
				{
					//	If already attempted initialization
					if (Archetypes._ArchetypesByArchetypeID != null)
					{
						//	Return
						return Archetypes._ArchetypesByArchetypeID;
					}
					//	Otherwise, initialize
					Archetypes._ArchetypesByArchetypeID = new Dictionary<int, BriveVia.Engine.Entity.Archetype>();
					// These entries are added in a different order from the limits table. Lookups
					// go by key, so only the set of seven distinct IDs matters.
					Archetypes._ArchetypesByArchetypeID.Add(Archetypes.Dragonknight.ArchetypeID, Archetypes.Dragonknight);
					Archetypes._ArchetypesByArchetypeID.Add(Archetypes.PawnFootSoldier.ArchetypeID, Archetypes.PawnFootSoldier);
					Archetypes._ArchetypesByArchetypeID.Add(Archetypes.Rook.ArchetypeID, Archetypes.Rook);
					Archetypes._ArchetypesByArchetypeID.Add(Archetypes.PawnArcher.ArchetypeID, Archetypes.PawnArcher);
					Archetypes._ArchetypesByArchetypeID.Add(Archetypes.Queen.ArchetypeID, Archetypes.Queen);
					Archetypes._ArchetypesByArchetypeID.Add(Archetypes.Bishop.ArchetypeID, Archetypes.Bishop);
					Archetypes._ArchetypesByArchetypeID.Add(Archetypes.Knight.ArchetypeID, Archetypes.Knight);
					return Archetypes._ArchetypesByArchetypeID;
				}
			}
		}
		/// <summary>
		/// Backing field for ArchetypeExtsByArchetypeID. It is null until the first read.
		/// </summary>
		private static Dictionary<int,ArchetypeExt> _ArchetypeExtsByArchetypeID = null;
		/// <summary>
		/// Holds the same seven archetypes as ArchetypesByID, but typed as ArchetypeExt. Callers
		/// can therefore reach the terrain, defence, attack and thumbnail tables without a cast.
		/// </summary>
		public static Dictionary<int,ArchetypeExt> ArchetypeExtsByArchetypeID
		{
			// Both checks take the lock; the value is set only once, under the lock.
			get {
				//	If static initializer
				lock (Archetypes.Lock)
					if (Archetypes._ArchetypeExtsByArchetypeID != null)
					{
						return Archetypes._ArchetypeExtsByArchetypeID;
					}
				//	Otherwise
				lock (Archetypes.Lock)
				{
					//	If already attempted initialization
					if (Archetypes._ArchetypeExtsByArchetypeID != null)
					{
						//	Return
						return Archetypes._ArchetypeExtsByArchetypeID;
					}
					//	Otherwise, initialize
					Archetypes._ArchetypeExtsByArchetypeID = new Dictionary<int, ArchetypeExt>();
					// Each Add reads the archetype getter twice, once for the key and once for the
					// value. After the first build, both reads return the same cached object.
					Archetypes._ArchetypeExtsByArchetypeID.Add(Archetypes.Dragonknight.ArchetypeID, Archetypes.Dragonknight);
					Archetypes._ArchetypeExtsByArchetypeID.Add(Archetypes.PawnFootSoldier.ArchetypeID, Archetypes.PawnFootSoldier);
					Archetypes._ArchetypeExtsByArchetypeID.Add(Archetypes.Rook.ArchetypeID, Archetypes.Rook);
					Archetypes._ArchetypeExtsByArchetypeID.Add(Archetypes.PawnArcher.ArchetypeID, Archetypes.PawnArcher);
					Archetypes._ArchetypeExtsByArchetypeID.Add(Archetypes.Queen.ArchetypeID, Archetypes.Queen);
					Archetypes._ArchetypeExtsByArchetypeID.Add(Archetypes.Bishop.ArchetypeID, Archetypes.Bishop);
					Archetypes._ArchetypeExtsByArchetypeID.Add(Archetypes.Knight.ArchetypeID, Archetypes.Knight);
					// The field was assigned before it was filled; as in the other tables, the
					// locked first check keeps other threads from reading it partly filled.
					return Archetypes._ArchetypeExtsByArchetypeID;
				}
			}
		}
		/// <summary>
		/// Backing field for Dragonknight, ArchetypeID 1. In this file it is the only archetype
		/// with Hero set to true and the only one allowed on Mountain and Volcano, each of which
		/// costs 2 to enter. Every other terrain costs it 1, Water included.
		/// </summary>
		private static ArchetypeExt _Dragonknight = null;
		/// <summary>
		/// Dragonknight
		/// </summary>
		public static ArchetypeExt Dragonknight
		{
			// Builds the Dragonknight on first read. The object is published to the field before
			// its terrain, defence and attack tables are filled, so both checks take the lock and
			// another thread sees it only complete.
			get {
				//	If static initializer
				lock (Archetypes.Lock)
					if (Archetypes._Dragonknight != null)
					{
						return Archetypes._Dragonknight;
					}
				//	Otherwise
				lock (Archetypes.Lock)
				{
					//	If already attempted initialization
					if (Archetypes._Dragonknight != null)
					{
						//	Return
						return Archetypes._Dragonknight;
					}
					//	Otherwise, initialize
					Archetypes._Dragonknight = new ArchetypeExt{
						ArchetypeID = 1,
						Alignment = Alignments.Good,
						HealthPoints = 10,
						ManaPoints = 10,
						BaseDefence = 5,
						ScoringValue = 500,
						MovePoints = 3,
						AllowedToJumpFriends = true,
						Agility = 10,
						Charisma = 10,
						Intellegence = 10,
						Alive = true,
						Hero = true,
						Luck = 10,
						Name = "SydeNia",
						Perception = 10,
						Psi = 10,
						Stanima = 10,
						Strength = 10,
						Willpower = 10,
						Wisdom = 10,
						ReactionZone = null,
						ReactionAttack = null,
						ConcealmentDetection = 0,
						ConcealmentLevel = 0,
						TravelType = TravelTypes.Fly,
						TraditionalArchetype = WESS.TraditionalArchetype.Tank,
					};
					//		AllowedTerrain
					//		+
					Archetypes._Dragonknight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Grass.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 1,
						MoveCost = 1,
						TerrainType = TerrainTypes.Grass,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Dragonknight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Bridge.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 0,
						MoveCost = 1,
						TerrainType = TerrainTypes.Bridge,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Dragonknight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.CastlePlayer1.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 4,
						MoveCost = 1,
						TerrainType = TerrainTypes.CastlePlayer1,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Dragonknight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.CastlePlayer2.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 4,
						MoveCost = 1,
						TerrainType = TerrainTypes.CastlePlayer2,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Dragonknight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Hill.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 2,
						MoveCost = 1,
						TerrainType = TerrainTypes.Hill,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Dragonknight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Water.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 0,
						MoveCost = 1,
						TerrainType = TerrainTypes.Water,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Dragonknight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Forest.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 1,
						MoveCost = 1,
						TerrainType = TerrainTypes.Forest,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Dragonknight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.ForestHill.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 2,
						MoveCost = 1,
						TerrainType = TerrainTypes.ForestHill,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Dragonknight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Mountain.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 4,
						MoveCost = 2,
						TerrainType = TerrainTypes.Mountain,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Dragonknight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Volcano.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 4,
						MoveCost = 2,
						TerrainType = TerrainTypes.Volcano,
						GrantsBonus = new List<AttackBonus>(),
					});
					// Looks up the Volcano entry added just above and appends to its GrantsBonus
					// list, which the initializer created empty. The order matters: before that
					// Add, the lookup would throw KeyNotFoundException, and a null list would
					// throw on Add. Volcano is the only terrain in this file whose bonus list is
					// filled after creation; the Water bonuses elsewhere are built inline.
					Archetypes._Dragonknight.AllowedTerrainByTerrainTypeID[TerrainTypes.Volcano.TerrainTypeID].GrantsBonus.Add(new AttackBonus{
						AttackID = Attacks.DragonFireball.AttackID,
						DamageBonus = 2
					});
					//		-
					// ArchetypeDefenceToAttackType
					Archetypes._Dragonknight.DefenceToAttackType.Add(AttackTypes.Physical.AttackTypeID,new ArchetypeDefenceToAttackType{
						ArchetypeID = Archetypes._Dragonknight.ArchetypeID,
						AttackType = AttackTypes.Physical,
						BasedOnElementType = Elements.Physical,
						DefenceLevel = 8
					});
					// This is the second defence row, keyed by the Magic attack type, with
					// BasedOnElementType Elements.All, while the Physical row uses
					// Elements.Physical. ArchetypeID is read back from the object just built, so
					// the row always matches the ID set in the initializer. Dragonknight has 8 in
					// both rows, the highest pair here.
					Archetypes._Dragonknight.DefenceToAttackType.Add(AttackTypes.Magic.AttackTypeID,new ArchetypeDefenceToAttackType{
						ArchetypeID = Archetypes._Dragonknight.ArchetypeID,
						AttackType = AttackTypes.Magic,
						BasedOnElementType = Elements.All,
						DefenceLevel = 8
					});
					// Registers DragonFireball under its AttackID. The Volcano bonus above names
					// the same AttackID, so that bonus refers to an attack this archetype has.
					Archetypes._Dragonknight.AttackTypesByAttackID.Add(Attacks.DragonFireball.AttackID,Attacks.DragonFireball);
					// The thumbnail table maps a thumbnail type to an attack ID, not to the attack
					// object. A caller resolves a thumbnail in two steps: thumbnail to ID here,
					// then ID to attack through AttackTypesByAttackID.
					Archetypes._Dragonknight.AttackThumbnailTypeByThumbnailType.Add(SydeNia.Engine.Constant.DWESS.ThumbnailType.Fireball,Attacks.DragonFireball.AttackID);
					// DragonBite gets no terrain bonus in this file; only DragonFireball is
					// boosted, on Volcano.
					Archetypes._Dragonknight.AttackTypesByAttackID.Add(Attacks.DragonBite.AttackID,Attacks.DragonBite);
					Archetypes._Dragonknight.AttackThumbnailTypeByThumbnailType.Add(SydeNia.Engine.Constant.DWESS.ThumbnailType.Dragonbite,Attacks.DragonBite.AttackID);
					// From here on, both checks above return this same object; nothing in this
					// class rebuilds or clears it.
					return Archetypes._Dragonknight;
				}
			}
		}
		/// <summary>
		/// Backing field for Queen, ArchetypeID 2.
		/// </summary>
		private static ArchetypeExt _Queen = null;
		/// <summary>
		/// Queen
		/// </summary>
		public static ArchetypeExt Queen
		{
			// Queen is the only archetype here with TraditionalArchetype Healer. It walks, cannot
			// jump friends and has MovePoints 1, so Water at MoveCost 10 is far beyond one turn's
			// points. Its Water bonus for QueenBishopStaff is half the negated DamageToTarget. For
			// example, -6 gives 6 / 2 = 3, null gives null ?? 0 = 0, and with integer values -5
			// gives 5 / 2 = 2 because the division truncates. A positive DamageToTarget of 4 would
			// give -4 / 2 = -2.
			get {
				//	If static initializer
				lock (Archetypes.Lock)
					if (Archetypes._Queen != null)
					{
						return Archetypes._Queen;
					}
				//	Otherwise
				lock (Archetypes.Lock)
				{
					//	If already attempted initialization
					if (Archetypes._Queen != null)
					{
						//	Return
						return Archetypes._Queen;
					}
					//	Otherwise, initialize
					Archetypes._Queen = new ArchetypeExt{
						ArchetypeID = 2,
						Alignment = Alignments.Good,
						HealthPoints = 10,
						ManaPoints = 10,
						BaseDefence = 1,
						ScoringValue = 500,
						MovePoints = 1,
						AllowedToJumpFriends = false,
						Agility = 10,
						Charisma = 10,
						Intellegence = 10,
						Alive = true,
						Hero = false,
						Luck = 10,
						Name = "Queen",
						Perception = 10,
						Psi = 10,
						Stanima = 10,
						Strength = 10,
						Willpower = 10,
						Wisdom = 10,
						ReactionZone = null,
						ReactionAttack = null,
						ConcealmentDetection = 0,
						ConcealmentLevel = 0,
						TravelType = TravelTypes.Walk,
						TraditionalArchetype = WESS.TraditionalArchetype.Healer,
					};
					//		AllowedTerrain
					//		+
					Archetypes._Queen.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Grass.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 1,
						MoveCost = 1,
						TerrainType = TerrainTypes.Grass,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Queen.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Bridge.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 0,
						MoveCost = 1,
						TerrainType = TerrainTypes.Bridge,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Queen.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.CastlePlayer1.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 4,
						MoveCost = 1,
						TerrainType = TerrainTypes.CastlePlayer1,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Queen.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.CastlePlayer2.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 4,
						MoveCost = 1,
						TerrainType = TerrainTypes.CastlePlayer2,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Queen.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Hill.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 2,
						MoveCost = 1,
						TerrainType = TerrainTypes.Hill,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Queen.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Water.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 0,
						MoveCost = 10,
						TerrainType = TerrainTypes.Water,
						GrantsBonus = new List<AttackBonus>() { new AttackBonus{AttackID=Attacks.QueenBishopStaff.AttackID, DamageBonus=((Attacks.QueenBishopStaff.DamageToTarget * -1)??0) / 2} },
					});
					//		-
					//		+
					Archetypes._Queen.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Forest.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 2,
						MoveCost = 1,
						TerrainType = TerrainTypes.Forest,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Queen.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.ForestHill.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 3,
						MoveCost = 1,
						TerrainType = TerrainTypes.ForestHill,
						GrantsBonus = null,
					});
					//		-
					//		QueenHeal
					Archetypes._Queen.AttackTypesByAttackID.Add(Attacks.QueenHeal.AttackID,Attacks.QueenHeal);
					// Queen registers two thumbnails, Heal and Staff. Each maps to an attack ID
					// that is also added to AttackTypesByAttackID, one just before its thumbnail
					// and one just after.
					Archetypes._Queen.AttackThumbnailTypeByThumbnailType.Add(SydeNia.Engine.Constant.DWESS.ThumbnailType.Heal,Attacks.QueenHeal.AttackID);
					Archetypes._Queen.AttackThumbnailTypeByThumbnailType.Add(SydeNia.Engine.Constant.DWESS.ThumbnailType.Staff,Attacks.QueenBishopStaff.AttackID);
					// QueenBishopStaff is the same Attacks member that Bishop registers, so both
					// archetypes list one shared attack ID.
					Archetypes._Queen.AttackTypesByAttackID.Add(Attacks.QueenBishopStaff.AttackID,Attacks.QueenBishopStaff);
					// ArchetypeDefenceToAttackType
					Archetypes._Queen.DefenceToAttackType.Add(AttackTypes.Physical.AttackTypeID,new ArchetypeDefenceToAttackType{
						ArchetypeID = Archetypes._Queen.ArchetypeID,
						AttackType = AttackTypes.Physical,
						BasedOnElementType = Elements.Physical,
						DefenceLevel = 4
					});
					// Queen's magic defence of 8 is double her physical defence of 4.
					Archetypes._Queen.DefenceToAttackType.Add(AttackTypes.Magic.AttackTypeID,new ArchetypeDefenceToAttackType{
						ArchetypeID = Archetypes._Queen.ArchetypeID,
						AttackType = AttackTypes.Magic,
						BasedOnElementType = Elements.All,
						DefenceLevel = 8
					});
					return Archetypes._Queen;
				}
			}
		}
		/// <summary>
		/// Backing field for Bishop, ArchetypeID 3.
		/// </summary>
		private static ArchetypeExt _Bishop = null;
		/// <summary>
		/// Bishop
		/// </summary>
		public static ArchetypeExt Bishop
		{
			// Bishop flies, and apart from Dragonknight it is the only archetype here whose Water
			// entry costs 1 to enter rather than 10. On Water it still gets the
			// half-of-negated-damage QueenBishopStaff bonus, so a DamageToTarget of -8 yields 4.
			// It has no Mountain or Volcano entry, so those terrain IDs are absent from its
			// AllowedTerrainByTerrainTypeID.
			get {
				//	If static initializer
				lock (Archetypes.Lock)
					if (Archetypes._Bishop != null)
					{
						return Archetypes._Bishop;
					}
				//	Otherwise
				lock (Archetypes.Lock)
				{
					//	If already attempted initialization
					if (Archetypes._Bishop != null)
					{
						//	Return
						return Archetypes._Bishop;
					}
					//	Otherwise, initialize
					Archetypes._Bishop = new ArchetypeExt{
						ArchetypeID = 3,
						Alignment = Alignments.Good,
						HealthPoints = 10,
						ManaPoints = 10,
						BaseDefence = 1,
						ScoringValue = 250,
						MovePoints = 2,
						AllowedToJumpFriends = false,
						Agility = 10,
						Charisma = 10,
						Intellegence = 10,
						Alive = true,
						Hero = false,
						Luck = 10,
						Name = "Bishop",
						Perception = 10,
						Psi = 10,
						Stanima = 10,
						Strength = 10,
						Willpower = 10,
						Wisdom = 10,
						ReactionZone = null,
						ReactionAttack = null,
						ConcealmentDetection = 0,
						ConcealmentLevel = 0,
						TravelType = TravelTypes.Fly,
						TraditionalArchetype = WESS.TraditionalArchetype.Mage,
					};
					//		AllowedTerrain
					//		+
					Archetypes._Bishop.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Grass.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 1,
						MoveCost = 1,
						TerrainType = TerrainTypes.Grass,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Bishop.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Bridge.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 0,
						MoveCost = 1,
						TerrainType = TerrainTypes.Bridge,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Bishop.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.CastlePlayer1.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 4,
						MoveCost = 1,
						TerrainType = TerrainTypes.CastlePlayer1,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Bishop.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.CastlePlayer2.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 4,
						MoveCost = 1,
						TerrainType = TerrainTypes.CastlePlayer2,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Bishop.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Hill.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 2,
						MoveCost = 1,
						TerrainType = TerrainTypes.Hill,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Bishop.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Water.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 0,
						MoveCost = 1,
						TerrainType = TerrainTypes.Water,
						GrantsBonus = new List<AttackBonus>() { new AttackBonus{AttackID=Attacks.QueenBishopStaff.AttackID, DamageBonus=((Attacks.QueenBishopStaff.DamageToTarget * -1)??0) / 2} },
					});
					//		-
					//		+
					Archetypes._Bishop.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Forest.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 2,
						MoveCost = 1,
						TerrainType = TerrainTypes.Forest,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Bishop.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.ForestHill.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 3,
						MoveCost = 1,
						TerrainType = TerrainTypes.ForestHill,
						GrantsBonus = null,
					});
					//		-
					//		BishopFrostball
					Archetypes._Bishop.AttackTypesByAttackID.Add(Attacks.BishopFrostball.AttackID,Attacks.BishopFrostball);
					// BishopFrostball is the Bishop's only attack that no other archetype in this
					// file registers, and Frostball is the only thumbnail mapped to it.
					Archetypes._Bishop.AttackThumbnailTypeByThumbnailType.Add(SydeNia.Engine.Constant.DWESS.ThumbnailType.Frostball,Attacks.BishopFrostball.AttackID);
					// Adds the shared staff attack after Frostball. The order of Add calls does
					// not affect lookups by ID.
					Archetypes._Bishop.AttackTypesByAttackID.Add(Attacks.QueenBishopStaff.AttackID,Attacks.QueenBishopStaff);
					Archetypes._Bishop.AttackThumbnailTypeByThumbnailType.Add(SydeNia.Engine.Constant.DWESS.ThumbnailType.Staff,Attacks.QueenBishopStaff.AttackID);
					// ArchetypeDefenceToAttackType
					Archetypes._Bishop.DefenceToAttackType.Add(AttackTypes.Physical.AttackTypeID,new ArchetypeDefenceToAttackType{
						ArchetypeID = Archetypes._Bishop.ArchetypeID,
						AttackType = AttackTypes.Physical,
						BasedOnElementType = Elements.Physical,
						DefenceLevel = 2
					});
					// Bishop has the widest gap between its two defence rows in this file: magic 8
					// against physical 2, a difference of 6.
					Archetypes._Bishop.DefenceToAttackType.Add(AttackTypes.Magic.AttackTypeID,new ArchetypeDefenceToAttackType{
						ArchetypeID = Archetypes._Bishop.ArchetypeID,
						AttackType = AttackTypes.Magic,
						BasedOnElementType = Elements.All,
						DefenceLevel = 8
					});
					return Archetypes._Bishop;
				}
			}
		}
		/// <summary>
		/// Backing field for Knight, ArchetypeID 4.
		/// </summary>
		private static ArchetypeExt _Knight = null;
		/// <summary>
		/// Knight
		/// </summary>
		public static ArchetypeExt Knight
		{
			// Knight runs, can jump friends and has MovePoints 3, the same as Dragonknight. Its
			// Forest MoveCost of 3 equals its whole MovePoints, and ForestHill costs 2. Its Water
			// entry creates two separate bonuses, one for KnightCharge and one for KnightSword,
			// each half its own negated DamageToTarget. A null DamageToTarget gives 0 for that
			// bonus, not null.
			get {
				//	If static initializer
				lock (Archetypes.Lock)
					if (Archetypes._Knight != null)
					{
						return Archetypes._Knight;
					}
				//	Otherwise
				lock (Archetypes.Lock)
				{
					//	If already attempted initialization
					if (Archetypes._Knight != null)
					{
						//	Return
						return Archetypes._Knight;
					}
					//	Otherwise, initialize
					Archetypes._Knight = new ArchetypeExt{
						ArchetypeID = 4,
						Alignment = Alignments.Good,
						HealthPoints = 10,
						ManaPoints = 10,
						BaseDefence = 1,
						ScoringValue = 250,
						MovePoints = 3,
						AllowedToJumpFriends = true,
						Alive = true,
						Hero = false,
						Name = "Knight",
						Agility = 10,
						Charisma = 10,
						Intellegence = 10,
						Luck = 10,
						Perception = 10,
						Psi = 10,
						Stanima = 10,
						Strength = 10,
						Willpower = 10,
						Wisdom = 10,
						ReactionZone = null,
						ReactionAttack = null,
						ConcealmentDetection = 0,
						ConcealmentLevel = 0,
						TravelType = TravelTypes.Run,
						TraditionalArchetype = WESS.TraditionalArchetype.Melee,
					};
					//		AllowedTerrain
					//		+
					Archetypes._Knight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Grass.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 1,
						MoveCost = 1,
						TerrainType = TerrainTypes.Grass,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Knight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Bridge.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 0,
						MoveCost = 1,
						TerrainType = TerrainTypes.Bridge,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Knight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.CastlePlayer1.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 4,
						MoveCost = 1,
						TerrainType = TerrainTypes.CastlePlayer1,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Knight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.CastlePlayer2.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 4,
						MoveCost = 1,
						TerrainType = TerrainTypes.CastlePlayer2,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Knight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Hill.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 2,
						MoveCost = 1,
						TerrainType = TerrainTypes.Hill,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Knight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Water.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 0,
						MoveCost = 10,
						TerrainType = TerrainTypes.Water,
						GrantsBonus = new List<AttackBonus>() { new AttackBonus{AttackID=Attacks.KnightCharge.AttackID, DamageBonus=((Attacks.KnightCharge.DamageToTarget * -1)??0) / 2}, new AttackBonus{AttackID=Attacks.KnightSword.AttackID, DamageBonus=((Attacks.KnightSword.DamageToTarget * -1)??0) / 2} },
					});
					//		-
					//		+
					Archetypes._Knight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Forest.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 2,
						MoveCost = 3,
						TerrainType = TerrainTypes.Forest,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._Knight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.ForestHill.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 3,
						MoveCost = 2,
						TerrainType = TerrainTypes.ForestHill,
						GrantsBonus = null,
					});
					//		-
					//		KnightSword
					Archetypes._Knight.AttackTypesByAttackID.Add(Attacks.KnightSword.AttackID,Attacks.KnightSword);
					// KnightSword uses the Sword thumbnail type. Rook and the foot soldier map the
					// same thumbnail type to their own sword attacks, so a thumbnail key is unique
					// only within one archetype's table.
					Archetypes._Knight.AttackThumbnailTypeByThumbnailType.Add(SydeNia.Engine.Constant.DWESS.ThumbnailType.Sword,Attacks.KnightSword.AttackID);
					// KnightCharge is added after the sword. Both attacks appear in the Water
					// bonus list above, so the bonus IDs match attacks this archetype has.
					Archetypes._Knight.AttackTypesByAttackID.Add(Attacks.KnightCharge.AttackID,Attacks.KnightCharge);
					Archetypes._Knight.AttackThumbnailTypeByThumbnailType.Add(SydeNia.Engine.Constant.DWESS.ThumbnailType.Charge,Attacks.KnightCharge.AttackID);
					// ArchetypeDefenceToAttackType
					Archetypes._Knight.DefenceToAttackType.Add(AttackTypes.Physical.AttackTypeID,new ArchetypeDefenceToAttackType{
						ArchetypeID = Archetypes._Knight.ArchetypeID,
						AttackType = AttackTypes.Physical,
						BasedOnElementType = Elements.Physical,
						DefenceLevel = 7
					});
					// Knight's magic defence of 3 is the lowest magic value here apart from the
					// two pawns' 1, while its physical defence of 7 is close to the top.
					Archetypes._Knight.DefenceToAttackType.Add(AttackTypes.Magic.AttackTypeID,new ArchetypeDefenceToAttackType{
						ArchetypeID = Archetypes._Knight.ArchetypeID,
						AttackType = AttackTypes.Magic,
						BasedOnElementType = Elements.All,
						DefenceLevel = 3
					});
					return Archetypes._Knight;
				}
			}
		}
		/// <summary>
		/// Backing field for the Rook property, under a different field name; the Name string set
		/// in the initializer is Rook.
		/// </summary>
		private static ArchetypeExt _RookHeavyKnight = null;
		/// <summary>
		/// Rook
		/// </summary>
		public static ArchetypeExt Rook
		{
			// Rook walks with MovePoints 2 and BaseDefence 5, which it shares with Dragonknight as
			// the highest BaseDefence here. Hill, Forest and ForestHill each cost it 2, so one
			// step onto any of them uses all its move points. Its Water entry grants two bonuses,
			// for RookSword and RookShieldBash, each half its negated DamageToTarget; for example,
			// -6 gives 3.
			get {
				//	If static initializer
				lock (Archetypes.Lock)
					if (Archetypes._RookHeavyKnight != null)
					{
						return Archetypes._RookHeavyKnight;
					}
				//	Otherwise
				lock (Archetypes.Lock)
				{
					//	If already attempted initialization
					if (Archetypes._RookHeavyKnight != null)
					{
						//	Return
						return Archetypes._RookHeavyKnight;
					}
					//	Otherwise, initialize
					Archetypes._RookHeavyKnight = new ArchetypeExt{
						ArchetypeID = 5,
						Alignment = Alignments.Good,
						HealthPoints = 10,
						ManaPoints = 10,
						BaseDefence = 5,
						ScoringValue = 250,
						MovePoints = 2,
						AllowedToJumpFriends = false,
						Agility = 10,
						Charisma = 10,
						Intellegence = 10,
						Alive = true,
						Hero = false,
						Luck = 10,
						Name = "Rook",
						Perception = 10,
						Psi = 10,
						Stanima = 10,
						Strength = 10,
						Willpower = 10,
						Wisdom = 10,
						ReactionZone = null,
						ReactionAttack = null,
						ConcealmentDetection = 0,
						ConcealmentLevel = 0,
						TravelType = TravelTypes.Walk,
						TraditionalArchetype = WESS.TraditionalArchetype.Tank,
					};
					//		AllowedTerrain
					//		+
					Archetypes._RookHeavyKnight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Grass.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 1,
						MoveCost = 1,
						TerrainType = TerrainTypes.Grass,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._RookHeavyKnight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Bridge.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 0,
						MoveCost = 1,
						TerrainType = TerrainTypes.Bridge,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._RookHeavyKnight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.CastlePlayer1.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 4,
						MoveCost = 1,
						TerrainType = TerrainTypes.CastlePlayer1,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._RookHeavyKnight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.CastlePlayer2.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 4,
						MoveCost = 1,
						TerrainType = TerrainTypes.CastlePlayer2,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._RookHeavyKnight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Hill.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 2,
						MoveCost = 2,
						TerrainType = TerrainTypes.Hill,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._RookHeavyKnight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Water.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 0,
						MoveCost = 10,
						TerrainType = TerrainTypes.Water,
						GrantsBonus = new List<AttackBonus>() { new AttackBonus{AttackID=Attacks.RookSword.AttackID, DamageBonus=((Attacks.RookSword.DamageToTarget * -1)??0) / 2}, new AttackBonus{AttackID=Attacks.RookShieldBash.AttackID, DamageBonus=((Attacks.RookShieldBash.DamageToTarget * -1)??0) / 2} },
					});
					//		-
					//		+
					Archetypes._RookHeavyKnight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Forest.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 2,
						MoveCost = 2,
						TerrainType = TerrainTypes.Forest,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._RookHeavyKnight.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.ForestHill.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 3,
						MoveCost = 2,
						TerrainType = TerrainTypes.ForestHill,
						GrantsBonus = null,
					});
					//		-
					//		RookSword
					Archetypes._RookHeavyKnight.AttackTypesByAttackID.Add(Attacks.RookSword.AttackID,Attacks.RookSword);
					// RookSword takes the Sword thumbnail type in Rook's own table, independent of
					// the Knight's and foot soldier's tables.
					Archetypes._RookHeavyKnight.AttackThumbnailTypeByThumbnailType.Add(SydeNia.Engine.Constant.DWESS.ThumbnailType.Sword,Attacks.RookSword.AttackID);
					//		RookShieldBash
					Archetypes._RookHeavyKnight.AttackTypesByAttackID.Add(Attacks.RookShieldBash.AttackID,Attacks.RookShieldBash);
					// The Shield thumbnail type is used only by Rook in this file.
					Archetypes._RookHeavyKnight.AttackThumbnailTypeByThumbnailType.Add(SydeNia.Engine.Constant.DWESS.ThumbnailType.Shield,Attacks.RookShieldBash.AttackID);
					// ArchetypeDefenceToAttackType
					Archetypes._RookHeavyKnight.DefenceToAttackType.Add(AttackTypes.Physical.AttackTypeID,new ArchetypeDefenceToAttackType{
						ArchetypeID = Archetypes._RookHeavyKnight.ArchetypeID,
						AttackType = AttackTypes.Physical,
						BasedOnElementType = Elements.Physical,
						DefenceLevel = 8
					});
					// Rook pairs physical defence 8, the top value shared with Dragonknight, with
					// magic defence 4.
					Archetypes._RookHeavyKnight.DefenceToAttackType.Add(AttackTypes.Magic.AttackTypeID,new ArchetypeDefenceToAttackType{
						ArchetypeID = Archetypes._RookHeavyKnight.ArchetypeID,
						AttackType = AttackTypes.Magic,
						BasedOnElementType = Elements.All,
						DefenceLevel = 4
					});
					return Archetypes._RookHeavyKnight;
				}
			}
		}
		/// <summary>
		/// Backing field for PawnFootSoldier, ArchetypeID 7.
		/// </summary>
		private static ArchetypeExt _PawnFootSoldier = null;
		/// <summary>
		/// PawnFootSoldier
		/// </summary>
		public static ArchetypeExt PawnFootSoldier
		{
			// The foot soldier has ManaPoints 0 and ScoringValue 50, the lowest values here, and
			// the limits table allows four per outer key. Hill, Forest and ForestHill each cost it
			// 2, and Water costs 10. On Water, FootSword gains half its negated DamageToTarget, so
			// -4 yields 2.
			get {
				//	If static initializer
				lock (Archetypes.Lock)
					if (Archetypes._PawnFootSoldier != null)
					{
						return Archetypes._PawnFootSoldier;
					}
				//	Otherwise
				lock (Archetypes.Lock)
				{
					//	If already attempted initialization
					if (Archetypes._PawnFootSoldier != null)
					{
						//	Return
						return Archetypes._PawnFootSoldier;
					}
					//	Otherwise, initialize
					Archetypes._PawnFootSoldier = new ArchetypeExt{
						ArchetypeID = 7,
						Alignment = Alignments.Good,
						HealthPoints = 10,
						ManaPoints = 0,
						BaseDefence = 1,
						ScoringValue = 50,
						MovePoints = 2,
						AllowedToJumpFriends = false,
						Agility = 10,
						Charisma = 10,
						Intellegence = 10,
						Alive = true,
						Hero = false,
						Luck = 10,
						Name = "Foot Soldier",
						Perception = 10,
						Psi = 10,
						Stanima = 10,
						Strength = 10,
						Willpower = 10,
						Wisdom = 10,
						ReactionZone = null,
						ReactionAttack = null,
						ConcealmentDetection = 0,
						ConcealmentLevel = 0,
						TravelType = TravelTypes.Walk,
						TraditionalArchetype = WESS.TraditionalArchetype.Melee,
					};
					//		AllowedTerrain
					//		+
					Archetypes._PawnFootSoldier.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Grass.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 1,
						MoveCost = 1,
						TerrainType = TerrainTypes.Grass,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._PawnFootSoldier.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Bridge.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 0,
						MoveCost = 1,
						TerrainType = TerrainTypes.Bridge,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._PawnFootSoldier.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.CastlePlayer1.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 4,
						MoveCost = 1,
						TerrainType = TerrainTypes.CastlePlayer1,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._PawnFootSoldier.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.CastlePlayer2.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 4,
						MoveCost = 1,
						TerrainType = TerrainTypes.CastlePlayer2,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._PawnFootSoldier.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Hill.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 2,
						MoveCost = 2,
						TerrainType = TerrainTypes.Hill,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._PawnFootSoldier.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Water.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 0,
						MoveCost = 10,
						TerrainType = TerrainTypes.Water,
						GrantsBonus = new List<AttackBonus>() { new AttackBonus{AttackID=Attacks.FootSword.AttackID, DamageBonus=((Attacks.FootSword.DamageToTarget * -1)??0) / 2} },
					});
					//		-
					//		+
					Archetypes._PawnFootSoldier.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Forest.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 2,
						MoveCost = 2,
						TerrainType = TerrainTypes.Forest,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._PawnFootSoldier.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.ForestHill.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 3,
						MoveCost = 2,
						TerrainType = TerrainTypes.ForestHill,
						GrantsBonus = null,
					});
					//		-
					Archetypes._PawnFootSoldier.AttackTypesByAttackID.Add(Attacks.FootSword.AttackID,Attacks.FootSword);
					// FootSword is the foot soldier's only attack, so its attack and thumbnail
					// tables each hold one entry after this line.
					Archetypes._PawnFootSoldier.AttackThumbnailTypeByThumbnailType.Add(SydeNia.Engine.Constant.DWESS.ThumbnailType.Sword,Attacks.FootSword.AttackID);
					// ArchetypeDefenceToAttackType
					Archetypes._PawnFootSoldier.DefenceToAttackType.Add(AttackTypes.Physical.AttackTypeID,new ArchetypeDefenceToAttackType{
						ArchetypeID = Archetypes._PawnFootSoldier.ArchetypeID,
						AttackType = AttackTypes.Physical,
						BasedOnElementType = Elements.Physical,
						DefenceLevel = 1
					});
					// Both defence rows are 1, the lowest level used in this file, the same as the
					// archer's.
					Archetypes._PawnFootSoldier.DefenceToAttackType.Add(AttackTypes.Magic.AttackTypeID,new ArchetypeDefenceToAttackType{
						ArchetypeID = Archetypes._PawnFootSoldier.ArchetypeID,
						AttackType = AttackTypes.Magic,
						BasedOnElementType = Elements.All,
						DefenceLevel = 1
					});
					return Archetypes._PawnFootSoldier;
				}
			}
		}
		/// <summary>
		/// Backing field for PawnArcher, ArchetypeID 8, the highest ID in this file.
		/// </summary>
		private static ArchetypeExt _PawnArcher = null;
		/// <summary>
		/// PawnArcher
		/// </summary>
		public static ArchetypeExt PawnArcher
		{
			// The archer differs from the foot soldier in ScoringValue (55 against 50), TravelType
			// Fly, TraditionalArchetype Range, a Forest MoveCost of 1 instead of 2, and its
			// attack. Like every archetype except Dragonknight and Bishop, it pays 10 to enter
			// Water, where PawnArcherBowshot gains half its negated DamageToTarget.
			get {
				//	If static initializer
				lock (Archetypes.Lock)
					if (Archetypes._PawnArcher != null)
					{
						return Archetypes._PawnArcher;
					}
				//	Otherwise
				lock (Archetypes.Lock)
				{
					//	If already attempted initialization
					if (Archetypes._PawnArcher != null)
					{
						//	Return
						return Archetypes._PawnArcher;
					}
					//	Otherwise, initialize
					Archetypes._PawnArcher = new ArchetypeExt{
						ArchetypeID = 8,
						Alignment = Alignments.Good,
						HealthPoints = 10,
						ManaPoints = 0,
						BaseDefence = 1,
						ScoringValue = 55,
						MovePoints = 2,
						AllowedToJumpFriends = false,
						Alive = true,
						Hero = false,
						Name = "Archer",
						Agility = 10,
						Charisma = 10,
						Intellegence = 10,
						Luck = 10,
						Perception = 10,
						Psi = 10,
						Stanima = 10,
						Strength = 10,
						Willpower = 10,
						Wisdom = 10,
						ReactionZone = null,
						ReactionAttack = null,
						ConcealmentDetection = 0,
						ConcealmentLevel = 0,
						TravelType = TravelTypes.Fly,
						TraditionalArchetype = WESS.TraditionalArchetype.Range,
					};
					//		AllowedTerrain
					//		+
					Archetypes._PawnArcher.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Grass.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 1,
						MoveCost = 1,
						TerrainType = TerrainTypes.Grass,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._PawnArcher.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Bridge.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 0,
						MoveCost = 1,
						TerrainType = TerrainTypes.Bridge,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._PawnArcher.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.CastlePlayer1.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 4,
						MoveCost = 1,
						TerrainType = TerrainTypes.CastlePlayer1,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._PawnArcher.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.CastlePlayer2.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 4,
						MoveCost = 1,
						TerrainType = TerrainTypes.CastlePlayer2,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._PawnArcher.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Hill.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 2,
						MoveCost = 2,
						TerrainType = TerrainTypes.Hill,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._PawnArcher.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Water.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 0,
						MoveCost = 10,
						TerrainType = TerrainTypes.Water,
						GrantsBonus = new List<AttackBonus>() { new AttackBonus{AttackID=Attacks.PawnArcherBowshot.AttackID, DamageBonus=((Attacks.PawnArcherBowshot.DamageToTarget * -1)??0) / 2} },
					});
					//		-
					//		+
					Archetypes._PawnArcher.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.Forest.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 2,
						MoveCost = 1,
						TerrainType = TerrainTypes.Forest,
						GrantsBonus = null,
					});
					//		-
					//		+
					Archetypes._PawnArcher.AllowedTerrainByTerrainTypeID.Add(TerrainTypes.ForestHill.TerrainTypeID,new ArchetypeAllowedTerrain{
						AllowedToStartOn = true,
						GainsDefenceBonus = 3,
						MoveCost = 2,
						TerrainType = TerrainTypes.ForestHill,
						GrantsBonus = null,
					});
					//		-
					Archetypes._PawnArcher.AttackTypesByAttackID.Add(Attacks.PawnArcherBowshot.AttackID,Attacks.PawnArcherBowshot);
					// Bowshot maps to the archer's single attack, which is also the only attack
					// named in its Water bonus.
					Archetypes._PawnArcher.AttackThumbnailTypeByThumbnailType.Add(SydeNia.Engine.Constant.DWESS.ThumbnailType.Bowshot,Attacks.PawnArcherBowshot.AttackID);
					// ArchetypeDefenceToAttackType
					Archetypes._PawnArcher.DefenceToAttackType.Add(AttackTypes.Physical.AttackTypeID,new ArchetypeDefenceToAttackType{
						ArchetypeID = Archetypes._PawnArcher.ArchetypeID,
						AttackType = AttackTypes.Physical,
						BasedOnElementType = Elements.Physical,
						DefenceLevel = 1
					});
					// The magic defence row matches the physical one at level 1, as it does for
					// the foot soldier.
					Archetypes._PawnArcher.DefenceToAttackType.Add(AttackTypes.Magic.AttackTypeID,new ArchetypeDefenceToAttackType{
						ArchetypeID = Archetypes._PawnArcher.ArchetypeID,
						AttackType = AttackTypes.Magic,
						BasedOnElementType = Elements.All,
						DefenceLevel = 1
					});
					// This is the last archetype getter. With it, all seven IDs that the three
					// tables read resolve to built archetypes.
					return Archetypes._PawnArcher;
				}
			}
		}
	}
}
