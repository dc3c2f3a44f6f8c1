/*
 * Serializable strategy entry: an ID, a name, and float defensive and offensive leans.
 */
using System;
using System.Xml.Serialization;

namespace BriveVia.Engine.Entity {
    [Serializable]
    public class Strategy {
        public int StratID { get; set; }
        public string Name { get; set; }
        public float DenfensiveLean { get; set; }
        public float OffensiveLean { get; set; }
    }
}
