/*
 * One player action: the attacking unit, the target block, the attack used and a TurnOver flag;
 * ToString lists the attack before the block, labelling the block to-.
 */
using System;
using System.Xml.Serialization;

namespace BriveVia.Engine.Entity {
    [Serializable]
    public class Turn {

        public int AttackerUnitID { get; set; }
        public int ToBlockID { get; set; }
        public int AttackIDUsed { get; set; }

        public bool TurnOver { get; set; }

        public override string ToString() {
            return string.Format("Turn: AttackerUnitID={0} AttackIDUsed={1} to-={2} turnover={3}", AttackerUnitID, AttackIDUsed, ToBlockID, TurnOver);
        }
    }
}
