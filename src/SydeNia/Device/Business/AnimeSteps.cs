/*
 * Builds, on first use, one static lookup table for seven archetypes. For each archetype, the
 * table maps its generic states and attacks to an ordered list of animation steps. The only entry
 * point is the MasterByArchetypeIDByAnimeActionWithListInOrder getter. Its first call creates
 * _master and fills it, and every later call returns that same dictionary object. Each step pairs
 * one or more model names with clip names and adds a duration, an optional special effect, a
 * Travel setting and an optional Actions tag. Inner keys mix (int) casts of the Actions enum with
 * AttackID values from the attack definitions, so both share one integer key space within each
 * archetype. Nothing here takes input; the whole table is literal data written out archetype by
 * archetype.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static BriveVia.Engine.Entity.Anime;
using static SydeNia.Engine.Entity.Archetypes;
using static SydeNia.Engine.Entity.Attacks;

namespace SydeNia.Device.Business
{
    /// <summary>
    /// The class holds no instance state: everything lives in the static _master field and is
    /// reached through the static property, so creating an instance adds nothing. The private
    /// model-name constants below are the only shared values. Each archetype region reuses its own
    /// constants across all of its steps, so renaming a model means changing one constant rather
    /// than every entry.
    /// </summary>
    public class AnimeSteps
    {
        /// <summary>
        /// Some models are built in collections (like horse and human on horse), so every step
        /// lists all models that play together. These animation models (BriveVia.Engine.Entity.Anime) are
        /// sequences of steps, played in list order.
        /// 
        /// The "Travel" sequences bookend an action:
        /// First step:
        ///   To Destination = true
        ///   Duration 0 (because the travel will take the full time of the action)
        /// Last step:
        ///   To Origin = true
        ///   Duration 0
        /// </summary>

        private const string DKModelDragon = "dragon";
        /// <summary>
        /// Every Dragonknight step that has models lists DKModelDragon first and DKModelHuman
        /// second. DKModelHuman is the same text as the last segment of KnightModelHuman, but here
        /// it stands alone as a bare name rather than as a path under another model.
        /// </summary>
        private const string DKModelHuman = "Hero_Horseman_animations";
        /// <summary>
        /// Queen and Bishop each play a single model. Every one of their steps lists exactly one
        /// AnimationModel, except the Bishop frostball effect step, which lists none.
        /// </summary>
        private const string QueenModel = "Priestess";
        /// <summary>
        /// The Bishop's model name is a separate constant even though only Bishop entries use it,
        /// so its clips, all prefixed M_, are tied to this one name.
        /// </summary>
        private const string BishopModel = "wizard";

        /// <summary>
        /// Every Knight step lists KnightModelHorse first and KnightModelHuman second, the same
        /// horse-then-rider order the Dragonknight uses for dragon and rider.
        /// </summary>
        private const string KnightModelHorse = "Horseman_Prefab";
        /// <summary>
        /// Unlike the other constants, this is a slash-separated path. It begins with the exact
        /// text of KnightModelHorse and runs down the horse's bone names to the rider, so the rider
        /// is addressed inside the horse model rather than as its own top-level name. If
        /// KnightModelHorse is renamed, this prefix stops matching it unless it is edited as well.
        /// </summary>
        private const string KnightModelHuman = "Horseman_Prefab/horse_BIP/horse Pelvis/horse Spine/horse Spine1/horse HORSEMAN_BONE/Hero_Horseman_animations";

        /// <summary>
        /// The Rook's model constant is used only in the Rook region, and all of its clips carry a
        /// hero_ prefix.
        /// </summary>
        private const string RookModel = "Hero";
        /// <summary>
        /// The foot soldier and the archer share the model name "Man". The two archetypes differ
        /// only in clip names, durations and attack keys, such as Idle versus Idle_Alert for Lazy.
        /// </summary>
        private const string PawnFootModel = "Man";
        /// <summary>
        /// This constant holds the same value as PawnFootModel, but as a separate constant the
        /// archer's model can be renamed without touching the foot soldier's entries.
        /// </summary>
        private const string PawnArcherModel = "Man";

        /// <summary>
        /// Backing store for the lazily built table. It is null until the first read of the
        /// property below, then holds the one shared instance; nothing in this class sets it back
        /// to null.
        /// </summary>
        private static Dictionary<int, Dictionary<int, List<AnimationWithLengths>>> _master = null;
        /// <summary>
        /// The outer key is the archetype ID. The inner key is either an (int)Actions value for a
        /// generic state (Lazy, Move, Death, GetHit, BuffedOrHealed) or an attack's AttackID, and
        /// the value is the steps to play in list order. The dictionary and its lists are returned
        /// as they are, not copied, so a change made by one caller is seen by every later reader.
        /// </summary>
        public static Dictionary<int, Dictionary<int, List<AnimationWithLengths>>> MasterByArchetypeIDByAnimeActionWithListInOrder
        {
            get
            {
                // Fast path for every read after the first. _master is assigned on the next line
                // before any entry is added. So if an exception is thrown anywhere in the build,
                // _master stays non-null and partly filled, and this check then returns that
                // partial table on every later read without rebuilding.
                if (_master != null) return _master;

                _master = new Dictionary<int, Dictionary<int, List<AnimationWithLengths>>>();

                // All seven archetype keys are registered before any inner entry, because each
                // region below reaches its inner dictionary through the _master[id] indexer, which
                // throws KeyNotFoundException for a key not yet added. Dictionary.Add throws
                // ArgumentException if any two of these ArchetypeID values are equal. An archetype
                // not listed here has no key at all, so an indexer lookup for it fails instead of
                // yielding an empty map.
                _master.Add(Dragonknight.ArchetypeID, new Dictionary<int, List<AnimationWithLengths>>());
                _master.Add(Queen.ArchetypeID, new Dictionary<int, List<AnimationWithLengths>>());
                _master.Add(Bishop.ArchetypeID, new Dictionary<int, List<AnimationWithLengths>>());
                _master.Add(PawnFootSoldier.ArchetypeID, new Dictionary<int, List<AnimationWithLengths>>());
                _master.Add(PawnArcher.ArchetypeID, new Dictionary<int, List<AnimationWithLengths>>());
                _master.Add(Knight.ArchetypeID, new Dictionary<int, List<AnimationWithLengths>>());
                _master.Add(Rook.ArchetypeID, new Dictionary<int, List<AnimationWithLengths>>());

                #region Dragonknight

                // Each inner list is created with Add before its first step is appended. A second
                // Add with the same inner key throws ArgumentException and stops the build. This
                // includes an AttackID that happens to equal one of the (int)Actions values used
                // in the same archetype.
                _master[Dragonknight.ArchetypeID].Add((int)Actions.Lazy, new List<AnimationWithLengths>());
                // Every Lazy and Move entry in the table uses Duration -1, and so do the two
                // effect-only attack steps. All other steps use a positive value, except the two
                // Knight charge travel steps, which use 0. Each step gets its own new Travel()
                // with no flag set unless stated.
                _master[Dragonknight.ArchetypeID][(int)Actions.Lazy].Add(
                   new AnimationWithLengths()
                   {
                       AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = DKModelDragon, Animation = "fly" }, new AnimationModel() { Model = DKModelHuman, Animation = "Horseman_Idle" } },
                       Duration = -1,
                       SpecialEffect = null,
                       Traveler = new Travel(),
                       Action = Actions.Lazy
                   }
                );

                // The dragon's swoop clip is paired with the rider's walking clip, the same rider
                // clip the Knight's Move step uses on its horse.
                _master[Dragonknight.ArchetypeID].Add((int)Actions.Move, new List<AnimationWithLengths>());
                _master[Dragonknight.ArchetypeID][(int)Actions.Move].Add(
                   new AnimationWithLengths()
                   {
                       AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = DKModelDragon, Animation = "swoop" }, new AnimationModel() { Model = DKModelHuman, Animation = "Horseman_Riding_Walkig_Horse" } },
                       Duration = -1,
                       SpecialEffect = null,
                       Traveler = new Travel(),
                       Action = Actions.Move
                   }
                );

                // Dragonknight Death is the only Death sequence with two steps: beginToFall for
                // 1f, then fallToGround for 1.33f, giving 2.33 in total when the two durations are
                // added in list order. The rider stays on Horseman_Idle during the first step.
                _master[Dragonknight.ArchetypeID].Add((int)Actions.Death, new List<AnimationWithLengths>());
                _master[Dragonknight.ArchetypeID][(int)Actions.Death].Add(
                   new AnimationWithLengths()
                   {
                       AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = DKModelDragon, Animation = "beginToFall" }, new AnimationModel() { Model = DKModelHuman, Animation = "Horseman_Idle" } },
                       Duration = 1f,
                       SpecialEffect = null,
                       Traveler = new Travel(),
                       Action = Actions.Death
                   }
                );
                // The rider model in this second step sets AdjustY = -5f. This is the only AdjustY
                // anywhere in the table, and the first step leaves it unset on the same model.
                _master[Dragonknight.ArchetypeID][(int)Actions.Death].Add(
                   new AnimationWithLengths()
                   {
                       AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = DKModelDragon, Animation = "fallToGround" }, new AnimationModel() { Model = DKModelHuman, Animation = "Horseman_Death", AdjustY = -5f } },
                       Duration = 1.33f,
                       SpecialEffect = null,
                       Traveler = new Travel(),
                       Action = Actions.Death
                   }
                );

                // The Dragonknight's GetHit and BuffedOrHealed, and DragonBite below, all use the
                // dragon's fly_attack clip with Duration 1.66f; only the rider clip tells them
                // apart.
                _master[Dragonknight.ArchetypeID].Add((int)Actions.GetHit, new List<AnimationWithLengths>());
                _master[Dragonknight.ArchetypeID][(int)Actions.GetHit].Add(
                   new AnimationWithLengths()
                   {
                       AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = DKModelDragon, Animation = "fly_attack" }, new AnimationModel() { Model = DKModelHuman, Animation = "Horseman_Getting_Hit" } },
                       Duration = 1.66f,
                       SpecialEffect = null,
                       Traveler = new Travel(),
                       Action = Actions.GetHit
                   }
                );

                // For BuffedOrHealed the rider plays Horseman_Say_No over the same dragon clip and
                // length as GetHit.
                _master[Dragonknight.ArchetypeID].Add((int)Actions.BuffedOrHealed, new List<AnimationWithLengths>());
                _master[Dragonknight.ArchetypeID][(int)Actions.BuffedOrHealed].Add(
                   new AnimationWithLengths()
                   {
                       AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = DKModelDragon, Animation = "fly_attack" }, new AnimationModel() { Model = DKModelHuman, Animation = "Horseman_Say_No" } },
                       Duration = 1.66f,
                       SpecialEffect = null,
                       Traveler = new Travel(),
                       Action = Actions.BuffedOrHealed
                   }
                );

                // Attack lists are keyed by AttackID rather than an Actions value, and their steps
                // leave Action null. The only attack steps with a non-null Action are the Knight
                // charge travel steps, which reuse Actions.Move.
                _master[Dragonknight.ArchetypeID].Add(DragonFireball.AttackID, new List<AnimationWithLengths>());
                // TimeGetHitShouldActivate is set only on this step in the whole table. It equals
                // the step's own Duration of 2.05f, so it points at the very end of the breath
                // clip rather than partway through it.
                _master[Dragonknight.ArchetypeID][DragonFireball.AttackID].Add(
                   new AnimationWithLengths()
                   {
                       AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = DKModelDragon, Animation = "fly_breath" }, new AnimationModel() { Model = DKModelHuman, Animation = "Horseman_Left_blow" } },
                       Duration = 2.05f,
                       SpecialEffect = null,
                       Traveler = new Travel(),
                       Action = null,
                       TimeGetHitShouldActivate = 2.05f,
                   }
                );
                // An effect-only step: AnimationModels is null, so no clip is named, and the step
                // carries SpecialEffects.Fireball with Duration -1. A reader that enumerates
                // AnimationModels here without a null check would throw NullReferenceException.
                _master[Dragonknight.ArchetypeID][DragonFireball.AttackID].Add(
                   new AnimationWithLengths()
                   {
                       AnimationModels = null,
                       Duration = -1,
                       SpecialEffect = SpecialEffects.Fireball,
                       Traveler = new Travel(),
                       Action = null
                   }
                );

                // A single-step bite with no effect and no travel, reusing the dragon's fly_attack
                // clip and its 1.66f length.
                _master[Dragonknight.ArchetypeID].Add(DragonBite.AttackID, new List<AnimationWithLengths>());
                // The rider uses Horseman_Left_blow, the same clip as in the fireball's first
                // step, so the two attacks differ on the rider only in length: 1.66f here against
                // 2.05f there.
                _master[Dragonknight.ArchetypeID][DragonBite.AttackID].Add(
                   new AnimationWithLengths()
                   {
                       AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = DKModelDragon, Animation = "fly_attack" }, new AnimationModel() { Model = DKModelHuman, Animation = "Horseman_Left_blow" } },
                       Duration = 1.66f,
                       SpecialEffect = null,
                       Traveler = new Travel(),
                       Action = null
                   }
                );

                #endregion

                #region Queen

                // The Queen has five generic keys, as every archetype does, plus two attack keys.
                _master[Queen.ArchetypeID].Add((int)Actions.Lazy, new List<AnimationWithLengths>());
                _master[Queen.ArchetypeID][(int)Actions.Lazy].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = QueenModel, Animation = "Idle" } },
                        Duration = -1,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.Lazy
                    }
                );

                // Move plays Run with Duration -1, the same clip name the foot soldier and archer
                // use for Move, though on different models.
                _master[Queen.ArchetypeID].Add((int)Actions.Move, new List<AnimationWithLengths>());
                _master[Queen.ArchetypeID][(int)Actions.Move].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = QueenModel, Animation = "Run" } },
                        Duration = -1,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.Move
                    }
                );

                // The Queen's Death is one step of 1.66f, the same length as both pawn Death
                // steps.
                _master[Queen.ArchetypeID].Add((int)Actions.Death, new List<AnimationWithLengths>());
                _master[Queen.ArchetypeID][(int)Actions.Death].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = QueenModel, Animation = "Death" } },
                        Duration = 1.66f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.Death
                    }
                );

                // GetHit plays Hit2 for 0.9f, the shortest positive Duration in the table.
                _master[Queen.ArchetypeID].Add((int)Actions.GetHit, new List<AnimationWithLengths>());
                _master[Queen.ArchetypeID][(int)Actions.GetHit].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = QueenModel, Animation = "Hit2" } },
                        Duration = 0.9f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.GetHit
                    }
                );

                // BuffedOrHealed plays SpellCast3 for 1.9f, while the heal attack below uses
                // SpellCast2.
                _master[Queen.ArchetypeID].Add((int)Actions.BuffedOrHealed, new List<AnimationWithLengths>());
                _master[Queen.ArchetypeID][(int)Actions.BuffedOrHealed].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = QueenModel, Animation = "SpellCast3" } },
                        Duration = 1.9f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.BuffedOrHealed
                    }
                );

                // QueenBishopStaff.AttackID is also a key under the Bishop, where it maps to
                // M_staff_Hit with a 1.05f Duration. The AttackID alone does not fix the
                // animation; the archetype it is looked up under does.
                _master[Queen.ArchetypeID].Add(QueenBishopStaff.AttackID, new List<AnimationWithLengths>());
                _master[Queen.ArchetypeID][QueenBishopStaff.AttackID].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = QueenModel, Animation = "Attack1" } },
                        Duration = 2f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = null
                    }
                );

                // Unlike the fireball and frostball, the heal effect rides on the same step as the
                // casting clip instead of on a following effect-only step. So Heal3 and SpellCast2
                // share the one 2f entry.
                _master[Queen.ArchetypeID].Add(QueenHeal.AttackID, new List<AnimationWithLengths>());
                _master[Queen.ArchetypeID][QueenHeal.AttackID].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = QueenModel, Animation = "SpellCast2" } },
                        Duration = 2f,
                        SpecialEffect = SpecialEffects.Heal3,
                        Traveler = new Travel(),
                        Action = null
                    }
                );

                #endregion

                #region Bishop

                // The Bishop idles in its combat-mode clip rather than a plain idle; Duration -1
                // as with every Lazy step.
                _master[Bishop.ArchetypeID].Add((int)Actions.Lazy, new List<AnimationWithLengths>());
                _master[Bishop.ArchetypeID][(int)Actions.Lazy].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = BishopModel, Animation = "M_combat_mode_A" } },
                        Duration = -1,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.Lazy
                    }
                );

                // Move plays M_Run with Duration -1.
                _master[Bishop.ArchetypeID].Add((int)Actions.Move, new List<AnimationWithLengths>());
                _master[Bishop.ArchetypeID][(int)Actions.Move].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = BishopModel, Animation = "M_Run" } },
                        Duration = -1,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.Move
                    }
                );

                // The Bishop's Death is one step of 2.05f, the same length the Rook's Death uses.
                _master[Bishop.ArchetypeID].Add((int)Actions.Death, new List<AnimationWithLengths>());
                _master[Bishop.ArchetypeID][(int)Actions.Death].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = BishopModel, Animation = "M_dying_B" } },
                        Duration = 2.05f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.Death
                    }
                );

                // GetHit plays M_taking_hit for 1.05f, the same length as both Bishop attack
                // clips.
                _master[Bishop.ArchetypeID].Add((int)Actions.GetHit, new List<AnimationWithLengths>());
                _master[Bishop.ArchetypeID][(int)Actions.GetHit].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = BishopModel, Animation = "M_taking_hit" } },
                        Duration = 1.05f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.GetHit
                    }
                );

                // BuffedOrHealed plays M_kiss for 2.25f, longer than any other Bishop step.
                _master[Bishop.ArchetypeID].Add((int)Actions.BuffedOrHealed, new List<AnimationWithLengths>());
                _master[Bishop.ArchetypeID][(int)Actions.BuffedOrHealed].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = BishopModel, Animation = "M_kiss" } },
                        Duration = 2.25f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.BuffedOrHealed
                    }
                );

                // Two steps: the casting clip for 1.05f, then an effect-only step with no models.
                // This is the same shape as DragonFireball. The casting clip is M_fire_ball_spell,
                // while the effect that follows is Frostball.
                _master[Bishop.ArchetypeID].Add(BishopFrostball.AttackID, new List<AnimationWithLengths>());
                _master[Bishop.ArchetypeID][BishopFrostball.AttackID].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = BishopModel, Animation = "M_fire_ball_spell" } },
                        Duration = 1.05f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = null
                    }
                );
                // As with the fireball, AnimationModels is null and Duration is -1; only the
                // SpecialEffect value differs.
                _master[Bishop.ArchetypeID][BishopFrostball.AttackID].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = null,
                        Duration = -1,
                        SpecialEffect = SpecialEffects.Frostball,
                        Traveler = new Travel(),
                        Action = null
                    }
                );

                // The Bishop's entry for the shared staff AttackID: M_staff_Hit for 1.05f, against
                // the Queen's Attack1 for 2f.
                _master[Bishop.ArchetypeID].Add(QueenBishopStaff.AttackID, new List<AnimationWithLengths>());
                _master[Bishop.ArchetypeID][QueenBishopStaff.AttackID].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = BishopModel, Animation = "M_staff_Hit" } },
                        Duration = 1.05f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = null
                    }
                );

                #endregion

                #region Knight

                // Horse and rider each get an idle clip. The multi-line list form is only layout;
                // it holds the same two-model shape as the Dragonknight entries.
                _master[Knight.ArchetypeID].Add((int)Actions.Lazy, new List<AnimationWithLengths>());
                _master[Knight.ArchetypeID][(int)Actions.Lazy].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>()
                            {
                                new AnimationModel() { Model = KnightModelHorse, Animation = "horse_Idle" },
                                new AnimationModel() { Model = KnightModelHuman, Animation = "Horseman_Idle" }
                            },
                        Duration = -1,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.Lazy
                    }
                );

                // Move pairs horse_walk with the same rider walking clip the Dragonknight's Move
                // uses.
                _master[Knight.ArchetypeID].Add((int)Actions.Move, new List<AnimationWithLengths>());
                _master[Knight.ArchetypeID][(int)Actions.Move].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>()
                            {
                                new AnimationModel() { Model = KnightModelHorse, Animation = "horse_walk" },
                                new AnimationModel() { Model = KnightModelHuman, Animation = "Horseman_Riding_Walkig_Horse" }
                            },
                        Duration = -1,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.Move
                    }
                );

                // Knight Death pairs horse_death with a rider clip for dying with the horse in one
                // 1f step, where the Dragonknight splits its fall into two steps.
                _master[Knight.ArchetypeID].Add((int)Actions.Death, new List<AnimationWithLengths>());
                _master[Knight.ArchetypeID][(int)Actions.Death].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>()
                            {
                                new AnimationModel() { Model = KnightModelHorse, Animation = "horse_death" },
                                new AnimationModel() { Model = KnightModelHuman, Animation = "Horsman_death_with_Horse" }
                            },
                        Duration = 1f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.Death
                    }
                );

                // GetHit and BuffedOrHealed both rear the horse up for 2.85f, the longest positive
                // Duration in the table; only the rider clip distinguishes them.
                _master[Knight.ArchetypeID].Add((int)Actions.GetHit, new List<AnimationWithLengths>());
                _master[Knight.ArchetypeID][(int)Actions.GetHit].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>()
                            {
                                new AnimationModel() { Model = KnightModelHorse, Animation = "horse_rear_up" },
                                new AnimationModel() { Model = KnightModelHuman, Animation = "Horseman_Getting_Hit" }
                            },
                        Duration = 2.85f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.GetHit
                    }
                );

                // For BuffedOrHealed the rider plays Horseman_Jumping_on_Horse over the same
                // horse_rear_up clip and length as GetHit.
                _master[Knight.ArchetypeID].Add((int)Actions.BuffedOrHealed, new List<AnimationWithLengths>());
                _master[Knight.ArchetypeID][(int)Actions.BuffedOrHealed].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>()
                            {
                                new AnimationModel() { Model = KnightModelHorse, Animation = "horse_rear_up" },
                                new AnimationModel() { Model = KnightModelHuman, Animation = "Horseman_Jumping_on_Horse" }
                            },
                        Duration = 2.85f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.BuffedOrHealed
                    }
                );

                // The sword attack is one step of 1.35f: horse_bite under the rider's
                // Horseman_Left_blow, with a default Travel so no movement is requested.
                _master[Knight.ArchetypeID].Add(KnightSword.AttackID, new List<AnimationWithLengths>());
                _master[Knight.ArchetypeID][KnightSword.AttackID].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>()
                            {
                                new AnimationModel() { Model = KnightModelHorse, Animation = "horse_bite" },
                                new AnimationModel() { Model = KnightModelHuman, Animation = "Horseman_Left_blow" }
                            },
                        Duration = 1.35f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = null
                    }
                );

                // A three-step charge: gallop out, strike, gallop back. The outbound step has
                // Duration 0, sets ToDestination and is tagged Actions.Move rather than null. So
                // the two outer steps carry a movement tag while the middle one is left untagged
                // like other attack steps.
                _master[Knight.ArchetypeID].Add(KnightCharge.AttackID, new List<AnimationWithLengths>());
                _master[Knight.ArchetypeID][KnightCharge.AttackID].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>()
                            {
                                new AnimationModel() { Model = KnightModelHorse, Animation = "horse_galloping" },
                                new AnimationModel() { Model = KnightModelHuman, Animation = "Horseman_Riding_Galloping_Horse" }
                            },
                        Duration = 0,
                        SpecialEffect = null,
                        Traveler = new Travel() { ToDestination = true },
                        Action = Actions.Move
                    }
                );
                // The strike step at the destination: the horse keeps galloping while the rider
                // plays Horseman_Right_blow for 1.08487f, the only length given to five decimals.
                // Its Traveler is a default Travel, so neither ToDestination nor ToOrigin is set
                // on it.
                _master[Knight.ArchetypeID][KnightCharge.AttackID].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>()
                            {
                                new AnimationModel() { Model = KnightModelHorse, Animation = "horse_galloping" },
                                new AnimationModel() { Model = KnightModelHuman, Animation = "Horseman_Right_blow" }
                            },
                        Duration = 1.08487f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = null
                    }
                );
                // The return step sets ToOrigin, has Duration 0 and sets DontCountTowardDelay, the
                // only step in the table with that flag. Of the three charge steps, only the
                // outbound step (0) and the strike (1.08487) are left without the flag, so their
                // lengths add to 1.08487.
                _master[Knight.ArchetypeID][KnightCharge.AttackID].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>()
                            {
                                new AnimationModel() { Model = KnightModelHorse, Animation = "horse_galloping" },
                                new AnimationModel() { Model = KnightModelHuman, Animation = "Horseman_Riding_Galloping_Horse" }
                            },
                        Duration = 0,
                        SpecialEffect = null,
                        Traveler = new Travel() { ToOrigin = true },
                        Action = Actions.Move,
                        DontCountTowardDelay = true
                    }
                );

                #endregion

                #region Rook

                // The Rook idles in hero_War_COMBAT_MODE, with Duration -1 like every Lazy entry.
                _master[Rook.ArchetypeID].Add((int)Actions.Lazy, new List<AnimationWithLengths>());
                _master[Rook.ArchetypeID][(int)Actions.Lazy].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = RookModel, Animation = "hero_War_COMBAT_MODE" } },
                        Duration = -1,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.Lazy
                    }
                );

                // Move plays hero_War_charging, with Duration -1 like every Move entry.
                _master[Rook.ArchetypeID].Add((int)Actions.Move, new List<AnimationWithLengths>());
                _master[Rook.ArchetypeID][(int)Actions.Move].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = RookModel, Animation = "hero_War_charging" } },
                        Duration = -1,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.Move
                    }
                );

                // The Rook's Death is one step of 2.05f, matching the Bishop's Death length.
                _master[Rook.ArchetypeID].Add((int)Actions.Death, new List<AnimationWithLengths>());
                _master[Rook.ArchetypeID][(int)Actions.Death].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = RookModel, Animation = "hero_War_Dying" } },
                        Duration = 2.05f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.Death
                    }
                );

                // GetHit plays hero_War_backwards for 1.05f.
                _master[Rook.ArchetypeID].Add((int)Actions.GetHit, new List<AnimationWithLengths>());
                _master[Rook.ArchetypeID][(int)Actions.GetHit].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = RookModel, Animation = "hero_War_backwards" } },
                        Duration = 1.05f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.GetHit
                    }
                );

                // BuffedOrHealed plays hero_salute for 2f.
                _master[Rook.ArchetypeID].Add((int)Actions.BuffedOrHealed, new List<AnimationWithLengths>());
                _master[Rook.ArchetypeID][(int)Actions.BuffedOrHealed].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = RookModel, Animation = "hero_salute" } },
                        Duration = 2f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.BuffedOrHealed
                    }
                );

                // The shield bash attaches SpecialEffects.Stunned to its one animation step, as
                // the Queen's heal does, rather than adding an effect-only step after it.
                _master[Rook.ArchetypeID].Add(RookShieldBash.AttackID, new List<AnimationWithLengths>());
                _master[Rook.ArchetypeID][RookShieldBash.AttackID].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = RookModel, Animation = "hero_War_shield_blow" } },
                        Duration = 1.1f,
                        SpecialEffect = SpecialEffects.Stunned,
                        Traveler = new Travel(),
                        Action = null
                    }
                );

                // The sword swing is a plain single step of 1.1f with no effect, the same length
                // as the shield bash.
                _master[Rook.ArchetypeID].Add(RookSword.AttackID, new List<AnimationWithLengths>());
                _master[Rook.ArchetypeID][RookSword.AttackID].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = RookModel, Animation = "hero_War_swing_right" } },
                        Duration = 1.1f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = null
                    }
                );

                #endregion

                #region Pawn Foot Solider

                // The foot soldier uses the shared "Man" model with a plain Idle clip; the
                // archer's Lazy uses Idle_Alert on the same model.
                _master[PawnFootSoldier.ArchetypeID].Add((int)Actions.Lazy, new List<AnimationWithLengths>());
                _master[PawnFootSoldier.ArchetypeID][(int)Actions.Lazy].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = PawnFootModel, Animation = "Idle" } },
                        Duration = -1,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.Lazy
                    }
                );

                // Move plays Run, the same clip name the archer's Move uses on the same model, so
                // both pawns move identically.
                _master[PawnFootSoldier.ArchetypeID].Add((int)Actions.Move, new List<AnimationWithLengths>());
                _master[PawnFootSoldier.ArchetypeID][(int)Actions.Move].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = PawnFootModel, Animation = "Run" } },
                        Duration = -1,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.Move
                    }
                );

                // Death plays Die for 1.66f, identical to the archer's Death entry.
                _master[PawnFootSoldier.ArchetypeID].Add((int)Actions.Death, new List<AnimationWithLengths>());
                _master[PawnFootSoldier.ArchetypeID][(int)Actions.Death].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = PawnFootModel, Animation = "Die" } },
                        Duration = 1.66f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.Death
                    }
                );

                // GetHit plays Defending for 1.75f, while the archer's GetHit uses the same clip
                // with 1.7f.
                _master[PawnFootSoldier.ArchetypeID].Add((int)Actions.GetHit, new List<AnimationWithLengths>());
                _master[PawnFootSoldier.ArchetypeID][(int)Actions.GetHit].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = PawnFootModel, Animation = "Defending" } },
                        Duration = 1.75f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.GetHit
                    }
                );

                // BuffedOrHealed plays Victory for 1.7f, identical to the archer's entry.
                _master[PawnFootSoldier.ArchetypeID].Add((int)Actions.BuffedOrHealed, new List<AnimationWithLengths>());
                _master[PawnFootSoldier.ArchetypeID][(int)Actions.BuffedOrHealed].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = PawnFootModel, Animation = "Victory" } },
                        Duration = 1.7f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.BuffedOrHealed
                    }
                );

                // FootSword is a single Attack_Medium_01 step of 1.75f, the same length as this
                // archetype's GetHit, with no effect and no travel.
                _master[PawnFootSoldier.ArchetypeID].Add(FootSword.AttackID, new List<AnimationWithLengths>());
                _master[PawnFootSoldier.ArchetypeID][FootSword.AttackID].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = PawnFootModel, Animation = "Attack_Medium_01" } },
                        Duration = 1.75f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = null
                    }
                );

                #endregion

                #region Pawn Bowman

                // The archer's Lazy plays Idle_Alert on the shared "Man" model, the one clip that
                // sets its idle apart from the foot soldier's.
                _master[PawnArcher.ArchetypeID].Add((int)Actions.Lazy, new List<AnimationWithLengths>());
                _master[PawnArcher.ArchetypeID][(int)Actions.Lazy].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = PawnArcherModel, Animation = "Idle_Alert" } },
                        Duration = -1,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.Lazy
                    }
                );

                // Move plays Run with Duration -1, matching the foot soldier.
                _master[PawnArcher.ArchetypeID].Add((int)Actions.Move, new List<AnimationWithLengths>());
                _master[PawnArcher.ArchetypeID][(int)Actions.Move].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = PawnArcherModel, Animation = "Run" } },
                        Duration = -1,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.Move
                    }
                );

                // Death plays Die for 1.66f, matching the foot soldier.
                _master[PawnArcher.ArchetypeID].Add((int)Actions.Death, new List<AnimationWithLengths>());
                _master[PawnArcher.ArchetypeID][(int)Actions.Death].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = PawnArcherModel, Animation = "Die" } },
                        Duration = 1.66f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.Death
                    }
                );

                // GetHit plays Defending for 1.7f, 0.05 shorter than the foot soldier's 1.75f for
                // the same clip.
                _master[PawnArcher.ArchetypeID].Add((int)Actions.GetHit, new List<AnimationWithLengths>());
                _master[PawnArcher.ArchetypeID][(int)Actions.GetHit].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = PawnArcherModel, Animation = "Defending" } },
                        Duration = 1.7f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.GetHit
                    }
                );

                // BuffedOrHealed plays Victory for 1.7f, matching the foot soldier.
                _master[PawnArcher.ArchetypeID].Add((int)Actions.BuffedOrHealed, new List<AnimationWithLengths>());
                _master[PawnArcher.ArchetypeID][(int)Actions.BuffedOrHealed].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = PawnArcherModel, Animation = "Victory" } },
                        Duration = 1.7f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = Actions.BuffedOrHealed
                    }
                );

                // The bowshot plays Bow_Shot for 2.45f as one step and sets no SpecialEffect, so
                // unlike the fireball and frostball no effect-only step follows it.
                _master[PawnArcher.ArchetypeID].Add(PawnArcherBowshot.AttackID, new List<AnimationWithLengths>());
                _master[PawnArcher.ArchetypeID][PawnArcherBowshot.AttackID].Add(
                    new AnimationWithLengths()
                    {
                        AnimationModels = new List<AnimationModel>() { new AnimationModel() { Model = PawnArcherModel, Animation = "Bow_Shot" } },
                        Duration = 2.45f,
                        SpecialEffect = null,
                        Traveler = new Travel(),
                        Action = null
                    }
                );

                #endregion

                // Returns the filled table. This is the same object the early return above hands
                // out on every later read.
                return _master;
            }
        }
    }
}
