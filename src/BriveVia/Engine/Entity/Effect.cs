/*
 * Defines a status effect: its element, an optional attack link, an optional stat bonus or bane
 * with an extra value and an amount, an optional duration in turns, whether attacking ends it, and
 * an optional aura. It has no Equals or GetHashCode override, so two Effect objects compare by
 * reference.
 */
using System;
using static BriveVia.Engine.Constant.WESS;
using System.Xml.Serialization;
namespace BriveVia.Engine.Entity
{
    [Serializable]
    public class Effect
    {
        public Effect()
        {

        }
        public int EffectID { get; set; }
        public string Name { get; set; }
        public string DescribeUnderEffect { get; set; }
        public Element BasedOnElement { get; set; }
        public int? AttackID { get; set; }
        public StatTypes? BonusBaneStat { get; set; }
        public int? BonusBaneStatExtra { get; set; }
        public int? BonusBaneValue { get; set; }
        /// <summary>
        /// Nullable, so "no turn count" is kept apart from zero turns.
        /// </summary>
        public int? LastsForTurns { get; set; }
        public bool BreaksOnAttack { get; set; }
        public Aura Auraed { get; set; }
        public override string ToString()
        {
            // The ID and name are joined with no separator: ID 4, name Burn and no aura give 4Burn
            // followed by a space.
            return string.Format("{0}{1} {2}", EffectID, Name, Auraed);
        }
    }
}
