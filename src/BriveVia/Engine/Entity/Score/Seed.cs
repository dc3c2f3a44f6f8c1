/*
 * Groups the four records of one score profile under a single ScoreWeightGUID.
 */
using System;
using System.Collections.Generic;

namespace BriveVia.Engine.Entity.Score
{
    public class Seed 
    {
        public Guid ScoreWeightGUID { get; set; }
        public Weight ScoWeight { get; set; }
        public Formation ScoFormation { get; set; }
        public Attack ScoAttack { get; set; }
        public Move ScoMove { get; set; }

        /// <summary>
        /// Gives every part a new empty instance and the formation an empty distance list, so
        /// callers can fill fields without null checks; the parts' own GUID properties are left
        /// unset.
        /// </summary>
        public Seed(Guid swGUID)
        {
            ScoreWeightGUID = swGUID;
            ScoAttack = new Attack();
            ScoFormation = new Formation();
            ScoFormation.FormationPreferedDistances = new List<FormationPreferedDistance>();
            ScoMove = new Move();
            ScoWeight = new Weight();
        }
    }
}
