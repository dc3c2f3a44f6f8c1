using System.Collections.Generic;
using System.Reflection;
using BriveVia.Engine.Business;
using BriveVia.Engine.Constant;
using BriveVia.Engine.Data;
using BriveVia.Engine.Entity;
using BriveVia.Engine.Host;
using SydeNia.Engine.Constant;
using SydeNia.Engine.Entity;
using SydeNia.Engine.Host;
using Xunit;
using Attack = BriveVia.Engine.Entity.Attack;

namespace SydeNia.Tests
{
	/// <summary>
	/// Issues 5 and 15: rule slips that gave wrong results in play, each run the way the game runs it.
	/// </summary>
	public class EngineRuleTests
	{
		const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>
		/// A new game as StartNewGame sets it up (victory first, then SetupSinglePlayerGame), on an
		/// all-grass board so no random terrain gets in the way.
		/// </summary>
		static GameControl NewGame(int level, WESS.VictoryType victory = WESS.VictoryType.KillAllUnits, Dictionary<int, int> victoryOpt = null)
		{
			var gc = new GameControl();
			gc.VictorySetup(victory, victoryOpt);
			gc.SetupSinglePlayerGame(level, DWESS.MapType.Normal, WESS.TeamColor.Red, DWESS.Strat.Neutral, Players.Player1, Players.Player2, false);
			for (int id = 0; id < 64; id++)
			{
				gc.SetBlockTerrain(id, TerrainTypes.Grass);
			}
			return gc;
		}

		/// <summary>
		/// Places a unit the way deployment and loading do; block id = y * 8 + x.
		/// </summary>
		static Unit Put(GameControl gc, Archetype at, Player player, int blockID)
		{
			int left;
			Unit u = gc.CreateUnitAtPosition(null, at, gc.GetBlock(blockID), player, true, out left);
			Assert.NotNull(u);
			return u;
		}

		/// <summary>
		/// Calls a private member of the computer player (ComputerTurn) that GameControl built.
		/// </summary>
		static object Computer(GameControl gc, string method, params object[] args)
		{
			object sel = typeof(GameControl).GetField("WGame", Hidden).GetValue(gc);
			object ct = typeof(Selbemex).GetField("C", Hidden).GetValue(sel);
			return typeof(ComputerTurn).GetMethod(method, Hidden).Invoke(ct, args);
		}

		/// <summary>
		/// Item 1: no move points left means no move, for the human and for the computer's random mover.
		/// </summary>
		[Fact]
		public void UnitWithNoMovePointsDoesNotMove()
		{
			var gc = NewGame(0);
			Unit rook = Put(gc, Archetypes.Rook, Players.Player1, 27);
			Unit dk = Put(gc, Archetypes.Dragonknight, Players.Player2, 28);
			WESS.AttackAftermath aa;
			Assert.Equal(WESS.Success.AbilitySuccessful, gc.AttackMapPoint(rook, dk.Location, Attacks.RookShieldBash, out aa));

			// The rook has attacked: its move points are spent.
			Block to = gc.GetBlock(26);
			WESS.AttackAftermath? moved;
			Assert.Equal(WESS.Success.UnitNotEnoughMovePoints, gc.MoveUnitToPosition(rook, ref to, out moved));
			Assert.Equal(27, rook.Location.BlockID);

			// The dragonknight is stunned on the computer's turn (level 0 moves at random).
			gc.ComputerTurn();
			Assert.Equal(28, dk.Location.BlockID);
		}

		/// <summary>
		/// Item 2: a random member of a non-empty dictionary is always a member; and draws made
		/// within one millisecond differ, as the level-0 computer's picks of its units must.
		/// </summary>
		[Fact]
		public void RandomDictionaryMemberIsAlwaysAMemberAndVaries()
		{
			var one = new Dictionary<int, string> { { 1, "a" } };
			var ten = new Dictionary<int, string>();
			for (int i = 0; i < 10; i++)
			{
				ten[i] = "m" + i;
			}
			var seen = new HashSet<string>();
			for (int i = 0; i < 200; i++)
			{
				Assert.Equal("a", WESS.GetRandomDictionaryMember(one, null));
				seen.Add(WESS.GetRandomDictionaryMember(ten, null));
			}
			Assert.Equal(new HashSet<string>(ten.Values), seen);
		}

		/// <summary>
		/// Item 3: only a kill of the victory archetype wins the game, so a sure kill beats a scratch on it
		/// (the dragonknight is listed before the archer among the pawn's targets).
		/// </summary>
		[Fact]
		public void ComputerKillsRatherThanScratchesTheVictoryUnit()
		{
			var gc = NewGame(1, WESS.VictoryType.KillArchetype, Victories.Dragoncide);
			Put(gc, Archetypes.PawnFootSoldier, Players.Player2, 27);
			Unit dk = Put(gc, Archetypes.Dragonknight, Players.Player1, 26);
			Unit archer = Put(gc, Archetypes.PawnArcher, Players.Player1, 28);
			gc.ComputerTurn();
			Assert.Equal(dk.Archetype.HealthPoints, dk.HealthPoints);
			Assert.False(archer.Alive);
		}

		/// <summary>
		/// Item 4: the enemy anchor is a hero before a tank, wherever the tank is listed.
		/// </summary>
		[Fact]
		public void EnemyAnchorIsTheHeroEvenAfterATank()
		{
			var gc = NewGame(2);
			Put(gc, Archetypes.Knight, Players.Player2, 10);
			Put(gc, Archetypes.Rook, Players.Player1, 50);
			Unit dk = Put(gc, Archetypes.Dragonknight, Players.Player1, 52);
			object bsd = Computer(gc, "BasicData", Players.Player2);
			Assert.Same(dk, Computer(gc, "FindEnemyAnchor", Players.Player2, bsd));
		}

		/// <summary>
		/// Item 6: on water the rook's own attacks lose half their damage.
		/// </summary>
		[Theory]
		[InlineData(5)]
		[InlineData(6)]
		public void RookHitsWeakerFromWater(int attackID)
		{
			Attack attack = Attacks.AttacksByID[attackID];
			int[] dealt = new int[2];
			for (int i = 0; i < 2; i++)
			{
				var gc = NewGame(0);
				if (i == 1)
				{
					gc.SetBlockTerrain(27, TerrainTypes.Water);
				}
				Unit rook = Put(gc, Archetypes.Rook, Players.Player1, 27);
				Unit knight = Put(gc, Archetypes.Knight, Players.Player2, 28);
				WESS.AttackAftermath aa;
				Assert.Equal(WESS.Success.AbilitySuccessful, gc.AttackMapPoint(rook, knight.Location, attack, out aa));
				dealt[i] = knight.Archetype.HealthPoints - knight.HealthPoints;
			}
			Assert.True(dealt[1] < dealt[0], "grass " + dealt[0] + ", water " + dealt[1]);
		}

		/// <summary>
		/// Issue 15, find 4: an attacker loses every effect that breaks on attack, not only the first.
		/// </summary>
		[Fact]
		public void AttackingBreaksEveryBreakingEffect()
		{
			var gc = NewGame(0);
			Unit rook = Put(gc, Archetypes.Rook, Players.Player1, 27);
			Unit knight = Put(gc, Archetypes.Knight, Players.Player2, 28);
			var rage = new Effect() { EffectID = 90, Name = "Rage", BreaksOnAttack = true };
			rook.EffectedByEffectID.Add(Effects.Stun.EffectID, new EffectsAndTimeRemaining() { Effected = Effects.Stun, TurnsRemaining = 2 });
			rook.EffectedByEffectID.Add(rage.EffectID, new EffectsAndTimeRemaining() { Effected = rage, TurnsRemaining = 2 });
			WESS.AttackAftermath aa;
			Assert.Equal(WESS.Success.AbilitySuccessful, gc.AttackMapPoint(rook, knight.Location, Attacks.RookSword, out aa));
			Assert.Empty(rook.EffectedByEffectID);
		}

		/// <summary>
		/// Issue 15, finds 27 and 6: an attack on both sides hits an enemy, and an aura for both sides
		/// reaches an enemy that moves into it.
		/// </summary>
		[Fact]
		public void BothSidesAttackAndAuraReachEnemies()
		{
			var gc = NewGame(0);
			Unit rook = Put(gc, Archetypes.Rook, Players.Player1, 27);
			Unit foot = Put(gc, Archetypes.PawnFootSoldier, Players.Player2, 28);
			Unit knight = Put(gc, Archetypes.Knight, Players.Player2, 59);
			var quake = new Attack() { AttackID = 91, Name = "Quake", AttackType = AttackTypes.Physical, Range = 1, DamageToTarget = 5, AffectEnemies = true, AffectFriends = true };
			WESS.AttackAftermath aa;
			Assert.Equal(WESS.Success.AbilitySuccessful, gc.AttackMapPoint(rook, foot.Location, quake, out aa));
			Assert.True(foot.HealthPoints < foot.Archetype.HealthPoints);

			var ward = new Effect() { EffectID = 92, Name = "Ward", Auraed = new Aura() { EmitRange = 2, EmitsToFriends = true, EmitsToEnemies = true } };
			var raise = new Attack() { AttackID = 92, Name = "Ward", AffectFriends = true, ApplyEffects = new List<Effect>() { ward } };
			Assert.Equal(WESS.Success.AbilitySuccessful, gc.AttackMapPoint(rook, rook.Location, raise, out aa));
			Block to = gc.GetBlock(43);
			WESS.AttackAftermath? moved;
			Assert.Equal(WESS.Success.UnitMoved, gc.MoveUnitToPosition(knight, ref to, out moved));
			Assert.True(knight.EffectedByEffectID.ContainsKey(ward.EffectID));
		}

		/// <summary>
		/// Issue 15, find 32: a dead unit as the save writes it (no location, -1) loads.
		/// </summary>
		[Fact]
		public void SavedDeadUnitLoads()
		{
			var gc = NewGame(0);
			Unit rook = Put(gc, Archetypes.Rook, Players.Player1, 27);
			Put(gc, Archetypes.PawnFootSoldier, Players.Player2, 28);
			WESS.AttackAftermath aa;
			Assert.Equal(WESS.Success.AbilitySuccessful, gc.AttackMapPoint(rook, gc.GetBlock(28), Attacks.RookSword, out aa));
			var saved = gc.GetUnitsAndTerrainForWWW(true, Players.Player2.PlayerID).UnitSerialized[0];
			Assert.Equal(-1, saved.LocationBlockID);

			Unit back = NewGame(0).CreateUnitFromLoadGame(saved);
			Assert.Null(back.Location);
			Assert.Equal(28, back.PrevLocation.BlockID);
		}

		/// <summary>
		/// Issue 15, find 57: attacks from a move destination count enemies near that destination.
		/// </summary>
		[Fact]
		public void ComputerScoresAttacksFromWhereItMoves()
		{
			var gc = NewGame(1);
			Unit foot = Put(gc, Archetypes.PawnFootSoldier, Players.Player2, 0);
			Unit archer = Put(gc, Archetypes.PawnArcher, Players.Player1, 27);
			object bsd = Computer(gc, "BasicData", Players.Player2);
			object fromMove = System.Enum.ToObject(typeof(ComputerTurn).GetNestedType("ScoreSource", BindingFlags.NonPublic), 0);
			// The foot soldier at 0 is scored as if it stood at 19, next to the archer at 27.
			object scores = Computer(gc, "ScoreAttacks", foot, gc.GetBlock(19), 1f, 1f, bsd, archer.Location.ToVector3, fromMove, 2);
			Assert.NotEmpty((System.Collections.IList)scores);
		}

		/// <summary>
		/// Issue 15, find 17: reading a received turn builds no new serializer assembly each time.
		/// </summary>
		[Fact]
		public void ReadingTurnsReusesItsSerializer()
		{
			string turn = Serializer.SerializeTurn(new Turn() { AttackerUnitID = 1, ToBlockID = 20, TurnOver = true });
			Serializer.DeserializeTurn(turn);
			int loaded = System.AppDomain.CurrentDomain.GetAssemblies().Length;
			Assert.Equal(20, Serializer.DeserializeTurn(turn).ToBlockID);
			Assert.Equal(loaded, System.AppDomain.CurrentDomain.GetAssemblies().Length);
		}

		/// <summary>
		/// Issue 15, finds 9, 21, 28, 33 and 5: blocks and points compare by value, points step by
		/// one, and two blocks have a straight-line distance.
		/// </summary>
		[Fact]
		public void BlocksAndPointsCompareStepAndMeasure()
		{
			var gc = NewGame(0);
			Assert.Contains(gc.Cached.Map.Copy().BlocksByBlockID[5], new HashSet<Block>() { gc.GetBlock(5) });
			Assert.Equal(30f, Pathfinder.DistanceLinear(gc.GetBlock(0), gc.GetBlock(3)));

			Assert.False(new Point(1, 2, 0.2f).Equals(new Point(1, 2, 0.7f)));
			var p = new Point(2, 5, 3);
			p++;
			Assert.Equal(new Point(3, 6, 4), p);
			p--;
			p--;
			Assert.Equal(new Point(1, 4, 2), p);
		}
	}
}
