/*
 * Per-attack usage state of a unit: an optional cap and uses left, the cost per attack, a
 * Boomerang flag and the uses destroyed this turn.
 */
using System;
using System.Xml.Serialization;

namespace BriveVia.Engine.Entity {
    [Serializable]
    public class Projectile {
        public int? MaxUses { get; set; }
        public int? CurrentUsesAvailable { get; set; }
        public int UsesPerAttack { get; set; }
        public bool Boomerang { get; set; }
        public int? UsesDestroyedThisTurn { get; set; }
    }
}
