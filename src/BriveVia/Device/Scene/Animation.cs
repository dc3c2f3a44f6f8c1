/*
 * Runs per-object animation sequences on a frame tick counter. Each AnimeStart_* method builds an
 * AnimeOptions record holding a queue of AnimationWithLengths steps: an optional leading delay
 * step, then steps copied from the per-archetype table with their durations passed through
 * UH.FramesInSeconds. It then hands the record to AnimeNext, which pops the head step, sets the
 * record's action, heading, distance and travel speed, stamps TimeToEndOn against the shared Time
 * counter and adds the record to ActiveAnimes. AnimeTicker must be called once per frame: it
 * advances Time, moves objects by interpolation according to each record's action, and when a
 * step's end tick is reached it stops that step and calls AnimeNext again, so a queue drains one
 * step at a time. Setup must run before any start method, because those methods read the table it
 * stores, and subclasses fill in the model-specific work through the abstract hooks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BriveVia.Engine.Business;
using BriveVia.Engine.Constant;
using BriveVia.Engine.Data;
using BriveVia.Engine.Entity;
using static BriveVia.Engine.Entity.Anime;
using UnityEngine;
using BriveVia.Device.Constant;
using UH = BriveVia.Device.Constant.UH;
using BriveVia.Device.Business;

namespace BriveVia.Device.Scene
{
	/// <summary>
	/// Subclasses supply the model- and effect-specific work through the abstract hooks, while this
	/// base class owns the timing, queueing and interpolation.
	/// </summary>
	public abstract class Animation : MonoBehaviour
	{
        /// <summary>
        /// Archetype key used to look up missile step lists in the master table, because a missile
        /// record has no unit whose ArchetypeID could be used.
        /// </summary>
        public const int MissileKey = -1;
        /// <summary>
        /// Smoothed frame duration in seconds. Each sample is averaged with the previous value, and
        /// the result feeds UH.FPS.
        /// </summary>
        private float DeltaTime = 0;
        /// <summary>
        /// Tick counter that AnimeTicker increments once per call; every TimeStartedOn and
        /// TimeToEndOn is on this scale. It is unsigned, so elapsed-time subtractions rely on start
        /// ticks never being later than Time.
        /// </summary>
        public UInt64 Time;
        /// <summary>
        /// Effect objects waiting to be destroyed. AnimeNext adds them from the SpecialEffects
        /// hook; RemoveExpiredAnimations counts them down, and RemoveExpiredAnimations_Death
        /// removes them early.
        /// </summary>
        private List<MagicDestroyOn> MagicsToDestroy = new List<MagicDestroyOn>();
        /// <summary>
        /// Records whose current step is running. In the paths shown, AnimeTicker removes a record
        /// before AnimeNext re-adds it, so a record is listed at most once at a time.
        /// </summary>
        private List<AnimeOptions> ActiveAnimes = new List<AnimeOptions>();

        /// <summary>
        /// Called by AnimeNext when a record's queue is empty, after the unit's visibility has been
        /// refreshed and before the final rotation and position are applied.
        /// </summary>
        protected abstract void AnimeNext_RemainingAnimationsCount0(AnimeOptions aa, Cache cache);
        /// <summary>
        /// Supplies the yaw in degrees applied to a surviving unit's object when its queue ends.
        /// </summary>
        protected abstract float AnimeNext_RemainingAnimationsCount0_DirectionDegreeAfterMove(AnimeOptions aa);
        /// <summary>
        /// Called when a Death step starts, after the record's TimeStartedOn has been reset to the
        /// current tick.
        /// </summary>
        protected abstract void AnimeNext_Death(AnimeOptions aa);
        /// <summary>
        /// Called only for steps that carry AnimationModels, before the step's sound plays.
        /// </summary>
        protected abstract void StartAnimation(AnimeOptions aa, AnimationWithLengths next);
        /// <summary>
        /// Called by AnimeTicker as soon as a step's end tick is reached, before the next step is
        /// started.
        /// </summary>
        protected abstract void StopAnimation(AnimeOptions aa);
        /// <summary>
        /// Called for steps with a SpecialEffect. A non-null time replaces the step's end offset,
        /// and a non-null magicDestroyOn is queued for later destruction.
        /// </summary>
        protected abstract void SpecialEffects(AnimeOptions aa, AnimationWithLengths next, out UInt64? time, out MagicDestroyOn? magicDestroyOn);
        /// <summary>
        /// Called by AnimeStart_Attack in place of queuing the fight steps when ShowFighting is
        /// off.
        /// </summary>
        protected abstract void AnimeStart_Attack_SpecialEffectsCheck_NotShowFighting(AnimeOptions aa);
        /// <summary>
        /// Called by AnimeStart_Attack when the caller reports a concealment level change, before
        /// the attack steps are queued.
        /// </summary>
        protected abstract void ConcealmentLevelChange(Unit unit, int humanPlayingAsPlayerID);
        /// <summary>
        /// Called by AnimeStart_Move and AnimeStart_Missile before any steps are queued, so any
        /// steps it adds to RemainingAnimations run ahead of the delay step and the table steps.
        /// </summary>
        protected abstract void MovementAnimation(AnimeOptions aa);
        public Camera MainCamera;
        /// <summary>
        /// Null until DeathPoint first needs it; Reset returns it to null. The values are each
        /// player's next index into that player's death location list.
        /// </summary>
        protected Dictionary<int, int> BringOutYourDead = null; //Key1 playerID

		/// <summary>
		/// Step lists keyed by archetype ID (or MissileKey), then by an action or attack ID cast to
		/// int. The start methods build new step objects from these entries, so converting
		/// durations to frames never rewrites the table.
		/// </summary>
		protected Dictionary<int, Dictionary<int, List<AnimationWithLengths>>> MasterByArchetypeIDByAnimeActionWithListInOrder { get; set; }
        /// <summary>
        /// Base local offset of the HP and MP bars. DrawHPMana subtracts the bar's shortfall from
        /// this value.
        /// </summary>
        protected float BarsDefaultYLocalLocation { get; set; }
        /// <summary>
        /// Base divisor input for travel Speed in AnimeNext. A larger Speed means more ticks are
        /// spent per unit of distance.
        /// </summary>
        protected float MovementFactor { get; set; }
        /// <summary>
        /// Height given to a dead unit's object when its queue ends.
        /// </summary>
        protected float FinalMoveYAdjustment { get; set; }
        /// <summary>
        /// Local start and end points for the floating HP text. DrawHPMana passes them to
        /// AnimeStart_TextFloat.
        /// </summary>
        protected UnityEngine.Vector3 HPFloatFromVector { get; set; }
        protected UnityEngine.Vector3 HPFloatToVector { get; set; }
        /// <summary>
        /// Local start and end points for the floating MP text.
        /// </summary>
        protected UnityEngine.Vector3 MPFloatFromVector { get; set; }
        protected UnityEngine.Vector3 MPFloatToVector { get; set; }
        /// <summary>
        /// Found lazily and cached on the first PlaySound(archetype) call.
        /// </summary>
        protected UnityEngine.AudioSource Aud { get; set; }

		/// <summary>
		/// Stores the step table and tuning values. It must run before any AnimeStart_* method,
		/// because those methods call TryGetValue on the table without a null check.
		/// </summary>
		protected void Setup(Dictionary<int, Dictionary<int, List<AnimationWithLengths>>> masterByArchetypeIDByAnimeActionWithListInOrder,
            float barsDefaultYLocalLocation, float movementFactor, float finalMoveYAdjustment, Vector3 hpFloatFromVector, Vector3 hpFloatToVector, Vector3 mpFloatFromVector, Vector3 mpFloatToVector)
		{
			this.MasterByArchetypeIDByAnimeActionWithListInOrder = masterByArchetypeIDByAnimeActionWithListInOrder;
            this.BarsDefaultYLocalLocation = barsDefaultYLocalLocation;
            this.MovementFactor = movementFactor;
            this.FinalMoveYAdjustment = finalMoveYAdjustment;
            this.HPFloatFromVector = hpFloatFromVector;
            this.HPFloatToVector = hpFloatToVector;
            this.MPFloatFromVector = mpFloatFromVector;
            this.MPFloatToVector = mpFloatToVector;
		}
        /// <summary>
        /// Leaves BringOutYourDead null, so the next DeathPoint call rebuilds both counters from
        /// zero and death positions start again at each list's first entry.
        /// </summary>
        public void Reset()
        {
            BringOutYourDead = new Dictionary<int, int>();
            BringOutYourDead = null;
        }
        /// <summary>
        /// Draws the bars from the unit's current HealthPoints and ManaPoints. It does nothing when
        /// no model is found for the unit.
        /// </summary>
        public void DrawHPMana(Unit unit, int deltaHP, int deltaMP, int delay, int humanPlayingAsPlayerID, Cache cache)
        {

            UnityEngine.GameObject model = UH.FindUnitModel(unit);
            if (model == null) { return; }
            DrawHPMana(model, unit.HealthPoints, unit.ManaPoints, deltaHP, deltaMP, delay, humanPlayingAsPlayerID, cache);
        }
        /// <summary>
        /// Acts only when automatic camera movement is enabled and the point is not already
        /// visible. The camera keeps its height and takes the point's x and z.
        /// </summary>
        protected void MoveCamera(UnityEngine.Vector3 point)
        {
            if (!SettingsVelrevia.AutoCameraMove) { return; }
            if (UH.CameraCanSeePoint(MainCamera, point)) { return; }
            UnityEngine.Vector3 cameraPosition = MainCamera.transform.localPosition;
            UnityEngine.Vector3 newPosition = new UnityEngine.Vector3(point.x, cameraPosition.y, point.z);

            Lo.g("MC.MainCamera.transform.localPosition", MainCamera.transform.localPosition, newPosition);
            MainCamera.transform.localPosition = newPosition;
        }
        /// <summary>
        /// Bar length is linear, with 10 as full: scale = 4 - (10 - v) * 0.4 = 0.4 * v, and the bar
        /// is shifted by the same shortfall. For example, hp 7 gives scale 2.8 and an offset of
        /// BarsDefaultYLocalLocation - 1.2, while hp 10 gives scale 4 and no shift. Values above 10
        /// grow past full. The computed "YLocal" value is written into localPosition.x.
        /// </summary>
        public void DrawHPMana(UnityEngine.GameObject model, int hp, int mp, int deltaHP, int deltaMP, int delay, int humanPlayingAsPlayerID, Cache cache)
        {
            Lo.g("DrawHPMana", "model=", model, "hp=", hp, "mp=", mp, "deltaHP=", deltaHP, "deltaMP=", deltaMP, "delay=", delay);
            float hPBarYScale = 4.0f - (10 - hp) * .4f;
            float hPBarYLocal = 0.0f - (10 - hp) * .4f + this.BarsDefaultYLocalLocation;
            float mPBarYScale = 4.0f - (10 - mp) * .4f;
            float mPBarYLocal = 0.0f - (10 - mp) * .4f + this.BarsDefaultYLocalLocation;


            UnityEngine.Transform barHealth = model.transform.FindChild("Bars/HitPoints");
            UnityEngine.Transform barMana = model.transform.FindChild("Bars/ManaPoints");

            if (barHealth != null)
            {
                // At zero or below, the bar is only hidden; its scale and position keep their last
                // values.
                if (hp <= 0) { UH.Visible(barHealth, false); }
                else
                {
                    barHealth.transform.localScale = new UnityEngine.Vector3(1, hPBarYScale, 1);
                    barHealth.transform.localPosition = new UnityEngine.Vector3(hPBarYLocal, barHealth.transform.localPosition.y, barHealth.transform.localPosition.z);
                }

                UnityEngine.GameObject floatHPText = model.transform.FindChild("Bars/HPFloat")?.gameObject;
                if (floatHPText != null)
                {
                    TextMesh txt = floatHPText.GetComponentInChildren<TextMesh>();
                    if (txt != null)
                    {
                        // A positive change shows with a plus sign (5 gives "+5"), a negative one
                        // shows only its magnitude (-3 gives "3"), and zero clears and hides the
                        // text. A non-zero change starts a TextFloat animation after the given
                        // delay.
                        if (deltaHP != 0)
                        {
                            if (deltaHP >= 0) { txt.text = "+" + deltaHP.ToString(); }
                            else { txt.text = Math.Abs(deltaHP).ToString(); }
                            this.AnimeStart_TextFloat(delay, floatHPText, humanPlayingAsPlayerID, this.HPFloatFromVector, this.HPFloatToVector, cache);
                        }
                        else { txt.text = string.Empty; UH.Visible(floatHPText, false); }
                    }
                }


            }
            // Same handling as the HP bar, using the MP float vectors.
            if (barMana != null)
            {
                if (mp <= 0) { UH.Visible(barMana, false); }
                else
                {
                    barMana.transform.localScale = new UnityEngine.Vector3(1, mPBarYScale, 1);
                    barMana.transform.localPosition = new UnityEngine.Vector3(mPBarYLocal, barMana.transform.localPosition.y, barMana.transform.localPosition.z);
                }

                UnityEngine.GameObject floatMPText = model.transform.FindChild("Bars/MPFloat")?.gameObject;
                if (floatMPText != null)
                {
                    TextMesh txt = floatMPText.GetComponentInChildren<TextMesh>();
                    if (txt != null)
                    {
                        if (deltaMP != 0)
                        {
                            if (deltaMP >= 0) { txt.text = "+" + deltaMP.ToString(); }
                            else { txt.text = Math.Abs(deltaMP).ToString(); }

                            this.AnimeStart_TextFloat(delay, floatMPText, humanPlayingAsPlayerID, this.MPFloatFromVector, this.MPFloatToVector, cache);
                        }
                        else { txt.text = string.Empty; UH.Visible(floatMPText, false); }
                    }
                }
            }
        }
        /// <summary>
        /// Starts a move animation only when the unit's previous and current locations differ and
        /// its model exists. The move begins with no delay.
        /// </summary>
        public void MoveUnitToPoint(Unit unit, Block p, int humanPlayingAsPlayerID, Cache cache)
        {
            if (unit.PrevLocation != unit.Location)
            {
                if (UH.FindUnitModel(unit) == null) { return; }
                this.AnimeStart_Move(0, unit, humanPlayingAsPlayerID, cache);
            }
        }
		/// <summary>
		/// Returns early when sound is off, no AudioSource exists, or neither an action nor an
		/// attack is given. Both clips can play in one call. They come from the same per-archetype
		/// dictionary, keyed by the int value of the action and by the attack ID, so actions and
		/// attack IDs share one key space. Only clips whose audio data is Loaded are played.
		/// </summary>
		protected void PlaySound(int archetypeID, Actions? action, int? attackID)
		{
            if (Aud == null)
            {
             Aud = this.GetComponentInChildren<AudioSource>();
             Lo.g("Animation this.Audio =", Aud);
            }
			if (!SettingsVelrevia.Sound || Aud == null || (action == null && attackID == null)) { return; }
			Dictionary<int, AudioClip> soundByOtherInt;
            if (Engine.Entity.Anime.AudioMasterByArchetypeIDByAnimeAction.TryGetValue(archetypeID, out soundByOtherInt))
			{
				AudioClip soundClip;
                if (action != null && soundByOtherInt.TryGetValue((int)action, out soundClip) && soundClip != null && soundClip.loadState == AudioDataLoadState.Loaded)
				{
					Aud.PlayOneShot(soundClip);
				}
                if (attackID != null && soundByOtherInt.TryGetValue((int)attackID, out soundClip) && soundClip != null && soundClip.loadState == AudioDataLoadState.Loaded)
				{
					Aud.PlayOneShot(soundClip);
				}
			}
		}
		/// <summary>
		/// Plays the AudioSource on the transform itself, not on its children, and only while sound
		/// is enabled.
		/// </summary>
		protected void PlaySound(Transform trans, string parent)
		{
			if (SettingsVelrevia.Sound)
			{
				AudioSource audSource = trans.GetComponent<AudioSource>();
				if (audSource != null)
				{
					audSource.Play();
				}
			}
		}
		/// <summary>
		/// Prefers a legacy Animation component and otherwise plays the named state on the Animator
		/// of the same transform.
		/// </summary>
		protected void PlayAnimation(Transform trans, string animation)
		{
            Lo.g("PlayAnimation trans=", trans, "animation=", animation);
            UnityEngine.Animation anime = trans.GetComponent<UnityEngine.Animation>();
            Lo.g("PlayAnimation anime=", anime);
            if (anime != null)
            {
                anime.Play(animation);
            }
            else
            {
                UnityEngine.Animator anim = trans.GetComponent<UnityEngine.Animator>();
                Lo.g("PlayAnimation animator=", anim);
                anim.Play(animation);
            }

		}
		/// <summary>
		/// Advances a record by one step. With an empty queue it finishes the record and does not
		/// re-add it to ActiveAnimes, which ends the sequence. Otherwise it starts the head step,
		/// computes the step's end tick and re-adds the record so AnimeTicker drives it.
		/// </summary>
		protected void AnimeNext(AnimeOptions aa, Cache cache)
		{
			if (aa.RemainingAnimations.Count == 0)
			{
				if (aa.Unit != null)
				{
					// The cast requires the record's Unit to be a UnitController instance.
					SetVisibility((UnitController)aa.Unit, aa.PlayingAsHumanPlayerID, cache);
				}
                AnimeNext_RemainingAnimationsCount0(aa, cache);

				// A survivor takes the hook's final heading. A dead unit is instead placed on its
				// death point at FinalMoveYAdjustment height.
				if (!aa.WasDeath)
				{
					if (aa.Unit != null && aa.AnimatingGameObject.transform != null)
					{
                        float dir = AnimeNext_RemainingAnimationsCount0_DirectionDegreeAfterMove(aa);
                        aa.AnimatingGameObject.transform.rotation = Quaternion.Euler(0, dir, 0);
                        if (aa.FacePoint != null)
                        {
                            if (aa.Action != null && aa.Action == Actions.Move)
                            {
                                // Snaps the object onto the destination, so a move ends exactly
                                // there whatever fraction the last tick reached.
                                aa.AnimatingGameObject.transform.localPosition = (UnityEngine.Vector3)aa.FacePoint;
                            }
                        }
					}
					// Used by missiles and path swarms so their objects disappear after the last
					// step.
					if (aa.DestroyAtEnd) { UnityEngine.Object.Destroy(aa.AnimatingGameObject); }
				}
				else
                {
                    if (aa.FacePoint != null)
                    {
                        aa.AnimatingGameObject.transform.localPosition = new UnityEngine.Vector3(aa.FacePoint.Value.x, this.FinalMoveYAdjustment, aa.FacePoint.Value.z);
                    }
				}
				return;
			}
			// Every step's end offset starts as its Duration in frames; the action, special-effect
			// or hook handling below may replace it.
			AnimationWithLengths next = aa.RemainingAnimations[0];
			UInt64 addToTimeFinishAnimation = (UInt64)next.Duration;
			// ToOrigin swaps Origin and FacePoint so the object heads back the way it came.
			// ToPointPrev keeps the previous waypoint for the PathHiveSwarm interpolation. The
			// clock restarts so the leg's fraction begins at 0. Steps without travel data keep the
			// earlier TimeStartedOn, so for them the ticker counts elapsed time from the record's
			// creation or last reset.
			if (next.Traveler != null)
			{
				if (aa.Traveler == null) { aa.Traveler = new Travel(); }
				if (next.Traveler.ToOrigin)
				{
					UnityEngine.Vector3? tempSwap = aa.Origin;
					aa.Origin = aa.FacePoint;
					aa.FacePoint = tempSwap;
					aa.TimeStartedOn = this.Time;
				}
				aa.Traveler.ToPointPrev = aa.Traveler.ToPoint;
				aa.Traveler.ToPoint = next.Traveler.ToPoint;
				aa.TimeStartedOn = this.Time;
				aa.Traveler.UseParabola = next.Traveler.UseParabola;
			}
			// The record's Action is replaced by the step's, including by null for delay steps.
			// The action given at creation therefore only selects table entries and the final Move
			// snap; the steps decide the motion.
			aa.Action = next.Action;
			aa.Degree = 0;
			aa.Distance = 0;
			if (aa.Origin != null && aa.FacePoint != null)
			{
                // Heading and distance stay 0 unless both points are known. Distance is stored
                // divided by 100, and the travel cases multiply it back.
                aa.Degree = Engine.Constant.WESS.Math.Angle(aa.Origin.Value, aa.FacePoint.Value);
				aa.Distance = (Pathfinder.DistanceLinear(aa.Origin.Value, aa.FacePoint.Value) ?? 0f) / 100f;
			}
			// Death records keep their current orientation.
			if (aa.AnimatingGameObject != null && aa.AnimatingGameObject.transform != null && !aa.WasDeath)
			{
				aa.AnimatingGameObject.transform.rotation = Quaternion.Euler(0, aa.Degree, 0);
			}
			if (aa.Action != null)
			{
                switch (aa.Action.Value)
				{
                    // A text float ignores the step's Duration and lasts UH.FramesInSeconds(1.25f)
                    // ticks.
                    case Actions.TextFloat:
						aa.Distance = 1;
						if (aa.Traveler == null) {aa.Traveler = new Travel();}
						aa.Traveler.Speed = 50;
						addToTimeFinishAnimation = (UInt64)UH.FramesInSeconds(1.25f);
						break;
                    case Actions.Attack:
                        Lo.g("****************************************Attack Camera Move**");
                        if (aa.FacePoint != null)
                        {
                            this.MoveCamera((UnityEngine.Vector3)aa.FacePoint);
                        }
                        break;
                    // The camera follows only a unit's move that the human player can see and that
                    // has both end points.
                    case Actions.PathHiveSwarm:
                    case Actions.Missile:
                    case Actions.Move:
						if (aa.Traveler == null) {aa.Traveler = new Travel();}
                        if (aa.Origin != null && aa.Action == Actions.Move && aa.CanSee && aa.FacePoint != null)
                        {
                            this.MoveCamera((UnityEngine.Vector3)aa.FacePoint);
                        }
                        // The divisor is 60 / FPS capped at 3. At 60 FPS it is 1 and Speed equals
                        // MovementFactor. At 30 FPS it is 2, so half the ticks are spent per unit
                        // of distance and the wall-clock pace holds. Below 20 FPS the cap applies,
                        // so motion slows. Above 60 FPS the divisor drops below 1 and Speed grows.
                        float smallerFPSAdjusterForFloats = 60 / UH.FPS;
                        if (smallerFPSAdjusterForFloats >= 3) { smallerFPSAdjusterForFloats = 3; }
                        switch (aa.Action)
                        {
                            case Actions.Move:
                                aa.Traveler.Speed = (this.MovementFactor / smallerFPSAdjusterForFloats);
                                break;
                            case Actions.PathHiveSwarm:
                                // Four times the ticks per unit of distance of a plain move.
                                aa.Traveler.Speed = (this.MovementFactor * 4 / smallerFPSAdjusterForFloats);
                                break;
                            case Actions.Missile:
                                aa.Traveler.Speed = (this.MovementFactor / smallerFPSAdjusterForFloats);
                                break;
                            default:
                                aa.Traveler.Speed = (this.MovementFactor / smallerFPSAdjusterForFloats);
                                break;
                        }
						// End offset = (DistanceLinear / 100) * 100 * Speed. For example, distance
						// 300 with MovementFactor 6 at 30 FPS gives Speed 3 and 900 ticks.
						addToTimeFinishAnimation = (UInt64)(aa.Distance * 100 * aa.Traveler.Speed);
						break;
                    // The death clock restarts here before the subclass hook starts its effect.
                    case Actions.Death:
                        aa.TimeStartedOn = this.Time;
                        AnimeNext_Death(aa);
                        break;
                    // Slides the object from the unit's previous location, when one is recorded,
                    // to FacePoint. The end offset comes from distance times Speed, which replaces
                    // the step's Duration.
                    case Actions.GetHitEnergy:
                        float smallFPSAdjusterForFloatsD = 60 / UH.FPS;
                        if (smallFPSAdjusterForFloatsD >= 3) { smallFPSAdjusterForFloatsD = 3; }
                        aa.Traveler.Speed = (this.MovementFactor / smallFPSAdjusterForFloatsD);
						if (aa.Traveler == null) {aa.Traveler = new Travel(){Speed = MovementFactor};}
						aa.TimeStartedOn = this.Time;
						if (aa.Unit.PrevLocation != null)
						{
							aa.Origin = aa.Unit.PrevLocation.ToVector3;
						}
						aa.Distance = (Pathfinder.DistanceLinear(aa.Origin, aa.FacePoint) ?? 0f) / 100f;
						addToTimeFinishAnimation = (UInt64)(aa.Distance * 100 * aa.Traveler.Speed);
						break;
				}
			}
			if (next.AnimationModels != null)
			{
				StartAnimation(aa, next);
			}
			// Sound is chosen by the current step's action and the record's AttackID, so an attack
			// clip plays again at the start of each step of that record.
			if (aa.Unit != null)
			{
				this.PlaySound(aa.Unit.ArchetypeID, aa.Action, aa.AttackID);
			}

			// For a non-death record, a special-effect step goes back to its plain Duration,
			// discarding any travel time computed above. A time from the hook overrides both.
			if (next.SpecialEffect != null)
			{
				if (!aa.WasDeath) { addToTimeFinishAnimation = (UInt64)next.Duration; }
                UInt64? time;
                MagicDestroyOn? magicDestroyOn;
                SpecialEffects(aa, next, out time, out magicDestroyOn);
                if (magicDestroyOn != null) { this.MagicsToDestroy.Add((MagicDestroyOn)magicDestroyOn); }
				if (time != null) { addToTimeFinishAnimation = (UInt64)time; }
			}
			// The end tick is absolute. A zero offset ends the step on the same tick it started.
			aa.TimeToEndOn = addToTimeFinishAnimation + this.Time;
			aa.RemainingAnimations.RemoveAt(0);

			ActiveAnimes.Add(aa);
		}
		/// <summary>
		/// Only the queued effect objects are counted down here. Each call takes one from every
		/// entry's countdown; an entry queued with 2 is deactivated and destroyed on the second
		/// call. Deactivating before Destroy hides the object at once, and the catch keeps the loop
		/// going if Destroy throws.
		/// </summary>
		public void RemoveExpiredAnimations(int playerID)
		{
            Lo.g("RemoveExpiredAnimations", playerID);
			//Check For Destroy Magic
			for (int m = 0; m < this.MagicsToDestroy.Count; m++)
			{
                // The list indexer returns a copy of the struct, so the decremented value has to
                // be written back into the slot.
                this.MagicsToDestroy[m] = this.MagicsToDestroy[m].CopyMinusOne();
                Lo.g("RemoveExpiredAnimations", this.MagicsToDestroy[m]);
				if (this.MagicsToDestroy[m].TurnsToDestruction <= 0)
				{
					this.MagicsToDestroy[m].MagicToDestroy.SetActive(false);
					try
					{
						UnityEngine.Object.Destroy(this.MagicsToDestroy[m].MagicToDestroy);
					}
                    catch (Exception ex) { Lo.g(ex); }
					this.MagicsToDestroy.RemoveAt(m);
					// Stepping back after RemoveAt makes the next pass read the item that moved
					// into this index.
					m--;
				}
			}

		}

        /// <summary>
        /// Destroys every queued effect tied to this unit, whatever its countdown. Entries with a
        /// null owner never match.
        /// </summary>
        public void RemoveExpiredAnimations_Death(int unitID)
        {
            Lo.g("RemoveExpiredAnimations_Death", unitID);
            //Check For Destroy Magic
            for (int m = 0; m < this.MagicsToDestroy.Count; m++)
            {
                Lo.g("this.MagicsToDestroy[", m, "]=", this.MagicsToDestroy[m]);
                MagicDestroyOn magic = this.MagicsToDestroy[m];
                if (magic.BelongsToUnitID == unitID && magic.BelongsToUnitID != null)
                {
                    this.MagicsToDestroy[m].MagicToDestroy.SetActive(false);
                    try
                    {
                        UnityEngine.Object.Destroy(this.MagicsToDestroy[m].MagicToDestroy);
                    }
                    catch (Exception ex) { Lo.g(ex); }
                    this.MagicsToDestroy.RemoveAt(m);
                    m--;
                }
            }


        }


		/// <summary>
		/// The action is GetHit only when an attack is given; otherwise no table steps are looked
		/// up. With ShowFighting off, no steps are queued at all, so AnimeNext finishes the record
		/// immediately. Origin stays null for a unit without a location. The return value is the
		/// frames of the table steps not flagged DontCountTowardDelay; the leading delay step is
		/// not included.
		/// </summary>
		public int? AnimeStart_GetHit(int delay, Unit unit, UnityEngine.Vector3 facePoint, Attack attack, int humanPlayingAsPlayerID, Cache cache)
		{
			Lo.g("AnimeStart_GetHit", delay, unit);
            UnityEngine.GameObject go = UH.FindUnitModel(unit);
            AnimeOptions a = new AnimeOptions()
			{
                AnimatingGameObject = go,
                TimeStartedOn = Time,
				TimeToEndOn = 0,
				Unit = unit,
				Origin = unit.Location == null ? new UnityEngine.Vector3?() : unit.Location.ToVector3,
				FacePoint = facePoint,
				Action = null,
				AttackID = null,
				WasDeath = false,
				Degree = 0.0f,
				Distance = 0.0f,
				RemainingAnimations = new List<AnimationWithLengths>(),
				PlaySound = true,
				DestroyAtEnd = false,
				CanSee = true,
				Traveler = null,
				Delay = delay,
				PlayingAsHumanPlayerID = humanPlayingAsPlayerID
			};

			List<AnimationWithLengths> animationSeq = null;
			if (attack != null) { a.Action = Actions.GetHit; }
			Dictionary<int, List<AnimationWithLengths>> animationsByAnimeAction = null;
			MasterByArchetypeIDByAnimeActionWithListInOrder.TryGetValue(a.Unit.ArchetypeID, out animationsByAnimeAction);
			if (SettingsVelrevia.ShowFighting)
			{
                if (animationsByAnimeAction != null && a.Action != null) { animationsByAnimeAction.TryGetValue((int)a.Action, out animationSeq); }
				// The delay step has no action, so it only holds the queue for `delay` ticks
				// without moving anything.
				a.RemainingAnimations.Add(new AnimationWithLengths() { Duration = delay, SpecialEffect = null, Action = null, Traveler = null });
			}
			int timeAnimationTakes = 0;
			if (animationSeq != null)
			{
				foreach (AnimationWithLengths step in animationSeq)
				{
					// Each copied step gets its own Travel object, so the ToOrigin swap and
					// waypoint bookkeeping never touch the shared table.
					int framesInSeconds = UH.FramesInSeconds(step.Duration); //default FPS is 100
					AnimationWithLengths newStep = new AnimationWithLengths()
					{
						Duration = framesInSeconds,
						SpecialEffect = step.SpecialEffect,
						Action = step.Action,
						Traveler = null,
						AnimationModels = step.AnimationModels
					};
					if (step.Traveler != null)
					{
						newStep.Traveler = new Travel()
						{
							ToDestination = step.Traveler.ToDestination,
							ToOrigin = step.Traveler.ToOrigin,
							ToPoint = step.Traveler.ToPoint,
							UseParabola = step.Traveler.UseParabola
						};
					}
					a.RemainingAnimations.Add(newStep);
					if (!step.DontCountTowardDelay) { timeAnimationTakes += UH.FramesInSeconds(step.Duration); } //default FPS is 100
				}
			}
			AnimeNext(a, cache);
			return timeAnimationTakes;
		}

		// ------------------------------------------------ Animations

        public float AnimateOthersAttacked(Unit unit, Block p, List<Engine.Constant.WESS.OtherUnitsAffected> others,
            int? timeGetHitShouldActivate, Attack attack,
            float pointsDamageMulitplier, float pointsPerUnitAlive,
            int humanPlayingAsPlayerID, int opponentPlayingAsPlayerID, Cache cache)
        {
            Lo.g("AnimateOthersAttacked",
                "unit=", unit, "p=", p,
                "timeGetHitShouldActivate=", timeGetHitShouldActivate, "attack=",
                attack);
            // Returns 0 when there is no attacker. Each affected unit scores |DeltaHP| *
            // pointsDamageMulitplier, and a kill adds pointsPerUnitAlive. For example, DeltaHP -4
            // and -6 (the second killed) with multiplier 1.5 and 10 per kill gives 6 + 9 + 10 =
            // 25. Healing also scores because of Abs. A null activation time is treated as 0.
            if (unit == null) { return 0.0f; }

            float pointsScored = 0.0f;

            if (others != null)
            {
                foreach (Engine.Constant.WESS.OtherUnitsAffected item in others) //For The Attack On targetPoint
                {
                    if (item.Killed)
                    {
                        // A killed unit's bars are redrawn with no delay, while its death sequence
                        // waits for the hit time.
                        this.DrawHPMana(item.UnitAffected, item.DeltaHP, item.DeltaMana, 0, humanPlayingAsPlayerID, cache);
                        this.AnimeStart_Death(timeGetHitShouldActivate==null? 0:(int)timeGetHitShouldActivate, item.UnitAffected, humanPlayingAsPlayerID, opponentPlayingAsPlayerID, cache);
                    }
                    else if (item.DeltaHP < 0 || item.DeltaMana < 0)
                    {
                        // Damaged units turn toward the attacker's location, and the bars are
                        // redrawn with the same delay as the hit.
                        this.AnimeStart_GetHit(timeGetHitShouldActivate == null ? 0 : (int)timeGetHitShouldActivate, item.UnitAffected, unit.Location.ToVector3, item.AttackedBy, humanPlayingAsPlayerID, cache);
                        this.DrawHPMana(item.UnitAffected, item.DeltaHP, item.DeltaMana, timeGetHitShouldActivate == null ? 0 : (int)timeGetHitShouldActivate,
                            humanPlayingAsPlayerID, cache);
                    }
                    else
                    {
                        // Any other affected unit, whether its change is zero or positive, plays
                        // the buffed sequence.
                        this.AnimeStart_Buffed(timeGetHitShouldActivate == null ? 0 : (int)timeGetHitShouldActivate, item.UnitAffected, unit.Location.ToVector3, humanPlayingAsPlayerID, cache);
                        this.DrawHPMana(item.UnitAffected, item.DeltaHP, item.DeltaMana, timeGetHitShouldActivate == null ? 0 : (int)timeGetHitShouldActivate,
                            humanPlayingAsPlayerID, cache);

                    }
                    pointsScored += Math.Abs(item.DeltaHP) * pointsDamageMulitplier;
                    if (item.Killed) { pointsScored += pointsPerUnitAlive; }
                }
            }
            return pointsScored;
        }
        /// <summary>
        /// A dead unit is always shown so its death sequence is seen. Live units follow
        /// Pathfinder.CanSee from the human player's side.
        /// </summary>
        public void SetVisibility(Engine.Business.UnitController unit, int playingAsHumanPlayerID, Cache cache)
        {
            if (unit == null) { return; }
            UnityEngine.GameObject go = UH.FindUnitModel(unit);
            if (go == null) { return; }

            bool isVisible = Pathfinder.CanSee(playingAsHumanPlayerID, unit, cache);
            if (!unit.Alive) { isVisible = true; }
            UH.Visible(go, isVisible);
        }
        /// <summary>
        /// Point at fraction t on a straight start-to-end line, lifted by height * (1 - (2t -
        /// 1)^2). The lift is 0 at t = 0 and t = 1 and reaches the full height at t = 0.5; at t =
        /// 0.25 it is 0.75 of the height. The offset direction is perpendicular to the travel
        /// within the vertical plane containing it, flipped when the end is higher.
        /// </summary>
        private UnityEngine.Vector3 Parabola(UnityEngine.Vector3 start, UnityEngine.Vector3 end, float height, float t)
        {
            float r1 = (t * 2) - 1;
            UnityEngine.Vector3 travel = end - start;
            UnityEngine.Vector3 s1 = new UnityEngine.Vector3(start.x, end.y, start.z);
            UnityEngine.Vector3 s2 = end - s1;
            UnityEngine.Vector3 sx1 = UnityEngine.Vector3.Cross(travel, s2);

            // When start and end share a y value, travel and its horizontal projection s2 are
            // parallel, the cross product is zero and normalized yields zero, so the result stays
            // on the straight line.
            UnityEngine.Vector3 uu = UnityEngine.Vector3.Cross(sx1, travel);
            if (end.y > start.y)
            {
                uu = -uu;
            }

            UnityEngine.Vector3 result = start + (t * travel);
            result += ((-r1 * r1) + 1) * height * uu.normalized;
            return result;
        }


        /// <summary>
        /// Call once per frame. The return value is true when no record is active.
        /// </summary>
        public bool AnimeTicker(Cache cache)
		{
			Time++;
            // The FPS estimate is refreshed on the first 20 ticks and on every tick during the
            // wall clock's zeroth second. Each update halves the sum of the old value and the
            // latest frame time: 0.02 and 0.01 give 0.015, which is about 66.7 FPS.
            if (System.DateTime.Now.Second == 0 || this.Time <= 20)
            {
                this.DeltaTime += UnityEngine.Time.deltaTime;
                this.DeltaTime /= 2;
                UH.FPS = 1.0f / this.DeltaTime;
            }
			for (int i=0;i<ActiveAnimes.Count;i++)
			{
                AnimeOptions aa = ActiveAnimes[i];
				// Elapsed ticks since the record's clock was last restarted.
				UInt64 timeDiff = this.Time - aa.TimeStartedOn;
                if (aa.Action != null)
                {
                    UnityEngine.Vector3 o = UnityEngine.Vector3.zero;
                    UnityEngine.Vector3 d = UnityEngine.Vector3.zero;
                    float fromOriginToFacePointDistance = 0;
                    float fracJourney = 0;
                    switch (aa.Action.Value)
                    {
                        case Actions.GetHitEnergy:
                            if (aa.Origin != null) { o = (UnityEngine.Vector3)aa.Origin; }
                            if (aa.FacePoint != null) { d = (UnityEngine.Vector3)aa.FacePoint; }
                            fromOriginToFacePointDistance = UnityEngine.Vector3.Distance(o, d);
                            // The fraction is timeDiff / (distance * Speed): distance 4 with Speed
                            // 2 gives 0.5 after 4 ticks. Lerp clamps to [0,1], so the object waits
                            // at the end until the step's end tick.
                            fracJourney = timeDiff / fromOriginToFacePointDistance / aa.Traveler.Speed;
                            aa.AnimatingGameObject.transform.position = UnityEngine.Vector3.Lerp(o, d, fracJourney);
                            break;
                        case Actions.Missile:
                        case Actions.Move:
                            // The heading is re-applied every tick. A zero distance or Speed
                            // leaves the object in place instead of dividing by zero.
                            if (aa.AnimatingGameObject.transform != null && !aa.WasDeath)
                            {
                                aa.AnimatingGameObject.transform.rotation = Quaternion.Euler(0, aa.Degree, 0);
                            }
                            if (aa.Origin != null) { o = (UnityEngine.Vector3)aa.Origin; }
                            if (aa.FacePoint != null) { d = (UnityEngine.Vector3)aa.FacePoint; }
                            fromOriginToFacePointDistance = UnityEngine.Vector3.Distance(o, d);
                            if (fromOriginToFacePointDistance != 0 && aa.Traveler.Speed != 0)
                            {
                                fracJourney = timeDiff / fromOriginToFacePointDistance / aa.Traveler.Speed;
                                aa.AnimatingGameObject.transform.position = UnityEngine.Vector3.Lerp(o, d, fracJourney);
                            }
                            break;
                        case Actions.PathHiveSwarm:
                            if (aa.AnimatingGameObject != null && aa.AnimatingGameObject.transform != null && aa.Traveler != null)
                            {
                                if (aa.Traveler.UseParabola)
                                {
                                    // The caller's x and y are swapped going into Parabola and
                                    // swapped back for LookAt and the position, so Parabola's
                                    // y-based tests and arc run on the caller's x axis.
                                    o = new UnityEngine.Vector3(aa.Traveler.ToPointPrev.y, aa.Traveler.ToPointPrev.x, aa.Traveler.ToPointPrev.z);
                                    d = new UnityEngine.Vector3(aa.Traveler.ToPoint.y, aa.Traveler.ToPoint.x, aa.Traveler.ToPoint.z);

                                    UnityEngine.Vector3 arcPoint=UnityEngine.Vector3.zero;
                                    UnityEngine.Vector3 lookAtPoint = UnityEngine.Vector3.zero;
                                    // The fraction runs over the record's TimeTotal rather than
                                    // Speed. The look-at point sits 0.1 further along the arc, so
                                    // the object faces along its path.
                                    float fracJourneyPath = ((float)timeDiff) / ((float)aa.TimeTotal);
                                    // Toward larger z the arc bends one way and toward smaller z
                                    // the other, so the side of the arc depends on the direction
                                    // of travel.
                                    if (aa.Traveler.ToPointPrev.z < aa.Traveler.ToPoint.z)
                                    {
                                        arcPoint = this.Parabola(o, d, 360, fracJourneyPath);
                                        lookAtPoint = this.Parabola(o, d, 360, fracJourneyPath + .1f);
                                    }
                                    else
                                    {
                                        arcPoint = this.Parabola(o, d, -360, fracJourneyPath);
                                        lookAtPoint = this.Parabola(o, d, -360, fracJourneyPath + .1f);
                                    }
                                    lookAtPoint = new UnityEngine.Vector3(lookAtPoint.y, lookAtPoint.x, lookAtPoint.z);
                                    aa.AnimatingGameObject.transform.LookAt(lookAtPoint);
                                    aa.AnimatingGameObject.transform.position = new UnityEngine.Vector3(arcPoint.y, arcPoint.x, arcPoint.z);
                                }
                                else
                                {
                                    // Without a parabola the object moves in a straight line
                                    // between waypoints and faces the next one.
                                    o = aa.Traveler.ToPointPrev;
                                    d = aa.Traveler.ToPoint;
                                    fromOriginToFacePointDistance = UnityEngine.Vector3.Distance(o, d);   
                                    fracJourney = timeDiff / fromOriginToFacePointDistance / aa.Traveler.Speed;
                                    aa.AnimatingGameObject.transform.position = UnityEngine.Vector3.Lerp(o, d, fracJourney);
                                    aa.AnimatingGameObject.transform.LookAt(d);
                                }
                            }
                            break;
                        case Actions.TextFloat:
                            if (aa.AnimatingGameObject != null)
                            {
                                try
                                {
                                    // Tilts the text 65 degrees about x. Movement is in local
                                    // space, and the fraction is timeDiff / distance with no speed
                                    // term, so the text reaches its target once elapsed ticks
                                    // equal the distance (40 ticks for a distance of 40).
                                    aa.AnimatingGameObject.transform.rotation = UnityEngine.Quaternion.Euler(65, aa.Degree, aa.Degree);
                                    o = aa.Origin.Value;
                                    d = aa.FacePoint.Value;
                                    fromOriginToFacePointDistance = UnityEngine.Vector3.Distance(o, d);
                                    if (fromOriginToFacePointDistance != 0)
                                    {
                                        fracJourney = timeDiff / fromOriginToFacePointDistance;
                                        aa.AnimatingGameObject.transform.localPosition = UnityEngine.Vector3.Lerp(o, d, fracJourney);
                                    }
                                    // Clears the text within two ticks of the end so it does not
                                    // linger at the target before the step stops. A record missing
                                    // Origin or FacePoint throws on Value; the catch leaves the
                                    // text where it is.
                                    if (this.Time + 2 >= aa.TimeToEndOn)
                                    {
                                        TextMesh txts = aa.AnimatingGameObject.GetComponentInChildren<TextMesh>();
                                        txts.text = string.Empty;

                                    }
                                }
                                catch (Exception ex)
                                {
                                    Lo.g("ex.Anime.Actions.TextFloat", "aa=", aa, "o=",o, "d=",d, "moveJourneyLength=", fromOriginToFacePointDistance, "fracJourney=", fracJourney, "Time=", this.Time, "ex=", ex);                                    
                                }
                            }
                            break;
                    }
                }                
				// Stepping i back keeps the next record from being skipped. AnimeNext appends the
				// record to the end of the list, so this same loop reaches it again on this tick,
				// and a chain of zero-length steps can run within a single tick.
				if (this.Time >= aa.TimeToEndOn)
				{
					this.StopAnimation(aa); // Reset
					this.ActiveAnimes.RemoveAt(i);
					i--;
					AnimeNext(aa, cache);
				}
			}
			return this.ActiveAnimes.Count == 0;
		}

        /// <summary>
        /// Only the first child named "Effects" is searched. A child whose name is in gunNames
        /// plays its particle system when fighting is shown and it is not already playing, and it
        /// plays its sound whenever sound is enabled.
        /// </summary>
        protected void PlayEffect(UnityEngine.Transform trans, List<string> gunNames)
        {
            UnityEngine.ParticleSystem plS = null;
            foreach (Transform arm in trans)
            {
                if (arm.name == "Effects")
                {
                    foreach (Transform hand in arm.transform)
                    {
                        if (gunNames.Contains(hand.name))
                        {
                            if (SettingsVelrevia.ShowFighting)
                            {
                                plS = (UnityEngine.ParticleSystem)hand.gameObject.GetComponentInChildren(typeof(UnityEngine.ParticleSystem));
                                if (plS != null && !plS.isPlaying) { plS.Play(); }
                            }
                            PlaySound(hand, trans.name);
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Hands out successive slots per player: the n-th death of the human player takes
        /// DeathLocationsPlayer1[n - 1], and the n-th death of anyone else takes
        /// DeathLocationsPlayer2[n - 1]. Counters exist only for the two IDs given on the call that
        /// built the dictionary, so playerID must be one of them, and each list needs an entry for
        /// every death.
        /// </summary>
        protected UnityEngine.Vector3 DeathPoint(int playerID, int humanPlayingAsPlayerID, int opponentPlayingAsPlayerID, Cache cache)
        {
            if (this.BringOutYourDead == null)
            {
                this.BringOutYourDead = new Dictionary<int, int>();
                this.BringOutYourDead.Add(humanPlayingAsPlayerID, 0);
                this.BringOutYourDead.Add(opponentPlayingAsPlayerID, 0);
            }
            int dloci = this.BringOutYourDead[playerID];
            Vector3 dloc;
            if (playerID == humanPlayingAsPlayerID) { dloc = cache.Map.DeathLocationsPlayer1[dloci]; }
            else { dloc = cache.Map.DeathLocationsPlayer2[dloci]; }
            this.BringOutYourDead[playerID]++; //For Next
            Lo.g("DeathPoint","playerID=",playerID, "dloc=",dloc);
            return dloc;
        }

        /// <summary>
        /// Shows the text, queues an optional delay step and then a TextFloat step. That step
        /// carries travel data so AnimeNext restarts the clock when it begins. The record has no
        /// Unit, so no sound or visibility refresh happens, and DestroyAtEnd is false so the text
        /// object is kept for reuse. The return value is always null.
        /// </summary>
        public int? AnimeStart_TextFloat(int delay, UnityEngine.GameObject floatText, int humanPlayingAsPlayerID, 
                                    UnityEngine.Vector3 originPoint, UnityEngine.Vector3 facePoint, Cache cache)
        {
            Lo.g("AnimeStart_TextFloat", delay);
            AnimeOptions a = new AnimeOptions()
            {
                AnimatingGameObject = floatText,
                TimeStartedOn = Time,
                TimeToEndOn = 0,
                Unit = null,
                Origin = originPoint,
                FacePoint = facePoint,
                Action = Actions.TextFloat,
                AttackID = null,
                WasDeath = false,
                Degree = 0.0f,
                Distance = 0.0f,
                RemainingAnimations = new List<AnimationWithLengths>(),
                PlaySound = false,
                DestroyAtEnd = false,
                CanSee = false,
                Traveler = null,
                PlayingAsHumanPlayerID = humanPlayingAsPlayerID
            };

            UH.Visible(floatText, true);
            if (SettingsVelrevia.ShowFighting) { a.RemainingAnimations.Add(new AnimationWithLengths() { Duration = delay, SpecialEffect = null, Action = null, Traveler = null }); }
            a.RemainingAnimations.Add(new AnimationWithLengths() { Duration = UH.FramesInSeconds(1.25f), SpecialEffect = null, 
                Action = Actions.TextFloat, DontCountTowardDelay = false, 
                Traveler = new Travel() { ToDestination = true } });
            AnimeNext(a, cache);
            return null;   
        }


		/// <summary>
		/// Steps are looked up by attackID, not by the Attack action. Each counted step adds its
		/// frame duration to the return value and adds UH.FramesInSeconds of its
		/// TimeGetHitShouldActivate (0.1 when unset) to the out value. For example, counted steps
		/// with 0.3 and unset give FramesInSeconds(0.3) + FramesInSeconds(0.1). With fighting
		/// hidden or no table entry, both values are 0.
		/// </summary>
		public int? AnimeStart_Attack(int delay, Unit unit, int? attackID, UnityEngine.Vector3 attackPoint,
            bool concealmentLeveChanged, int humanPlayingAsPlayerID, Cache cache, out int? timeGetHitShouldActivate)
		{
			Lo.g("AnimeStart_Attack", delay, unit);
			timeGetHitShouldActivate = null;
			AnimeOptions a = new AnimeOptions()
			{
                AnimatingGameObject = UH.FindUnitModel(unit),
                TimeStartedOn = Time,
				TimeToEndOn = 0,
				Unit = unit,
				Origin = unit.Location.ToVector3Adjusted,
				FacePoint = attackPoint,
				Action = Actions.Attack,
				AttackID = attackID,
				WasDeath = false,
				Degree = 0.0f,
				Distance = 0.0f,
				RemainingAnimations = new List<AnimationWithLengths>(),
				PlaySound = true,
				DestroyAtEnd = false,
				CanSee = true,
				Traveler = null,
				PlayingAsHumanPlayerID = humanPlayingAsPlayerID
			};
            if (concealmentLeveChanged)
            {
                this.ConcealmentLevelChange(unit, humanPlayingAsPlayerID);
            }
			Dictionary<int, List<AnimationWithLengths>> animationsByAnimeAction = null;
			MasterByArchetypeIDByAnimeActionWithListInOrder.TryGetValue(a.Unit.ArchetypeID, out animationsByAnimeAction);
			List<AnimationWithLengths> animationSeq = null;
			if (SettingsVelrevia.ShowFighting)
			{
				if (animationsByAnimeAction != null && attackID != null) { animationsByAnimeAction.TryGetValue((int)attackID, out animationSeq); } //For Example Fire vs Slice
				a.RemainingAnimations.Add(new AnimationWithLengths() { Duration = delay, SpecialEffect = null, Action = null, Traveler = null });
			}
            else
            {
                this.AnimeStart_Attack_SpecialEffectsCheck_NotShowFighting(a);
            }
			// The out value is 0 from here on, so callers receive 0 rather than null even when no
			// steps are queued.
			timeGetHitShouldActivate = 0;
			int timeAnimationTakes = 0;
			if (animationSeq != null)
			{
				foreach (AnimationWithLengths step in animationSeq)
				{
					int framesInSeconds = UH.FramesInSeconds(step.Duration); //default FPS is 100
					AnimationWithLengths newStep = new AnimationWithLengths()
					{
						Duration = framesInSeconds,
						SpecialEffect = step.SpecialEffect,
						Action = step.Action,
						Traveler = null,
						AnimationModels = step.AnimationModels
					};
					if (step.Traveler != null)
					{
						newStep.Traveler = new Travel()
						{
							ToDestination = step.Traveler.ToDestination,
							ToOrigin = step.Traveler.ToOrigin,
							ToPoint = step.Traveler.ToPoint,
							UseParabola = step.Traveler.UseParabola
						};
					}
					a.RemainingAnimations.Add(newStep);
					if (!step.DontCountTowardDelay)
					{
						timeAnimationTakes += framesInSeconds;
						Lo.g("anime.TimeGetHitShouldActivate=", step.TimeGetHitShouldActivate);
						timeGetHitShouldActivate = (int)timeGetHitShouldActivate + UH.FramesInSeconds(step.TimeGetHitShouldActivate == null ? 0.1f : (float)step.TimeGetHitShouldActivate);
					}
				}
			}
			AnimeNext(a, cache);
            Lo.g("2.AnimeStart_Attack", "timeAnimationTakes=", timeAnimationTakes, "timeGetHitShouldActivate=", timeGetHitShouldActivate);
			return timeAnimationTakes;
		}


		/// <summary>
		/// A null unit returns null without creating a record. Otherwise the return value is the
		/// frames of the counted Buffed table steps.
		/// </summary>
		public int? AnimeStart_Buffed(int delay, Unit unit, UnityEngine.Vector3 facePoint, int humanPlayingAsPlayerID, Cache cache)
		{
			Lo.g("AnimeStart_Buffed", delay, unit);
            if (unit == null) { return null; }
            UnityEngine.GameObject go = UH.FindUnitModel(unit);
            AnimeOptions a = new AnimeOptions()
            {
                AnimatingGameObject = go,
                TimeStartedOn = Time,
                TimeToEndOn = 0,
                Unit = unit,
                Origin = unit.Location == null ? new UnityEngine.Vector3?() : unit.Location.ToVector3,
                FacePoint = facePoint,
                Action = Actions.Buffed,
                AttackID = null,
                WasDeath = false,
                Degree = 0.0f,
                Distance = 0.0f,
                RemainingAnimations = new List<AnimationWithLengths>(),
                PlaySound = false,
                DestroyAtEnd = false,
                CanSee = true,
                Traveler = null,
                PlayingAsHumanPlayerID = humanPlayingAsPlayerID
            };
            Dictionary<int, List<AnimationWithLengths>> animationsByAnimeAction = null;
            MasterByArchetypeIDByAnimeActionWithListInOrder.TryGetValue(a.Unit.ArchetypeID, out animationsByAnimeAction);
            List<AnimationWithLengths> animationSeq = null;
            if (SettingsVelrevia.ShowFighting)
            {
                if (animationsByAnimeAction != null) { animationsByAnimeAction.TryGetValue((int)Actions.Buffed, out animationSeq); }
                a.RemainingAnimations.Add(new AnimationWithLengths() { Duration = delay, SpecialEffect = null, Action = null, Traveler = null });
            }
            int timeAnimationTakes = 0;
            if (animationSeq != null)
            {
                foreach (AnimationWithLengths step in animationSeq)
                {
                    AnimationWithLengths newStep = new AnimationWithLengths
                    {
                        Duration = UH.FramesInSeconds(step.Duration), //default FPS is 100
                        SpecialEffect = step.SpecialEffect,
                        Action = step.Action,
                        Traveler = null,
                        AnimationModels = step.AnimationModels
                    };
                    if (step.Traveler != null)
                    {
                        newStep.Traveler = new Travel()
                        {
                            ToDestination = step.Traveler.ToDestination,
                            ToOrigin = step.Traveler.ToOrigin,
                            ToPoint = step.Traveler.ToPoint,
                            UseParabola = step.Traveler.UseParabola
                        };
                    }
                    a.RemainingAnimations.Add(newStep);
                    if (!step.DontCountTowardDelay) { timeAnimationTakes += UH.FramesInSeconds(step.Duration); } //default FPS is 100
                }
            }
            AnimeNext(a, cache);
            return timeAnimationTakes;
		}

        /// <summary>
        /// Path steps arrive already in frames and are not converted. Every step must carry a
        /// Traveler, which is copied. The record's Traveler starts at the origin, so the first
        /// leg's previous waypoint is the origin. The return value equals the out value: the summed
        /// durations of counted steps. The swarm object is destroyed after its last leg.
        /// </summary>
        public int? AnimeStart_PathHiveSwarm(int delay, UnityEngine.GameObject missile, UnityEngine.Vector3 origin, UnityEngine.Vector3 target,
            int? attackID, List<AnimationWithLengths> pathVector3, int humanPlayingAsPlayerID, Cache cache, out int? timeGetHitShouldActivate)
        {
            Lo.g("AnimeStart_PathStarfighters", delay);
            timeGetHitShouldActivate = null;

            AnimeOptions a = new AnimeOptions
            {
                AnimatingGameObject = missile,
                TimeStartedOn = Time,
                TimeToEndOn = 0,
                Unit = null,
                Origin = origin,
                FacePoint = target,
                Action = Actions.PathHiveSwarm,
                AttackID = attackID,
                WasDeath = false,
                Degree = 0.0f,
                Distance = 0.0f,
                RemainingAnimations = new List<AnimationWithLengths>(),
                PlaySound = true,
                DestroyAtEnd = true,
                CanSee = true,
                Traveler = new Travel { UseParabola=true, ToPoint=origin },
                PlayingAsHumanPlayerID = humanPlayingAsPlayerID
            };
            if (SettingsVelrevia.ShowFighting) { a.RemainingAnimations.Add(new AnimationWithLengths() { Duration = delay, SpecialEffect = null, Action = null, Traveler = null }); }
            timeGetHitShouldActivate = 0;
            foreach (AnimationWithLengths step in pathVector3)
            {
                a.RemainingAnimations.Add(new AnimationWithLengths
                {
                    Duration = step.Duration,
                    SpecialEffect = step.SpecialEffect,
                    Action = step.Action,
                    Traveler = new Travel
                    {
                        ToDestination = step.Traveler.ToDestination,
                        ToOrigin = step.Traveler.ToOrigin,
                        ToPoint = step.Traveler.ToPoint,
                        UseParabola = step.Traveler.UseParabola
                    }
                });
                if (!step.DontCountTowardDelay)
                {
                    timeGetHitShouldActivate = (int)timeGetHitShouldActivate + (int)step.Duration;
                }
            }
            AnimeNext(a, cache);
            return timeGetHitShouldActivate;
        }

		/// <summary>
		/// Queues the unit's move from its previous square (its current one when none is recorded)
		/// to its current square. It always returns a quarter second in frames as the time before
		/// the next unit may start.
		/// </summary>
		public int? AnimeStart_Move(int delay, Unit unit, int humanPlayingAsPlayerID, Cache cache)
		{
			Lo.g("AnimeStart_Move", delay, unit);
            UnityEngine.GameObject go = UH.FindUnitModel(unit);
            Lo.g("AnimeStart_Move", "go=", go);
            // The human player's own units always count as visible. Other units use
            // Pathfinder.CanSee, and the result gates the camera follow in AnimeNext.
            bool canSee = true;
            if (unit.PlayerID != humanPlayingAsPlayerID)
            {
                canSee = Pathfinder.CanSee(humanPlayingAsPlayerID, (UnitController)unit, cache);
            }
			AnimeOptions a = new AnimeOptions()
			{
                AnimatingGameObject = go,
                TimeStartedOn = Time,
				TimeToEndOn = 0,
				Unit = unit,
				Origin = unit.PrevLocation == null ? unit.Location.ToVector3Adjusted : unit.PrevLocation.ToVector3Adjusted,
				FacePoint = unit.Location.ToVector3Adjusted,
				Action = Actions.Move,
				AttackID = null,
				WasDeath = false,
				Degree = 0.0f,
				Distance = 0.0f,
				RemainingAnimations = new List<AnimationWithLengths>(),
				PlaySound = true,
				DestroyAtEnd = false,
				CanSee = canSee,
				Traveler = null,
                PlayingAsHumanPlayerID=humanPlayingAsPlayerID
            };

            Dictionary<int, List<AnimationWithLengths>> animationsByAnimeAction = null;
            MasterByArchetypeIDByAnimeActionWithListInOrder.TryGetValue(a.Unit.ArchetypeID, out animationsByAnimeAction);
            List<AnimationWithLengths> animationSeq = null;
            if (animationsByAnimeAction != null) { animationsByAnimeAction.TryGetValue((int)Actions.Move, out animationSeq); }

            // Steps added by the hook go ahead of the delay step and the table steps.
            MovementAnimation(a);

            if (SettingsVelrevia.ShowFighting) { a.RemainingAnimations.Add(new AnimationWithLengths() { Duration = delay, SpecialEffect = null, Action = null, Traveler = null }); } //To add it to the end
			int timeAnimationTakes = 0;
			if (animationSeq != null)
			{
				foreach (AnimationWithLengths step in animationSeq)
				{
                    AnimationWithLengths newStep = new AnimationWithLengths();
                    newStep.Duration = UH.FramesInSeconds(step.Duration); //default FPS is 100
                    newStep.SpecialEffect = step.SpecialEffect;
                    newStep.Action = step.Action;
                    newStep.Traveler = null;
                    newStep.AnimationModels = step.AnimationModels;
					if (step.Traveler != null)
					{
                        newStep.Traveler = new Travel()
						{
							ToDestination = step.Traveler.ToDestination,
							ToOrigin = step.Traveler.ToOrigin,
							ToPoint = step.Traveler.ToPoint,
							UseParabola = step.Traveler.UseParabola
						};
					}
                    a.RemainingAnimations.Add(newStep);
					if (!step.DontCountTowardDelay) { timeAnimationTakes += UH.FramesInSeconds(step.Duration); } //default FPS is 100
				}
			}
			AnimeNext(a, cache);
			return UH.FramesInSeconds(0.25f);
		}
        /// <summary>
        /// Steps come from the MissileKey table entry. Each table duration is doubled before
        /// conversion, so a 0.5 second step becomes UH.FramesInSeconds(1.0). Every counted step
        /// adds UH.FramesInSeconds(0.1) to the hit time. The missile object is destroyed after its
        /// last step.
        /// </summary>
        public int? AnimeStart_Missile(int delay, UnityEngine.GameObject missile, UnityEngine.Vector3 origin, UnityEngine.Vector3 target, int? attackID, int humanPlayingAsPlayerID, Cache cache, out int? timeGetHitShouldActivate)
        {
            Lo.g("AnimeStart_Missile", delay);
            timeGetHitShouldActivate = null;
            AnimeOptions a = new AnimeOptions
            {
                AnimatingGameObject = missile,
                TimeStartedOn = Time,
                TimeToEndOn = 0,
                Unit = null,
                Origin = origin,
                FacePoint = target,
                Action = Actions.Missile,
                AttackID = attackID,
                WasDeath = false,
                Degree = 0.0f,
                Distance = 0.0f,
                RemainingAnimations = new List<AnimationWithLengths>(),
                PlaySound = true,
                DestroyAtEnd = true,
                CanSee = true,
                Traveler = null,
                PlayingAsHumanPlayerID = humanPlayingAsPlayerID
            };

            Dictionary<int, List<AnimationWithLengths>> animationsByAnimeAction = null;
            MasterByArchetypeIDByAnimeActionWithListInOrder.TryGetValue(MissileKey, out animationsByAnimeAction);
            List<AnimationWithLengths> animationSeq = null;
            if (animationsByAnimeAction != null) { animationsByAnimeAction.TryGetValue((int)Actions.Missile, out animationSeq); }

            MovementAnimation(a);

            if (SettingsVelrevia.ShowFighting) { a.RemainingAnimations.Add(new AnimationWithLengths() { Duration = delay, SpecialEffect = null, Action = null, Traveler = null }); } //To add it to the end
            timeGetHitShouldActivate = 0;
            int timeAnimationTakes = 0;
            if (animationSeq != null)
            {
                foreach (AnimationWithLengths step in animationSeq)
                {
                    int framesInSeconds = UH.FramesInSeconds(step.Duration * 2); //default FPS is 100
                    AnimationWithLengths newStep = new AnimationWithLengths()
                    {
                        Duration = framesInSeconds,
                        SpecialEffect = step.SpecialEffect,
                        Action = step.Action,
                        Traveler = null,
                        AnimationModels = step.AnimationModels
                    };
                    if (step.Traveler != null)
                    {
                        newStep.Traveler = new Travel()
                        {
                            ToDestination = step.Traveler.ToDestination,
                            ToOrigin = step.Traveler.ToOrigin,
                            ToPoint = step.Traveler.ToPoint,
                            UseParabola = step.Traveler.UseParabola
                        };
                    }
                    a.RemainingAnimations.Add(newStep);
                    if (!step.DontCountTowardDelay)
                    {
                        timeAnimationTakes += framesInSeconds;
                        timeGetHitShouldActivate = (int)timeGetHitShouldActivate + UH.FramesInSeconds(0.1f);
                    }
                }
            }
            if (a.WasDeath)
            {
                a.RemainingAnimations.Add(new AnimationWithLengths(){Duration = 0, SpecialEffect = null, Action = Actions.Death, Traveler = new Travel()});
            }
            AnimeNext(a, cache);
            return timeAnimationTakes;
        }
        /// <summary>
        /// The sequence is the optional delay, the Death table steps, a GetHitEnergy slide from the
        /// previous location to this player's next death point, and a one-tick pause when fighting
        /// is shown. Calling it advances the player's death slot through DeathPoint. Only counted
        /// table steps are summed into the return value; the slide and the pause are not.
        /// </summary>
        public int? AnimeStart_Death(int delay, Unit unit, int humanPlayingAsPlayerID, int opponentPlayingAsPlayerID, Cache cache)
        {
            Lo.g("1.AnimeStart_Death", "delay=",delay, "unit=",unit);
            int? timeOtherShouldActivate = null;
            UnityEngine.GameObject go = UH.FindUnitModel(unit);
            AnimeOptions a = new AnimeOptions()
            {
                AnimatingGameObject = go,
                TimeStartedOn = Time,
                TimeToEndOn = 0,
                Unit = unit,
                Origin = unit.PrevLocation == null? Vector3.zero: unit.PrevLocation.ToVector3,
                FacePoint = DeathPoint(unit.PlayerID, humanPlayingAsPlayerID, opponentPlayingAsPlayerID, cache),
                Action = Actions.Death,
                AttackID = null,
                WasDeath = true,
                Degree = 0.0f,
                Distance = 0.0f,
                RemainingAnimations = new List<AnimationWithLengths>(),
                PlaySound = true,
                DestroyAtEnd = false,
                CanSee = true,
                Traveler = new Travel() { Speed = 1/80.0f, ToDestination = true},
                PlayingAsHumanPlayerID = humanPlayingAsPlayerID
            };
            //We must destroy previous animations
            RemoveExpiredAnimations_Death(unit.UnitID);


            Dictionary<int, List<AnimationWithLengths>> animationsByAnimeAction = null;
            if (a.Unit != null) {
            MasterByArchetypeIDByAnimeActionWithListInOrder.TryGetValue(a.Unit.ArchetypeID, out animationsByAnimeAction); }
            List<AnimationWithLengths> animationSeq = null;
            if (animationsByAnimeAction != null) {
            animationsByAnimeAction.TryGetValue((int)Actions.Death, out animationSeq); }
            if (SettingsVelrevia.ShowFighting) { a.RemainingAnimations.Add(new AnimationWithLengths() { Duration = delay, SpecialEffect = null, Action = null, Traveler = null }); }
            timeOtherShouldActivate=0;
            if (animationSeq!=null)
            {
                foreach (AnimationWithLengths step in animationSeq)
                {                    
                    AnimationWithLengths newStep = new AnimationWithLengths();
                    newStep.Duration = UH.FramesInSeconds(step.Duration); //default FPS is 100
                    newStep.SpecialEffect = step.SpecialEffect;
                    newStep.Action = step.Action;
                    newStep.Traveler = null;
                    newStep.AnimationModels = step.AnimationModels;
                    if (step.Traveler != null)
                    {
                        newStep.Traveler = new Travel()
                        {
                            ToDestination = step.Traveler.ToDestination,
                            ToOrigin = step.Traveler.ToOrigin,
                            ToPoint = step.Traveler.ToPoint,
                            UseParabola = step.Traveler.UseParabola
                        };
                    }
                    a.RemainingAnimations.Add(newStep);
                    if (!step.DontCountTowardDelay)
                    {
                        timeOtherShouldActivate = (int)timeOtherShouldActivate + (int)newStep.Duration;
                    }
                }
            }
            // The slide's one-second Duration is replaced in AnimeNext by distance times Speed.
            // The record's Travel set above is what lets that case write a speed.
            a.RemainingAnimations.Add(new AnimationWithLengths(){Action = Actions.GetHitEnergy, AnimationModels = null, DontCountTowardDelay = false, Duration = UH.FramesInSeconds(1.0f), SpecialEffect = null, Traveler = new Travel()});
            if (SettingsVelrevia.ShowFighting) { a.RemainingAnimations.Add(new AnimationWithLengths() { Duration = 1, SpecialEffect = null, Action = null, Traveler = null }); } //Add some delay time before destroy...
            AnimeNext(a, cache);
            return timeOtherShouldActivate;
        }

        /// <summary>
        /// Countdown entry for an effect object. TurnsToDestruction is reduced once per
        /// RemoveExpiredAnimations call, and BelongsToUnitID ties the effect to a unit for early
        /// removal on death.
        /// </summary>
        protected struct MagicDestroyOn
        {
            public int TurnsToDestruction;
            public UnityEngine.GameObject MagicToDestroy;
            public int? BelongsToUnitID;
            public override string ToString()
            {
                return string.Format("[{0} {1} {2}]", TurnsToDestruction, BelongsToUnitID, MagicToDestroy);
            }
            /// <summary>
            /// Returns a new value one turn closer to destruction; the caller must store it back in
            /// the list.
            /// </summary>
            public MagicDestroyOn CopyMinusOne()
            {
                return new MagicDestroyOn() { TurnsToDestruction = this.TurnsToDestruction - 1, MagicToDestroy = this.MagicToDestroy, BelongsToUnitID = this.BelongsToUnitID };
            }
        }
	}
}
