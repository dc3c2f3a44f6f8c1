/*
 * Holds the data types that describe a unit's animation: a queue of AnimationWithLengths steps
 * (each with a duration, an optional special effect and action, Travel movement and model clips)
 * carried by an AnimeOptions or Animation record along with the unit, game object, facing and
 * timing. AnimeOptions derives TimeTotal from its start and end stamps, so the start must be set
 * before the end. The Actions, SpecialEffects, MissileSize and TravelTypes enums give fixed
 * integer codes. A static dictionary shared by all callers maps archetype IDs and action codes to
 * audio clips. Nothing here plays anything; it is state that code elsewhere reads and writes.
 */
using UnityEngine;
using BriveVia.Engine.Constant;
using System.Collections.Generic;
namespace BriveVia.Engine.Entity
{
    public class Anime
    {
        /// <summary>
        /// A mutable class, so every AnimationWithLengths copy that holds the same Travel sees
        /// changes made through any of them.
        /// </summary>
        public class Travel
        {
            public Travel()
            {

            }
            public bool ToDestination = false;
            public bool ToOrigin = false;
            //For parabola arc traveling
            public bool UseParabola = false;
            /// <summary>
            /// Nullable, so "no height given" is kept apart from a height of zero, independently of
            /// the UseParabola flag.
            /// </summary>
            public int? ParabolaHeight;
            public float Speed;
            public Vector3 ToPoint;
            public Vector3 ToPointPrev;

            public override string ToString()
            {
                // Placeholders are indexed by argument position, so o shows ToOrigin and d shows
                // ToDestination even though ToDestination is passed first. With ToDestination true
                // and the other two flags false, the result is "travel o=False d=True para=False".
                return string.Format("travel o={1} d={0} para={2}", ToDestination, ToOrigin, UseParabola);
            }
        }

        /// <summary>
        /// Static and created once, so every caller in the process reads and writes the same table.
        /// Look up the archetype ID first and then the action key; either level may be missing, so
        /// both lookups need a presence check.
        /// </summary>
        public static Dictionary<int, Dictionary<int, AudioClip>> AudioMasterByArchetypeIDByAnimeAction = new Dictionary<int, Dictionary<int, AudioClip>>();

        //Actions must have a negative number because they go in the same list as IDs for units and attacks
        public enum Actions : int
        {
            /// <summary>
            /// The values run without gaps from -2 down to -17; neither -1 nor any non-negative
            /// value is used.
            /// </summary>
            Move = -2,
            Missile = -3,
            Attack = -4,
            PathHiveSwarm = -5,
            Buffed = -6,
            TextFloat = -7,
            Death = -8,
            HP = -9,
            MP = -10,
            Lazy = -11,
            GetHit = -12,
            BuffedOrHealed = -13,
            MoveToSideAfterDeath = -14,
            GetHitEnergy = -15,
            GetHitProjectile = -16,
            DeathMove = -17
        }
        /// <summary>
        /// The explicit values 0 to 3 keep each size's integer code fixed even if members are
        /// reordered.
        /// </summary>
        public enum MissileSize : int
        {
            Small = 0,
            Med = 1,
            Large = 2,
            Starfighter = 3
        }
        /// <summary>
        /// A value type: assigning it, or reading it from a list, copies its fields, so a change to
        /// a copy is not seen elsewhere. The reference fields Unit, UnitGameObject and
        /// RemainingAnimations still point at shared objects.
        /// </summary>
        public struct Animation
        {
            private AnimationWithLengths Active;
            public Unit Unit;
            public GameObject UnitGameObject;
            public Transform AnimalTransformer;
            public string ActiveAnimationName;

            /// <summary>
            /// A signed long here, while AnimeOptions keeps its times as ulong, so moving values
            /// between the two needs a cast.
            /// </summary>
            public long TimeToEndOn;
            public bool WasDeath;
            public Vector3? Origin;
            public Vector3? FacePoint;
            public float Degree;
            public float Distance;
            public long TimeStartedOn;
            public float TravelSpeed;
            public TravelTypes TravelType;
            public Actions? Action;
            public int? AttackID;


            public List<AnimationWithLengths> RemainingAnimations;
            public bool PlaySound;

            public override string ToString()
            {
                string archetypeName = string.Empty;
                string unitID = string.Empty;
                if (Unit != null)
                {
                    archetypeName = Unit.Archetype.Name;
                    unitID = Unit.UnitID.ToString();
                }
                // The archetype name and unit ID are joined with no separator, and {7} puts
                // ActiveAnimationName right after the action, as in act=Attack-walk. With no Unit,
                // both leading parts stay empty.
                string text = string.Format("{0}{1} act={2}-{7} start={3} end={4} deg={5} face={6}"
                    , archetypeName
                    , unitID
                    , Action
                    , TimeStartedOn
                    , TimeToEndOn
                    , Degree
                    , FacePoint
                    , ActiveAnimationName
                    );
                return text;
            }
        }
        /// <summary>
        /// Numbered 0 to 28 in order with no gaps, so each effect has a fixed integer code.
        /// </summary>
        public enum SpecialEffects : int
        {
            Fireball = 0,
            Frostball = 1,
            HealVelrevia = 2,
            Heal1 = 3,
            Heal2 = 4,
            Heal3 = 5,
            Stealth = 6,
            DreadMega = 7,
            DreadNormal = 8,
            ExplosionDeath = 9,
            ExplosionHit = 10,
            Buffed = 11,
            CloakEnergyGun = 12,
            DestroyerNormal = 13,
            DestroyerMine = 14,
            MissileLong = 15,
            MissileMed = 16,
            MissileSmall = 17,
            Starfighter = 18,
            FrigateHeal = 19,
            FrigateShield1 = 20,
            FrigateShield2 = 21,
            StarfighterLaser = 22,
            BuildStarfighter = 23,
            ShieldEnergy = 24,
            ShieldProjectile = 25,
            FrigateNanoDrill = 26,
            DestroyerPlasma = 27,
            Stunned = 28
        }
        /// <summary>
        /// A value type grouping a projectile's game object, its start and end, a count of
        /// projectiles lost before hitting and a path given as animation steps. Origin and Target
        /// are Points, not the Vector3 used elsewhere in this file.
        /// </summary>
        public struct ProjectileOptions
        {
            public GameObject Missile;
            public Point Origin;
            public Point Target;
            public int ProjectilesLostBeforeHitting;
            public List<AnimationWithLengths> PathVector3;
        }

        public enum TravelTypes : int
        {
            TextFloat = 0,
            SwimFast = 1,
            Walk = 2,
            Run = 3,
            Fly = 4,
            FlyFast = 5
        }

        /// <summary>
        /// Its members are auto-properties on a struct, so a list element cannot be changed in
        /// place: list[i].Duration = x does not compile. The element must be copied, changed and
        /// written back.
        /// </summary>
        public struct AnimationWithLengths
        {
            public float Duration { get; set; }
            public SpecialEffects? SpecialEffect {get;set;}
            public Actions? Action { get; set; }
            public bool DontCountTowardDelay { get; set; }
            public Travel Traveler { get; set; }
            public List<AnimationModel> AnimationModels { get; set; }
            public float? TimeGetHitShouldActivate { get; set; }
            public override string ToString()
            {
                // mag shows SpecialEffect, and animation shows only the count of AnimationModels
                // (0 when the list is null). A null Traveler, or an unset effect or action, prints
                // as empty text.
                return string.Format("anime act={2} animation={5} dur={0} mag={1} dontcount={3} {4}", 
                    Duration, 
                    SpecialEffect.HasValue ? SpecialEffect.ToString() : string.Empty,
                    Action.HasValue ? Action.ToString() : string.Empty,
                    DontCountTowardDelay,
                    Traveler != null ? Traveler.ToString() : string.Empty,
                    AnimationModels != null ? AnimationModels.Count : 0);
            }
        }

        /// <summary>
        /// Pairs a model name with an animation name and an optional vertical offset AdjustY;
        /// ToString leaves AdjustY out.
        /// </summary>
        public struct AnimationModel
        {
            public string Model { get; set; }
            public string Animation { get; set; }
            public float? AdjustY { get; set; }
            public override string ToString()
            {
                return string.Format("[{0} {1}]", Model, Animation);
            }
        }

        /// <summary>
        /// A class, unlike Animation, so every holder of the same instance sees the same changes.
        /// </summary>
        public class AnimeOptions
        {
            public int PlayingAsHumanPlayerID {get;set;}
            public bool PlaySound { get; set; }
            public Unit Unit { get; set; }
            public Vector3? Origin { get; set; }
            public Vector3? FacePoint { get; set; }
            public int Delay { get; set; }
            public GameObject FloatText { get; set; }

            //Can the current player see the object, the object was just spawned, or the object has perception to see the animation
            public GameObject AnimatingGameObject { get; set; }
            public bool CanSee { get; set; }
            public bool WasDeath { get; set; }
            public AnimationModel? ActiveAnimation { get; set; }
            public Actions? Action {get;set;}
            public int? AttackID {get;set;}
            public bool DestroyAtEnd { get; set; }
            private AnimationWithLengths Active { get; set; }

            public List<AnimationWithLengths> RemainingAnimations { get; set; }

            public Travel Traveler { get; set; }
            public float Degree { get; set; }
            public float Distance { get; set; }
            //Paramaters for the anime
            public ulong TimeStartedOn { get; set; }
            /// <summary>
            /// A backing field, so that every write to TimeToEndOn also refreshes TimeTotal.
            /// </summary>
            private ulong _TimeToEndOn;
            public ulong TimeToEndOn 
            {
                get
                {
                    return _TimeToEndOn;
                }
                set
                {
                    // TimeTotal is computed from the current TimeStartedOn, so set the start
                    // first: a start of 1000 and an end of 1500 give 500. If the end is below the
                    // start, the unsigned subtraction wraps to a very large value in an unchecked
                    // context. Changing TimeStartedOn on its own later leaves TimeTotal stale.
                    _TimeToEndOn = value;
                    TimeTotal = value - TimeStartedOn;
                }
            }
            /// <summary>
            /// Also publicly settable, so it can be made to disagree with the two time stamps.
            /// </summary>
            public ulong TimeTotal { get; set; }
            public AnimeOptions()
            {

            }
            public override string ToString()
            {
                string archetypeName = string.Empty;
                string unitID =  string.Empty;
                    if (Unit != null)
                    {
                        archetypeName = Unit.Archetype.Name;
                        unitID = Unit.UnitID.ToString();
                    }
                // Degree is passed twice, at {5} and {11}, so it appears as both deg and degree.
                // ActiveAnimation prints through AnimationModel.ToString as [model animation] when
                // set, and as empty text when null.
                string text = string.Format("[{0}{1} travel={8} act={2} start={3} end={4} deg={5} o={7} face={6}, animation={9}, distance={10}, degree={11}]"
                    , archetypeName
                    , unitID
                    , Action
                    , TimeStartedOn
                    , TimeToEndOn
                    , Degree
                    , FacePoint
                    , Origin
                    , Traveler == null ? string.Empty : Traveler.ToString()
                    , ActiveAnimation
                    , Distance
                    , Degree
                    );
                return text;
            }
        }
    }
}
