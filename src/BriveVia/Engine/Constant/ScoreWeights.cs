/*
 * Holds tunable score weights for moves, attacks, buffs and unit formations, with built-in
 * defaults on every field. The constructor creates the nested weight groups. SetLevel overwrites
 * every value from a Seed's score sections and rebuilds the formation distance table from the
 * Seed's list of preferred distances. Values are read through the Move, Attack and Forms
 * properties and the top-level fields.
 */
using System;
using System.Collections.Generic;
using BriveVia.Engine.Entity;
using BriveVia.Engine.Entity.Score;

namespace BriveVia.Engine.Constant
{
	public class ScoreWeights
    {
        /// <summary>
        /// Each nested group is created here because SetLevel writes into them directly. The
        /// defaults set on their fields hold until SetLevel runs.
        /// </summary>
        public ScoreWeights()
		{
            Move = new ScoreMoves();
            Attack = new ScoreAttacks();
            Forms = new ScoreFormations();
		}

        /// <summary>
        /// The setters allow a whole group to be swapped out, and SetLevel then writes into
        /// whatever object is in place.
        /// </summary>
        public ScoreMoves Move
        {
            get;
            set;
        }

        public ScoreAttacks Attack 
        {
            get;
            set;
        }

        public ScoreFormations Forms
        {
            get;
            set;
        }

		/// <summary>
		/// A base amount to get your ass in gear
		/// </summary>
		public float ExecuteBareMinimum = 0f;

		/// <summary>
		/// This is bad
		/// </summary>
		public float LosesGame = -50000f;

		/// <summary>
		/// This is a good thing
		/// </summary>
		public float WinsGame = +50000f;

		/// <summary>
		/// Be careful not to get your ass kicked standing still.
		/// </summary>
		public float GetsKilledByStandingStill = -500f;


        /// <summary>
        /// Eight archetype slots, by default holding the listed archetypes in a fixed order, plus a
        /// distance table. DistanceScoreFactor stays null until SetLevel builds it. It is indexed
        /// by a left archetype, then a right archetype, then a distance, and gives a float factor.
        /// </summary>
        public class ScoreFormations
        {
            public WESS.TraditionalArchetype ScoreTraditionalArchetype1 = WESS.TraditionalArchetype.Tank;
            public WESS.TraditionalArchetype ScoreTraditionalArchetype2 = WESS.TraditionalArchetype.Melee;
            public WESS.TraditionalArchetype ScoreTraditionalArchetype3 = WESS.TraditionalArchetype.Healer;
            public WESS.TraditionalArchetype ScoreTraditionalArchetype4 = WESS.TraditionalArchetype.Range;
            public WESS.TraditionalArchetype ScoreTraditionalArchetype5 = WESS.TraditionalArchetype.Mage;
            public WESS.TraditionalArchetype ScoreTraditionalArchetype6 = WESS.TraditionalArchetype.Support;
            public WESS.TraditionalArchetype ScoreTraditionalArchetype7 = WESS.TraditionalArchetype.Mine;
            public WESS.TraditionalArchetype ScoreTraditionalArchetype8 = WESS.TraditionalArchetype.Spy;

            public Dictionary<WESS.TraditionalArchetype, Dictionary<WESS.TraditionalArchetype, Dictionary<int, float>>> 
                DistanceScoreFactor;
        }

        // params/archetypes for score weights
        public class ScoreMoves
        {
			/// <summary>
			/// score diff per def level, ex: 10 defense + 2 weight = 20
			/// </summary>
            public float Defense = 1;

			/// <summary>
			/// score diff
			/// </summary>
            public float TerrainGrantsBonus = 1;

            /// <summary>
            /// The one integer in this group; SetLevel copies it without a float cast.
            /// </summary>
            public int LowHealthPointMark = 5;
            public float LowOnHealth = - 1;

			/// <summary>
			/// score diff
			/// </summary>
            public float PostMoveAttackScoreWeight = 25;

			/// <summary>
			/// score diff
			/// </summary>
            public float RatioDistanceMoveFairlyCloserToEnemy = 2;

			/// <summary>
			/// score diff
			/// </summary>
            public float RatioDistanceMoveSlightlyCloserToEnemy = 1;

			/// <summary>
			/// score diff
			/// </summary>
            public float RatioDistanceMoveSlightlyAwayToEnemy = -1;

			/// <summary>
			/// score diff
			/// </summary>
            public float RatioDistanceMoveFairlyAwayToEnemy = -2;

			/// <summary>
			/// score diff
			/// </summary>
            public float GetsKilledByMovingHere = -500f;

			/// <summary>
			/// score diff
			/// </summary>
            public float GetsKilledByMovingHereByABetterGuyWhoMovesHereAfterwards = -50;

			/// <summary>
			/// score diff, hurt by moving here because of enemy block 
			/// </summary>
            public float GetsHurtByMovingHereHP = -2;

			/// <summary>
			/// score diff, hurt mana by moving here because of enemy block 
			/// </summary>
            public float GetsHurtByMovingHereMana = -2;

			/// <summary>
			/// Penalizing enemy unit for being on the block and they are moving off of it
			/// </summary>
            public float MovingOffEnemysGoalForVictoryTerrainType = 1;
        }

        /// <summary>
        /// Score on executing an attack
        /// </summary>
        public class ScoreAttacks
        {
            public class Enemy
            {
                public float DeltaHP = -11;

                public float DeltaMana = -1;
                public float Kill = 400;
            }

            /// <summary>
            /// By default healing and restoring a friend's mana score positively, damaging a friend
            /// scores negatively, and killing one costs 10000.
            /// </summary>
            public class Friend
            {
                /// <summary>
                /// negative penalty for hurting yourself for starters (shame)
                /// </summary>
                public float DeltaHPDidDamage = -1;

                public float DeltaHPHealed = 1;
                public float DeltaMana = 1;

                // Don't kill your friends! no no
                public float Kill = -10000;
            }

            public class Buff
            {
                public float LastForTurns = 1;
                /// <summary>
                /// 5 * 45 is a compile-time constant, so the default is 225.
                /// </summary>
                public float BonusBaneValue = 5 * 45;
                public float AuraedRange = 1;
                public float AuraedEmitsToFriends = 3;
                public float AuraedEmitsToEnemies = 3;
            }

            /// <summary>
            /// The three groups are created up front so SetLevel can assign their fields without
            /// null checks.
            /// </summary>
            public ScoreAttacks()
            {
                Enemys = new Enemy();
                Friends = new Friend();
                Buffs = new Buff();
            }

            public Enemy Enemys;
            public Friend Friends;
            public Buff Buffs;
        }

        /// <summary>
        /// Copies every weight from the seed's ScoWeight, ScoMove, ScoAttack and ScoFormation
        /// sections, overwriting the defaults. It relies on Move, Attack and Forms and their nested
        /// groups already existing, as the constructor leaves them. Numeric weights go through a
        /// float cast, while LowHealthPointMark and the archetype slots are assigned unchanged.
        /// </summary>
        public void SetLevel(Seed seeds)
        {
            Lo.g("SetLevel");

            this.ExecuteBareMinimum = (float)seeds.ScoWeight.Base_ExecuteBareMinimum;
            this.LosesGame = (float)seeds.ScoWeight.Base_LosesGame;
            this.WinsGame = (float)seeds.ScoWeight.Base_WinsGame;
            this.GetsKilledByStandingStill = (float)seeds.ScoWeight.Base_GetsKilledByStandingStill;

            this.Move.Defense = (float)seeds.ScoMove.Defense;
            this.Move.TerrainGrantsBonus = (float)seeds.ScoMove.TerrainGrantsBonus;
            this.Move.LowHealthPointMark = seeds.ScoMove.LowHealthPointMark;
            this.Move.LowOnHealth = (float)seeds.ScoMove.LowOnHealth;
            this.Move.PostMoveAttackScoreWeight = (float)seeds.ScoMove.PostMoveAttackScoreWeight;
            this.Move.RatioDistanceMoveFairlyCloserToEnemy = (float)seeds.ScoMove.RatioDistanceMoveFairlyCloserToEnemy;
            this.Move.RatioDistanceMoveSlightlyCloserToEnemy = (float)seeds.ScoMove.RatioDistanceMoveSlightlyCloserToEnemy;
            this.Move.RatioDistanceMoveSlightlyAwayToEnemy = (float)seeds.ScoMove.RatioDistanceMoveSlightlyAwayToEnemy;
            this.Move.RatioDistanceMoveFairlyAwayToEnemy = (float)seeds.ScoMove.RatioDistanceMoveFairlyAwayToEnemy;
            this.Move.GetsKilledByMovingHere = (float)seeds.ScoMove.GetsKilledByMovingHere;
            this.Move.GetsKilledByMovingHereByABetterGuyWhoMovesHereAfterwards = (float)seeds.ScoMove.GetsKilledByMovingHereByABetterGuyWhoMovesHereAfterwards;
            this.Move.GetsHurtByMovingHereHP = (float)seeds.ScoMove.GetsHurtByMovingHereHP;
            this.Move.GetsHurtByMovingHereMana = (float)seeds.ScoMove.GetsHurtByMovingHereMana;
            this.Move.MovingOffEnemysGoalForVictoryTerrainType = (float)seeds.ScoMove.MovingOffEnemysGoalForVictoryTerrainType;

            // The Enemy_, Friend_ and Buff_ prefixed seed values fill the matching nested attack
            // groups.
            this.Attack.Enemys.DeltaHP = (float)seeds.ScoAttack.Enemy_DeltaHP;
            this.Attack.Enemys.DeltaMana = (float)seeds.ScoAttack.Enemy_DeltaMana;
            this.Attack.Enemys.Kill = (float)seeds.ScoAttack.Enemy_Kill;

            this.Attack.Friends.DeltaHPDidDamage = (float)seeds.ScoAttack.Friend_DeltaHPDidDamage;
            this.Attack.Friends.DeltaHPHealed = (float)seeds.ScoAttack.Friend_DeltaHPHealed;
            this.Attack.Friends.DeltaMana = (float)seeds.ScoAttack.Friend_DeltaMana;
            this.Attack.Friends.Kill = (float)seeds.ScoAttack.Friend_Kill;

            this.Attack.Buffs.LastForTurns = (float)seeds.ScoAttack.Buff_LastForTurns;
            this.Attack.Buffs.BonusBaneValue = (float)seeds.ScoAttack.Buff_BonusBaneValue;
            this.Attack.Buffs.AuraedRange = (float)seeds.ScoAttack.Buff_AuraedRange;
            this.Attack.Buffs.AuraedEmitsToFriends = (float)seeds.ScoAttack.Buff_AuraedEmitsToFriends;
            this.Attack.Buffs.AuraedEmitsToEnemies = (float)seeds.ScoAttack.Buff_AuraedEmitsToEnemies;

            // The eight formation slots are copied in order, slot 1 through slot 8, replacing the
            // default archetypes.
            this.Forms.ScoreTraditionalArchetype1 = seeds.ScoFormation.ScoreTraditionalArchetype1;
            this.Forms.ScoreTraditionalArchetype2 = seeds.ScoFormation.ScoreTraditionalArchetype2;
            this.Forms.ScoreTraditionalArchetype3 = seeds.ScoFormation.ScoreTraditionalArchetype3;
            this.Forms.ScoreTraditionalArchetype4 = seeds.ScoFormation.ScoreTraditionalArchetype4;
            this.Forms.ScoreTraditionalArchetype5 = seeds.ScoFormation.ScoreTraditionalArchetype5;
            this.Forms.ScoreTraditionalArchetype6 = seeds.ScoFormation.ScoreTraditionalArchetype6;
            this.Forms.ScoreTraditionalArchetype7 = seeds.ScoFormation.ScoreTraditionalArchetype7;
            this.Forms.ScoreTraditionalArchetype8 = seeds.ScoFormation.ScoreTraditionalArchetype8;

            // The distance table is rebuilt from scratch on each call, so entries from an earlier
            // level don't survive. An empty list leaves it empty.
            this.Forms.DistanceScoreFactor = new Dictionary<WESS.TraditionalArchetype, Dictionary<WESS.TraditionalArchetype, Dictionary<int, float>>>();
            foreach (FormationPreferedDistance formationPrefDistance in seeds.ScoFormation.FormationPreferedDistances)
            {
                Dictionary<WESS.TraditionalArchetype, Dictionary<int, float>> archTA;
                // Inner dictionaries are created the first time each left archetype, and each left
                // and right pair, appears. For example, entries (Tank, Healer, 1, 0.5) and (Tank,
                // Healer, 2, 0.2) give DistanceScoreFactor[Tank][Healer] holding 1 mapped to 0.5
                // and 2 mapped to 0.2.
                if (!this.Forms.DistanceScoreFactor.TryGetValue(formationPrefDistance.TraditionalArchetypeIDLeft, out archTA))
                {
                    archTA = new Dictionary<WESS.TraditionalArchetype, Dictionary<int, float>>();
                    this.Forms.DistanceScoreFactor[formationPrefDistance.TraditionalArchetypeIDLeft] = archTA;
                }

                Dictionary<int, float> distances;
                if (!archTA.TryGetValue(formationPrefDistance.TraditionalArchetypeIDRight, out distances))
                {
                    distances = new Dictionary<int, float>();
                    archTA[formationPrefDistance.TraditionalArchetypeIDRight] = distances;
                }

                // When a left, right and distance triple repeats, the value of the last such entry
                // in the list is kept.
                distances[formationPrefDistance.Distance] = (float)formationPrefDistance.Value;
            }
        }
    }
}
