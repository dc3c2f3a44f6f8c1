/*
 * Static seed data: three Seed fields and a helper that appends preferred-distance records to a
 * caller's list.
 */
using System.Collections.Generic;
using static BriveVia.Engine.Constant.WESS;
using BriveVia.Engine.Entity.Score;

namespace SydeNia.Engine.Data
{

    public static partial class SeedsHardcoded
    {
        static BriveVia.Engine.Entity.Score.Seed L1 = null;

        static BriveVia.Engine.Entity.Score.Seed L2;

        static BriveVia.Engine.Entity.Score.Seed L3;

        /// <summary>
        /// Appends one record per call without checking for duplicates, and stores left and right
        /// in the order given.
        /// </summary>
        static void F(TraditionalArchetype left, TraditionalArchetype right, int d, decimal v
            , List<FormationPreferedDistance> list)
        {
            list.Add(new FormationPreferedDistance()
            {
                Distance = d,
                Value = v,
                TraditionalArchetypeIDLeft = left,
                TraditionalArchetypeIDRight = right,
            });
        }
    }
}
