using System;
using System.Collections.Generic;
using System.Linq;
using BriveVia.Engine.Business;
using BriveVia.Engine.Entity;
using Object = UnityEngine.Object;

namespace BriveVia.Engine.Constant
{
    /// <summary>
    /// static class for some global shortcuts.
    /// </summary>
    public static class WESS
    {
		public const OS OSType = OS.Android;
        public static bool FreeVersion;
        public static bool Amazon;
    	public const bool UnityEditor = false;
        public static bool CalculatingSheets=false||true;
        public static bool Production = true;
        public static bool PaidVersion = true;
        /// <summary>
        /// Games
        /// </summary>
        public static Games Game = Games.SydeNia;
        
        public enum Games
        {
            Stocks = 0,
            Arach = 1,
            Fanais = 2,
            SydeNia = 3
        }
		public enum OS
		{
			Windows = 0,
			Android = 1,
			Apple = 2,
			Unknown = 3
		}

        /// <summary>
        /// Null until first read of Language; the getter then stores English and returns it on
        /// every later read.
        /// </summary>
        private static UnityEngine.SystemLanguage? _Language = null;
        public static UnityEngine.SystemLanguage Language
        {
            get
            {
                if (_Language != null)
                    return (UnityEngine.SystemLanguage)_Language;
                
                _Language = UnityEngine.SystemLanguage.English;
                return (UnityEngine.SystemLanguage)_Language;
            }
        }

        /// <summary>
        /// Seeded once from the current millisecond, so picks made within one millisecond differ.
        /// </summary>
        private static Randomizer DictionaryRand = new Randomizer(DateTime.Now.Millisecond);

        /// <summary>
        /// Returns defaulted when the dictionary is empty. Otherwise it picks a position in
        /// enumeration order, not a key, so gaps in the int keys do not matter.
        /// </summary>
        public static T GetRandomDictionaryMember<T>(Dictionary<int, T> dicts, T defaulted)
        {
            if (dicts.Count == 0)
                return defaulted;
            var rand = DictionaryRand;
            var count = dicts.Count;
            var idx = rand.RandBetweenInclusive(0, count - 1);
            var i = 0;
            foreach (var kvp in dicts)
            {
                // Walks the dictionary to the chosen position, because a Dictionary cannot be
                // indexed by position.
                if (i == idx)
                    return kvp.Value;
                i++;
            }
            return defaulted;
        }

        /// <summary>
        /// Plain mutable min/max pair. Nothing here checks that Min is not greater than Max.
        /// </summary>
        public class TupleInt
        {
            public TupleInt(int min, int max)
            {
                Min = min;
                Max = max;
            }
            public int Min { get; set; }
            public int Max{ get; set; }
        }

        /// <summary>
        /// Stats types with enumerated int values.
        /// </summary>
        public enum StatTypes
        {
            MovePointsMax,//units max move points
            Stun, //tired points
            DefenceToAttackType,//defence to a kind of attack (each attack is an attack type)
            CurrentAttackUsage,//current attack usage before reset
            ConcealmentDetection, //zero  or higher
            ConcealmentLevel, //zero  or higher
            Stanima,//ability
            Strength,//ability
            Intellegence,//ability
            Charisma,//ability
            Agility,//ability
            Psi,//ability
            Wisdom,//ability
            Willpower,//ability
            Perception,//ability
            Luck,//ability
            CurrentHP,//current health points
        }
        /// <summary>
        /// Traditional archetypes of games.
        /// </summary>
        public enum TraditionalArchetype
        {
            Tank = 0x1,
            Melee = 0x2,
            Range = 0x3,
            Mage = 0x4,
            Support = 0x5,
            Healer = 0x6,
            Mine = 0x7,
            Spy = 0x8
        }
        /// <summary>
        /// Web Service states for designing UI interaction and troubleshooting.
        /// </summary>
        public enum WWWState
        {
            None = 0,//not instantiated
            Connecting,//waiting for wcf response
            Lobby,//we are in the lobby, user must click on a room or 'join room'
            Room, //in the room, now the player clicks 'Ready' button
            Ready,//the player has readyed. user is waiting for other players to readyup too
            Starting,//starting the match
            WaitingForNextTurn,//so we get into page with labels: WaitingForMatch and [UnitsAndTerrainList]
            YourTurn,
            WaitingForUnitsAndTerrain,
            PlayerPlacementStage,
            GameOver,
            MapSelect,
            MapSelectWait
        }

        /// <summary>
        /// Team Color is what identifies teams.
        /// </summary>
        public enum TeamColor
        {
            /// <summary>
            /// Opponent
            /// </summary>
            Red = 0x1,
            /// <summary>
            /// Free or Player 1
            /// </summary>
            Blue = 0x2,
            /// <summary>
            /// Ally or Player 2
            /// </summary>
            Green = 0x3,
            Yellow,
            Purple,
            Orange,
            Stealth
        }
        /// <summary>
        /// Success types is for a "success" struct event return type for a game action.
        /// </summary>
        public enum Success
        {
            /// <summary>
            /// Unknown, probably wasn't initialized to something else
            /// </summary>
            Unknown,
            UnitMoved,
            AbilitySuccessful,
            UnitNotEnoughMovePoints,
            UnitNotAllowedOnTerrain,
            EnemyUnitOnTileAlready,
            FriendlyUnitOnTileAlready,
            NoAttackSpecified,
            NoValidUnitFoundForAbility,
            UnitNotEnoughManaPoints,
            UnitSkillOutOfRange,
            Nothing,
            Other,
            UnitNotEnoughProjectilesRemain,
            AuraAlreadyUp,
            StealtherThere,
            UnitMovedButAttacked,
            SpellFailed,
        }

        /// <summary>
        /// Outcome of an "or" direction on an attack from a who to a 'self, other and area' response.
        /// </summary>
        public enum AttackerOrVictim
        {
            Attacker,
            Victim
        }

    /// <summary>
    /// Over says whether the match ended. WinningPlayer is only a reference and may be null.
    /// </summary>
    public struct GameOver { public Player WinningPlayer; public bool Over; }
        public struct AttackerWithVictims
        {
            public UnitAction Attacker;
            public List<UnitAction> Victims;

            public override string ToString()
            {
                // Victims may be null, and this prints "null" rather than throwing.
                return String.Format("{0} Victims.Count={1}", Attacker, Victims == null ? "null" : Victims.Count.ToString());
            }
        }

        /// <summary>
        /// Ability is a object placeholder for skill animations.
        /// </summary>
        public struct UnitAction
        {
            public Unit Unit;
            public AttackerOrVictim AttackerOrVictim;
            public Attack Attack;
            public int DeltaHP;
            public int DeltaMana;
            public bool Moved;
            public bool WasKilled;
            public UnityEngine.Vector3 FacePoint;
            public bool ConcealmentLevelChange;

            public override string ToString()
            {
                // Both locations stay empty when Unit or either location is null, so ToString
                // never throws on a partly filled action.
                string from = string.Empty;
                string to = string.Empty;
                if (Unit != null)
                {
                    if (Unit.PrevLocation != null)
                        to = Unit.PrevLocation.ToString();
                    if (Unit.Location != null)
                        from = Unit.Location.ToString();
                }
                return string.Format("{0}{1}: attackID={2} killed={3} moved={4} newHP={5} newMana={6} {7} from={8} to={9}",
                    Unit != null ? Unit.Archetype.Name : string.Empty, Unit != null ? Unit.UnitID.ToString() : string.Empty, 
                    Attack != null ? Attack.Name : string.Empty, WasKilled, Moved, DeltaHP, DeltaMana, AttackerOrVictim, 
                    to, from);
            }
        }

        /// <summary>
        /// AttackAftermath is a struct defines collateral damage affects across a response from an attack.
        /// </summary>
        public struct AttackAftermath
        {
            /// <summary>
            /// Attack is the game component related to an ability on another unit
            /// </summary>
            public Attack AttackedWith;
            /// <summary>
            /// SELF is the attacker or initiator in this scenario.
            /// </summary>
            public OtherUnitsAffected Self;
            /// <summary>
            /// WasMoved is a value set for animation. The attack ability may have moved the source unit by any amount. [0-n]
            /// </summary>
            public bool UnitWasMoved;
            /// <summary>
            /// Other units (allies not self interacted with) is a collection of each unit interacted with one 'OtherUnit" response object.
            /// </summary>
            public List<OtherUnitsAffected> UnitsAffected;
            /// <summary>
            /// Area where walls may have blown up, or trees may have broken. This is the cell(s) that were hit and most of its neighbors.
            /// </summary>
            public List<Block> AreasAffected;
            public bool ConcealmentLevelChange;

            public override string ToString()
            {
                // A null UnitsAffected is printed as a count of 0.
                return string.Format("self={0} wasMoved={1} UnitsAffected.Count={2}", Self, UnitWasMoved, UnitsAffected == null ? 0: UnitsAffected.Count);
            }
        }
        /// <summary>
        /// OtherUnitsAffected is a struct defines a unit interacted with outside of the instance unit.
        /// </summary>
        public struct OtherUnitsAffected
        {
            /// <summary>
            /// UnitAffected is the unit inflicted an enforcible attack ability
            /// </summary>
            public Unit UnitAffected;
            /// <summary>
            /// AttackedBy is the game component that was used to inflict damage on unit affected
            /// </summary>
            public Attack AttackedBy;
            /// <summary>
            /// Killed if the unit is dead, a bool determines this.
            /// </summary>
            public bool Killed;
            /// <summary>
            /// HPAchieved is the new hp value to be set after this ability is used related to attacksource and unit affected.
            /// </summary>
            public int DeltaHP;
            /// <summary>
            /// ManaAchieved is the new mana value to be set after this ability is used related to attacksource and unit affected.
            /// </summary>
            public int DeltaMana;
            public int? ProjectileDestroyed;
            public bool ConcealmentLevelChange;

            public override string ToString()
            {
                return string.Format("{0} attacks {1} killed={2}", AttackedBy, UnitAffected, Killed);
            }
        }
        /// <summary>
        /// Nested here, it hides System.Math inside WESS. That is why the bodies below write
        /// System.Math in full.
        /// </summary>
        public static class Math
        {
            /// <summary>
            /// Heading in degrees from the +Y axis toward +X, because X is passed as the first
            /// Atan2 argument. The range is -180 to 180. Example: (0,0)-&gt;(1,0) gives 90, and
            /// (0,0)-&gt;(0,1) gives 0.
            /// </summary>
            public static float Angle(Point p1, Point p2)
            {
                double xDiff = p2.X - p1.X;
                double yDiff = p2.Y - p1.Y;
                return (float)(System.Math.Atan2(xDiff, yDiff) * 180.0 / System.Math.PI);
            }
            /// <summary>
            /// Same heading on the ground plane, using x and z and ignoring height. Example:
            /// (0,0,0)-&gt;(0,5,-1) gives 180.
            /// </summary>
            public static float Angle(UnityEngine.Vector3 p1, UnityEngine.Vector3 p2)
            {
                double xDiff = p2.x - p1.x;
                double yDiff = p2.z - p1.z;
                return (float)(System.Math.Atan2(xDiff, yDiff) * 180.0 / System.Math.PI);
            }

            /// <summary>
            /// Both ends are excluded, so v equal to min or max returns false.
            /// </summary>
            public static bool BetweenExclusive(float v, float min, float max)
            {
                return v > min && v < max;
            }
            public static bool BetweenInclusive(float v, float min, float max)
            {
                return v >= min && v <= max;
            }
            public static bool BetweenExclusive(int v, int min, int max)
            {
                return v > min && v < max;
            }
            public static bool BetweenInclusive(int v, int min, int max)
            {
                return v >= min && v <= max;
            }
            /// <summary>
            /// The max check runs first, so if min is greater than max every input returns max.
            /// </summary>
            public static float Clamp(float v, float min, float max)
            {
                if (v > max)
                    return max;
                if (v < min)
                    return min;
                return v;
            }
            public static int Clamp(int v, int min, int max)
            {
                if (v > max)
                    return max;
                if (v < min)
                    return min;
                return v;
            }

            /// <summary>
            /// Maps value to a 1-based band number. Below min it returns 1. At or above max it
            /// returns count+2. Inside a pair b it returns 2 plus the index of the first pair where
            /// b[0] &lt;= value &lt; b[1]. A value that falls in no pair also returns count+2.
            /// Example: min 0, max 100, pairs [0,10] [10,50]: 5 gives 2, 30 gives 3, 70 gives 4, -1
            /// gives 1, 100 gives 4.
            /// </summary>
            public static int Between(int value, int min, int max, params int[][] betweens)
            {
                int grps = betweens.Length;
                // The max check comes before the min check, so when min is not below max the top
                // band wins.
                if (value >= max)
                    return grps + 2;
                if (value < min)
                    return 1;
                int i = 2;
                // Pairs are tested in the order given, and the first match wins when pairs
                // overlap. Each pair must have at least two elements.
                foreach (var b in betweens)
                {
                    if (value >= b[0] && value < b[1])
                        return i;
                    i++;
                }
                return grps + 2;
            }
            /// <summary>
            /// Same banding as the int overload, for float.
            /// </summary>
            public static int Between(float value, float min, float max, params float[][] betweens)
            {
                int grps = betweens.Length;
                if (value >= max)
                    return grps + 2;
                if (value < min)
                    return 1;
                int i = 2;
                foreach (var b in betweens)
                {
                    if (value >= b[0] && value < b[1])
                        return i;
                    i++;
                }
                return grps + 2;
            }
            /// <summary>
            /// Same banding as the int overload, for double.
            /// </summary>
            public static int Between(double value, double min, double max, params double[][] betweens)
            {
                int grps = betweens.Length;
                if (value >= max)
                    return grps + 2;
                if (value < min)
                    return 1;
                int i = 2;
                foreach (var b in betweens)
                {
                    if (value >= b[0] && value < b[1])
                        return i;
                    i++;
                }
                return grps + 2;
            }
            /// <summary>
            /// Same banding as the int overload, for decimal.
            /// </summary>
            public static int Between(decimal value, decimal min, decimal max, params decimal[][] betweens)
            {
                int grps = betweens.Length;
                if (value >= max)
                    return grps + 2;
                if (value < min)
                    return 1;
                int i = 2;
                foreach (var b in betweens)
                {
                    if (value >= b[0] && value < b[1])
                        return i;
                    i++;
                }
                return grps + 2;
            }
            /// <summary>
            /// Same banding as the int overload, for long.
            /// </summary>
            public static int Between(long value, long min, long max, params long[][] betweens)
            {
                int grps = betweens.Length;
                if (value >= max)
                    return grps + 2;
                if (value < min)
                    return 1;
                int i = 2;
                foreach (var b in betweens)
                {
                    if (value >= b[0] && value < b[1])
                        return i;
                    i++;
                }
                return grps + 2;
            }
            /// <summary>
            /// Same banding as the int overload, for short.
            /// </summary>
            public static int Between(short value, short min, short max, params short[][] betweens)
            {
                int grps = betweens.Length;
                if (value >= max)
                    return grps + 2;
                if (value < min)
                    return 1;
                int i = 2;
                foreach (var b in betweens)
                {
                    if (value >= b[0] && value < b[1])
                        return i;
                    i++;
                }
                return grps + 2;
            }

        }

        /// <summary>
        /// VictoryType is how the winning team goes to victory or wins.
        /// </summary>
        public enum VictoryType
        {
            /// <summary>
            /// This is the normal condition of war games. Kill all units of the enemy and you win.
            /// </summary>
            KillAllUnits = 0x1,
            /// <summary>
            /// kill a particular archetype, sometimes its a unique character that everyone cares to kill. ex: 'Kill the Orc'
            /// </summary>
            KillArchetype,
            /// <summary>
            /// Get to some terrain, like a castle or cave.
            /// </summary>
            CaptureTerrainType
        }
    }
}
