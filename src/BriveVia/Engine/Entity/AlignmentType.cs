using System;

namespace BriveVia.Engine.Entity {
    // furtherd beyond Archetypes are AlignmentTypes

    //AlignmentType (AlignmentTypes that are different than simple Archetpes)
    [Serializable]
    public class AlignmentType {
        public AlignmentType() { }
        public int AlignmentTypeID { get; set; }
        public string Name { get; set; }
    }
}
