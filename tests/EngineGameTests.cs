/*
 * Tests drive the rules engine's GameControl directly, with one fresh instance per test built by
 * NewGame. Units are placed with Put and act through Hit and Move, and the assertions check both
 * the Success code each call returns and the unit state afterwards: health, mana, move points,
 * square and Alive. The full-game test alternates GameControl's ComputerTurn with HumanPlay, a
 * greedy player written here, and reads GameOver after every turn. The serialization tests
 * round-trip saves, maps, units and turns through Serializer, then rebuild a second GameControl
 * from what comes back and compare its board with the first.
 */
using System.Collections.Generic;
using System.Linq;
using BriveVia.Engine.Data;
using BriveVia.Engine.Entity;
using SydeNia.Engine.Entity;
using SydeNia.Engine.Host;
using Xunit;
using static BriveVia.Engine.Constant.WESS;
using static SydeNia.Engine.Constant.DWESS;
using static SydeNia.Engine.Entity.Archetypes;
using static SydeNia.Engine.Entity.Attacks;

namespace SydeNia.Tests
{
	/// <summary>
	/// The rules engine through GameControl, as the game drives it. Plains: grass, castles on 3, 4
	/// (player 1) and 59, 60 (player 2); block = y * 8 + x; a diagonal is one step.
	/// </summary>
	public class EngineGameTests
	{
		static readonly Player P1 = Players.Player1, P2 = Players.Player2;

		/// <summary>
		/// Victory setup comes before the single-player setup, the same order the continue path
		/// uses in the saved-game test. Player 1 is passed as the human side, and opt stays null
		/// for KillAllUnits games.
		/// </summary>
		static GameControl NewGame(VictoryType vt = VictoryType.KillAllUnits, Dictionary<int, int> opt = null, MapType map = MapType.Plains)
		{
			var gc = new GameControl();
			gc.VictorySetup(vt, opt);
			gc.SetupSinglePlayerGame(1, map, TeamColor.Red, Strat.Neutral, P1, P2, false);
			return gc;
		}

		/// <summary>
		/// A null ID lets GameControl pick the unit ID. The result is null when creation is
		/// refused, as the Create test shows, so callers that must succeed assert NotNull.
		/// </summary>
		static Unit Put(GameControl gc, Archetype a, int block, Player p) => gc.CreateUnitAtPosition(null, a, gc.GetBlock(block), p, true, out _);

		/// <summary>
		/// Wraps AttackMapPoint and discards the aftermath, for tests that only need the Success
		/// code.
		/// </summary>
		static Success Hit(GameControl gc, Unit u, int block, Attack a) => gc.AttackMapPoint(u, gc.GetBlock(block), a, out _);

		static Success Move(GameControl gc, Unit u, int block)
		{
			Block b = gc.GetBlock(block);
			// The block goes by ref, so any reassignment by the engine lands on this local copy
			// and never on the caller's block ID.
			return gc.MoveUnitToPosition(u, ref b, out _);
		}

		/// <summary>
		/// King-move distance, where x = id % 8 and y = id / 8. Example: 0 to 18 is max(|0−2|,
		/// |0−2|) = 2 steps, and 3 to 27 is max(0, 3) = 3.
		/// </summary>
		static int Steps(Block a, Block b) => System.Math.Max(System.Math.Abs(a.BlockID % 8 - b.BlockID % 8), System.Math.Abs(a.BlockID / 8 - b.BlockID / 8));

		/// <summary>
		/// One human play: the first attack that lands (on the queen first), else a step towards the
		/// enemy queen. True when the attack killed.
		/// </summary>
		static bool HumanPlay(GameControl gc)
		{
			// Only live player 1 units can act; GetUnitsForPlayer returns a dictionary, so its
			// Values are used.
			var mine = gc.GetUnitsForPlayer(1).Values.Where(u => u.Alive).ToList();
			// OrderBy on a bool sorts false first, so any live queen comes ahead of the other
			// foes.
			var foes = gc.GetUnitsForPlayer(2).Values.Where(u => u.Alive).OrderBy(u => u.Archetype != Queen).ToList();
			foreach (Unit f in foes)
				foreach (Unit u in mine)
					foreach (Attack a in u.Archetype.AttackTypesByAttackID.Values)
					{
						Block at = f.Location;
						// The square and health are read before the attack because a kill changes
						// the unit's state.
						int hp = f.HealthPoints;
						// Attacks that don't affect enemies, such as heals, are skipped, and
						// AttackMapPoint is only called once the target is in range. Any other
						// Success code moves on to the next attack, unit or foe.
						if (a.AffectEnemies && gc.GetAllPointsInRange(u.Location, a, 1, u.Archetype).Contains(at) && gc.AttackMapPoint(u, at, a, out AttackAftermath aa) == Success.AbilitySuccessful)
						{
							// The reported DeltaHP must match the change, floored at 0; for
							// example, 10 HP with −7 leaves 3.
							Assert.Equal(System.Math.Max(0, hp + aa.UnitsAffected[0].DeltaHP), f.HealthPoints);
							// A unit stays on its square only while it is alive.
							Assert.Equal(f.Alive, gc.GetUnitAtPosition(at) == f);
							return !f.Alive;
						}
					}
			// The goal is the first foe, which is the queen while she lives.
			Block goal = foes[0].Location;
			// Units nearest the goal try first.
			foreach (Unit u in mine.OrderBy(u => Steps(u.Location, goal)))
			{
				// The null check handles units that cannot move, such as stunned ones (see the
				// shield-bash test). Only free squares strictly closer to the goal count, and the
				// closest one is chosen.
				Block to = gc.UnitMayMoveToPoints(u.UnitID)?.Where(b => gc.GetUnitAtPosition(b) == null && Steps(b, goal) < Steps(u.Location, goal)).OrderBy(b => Steps(b, goal)).FirstOrDefault();
				// The move can still be refused, in which case the next unit is tried.
				if (to != null && Move(gc, u, to.BlockID) == Success.UnitMoved)
				{
					Assert.Equal(to, u.Location);
					return false;
				}
			}
			// No attack landed and no move was made; the turn passes without an action.
			return false;
		}

		/// <summary>
		/// StartNewGame, DeployFormation1, then turns as GridClicked and ComputerTurn take them, each
		/// followed by GameOverCheck, until the game ends.
		/// </summary>
		[Fact]
		public void SinglePlayerGame_PlaysThroughGameControlToGameOver()
		{
			// A regicide game on plains, deployed from the engine's own formations.
			var gc = NewGame(VictoryType.KillArchetype, Victories.Regicide);
			gc.GetUnitForms(false, false, out var forms1, out var forms2);
			foreach (var df in forms1.Concat(forms2))
				Assert.NotNull(gc.CreateUnitAtPosition(null, df.Arche, df.Block, df.Player, true, out _));
			Assert.Equal(new[] { 16, 16 }, new[] { gc.GetUnitCount(P1), gc.GetUnitCount(P2) });
			Assert.False(gc.GameOver().Over);
			// Block 3 is a player 1 castle, and 27 is three squares straight down from it. A
			// single move uses up player 1's plays.
			Assert.Equal(Success.UnitMoved, Move(gc, gc.GetUnitAtPosition(gc.GetBlock(3)), 27));
			Assert.Null(gc.GetUnitAtPosition(gc.GetBlock(3)));
			Assert.False(gc.PlayerHasPlaysLeft(1));
			bool killed = false;
			// The 300-turn cap keeps the test bounded if neither side ever wins.
			for (int turn = 0; turn < 300 && !gc.GameOver().Over; turn++)
			{
				Assert.NotNull(gc.ComputerTurn());
				// After the computer's turn, the human must have plays again unless that turn
				// ended the game.
				Assert.True(gc.PlayerHasPlaysLeft(1) || gc.GameOver().Over);
				if (!gc.GameOver().Over)
					killed |= HumanPlay(gc);
			}
			GameOver go = gc.GameOver();
			Assert.True(go.Over);
			// At least one human attack must have killed.
			Assert.True(killed);
			// Only the winner still has a living queen.
			foreach (int id in new[] { 1, 2 })
				Assert.Equal(id == go.WinningPlayer.PlayerID, gc.GetUnitsForPlayer(id).Values.Any(u => u.Archetype == Queen && u.Alive));
		}

		/// <summary>
		/// A foot soldier's sword (12) from the square below: damage = round(12 * (10 - defence) / 10 + 1),
		/// defence = the victim's defence to the attack type + its terrain's bonus.
		/// </summary>
		[Theory]
		[InlineData(2, 2, 27, -7)]	// the queen on grass: 4 + 1
		[InlineData(1, 2, 27, -4)]	// the same from water, where the sword loses 6
		[InlineData(2, 1, 59, -1)]	// the dragon on its castle, 8 + 4: only 1 gets through
		public void Damage_FollowsDefenceTerrainAndAttackerGround(int attackerTerrain, int victim, int at, int delta)
		{
			var gc = NewGame();
			// The attacker stands one row before the victim (ID minus 8), in the same column.
			// Example: with the queen on grass, defence 4 + 1 = 5 gives round(12 × 5 / 10 + 1) =
			// 7.
			gc.SetBlockTerrain(at - 8, TerrainTypes.TerrainTypesByID[attackerTerrain]);
			Unit a = Put(gc, PawnFootSoldier, at - 8, P1);
			Unit v = Put(gc, ArchetypesByID[victim], at, P2);
			Assert.Equal(Success.AbilitySuccessful, gc.AttackMapPoint(a, gc.GetBlock(at), FootSword, out AttackAftermath aa));
			Assert.Equal(delta, aa.UnitsAffected.Single().DeltaHP);
			// Every victim starts on 10 HP.
			Assert.Equal(10 + delta, v.HealthPoints);
			// Attacking uses up all of the attacker's move points.
			Assert.Equal(0, a.MovePoints);
		}

		[Theory]
		[InlineData(7, 19, 1, 27)]	// the sword kills and the foot soldier steps in
		[InlineData(8, 11, 2, 11)]	// the bow kills from two squares off; the archer stays
		public void Kill_RemovesTheUnitAndEndsKillAllGame(int attacker, int from, int attackId, int endsOn)
		{
			var gc = NewGame();
			// Block 19 is one step from 27 and block 11 is two steps from it, both in column 3.
			Unit a = Put(gc, ArchetypesByID[attacker], from, P1);
			Unit v = Put(gc, PawnFootSoldier, 27, P2);
			Assert.False(gc.GameOver().Over);
			Assert.Equal(Success.AbilitySuccessful, gc.AttackMapPoint(a, gc.GetBlock(27), AttacksByID[attackId], out AttackAftermath aa));
			Assert.True(aa.UnitsAffected.Single().Killed);
			Assert.False(v.Alive);
			Assert.Equal(0, v.HealthPoints);
			// After a sword kill the attacker steps into the square; after a bowshot it stays
			// where it was.
			Assert.Equal(endsOn, a.Location.BlockID);
			Assert.Equal(endsOn == 27 ? a : null, gc.GetUnitAtPosition(gc.GetBlock(27)));
			GameOver go = gc.GameOver();
			Assert.True(go.Over);
			// The only player 2 unit is dead, so the KillAllUnits game ends with player 1 as the
			// winner.
			Assert.Equal(1, go.WinningPlayer.PlayerID);
		}

		[Fact]
		public void Attack_RefusedOutOfRangeOnFriendsWithoutManaOrAfterMoving()
		{
			var gc = NewGame();
			Unit archer = Put(gc, PawnArcher, 11, P1);
			Unit knight = Put(gc, Knight, 19, P1);
			Unit foe = Put(gc, PawnFootSoldier, 35, P2);
			// Block 35 is three rows below 11, out of the bowshot's two steps.
			Assert.Equal(Success.UnitSkillOutOfRange, Hit(gc, archer, 35, PawnArcherBowshot));
			// Block 19 holds a friendly knight.
			Assert.Equal(Success.NoValidUnitFoundForAbility, Hit(gc, archer, 19, PawnArcherBowshot));
			knight.ManaPoints = 4;
			Assert.Equal(Success.UnitNotEnoughManaPoints, Hit(gc, knight, 35, KnightCharge));
			// The archer moves two steps, from 11 to 27, which leaves no move points for an
			// attack.
			Assert.Equal(Success.UnitMoved, Move(gc, archer, 27));
			Assert.Equal(Success.UnitNotEnoughMovePoints, Hit(gc, archer, 35, PawnArcherBowshot));
			// None of the refused calls changed any health or mana.
			Assert.Equal(new[] { 10, 10, 4 }, new[] { foe.HealthPoints, knight.HealthPoints, knight.ManaPoints });
		}

		[Theory]
		[InlineData(0, Success.AbilitySuccessful)]
		[InlineData(1, Success.AbilitySuccessful)]	// it flies over friends
		[InlineData(2, Success.UnitSkillOutOfRange)]	// enemies in between stop it
		public void Bowshot_ReachesTwoSquaresUnlessEnemiesBlockTheWay(int wallOf, Success expected)
		{
			var gc = NewGame();
			Unit archer = Put(gc, PawnArcher, 0, P1);
			Unit foe = Put(gc, PawnFootSoldier, 18, P2);
			// Blocks 1, 8 and 9 are every square next to corner 0, so the wall surrounds the
			// archer completely.
			if (wallOf != 0)
				foreach (int b in new[] { 1, 8, 9 })
					Put(gc, PawnArcher, b, wallOf == 1 ? P1 : P2);
			Assert.Equal(expected, Hit(gc, archer, 18, PawnArcherBowshot));
			// A bowshot that lands kills the foot soldier outright.
			Assert.Equal(wallOf == 2 ? 10 : 0, foe.HealthPoints);
		}

		[Fact]
		public void ShieldBash_DamagesAndStunsForTwoTurns()
		{
			var gc = NewGame();
			Unit rook = Put(gc, Rook, 19, P1);
			Unit foot = Put(gc, PawnFootSoldier, 27, P2);
			Assert.Equal(Success.AbilitySuccessful, Hit(gc, rook, 27, RookShieldBash));
			// The stun holds through two opponent turns and lifts on the third.
			Assert.Equal(new[] { 1, 5 }, new[] { foot.HealthPoints, rook.ManaPoints });	// 10 - round(10 * 0.8 + 1); 10 - 5
			gc.NextOpponentTurn();
			Assert.Null(gc.UnitMayMoveToPoints(foot.UnitID));
			gc.NextOpponentTurn();
			Assert.Null(gc.UnitMayMoveToPoints(foot.UnitID));
			gc.NextOpponentTurn();
			Assert.NotNull(gc.UnitMayMoveToPoints(foot.UnitID));
		}

		[Fact]
		public void Heal_RestoresUpToFullAndRefusesUnhurtFriends()
		{
			var gc = NewGame();
			Unit queen = Put(gc, Queen, 27, P1);
			Unit foot = Put(gc, PawnFootSoldier, 43, P1);
			// A friend at full health is refused as a heal target.
			Assert.Equal(Success.NoValidUnitFoundForAbility, Hit(gc, queen, 43, QueenHeal));
			foot.HealthPoints = 4;
			Assert.Equal(Success.AbilitySuccessful, gc.AttackMapPoint(queen, gc.GetBlock(43), QueenHeal, out AttackAftermath aa));
			// The heal adds 6 HP, bringing the soldier from 4 back to 10.
			Assert.Equal(new[] { 6, 10, 9 }, new[] { aa.UnitsAffected.Single().DeltaHP, foot.HealthPoints, queen.ManaPoints });
		}

		[Theory]
		[InlineData(28, Success.FriendlyUnitOnTileAlready)]
		[InlineData(26, Success.EnemyUnitOnTileAlready)]
		[InlineData(19, Success.UnitNotAllowedOnTerrain)]	// mountain
		[InlineData(51, Success.UnitNotEnoughMovePoints)]	// three steps
		[InlineData(43, Success.UnitMoved)]	// two steps
		public void Move_OnlyToFreeAllowedSquaresWithinMovePoints(int to, Success expected)
		{
			var gc = NewGame();
			// The foot soldier at 27 has 2 move points; 28 holds a friend, 26 an enemy, 19 is now
			// mountain, 43 is two rows down and 51 is three.
			gc.SetBlockTerrain(19, TerrainTypes.Mountain);
			Unit foot = Put(gc, PawnFootSoldier, 27, P1);
			Put(gc, PawnArcher, 28, P1);
			Put(gc, PawnArcher, 26, P2);
			Assert.Equal(expected, Move(gc, foot, to));
			bool moved = expected == Success.UnitMoved;
			Assert.Equal(moved ? to : 27, foot.Location.BlockID);
			Assert.Equal(moved ? null : foot, gc.GetUnitAtPosition(gc.GetBlock(27)));
			// A successful move spends all move points and ends player 1's plays; a refused one
			// leaves both untouched.
			Assert.Equal(moved ? 0 : 2, foot.MovePoints);
			Assert.Equal(!moved, gc.PlayerHasPlaysLeft(1));
		}

		/// <summary>
		/// A unit in the corner; the three squares around it hold a terrain, or friends (0).
		/// </summary>
		[Theory]
		[InlineData(7, 2, 9)]	// foot soldier, 2 move points, grass: all two steps away
		[InlineData(7, 4, 4)]	// forest costs it 2: entered, not passed
		[InlineData(7, 1, 4)]	// water costs 10: one step in all the same, nothing past it
		[InlineData(7, 6, 1)]	// mountain: not allowed
		[InlineData(7, 0, 4)]	// friends stop it
		[InlineData(4, 0, 16)]	// a knight jumps them: all three steps away
		public void Reach_FollowsMovePointsTerrainCostAndFriends(int archetype, int around, int reachable)
		{
			var gc = NewGame();
			// With around = 0 the three squares next to the corner hold friendly archers;
			// otherwise they get the terrain with that ID.
			foreach (int b in new[] { 1, 8, 9 })
				if (around == 0)
					Put(gc, PawnArcher, b, P1);
				else
					gc.SetBlockTerrain(b, TerrainTypes.TerrainTypesByID[around]);
			Unit u = Put(gc, ArchetypesByID[archetype], 0, P1);
			Assert.Equal(reachable, gc.UnitMayMoveToPoints(u.UnitID).Count);
		}

		[Fact]
		public void Create_HoldsToLimitsAndTerrainPerPlayerPerGame()
		{
			var gc = NewGame();
			// After one queen, none are left to player 1, so a second queen is refused.
			Assert.NotNull(gc.CreateUnitAtPosition(null, Queen, gc.GetBlock(20), P1, true, out int left));
			Assert.Equal(0, left);
			Assert.Null(Put(gc, Queen, 21, P1));
			// The queen limit counts per player, so player 2 can still place one.
			Assert.NotNull(Put(gc, Queen, 44, P2));
			gc.SetBlockTerrain(30, TerrainTypes.Mountain);
			// A knight cannot be placed on mountain terrain.
			Assert.Null(Put(gc, Knight, 30, P1));
			Assert.Equal(1, gc.GetUnitCount(P1));
			// Setting the game up again resets the per-game limits.
			gc.SetupSinglePlayerGame(1, MapType.Plains, TeamColor.Red, Strat.Neutral, P1, P2, false);
			Assert.NotNull(Put(gc, Queen, 20, P1));
		}

		/// <summary>
		/// The loser's other great piece dies first and the game goes on; then its target dies.
		/// </summary>
		[Theory]
		[InlineData("Regicide", 2)]
		[InlineData("Dragoncide", 1)]
		public void KillArchetype_EndsWhenOneSidesTargetDies(string victory, int loserId)
		{
			Dictionary<int, int> opt = victory == "Regicide" ? Victories.Regicide : Victories.Dragoncide;
			var gc = NewGame(VictoryType.KillArchetype, opt);
			Player loser = loserId == 1 ? P1 : P2, winner = loserId == 1 ? P2 : P1;
			Put(gc, Queen, 0, winner);
			Put(gc, Dragonknight, 7, winner);
			// The victory options map a player ID to the archetype ID that player must lose.
			Unit target = Put(gc, ArchetypesByID[opt[loserId]], 27, loser);
			Unit other = Put(gc, target.Archetype == Queen ? Dragonknight : Queen, 29, loser);
			// With 1 HP each, a single sword hit kills either piece.
			other.HealthPoints = target.HealthPoints = 1;
			// Block 21 is one step above 29.
			Assert.Equal(Success.AbilitySuccessful, Hit(gc, Put(gc, PawnFootSoldier, 21, winner), 29, FootSword));
			Assert.False(other.Alive);
			Assert.False(gc.GameOver().Over);
			Assert.Equal(Success.AbilitySuccessful, Hit(gc, Put(gc, PawnFootSoldier, 19, winner), 27, FootSword));
			GameOver go = gc.GameOver();
			Assert.True(go.Over);
			Assert.Equal(winner.PlayerID, go.WinningPlayer.PlayerID);
		}

		[Fact]
		public void CaptureCastle_WonOnTheEnemyCastleNotOnOnesOwn()
		{
			// Player 1's castles are 3 and 4, and player 2's are 59 and 60.
			var gc = NewGame(VictoryType.CaptureTerrainType, Victories.CaptureCastle);
			Put(gc, Queen, 4, P1);
			Put(gc, Queen, 60, P2);
			Unit foot = Put(gc, PawnFootSoldier, 51, P1);
			// Player 2's queen on its own castle at 60 does not win.
			Assert.False(gc.GameOver().Over);
			// Block 51 is one step from the enemy castle at 59.
			Assert.Equal(Success.UnitMoved, Move(gc, foot, 59));
			GameOver go = gc.GameOver();
			Assert.True(go.Over);
			Assert.Equal(1, go.WinningPlayer.PlayerID);
		}

		/// <summary>
		/// What SaveGame writes; ContinueGame reads it back, sets the map, then the game up on it.
		/// </summary>
		[Fact]
		public void SavedGame_RoundTripsThroughXmlAndContinuesOnTheSameBoard()
		{
			var gc = NewGame(VictoryType.CaptureTerrainType, Victories.CaptureCastle, MapType.Normal);
			Unit foot = Put(gc, PawnFootSoldier, 27, P2);
			// The shield bash leaves a stun on the foot soldier, so the save carries an effect.
			Assert.Equal(Success.AbilitySuccessful, Hit(gc, Put(gc, Rook, 19, P1), 27, RookShieldBash));
			LoadGameData lgd = new LoadGameData()
			{
				Map = gc.GetMapSerializable(),
				Player1UnitsAndTerrain = gc.GetUnitsAndTerrainForWWW(true, 1),
				Player2UnitsAndTerrain = gc.GetUnitsAndTerrainForWWW(true, 2),
				Score = 1990, Level = 1, MapType = (int)MapType.Normal, Strat = (int)Strat.Neutral, VictoryType = (int)gc.Victory,
				VictoryOptIDs = gc.VictoryOptID.Select(kv => new VictoryArray() { PlayerID = kv.Key, OptionID = kv.Value }).ToList(),
			};
			string xml = Serializer.SerializeLoadGameData(lgd);
			LoadGameData back = Serializer.DeserializeLoadGameData(xml);
			// A second serialization must produce identical XML.
			Assert.Equal(xml, Serializer.SerializeLoadGameData(back));
			var saved = back.Player2UnitsAndTerrain.UnitSerialized.Single();
			// The saved unit records Alive as 1 and keeps its stun.
			Assert.Equal(new[] { foot.UnitID, 27, foot.HealthPoints, 1, Effects.Stun.EffectID }, new[] { saved.UnitID, saved.LocationBlockID, saved.HealthPoints, saved.Alive, saved.EffectedByEffectID.Single().EffectID });
			Dictionary<int, int> opt = back.VictoryOptIDs.ToDictionary(v => v.PlayerID, v => v.OptionID);
			Assert.Equal(Victories.CaptureCastle, opt);

			var gc2 = new GameControl();
			gc2.SetupMap(back);
			gc2.VictorySetup((VictoryType)back.VictoryType, opt);
			// The same setup order as NewGame, on the map SetupMap placed, with true as the final
			// flag.
			gc2.SetupSinglePlayerGame(back.Level, (MapType)back.MapType, (TeamColor)back.Player1UnitsAndTerrain.TeamColor, (Strat)back.Strat, P1, P2, true);
			for (int id = 0; id < 64; id++)
				Assert.Equal(gc.GetBlock(id).TerrainTypeID, gc2.GetBlock(id).Terrain.TerrainTypeID);
			Unit again = gc2.CreateUnitAtPosition(saved.UnitID, ArchetypesByID[saved.ArchetypeID], gc2.GetBlock(saved.LocationBlockID), P2, true, out _);
			Assert.Same(again, gc2.GetUnitAtPosition(gc2.GetBlock(27)));
		}

		/// <summary>
		/// Online: the master sends its map, its units (they arrive as id + 100) and a turn.
		/// </summary>
		[Fact]
		public void OnlineMapUnitsAndTurn_RoundTripThroughXml()
		{
			var master = NewGame();
			master.SetBlockTerrain(40, TerrainTypes.Water);
			master.SetBlockTerrain(13, TerrainTypes.Mountain);
			Unit foot = Put(master, PawnFootSoldier, 12, P1);
			var slave = new GameControl();
			// The slave gets the master's map as XML and then plays player 2 as blue.
			slave.SetupMap(Serializer.SerializeMap(master.GetMapSerializable()));
			slave.SetupSinglePlayerGame(1, MapType.Plains, TeamColor.Blue, Strat.Neutral, P2, P1, true);
			Assert.Equal(TerrainTypes.Water, slave.GetBlock(40).Terrain);
			Unit mine = Put(slave, PawnFootSoldier, 20, P2);

			UnitsAndTerrainSerializable uat = Serializer.DeserializeUnitsAndTerrain(Serializer.SerializeUnitsAndTerrain(master.GetUnitsAndTerrainForWWW(false, 1)));
			// Only the mountain on 13 shows up as custom terrain; the water on 40 arrived with the
			// map.
			Assert.Equal(new[] { 13, TerrainTypes.Mountain.TerrainTypeID }, uat.CustomTerrains.SelectMany(t => new[] { t.Blocked.BlockID, t.TerrainID }));
			foreach (var us in uat.UnitSerialized)
				slave.CreateUnitAtPosition(us.UnitID + 100, ArchetypesByID[us.ArchetypeID], slave.GetBlock(us.LocationBlockID), P1, us.Alive == 1, out _);
			Assert.Equal(12, slave.GetUnit(foot.UnitID + 100).Location.BlockID);

			// The turn names the unit by its ID on the master; the foot soldier at 12 swords the
			// slave's unit one step away on 20.
			Turn turn = Serializer.DeserializeTurn(Serializer.SerializeTurn(new Turn() { AttackerUnitID = foot.UnitID, AttackIDUsed = FootSword.AttackID, ToBlockID = 20, TurnOver = true }));
			Assert.NotNull(slave.WWWPlayer2Turn(turn));
			Assert.False(mine.Alive);
			// The sword kill moves the received unit onto 20.
			Assert.Equal(20, slave.GetUnit(foot.UnitID + 100).Location.BlockID);
		}
	}
}
