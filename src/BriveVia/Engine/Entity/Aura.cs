/*
 * Says how far an effect spreads and whether it reaches friends, enemies or both; Effect.Auraed
 * holds it.
 */
using System.Xml.Serialization;
namespace BriveVia.Engine.Entity
{
    public class Aura
    {
        public Aura()
        {

        }
        public int? EmitRange { get; set; }
        public bool EmitsToFriends { get; set; }
        public bool EmitsToEnemies { get; set; }
        public override string ToString()
        {
            // A null EmitRange prints as empty text, which leaves a leading space.
            return string.Format("{0} {1} {2}", EmitRange, EmitsToFriends, EmitsToEnemies);
        }
    }
}
