/*
 * Formation-scoring part of a score profile: eight traditional archetype slots plus a list of
 * preferred distances between archetype pairs. ScoreWeightGUID ties it to the profile, and
 * ScoreFormationGUID ties it to its distance entries.
 */
using System;
using System.Collections.Generic;
using BriveVia.Engine.Constant;

namespace BriveVia.Engine.Entity.Score
{
    public class Formation
    {
        public Guid ScoreFormationGUID { get; set; }
        public DateTime CreateDate { get; set; }
        public Guid ScoreWeightGUID { get; set; }
        /// <summary>
        /// Seed's constructor sets this to an empty list; a Formation built on its own leaves it
        /// null until it is assigned.
        /// </summary>
        public List<FormationPreferedDistance> FormationPreferedDistances { get; set; }

        public WESS.TraditionalArchetype ScoreTraditionalArchetype1 { get; set; }
        public WESS.TraditionalArchetype ScoreTraditionalArchetype2 { get; set; }
        public WESS.TraditionalArchetype ScoreTraditionalArchetype3 { get; set; }
        public WESS.TraditionalArchetype ScoreTraditionalArchetype4 { get; set; }
        public WESS.TraditionalArchetype ScoreTraditionalArchetype5 { get; set; }
        public WESS.TraditionalArchetype ScoreTraditionalArchetype6 { get; set; }
        public WESS.TraditionalArchetype ScoreTraditionalArchetype7 { get; set; }
        public WESS.TraditionalArchetype ScoreTraditionalArchetype8 { get; set; }
        

        /// <summary>
        /// Prints the weight GUID, the formation GUID and the eight archetypes, separated by
        /// spaces; the distance list is not printed.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1} {2} {3} {4} {5} {6} {7} {8} {9}",
                ScoreWeightGUID, ScoreFormationGUID, ScoreTraditionalArchetype1, ScoreTraditionalArchetype2,
                ScoreTraditionalArchetype3, ScoreTraditionalArchetype4, ScoreTraditionalArchetype5, ScoreTraditionalArchetype6,
                ScoreTraditionalArchetype7, ScoreTraditionalArchetype8);
        }
    }
}
