/*
 * Head record of a score profile: a name and game type, win, loss and tie tallies held as
 * decimals, and a Dead flag. It also holds base weights for doing the bare minimum, losing,
 * winning and being killed while standing still.
 */
using System;

namespace BriveVia.Engine.Entity.Score
{
    using Constant;
    public class Weight
    {
        public Guid ScoreWeightGUID { get; set; }
        public DateTime CreateDate { get; set; }
        public string Name { get; set; }
        public WESS.Games GameTypeID { get; set; }
        public decimal Wins { get; set; }
        public decimal Losses { get; set; }
        public decimal Ties { get; set; }
        public bool Dead { get; set; }
        public decimal Base_ExecuteBareMinimum { get; set; }
        public decimal Base_LosesGame { get; set; }
        public decimal Base_WinsGame { get; set; }
        public decimal Base_GetsKilledByStandingStill { get; set; }
    }
}
