/*
 * Builds, on first read, a single Seed holding the Level1 tuning numbers, then hands back that
 * same object on every later read. The getter first writes four groups of settings straight onto
 * sub-objects of the new Seed: base weights, an eight-slot archetype list, move scores and attack
 * scores. It then makes 640 calls to F, one for each ordered pair of the eight
 * TraditionalArchetype values used here and each signed integer from -5 to 5 except 0. Each call
 * passes a decimal and L1.ScoFormation.FormationPreferedDistances. Every value is a literal, and
 * nothing is read from input or from other seeds.
 */
#region

using System;
using static BriveVia.Engine.Constant.WESS;
using BriveVia.Engine.Entity.Score;

#endregion

namespace SydeNia.Engine.Data
{
    public static partial class SeedsHardcoded
    {
        /// <summary>
        /// The first get creates and fills the Seed, stores it in L1 and returns it; every later
        /// get returns that stored reference without writing any value again. All callers therefore
        /// share one object, so a change any caller makes to its settings is seen by every later
        /// reader of Level1. The property has no setter, so replacing the cached Seed takes code
        /// that assigns L1 directly.
        /// </summary>
        public static Seed Level1 {
            get
            {
                // Once L1 holds an object, this early return skips every assignment and all 640 F
                // calls below. If L1 were set back to null elsewhere, the next read would rebuild
                // a Seed with the same literal values, because nothing here depends on earlier
                // state.
                if (L1 != null) {
                    return L1;
                }

                // L1 has to be assigned before any setting is written, because every later
                // statement reaches the Seed through L1. That includes each F call, which reads
                // L1.ScoFormation.FormationPreferedDistances as its last argument. Moving this
                // assignment lower would make those reads go through a null L1 and throw
                // NullReferenceException. The later statements also write into ScoWeight,
                // ScoFormation, ScoMove and ScoAttack without creating them, so they succeed only
                // if the Seed constructor leaves those members non-null.
                L1 = new Seed(new Guid());

                #region "Weights"
                // Base weights are decimal literals, so a value such as -0.13 is held exactly in
                // base ten rather than rounded as a double would be. Base_ExecuteBareMinimum is by
                // far the smallest in size; the other three base weights lie between 3.7 and 20.8
                // in size, roughly 28 to 160 times larger.
                L1.ScoWeight.Base_ExecuteBareMinimum = -0.13M;
                // Base_LosesGame and Base_WinsGame have opposite signs, and the loss weight is the
                // larger in size: 20.8 / 7.5 is about 2.77, and adding the two gives -13.3.
                L1.ScoWeight.Base_LosesGame          =  -20.8M;
                // Base_WinsGame is the only positive value among the four base weights.
                L1.ScoWeight.Base_WinsGame           =  7.5M;
                // -3.7 sits between the other two negative base weights: it is about 28 times
                // -0.13 and about 0.18 of -20.8.
                L1.ScoWeight.Base_GetsKilledByStandingStill = -3.7M;
                #endregion
                #region "Formation"
                // Ayyy.  Eight archetypes, wooo.
                L1.ScoFormation.ScoreTraditionalArchetype1 = TraditionalArchetype.Tank;
                // With the slot-1 assignment above, slots ScoreTraditionalArchetype1 to 8 each
                // receive one of the eight archetypes used in the F calls, each exactly once, in
                // the order Tank, Healer, Range, Mine, Support, Melee, Mage, Spy. The F blocks
                // further down run in a different order (Tank, Melee, Range, Mage, Support,
                // Healer, Mine, Spy), so an archetype's slot number does not match the position of
                // its block. Adding, removing or swapping an archetype means editing both places.
                L1.ScoFormation.ScoreTraditionalArchetype2 = TraditionalArchetype.Healer;
                L1.ScoFormation.ScoreTraditionalArchetype3 = TraditionalArchetype.Range;
                L1.ScoFormation.ScoreTraditionalArchetype4 = TraditionalArchetype.Mine;
                L1.ScoFormation.ScoreTraditionalArchetype5 = TraditionalArchetype.Support;
                L1.ScoFormation.ScoreTraditionalArchetype6 = TraditionalArchetype.Melee;
                L1.ScoFormation.ScoreTraditionalArchetype7 = TraditionalArchetype.Mage;
                // Spy takes the eighth and last slot set here; an archetype beyond these eight has
                // neither a slot nor any F block.
                L1.ScoFormation.ScoreTraditionalArchetype8 = TraditionalArchetype.Spy;
                
                #endregion
                #region "Move score"
                // Move scores: all are negative decimals except the two PostMoveAttackScore
                // settings (1.0 and 5.1) and LowHealthPointMark, which is a positive integer.
                // Defense (-1.2) and TerrainGrantsBonus (-0.95) are both negative in this seed.
                L1.ScoMove.Defense = -1.2M;
                L1.ScoMove.TerrainGrantsBonus = -0.95M;
                // LowHealthPointMark is written as the integer 4 without an M suffix, unlike every
                // other move setting. A fractional value such as 4.5 would need the M suffix if
                // the property is decimal, because a double literal does not convert to decimal
                // implicitly. If the property is int, a fractional value would not compile at all.
                L1.ScoMove.LowHealthPointMark = 4;
                // LowOnHealth at -2.6 is about twice Defense (-1.2) in size and the third most
                // negative of the non-distance move settings, after the two GetsKilled entries.
                L1.ScoMove.LowOnHealth = -2.6M;
                // These two are the only positive move settings; 5.1 is the largest positive value
                // in the move group, and it is 5.1 times PostMoveAttackScore.
                L1.ScoMove.PostMoveAttackScore = 1.0M;
                L1.ScoMove.PostMoveAttackScoreWeight = 5.1M;
                // The four RatioDistanceMove settings grow more negative in the order written:
                // -1.5, -3.5, -5.9, -6.1. The steps between neighbours are 2.0, 2.4 and 0.2, so
                // the two Away entries sit almost together while the two Closer entries are well
                // apart. Reordering the values would change which of the four is least penalised.
                L1.ScoMove.RatioDistanceMoveFairlyCloserToEnemy = -1.5M;
                L1.ScoMove.RatioDistanceMoveSlightlyCloserToEnemy = -3.5M;
                L1.ScoMove.RatioDistanceMoveSlightlyAwayToEnemy = -5.9M;
                L1.ScoMove.RatioDistanceMoveFairlyAwayToEnemy = -6.1M;
                // GetsKilledByMovingHere at -10.6 is the most negative move setting. The
                // longer-named case below is -7.0, which is 3.6 smaller in size, or about 66
                // percent of -10.6 (7.0 / 10.6).
                L1.ScoMove.GetsKilledByMovingHere = -10.6M;
                L1.ScoMove.GetsKilledByMovingHereByABetterGuyWhoMovesHereAfterwards = -7.0M;
                // The hurt penalty is split into HP (-0.8) and Mana (-1.8); the Mana setting is
                // 2.25 times the HP setting in size (1.8 / 0.8).
                L1.ScoMove.GetsHurtByMovingHereHP = -0.8M;
                L1.ScoMove.GetsHurtByMovingHereMana = -1.8M;
                // -0.3 is the smallest move setting in size, a quarter of Defense (-1.2) and under
                // a thirtieth of GetsKilledByMovingHere (-10.6).
                L1.ScoMove.MovingOffEnemysGoalForVictoryTerrainType = -0.3M;
                #endregion
                #region "Attack score"
                // Attack scores: Enemy_DeltaHP is negative (-5.9) while Enemy_Kill is positive
                // (9.1). These lines set only magnitudes and signs; they do not decide how a
                // change in HP is turned into a score.
                L1.ScoAttack.Enemy_DeltaHP = -5.9M;
                // .9M has no leading zero; .9M and 0.9M are the same decimal value. It is the
                // smallest positive attack setting besides Buff_AuraedRange (0.8).
                L1.ScoAttack.Enemy_DeltaMana = .9M;
                L1.ScoAttack.Enemy_Kill = 9.1M;
                // Friend_DeltaHPDidDamage (16.4) is the largest positive attack setting and
                // Friend_DeltaHPHealed (-13.8) the largest negative one. They differ in sign and
                // by 2.6 in size, and both are larger in size than every other attack value.
                L1.ScoAttack.Friend_DeltaHPDidDamage = 16.4M;
                L1.ScoAttack.Friend_DeltaHPHealed = -13.8M;
                // Friend_DeltaMana (-7.7) and Friend_Kill (-3.6) are both negative; Friend_Kill
                // has the same size as Buff_BonusBaneValue (3.6) but the opposite sign.
                L1.ScoAttack.Friend_DeltaMana = -7.7M;
                L1.ScoAttack.Friend_Kill = -3.6M;
                // Of the five Buff settings, LastForTurns (5.8), BonusBaneValue (3.6) and
                // AuraedRange (0.8) are positive, and the two AuraedEmits settings are negative.
                L1.ScoAttack.Buff_LastForTurns = 5.8M;
                // The parentheses around 3.6M change nothing; the assigned value is the same
                // decimal it would be without them.
                L1.ScoAttack.Buff_BonusBaneValue = (3.6M);
                L1.ScoAttack.Buff_AuraedRange = 0.8M;
                // The setting for emitting to friends (-1.3) is a little over twice the one for
                // enemies (-0.6) in size: 1.3 / 0.6 is about 2.17.
                L1.ScoAttack.Buff_AuraedEmitsToFriends = -1.3M;
                L1.ScoAttack.Buff_AuraedEmitsToEnemies = -0.6M;
                #endregion

                // Tank
                //TANK, TANK
                F(TraditionalArchetype.Tank, TraditionalArchetype.Tank, -5, -.05M, L1.ScoFormation.FormationPreferedDistances);
                // From the Tank-with-Tank call above to the end of the getter, every statement
                // calls F with the same five arguments. They are a first archetype, a second
                // archetype, a signed integer, a decimal, and
                // L1.ScoFormation.FormationPreferedDistances. Blocks are grouped by first
                // archetype in the order Tank, Melee, Range, Mage, Support, Healer, Mine, Spy, and
                // within each group by second archetype in that same order. Each block holds ten
                // calls with the integer running -5 to -1 and then 1 to 5, never 0, giving 8 × 8 ×
                // 10 = 640 calls.
                F(TraditionalArchetype.Tank, TraditionalArchetype.Tank, -4, 0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Tank, -3, -.07M, L1.ScoFormation.FormationPreferedDistances);
                // .03M at -2 is the only positive decimal in all 640 calls; every other value is
                // zero or negative, down to -.17M for Mine with Healer at -4.
                F(TraditionalArchetype.Tank, TraditionalArchetype.Tank, -2, .03M, L1.ScoFormation.FormationPreferedDistances);
                // Tank with Tank has zeros at -4 and -1. Its ten values sum to -0.38: seven
                // negatives total -0.41, and the .03 brings that up by 0.03.
                F(TraditionalArchetype.Tank, TraditionalArchetype.Tank, -1, 0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Tank,  1, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Tank,  2, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Tank,  3, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Tank,  4, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Tank,  5, -.08M, L1.ScoFormation.FormationPreferedDistances);

                //TANK, MELEE
                F(TraditionalArchetype.Tank, TraditionalArchetype.Melee, -5, -.09M, L1.ScoFormation.FormationPreferedDistances);
                // Tank with Melee, which starts on the row above, has its only zero at -2. Its
                // most negative value, -.09M, appears twice, at -5 and at 2, and its ten values
                // add to -0.46.
                F(TraditionalArchetype.Tank, TraditionalArchetype.Melee, -4, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Melee, -3, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Melee, -2, 0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Melee, -1, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Melee,  1, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Melee,  2, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Melee,  3, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Melee,  4, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Melee,  5, -.01M, L1.ScoFormation.FormationPreferedDistances);

                //TANK, RANGE
                F(TraditionalArchetype.Tank, TraditionalArchetype.Range, -5, -.04M, L1.ScoFormation.FormationPreferedDistances);
                // Tank with Range has no zero entry. Its values run from -.01M (at -3 and 1) to
                // -.09M (at -4 and 3), and they sum to -0.51.
                F(TraditionalArchetype.Tank, TraditionalArchetype.Range, -4, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Range, -3, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Range, -2, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Range, -1, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Range,  1, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Range,  2, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Range,  3, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Range,  4, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Range,  5, -.02M, L1.ScoFormation.FormationPreferedDistances);

                //TANK, MAGE
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mage, -5, -.01M, L1.ScoFormation.FormationPreferedDistances);
                // Tank with Mage matches at its ends and next to the unused 0: -5 and 5 both get
                // -.01M, and -1 and 1 both get -.09M. The rows in between differ, for example
                // -.04M at -4 against -.06M at 4, and the block sums to -0.46.
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mage, -4, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mage, -3, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mage, -2, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mage, -1, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mage,  1, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mage,  2, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mage,  3, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mage,  4, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mage,  5, -.01M, L1.ScoFormation.FormationPreferedDistances);

                //TANK, SUPPORT
                F(TraditionalArchetype.Tank, TraditionalArchetype.Support, -5, -.02M, L1.ScoFormation.FormationPreferedDistances);
                // On the negative side of Tank with Support the values never shrink in size as the
                // integer moves toward zero: -.02, -.02, -.05, -.06, -.08 for -5 to -1. The
                // positive side has no such order, and its one zero is at 4.
                F(TraditionalArchetype.Tank, TraditionalArchetype.Support, -4, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Support, -3, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Support, -2, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Support, -1, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Support,  1, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Support,  2, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Support,  3, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Support,  4,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Support,  5, -.06M, L1.ScoFormation.FormationPreferedDistances);

                //TANK, HEALER
                F(TraditionalArchetype.Tank, TraditionalArchetype.Healer, -5, -.01M, L1.ScoFormation.FormationPreferedDistances);
                // Tank with Healer grows in size strictly from -.01M at -5 to -.06M at -1. On the
                // positive side, 1 and 2 repeat the -.01M and -.02M of -5 and -4, 3 is zero, and 4
                // jumps to -.09M.
                F(TraditionalArchetype.Tank, TraditionalArchetype.Healer, -4, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Healer, -3, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Healer, -2, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Healer, -1, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Healer,  1, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Healer,  2, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Healer,  3,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Healer,  4, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Healer,  5, -.07M, L1.ScoFormation.FormationPreferedDistances);

                //TANK, MINE
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mine, -5, -.04M, L1.ScoFormation.FormationPreferedDistances);
                // Tank with Mine has its zero at 5 and its most negative value, -.09M, at 3, and 1
                // and 2 share -.06M. The ten values sum to -0.43.
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mine, -4, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mine, -3, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mine, -2, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mine, -1, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mine,  1, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mine,  2, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mine,  3, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mine,  4, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mine,  5,  0.0M, L1.ScoFormation.FormationPreferedDistances);

                //TANK, SPY
                F(TraditionalArchetype.Tank, TraditionalArchetype.Spy, -5, -.01M, L1.ScoFormation.FormationPreferedDistances);
                // Tank with Spy gives the same -.01M to its outer rows, -5 and 5, and has its zero
                // at -4. Its largest size, -.07M, appears at both -3 and 1.
                F(TraditionalArchetype.Tank, TraditionalArchetype.Spy, -4,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Spy, -3, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Spy, -2, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Spy, -1, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Spy,  1, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Spy,  2, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Spy,  3, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Spy,  4, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Spy,  5, -.01M, L1.ScoFormation.FormationPreferedDistances);


                // Melee
                //MELEE, TANK
                F(TraditionalArchetype.Melee, TraditionalArchetype.Tank, -5,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                // Melee with Tank, which starts on the row above, uses -.1M at -4 and at 5. A
                // one-digit -.1M is numerically equal to the -.10M written in other blocks,
                // because trailing zeros change a decimal's scale but not its value. This block
                // has zeros at -5 and 2.
                F(TraditionalArchetype.Melee, TraditionalArchetype.Tank, -4, -.1M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Tank, -3, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Tank, -2, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Tank, -1, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Tank,  1, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Tank,  2,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Tank,  3, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Tank,  4, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Tank,  5, -.1M, L1.ScoFormation.FormationPreferedDistances);

                //MELEE, MELEE
                F(TraditionalArchetype.Melee, TraditionalArchetype.Melee, -5,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                // Melee with Melee has zeros at -5 and 4, and its most negative value, -.09M,
                // appears at both -2 and 2. The block sums to -0.47.
                F(TraditionalArchetype.Melee, TraditionalArchetype.Melee, -4, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Melee, -3, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Melee, -2, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Melee, -1, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Melee,  1, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Melee,  2, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Melee,  3, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Melee,  4,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Melee,  5, -.01M, L1.ScoFormation.FormationPreferedDistances);

                //MELEE, RANGE
                F(TraditionalArchetype.Melee, TraditionalArchetype.Range, -5, -.09M, L1.ScoFormation.FormationPreferedDistances);
                // Melee with Range ends like Melee with Melee: -.06M at 3, 0.0M at 4 and -.01M at
                // 5 appear in both blocks. Its largest size, -.09M, is at -5.
                F(TraditionalArchetype.Melee, TraditionalArchetype.Range, -4, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Range, -3, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Range, -2, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Range, -1, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Range,  1, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Range,  2, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Range,  3, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Range,  4,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Range,  5, -.01M, L1.ScoFormation.FormationPreferedDistances);

                //MELEE, MAGE
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mage, -5, -.06M, L1.ScoFormation.FormationPreferedDistances);
                // Melee with Mage has its single zero at -1. From -2 up to 5 its values (-.09, 0,
                // -.03, -.01, -.07, -.02, -.06) are the same as Mage with Melee, and the two
                // blocks differ only at -5, -4 and -3. Editing one block does not change the
                // other.
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mage, -4, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mage, -3, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mage, -2, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mage, -1,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mage,  1, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mage,  2, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mage,  3, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mage,  4, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mage,  5, -.06M, L1.ScoFormation.FormationPreferedDistances);

                //MELEE, SUPPORT
                F(TraditionalArchetype.Melee, TraditionalArchetype.Support, -5, -.03M, L1.ScoFormation.FormationPreferedDistances);
                // Melee with Support has no zero. -.08M fills three of its positive rows (1, 2 and
                // 4), and the negative side grows from -.03M at -5 to -.07M at -1, with -3 and -2
                // equal at -.05M.
                F(TraditionalArchetype.Melee, TraditionalArchetype.Support, -4, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Support, -3, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Support, -2, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Support, -1, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Support,  1, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Support,  2, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Support,  3, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Support,  4, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Support,  5, -.02M, L1.ScoFormation.FormationPreferedDistances);

                //MELEE, HEALER
                F(TraditionalArchetype.Melee, TraditionalArchetype.Healer, -5, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Healer, -4, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Healer, -3, -.02M, L1.ScoFormation.FormationPreferedDistances);
                // -.12M at -2 is the most negative value in Melee with Healer. It is one of only
                // two -.12M entries among the 640 calls; the other is Support with Support at -1.
                F(TraditionalArchetype.Melee, TraditionalArchetype.Healer, -2, -.12M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Healer, -1, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Healer,  1, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Healer,  2, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Healer,  3, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Healer,  4, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Healer,  5, -.03M, L1.ScoFormation.FormationPreferedDistances);

                //MELEE, MINE
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mine, -5, -.01M, L1.ScoFormation.FormationPreferedDistances);
                // Melee with Mine has -.01M at both ends of its negative side, -5 and -1, and its
                // largest size, -.09M, at 3. The block sums to -0.40.
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mine, -4, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mine, -3, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mine, -2, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mine, -1, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mine,  1, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mine,  2, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mine,  3, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mine,  4, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mine,  5, -.02M, L1.ScoFormation.FormationPreferedDistances);

                //MELEE, SPY
                F(TraditionalArchetype.Melee, TraditionalArchetype.Spy, -5, -.04M, L1.ScoFormation.FormationPreferedDistances);
                // Melee with Spy keeps its larger sizes on the negative side (-.09M at -4, -.08M
                // at -2), while -1, 1 and 3 all hold -.01M. The block sums to -0.38.
                F(TraditionalArchetype.Melee, TraditionalArchetype.Spy, -4, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Spy, -3, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Spy, -2, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Spy, -1, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Spy,  1, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Spy,  2, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Spy,  3, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Spy,  4, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Spy,  5, -.02M, L1.ScoFormation.FormationPreferedDistances);


                // Range
                //RANGE, TANK
                F(TraditionalArchetype.Range, TraditionalArchetype.Tank, -5, -.07M, L1.ScoFormation.FormationPreferedDistances);
                // Range with Tank, which starts on the row above, has no zero. Its negative side
                // (-.07, -.1, -.08, -.05, -.06) is far larger in size than its positive side
                // (-.05, -.01, -.03, -.02, -.02): -0.36 against -0.13.
                F(TraditionalArchetype.Range, TraditionalArchetype.Tank, -4, -.1M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Tank, -3, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Tank, -2, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Tank, -1, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Tank,  1, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Tank,  2, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Tank,  3, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Tank,  4, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Tank,  5, -.02M, L1.ScoFormation.FormationPreferedDistances);

                //RANGE, MELEE
                F(TraditionalArchetype.Range, TraditionalArchetype.Melee, -5, -.0M, L1.ScoFormation.FormationPreferedDistances);
                // The -.0M at -5 above and the one at -2 below are negative zeros written as
                // literals. A decimal negative zero compares equal to 0.0M, so these rows carry
                // the same value as the plain zero entries elsewhere.
                F(TraditionalArchetype.Range, TraditionalArchetype.Melee, -4, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Melee, -3, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Melee, -2, -.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Melee, -1, -.02M, L1.ScoFormation.FormationPreferedDistances);
                // Range with Melee's most negative value is -.1M at 1, next to -.02M at -1. Rows 2
                // and 3 share -.08M, and 4 is 0.0M.
                F(TraditionalArchetype.Range, TraditionalArchetype.Melee,  1, -.1M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Melee,  2, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Melee,  3, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Melee,  4,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Melee,  5, -.09M, L1.ScoFormation.FormationPreferedDistances);

                //RANGE, RANGE
                F(TraditionalArchetype.Range, TraditionalArchetype.Range, -5, -.02M, L1.ScoFormation.FormationPreferedDistances);
                // Range with Range has its zero at -4 and its most negative value, -.08M, at -2,
                // while 3 and 5 both get -.06M. The block sums to -0.32.
                F(TraditionalArchetype.Range, TraditionalArchetype.Range, -4,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Range, -3, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Range, -2, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Range, -1, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Range,  1, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Range,  2, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Range,  3, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Range,  4, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Range,  5, -.06M, L1.ScoFormation.FormationPreferedDistances);

                //RANGE, MAGE
                F(TraditionalArchetype.Range, TraditionalArchetype.Mage, -5, -.04M, L1.ScoFormation.FormationPreferedDistances);
                // Range with Mage has its zero at -1, and -3, -2 and 1 all hold -.07M, so the zero
                // sits among rows of that one size. The largest size in the block is -.08M at 5.
                F(TraditionalArchetype.Range, TraditionalArchetype.Mage, -4, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mage, -3, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mage, -2, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mage, -1,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mage,  1, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mage,  2, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mage,  3, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mage,  4, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mage,  5, -.08M, L1.ScoFormation.FormationPreferedDistances);

                //RANGE, SUPPORT
                F(TraditionalArchetype.Range, TraditionalArchetype.Support, -5, -.02M, L1.ScoFormation.FormationPreferedDistances);
                // Range with Support has no zero. -.01M appears at -1 and 4, the largest size is
                // -.07M at 3, and the block sums to -0.38.
                F(TraditionalArchetype.Range, TraditionalArchetype.Support, -4, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Support, -3, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Support, -2, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Support, -1, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Support,  1, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Support,  2, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Support,  3, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Support,  4,  -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Support,  5, -.05M, L1.ScoFormation.FormationPreferedDistances);

                //RANGE, HEALER
                F(TraditionalArchetype.Range, TraditionalArchetype.Healer, -5, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Healer, -4, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Healer, -3, -.04M, L1.ScoFormation.FormationPreferedDistances);
                // From -2 through 4, Range with Healer holds -.09M on six consecutive calls, since
                // the integer never takes 0, and then gives 0.0M at 5. Rows -5 to -3 are smaller
                // in size: -.02M, -.06M and -.04M.
                F(TraditionalArchetype.Range, TraditionalArchetype.Healer, -2, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Healer, -1, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Healer,  1, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Healer,  2, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Healer,  3, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Healer,  4, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Healer,  5,  0.0M, L1.ScoFormation.FormationPreferedDistances);

                //RANGE, MINE
                F(TraditionalArchetype.Range, TraditionalArchetype.Mine, -5, -.07M, L1.ScoFormation.FormationPreferedDistances);
                // Range with Mine has its two most negative values, -.08M, at 2 and 3, and -.01M
                // at -2 and 4. The block sums to -0.46.
                F(TraditionalArchetype.Range, TraditionalArchetype.Mine, -4, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mine, -3, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mine, -2, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mine, -1, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mine,  1, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mine,  2, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mine,  3, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mine,  4, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mine,  5, -.02M, L1.ScoFormation.FormationPreferedDistances);

                //RANGE, SPY
                F(TraditionalArchetype.Range, TraditionalArchetype.Spy, -5, -.05M, L1.ScoFormation.FormationPreferedDistances);
                // Range with Spy, like Range with Healer, ends with 0.0M at 5 straight after its
                // heaviest rows: -.08M at 2, -.09M at 3 and -.08M at 4.
                F(TraditionalArchetype.Range, TraditionalArchetype.Spy, -4, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Spy, -3, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Spy, -2, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Spy, -1, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Spy,  1, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Spy,  2, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Spy,  3, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Spy,  4, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Spy,  5,  0.0M, L1.ScoFormation.FormationPreferedDistances);


                // Mage                
                //MAGE, TANK
                F(TraditionalArchetype.Mage, TraditionalArchetype.Tank, -5,  -.03M, L1.ScoFormation.FormationPreferedDistances);
                // Mage with Tank, which starts on the row above, peaks in size at -.09M on -3 and
                // has its zero at 2. Its ten values sum to -0.44.
                F(TraditionalArchetype.Mage, TraditionalArchetype.Tank, -4,  -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Tank, -3,  -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Tank, -2, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Tank, -1, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Tank,  1, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Tank,  2,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Tank,  3, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Tank,  4, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Tank,  5, -.05M, L1.ScoFormation.FormationPreferedDistances);

                //MAGE, MELEE
                F(TraditionalArchetype.Mage, TraditionalArchetype.Melee, -5, -.03M, L1.ScoFormation.FormationPreferedDistances);
                // Mage with Melee differs from Melee with Mage only at -5, -4 and -3, where it has
                // -.03, -.01 and -.03 against -.06, -.06 and -.08 there. Keeping the two blocks
                // alike means changing both.
                F(TraditionalArchetype.Mage, TraditionalArchetype.Melee, -4, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Melee, -3, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Melee, -2, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Melee, -1,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Melee,  1, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Melee,  2,  -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Melee,  3, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Melee,  4, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Melee,  5, -.06M, L1.ScoFormation.FormationPreferedDistances);

                //MAGE, RANGE
                F(TraditionalArchetype.Mage, TraditionalArchetype.Range, -5, -.04M, L1.ScoFormation.FormationPreferedDistances);
                // Mage with Range has no zero and gives -.09M to both 1 and 5, while -5 and -4
                // share -.04M. Its sum of -0.57 is the most negative total among the eight Mage
                // blocks.
                F(TraditionalArchetype.Mage, TraditionalArchetype.Range, -4, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Range, -3, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Range, -2, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Range, -1, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Range,  1, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Range,  2, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Range,  3, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Range,  4, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Range,  5, -.09M, L1.ScoFormation.FormationPreferedDistances);

                //MAGE, MAGE
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mage, -5, -.08M, L1.ScoFormation.FormationPreferedDistances);
                // Mage with Mage carries larger sizes on its negative side (-.08, -.01, -.08,
                // -.07, -.09) than on its positive side, which starts at zero for 1 and grows back
                // to -.09M at 5. The block sums to -0.51.
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mage, -4, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mage, -3, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mage, -2, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mage, -1, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mage,  1,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mage,  2, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mage,  3, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mage,  4, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mage,  5, -.09M, L1.ScoFormation.FormationPreferedDistances);

                //MAGE, SUPPORT
                F(TraditionalArchetype.Mage, TraditionalArchetype.Support, -5, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Support, -4, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Support, -3, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Support, -2, -.07M, L1.ScoFormation.FormationPreferedDistances);
                // -.0M at -1 is a negative zero and compares equal to 0.0M. Besides it, Mage with
                // Support has -.09M at -4 as its largest size and -.01M at -3, 4 and 5.
                F(TraditionalArchetype.Mage, TraditionalArchetype.Support, -1, -.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Support,  1, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Support,  2, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Support,  3, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Support,  4,  -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Support,  5, -.01M, L1.ScoFormation.FormationPreferedDistances);

                //MAGE, HEALER
                F(TraditionalArchetype.Mage, TraditionalArchetype.Healer, -5, -.09M, L1.ScoFormation.FormationPreferedDistances);
                // Mage with Healer is heavy on its far negative side, with -.09M, -.08M and -.09M
                // for -5 to -3. No row from -2 to 5 goes beyond -.05M, and the block sums to
                // -0.46.
                F(TraditionalArchetype.Mage, TraditionalArchetype.Healer, -4, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Healer, -3, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Healer, -2, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Healer, -1, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Healer,  1, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Healer,  2, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Healer,  3, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Healer,  4, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Healer,  5, -.05M, L1.ScoFormation.FormationPreferedDistances);

                //MAGE, MINE
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mine, -5, -.07M, L1.ScoFormation.FormationPreferedDistances);
                // Mage with Mine has its zero at 2 and its largest size, -.09M, at -1. Rows -2, 3
                // and 5 share -.06M.
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mine, -4, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mine, -3, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mine, -2, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mine, -1, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mine,  1, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mine,  2,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mine,  3, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mine,  4, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mine,  5, -.06M, L1.ScoFormation.FormationPreferedDistances);

                //MAGE, SPY
                F(TraditionalArchetype.Mage, TraditionalArchetype.Spy, -5, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Spy, -4, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Spy, -3, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Spy, -2, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Spy, -1, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Spy,  1, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Spy,  2, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Spy,  3, -.02M, L1.ScoFormation.FormationPreferedDistances);
                // -.14M at 4 is the largest size in Mage with Spy, and Spy with Mage has the same
                // value at 4. The two blocks are equal call for call except at 5, where this one
                // has -.10M and Spy with Mage -.01M. Mage with Spy sums to -0.53.
                F(TraditionalArchetype.Mage, TraditionalArchetype.Spy,  4, -.14M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Spy,  5, -.10M, L1.ScoFormation.FormationPreferedDistances);


                // Support
                //SUPPORT, TANK
                F(TraditionalArchetype.Support, TraditionalArchetype.Tank, -5, -.02M, L1.ScoFormation.FormationPreferedDistances);
                // Support with Tank, which starts on the row above, puts its zero at 2 next to
                // -.1M at 3. That is the widest step between neighbouring rows in the block, and
                // the ten values sum to -0.37.
                F(TraditionalArchetype.Support, TraditionalArchetype.Tank, -4, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Tank, -3, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Tank, -2, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Tank, -1, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Tank,  1, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Tank,  2,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Tank,  3, -.1M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Tank,  4, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Tank,  5, -.05M, L1.ScoFormation.FormationPreferedDistances);

                //SUPPORT, MELEE
                F(TraditionalArchetype.Support, TraditionalArchetype.Melee, -5, -.01M, L1.ScoFormation.FormationPreferedDistances);
                // Support with Melee has its largest sizes, -.09M and -.08M, at 1 and 2, followed
                // by a zero at 3. Its negative side stays between -.01M and -.06M.
                F(TraditionalArchetype.Support, TraditionalArchetype.Melee, -4, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Melee, -3, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Melee, -2, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Melee, -1, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Melee,  1, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Melee,  2, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Melee,  3,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Melee,  4, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Melee,  5, -.05M, L1.ScoFormation.FormationPreferedDistances);

                //SUPPORT, RANGE
                F(TraditionalArchetype.Support, TraditionalArchetype.Range, -5, -.05M, L1.ScoFormation.FormationPreferedDistances);
                // Support with Range has no zero, and across its positive side the size never
                // grows: -.09, -.04, -.04, -.02, -.01 from 1 to 5.
                F(TraditionalArchetype.Support, TraditionalArchetype.Range, -4, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Range, -3, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Range, -2, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Range, -1, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Range,  1, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Range,  2, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Range,  3, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Range,  4, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Range,  5, -.01M, L1.ScoFormation.FormationPreferedDistances);

                //SUPPORT, MAGE
                F(TraditionalArchetype.Support, TraditionalArchetype.Mage, -5, -.05M, L1.ScoFormation.FormationPreferedDistances);
                // Support with Mage gives -.09M to both -4 and 2 and -.01M to both 1 and 4. The
                // block sums to -0.49.
                F(TraditionalArchetype.Support, TraditionalArchetype.Mage, -4, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mage, -3, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mage, -2, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mage, -1, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mage,  1,  -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mage,  2, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mage,  3, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mage,  4, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mage,  5, -.06M, L1.ScoFormation.FormationPreferedDistances);

                //SUPPORT, SUPPORT
                F(TraditionalArchetype.Support, TraditionalArchetype.Support, -5,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Support, -4, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Support, -3, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Support, -2, -.04M, L1.ScoFormation.FormationPreferedDistances);
                // -.12M at -1 is by far the largest size in Support with Support. Its other rows
                // stay between 0.0M (at -5) and -.08M (at -4).
                F(TraditionalArchetype.Support, TraditionalArchetype.Support, -1, -.12M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Support,  1, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Support,  2, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Support,  3, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Support,  4, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Support,  5, -.07M, L1.ScoFormation.FormationPreferedDistances);

                //SUPPORT, HEALER
                F(TraditionalArchetype.Support, TraditionalArchetype.Healer, -5,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                // Support with Healer has zeros at -5 and 3. Its positive side is otherwise heavy,
                // with -.08M at 1 and 4 and -.09M at 5.
                F(TraditionalArchetype.Support, TraditionalArchetype.Healer, -4, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Healer, -3, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Healer, -2, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Healer, -1, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Healer,  1, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Healer,  2, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Healer,  3,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Healer,  4, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Healer,  5, -.09M, L1.ScoFormation.FormationPreferedDistances);

                //SUPPORT, MINE
                F(TraditionalArchetype.Support, TraditionalArchetype.Mine, -5, -.05M, L1.ScoFormation.FormationPreferedDistances);
                // Support with Mine is largest in size in the middle of its negative side, -.09M
                // at -3 and -2, and no positive row goes beyond -.06M. The block sums to -0.49.
                F(TraditionalArchetype.Support, TraditionalArchetype.Mine, -4, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mine, -3, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mine, -2, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mine, -1, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mine,  1, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mine,  2, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mine,  3, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mine,  4, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mine,  5, -.02M, L1.ScoFormation.FormationPreferedDistances);

                //SUPPORT, SPY
                F(TraditionalArchetype.Support, TraditionalArchetype.Spy, -5, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Spy, -4, -.05M, L1.ScoFormation.FormationPreferedDistances);
                // -.11M at -3 is the largest size in Support with Spy. The same value appears in
                // one other call, Mine with Range at -5.
                F(TraditionalArchetype.Support, TraditionalArchetype.Spy, -3, -.11M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Spy, -2, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Spy, -1, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Spy,  1, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Spy,  2,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Spy,  3, -.06M, L1.ScoFormation.FormationPreferedDistances);
                // -.10M at 4 has the same value as the -.1M literals written elsewhere. The only
                // zero in Support with Spy is at 2.
                F(TraditionalArchetype.Support, TraditionalArchetype.Spy,  4, -.10M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Spy,  5, -.06M, L1.ScoFormation.FormationPreferedDistances);

                // Healer
                //HEALER, TANK
                F(TraditionalArchetype.Healer, TraditionalArchetype.Tank, -5, -.03M, L1.ScoFormation.FormationPreferedDistances);
                // Healer with Tank, which starts on the row above, has no zero. -2 and 3 both hold
                // -.09M, -4, -3 and 2 share -.05M, and the block sums to -0.56.
                F(TraditionalArchetype.Healer, TraditionalArchetype.Tank, -4, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Tank, -3, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Tank, -2, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Tank, -1, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Tank,  1, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Tank,  2, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Tank,  3, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Tank,  4, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Tank,  5, -.03M, L1.ScoFormation.FormationPreferedDistances);

                //HEALER, MELEE
                F(TraditionalArchetype.Healer, TraditionalArchetype.Melee, -5, -.01M, L1.ScoFormation.FormationPreferedDistances);
                // Healer with Melee has no zero. Its two largest sizes, -.08M, sit at -2 and 2,
                // the same distance either side of the unused 0.
                F(TraditionalArchetype.Healer, TraditionalArchetype.Melee, -4, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Melee, -3, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Melee, -2, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Melee, -1, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Melee,  1, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Melee,  2, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Melee,  3, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Melee,  4, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Melee,  5, -.02M, L1.ScoFormation.FormationPreferedDistances);

                //HEALER, RANGE
                F(TraditionalArchetype.Healer, TraditionalArchetype.Range, -5, -.02M, L1.ScoFormation.FormationPreferedDistances);
                // Healer with Range has its only zero at 4, and -.09M appears at -4, 2 and 3. Its
                // sum of -0.65 is the most negative total among the eight Healer blocks.
                F(TraditionalArchetype.Healer, TraditionalArchetype.Range, -4, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Range, -3, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Range, -2, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Range, -1, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Range,  1, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Range,  2, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Range,  3, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Range,  4,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Range,  5, -.07M, L1.ScoFormation.FormationPreferedDistances);

                //HEALER, Mage
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mage, -5,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                // Healer with Mage has its zero at -5 and its largest size, -.09M, at the opposite
                // end, 5. The rows between stay from -.02M to -.06M.
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mage, -4, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mage, -3, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mage, -2, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mage, -1, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mage,  1, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mage,  2, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mage,  3, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mage,  4, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mage,  5, -.09M, L1.ScoFormation.FormationPreferedDistances);

                //HEALER, SUPPORT
                F(TraditionalArchetype.Healer, TraditionalArchetype.Support, -5, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Support, -4, -.07M, L1.ScoFormation.FormationPreferedDistances);
                // -.13M at -3 is the largest size in Healer with Support. Four rows in this block
                // are zero (-2, -1, 2 and 4), and it sums to -0.44.
                F(TraditionalArchetype.Healer, TraditionalArchetype.Support, -3,  -.13M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Support, -2, 0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Support, -1, 0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Support,  1, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Support,  2,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Support,  3, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Support,  4,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Support,  5, -.09M, L1.ScoFormation.FormationPreferedDistances);

                //HEALER, HEALER
                F(TraditionalArchetype.Healer, TraditionalArchetype.Healer, -5, -.01M, L1.ScoFormation.FormationPreferedDistances);
                // Healer with Healer has zeros at 2 and 5 with -.09M on both 3 and 4 between them,
                // and -2 and -1 share -.07M.
                F(TraditionalArchetype.Healer, TraditionalArchetype.Healer, -4,  -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Healer, -3, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Healer, -2, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Healer, -1, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Healer,  1, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Healer,  2, 0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Healer,  3, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Healer,  4, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Healer,  5, 0.0M, L1.ScoFormation.FormationPreferedDistances);

                //HEALER, MINE
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mine, -5, -.01M, L1.ScoFormation.FormationPreferedDistances);
                // Healer with Mine has its zero at 2, and 3 and 5 share the largest size, -.07M.
                // The block sums to -0.40.
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mine, -4, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mine, -3, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mine, -2, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mine, -1, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mine,  1, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mine,  2, 0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mine,  3, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mine,  4, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mine,  5, -.07M, L1.ScoFormation.FormationPreferedDistances);

                //HEALER, SPY
                F(TraditionalArchetype.Healer, TraditionalArchetype.Spy, -5, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Spy, -4, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Spy, -3, -.09M, L1.ScoFormation.FormationPreferedDistances);
                // -.10M at -2 is the largest size in Healer with Spy, and -5 and -3 are -.09M. The
                // positive side from 1 to 4 stays at -.01M or -.02M.
                F(TraditionalArchetype.Healer, TraditionalArchetype.Spy, -2, -.10M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Spy, -1, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Spy,  1, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Spy,  2, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Spy,  3, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Spy,  4, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Spy,  5, -.07M, L1.ScoFormation.FormationPreferedDistances);


                // Mine
                //Mine, TANK
                F(TraditionalArchetype.Mine, TraditionalArchetype.Tank, -5, -.05M, L1.ScoFormation.FormationPreferedDistances);
                // Mine with Tank, which starts on the row above, has its zero at 4 and its largest
                // size, -.08M, at 3. Rows -3, -1 and 1 all hold -.07M.
                F(TraditionalArchetype.Mine, TraditionalArchetype.Tank, -4, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Tank, -3, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Tank, -2, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Tank, -1, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Tank,  1, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Tank,  2, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Tank,  3, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Tank,  4,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Tank,  5, -.02M, L1.ScoFormation.FormationPreferedDistances);

                //Mine, MELEE
                F(TraditionalArchetype.Mine, TraditionalArchetype.Melee, -5, -.05M, L1.ScoFormation.FormationPreferedDistances);
                // Mine with Melee has no zero, and its positive side is uniformly heavy: -.08,
                // -.09, -.08, -.07 and -.06 for 1 to 5, against -.01M at -1. The block sums to
                // -0.61.
                F(TraditionalArchetype.Mine, TraditionalArchetype.Melee, -4, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Melee, -3, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Melee, -2, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Melee, -1, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Melee,  1, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Melee,  2, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Melee,  3, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Melee,  4, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Melee,  5, -.06M, L1.ScoFormation.FormationPreferedDistances);

                //Mine, RANGE
                F(TraditionalArchetype.Mine, TraditionalArchetype.Range, -5, -.11M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Range, -4, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Range, -3, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Range, -2, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Range, -1, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Range,  1, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Range,  2, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Range,  3, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Range,  4, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Range,  5, -.08M, L1.ScoFormation.FormationPreferedDistances);

                //Mine, MAGE
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mage, -5, -.06M, L1.ScoFormation.FormationPreferedDistances);
                // Mine with Mage has its zero at 4, -.01M at -4 and 3, and -.09M at -3. Rows -5,
                // -1, 1 and 5 all hold -.06M.
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mage, -4, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mage, -3, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mage, -2, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mage, -1, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mage,  1, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mage,  2, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mage,  3, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mage,  4,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mage,  5, -.06M, L1.ScoFormation.FormationPreferedDistances);

                //Mine, SUPPORT
                F(TraditionalArchetype.Mine, TraditionalArchetype.Support, -5, -.08M, L1.ScoFormation.FormationPreferedDistances);
                // Mine with Support has three zeros on its negative side, at -4, -2 and -1, set
                // between -.08M at -5 and -.05M at -3. On the positive side, 1 repeats -.08M.
                F(TraditionalArchetype.Mine, TraditionalArchetype.Support, -4,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Support, -3, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Support, -2,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Support, -1,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Support,  1, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Support,  2, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Support,  3, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Support,  4, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Support,  5, -.04M, L1.ScoFormation.FormationPreferedDistances);

                //Mine, HEALER
                F(TraditionalArchetype.Mine, TraditionalArchetype.Healer, -5, -.09M, L1.ScoFormation.FormationPreferedDistances);
                // -.17M at -4 is the most negative decimal passed in any of the 640 calls. The
                // next largest sizes are -.14M (Mage with Spy and Spy with Mage, both at 4) and
                // -.13M (Healer with Support at -3).
                F(TraditionalArchetype.Mine, TraditionalArchetype.Healer, -4, -.17M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Healer, -3, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Healer, -2, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Healer, -1, -.07M, L1.ScoFormation.FormationPreferedDistances);
                // -.1M at 1 is the second largest size in Mine with Healer; with -.17M at -4 the
                // block sums to -0.73.
                F(TraditionalArchetype.Mine, TraditionalArchetype.Healer,  1,  -.1M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Healer,  2, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Healer,  3, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Healer,  4, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Healer,  5, -.05M, L1.ScoFormation.FormationPreferedDistances);

                //Mine, MINE
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mine, -5, -.09M, L1.ScoFormation.FormationPreferedDistances);
                // Mine with Mine has its only zero at 5 and -.09M at -5, and -4, 1 and 2 share
                // -.03M. The block sums to -0.42.
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mine, -4, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mine, -3, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mine, -2, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mine, -1, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mine,  1, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mine,  2, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mine,  3, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mine,  4, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mine,  5, 0.0M, L1.ScoFormation.FormationPreferedDistances);

                //Mine, SPY
                F(TraditionalArchetype.Mine, TraditionalArchetype.Spy, -5, -.02M, L1.ScoFormation.FormationPreferedDistances);
                // Mine with Spy has zeros at -3 and -1 and -.09M at -4 and 3. Its positive side
                // (-.05, -.02, -.09, -.07, -.08) carries most of the total, -0.31 of the block's
                // -0.49.
                F(TraditionalArchetype.Mine, TraditionalArchetype.Spy, -4, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Spy, -3,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Spy, -2, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Spy, -1,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Spy,  1, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Spy,  2, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Spy,  3, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Spy,  4, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Spy,  5, -.08M, L1.ScoFormation.FormationPreferedDistances);


                // Spy
                //Spy, TANK
                F(TraditionalArchetype.Spy, TraditionalArchetype.Tank, -5, -.05M, L1.ScoFormation.FormationPreferedDistances);
                // Spy with Tank, which starts on the row above, has zeros at -3 and 1 and its
                // largest size, -.1M, at -2. Rows -5, -4, 2 and 3 all share -.05M.
                F(TraditionalArchetype.Spy, TraditionalArchetype.Tank, -4, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Tank, -3,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Tank, -2, -.1M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Tank, -1, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Tank,  1,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Tank,  2, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Tank,  3, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Tank,  4, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Tank,  5, -.06M, L1.ScoFormation.FormationPreferedDistances);

                //Spy, MELEE
                F(TraditionalArchetype.Spy, TraditionalArchetype.Melee, -5, -.09M, L1.ScoFormation.FormationPreferedDistances);
                // Spy with Melee has its two zeros side by side at -4 and -3, and -.09M at both
                // ends, -5 and 5.
                F(TraditionalArchetype.Spy, TraditionalArchetype.Melee, -4,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Melee, -3,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Melee, -2, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Melee, -1, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Melee,  1, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Melee,  2, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Melee,  3, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Melee,  4, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Melee,  5, -.09M, L1.ScoFormation.FormationPreferedDistances);

                //Spy, RANGE
                F(TraditionalArchetype.Spy, TraditionalArchetype.Range, -5, -.07M, L1.ScoFormation.FormationPreferedDistances);
                // Spy with Range, like Range with Spy, ends with 0.0M at 5, and in both blocks
                // that is the only zero. Its largest size, -.09M, is at -1.
                F(TraditionalArchetype.Spy, TraditionalArchetype.Range, -4, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Range, -3, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Range, -2, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Range, -1, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Range,  1, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Range,  2, -.04M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Range,  3, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Range,  4, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Range,  5,  0.0M, L1.ScoFormation.FormationPreferedDistances);

                //Spy, MAGE
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mage, -5, -.05M, L1.ScoFormation.FormationPreferedDistances);
                // Spy with Mage repeats Mage with Spy except at 5, so -.14M at 4 appears in both.
                // The two blocks are separate calls, so changing one leaves the other unchanged.
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mage, -4, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mage, -3, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mage, -2, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mage, -1, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mage,  1, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mage,  2, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mage,  3, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mage,  4, -.14M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mage,  5, -.01M, L1.ScoFormation.FormationPreferedDistances);

                //Spy, SUPPort
                F(TraditionalArchetype.Spy, TraditionalArchetype.Support, -5,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                // Spy with Support has five zero rows (-5, -3, -1, 2 and 3), more than any other
                // block, and its largest size is only -.08M at -2. The block sums to -0.22.
                F(TraditionalArchetype.Spy, TraditionalArchetype.Support, -4, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Support, -3,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Support, -2, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Support, -1,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Support,  1, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Support,  2,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Support,  3,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Support,  4, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Support,  5, -.06M, L1.ScoFormation.FormationPreferedDistances);

                //Spy, HEALER
                F(TraditionalArchetype.Spy, TraditionalArchetype.Healer, -5, -.03M, L1.ScoFormation.FormationPreferedDistances);
                // Spy with Healer has its zero at -3 and -.09M at -1. After -.02M and -.01M at 1
                // and 2, its positive side goes to -.06M, -.08M and -.07M.
                F(TraditionalArchetype.Spy, TraditionalArchetype.Healer, -4, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Healer, -3,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Healer, -2, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Healer, -1, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Healer,  1, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Healer,  2, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Healer,  3, -.06M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Healer,  4, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Healer,  5, -.07M, L1.ScoFormation.FormationPreferedDistances);

                //Spy, MINE
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mine, -5, -.06M, L1.ScoFormation.FormationPreferedDistances);
                // Spy with Mine has its zero at 1 and -.09M at 3, and -.08M appears at -4, -1 and
                // 5.
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mine, -4, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mine, -3, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mine, -2, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mine, -1, -.08M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mine,  1,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mine,  2, -.01M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mine,  3, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mine,  4, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mine,  5, -.08M, L1.ScoFormation.FormationPreferedDistances);

                //Spy, SPY
                F(TraditionalArchetype.Spy, TraditionalArchetype.Spy, -5, -.09M, L1.ScoFormation.FormationPreferedDistances);
                // Spy with Spy, the last block, has its zero at -2 and -.09M at -5 and 3. It sums
                // to -0.48, and its final call is the last of the 640.
                F(TraditionalArchetype.Spy, TraditionalArchetype.Spy, -4, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Spy, -3, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Spy, -2,  0.0M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Spy, -1, -.05M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Spy,  1, -.02M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Spy,  2, -.07M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Spy,  3, -.09M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Spy,  4, -.03M, L1.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Spy,  5, -.06M, L1.ScoFormation.FormationPreferedDistances);
       
                // The Seed stored in L1 is returned by reference, so this first read and every
                // later read through the early return hand out the same object, not a copy.
                return L1;
            }
        }
    }
}
