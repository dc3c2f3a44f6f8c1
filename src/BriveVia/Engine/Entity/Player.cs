/*
 * Identifies one player: its ID, whether the computer plays it, its strategy, name, optional world
 * gamer ID and team color.
 */
using System;
using static BriveVia.Engine.Constant.WESS;

namespace BriveVia.Engine.Entity
{
    [Serializable]
    public class Player
    {
        public Player()
        {

        }
        public int PlayerID { get; set; }
        public bool IsComputer { get; set; }
        public Strategy Strat { get; set; }
        public string Name { get; set; }
        public Guid? WorldGamerID { get; set; }
        public TeamColor Color { get; set; }
        public override string ToString()
        {
            // Returns Name unchanged, so an unset name gives null.
            return Name;
        }
    }
}
