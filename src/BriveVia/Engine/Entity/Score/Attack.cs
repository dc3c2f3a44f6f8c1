/*
 * Attack-scoring weights of one score profile, as decimal factors for changes to enemy and
 * friendly health and mana, for kills, and for buff length, bonus and aura reach. ScoreWeightGUID
 * matches the profile's Weight record, which Seed groups with this one.
 */
using System;
using BriveVia.Engine.Constant;

namespace BriveVia.Engine.Entity.Score
{
    public class Attack
    {
        public Guid ScoreAttackGUID { get; set; }
        public DateTime CreateDate { get; set; }
        public Guid ScoreWeightGUID { get; set; }
        public decimal Enemy_DeltaHP { get; set; }
        public decimal Enemy_DeltaMana { get; set; }
        public decimal Enemy_Kill { get; set; }
        public decimal Friend_DeltaHPDidDamage { get; set; }
        public decimal Friend_DeltaHPHealed { get; set; }
        public decimal Friend_DeltaMana { get; set; }
        public decimal Friend_Kill { get; set; }
        public decimal Buff_LastForTurns { get; set; }
        public decimal Buff_BonusBaneValue { get; set; }
        public decimal Buff_AuraedRange { get; set; }
        public decimal Buff_AuraedEmitsToFriends { get; set; }
        public decimal Buff_AuraedEmitsToEnemies { get; set; }
    }
}
