/*
 * Drives unit animations for this game by overriding hooks of the base Animation class. A unit's
 * model children are found by name under its animating GameObject and played through an Animator
 * for PawnArcher and PawnFootSoldier, or through a legacy Animation component for every other
 * archetype. PlayAnimationType looks up the models for an archetype and action in
 * AnimeSteps.MasterByArchetypeIDByAnimeActionWithListInOrder, the same table passed to Setup in
 * the constructor. StartAnimation does the same for a single step. Both go through PlayMe, which
 * records the playing model in aa.ActiveAnimation so that StopAnimation can stop it later.
 * SpecialEffects clones spell prefabs from the public fields and hands back a duration or a stun
 * clean-up rule.
 */
using System;
using System.Collections.Generic;
using BriveVia.Device.Constant;
using BriveVia.Engine.Data;
using BriveVia.Engine.Entity;
using static BriveVia.Engine.Entity.Anime;
using SydeNia.Device.Business;
using SydeNia.Engine.Entity;
using static SydeNia.Engine.Entity.Effects;
using UnityEngine;

namespace SydeNia.Device.Scene.Units
{
    using Animation = BriveVia.Device.Scene.Animation;

    public class AnimationExt : Animation
    {
        /// <summary>
        /// Holds the most recent effect instance created by SpecialEffects; for Heal3 it ends up
        /// holding the target effect, not the caster one, and Stunned leaves it unchanged.
        /// </summary>
        public UnityEngine.Object Magic;
        /// <summary>
        /// Prefab templates cloned by SpecialEffects; each 1Tile/2Tile pair is picked by the
        /// distance of the cast.
        /// </summary>
        public GameObject MagicFireball1Tile;
        public GameObject MagicFireball2Tile;
        public GameObject MagicFrostball1Tile;
        public GameObject MagicFrostball2Tile;
        public GameObject MagicHealCaster;
        public GameObject MagicHealTarget;
        public GameObject MagicStunned;

        public AnimationExt()
        {
            // The third argument evaluates to 5 * 0.625 = 3.125; the animation table given here is
            // the same one PlayAnimationType reads from.
            this.Setup(AnimeSteps.MasterByArchetypeIDByAnimeActionWithListInOrder, 6, 5 * (5f / 8), 0,
                new Vector3(4.3f, 9, 0), new Vector3(4.3f, 12.61f, 1),
                new Vector3(7.3f, 9, 0), new Vector3(7.3f, 12.61f, 1));
        }

        /// <summary>
        /// Left empty, so a change in concealment level has no visual effect in this subclass.
        /// </summary>
        protected override void ConcealmentLevelChange(Unit unit, int humanPlayingAsPlayerID)
        {
        }

        protected override void AnimeStart_Attack_SpecialEffectsCheck_NotShowFighting(AnimeOptions aa)
        {
            //do not put any for the time being
        }

        protected override void AnimeNext_Death(AnimeOptions aa)
        {
            if (aa.AnimatingGameObject != null)
            {
                //have to turn the halo off...or it stays shining
                Transform halo = aa.AnimatingGameObject.transform.FindChild("Halo");
                halo.gameObject.SetActive(false);
            }
            // Runs even when AnimatingGameObject is null, in which case PlayAnimationType finds no
            // children and plays nothing.
            PlayAnimationType(aa, Actions.Death);
        }

        /// <summary>
        /// Units owned by Player1 end a move facing 0 degrees; everyone else, and any step with no
        /// unit, faces -180, matching the N/S split used in Placement.
        /// </summary>
        protected override float AnimeNext_RemainingAnimationsCount0_DirectionDegreeAfterMove(AnimeOptions aa)
        {
            if (aa.Unit != null && aa.Unit.PlayerID == Players.Player1.PlayerID)
            {
                return 0;
            }
            return -180;
        }

        /// <summary>
        /// Runs once a unit's animation queue is empty: it returns the unit to its Lazy idle clip
        /// and snaps its height, skipping dead units and steps with no unit.
        /// </summary>
        protected override void AnimeNext_RemainingAnimationsCount0(AnimeOptions aa, Cache cache)
        {
            if (aa.Unit == null || aa.WasDeath)
            {
                return;
            }

            PlayAnimationType(aa, Actions.Lazy);
            if (aa.AnimatingGameObject != null)
            {
                // Height is FinalMoveYAdjustment plus the terrain offset of the unit's block; for
                // example, 0.5 plus a terrain YLevelAdjustment of 1 gives a local Y of 1.5, while
                // x and z are kept.
                float level = this.FinalMoveYAdjustment;
                if (aa.Unit.LocationBlockID != null)
                {
                    Block b = cache.Map.BlocksByBlockID[aa.Unit.LocationBlockID.Value];
                    level = level + b.Terrain.YLevelAdjustment;
                }
                aa.AnimatingGameObject.transform.localPosition = new Vector3(aa.AnimatingGameObject.transform.localPosition.x, level, aa.AnimatingGameObject.transform.localPosition.z);
            }
        }

        protected override void MovementAnimation(AnimeOptions aa)
        {
            PlayAnimationType(aa, Actions.Move);
        }

        /// <summary>
        /// Starts every model in every list registered for this archetype and action at the same
        /// time; each PlayMe call overwrites ActiveAnimation, so only the last model started is
        /// remembered for stopping.
        /// </summary>
        private static void PlayAnimationType(AnimeOptions aa, Actions type)
        {
            if (aa.Unit == null)
            {
                return;
            }

            Dictionary<Int32, List<AnimationWithLengths>> selectedAATD = null;
            // An archetype missing from the table is skipped silently. Because the action lookup
            // below uses the indexer, every listed archetype needs an entry for each action asked
            // for.
            if (!AnimeSteps.MasterByArchetypeIDByAnimeActionWithListInOrder.TryGetValue(aa.Unit.ArchetypeID, out selectedAATD))
            {
                return;
            }
            foreach (AnimationWithLengths awl in selectedAATD[(Int32)type])
            {
                foreach (AnimationModel w in awl.AnimationModels)
                {
                    if (aa.AnimatingGameObject != null)
                    {
                        Transform child = aa.AnimatingGameObject.transform.FindChild(w.Model);
                        if (child != null)
                        {
                            PlayMe(aa, child, w, true);
                        }
                    }
                }
            }
            return;

        }
        /// <summary>
        /// With start true, PlayMe plays the model's clip and records it as active; with start
        /// false, it stops it and clears ActiveAnimation. The two archetypes below use Animator,
        /// and all others use the legacy Animation component.
        /// </summary>
        private static void PlayMe(AnimeOptions aa, Transform child, AnimationModel play, Boolean start)
        {
            if (aa.Unit.ArchetypeID == Archetypes.PawnArcher.ArchetypeID || aa.Unit.ArchetypeID == Archetypes.PawnFootSoldier.ArchetypeID)
            {
                var animator = child.GetComponent<Animator>();
                if (animator != null)
                {
                    if (start)
                    {
                        // The Animator path records the model as active without checking the
                        // result, and only this path applies the optional AdjustY height override.
                        animator.Play(play.Animation);
                        aa.ActiveAnimation = play;
                        if (play.AdjustY != null)
                        {
                            child.localPosition = new Vector3(child.localPosition.x, play.AdjustY.Value, child.localPosition.z);
                        }
                    }
                    else
                    {
                        animator.StopPlayback();
                        aa.ActiveAnimation = null;
                    }
                }
            }
            else
            {
                var animation = child.GetComponent<UnityEngine.Animation>();
                if (animation != null)
                {
                    if (start)
                    {
                        // With the legacy Animation component, the model is recorded only when
                        // Play returns true, that is, when the named clip could be started.
                        if (animation.Play(play.Animation))
                        {
                            aa.ActiveAnimation = play;
                        }
                    }
                    else
                    {
                        animation.Stop(play.Animation);
                        aa.ActiveAnimation = null;
                    }
                }
            }
        }

        /// <summary>
        /// Plays a single queued step; models whose named child is absent under the animating
        /// object are skipped.
        /// </summary>
        protected override void StartAnimation(AnimeOptions aa, AnimationWithLengths next)
        {
            if (next.AnimationModels == null || aa.AnimatingGameObject == null || aa.Unit == null)
            {
                return;
            }
            foreach (AnimationModel k in next.AnimationModels)
            {
                Transform child = aa.AnimatingGameObject.transform.FindChild(k.Model);
                if (child != null)
                {
                    PlayMe(aa, child, k, true);
                }
            }
        }

        /// <summary>
        /// Stops only the one model held in ActiveAnimation, using its Model name to find the child
        /// again.
        /// </summary>
        protected override void StopAnimation(AnimeOptions aa)
        {
            if (aa.ActiveAnimation == null || aa.Unit == null)
            {
                return;
            }

            Transform child = aa.AnimatingGameObject.transform.FindChild(aa.ActiveAnimation.Value.Model);
            if (child != null)
            {
                PlayMe(aa, child, aa.ActiveAnimation.Value, false);
            }
        }

        /// <summary>
        /// Both outputs start as null; effect types not handled below leave them null and spawn
        /// nothing.
        /// </summary>
        protected override void SpecialEffects(AnimeOptions aa, AnimationWithLengths next, out UInt64? time, out MagicDestroyOn? magicDestroyOn)
        {
            time = null;
            magicDestroyOn = null;
            Vector3 position;
            Quaternion rotation = new Quaternion(0, 0, 0, 0);
            // Yaw from aa.Degree, applied to the fireball and frostball after they are created;
            // the heal and stun effects keep the rotation passed to Instantiate.
            Quaternion quat = UnityEngine.Quaternion.Euler(0, aa.Degree, 0);
            switch (next.SpecialEffect.Value)
            {
                case BriveVia.Engine.Entity.Anime.SpecialEffects.Fireball:
                    position = aa.Origin.Value;

                    // A result of 1 picks the one-tile prefab; 2 or any other value falls through
                    // to the two-tile prefab.
                    switch (BriveVia.Engine.Constant.WESS.Math.Between(
                            aa.Distance, 0.11f, 3f,
                        new float[][] { new float[] { 1, 2 } }))
                    {
                        case 1:
                            Magic = GameObject.Instantiate(MagicFireball1Tile, position, rotation);
                            break;

                        case 2:
                        default:
                            Magic = GameObject.Instantiate(MagicFireball2Tile, position, rotation);
                            break;
                    }
                    ((GameObject)Magic).transform.localRotation = quat;
                    // The effect lasts one second, converted to a frame count.
                    time = (UInt64)UH.FramesInSeconds(1f);
                    break;
                case BriveVia.Engine.Entity.Anime.SpecialEffects.Frostball:
                    position = aa.Origin.Value;

                    switch (BriveVia.Engine.Constant.WESS.Math.Between(
                            aa.Distance, 0.11f, 3f,
                        new float[][] { new float[] { 1, 2 } }))
                    {
                        case 1:
                            Magic = GameObject.Instantiate(MagicFrostball1Tile, position, rotation);
                            break;

                        case 2:
                        default:
                            Magic = GameObject.Instantiate(MagicFrostball2Tile, position, rotation);
                            break;
                    }
                    ((GameObject)Magic).transform.localRotation = quat;
                    time = (UInt64)UH.FramesInSeconds(1f);
                    break;
                // Spawns two effects: one at the caster's origin and one 8.1 units above the face
                // point at the target.
                case BriveVia.Engine.Entity.Anime.SpecialEffects.Heal3:
                    position = aa.Origin.Value;
                    Magic = GameObject.Instantiate(MagicHealCaster, position, rotation);
                    position = aa.FacePoint.Value;
                    position = new UnityEngine.Vector3(position.x, position.y + 8.1f, position.z);
                    Magic = GameObject.Instantiate(MagicHealTarget, position, rotation);
                    time = (UInt64)UH.FramesInSeconds(1f);
                    break;
                // Stun has no timed duration; instead the caller gets a rule to destroy the marker
                // after Stun.LastsForTurns * 2 turns, so 3 turns gives 6, tied to the unit's ID
                // when a unit is present.
                case BriveVia.Engine.Entity.Anime.SpecialEffects.Stunned:
                    position = aa.FacePoint.Value;
                    var quickPointHolder = (GameObject)GameObject.Instantiate(MagicStunned, position, rotation);
                    magicDestroyOn = new MagicDestroyOn()
                        {
                            MagicToDestroy = quickPointHolder,
                            TurnsToDestruction = Stun.LastsForTurns.Value * 2,
                            BelongsToUnitID = aa.Unit == null ? (Int32?)null : aa.Unit.UnitID,
                        };
                    break;
            }
        }
    }
}
