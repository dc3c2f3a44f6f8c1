/*
 * Builds one Seed of decimal tuning values the first time Level3 is read and keeps it in the
 * static L3, so later reads return what L3 already holds. The getter fills the Seed in a fixed
 * order: base weights under ScoWeight, eight archetype slots under ScoFormation, move values under
 * ScoMove, attack and buff values under ScoAttack, and last a formation table. That table is 640
 * calls to F, one for each ordered pair of the eight TraditionalArchetype values at each offset
 * from -5 to 5 other than 0. Every call passes the same FormationPreferedDistances object of the
 * new Seed.
 */
using System;
using static BriveVia.Engine.Constant.WESS;
using BriveVia.Engine.Entity.Score;

namespace SydeNia.Engine.Data
{
    public static partial class SeedsHardcoded
    {

        /// <summary>
        /// Exposes the level-three tuning set through a getter only. There is no setter, so code
        /// outside the class cannot replace the set through this property. The work is lazy:
        /// nothing is allocated or filled until the first read. That read pays for the constructor,
        /// every scalar assignment and every call to F before it returns, and later reads skip all
        /// of that cost.
        /// </summary>
        public static Seed Level3
        {
            // There are two paths. If L3 already holds a Seed, it is returned at once. Otherwise a
            // Seed is constructed, stored in L3, filled in the order weights, archetype slots,
            // move, attack, formation table, and then returned. Both paths return L3 itself, so a
            // caller gets whatever the field holds at that moment.
            get
            {
                // This null test alone decides whether the body below runs. A read that finds L3
                // already set skips every assignment and every call to F. So a changed number in
                // this getter reaches a caller only through a Seed built while L3 is still null.
                if (L3 != null)
                {
                    // This is the early exit for reads that find a Seed already built. The stored
                    // Seed comes back as it is, and nothing checks its values against the literals
                    // written below.
                    return L3;
                }

                // L3 is assigned before any value is set, so from here on each write goes through
                // the static field rather than through a local. Every later line dereferences
                // ScoWeight, ScoFormation, ScoMove, ScoAttack or FormationPreferedDistances
                // without a null check. The Seed constructor must therefore leave all of those
                // members non-null, or the first write to a null one throws
                // NullReferenceException.
                L3 = new Seed(Guid.Empty);

                // Weight
                L3.ScoWeight.Base_ExecuteBareMinimum = 7.3m;
                // At -19.8, Base_LosesGame has the largest magnitude of the four base weights and
                // of every value set in this getter. It is 3.6 times Base_WinsGame (19.8 / 5.5)
                // and about 2.7 times Base_ExecuteBareMinimum at 7.3 (19.8 / 7.3 ≈ 2.71).
                L3.ScoWeight.Base_LosesGame = -19.8m;
                // Base_WinsGame, at 5.5, is the smaller of the two positive base weights, 1.8
                // below Base_ExecuteBareMinimum's 7.3. Worked through, the four base weights sum
                // to 7.3 - 19.8 + 5.5 - 1.7 = -8.7.
                L3.ScoWeight.Base_WinsGame = 5.5m;
                // At -1.7, Base_GetsKilledByStandingStill is the smallest base weight in magnitude
                // and under a tenth of Base_LosesGame (1.7 / 19.8 ≈ 0.086). These four lines are
                // the only writes to ScoWeight in the getter.
                L3.ScoWeight.Base_GetsKilledByStandingStill = -1.7m;

                // The eight ScoreTraditionalArchetype slots receive the eight TraditionalArchetype
                // values that the formation table uses, each exactly once, so none repeats and
                // none of those eight is left out. The slot order is Tank, Healer, Range, Mine,
                // Support, Melee, Mage, Spy. That differs from the order in which the table below
                // walks the archetypes.
                L3.ScoFormation.ScoreTraditionalArchetype1 = TraditionalArchetype.Tank;
                // Healer fills slot 2 here but is the sixth block in the table. In this getter the
                // slot order and the table order are set separately, so moving a value between
                // slots does not move or change any call to F.
                L3.ScoFormation.ScoreTraditionalArchetype2 = TraditionalArchetype.Healer;
                // Range in slot 3 matches its place as the third table block. Tank in slot 1,
                // Support in slot 5 and Spy in slot 8 also line up. The other four slots hold a
                // different archetype from the table block at the same position.
                L3.ScoFormation.ScoreTraditionalArchetype3 = TraditionalArchetype.Range;
                // Mine fills slot 4 but is the seventh table block. It is one of the four
                // archetypes whose slot number differs from their block position, along with
                // Healer, Melee and Mage.
                L3.ScoFormation.ScoreTraditionalArchetype4 = TraditionalArchetype.Mine;
                L3.ScoFormation.ScoreTraditionalArchetype5 = TraditionalArchetype.Support;
                // Melee fills slot 6 here but leads the second table block, right after Tank.
                // Matching slot numbers to table blocks by position pairs Healer, Mine, Melee and
                // Mage wrongly.
                L3.ScoFormation.ScoreTraditionalArchetype6 = TraditionalArchetype.Melee;
                L3.ScoFormation.ScoreTraditionalArchetype7 = TraditionalArchetype.Mage;
                // Spy comes last in both orders: it takes slot 8 here and forms the final block of
                // eighty calls, which ends just before the getter returns.
                L3.ScoFormation.ScoreTraditionalArchetype8 = TraditionalArchetype.Spy;

                // Move


                L3.ScoMove.Defense = 1.2m;

                // At 9.5, TerrainGrantsBonus is the largest value in the move group, about eight
                // times the ScoMove.Defense value of 1.2 set just before it (9.5 / 1.2 ≈ 7.9).
                L3.ScoMove.TerrainGrantsBonus = 9.5m;

                // LowHealthPointMark is the only assignment in this getter written as an integer
                // literal, -4, with no m suffix; every other tuning value is a decimal literal. If
                // the member is decimal, C# converts the int implicitly and the stored value is
                // exactly -4.
                L3.ScoMove.LowHealthPointMark = -4;
                // LowOnHealth takes 2.6 while the mark above it is -4. The two are set
                // independently, and nothing here derives one from the other, so changing either
                // leaves the other as written.
                L3.ScoMove.LowOnHealth = 2.6m;
                // PostMoveAttackScore, 4.0, and the weight on the next line, 0.1, are stored as
                // two separate numbers. No product or ratio of the two is computed or stored in
                // this getter.
                L3.ScoMove.PostMoveAttackScore = 4.0m;
                // At 0.1, PostMoveAttackScoreWeight is the smallest positive value set anywhere in
                // the getter, below ScoMove's 0.5 and every whole number in the formation table.
                L3.ScoMove.PostMoveAttackScoreWeight = 0.1m;

                // The four RatioDistance values fall strictly from the fairly-closer case to the
                // fairly-away case: 1.5, 0.5, -2.9, -6.1. The two closer values are positive and
                // the two away values are negative, and on each side "fairly" lies further from
                // zero than "slightly".
                L3.ScoMove.RatioDistanceMoveFairlyCloserToEnemy = 1.5m;
                // Slightly closer, at 0.5, is one third of fairly closer's 1.5 and the smallest of
                // the four ratio values in magnitude.
                L3.ScoMove.RatioDistanceMoveSlightlyCloserToEnemy = 0.5m;
                // In magnitude, slightly away at -2.9 is 5.8 times slightly closer at 0.5 (2.9 /
                // 0.5). The away side is therefore not a mirror of the closer side.
                L3.ScoMove.RatioDistanceMoveSlightlyAwayToEnemy = -2.9m;
                // Fairly away, at -6.1, is the most negative ratio value and about 4.1 times
                // fairly closer's 1.5 in magnitude. The step from slightly to fairly is 3.2 on the
                // away side (6.1 - 2.9) but only 1.0 on the closer side (1.5 - 0.5).
                L3.ScoMove.RatioDistanceMoveFairlyAwayToEnemy = -6.1m;

                // At -10.6, GetsKilledByMovingHere is the most negative value in the move group,
                // well below fairly away at -6.1 and the -4 health mark.
                L3.ScoMove.GetsKilledByMovingHere = -10.6m;
                // The second kill case, -5.0, is less than half of -10.6 in magnitude. The two are
                // independent assignments, so tuning one does not scale the other.
                L3.ScoMove.GetsKilledByMovingHereByABetterGuyWhoMovesHereAfterwards = -5.0m;

                // GetsHurtByMovingHereHP is negative at -0.8, while its mana counterpart on the
                // next line is positive at 4.8. The pair differs in sign, and the mana value is
                // six times larger in magnitude (4.8 / 0.8).
                L3.ScoMove.GetsHurtByMovingHereHP = -0.8m;
                // At 4.8, the mana value is the second-largest in the move group, behind
                // TerrainGrantsBonus's 9.5 and ahead of PostMoveAttackScore's 4.0.
                L3.ScoMove.GetsHurtByMovingHereMana = 4.8m;


                // At -0.3, this is the smallest move value in magnitude and the last ScoMove write
                // in the getter.
                L3.ScoMove.MovingOffEnemysGoalForVictoryTerrainType = -0.3m;

                // Attack

                L3.ScoAttack.Enemy_DeltaHP = -5.9m;
                // Enemy_DeltaMana is positive at 8.9, while Enemy_DeltaHP just before it is -5.9.
                // The enemy side follows the move group's pattern of negative HP and positive
                // mana, as with -0.8 and 4.8 above.
                L3.ScoAttack.Enemy_DeltaMana = 8.9m;
                // At 9.1, Enemy_Kill is the largest of the three enemy values, 0.2 above
                // Enemy_DeltaMana.
                L3.ScoAttack.Enemy_Kill = 9.1m;

                // At 16.4, Friend_DeltaHPDidDamage is the largest value in the attack group. Among
                // all scalar tuning values it is second in magnitude only to Base_LosesGame's
                // 19.8; only the formation table's 17.0 is larger.
                L3.ScoAttack.Friend_DeltaHPDidDamage = 16.4m;
                // Friend_DeltaHPHealed, at 13.0, is 3.4 below the damage figure above. Both
                // friendly HP values are positive, unlike the negative Enemy_DeltaHP.
                L3.ScoAttack.Friend_DeltaHPHealed = 13.0m;
                // Friend_DeltaMana is -5.7, so the friend side reverses the enemy pattern:
                // friendly HP values are positive and friendly mana is negative, while enemy HP is
                // negative and enemy mana positive.
                L3.ScoAttack.Friend_DeltaMana = -5.7m;
                // Friend_Kill, at -6.6, has the opposite sign to Enemy_Kill at 9.1, and the two
                // kill values are 15.7 apart (9.1 - -6.6).
                L3.ScoAttack.Friend_Kill = -6.6m;

                // At 9.8, Buff_LastForTurns is the largest buff value and the third-largest in the
                // attack group, after 16.4 and 13.0.
                L3.ScoAttack.Buff_LastForTurns = 9.8m;
                // Buff_BonusBaneValue, at 9.6, is 0.2 below Buff_LastForTurns. These two are the
                // only positive values among the five buff settings.
                L3.ScoAttack.Buff_BonusBaneValue = 9.6m;
                // At -4.2, Buff_AuraedRange is the smallest of the three negative buff values in
                // magnitude. Both Emits values below are more than twice as large (11.3 / 4.2 ≈
                // 2.7, 10.6 / 4.2 ≈ 2.5).
                L3.ScoAttack.Buff_AuraedRange = -4.2m;

                // At -11.3, Buff_AuraedEmitsToFriends is the most negative value in the attack
                // group, 0.7 past the enemies value on the next line.
                L3.ScoAttack.Buff_AuraedEmitsToFriends = -11.3m;
                // Emits to enemies, at -10.6, is the last scalar set before the formation table.
                // From here the getter only calls F until it returns L3.
                L3.ScoAttack.Buff_AuraedEmitsToEnemies = -10.6m;

                // Formation

                F(TraditionalArchetype.Tank, TraditionalArchetype.Tank, -5, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                // The table begins with Tank against Tank at offset -5. Every call has the same
                // shape: a first archetype, a second archetype, an int offset, a whole-number
                // decimal written with .0, and L3.ScoFormation.FormationPreferedDistances. Calls
                // are grouped by first archetype in the order Tank, Melee, Range, Mage, Support,
                // Healer, Mine, Spy. Within that they are grouped by second archetype in the same
                // order, then run through offsets -5 to -1 and 1 to 5.
                F(TraditionalArchetype.Tank, TraditionalArchetype.Tank, -4, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                // Offset 0 never appears, so each ordered pair gets ten calls, and 8 first
                // archetypes × 8 second archetypes × 10 offsets = 640. No two calls share the same
                // first archetype, second archetype and offset. Across the whole table the values
                // range from -12.0 to 17.0.
                F(TraditionalArchetype.Tank, TraditionalArchetype.Tank, -3, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Tank, -2, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Tank, -1, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                // Within one pair the values are not mirrored around zero. Tank with Tank reads
                // 1.0 at -1 but -8.0 at 1, and -3.0 at -5 but 8.0 at 5. A change at a negative
                // offset does not carry over to the matching positive one.
                F(TraditionalArchetype.Tank, TraditionalArchetype.Tank, 1, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Tank, 2, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Tank, 3, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Tank, 4, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Tank, 5, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                // Ordered pairs are not symmetric. Tank then Melee starts at -9.0 for offset -5,
                // while Melee then Tank starts at 4.0 for the same offset. Editing one direction
                // leaves the other unchanged.
                F(TraditionalArchetype.Tank, TraditionalArchetype.Melee, -5, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Melee, -4, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Melee, -3, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Melee, -2, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Melee, -1, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Melee, 1, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Melee, 2, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Melee, 3, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Melee, 4, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Melee, 5, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                // Tank then Range dips to -7.0 at offset 2 and rises to 9.0 at offset 3, a swing
                // of 16 between adjacent offsets.
                F(TraditionalArchetype.Tank, TraditionalArchetype.Range, -5, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Range, -4, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Range, -3, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Range, -2, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Range, -1, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Range, 1, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Range, 2, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Range, 3, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Range, 4, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Range, 5, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                // Tank then Mage is positive at nine of its ten offsets, from 1.0 to 9.0, and
                // turns negative only at 5 with -4.0.
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mage, -5, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mage, -4, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mage, -3, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mage, -2, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mage, -1, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mage, 1, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mage, 2, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mage, 3, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mage, 4, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mage, 5, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Support, -5, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Support, -4, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Support, -3, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Support, -2, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                // At offset -1, Tank then Support's 13.0 is the highest value in the Tank block.
                // The next call, at offset 1, is -9.0, the block's lowest value, tied with Tank
                // then Melee at -5 and Tank then Mine at 3.
                F(TraditionalArchetype.Tank, TraditionalArchetype.Support, -1, 13.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Support, 1, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Support, 2, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Support, 3, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Support, 4, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Support, 5, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                // Tank then Healer is the only pair in the Tank block with no positive value. Nine
                // of its calls are negative, offset 3 is 0.0, and its ten values sum to -33.
                F(TraditionalArchetype.Tank, TraditionalArchetype.Healer, -5, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Healer, -4, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Healer, -3, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Healer, -2, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Healer, -1, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Healer, 1, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Healer, 2, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Healer, 3, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Healer, 4, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Healer, 5, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                // Tank then Mine holds 6.0 at both 1 and 2, then drops to -9.0 at 3. Its negative
                // side runs -4.0, -7.0, 4.0, 1.0, -3.0.
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mine, -5, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mine, -4, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mine, -3, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mine, -2, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mine, -1, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mine, 1, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mine, 2, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mine, 3, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mine, 4, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Mine, 5, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                // Tank then Spy closes the Tank block and is positive only at offsets -5, -1, 3
                // and 4.
                F(TraditionalArchetype.Tank, TraditionalArchetype.Spy, -5, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Spy, -4, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Spy, -3, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Spy, -2, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Spy, -1, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Spy, 1, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Spy, 2, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Spy, 3, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Spy, 4, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Tank, TraditionalArchetype.Spy, 5, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                // The Melee block, second of eight, starts here. Melee then Tank at -4 is -11.0,
                // while Tank then Melee at -4 is -2.0, so the reverse pair has to be tuned on its
                // own.
                F(TraditionalArchetype.Melee, TraditionalArchetype.Tank, -5, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Tank, -4, -11.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Tank, -3, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Tank, -2, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Tank, -1, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Tank, 1, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Tank, 2, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Tank, 3, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Tank, 4, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                // At offset 5, Melee then Tank's 10.0 is the largest value in the Melee block and
                // sits next to -5.0 at offset 4. The matching Tank then Melee call at offset 5 is
                // -3.0.
                F(TraditionalArchetype.Melee, TraditionalArchetype.Tank, 5, 10.0m, L3.ScoFormation.FormationPreferedDistances);
                // Melee with Melee is 0.0 at -5 and 4 and 7.0 at -2, -1 and 3, and it peaks at 9.0
                // at offset 2. Same-archetype pairs are written out like every other pair.
                F(TraditionalArchetype.Melee, TraditionalArchetype.Melee, -5, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Melee, -4, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Melee, -3, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Melee, -2, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Melee, -1, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Melee, 1, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Melee, 2, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Melee, 3, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Melee, 4, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Melee, 5, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                // Melee then Range holds -11.0 at offset 3, tying Melee then Tank at -4 for the
                // Melee block's lowest value. The same pair starts at 9.0 for offset -5.
                F(TraditionalArchetype.Melee, TraditionalArchetype.Range, -5, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Range, -4, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Range, -3, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Range, -2, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Range, -1, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Range, 1, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Range, 2, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Range, 3, -11.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Range, 4, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Range, 5, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                // Melee then Mage alternates in sign from -5 to -2 (5.0, -6.0, 8.0, -9.0), and
                // that -9.0 is its lowest value.
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mage, -5, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mage, -4, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mage, -3, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mage, -2, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mage, -1, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mage, 1, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mage, 2, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mage, 3, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mage, 4, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mage, 5, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                // Melee then Support reaches 8.0 at both offset 1 and offset 4, with -8.0 at
                // offset 2 between them.
                F(TraditionalArchetype.Melee, TraditionalArchetype.Support, -5, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Support, -4, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Support, -3, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Support, -2, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Support, -1, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Support, 1, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Support, 2, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Support, 3, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Support, 4, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Support, 5, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                // Melee then Healer stays between -7.0 and 6.0, and those two extremes fall at its
                // first two offsets, -5 and -4.
                F(TraditionalArchetype.Melee, TraditionalArchetype.Healer, -5, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Healer, -4, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Healer, -3, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Healer, -2, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Healer, -1, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Healer, 1, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Healer, 2, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Healer, 3, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Healer, 4, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Healer, 5, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                // Melee then Mine peaks at 7.0 at both -3 and 4, and drops to -9.0 at offset 3,
                // right next to that positive 4.
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mine, -5, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mine, -4, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mine, -3, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mine, -2, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mine, -1, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mine, 1, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mine, 2, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mine, 3, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mine, 4, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Mine, 5, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                // Melee then Spy peaks at 9.0 at offset -4 and closes the Melee block with -2.0 at
                // offset 5.
                F(TraditionalArchetype.Melee, TraditionalArchetype.Spy, -5, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Spy, -4, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Spy, -3, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Spy, -2, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Spy, -1, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Spy, 1, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Spy, 2, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Spy, 3, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Spy, 4, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Melee, TraditionalArchetype.Spy, 5, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                // The Range block, third of eight, starts here. Range then Tank alone holds the
                // block's lowest value, -10.0 at -4. It shares the block's top value, 10.0 at
                // offset 3, with Range then Melee at offset 1.
                F(TraditionalArchetype.Range, TraditionalArchetype.Tank, -5, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Tank, -4, -10.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Tank, -3, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Tank, -2, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Tank, -1, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Tank, 1, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Tank, 2, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Tank, 3, 10.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Tank, 4, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Tank, 5, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                // Range then Melee climbs from -8.0 at -4 to 10.0 at offset 1 and 8.0 at 2, then
                // falls back to -9.0 at 5.
                F(TraditionalArchetype.Range, TraditionalArchetype.Melee, -5, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Melee, -4, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Melee, -3, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Melee, -2, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Melee, -1, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Melee, 1, 10.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Melee, 2, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Melee, 3, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Melee, 4, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Melee, 5, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                // Range with Range stays between -8.0 and 3.0, a span of 11, the narrowest of any
                // pair in the Range block.
                F(TraditionalArchetype.Range, TraditionalArchetype.Range, -5, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Range, -4, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Range, -3, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Range, -2, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Range, -1, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Range, 1, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Range, 2, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Range, 3, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Range, 4, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Range, 5, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                // Range then Mage is negative at offsets 1 and 2 but high at the far positive
                // offsets: 9.0, 8.0 and 8.0 at 3, 4 and 5.
                F(TraditionalArchetype.Range, TraditionalArchetype.Mage, -5, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mage, -4, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mage, -3, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mage, -2, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mage, -1, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mage, 1, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mage, 2, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mage, 3, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mage, 4, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mage, 5, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                // Range then Support peaks at 7.0 at offset 3, and its lowest value is -8.0 at -4.
                F(TraditionalArchetype.Range, TraditionalArchetype.Support, -5, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Support, -4, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Support, -3, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Support, -2, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Support, -1, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Support, 1, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Support, 2, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Support, 3, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Support, 4, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Support, 5, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                // Range then Healer is negative at seven of its ten offsets, including -9.0 at
                // both -3 and -2 and -7.0 at -1. Its ten values sum to -28.
                F(TraditionalArchetype.Range, TraditionalArchetype.Healer, -5, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Healer, -4, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Healer, -3, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Healer, -2, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Healer, -1, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Healer, 1, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Healer, 2, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Healer, 3, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Healer, 4, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Healer, 5, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                // Range then Mine is -9.0 at -1 and 8.0 at offset 1, so crossing offset zero moves
                // it by 17.
                F(TraditionalArchetype.Range, TraditionalArchetype.Mine, -5, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mine, -4, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mine, -3, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mine, -2, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mine, -1, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mine, 1, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mine, 2, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mine, 3, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mine, 4, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Mine, 5, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                // Range then Spy is 0.0 at both -1 and 1, the two offsets nearest zero, and
                // reaches -7.0 at -3 and at 5.
                F(TraditionalArchetype.Range, TraditionalArchetype.Spy, -5, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Spy, -4, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Spy, -3, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Spy, -2, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Spy, -1, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Spy, 1, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Spy, 2, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Spy, 3, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Spy, 4, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Range, TraditionalArchetype.Spy, 5, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                // The Mage block, fourth of eight, starts here. Mage then Tank opens at 3.0 and
                // reaches its largest value, 9.0, at offset -3.
                F(TraditionalArchetype.Mage, TraditionalArchetype.Tank, -5, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Tank, -4, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Tank, -3, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Tank, -2, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Tank, -1, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Tank, 1, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Tank, 2, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Tank, 3, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Tank, 4, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Tank, 5, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                // Mage then Melee is negative at seven offsets, with -9.0 at offset 1 as its
                // lowest value and 6.0 at -2 as its highest.
                F(TraditionalArchetype.Mage, TraditionalArchetype.Melee, -5, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Melee, -4, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Melee, -3, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Melee, -2, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Melee, -1, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Melee, 1, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Melee, 2, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Melee, 3, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Melee, 4, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Melee, 5, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                // Mage then Range holds 8.0 at -4 and -1 and 9.0 at offset 1, then ends with -9.0
                // at offset 5.
                F(TraditionalArchetype.Mage, TraditionalArchetype.Range, -5, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Range, -4, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Range, -3, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Range, -2, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Range, -1, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Range, 1, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Range, 2, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Range, 3, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Range, 4, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Range, 5, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                // Mage with Mage reaches 9.0 at both -1 and 5, and -7.0 at -2 sits directly before
                // the first of them.
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mage, -5, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mage, -4, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mage, -3, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mage, -2, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mage, -1, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mage, 1, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mage, 2, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mage, 3, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mage, 4, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mage, 5, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                // Mage then Support has 9.0 at both -4 and -2, and none of its values is below
                // -2.0.
                F(TraditionalArchetype.Mage, TraditionalArchetype.Support, -5, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Support, -4, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Support, -3, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Support, -2, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Support, -1, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Support, 1, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Support, 2, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Support, 3, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Support, 4, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Support, 5, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                // Mage then Healer holds both the largest and the smallest value in the Mage
                // block: 11.0 at -4 and -12.0 at offset 2. That -12.0 is the lowest value in the
                // whole table, shared only with Healer then Melee at offset 2.
                F(TraditionalArchetype.Mage, TraditionalArchetype.Healer, -5, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Healer, -4, 11.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Healer, -3, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Healer, -2, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Healer, -1, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Healer, 1, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Healer, 2, -12.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Healer, 3, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Healer, 4, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Healer, 5, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                // Mage then Mine falls to -8.0 and -9.0 at -2 and -1, the two offsets before zero,
                // and never exceeds 5.0.
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mine, -5, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mine, -4, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mine, -3, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mine, -2, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mine, -1, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mine, 1, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mine, 2, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mine, 3, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mine, 4, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Mine, 5, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                // Mage then Spy is negative at seven of its ten offsets, including -10.0 at -2.
                // Its only positive values are 2.0 at -4 and 8.0 at -1.
                F(TraditionalArchetype.Mage, TraditionalArchetype.Spy, -5, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Spy, -4, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Spy, -3, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Spy, -2, -10.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Spy, -1, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Spy, 1, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Spy, 2, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Spy, 3, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Spy, 4, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mage, TraditionalArchetype.Spy, 5, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                // The Support block, fifth of eight, starts here. Support then Tank stays within
                // -6.0 and 6.0, and those two values mirror each other across zero: 6.0 at -3 and
                // -6.0 at 3.
                F(TraditionalArchetype.Support, TraditionalArchetype.Tank, -5, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Tank, -4, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Tank, -3, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Tank, -2, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Tank, -1, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Tank, 1, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Tank, 2, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Tank, 3, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Tank, 4, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Tank, 5, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                // Support then Melee reaches its largest value, 10.0, at offset 2, directly after
                // -4.0 at offset 1.
                F(TraditionalArchetype.Support, TraditionalArchetype.Melee, -5, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Melee, -4, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Melee, -3, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Melee, -2, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Melee, -1, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Melee, 1, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Melee, 2, 10.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Melee, 3, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Melee, 4, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Melee, 5, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                // Support then Range peaks at 8.0 at offset 3 and has 7.0 at both -4 and -1. Its
                // low is -8.0 at -3.
                F(TraditionalArchetype.Support, TraditionalArchetype.Range, -5, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Range, -4, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Range, -3, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Range, -2, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Range, -1, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Range, 1, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Range, 2, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Range, 3, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Range, 4, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Range, 5, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mage, -5, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mage, -4, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mage, -3, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mage, -2, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mage, -1, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mage, 1, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                // At offset 2, Support then Mage's 17.0 is the largest value in the whole table.
                // The same pair is -7.0 at offset 1, which gives it the widest span of any pair,
                // 24.
                F(TraditionalArchetype.Support, TraditionalArchetype.Mage, 2, 17.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mage, 3, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mage, 4, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mage, 5, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                // Support with Support has 9.0 at -1 and 8.0 at -4, and is negative only at -2, 1
                // and 2.
                F(TraditionalArchetype.Support, TraditionalArchetype.Support, -5, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Support, -4, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Support, -3, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Support, -2, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Support, -1, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Support, 1, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Support, 2, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Support, 3, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Support, 4, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Support, 5, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                // Support then Healer has -8.0 at both offset 1 and offset 4 and 0.0 at -5 and 3.
                // Its highest value is 7.0 at offset 5.
                F(TraditionalArchetype.Support, TraditionalArchetype.Healer, -5, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Healer, -4, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Healer, -3, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Healer, -2, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Healer, -1, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Healer, 1, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Healer, 2, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Healer, 3, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Healer, 4, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Healer, 5, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                // Support then Mine is positive at -5, -4, -2 and -1 and negative at 1, 2, 3 and
                // 5. Its low is -9.0 at -3.
                F(TraditionalArchetype.Support, TraditionalArchetype.Mine, -5, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mine, -4, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mine, -3, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mine, -2, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mine, -1, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mine, 1, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mine, 2, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mine, 3, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mine, 4, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Mine, 5, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                // Support then Spy alternates in sign at every step from -5 through -1: 8.0, -5.0,
                // 11.0, -8.0, 1.0. Its 11.0 is the Support block's second-highest value after
                // 17.0.
                F(TraditionalArchetype.Support, TraditionalArchetype.Spy, -5, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Spy, -4, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Spy, -3, 11.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Spy, -2, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Spy, -1, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Spy, 1, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Spy, 2, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Spy, 3, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Spy, 4, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Support, TraditionalArchetype.Spy, 5, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                // The Healer block, sixth of eight, starts here. Healer then Tank is strongly
                // positive just below zero, with 9.0 at -3 and -2 and 8.0 at -1. The matching Tank
                // then Healer calls are -3.0, -5.0 and -6.0.
                F(TraditionalArchetype.Healer, TraditionalArchetype.Tank, -5, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Tank, -4, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Tank, -3, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Tank, -2, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Tank, -1, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Tank, 1, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Tank, 2, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Tank, 3, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Tank, 4, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Tank, 5, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Melee, -5, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Melee, -4, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Melee, -3, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Melee, -2, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Melee, -1, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Melee, 1, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                // At offset 2, Healer then Melee's -12.0 ties Mage then Healer at offset 2 for the
                // lowest value in the table. This pair is negative at seven of its ten offsets.
                F(TraditionalArchetype.Healer, TraditionalArchetype.Melee, 2, -12.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Melee, 3, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Melee, 4, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Melee, 5, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                // Healer then Range has 9.0 at both 3 and 5 and -9.0 at -3, a spread of 18.
                F(TraditionalArchetype.Healer, TraditionalArchetype.Range, -5, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Range, -4, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Range, -3, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Range, -2, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Range, -1, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Range, 1, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Range, 2, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Range, 3, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Range, 4, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Range, 5, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                // Healer then Mage is positive at seven offsets. It tops out at 11.0 at offset 3,
                // the Healer block's second-largest value after 15.0.
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mage, -5, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mage, -4, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mage, -3, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mage, -2, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mage, -1, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mage, 1, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mage, 2, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mage, 3, 11.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mage, 4, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mage, 5, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                // Healer then Support starts at -9.0 for offset -5 and has 7.0 at both -3 and 2.
                F(TraditionalArchetype.Healer, TraditionalArchetype.Support, -5, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Support, -4, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Support, -3, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Support, -2, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Support, -1, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Support, 1, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Support, 2, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Support, 3, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Support, 4, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Support, 5, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                // Healer with Healer goes from -9.0 at offset 3 to 9.0 at offset 4, two adjacent
                // offsets 18 apart.
                F(TraditionalArchetype.Healer, TraditionalArchetype.Healer, -5, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Healer, -4, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Healer, -3, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Healer, -2, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Healer, -1, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Healer, 1, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Healer, 2, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Healer, 3, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Healer, 4, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Healer, 5, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                // Healer then Mine is negative only at -4 and -1.
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mine, -5, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mine, -4, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mine, -3, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mine, -2, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mine, -1, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mine, 1, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mine, 2, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                // At offset 3, Healer then Mine's 15.0 is the second-largest value in the table,
                // after Support then Mage's 17.0. It sits between 7.0 at offset 2 and 1.0 at
                // offset 4.
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mine, 3, 15.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mine, 4, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Mine, 5, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                // Healer then Spy places 9.0 at -3 right next to -10.0 at -2, the lowest value of
                // this pair.
                F(TraditionalArchetype.Healer, TraditionalArchetype.Spy, -5, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Spy, -4, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Spy, -3, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Spy, -2, -10.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Spy, -1, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Spy, 1, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Spy, 2, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Spy, 3, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Spy, 4, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Healer, TraditionalArchetype.Spy, 5, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                // The Mine block, seventh of eight, starts here. Mine then Tank is negative only
                // at -2 (-4.0) and 2 (-2.0). Its other eight values run from 0.0 to 11.0.
                F(TraditionalArchetype.Mine, TraditionalArchetype.Tank, -5, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Tank, -4, 11.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Tank, -3, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Tank, -2, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Tank, -1, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Tank, 1, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Tank, 2, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Tank, 3, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Tank, 4, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Tank, 5, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                // Mine then Melee has 8.0 and 9.0 at offsets 1 and 2, then drops to -8.0 at 3.
                F(TraditionalArchetype.Mine, TraditionalArchetype.Melee, -5, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Melee, -4, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Melee, -3, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Melee, -2, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Melee, -1, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Melee, 1, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Melee, 2, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Melee, 3, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Melee, 4, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Melee, 5, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                // Mine then Range opens at 11.0 and reaches 12.0 at offset 4, the highest value in
                // the Mine block.
                F(TraditionalArchetype.Mine, TraditionalArchetype.Range, -5, 11.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Range, -4, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Range, -3, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Range, -2, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Range, -1, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Range, 1, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Range, 2, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Range, 3, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Range, 4, 12.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Range, 5, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                // Mine then Mage is negative at six offsets in a row, from -3 through 3 across
                // zero. It is positive only at -5, -4, 4 and 5.
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mage, -5, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mage, -4, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mage, -3, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mage, -2, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mage, -1, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mage, 1, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mage, 2, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mage, 3, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mage, 4, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mage, 5, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                // Mine then Support holds 11.0 at offset 1, directly after 0.0 at -1.
                F(TraditionalArchetype.Mine, TraditionalArchetype.Support, -5, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Support, -4, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Support, -3, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Support, -2, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Support, -1, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Support, 1, 11.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Support, 2, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Support, 3, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Support, 4, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Support, 5, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                // Mine then Healer opens with -9.0 at both -5 and -4. It holds -11.0 at offset 1,
                // the Mine block's lowest value, right after its own highest, 7.0 at -1.
                F(TraditionalArchetype.Mine, TraditionalArchetype.Healer, -5, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Healer, -4, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Healer, -3, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Healer, -2, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Healer, -1, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Healer, 1, -11.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Healer, 2, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Healer, 3, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Healer, 4, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Healer, 5, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                // Mine with Mine starts at 9.0 for offset -5, and all its other values lie between
                // -6.0 and 8.0.
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mine, -5, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mine, -4, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mine, -3, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mine, -2, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mine, -1, -4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mine, 1, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mine, 2, -3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mine, 3, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mine, 4, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Mine, 5, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                // Mine then Spy has its lowest value, -9.0, at -4 and closes the Mine block with
                // -8.0 at offset 5.
                F(TraditionalArchetype.Mine, TraditionalArchetype.Spy, -5, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Spy, -4, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Spy, -3, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Spy, -2, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Spy, -1, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Spy, 1, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Spy, 2, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Spy, 3, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Spy, 4, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Mine, TraditionalArchetype.Spy, 5, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                // The Spy block, last of eight, starts here and runs to the final call before the
                // return. Spy then Tank places 10.0 at -2 beside -9.0 at -1.
                F(TraditionalArchetype.Spy, TraditionalArchetype.Tank, -5, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Tank, -4, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Tank, -3, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Tank, -2, 10.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Tank, -1, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Tank, 1, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Tank, 2, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Tank, 3, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Tank, 4, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Tank, 5, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                // Spy then Melee opens at -9.0 and closes at 9.0, so its lowest and highest values
                // fall on its first and last offsets.
                F(TraditionalArchetype.Spy, TraditionalArchetype.Melee, -5, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Melee, -4, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Melee, -3, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Melee, -2, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Melee, -1, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Melee, 1, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Melee, 2, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Melee, 3, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Melee, 4, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Melee, 5, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                // Spy then Range is negative at seven offsets. Its only positive values are 9.0 at
                // -1, 4.0 at 2 and 2.0 at 5.
                F(TraditionalArchetype.Spy, TraditionalArchetype.Range, -5, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Range, -4, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Range, -3, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Range, -2, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Range, -1, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Range, 1, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Range, 2, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Range, 3, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Range, 4, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Range, 5, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mage, -5, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mage, -4, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mage, -3, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mage, -2, 5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mage, -1, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mage, 1, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mage, 2, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mage, 3, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                // At offset 4, Spy then Mage's 14.0 is the Spy block's top value and the
                // third-largest in the table, after 17.0 and 15.0.
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mage, 4, 14.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mage, 5, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                // Spy then Support stays between -5.0 and 6.0 and has 0.0 at four offsets, more
                // zeros than any other pair in the Spy block.
                F(TraditionalArchetype.Spy, TraditionalArchetype.Support, -5, 3.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Support, -4, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Support, -3, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Support, -2, -5.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Support, -1, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Support, 1, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Support, 2, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Support, 3, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Support, 4, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Support, 5, 6.0m, L3.ScoFormation.FormationPreferedDistances);
                // Spy then Healer has -9.0 at both -1 and 4 and never exceeds 4.0.
                F(TraditionalArchetype.Spy, TraditionalArchetype.Healer, -5, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Healer, -4, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Healer, -3, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Healer, -2, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Healer, -1, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Healer, 1, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Healer, 2, -1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Healer, 3, -6.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Healer, 4, -9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Healer, 5, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                // Spy then Mine is negative at one offset only, -3 with -2.0. It opens at 11.0,
                // the Spy block's second-highest value after 14.0.
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mine, -5, 11.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mine, -4, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mine, -3, -2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mine, -2, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mine, -1, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mine, 1, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mine, 2, 1.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mine, 3, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mine, 4, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Mine, 5, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                // Spy with Spy is the last of the 64 ordered pairs. Like the other same-archetype
                // pairs, its ten values are set one by one, from -8.0 at -4 to 9.0 at -5.
                F(TraditionalArchetype.Spy, TraditionalArchetype.Spy, -5, 9.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Spy, -4, -8.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Spy, -3, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Spy, -2, 0.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Spy, -1, 4.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Spy, 1, 2.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Spy, 2, 7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Spy, 3, -7.0m, L3.ScoFormation.FormationPreferedDistances);
                F(TraditionalArchetype.Spy, TraditionalArchetype.Spy, 4, 8.0m, L3.ScoFormation.FormationPreferedDistances);
                // This is the final call, Spy with Spy at offset 5. Keeping ten offsets for each
                // ordered pair, a ninth archetype would need 170 more calls: 16 pairs with the
                // existing eight plus itself, times 10.
                F(TraditionalArchetype.Spy, TraditionalArchetype.Spy, 5, 6.0m, L3.ScoFormation.FormationPreferedDistances);

                // Returns the Seed now held in L3, the same field the early return reads, so later
                // reads get the object filled above.
                return L3;
            }
        }


    }
}
