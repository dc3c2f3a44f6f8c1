/*
 * Builds a Seed of fixed scoring numbers the first time Level2 is read, and returns it on every
 * read. The getter creates the Seed and writes scalar weights into its ScoWeight, ScoFormation,
 * ScoMove and ScoAttack parts. It then makes 640 calls to F, one for each ordered pair of the
 * eight WESS.TraditionalArchetype values at each of ten signed integers from -5 to 5, with zero
 * left out. Every F call passes L2.ScoFormation.FormationPreferedDistances as its last argument,
 * so L2 must be set before the first call. Later reads find L2 already set and return it without
 * repeating any of this work.
 */
using System;
using SydeNia.Engine.Data;
using BriveVia.Engine.Entity.Score;

namespace SydeNia.Engine.Data
{
    using BriveVia.Engine.Constant;

    public static partial class SeedsHardcoded
    {
        /// <summary>
        /// Level2 is a static property with only a getter. The only writes to L2 in this property
        /// happen inside that getter, on a read that finds L2 null.
        /// </summary>
        public static Seed Level2
        {
            // All the work is done on the first read: 679 assignments and calls run once, and each
            // later read costs only the null test. L2 is assigned before it is filled, not at the
            // end. So if an exception is thrown partway through the build, a later read gets back
            // the seed with only the steps before the throw applied.
            get
            {
                // This early exit keeps the build to a single pass. Once L2 holds a Seed, every
                // assignment and F call below is skipped and L2 is returned as it stands.
                if (L2 != null)
                    return L2;

                // The Seed is created with Guid.Empty and stored in L2 before any value is
                // written, and that order is required. Every following line reaches the seed's
                // parts through L2. With L2 still null, the first access to L2.ScoWeight would
                // throw a NullReferenceException.
                L2 = new Seed(Guid.Empty);

                #region ScoreWeight
                // The base weights are written straight onto L2.ScoWeight with no null test, so
                // this group relies on the Seed constructor having created ScoWeight.
                // ScoFormation, ScoMove and ScoAttack below rely on it in the same way. Each
                // literal is a double cast to decimal; for two-place figures like 0.73, the result
                // equals the decimal literal 0.73m.
                L2.ScoWeight.Base_ExecuteBareMinimum = (decimal)0.73;
                // At -2.48, Base_LosesGame is the only negative base weight and the one largest in
                // size. It is a little over twice Base_WinsGame's 1.15 (2.48 / 1.15 ≈ 2.16), and
                // it is also the most negative number set anywhere in this getter.
                L2.ScoWeight.Base_LosesGame = (decimal)-2.48;
                L2.ScoWeight.Base_WinsGame = (decimal)1.15;
                // Base_GetsKilledByStandingStill gets 0.83, between Base_ExecuteBareMinimum (0.73)
                // and Base_WinsGame (1.15). The four base weights sum to 0.73 - 2.48 + 1.15 + 0.83
                // = 0.23.
                L2.ScoWeight.Base_GetsKilledByStandingStill = (decimal)0.83;
                #endregion
                #region ScoreFormation
                // The eight numbered archetype slots each receive a different
                // WESS.TraditionalArchetype value, so every archetype appears exactly once: Tank,
                // Healer, Range, Mine, Support, Melee, Mage, Spy. The formation calls below walk
                // the archetypes in a different order (Tank, Melee, Range, Mage, Support, Healer,
                // Mine, Spy). Only slots 1, 3, 5 and 8 hold the archetype found at the same
                // position in that walk.
                L2.ScoFormation.ScoreTraditionalArchetype1 = WESS.TraditionalArchetype.Tank;
                L2.ScoFormation.ScoreTraditionalArchetype2 = WESS.TraditionalArchetype.Healer;
                L2.ScoFormation.ScoreTraditionalArchetype3 = WESS.TraditionalArchetype.Range;
                L2.ScoFormation.ScoreTraditionalArchetype4 = WESS.TraditionalArchetype.Mine;
                L2.ScoFormation.ScoreTraditionalArchetype5 = WESS.TraditionalArchetype.Support;
                L2.ScoFormation.ScoreTraditionalArchetype6 = WESS.TraditionalArchetype.Melee;
                L2.ScoFormation.ScoreTraditionalArchetype7 = WESS.TraditionalArchetype.Mage;
                // The slots are plain assignments. The 640 F calls below name their archetypes
                // directly and read none of these eight slots, so changing a slot here leaves the
                // arguments of those calls as they are.
                L2.ScoFormation.ScoreTraditionalArchetype8 = WESS.TraditionalArchetype.Spy;
                #endregion
                #region ScoreMove
                // ScoMove receives fifteen numbers. Fourteen are two-place doubles cast to
                // decimal. They range from TerrainGrantsBonus at 0.95, the largest, down to
                // GetsKilledByMovingHere at -1.06, the most negative. Defense gets 0.12.
                L2.ScoMove.Defense = (decimal)0.12;
                L2.ScoMove.TerrainGrantsBonus = (decimal)0.95;
                // LowHealthPointMark is the one ScoMove member given a bare integer literal, -2,
                // with no decimal cast. Because it is assigned directly, the property's type must
                // accept an int.
                L2.ScoMove.LowHealthPointMark = -2;
                L2.ScoMove.LowOnHealth = (decimal)0.46;
                // PostMoveAttackScore and PostMoveAttackScoreWeight are set as two separate
                // figures, 0.30 and 0.10. The second is one third of the first (0.10 / 0.30).
                L2.ScoMove.PostMoveAttackScore = (decimal)0.30;
                L2.ScoMove.PostMoveAttackScoreWeight = (decimal)0.10;
                // The four RatioDistance weights step down in the order fairly closer, slightly
                // closer, slightly away, fairly away: 0.15, -0.15, -0.59, -0.61. The two closer
                // values have equal size and opposite signs. The two away values differ by only
                // 0.02.
                L2.ScoMove.RatioDistanceMoveFairlyCloserToEnemy = (decimal)0.15;
                L2.ScoMove.RatioDistanceMoveSlightlyCloserToEnemy = (decimal)-0.15;
                L2.ScoMove.RatioDistanceMoveSlightlyAwayToEnemy = (decimal)-0.59;
                L2.ScoMove.RatioDistanceMoveFairlyAwayToEnemy = (decimal)-0.61;
                // At -1.06, GetsKilledByMovingHere is the most negative ScoMove number. The
                // longer-named member on the next line gets -0.50, a little under half its size
                // (0.50 / 1.06 ≈ 0.47).
                L2.ScoMove.GetsKilledByMovingHere = (decimal)-1.06;
                L2.ScoMove.GetsKilledByMovingHereByABetterGuyWhoMovesHereAfterwards = (decimal)-0.50;
                // The two GetsHurtByMovingHere members have opposite signs: -0.08 for HP and 0.58
                // for Mana. The Mana figure is more than seven times the HP figure in size (0.58 /
                // 0.08 = 7.25).
                L2.ScoMove.GetsHurtByMovingHereHP = (decimal)-0.08;
                L2.ScoMove.GetsHurtByMovingHereMana = (decimal)0.58;
                // At -0.03, MovingOffEnemysGoalForVictoryTerrainType is the ScoMove number closest
                // to zero. It closes the group, and nothing later in this getter reads any ScoMove
                // member.
                L2.ScoMove.MovingOffEnemysGoalForVictoryTerrainType = (decimal)-0.03;
                #endregion
                #region ScoreAttack
                // ScoAttack receives twelve numbers in three families: Enemy_, Friend_ and Buff_.
                // Within the Enemy_ family the signs differ: DeltaHP gets -0.59, while DeltaMana
                // (0.79) and Kill (0.91) are positive.
                L2.ScoAttack.Enemy_DeltaHP = (decimal)-0.59;
                L2.ScoAttack.Enemy_DeltaMana = (decimal)0.79;
                L2.ScoAttack.Enemy_Kill = (decimal)0.91;
                // Friend_DeltaHPDidDamage at 1.64 is the largest positive number set anywhere in
                // this getter, above every formation value (the formation values peak at 1.4).
                // Friend_DeltaHPHealed follows at 1.40.
                L2.ScoAttack.Friend_DeltaHPDidDamage = (decimal)1.64;
                L2.ScoAttack.Friend_DeltaHPHealed = (decimal)1.40;
                // The remaining two Friend_ weights are negative, -1.07 for DeltaMana and -1.26
                // for Kill. So the Friend_ family splits into two positive and two negative
                // numbers.
                L2.ScoAttack.Friend_DeltaMana = (decimal)-1.07;
                L2.ScoAttack.Friend_Kill = (decimal)-1.26;
                // The five Buff_ weights run 0.58, 0.66, 0.18, -1.13 and -0.76. The three that
                // describe the buff itself are positive. Both aura emission weights are negative,
                // with EmitsToFriends the larger in size.
                L2.ScoAttack.Buff_LastForTurns = (decimal)0.58;
                L2.ScoAttack.Buff_BonusBaneValue = (decimal)0.66;
                L2.ScoAttack.Buff_AuraedRange = (decimal)0.18;
                L2.ScoAttack.Buff_AuraedEmitsToFriends = (decimal)-1.13;
                L2.ScoAttack.Buff_AuraedEmitsToEnemies = (decimal)-0.76; 
                #endregion

                #region Formation Potent Tank
                // Formation values start here. Each F call passes the first archetype, the second
                // archetype, a signed integer, a decimal and the shared
                // FormationPreferedDistances. In this Tank region the first archetype is always
                // Tank, and the second walks Tank, Melee, Range, Mage, Support, Healer, Mine, Spy,
                // ten calls each. The integer runs -5 to -1, then 1 to 5. Tank with Tank goes from
                // -0.9 at -5 to 0.8 at 5, and its ten values sum to 1.7.
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Tank, -5, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Tank, -4, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Tank, -3, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Tank, -2, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Tank, -1, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                // The sign of the integer matters. For Tank with Tank, -1 gets 0.4 but 1 gets
                // -0.8, so the negative and positive sides are separate entries and not mirror
                // images of each other.
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Tank, 1, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Tank, 2, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Tank, 3, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Tank, 4, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Tank, 5, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                // Tank with Melee peaks at 0.9 at 2 and bottoms at -0.9 at -5. The pair order
                // matters: at -4 this pair passes -0.2, while Melee with Tank passes -1.1 at the
                // same integer. Swapping the two archetypes therefore names a different entry.
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Melee, -5, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Melee, -4, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Melee, -3, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                // (decimal)(0.0) converts to a decimal zero. Zero entries such as this one are
                // still passed to F, so the pair gets an explicit zero at this integer and is not
                // skipped.
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Melee, -2, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Melee, -1, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Melee, 1, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Melee, 2, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Melee, 3, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Melee, 4, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Melee, 5, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                // Tank with Range passes 0.0 at -5. Its lowest value, -0.7, sits at 2 and its
                // highest, 0.9, at 3, so two neighbouring integers differ by 1.6.
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Range, -5, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Range, -4, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Range, -3, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Range, -2, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Range, -1, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Range, 1, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Range, 2, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Range, 3, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Range, 4, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Range, 5, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                // Tank with Mage gets 0.9 at both -1 and 1, the only Tank pair whose two values
                // next to zero are equal. Eight of its ten values are positive; the two negatives
                // are -0.3 at -5 and -0.4 at 5.
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Mage, -5, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Mage, -4, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Mage, -3, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Mage, -2, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Mage, -1, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Mage, 1, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Mage, 2, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Mage, 3, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Mage, 4, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Mage, 5, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                // Tank with Support holds the highest Tank-region value, 1.3 at -1. Right across
                // zero, at 1, it drops to -0.9, a change of 2.2 between the two integers nearest
                // zero.
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Support, -5, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Support, -4, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Support, -3, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Support, -2, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Support, -1, (decimal)(1.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Support, 1, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Support, 2, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Support, 3, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Support, 4, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Support, 5, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                // Tank with Healer is the only pair in this getter with no positive value. Its
                // best is 0.0 at 3. The negative side falls steadily, -0.1, -0.2, -0.3, -0.5,
                // -0.6, as the integer goes from -5 to -1. The ten values sum to -3.3.
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Healer, -5, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Healer, -4, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Healer, -3, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Healer, -2, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Healer, -1, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Healer, 1, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Healer, 2, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Healer, 3, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Healer, 4, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Healer, 5, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                // Tank with Mine gets 0.6 at both 1 and 2, then falls to -0.9 at 3. It ends at 0.0
                // at 5, after -0.1 at 4.
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Mine, -5, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Mine, -4, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Mine, -3, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Mine, -2, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Mine, -1, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Mine, 1, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Mine, 2, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Mine, 3, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Mine, 4, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Mine, 5, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                // Tank with Spy closes the Tank region. Its highest value is 0.4, at both -1 and
                // 3, and its lowest is -0.7 at 1. The spread between them is 1.1.
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Spy, -5, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Spy, -4, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Spy, -3, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Spy, -2, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Spy, -1, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Spy, 1, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Spy, 2, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Spy, 3, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Spy, 4, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Tank, WESS.TraditionalArchetype.Spy, 5, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                #endregion
                #region Formation Potent Melee
                // The Melee region follows the same inner order, with Melee as the first archetype
                // throughout. Melee with Tank runs from -1.1 at -4 to 1.0 at 5, and passes 0.0 at
                // both -5 and 2.
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Tank, -5, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Tank, -4, (decimal)(-1.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Tank, -3, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Tank, -2, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Tank, -1, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Tank, 1, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Tank, 2, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Tank, 3, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Tank, 4, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Tank, 5, (decimal)(1.0), L2.ScoFormation.FormationPreferedDistances);
                // Melee with Melee gets 0.7 at both -2 and -1 and peaks at 0.9 at 2. Its lowest
                // value, -0.6, appears twice, at -4 and at 5. It passes zeros at -5 and 4.
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Melee, -5, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Melee, -4, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Melee, -3, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Melee, -2, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Melee, -1, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Melee, 1, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Melee, 2, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Melee, 3, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Melee, 4, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Melee, 5, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                // Melee with Range starts at its highest, 0.9 at -5, and reaches its lowest, -1.1,
                // at 3. Its mirror pair, Range with Melee, gets 1.0 at 1 where this pair gets only
                // 0.3.
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Range, -5, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Range, -4, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Range, -3, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Range, -2, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Range, -1, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Range, 1, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Range, 2, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Range, 3, (decimal)(-1.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Range, 4, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Range, 5, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                // Melee with Mage alternates sign across the negative side: 0.5, -0.6, 0.8, -0.9,
                // 0.2. The highest value, 0.8 at -3, and the lowest, -0.9 at -2, are neighbours,
                // 1.7 apart.
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Mage, -5, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Mage, -4, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Mage, -3, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Mage, -2, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Mage, -1, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Mage, 1, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Mage, 2, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Mage, 3, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Mage, 4, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Mage, 5, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                // Melee with Support reaches 0.8 twice, at 1 and at 4. Its lowest value, -0.8,
                // sits between them at 2, so the values at 1 and 2 differ by 1.6.
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Support, -5, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Support, -4, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Support, -3, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Support, -2, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Support, -1, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Support, 1, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Support, 2, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Support, 3, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Support, 4, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Support, 5, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                // Melee with Healer peaks at 0.6 at -5. It hits its lowest, -0.7, at both -4 and
                // -2. Its positive side stays within -0.5 to 0.3.
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Healer, -5, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Healer, -4, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Healer, -3, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Healer, -2, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Healer, -1, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Healer, 1, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Healer, 2, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Healer, 3, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Healer, 4, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Healer, 5, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                // Melee with Mine gets 0.7 at -3 and again at 4. Its lowest, -0.9, sits at 3,
                // directly next to that second high.
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Mine, -5, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Mine, -4, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Mine, -3, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Mine, -2, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Mine, -1, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Mine, 1, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Mine, 2, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Mine, 3, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Mine, 4, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Mine, 5, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                // Melee with Spy is uneven between its sides. The negative side sums to 0.7 + 0.9
                // + 0.4 + 0.8 - 0.1 = 2.7, while the positive side sums to 0.1 - 0.4 - 0.1 + 0.6 -
                // 0.2 = 0.0. The highest value is 0.9 at -4.
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Spy, -5, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Spy, -4, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Spy, -3, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Spy, -2, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Spy, -1, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Spy, 1, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Spy, 2, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Spy, 3, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Spy, 4, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Melee, WESS.TraditionalArchetype.Spy, 5, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                #endregion
                #region Formation Potent Range
                // The Range region starts, with Range first throughout. Range with Tank has four
                // negatives among its five negative-side integers, including its lowest, -1.0 at
                // -4. Its highest, 1.0, comes at 3.
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Tank, -5, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Tank, -4, (decimal)(-1.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Tank, -3, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Tank, -2, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Tank, -1, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Tank, 1, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Tank, 2, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Tank, 3, (decimal)(1.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Tank, 4, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Tank, 5, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                // Range with Melee falls on every step across its positive side: 1.0, 0.8, 0.1,
                // -0.4, -0.9 for 1 through 5. Its negative side stays between -0.8 and 0.2.
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Melee, -5, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Melee, -4, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Melee, -3, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Melee, -2, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Melee, -1, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Melee, 1, (decimal)(1.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Melee, 2, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Melee, 3, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Melee, 4, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Melee, 5, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                // Range with Range has the narrowest top of the Range region. Its highest is only
                // 0.3, at -3 and at 1, and its lowest is -0.8 at -2. Each side sums to -0.8, for
                // -1.6 in all.
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Range, -5, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Range, -4, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Range, -3, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Range, -2, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Range, -1, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Range, 1, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Range, 2, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Range, 3, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Range, 4, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Range, 5, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                // Range with Mage jumps from -0.6 at 2 to 0.9 at 3, then holds 0.8 at 4 and 5. Its
                // lowest, -0.7, appears at -2 and at 1.
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Mage, -5, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Mage, -4, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Mage, -3, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Mage, -2, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Mage, -1, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Mage, 1, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Mage, 2, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Mage, 3, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Mage, 4, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Mage, 5, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                // Range with Support gets 0.5 at both -3 and -1 and peaks at 0.7 at 3. Its lowest
                // is -0.8 at -4.
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Support, -5, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Support, -4, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Support, -3, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Support, -2, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Support, -1, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Support, 1, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Support, 2, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Support, 3, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Support, 4, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Support, 5, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                // Range with Healer has one positive entry on its negative side, 0.6 at -4. That
                // entry is followed by -0.8 and -0.9, the pair's lowest, at -3 and -2.
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Healer, -5, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Healer, -4, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Healer, -3, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Healer, -2, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Healer, -1, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Healer, 1, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Healer, 2, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Healer, 3, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Healer, 4, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Healer, 5, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                // Range with Mine gets -0.9 at -1 and 0.8 at 1. Crossing zero raises the value by
                // 1.7, the pair's full spread between its lowest and highest.
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Mine, -5, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Mine, -4, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Mine, -3, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Mine, -2, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Mine, -1, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Mine, 1, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Mine, 2, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Mine, 3, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Mine, 4, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Mine, 5, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                // Range with Spy passes 0.0 at both -1 and 1. Its highest is 0.7 at 2, and its
                // lowest, -0.7, appears at both -3 and 5.
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Spy, -5, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Spy, -4, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Spy, -3, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Spy, -2, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Spy, -1, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Spy, 1, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Spy, 2, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Spy, 3, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Spy, 4, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Range, WESS.TraditionalArchetype.Spy, 5, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                #endregion
                #region Formation Potent Mage
                // The Mage region starts, with Mage first throughout. Mage with Tank puts its
                // lowest, -0.5 at -4, right beside its highest, 0.9 at -3, a jump of 1.4. Its
                // positive side climbs to 0.7 at 4.
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Tank, -5, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Tank, -4, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Tank, -3, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Tank, -2, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Tank, -1, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Tank, 1, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Tank, 2, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Tank, 3, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Tank, 4, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Tank, 5, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                // Mage with Melee has only two positive values, 0.6 at -2 and 0.1 at 4. Its
                // lowest, -0.9, sits at 1, and it passes 0.0 at 2.
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Melee, -5, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Melee, -4, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Melee, -3, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Melee, -2, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Melee, -1, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Melee, 1, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Melee, 2, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Melee, 3, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Melee, 4, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Melee, 5, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                // Mage with Range peaks at 0.9 at 1 and ends at its lowest, -0.9 at 5. Its
                // positive side thus spans the pair's full range of 1.8.
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Range, -5, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Range, -4, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Range, -3, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Range, -2, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Range, -1, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Range, 1, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Range, 2, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Range, 3, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Range, 4, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Range, 5, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                // Mage with Mage reaches 0.9 at both -1 and 5, and 0.0 at 1. Its lowest is -0.7 at
                // -2.
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Mage, -5, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Mage, -4, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Mage, -3, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Mage, -2, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Mage, -1, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Mage, 1, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Mage, 2, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Mage, 3, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Mage, 4, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Mage, 5, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                // Mage with Support has only two negatives: -0.1 at -3 and -0.2 at 1. Its ten
                // values sum to 2.2 + 1.0 = 3.2. It peaks at 0.9 at both -4 and -2.
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Support, -5, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Support, -4, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Support, -3, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Support, -2, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Support, -1, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Support, 1, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Support, 2, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Support, 3, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Support, 4, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Support, 5, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                // Mage with Healer swings from -0.9 at -5 to 0.8 at -4. Its lowest, -1.2 at 2,
                // comes right after 0.0 at 1. Its highest is 0.9 at -3.
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Healer, -5, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Healer, -4, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Healer, -3, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Healer, -2, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Healer, -1, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Healer, 1, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Healer, 2, (decimal)(-1.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Healer, 3, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Healer, 4, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Healer, 5, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                // Mage with Mine gets its two lowest values side by side: -1.1 at -2 and -0.9 at
                // -1. Its highest is 0.5 at -4.
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Mine, -5, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Mine, -4, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Mine, -3, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Mine, -2, (decimal)(-1.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Mine, -1, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Mine, 1, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Mine, 2, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Mine, 3, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Mine, 4, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Mine, 5, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                // Mage with Spy gets -0.9 at both -3 and 3. Its only clearly positive entries are
                // 0.2 at -4 and its highest, 0.8 at -1.
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Spy, -5, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Spy, -4, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Spy, -3, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Spy, -2, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Spy, -1, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Spy, 1, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Spy, 2, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Spy, 3, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Spy, 4, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mage, WESS.TraditionalArchetype.Spy, 5, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                #endregion
                #region Formation Potent Support
                // The Support region starts, with Support first throughout. Support with Tank is
                // narrow: its highest, 0.3, appears at -4, -3 and 1, and its lowest is -0.6 at 3.
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Tank, -5, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Tank, -4, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Tank, -3, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Tank, -2, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Tank, -1, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Tank, 1, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Tank, 2, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Tank, 3, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Tank, 4, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Tank, 5, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                // Support with Melee jumps from -0.4 at 1 to its highest, 0.9 at 2. Its lowest,
                // -0.6, is at -4.
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Melee, -5, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Melee, -4, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Melee, -3, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Melee, -2, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Melee, -1, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Melee, 1, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Melee, 2, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Melee, 3, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Melee, 4, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Melee, 5, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                // Support with Range gets 0.7 at -4 and -1. It then drops to -0.9 at 1, a fall of
                // 1.6 across zero.
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Range, -5, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Range, -4, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Range, -3, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Range, -2, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Range, -1, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Range, 1, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Range, 2, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Range, 3, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Range, 4, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Range, 5, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                // Support with Mage reaches 1.4 at 2. That ties Spy with Mage at 4 as the highest
                // of all 640 formation values. It comes directly after -0.7 at 1.
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Mage, -5, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Mage, -4, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Mage, -3, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Mage, -2, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Mage, -1, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Mage, 1, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Mage, 2, (decimal)(1.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Mage, 3, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Mage, 4, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Mage, 5, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                // Support with Support peaks at 0.9 at -1, and its lowest is only -0.4 at -2. Its
                // sides sum to 1.6 and 1.4, for 3.0 in all.
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Support, -5, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Support, -4, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Support, -3, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Support, -2, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Support, -1, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Support, 1, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Support, 2, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Support, 3, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Support, 4, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Support, 5, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                // Support with Healer passes 0.0 at -5 and 3. Its lowest, -0.8, appears at 1 and
                // 4, and its highest, 0.7, at 5.
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Healer, -5, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Healer, -4, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Healer, -3, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Healer, -2, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Healer, -1, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Healer, 1, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Healer, 2, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Healer, 3, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Healer, 4, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Healer, 5, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                // Support with Mine has high values next to zero on the negative side, 0.9 at -2
                // and 0.8 at -1. It then falls to -0.8 at 1.
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Mine, -5, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Mine, -4, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Mine, -3, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Mine, -2, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Mine, -1, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Mine, 1, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Mine, 2, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Mine, 3, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Mine, 4, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Mine, 5, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                // Support with Spy gets 1.1 at -3, set between -0.5 at -4 and -0.8 at -2. The
                // value swings by 1.9 over neighbouring integers.
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Spy, -5, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Spy, -4, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Spy, -3, (decimal)(1.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Spy, -2, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Spy, -1, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Spy, 1, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Spy, 2, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Spy, 3, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Spy, 4, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Support, WESS.TraditionalArchetype.Spy, 5, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                #endregion
                #region Formation Potent Healer
                // The Healer region starts, with Healer first throughout. Healer with Tank holds
                // 0.9, 0.9, 0.8 from -3 to -1, unlike its mirror Tank with Healer, which has no
                // positive value. Its positive side alternates sign: -0.6, 0.3, -0.5, 0.7, -0.6.
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Tank, -5, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Tank, -4, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Tank, -3, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Tank, -2, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Tank, -1, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Tank, 1, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Tank, 2, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Tank, 3, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Tank, 4, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Tank, 5, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                // Healer with Melee peaks at 0.8 at -1 and reaches its lowest, -1.2, at 2. That
                // -1.2 ties Mage with Healer and Mine with Healer for the second-lowest value in
                // the table.
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Melee, -5, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Melee, -4, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Melee, -3, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Melee, -2, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Melee, -1, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Melee, 1, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Melee, 2, (decimal)(-1.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Melee, 3, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Melee, 4, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Melee, 5, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                // Healer with Range gets its highest, 0.9, at both 3 and 5. Its lowest is -0.9 at
                // -3, and it starts at 0.7 at -5.
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Range, -5, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Range, -4, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Range, -3, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Range, -2, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Range, -1, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Range, 1, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Range, 2, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Range, 3, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Range, 4, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Range, 5, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                // Healer with Mage climbs from -0.4 at 1 through 0.8 at 2 to 1.1 at 3. Its lowest,
                // -0.4, appears at both -5 and 1.
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Mage, -5, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Mage, -4, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Mage, -3, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Mage, -2, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Mage, -1, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Mage, 1, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Mage, 2, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Mage, 3, (decimal)(1.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Mage, 4, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Mage, 5, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                // Healer with Support passes 0.0 at -2 and -1. It reaches 0.7 at -3 and 2, and its
                // lowest is -0.8 at 4.
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Support, -5, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Support, -4, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Support, -3, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Support, -2, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Support, -1, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Support, 1, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Support, 2, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Support, 3, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Support, 4, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Support, 5, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                // Healer with Healer puts its lowest, -0.8 at 3, right next to its highest, 0.9 at
                // 4. It passes 0.0 at 2 and 5.
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Healer, -5, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Healer, -4, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Healer, -3, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Healer, -2, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Healer, -1, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Healer, 1, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Healer, 2, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Healer, 3, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Healer, 4, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Healer, 5, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                // Healer with Mine has only two negatives, -0.4 at -4 and -0.3 at -1. Its values
                // sum to 1.0 + 2.9 = 3.9, with its highest, 1.3, at 3.
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Mine, -5, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Mine, -4, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Mine, -3, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Mine, -2, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Mine, -1, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Mine, 1, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Mine, 2, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Mine, 3, (decimal)(1.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Mine, 4, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Mine, 5, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                // Healer with Spy gets 0.9 at -3 and then -1.0 at -2, a drop of 1.9 between
                // neighbours. The -1.0 is the pair's lowest.
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Spy, -5, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Spy, -4, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Spy, -3, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Spy, -2, (decimal)(-1.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Spy, -1, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Spy, 1, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Spy, 2, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Spy, 3, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Spy, 4, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Healer, WESS.TraditionalArchetype.Spy, 5, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                #endregion
                #region Formation Potent Mine
                // The Mine region starts, with Mine first throughout. Mine with Tank has only two
                // negatives, -0.4 at -2 and -0.2 at 2. Its highest is 1.0 at -4, and it gets 0.4
                // at both -1 and 1.
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Tank, -5, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Tank, -4, (decimal)(1.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Tank, -3, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Tank, -2, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Tank, -1, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Tank, 1, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Tank, 2, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Tank, 3, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Tank, 4, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Tank, 5, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                // Mine with Melee peaks at 0.9 at 2 and drops straight to its lowest, -0.8, at 3.
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Melee, -5, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Melee, -4, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Melee, -3, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Melee, -2, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Melee, -1, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Melee, 1, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Melee, 2, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Melee, 3, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Melee, 4, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Melee, 5, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                // Mine with Range starts at its highest, 1.1 at -5. It also reaches 0.9 at 2 and
                // 4. Its lowest, -0.5, appears at -4 and 3.
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Range, -5, (decimal)(1.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Range, -4, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Range, -3, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Range, -2, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Range, -1, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Range, 1, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Range, 2, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Range, 3, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Range, 4, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Range, 5, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                // Mine with Mage gets -0.6 at both -1 and 1. Its highest is 0.6 at -5 and its
                // lowest is -0.9 at -3.
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Mage, -5, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Mage, -4, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Mage, -3, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Mage, -2, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Mage, -1, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Mage, 1, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Mage, 2, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Mage, 3, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Mage, 4, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Mage, 5, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                // Mine with Support jumps from 0.0 at -1 to its highest, 1.1 at 1. Its lowest is
                // -0.6 at 4.
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Support, -5, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Support, -4, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Support, -3, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Support, -2, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Support, -1, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Support, 1, (decimal)(1.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Support, 2, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Support, 3, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Support, 4, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Support, 5, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                // Mine with Healer has two values at or below -1.0: -1.2 at -4 and -1.0 at 1. Its
                // highest is 0.7 at -1.
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Healer, -5, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Healer, -4, (decimal)(-1.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Healer, -3, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Healer, -2, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Healer, -1, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Healer, 1, (decimal)(-1.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Healer, 2, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Healer, 3, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Healer, 4, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Healer, 5, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                // Mine with Mine holds the lowest of all 640 formation values, -1.5 at 3. The next
                // integer, 4, carries 0.8. The pair starts at 0.9 at -5.
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Mine, -5, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Mine, -4, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Mine, -3, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Mine, -2, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Mine, -1, (decimal)(-0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Mine, 1, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Mine, 2, (decimal)(-0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Mine, 3, (decimal)(-1.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Mine, 4, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Mine, 5, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                // Mine with Spy is narrow on the high side: its highest is 0.2, at 1. It passes
                // 0.0 at -3 and -1, and its lowest is -0.9 at -4.
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Spy, -5, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Spy, -4, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Spy, -3, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Spy, -2, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Spy, -1, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Spy, 1, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Spy, 2, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Spy, 3, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Spy, 4, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Mine, WESS.TraditionalArchetype.Spy, 5, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                #endregion
                #region Formation Potent Spy
                // The Spy region starts, with Spy first throughout. Spy with Tank gets 1.0 at -2
                // and then -0.9 at -1, a fall of 1.9. It passes 0.0 at -5, -3 and 1.
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Tank, -5, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Tank, -4, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Tank, -3, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Tank, -2, (decimal)(1.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Tank, -1, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Tank, 1, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Tank, 2, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Tank, 3, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Tank, 4, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Tank, 5, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                // Spy with Melee puts its lowest and highest at the two ends: -0.9 at -5 and 0.9
                // at 5. It passes zeros at -4 and -3.
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Melee, -5, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Melee, -4, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Melee, -3, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Melee, -2, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Melee, -1, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Melee, 1, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Melee, 2, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Melee, 3, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Melee, 4, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Melee, 5, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                // Spy with Range gets -0.7 at -5, -4 and 1. Its highest is 0.9 at -1 and its
                // lowest is -0.8 at 4.
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Range, -5, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Range, -4, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Range, -3, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Range, -2, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Range, -1, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Range, 1, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Range, 2, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Range, 3, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Range, 4, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Range, 5, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                // Spy with Mage reaches 1.4 at 4, tying Support with Mage for the highest
                // formation value. Its lowest is -0.8 at -5.
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Mage, -5, (decimal)(-0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Mage, -4, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Mage, -3, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Mage, -2, (decimal)(0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Mage, -1, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Mage, 1, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Mage, 2, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Mage, 3, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Mage, 4, (decimal)(1.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Mage, 5, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                // Spy with Support passes 0.0 at five of its ten integers: -3, -1, 2, 3 and 4. Its
                // values run from -0.6 at -2 to 0.3 at -5 and sum to -0.8.
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Support, -5, (decimal)(0.3), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Support, -4, (decimal)(-0.5), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Support, -3, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Support, -2, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Support, -1, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Support, 1, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Support, 2, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Support, 3, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Support, 4, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Support, 5, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                // Spy with Healer reaches its lowest, -0.9, at both -1 and 4. Its highest is 0.4
                // at -2.
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Healer, -5, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Healer, -4, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Healer, -3, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Healer, -2, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Healer, -1, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Healer, 1, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Healer, 2, (decimal)(-0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Healer, 3, (decimal)(-0.6), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Healer, 4, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Healer, 5, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                // Spy with Mine has a single negative value, -0.2 at -3. It starts at 1.1 at -5,
                // and its ten values sum to 2.7 + 1.4 = 4.1.
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Mine, -5, (decimal)(1.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Mine, -4, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Mine, -3, (decimal)(-0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Mine, -2, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Mine, -1, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Mine, 1, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Mine, 2, (decimal)(0.1), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Mine, 3, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Mine, 4, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Mine, 5, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                // Spy with Spy is the last of the 64 archetype pairs. It starts with 0.9 at -5 and
                // then -0.9 at -4, its highest and lowest side by side. After its tenth call the
                // formation data is complete.
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Spy, -5, (decimal)(0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Spy, -4, (decimal)(-0.9), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Spy, -3, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Spy, -2, (decimal)(0.0), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Spy, -1, (decimal)(0.4), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Spy, 1, (decimal)(0.2), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Spy, 2, (decimal)(0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Spy, 3, (decimal)(-0.7), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Spy, 4, (decimal)(0.8), L2.ScoFormation.FormationPreferedDistances);
                F(WESS.TraditionalArchetype.Spy, WESS.TraditionalArchetype.Spy, 5, (decimal)(0.6), L2.ScoFormation.FormationPreferedDistances);
                #endregion

                // The freshly built seed is handed back. Together with the early return near the
                // top, every path out of the getter returns whatever L2 holds.
                return L2;
            }
        }

    }
}
