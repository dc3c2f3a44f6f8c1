/*
 * Pairs two traditional archetypes with a Distance and a decimal Value, and belongs to the
 * formation with the matching ScoreFormationGUID.
 */
using System;

namespace BriveVia.Engine.Entity.Score
{
    using Constant;
    public class FormationPreferedDistance
    {
        public Guid ScoreFormationGUID { get; set; }
        public DateTime CreateDate { get; set; }
        public WESS.TraditionalArchetype TraditionalArchetypeIDLeft { get; set; }
        public WESS.TraditionalArchetype TraditionalArchetypeIDRight { get; set; }
        public int Distance { get; set; }
        public decimal Value { get; set; }
    }
}
