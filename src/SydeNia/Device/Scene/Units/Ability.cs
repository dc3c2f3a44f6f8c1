namespace SydeNia.Device.Scene.Units
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using static SydeNia.Engine.Constant.DWESS;
	using SydeNia.Engine.Entity;

	using UnityEngine;
	using UnityEngine.UI;

	using BriveVia.Device.Business;
	using BriveVia.Engine.Business;
	using static BriveVia.Engine.Constant.WESS;
	using BriveVia.Engine.Entity;

	using Block = BriveVia.Engine.Entity.Block;
	using KD = SydeNia.Device.Constant.KD;
	using Engine = SydeNia.Engine;

	public class Ability : MonoBehaviour
	{
		public Text GameText;

		#region member and methods used on Game Page.
		enum UnitGameMode
		{
			/// <summary>
			/// Default mode -- waiting for selection.
			/// </summary>
			Nothing, 

			/// <summary>
			/// square clicked with a unit on it.
			/// </summary>
			Choosen,

			/// <summary>
			/// nothing is choosen, but place this unit now.
			/// </summary>
			Placed,
			
			/// <summary>
			/// A specific ability has been chooosen, now need to select target.
			/// </summary>
			AbilityChosen
		}

		private Unit ChosenUnit = null;
		private Attack AttackingWith = null;

		#region HUD button organization; foe pressed, and for default state
		public HUDButtonClickedEvent HUA1;
		public HUDButtonClickedEvent HUA2;
		public HUDButtonClickedEvent HUA3;
		public HUDButtonClickedEvent HUAMove;
		#endregion

		#region actual sprites
		public Sprite SpriteActMove;
		public Sprite SpriteBlank;

		public Sprite SpriteActSword;
		public Sprite SpriteActDragonBite;
		public Sprite SpriteActShield;
		public Sprite SpriteActHeal;
		public Sprite SpriteActStaff;
		public Sprite SpriteActFireball;
		public Sprite SpriteActBowshot;
		public Sprite SpriteActCharge;
		public Sprite SpriteActFrostball;

		#region Environment sprites
		public Sprite SpriteVolcano;
		public Sprite SpriteMountain;
		public Sprite SpriteGrass;
		public Sprite SpriteHill;
		public Sprite SpriteForest;
		public Sprite SpriteWater;
		public Sprite SpriteBridge;
		public Sprite SpriteCastle;
		#endregion

		#region Unit sprites
		public Sprite SpriteDragonknight;
		public Sprite SpriteBishop;
		public Sprite SpriteHeavyKnight;
		public Sprite SpriteArcher;
		public Sprite SpriteKnight;
		public Sprite SpriteFootman;
		public Sprite SpriteQueen;
		#endregion
		#endregion

		#region sprite images assigned during play
		public Image HTTerrTN;
		public Image HTUTN;
		public Image TNActMove;
		public Image TNAct1;
		public Image TNAct2;
		public Image TNAct3;
		#endregion

		#region UnitDetails, to show when unit is on a block.
		/// <summary>
		/// home of the HUD elements that contain UnitStatsHUD, as well as abilities.
		/// </summary>
		public GameObject HUDTerrainDetails;

		/// <summary>
		/// Specific place for all unit HUD details.
		/// </summary>
		public GameObject HUDUnitAbilities;


		/// <summary>
		/// Top left corner, Unit name and effects.
		/// </summary>
		public Text HTUName;

		/// <summary>
		/// Lower middle left corner, HP.
		/// </summary>
		public Text HTUHP;

		/// <summary>
		/// Lower middle right corner, MP.
		/// </summary>
		public Text HTUMP;

		/// <summary>
		/// Bottom left corner, Move distance.
		/// </summary>
		public Text HTUMove;

		/// <summary>
		/// Center left, base defense.
		/// </summary>
		public Text HTUDef;

		/// <summary>
		/// text label under HUA1, explaining the name and bonus, which is known less often.
		/// </summary>
		public Text HTUAbility1;

		/// <summary>
		/// text label under HUA2, explaining the name and bonus, which is known less often.
		/// </summary>
		public Text HTUAbility2;

		/// <summary>
		/// text label under HUA3, explaining the name and bonus, which is known less often.
		/// </summary>
		public Text HTUAbility3;
		#endregion

		private UnitGameMode CurrentUnitGameMode = UnitGameMode.Nothing;
		/// <summary>
		/// stores the possible HUD buttons with their names, so that we can change them and know what they are later.
		/// NAME: TNAct1, TNAct2, TNAct3.
		/// </summary>
		Dictionary<string, HUDButtonClickedEvent> ActiveHBCE = new Dictionary<string, HUDButtonClickedEvent>();

		/// <summary>
		/// When square is clicked on as part of a game.
		/// </summary>
		/// <param name="b">block that was clicked on.</param>
		/// <param name="turn">if the method causes a turn to be taking, this turn will communicate that fact to the server.</param>
		/// <returns>True when turn is over, false otherwise.</returns>
		public bool SquareSelectedDuringGame(Block b, out Turn turn)
		{
			// Returns true only when a move or ability was actually carried out. A click in Placed
			// mode matches no case and returns false with nothing changed.
			Lo.g("SquareSelectedDuringGame", b);
			turn = null;
			bool turnTaken = false;
			switch (CurrentUnitGameMode)
			{
				case UnitGameMode.Nothing:
					SquareSelectedDuringGame_Nothing(b);
					return false;
				case UnitGameMode.Choosen:
					turnTaken = SquareSelectedDuringGame_UnitWasAlreadyChoosen(b, out turn);
					if (!turnTaken)
					{
						SquareSelectedDuringGame_Nothing(b);
					}
					break;
				case UnitGameMode.AbilityChosen:
					turnTaken = SquareSelectedDuringGame_AbilityChosenForUnitChoosen(b, out turn);
					if (!turnTaken)
					{
						SquareSelectedDuringGame_Nothing(b);
					}
					break;
			}
			// A taken turn is marked over only when the human player has no plays left, so several
			// actions can make up one turn.
			if (turn != null)
			{
				turn.TurnOver = !KD.GameControl.PlayerHasPlaysLeft(KD.GameControl.PlayingAsHuman.PlayerID);
			}

			// After a completed action the unit and terrain panel is cleared, because the acting
			// unit is no longer selected.
			if (turnTaken)
			{
				ShowUnitStats(null, null);
			}
			return turnTaken;
		}

		/// <summary>
		/// This just figures out what a square contains, and either displays nothing
		/// or displays what needs to be displayed, such as the units statistics.
		/// </summary>
		/// <param name="b">The block that was clicked.</param>
		void SquareSelectedDuringGame_Nothing(Block b)
		{
			Lo.g("SquareSelectedDuringGame_Nothing", b);
			// Clicking an empty square clears the panel. Clicking an opponent's unit only shows
			// its stats; only the human's own units move to Choosen mode with moves and abilities
			// offered.
			Unit u = KD.GameControl.GetUnitAtPosition(b);
			TerrainType tt = b.Terrain;
			if (u == null)
			{
				ShowUnitStats(null, null);
				return;
			}
			if (u.PlayerID == KD.GameControl.PlayingAsOpponent.PlayerID)
			{
				ShowUnitStats(u, tt);
				return;
			}
			CurrentUnitGameMode = UnitGameMode.Choosen;
			ChosenUnit = u;
			ShowUnitStats(u, tt);
			ShowUnitMovesAllowed(u.UnitID);
			ShowUnitAbilities(true, u);
			GameText.text = string.Format("Select place to move {0}", SydeNia.Engine.Entity.Archetypes.ArchetypesByID[u.ArchetypeID].Name);
		}

		/// <summary>
		/// Shows what blocks the unit may move to, from their current block.
		/// </summary>
		/// <param name="unitID">Unit id</param>
		/// <returns>List of blocks a unit can move to-.</returns>
		List<Block> ShowUnitMovesAllowed(int unitID)
		{
			Lo.g("ShowUnitMovesAllowed", unitID);
			// Earlier highlights are cleared first, so only the current unit's reachable blocks
			// stay marked. A null list leaves the board with nothing highlighted.
			KD.MapDisplayControl.SquareResetAll();
			List<Block> bs = SydeNia.Device.Constant.KD.GameControl.UnitMayMoveToPoints(unitID);
			if (bs != null)
			{
				foreach(Block bss in bs)
				{
					SydeNia.Device.Constant.KD.MapDisplayControl.SquareSelectable(bss);
				}
			}
			return bs;
		}

		/// <summary>
		/// Show the stats of teh block, and the unit, like base defence, HP and manapoints left.
		/// </summary>
		/// <param name="unit">which unit we are showing the stats for</param>
		public void ShowUnitStats(Unit unit, TerrainType terrain)
		{
			// Every label is blanked first so no value from the previously shown unit remains. A
			// null unit or archetype hides the whole details panel.
			Lo.g("ShowUnitStats", unit, terrain);
			SetTexture(HTTerrTN, terrain);
			HTUName.text = string.Empty;
			HTUHP.text = string.Empty;
			HTUMP.text = string.Empty;
			HTUMove.text = string.Empty;
			HTUDef.text = string.Empty;
			HTUAbility1.text = string.Empty;
			HTUAbility2.text = string.Empty;
			HTUAbility3.text = string.Empty;
			Archetype unitArchetype = null;
			if (unit != null)
			{
				unitArchetype = unit.Archetype;
			}
			SetTexture(HTUTN, unitArchetype);
			if (unitArchetype == null)
			{
				HUDTerrainDetails.gameObject.SetActive(false);
				return;
			}
			else
			{
				HUDTerrainDetails.SetActive(true);
			}
			HTUDef.text = unitArchetype.BaseDefence.ToString();
			HTUHP.text = unit.HealthPoints.ToString();
			HTUMP.text = unit.ManaPoints.ToString();

			// Physical defence comes from the archetype's entry for the Physical attack type.
			// Without that entry it falls back to the unit's own BaseDefense.
			ArchetypeDefenceToAttackType adtat = null;
			Int32 magicMod = 0;
			Int32 physicalMod = 0;
			if (unitArchetype.DefenceToAttackType.TryGetValue(SydeNia.Engine.Entity.AttackTypes.Magic.AttackTypeID, out adtat))
			{
				magicMod = adtat.DefenceLevel;
			}
			if (unitArchetype.DefenceToAttackType.TryGetValue(SydeNia.Engine.Entity.AttackTypes.Physical.AttackTypeID, out adtat))
			{
				physicalMod = adtat.DefenceLevel;
			}
			else
			{
				physicalMod = unit.BaseDefense;
			}
			// A terrain defence bonus is added as a separate term, so defence 3 on terrain
			// granting 2 reads "Def: 3+2". A zero bonus adds nothing.
			string defStr = string.Format("Def: {0}", physicalMod);
			ArchetypeAllowedTerrain at = null;
			if (terrain != null && unitArchetype.AllowedTerrainByTerrainTypeID.TryGetValue(terrain.TerrainTypeID, out at) && at.GainsDefenceBonus != 0)
			{
				defStr += string.Format("+{0}", at.GainsDefenceBonus);
			}

			string ability1 = string.Empty;
			string ability2 = string.Empty;
			string ability3 = string.Empty;
			int abilityCounter = 1;
			// Only the first three attacks in dictionary order get a label; any further attacks
			// are counted but not shown.
			foreach (KeyValuePair<int, Attack> kvp in unitArchetype.AttackTypesByAttackID)
			{

				// Missing damage is shown as 0.
				Int32 attackDamage = kvp.Value.DamageToTarget ?? 0;
				String abilityNameAndBonuses = string.Format("{0}: {1}", kvp.Value.Name, attackDamage);
				if (terrain != null && unit.Archetype.AllowedTerrainByTerrainTypeID.TryGetValue(terrain.TerrainTypeID, out at)
					&& at.GrantsBonus != null)
				{
					foreach (AttackBonus ab in at.GrantsBonus)
					{
						if (ab.AttackID == kvp.Value.AttackID)
						{
							// A "+" is written only for positive bonuses; a negative bonus carries
							// its own minus sign. Damage 4 with bonus 2 reads "Sword: 4+2", and
							// with bonus -1 reads "Sword: 4-1". Several matching bonuses are
							// appended one after another.
							if (ab.DamageBonus > 0)
							{
								abilityNameAndBonuses += "+";
							}
							abilityNameAndBonuses += ab.DamageBonus;
						}
					}
				}
				switch (abilityCounter)
				{
					case 1:
						ability1 = abilityNameAndBonuses;
						break;
					case 2:
						ability2 = abilityNameAndBonuses;
						break;
					case 3:
						ability3 = abilityNameAndBonuses;
						break;
				}
				abilityCounter++;

			}

			string showBuffNerf = string.Empty;
			// Effect descriptions are joined with no separator, and effect IDs missing from
			// Effects.EffectsByID are skipped.
			List<Int32> effs = ((UnitController)unit).UnderEffectList();
			foreach (Int32 i in effs)
			{
				Effect effTemp;
				if (Engine.Entity.Effects.EffectsByID.TryGetValue(i, out effTemp))
				{
					showBuffNerf += effTemp.DescribeUnderEffect;
				}
			}
			// These assignments replace the plain numbers written to HP, Mana and Def above with
			// their labelled forms.
			HTUName.text = unitArchetype.Name + "\n" + showBuffNerf;
			HTUHP.text = string.Format("HP: {0}", unit.HealthPoints);
			HTUMP.text = string.Format("Mana: {0}", unit.ManaPoints);
			HTUMove.text = string.Format("Move: {0}", unit.MovePoints);
			HTUDef.text = defStr;
			HTUAbility1.text = ability1;
			HTUAbility2.text = ability2;
			HTUAbility3.text = ability3;
		}

		/// <summary>
		/// sets which picture is on the Unit and Terrain Info HUD elements.
		/// </summary>
		/// <param name="pic"></param>
		/// <param name="tt"></param>
		private void SetTexture(Image pic, TerrainType tt)
		{
			Lo.g("SetTexture", pic, tt);
			// A null terrain shows the blank sprite. A terrain ID that matches none of these
			// branches leaves the image's previous sprite in place.
			if (tt == null)
			{
				pic.sprite = SpriteBlank;
			}
			else if (tt.TerrainTypeID == Engine.Entity.TerrainTypes.Volcano.TerrainTypeID)
			{
				pic.sprite = SpriteVolcano;
			}
			else if (tt.TerrainTypeID == Engine.Entity.TerrainTypes.Mountain.TerrainTypeID)
			{
				pic.sprite = SpriteMountain;
			}
			else if (tt.TerrainTypeID == Engine.Entity.TerrainTypes.Forest.TerrainTypeID)
			{
				pic.sprite = SpriteForest;
			}
			else if (tt.TerrainTypeID == Engine.Entity.TerrainTypes.Grass.TerrainTypeID)
			{
				pic.sprite = SpriteGrass;
			}
			else if (tt.TerrainTypeID == Engine.Entity.TerrainTypes.Hill.TerrainTypeID)
			{
				pic.sprite = SpriteHill;
			}
			else if (tt.TerrainTypeID == Engine.Entity.TerrainTypes.Water.TerrainTypeID)
			{
				pic.sprite = SpriteWater;
			}
			else if (tt.TerrainTypeID == Engine.Entity.TerrainTypes.Bridge.TerrainTypeID)
			{
				pic.sprite = SpriteBridge;
			}
			else if (tt.TerrainTypeID == Engine.Entity.TerrainTypes.CastlePlayer1.TerrainTypeID)
			{
				// Both players' castles share one sprite.
				pic.sprite = SpriteCastle;
			}
			else if (tt.TerrainTypeID == Engine.Entity.TerrainTypes.CastlePlayer2.TerrainTypeID)
			{
				pic.sprite = SpriteCastle;
			}
		}

		/// <summary>
		/// sets which picture is on the Unit and Terrain Info HUD elements.
		/// </summary>
		/// <param name="pic"></param>
		/// <param name="aa"></param>
		private void SetTexture(Image pic, Archetype aa)
		{
			Lo.g("SetTexture", pic, aa);
			// A null archetype shows the blank sprite. An unmatched archetype ID keeps whatever
			// sprite was there before.
			if (aa == null)
			{
				pic.sprite = SpriteBlank;
			}
			else if (aa.ArchetypeID == Engine.Entity.Archetypes.Dragonknight.ArchetypeID)
			{
				pic.sprite = SpriteDragonknight;
			}
			else if (aa.ArchetypeID == Engine.Entity.Archetypes.Bishop.ArchetypeID)
			{
				pic.sprite = SpriteBishop;
			}
			else if (aa.ArchetypeID == Engine.Entity.Archetypes.PawnFootSoldier.ArchetypeID)
			{
				pic.sprite = SpriteFootman;
			}
			else if (aa.ArchetypeID == Engine.Entity.Archetypes.PawnArcher.ArchetypeID)
			{
				pic.sprite = SpriteArcher;
			}
			else if (aa.ArchetypeID == Engine.Entity.Archetypes.Knight.ArchetypeID)
			{
				pic.sprite = SpriteKnight;
			}
			else if (aa.ArchetypeID == Engine.Entity.Archetypes.Queen.ArchetypeID)
			{
				pic.sprite = SpriteQueen;
			}
			else if (aa.ArchetypeID == Engine.Entity.Archetypes.Rook.ArchetypeID)
			{
				pic.sprite = SpriteHeavyKnight;
			}
		}

		/// <summary>
		/// Show the possible element the unit can use.
		/// </summary>
		/// <param name="friendly"></param>
		private void ShowUnitAbilities(bool friendly, Unit unit)
		{
			Lo.g("ShowUnitAbilities", friendly, unit);
			HUDUnitAbilities.SetActive(true);
			ArchetypeExt ae = SydeNia.Engine.Entity.Archetypes.ArchetypeExtsByArchetypeID[unit.ArchetypeID];
			HUDUnitAbilities.SetActive(true);
			// All four buttons are reset and the three ability slots blanked, so a unit with fewer
			// abilities shows no leftovers from the unit chosen before.
			HUAMove.ResetBack();
			HUA1.ResetBack();
			HUA2.ResetBack();
			HUA3.ResetBack();
			HUA1.Name = String.Empty;
			HUA2.Name = String.Empty;
			HUA3.Name = String.Empty;
			HUDButtonClickedEvent HUDButton = null;
			TNAct1.sprite = SpriteBlank;
			TNAct2.sprite = SpriteBlank;
			TNAct3.sprite = SpriteBlank;
			// For a non-friendly unit the buttons stay blank apart from the reset.
			if (friendly)
			{
				TNActMove.sprite = SpriteActMove;
				TNActMove.sprite = SpriteActMove;
				HUAMove.BackColor(HUDButtonClickedEvent.Green);
				int count = 0;
				Sprite ThumbnailForDcorationOfButton = null;
				foreach(KeyValuePair<ThumbnailType, int> thumbs in ae.AttackThumbnailTypeByThumbnailType)
				{
					// Slots are filled in the dictionary's order of thumbnail types: the first
					// goes to HUA1, the second to HUA2, the third to HUA3.
					switch (count)
					{
						case 0:
							HUDButton = HUA1;
							break;
						case 1:
							HUDButton = HUA2;
							break;
						case 2:
							HUDButton = HUA3;
							break;
					}
					switch (thumbs.Key)
					{
						case ThumbnailType.Bowshot:
							ThumbnailForDcorationOfButton = SpriteActBowshot;
							HUDButton.Name = "TNActBowshot";
							break;
						case ThumbnailType.Charge:
							ThumbnailForDcorationOfButton = SpriteActCharge;
							HUDButton.Name = "TNActCharge";
							break;
						case ThumbnailType.Dragonbite:
							ThumbnailForDcorationOfButton = SpriteActDragonBite;
							HUDButton.Name = "TNActDragonbite";
							break;
						case ThumbnailType.Fireball:
							ThumbnailForDcorationOfButton = SpriteActFireball;
							HUDButton.Name = "TNActFireball";
							break;
						case ThumbnailType.Frostball:
							ThumbnailForDcorationOfButton = SpriteActFrostball;
							HUDButton.Name = "TNActFrostball";
							break;
						case ThumbnailType.Heal:
							ThumbnailForDcorationOfButton = SpriteActHeal;
							HUDButton.Name = "TNActHeal";
							break;
						case ThumbnailType.Shield:
							ThumbnailForDcorationOfButton = SpriteActShield;
							HUDButton.Name = "TNActShield";
							break;
						case ThumbnailType.Sword:
							ThumbnailForDcorationOfButton = SpriteActSword;
							HUDButton.Name = "TNActSword";
							break;
						case ThumbnailType.Staff:
							ThumbnailForDcorationOfButton = SpriteActStaff;
							HUDButton.Name = "TNActStaff";
							break;
						// An unrecognised thumbnail type is skipped before count is increased, so
						// it does not use up a button slot.
						default:
							continue;
					}
					// Entries are keyed by the assigned Name and overwrite earlier entries with
					// the same name. Names stored for an earlier unit are not removed here.
					ActiveHBCE[HUDButton.Name] = HUDButton; // store data so that later when its clicked, we know what it is.
					switch (count)
					{
						case 0:
							TNAct1.sprite = ThumbnailForDcorationOfButton;
							break;
						case 1:
							TNAct2.sprite = ThumbnailForDcorationOfButton;
							break;
						case 2:
							TNAct3.sprite = ThumbnailForDcorationOfButton;
							break;
					}
					count++;
				}
			}
		}

		/// <summary>
		/// Process a movement made by the computer, in terms of visuals.
		/// </summary>
		/// <param name="ua">The computers action</param>
		/// <param name="victims">The units computers action affected</param>
		/// <param name="delayNextMove">usually ignored, but input if you want to delay visible animations by some amount</param>
		/// <returns>turn taken time. Needs to include delayNextMove</returns>
		public int ProcessPlayer2Move(UnitAction ua, List<UnitAction> victims, int delayNextMove)
		{
			// When both an attack and a move happened, the move's duration replaces the attack's.
			int turnTakesTotalTime = 0;
			Lo.g("1.ProcessPlayer2Move computerUnit ", ua);
			// The HP and mana change is drawn before any animation starts.
			if (ua.DeltaHP != 0 || ua.DeltaMana != 0)
			{
				KD.UnitAnimation.DrawHPMana(ua.Unit, ua.DeltaHP, ua.DeltaMana, 0, KD.GameControl.PlayingAsHuman.PlayerID, KD.GameControl.Cached);
			}
			if (ua.Unit != null)
			{
				if (ua.Unit.Alive)
				{
					if (ua.Attack != null)
					{
						Int32? turnTakenTimeToUse;
						KD.UnitAnimation.AnimeStart_Attack(delayNextMove, ua.Unit, ua.Attack.AttackID, ua.FacePoint, ua.ConcealmentLevelChange, KD.GameControl.PlayingAsHuman.PlayerID, KD.GameControl.Cached, out turnTakenTimeToUse);
						turnTakesTotalTime = turnTakenTimeToUse ?? 0;
					}
					if (ua.Moved)
					{
						turnTakesTotalTime = KD.UnitAnimation.AnimeStart_Move(delayNextMove, ua.Unit, KD.GameControl.PlayingAsHuman.PlayerID, KD.GameControl.Cached) ?? 0;
					}
				}
				else
				{
					// The death animation of a dead acting unit starts at delay
					// turnTakesTotalTime, which is still 0 at this point.
					turnTakesTotalTime = KD.UnitAnimation.AnimeStart_Death(turnTakesTotalTime, ua.Unit,
						KD.GameControl.PlayingAsHuman.PlayerID, KD.GameControl.PlayingAsOpponent.PlayerID, KD.GameControl.Cached) ?? 0;
				}
			}
			// Victim animations all start after the acting unit's time plus delayNextMove and run
			// side by side, so the longest one counts. For example, 800 for the attacker plus hit
			// animations of 300 and 400 returns 1200.
			Int32 maxDelayToUse = turnTakesTotalTime;
			
			if (victims != null)
			{
				foreach (UnitAction victim in victims)
				{
					Lo.g("2.ProcessPlayer2Move others ", victim);
					if (victim.DeltaHP != 0 || victim.DeltaMana != 0)
					{
						KD.UnitAnimation.DrawHPMana(victim.Unit, victim.DeltaHP, victim.DeltaMana, 0, KD.GameControl.PlayingAsHuman.PlayerID, KD.GameControl.Cached);
					}
					// update score
					SettingsVelrevia.Score -= (System.Math.Abs(victim.DeltaHP) * 5);
					if (victim.WasKilled)
					{
						//update score
						SettingsVelrevia.Score -= (100);
					}

					if (victim.Moved)
					{
						KD.UnitAnimation.MoveUnitToPoint(victim.Unit, victim.Unit.Location, KD.GameControl.PlayingAsHuman.PlayerID, KD.GameControl.Cached);
					}
					// Only units marked as victims are animated. Other affected units only get
					// their HP/mana drawn, the score change and any move.
					if (victim.AttackerOrVictim == AttackerOrVictim.Victim)
					{
						// A victim that lost HP or mana plays the hit animation. A victim with no
						// loss is treated as buffed.
						if (victim.WasKilled == false)
						{
							if (victim.DeltaHP < 0 || victim.DeltaMana < 0)
							{
								maxDelayToUse = System.Math.Max(maxDelayToUse, turnTakesTotalTime + (KD.UnitAnimation.AnimeStart_GetHit(turnTakesTotalTime + delayNextMove, victim.Unit,
									victim.FacePoint, victim.Attack, KD.GameControl.PlayingAsHuman.PlayerID, KD.GameControl.Cached) ?? 0));
							}
							else
							{
								maxDelayToUse = System.Math.Max(maxDelayToUse, turnTakesTotalTime + (KD.UnitAnimation.AnimeStart_Buffed(turnTakesTotalTime + delayNextMove, victim.Unit, victim.FacePoint, KD.GameControl.PlayingAsHuman.PlayerID, KD.GameControl.Cached) ?? 0));
							}
						}
						else
						{
							maxDelayToUse = System.Math.Max(maxDelayToUse, turnTakesTotalTime + (KD.UnitAnimation.AnimeStart_Death(turnTakesTotalTime + delayNextMove, victim.Unit,
								KD.GameControl.PlayingAsHuman.PlayerID, KD.GameControl.PlayingAsOpponent.PlayerID, KD.GameControl.Cached) ?? 0));
						}
					}
				}
			}
			Lo.g("3.ProcessPlayer2Move turnTakesTotalTime ", maxDelayToUse);
			return maxDelayToUse;
		}

		/// <summary>
		/// Square selected, but what to do with it now depends on which ability is chosen.
		/// From `UnitAbilitySelected`, this_CurrentUnitGameMode is set to `AbilityChosen`.
		/// </summary>
		/// <param name="b"></param>
		/// <param name="turn"></param>
		/// <returns>True if unit moved, false if there was no unit there, or the unit is another player's</returns>
		bool SquareSelectedDuringGame_AbilityChosenForUnitChoosen(Block b, out Turn turn)
		{
			Lo.g("SquareSelectedDuringGame_AbilityChosenForUnitChoosen", b);
			turn = null;
			// Without both a chosen unit and an ability, the click falls back to plain selection
			// in the caller.
			if (ChosenUnit == null || AttackingWith == null )
			{
				return false;
			}

			// Target highlights are cleared before the outcome is known, so a failed target also
			// leaves the board unmarked.
			KD.MapDisplayControl.SquareResetAll();
			AttackAftermath aftermath;
			Success success = KD.GameControl.AttackMapPoint(ChosenUnit, b, AttackingWith, out aftermath);
						
			
			switch (success)
			{
				case Success.Other:
					return false;
				case Success.NoValidUnitFoundForAbility:
					// Clicking one of the human's own units when no valid target is there switches
					// the selection to that unit. The error text is still shown afterwards.
					Unit unitOfChoice = KD.GameControl.GetUnitAtPosition(b);
					if (unitOfChoice != null && unitOfChoice.PlayerID == KD.GameControl.PlayingAsHuman.PlayerID)
					{
						SquareSelectedDuringGame_Nothing(b);
					}
					GameText.text = KD.GameControl.FriendlyError(success);
					return false;
				case Success.AbilitySuccessful:
					HUDUnitAbilities.SetActive(false);
					KD.UnitAnimation.DrawHPMana(ChosenUnit, aftermath.Self.DeltaHP, aftermath.Self.DeltaMana, 0, KD.GameControl.PlayingAsHuman.PlayerID, KD.GameControl.Cached);
					// update score
					SettingsVelrevia.Score -= (System.Math.Abs(aftermath.Self.DeltaHP) * 5);
					if (aftermath.Self.Killed)
					{
						//update score
						SettingsVelrevia.Score -= (100);
					}
					Int32? turnTakenTimeToUse;
					Int32? turnTakesTotalTime = KD.UnitAnimation.AnimeStart_Attack(0, ChosenUnit, AttackingWith.AttackID, b.ToVector3, aftermath.ConcealmentLevelChange, KD.GameControl.PlayingAsHuman.PlayerID, KD.GameControl.Cached, out turnTakenTimeToUse);
					// The other units' animations are timed from the attacker's animation, with 5
					// and 100 passed as the per-HP and kill score values; the points go to the score.
					SettingsVelrevia.Score += (int)KD.UnitAnimation.AnimateOthersAttacked(ChosenUnit, b, aftermath.UnitsAffected, turnTakenTimeToUse, AttackingWith, 5,100,
						KD.GameControl.PlayingAsHuman.PlayerID, 
						KD.GameControl.PlayingAsOpponent.PlayerID, 
						KD.GameControl.Cached);
					// The turn first records the clicked block as the target.
					turn = new Turn() { AttackerUnitID = ChosenUnit.UnitID, AttackIDUsed = AttackingWith.AttackID, ToBlockID = b.BlockID };

					// If the ability moved the unit, the turn records where the unit actually
					// ended up, and the selection is dropped. Otherwise ChosenUnit stays set while
					// the mode returns to Nothing.
					if (aftermath.UnitWasMoved)
					{
						KD.UnitAnimation.MoveUnitToPoint(ChosenUnit, b, KD.GameControl.PlayingAsHuman.PlayerID, KD.GameControl.Cached);
						turn.ToBlockID = ChosenUnit.Location.BlockID;
						ChosenUnit = null;
					}
					GameText.text = string.Empty;
					CurrentUnitGameMode = UnitGameMode.Nothing;
					return true;
				default:
					GameText.text = KD.GameControl.FriendlyError(success);
					return false;
			}
		}

		/// <summary>
		/// called when a square is clicked, but only for the first click upon a unit.
		/// the unit may move here we may quit, if this is an incorrect point for this unit.
		/// </summary>
		/// <param name="b">Square that was clicked</param>
		/// <returns></returns>
		bool SquareSelectedDuringGame_UnitWasAlreadyChoosen(Block b, out Turn turn)
		{
			Lo.g("SquareSelectedDuringGame_UnitWasAlreadyChoosen", b);
			turn = null;
			KD.MapDisplayControl.SquareResetAll();
			GameText.text = string.Empty;

			// With no unit held, the mode falls back to Nothing and the click is handled as a
			// fresh selection by the caller.
			if (ChosenUnit == null)
			{
				CurrentUnitGameMode = UnitGameMode.Nothing;
				return false;
			}

			AttackAftermath? ifAttackTo = null;
			// b is passed by ref, so the block used below may be the one MoveUnitToPosition
			// settled on rather than the one clicked.
			Success success = KD.GameControl.MoveUnitToPosition(ChosenUnit, ref b, out ifAttackTo);
			switch (success)
			{
				// Clicking another friendly unit selects that unit instead.
				case Success.FriendlyUnitOnTileAlready:
					SquareSelectedDuringGame_Nothing(b);
					return false;
				// Any other failure shows its message and drops the selection, but the mode is
				// left unchanged here. The caller then handles the click as a fresh selection.
				default:
					// sets text depending on error string
					GameText.text = KD.GameControl.FriendlyError(success);
					ChosenUnit = null;
					KD.MapDisplayControl.SquareSelected(b);
					HUDUnitAbilities.SetActive(false);
					return false;
				// An enemy on the target square is only inspected; the move does not become an
				// attack.
				case Success.EnemyUnitOnTileAlready:
					ShowUnitStats(KD.GameControl.GetUnitAtPosition(b), b.Terrain);
					HUDUnitAbilities.SetActive(false);
					ChosenUnit = null;
					KD.MapDisplayControl.SquareSelected(b);
					return false;
				case Success.UnitMoved:
					HUDUnitAbilities.SetActive(false);
					KD.UnitAnimation.MoveUnitToPoint(ChosenUnit, b, KD.GameControl.PlayingAsHuman.PlayerID, KD.GameControl.Cached);
					// AttackIDUsed -1 marks a plain move with no ability. ToBlockID is read from
					// the unit's location after the move.
					turn = new Turn() { AttackIDUsed = -1,  ToBlockID = ChosenUnit.Location.BlockID, AttackerUnitID = ChosenUnit.UnitID };
					CurrentUnitGameMode = UnitGameMode.Nothing;
					GameText.text = string.Empty;
					ChosenUnit = null;
					return true;
			}
		}

		/// <summary>
		/// Prepare for how to use an ability.
		/// </summary>
		/// <param name="click"></param>
		public void UnitAbilitySelected(string click)
		{
			Lo.g("UnitAbilitySelected", click);

			// based on the unit, its possible abilities will be shown.
			if (ChosenUnit == null)
			{
				return;
			}
			ArchetypeExt ae = SydeNia.Engine.Entity.Archetypes.ArchetypeExtsByArchetypeID[ChosenUnit.ArchetypeID];
			if (ae == null)
			{
				return;
			}

			// there are 4 possible choices that could have been chosen, 3 from abilities, 1 from move.
			HUDButtonClickedEvent HUDButton = HUAMove;
			HUDButtonClickedEvent HUDButtonToHighlight = HUAMove;
			// "TNActMove" is accepted without a lookup and keeps HUAMove. Any other name must be
			// one stored by ShowUnitAbilities, otherwise the click is ignored.
			if (click != "TNActMove" && !ActiveHBCE.TryGetValue(click, out HUDButton))
			{
				return;
			}

			// for which ever was clicked, it is put to the top so it can be decorated as special or selected
			switch (HUDButton.name)
			{
				case "TNAct1":
					HUAMove.ResetBack();
					HUA2.ResetBack();
					HUA3.ResetBack();
					HUDButtonToHighlight = HUA1;
					break;
				case "TNAct2":
					HUAMove.ResetBack();
					HUA1.ResetBack();
					HUA3.ResetBack();
					HUDButtonToHighlight = HUA2;
					break;
				case "TNAct3":
					HUAMove.ResetBack();
					HUA1.ResetBack();
					HUA2.ResetBack();
					HUDButtonToHighlight = HUA3;
					break;
				case "TNActMove":
					HUA1.ResetBack();
					HUA2.ResetBack();
					HUA3.ResetBack();
					HUDButtonToHighlight = HUAMove;
					break;
			}
			ThumbnailType tntToUse;
			// The click string maps back to the thumbnail type that was used to fill the button.
			// Unknown strings are ignored.
			switch (click)
			{
				case "TNActBowshot":
					tntToUse = SydeNia.Engine.Constant.DWESS.ThumbnailType.Bowshot;
					break;
				case "TNActCharge":
					tntToUse = SydeNia.Engine.Constant.DWESS.ThumbnailType.Charge;
					break;
				case "TNActDragonbite":
					tntToUse = SydeNia.Engine.Constant.DWESS.ThumbnailType.Dragonbite;
					break;
				case "TNActFireball":
					tntToUse = SydeNia.Engine.Constant.DWESS.ThumbnailType.Fireball;
					break;
				case "TNActHeal":
					tntToUse = SydeNia.Engine.Constant.DWESS.ThumbnailType.Heal;
					break;
				case "TNActMove":
					tntToUse = SydeNia.Engine.Constant.DWESS.ThumbnailType.Move;
					break;
				case "TNActShield":
					tntToUse = SydeNia.Engine.Constant.DWESS.ThumbnailType.Shield;
					break;
				case "TNActStaff":
					tntToUse = SydeNia.Engine.Constant.DWESS.ThumbnailType.Staff;
					break;
				case "TNActSword":
					tntToUse = SydeNia.Engine.Constant.DWESS.ThumbnailType.Sword;
					break;
				case "TNActFrostball":
					tntToUse = SydeNia.Engine.Constant.DWESS.ThumbnailType.Frostball;
					break;
				default:
					return;
			}
			// Choosing Move drops any selected ability and goes back to move selection.
			if (tntToUse == SydeNia.Engine.Constant.DWESS.ThumbnailType.Move)
			{
				AttackingWith = null;
				// show the squares that you could move to
				CurrentUnitGameMode = UnitGameMode.Choosen;
				ShowUnitMovesAllowed(ChosenUnit.UnitID);
				GameText.text = string.Format("Select place to move {0}", SydeNia.Engine.Entity.Archetypes.ArchetypesByID[ChosenUnit.ArchetypeID].Name);
				return;
			}
			KD.MapDisplayControl.SquareResetAll();
			int attackID = -1;
			// The thumbnail leads to the attack ID, and the attack ID to the Attack. If either
			// lookup fails the click does nothing, and the board stays cleared.
			if (!ae.AttackThumbnailTypeByThumbnailType.TryGetValue(tntToUse, out attackID))
			{
				return;
			}
			Attack attackToUse = null;
			if (!ae.AttackTypesByAttackID.TryGetValue(attackID, out attackToUse))
			{
				return;
			}
			// An ability with a mana cost is refused only when the unit has no mana left. A unit
			// with some mana is not compared against the cost here.
			if (attackToUse.ManaCost > 0 && ChosenUnit.ManaPoints <= 0)
			{
				if (HUDButtonToHighlight != null)
				{
					HUDButtonToHighlight.BackColor(HUDButtonClickedEvent.Red);
				}
				AttackingWith = null;
				GameText.text = "Not enough mana!";
				return;
			}
			if (HUDButtonToHighlight != null)
			{
				HUDButtonToHighlight.BackColor(HUDButtonClickedEvent.Green);
			}
			// Only after these checks is the ability armed and the mode switched, so the next
			// square click is treated as its target.
			AttackingWith = attackToUse;
			CurrentUnitGameMode = UnitGameMode.AbilityChosen;
			
			Block blockOfChosenUnit = ChosenUnit.Location;
			// The highlighted range depends on the unit's block, the attack, its owner and the
			// archetype's extra data.
			List<Block> blocksInRange = KD.GameControl.GetAllPointsInRange(blockOfChosenUnit, attackToUse, ChosenUnit.PlayerID, ae);
			foreach(Block b in blocksInRange)
			{
				KD.MapDisplayControl.SquareSelectable(b);
			}
			GameText.text = string.Format("Select place to use {0}", attackToUse.Name);
		}
		#endregion

		/// <summary>
		/// Only the mode is reset. The chosen unit, the armed ability and the HUD keep their state.
		/// </summary>
		public void Reset()
		{
			CurrentUnitGameMode = UnitGameMode.Nothing;
		}
	}
}
