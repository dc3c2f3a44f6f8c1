/*
 * Pairs an applied Effect with its remaining turns, the ID of the unit it is received from as an
 * aura, and whether the holder is itself emitting it as an aura.
 */
using System.Xml.Serialization;
namespace BriveVia.Engine.Entity
{
    public class EffectsAndTimeRemaining
    {
        public EffectsAndTimeRemaining()
        {

        }
        public Effect Effected { get; set; }
        public int? TurnsRemaining { get; set; }
        public int? ReceiveAsAuraAuraFromUnitID { get; set; }
        public bool EmittingAsAura { get; set; }
        public override string ToString()
        {
            // Adds the prefix Auraing: only when EmittingAsAura is true, then appends the effect's
            // own text.
            return string.Format("{0}{1}"
                , EmittingAsAura ? "Auraing:" : string.Empty
                , Effected
                );
        }
    }
}
