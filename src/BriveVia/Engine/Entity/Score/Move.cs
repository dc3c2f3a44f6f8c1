/*
 * Move-scoring weights of one score profile, keyed by ScoreWeightGUID like Attack and Formation.
 * They are decimal factors for defense, terrain bonus, low health, the attack score reachable
 * after moving and its weight, and four bands of distance change toward or away from the enemy.
 * Further factors cover getting killed or hurt at the destination and leaving the enemy's victory
 * terrain.
 */
using System;

namespace BriveVia.Engine.Entity.Score
{
    public class Move
    {
        public Guid ScoreMoveGUID { get; set; }
        public DateTime CreateDate { get; set; }
        public Guid ScoreWeightGUID { get; set; }
        public decimal Defense { get; set; }
        public decimal TerrainGrantsBonus { get; set; }
        public int LowHealthPointMark { get; set; }
        public decimal LowOnHealth { get; set; }
        public decimal PostMoveAttackScore { get; set; }
        public decimal PostMoveAttackScoreWeight { get; set; }
        public decimal RatioDistanceMoveFairlyCloserToEnemy { get; set; }
        public decimal RatioDistanceMoveSlightlyCloserToEnemy { get; set; }
        public decimal RatioDistanceMoveSlightlyAwayToEnemy { get; set; }
        public decimal RatioDistanceMoveFairlyAwayToEnemy { get; set; }
        public decimal GetsKilledByMovingHere { get; set; }
        public decimal GetsKilledByMovingHereByABetterGuyWhoMovesHereAfterwards { get; set; }
        public decimal GetsHurtByMovingHereHP { get; set; }
        public decimal GetsHurtByMovingHereMana { get; set; }
        public decimal MovingOffEnemysGoalForVictoryTerrainType { get; set; }
    }
}
