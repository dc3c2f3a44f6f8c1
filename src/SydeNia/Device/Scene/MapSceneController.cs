/*
 * Builds and maintains the Unity scene objects for a block map: one terrain model per block, a
 * single terrain preview, unit models with team-colored halos, and border highlight materials.
 * Terrain models are stored by block ID in TerrainModelsByBlockID, which the border methods read,
 * so a block must be drawn before its border can be recolored. BuildMap walks a map's blocks and
 * draws each one through the private RedrawMap, which picks a prefab from the terrain type, with
 * random variants for forest, hill and castle. SquareSelected remembers the last selected block
 * and its earlier border materials so the next selection can restore them first. ResetGame and
 * DestroyAll tear down terrain and unit objects.
 */
using System.Collections.Generic;
using UnityEngine;
using BriveVia.Engine.Entity;using BriveVia.Engine.Business;using static BriveVia.Engine.Constant.WESS;
using static SydeNia.Device.Constant.KD;
using SydeNia.Device.Entity;
using SydeNia.Engine;
using SydeNia.Engine.Business;
using static SydeNia.Engine.Constant.DWESS;
using SydeNia.Engine.Entity;

namespace SydeNia.Device.Scene
{
	public class MapSceneController : MonoBehaviour
	{
		/// <summary>
		/// Each unit model array is indexed by the color index set in
		/// PlaceUnitAtPointForUnitPlacementPhase: 0 for red and any unlisted color, 1 blue, 2
		/// green, 3 yellow, so each array needs four entries.
		/// </summary>
		public GameObject[] ModelPawnFootSoldiers_RBGY;
		public GameObject[] ModelPawnArchers_RBGY;
		public GameObject[] ModelKnights_RBGY;
		public GameObject[] ModelQueens_RBGY;
		public GameObject[] ModelRookSamuras_RBGY;
		public GameObject[] ModelBishops_RBGY;
		public GameObject[] ModelRookKnights_RBGY;
		public GameObject[] ModelDragonknights_RBGY;
		/// <summary>
		/// The one live terrain preview; drawing a new preview destroys the previous one.
		/// </summary>
		public GameObject TempTerrain;
		/// <summary>
		/// Last block passed to SquareSelected, whose border is restored before the next block is
		/// lit.
		/// </summary>
		private Block PrevLightUp;
		
		public GameObject HaloRed;
		public GameObject HaloBlue;
		public GameObject HaloYellow;
		public GameObject HaloGreen;
		
		
		public Texture TestTexture;
		
		public GameObject UnitGrouping;
		
		//Terrain Material 
		public GameObject TerrainGrass1;
		public GameObject TerrainHill1;
		public GameObject TerrainHill2;
		public GameObject TerrainHill3;
		public GameObject TerrainForest1;
		public GameObject TerrainForest2;
		public GameObject TerrainForest3;
		public GameObject TerrainVolcano1;
		public GameObject TerrainMountain1;
		public GameObject TerrainMountain2;
		public GameObject TerrainWater;
		public GameObject TerrainBridge;
		public GameObject TerrainCastle1;
		public GameObject TerrainCastle2;
		
		public Material[] MatBorderSelected;
		public Material[] MatBorderSelectable;
		public Material[] MatBorderNotSelectable;
		
		/// <summary>
		/// Keyed by block ID; after ResetGame the keys stay but the values are null.
		/// </summary>
		public Dictionary<int, GameObject> TerrainModelsByBlockID = new Dictionary<int, GameObject>();
		
		
		public List<GameObject> UnitModels = new List<GameObject>();
		
		/// <summary>
		/// Border materials read from a block's North side just before SquareSelected recolored it.
		/// </summary>
		private Dictionary<Block, Material[]> PrevMaterial = new Dictionary<Block, Material[]>();
		
		public MapType MapType = MapType.Normal;
		public int SizeX = 80;
		public int SizeY = 80;
		public float TileSize = 1.0f;
		public int TileResolution = 1;
		
		public MapSceneController()
		{
			
		}

		/// <summary>
		/// The existing objects are destroyed before the entries are nulled and the unit list
		/// replaced, so DestroyAll still sees the old models.
		/// </summary>
		public void ResetGame()
		{
			GameControl.SetMap(MapType.Normal);
			DestroyAll();
			Lo.g("MapSceneController.ResetGame");
			
			foreach(var block in GameControl.Cached.Map.Blocks)
			{
				// Nulling rather than removing keeps one key per block; DestroyAll skips the null
				// values.
				TerrainModelsByBlockID[block.BlockID] = null;
			}

			UnitModels = new System.Collections.Generic.List<UnityEngine.GameObject>();
		}
		
		public void CreateMenuMap()
		{
			GameControl.SetMap(MapType.Normal);
			var ml = new MapLoader();
			var mapcontroller = ml.CreateNewMap(MapType.Normal);
			// Draws every block of the freshly created map as a permanent model.
			this.BuildMap(true, mapcontroller);
		}
		
		public void BuildMap(bool flyIn, BriveVia.Engine.Business.MapController map)
		{
			Lo.g("BuildMap");
			
			// Each block is drawn with its own stored terrain, replacing any model already stored
			// for its ID.
			foreach(var b in map.Blocks)
			{
				RedrawMap(b, false, b.Terrain);
			}
		}
		
		
		public void RedrawMap()
		{
			BuildMap(false, GameControl.Cached.Map);
		}
		
		
		/// <summary>
		/// With temp false the new model becomes the block's stored model; with temp true it
		/// becomes TempTerrain and the stored model is left alone.
		/// </summary>
		private void RedrawMap(Block b, bool temp, TerrainType tt)
		{
			GameObject go;	
			// Identity rotation, so terrain prefabs keep their authored orientation.
			var forward = new Quaternion(0,0,0,1); 			
			
			GameObject oldBlock;
			// Only a permanent redraw replaces the block's model; a preview leaves it in place.
			if(temp == false && TerrainModelsByBlockID.TryGetValue(b.BlockID, out oldBlock))
				Destroy(oldBlock);
			
			if(tt.TerrainTypeID == TerrainTypes.Forest.TerrainTypeID)
			{
				// Picks one of three variants at random; the default label sends any other value
				// to the first variant.
				var rand = ESS.RandBetweenInclusive(1,3);
				switch(rand)
				{
				case 1:
				default:
					go = (GameObject)GameObject.Instantiate(TerrainForest1, b.ToVector3, forward);
				break;
				case 2:
					go = (GameObject)GameObject.Instantiate(TerrainForest2, b.ToVector3, forward);
				break;
				case 3:
					go = (GameObject)GameObject.Instantiate(TerrainForest3, b.ToVector3, forward);
				break;
				}
			}
			else if(tt.TerrainTypeID == TerrainTypes.Hill.TerrainTypeID)
			{
				var rand = ESS.RandBetweenInclusive(1,3);
				switch(rand)
				{
				case 1:
				default:
					go = (GameObject)GameObject.Instantiate(TerrainHill1, b.ToVector3, forward);
				break;
				case 2:
					go = (GameObject)GameObject.Instantiate(TerrainHill2, b.ToVector3, forward);
				break;
				case 3:
					go = (GameObject)GameObject.Instantiate(TerrainHill3, b.ToVector3, forward);
				break;
				}
			}
			else if(tt.TerrainTypeID == TerrainTypes.CastlePlayer1.TerrainTypeID)
			{
				// Both player castles share the same two castle prefabs.
				var rand = ESS.RandBetweenInclusive(1,2);
				switch(rand)
				{
				case 1:
				default:
					go = (GameObject)GameObject.Instantiate(TerrainCastle1, b.ToVector3, forward);
				break;
				case 2:
					go = (GameObject)GameObject.Instantiate(TerrainCastle2, b.ToVector3, forward);
				break;
				}
			}
			else if(tt.TerrainTypeID == TerrainTypes.CastlePlayer2.TerrainTypeID)
			{
				var rand = ESS.RandBetweenInclusive(1,2);
				switch(rand)
				{
				case 1:
				default:
					go = (GameObject)GameObject.Instantiate(TerrainCastle1, b.ToVector3, forward);
				break;
				case 2:
					go = (GameObject)GameObject.Instantiate(TerrainCastle2, b.ToVector3, forward);
				break;
				}
			}
			else if(tt.TerrainTypeID == TerrainTypes.Volcano.TerrainTypeID)
			{
				go = (GameObject)GameObject.Instantiate(TerrainVolcano1, b.ToVector3, forward);
			}
			else if(tt.TerrainTypeID == TerrainTypes.Mountain.TerrainTypeID)
			{
				go = (GameObject)GameObject.Instantiate(TerrainMountain1, b.ToVector3, forward);
			}
			else if(tt.TerrainTypeID == TerrainTypes.Water.TerrainTypeID)
			{
				go = (GameObject)GameObject.Instantiate(TerrainWater, b.ToVector3, forward);
			}
			else if(tt.TerrainTypeID == TerrainTypes.Bridge.TerrainTypeID)
			{
				go = (GameObject)GameObject.Instantiate(TerrainBridge, b.ToVector3, forward);
			}
			else
			{
				// Any terrain type not matched above is drawn as grass.
				go = (GameObject)GameObject.Instantiate(TerrainGrass1, b.ToVector3, forward);
			}
			
			if(temp == false)
			{
				if(TerrainModelsByBlockID.TryGetValue(b.BlockID, out oldBlock))
					Destroy(oldBlock);

				// Block ID 42 gives the name "GridBlock42"; the model is parented under this
				// controller.
				go.name = string.Format("GridBlock{0}", b.BlockID);
				go.transform.parent = transform;
				
				TerrainModelsByBlockID[b.BlockID] = go;
			}
			else
			{
				// Only one preview exists at a time.
				if (this.TempTerrain != null)
					GameObject.Destroy(TempTerrain);

				
				go.name = "TempTerrain";
				go.transform.parent = transform;
				// Removing the preview's collider keeps it out of physics and raycast queries.
				var previewCollider = go.GetComponentInChildren<Collider>();
				if (previewCollider != null)
					GameObject.Destroy(previewCollider);
				
				this.TempTerrain = go; 
			}
			
		}
		
		/// <summary>
		/// Chooses a prefab by archetype and team color and places it at the block's adjusted
		/// position. With perm false it is a preview named "HUDSelected" with HP and mana drawn;
		/// with perm true it is named from the archetype name and unit ID, for example "Knight7",
		/// and a null unitID adds nothing. An archetype with no matching model returns without
		/// creating anything.
		/// </summary>
		public void PlaceUnitAtPointForUnitPlacementPhase(Archetype archetype, Block p, bool perm, int? unitID, ESS.Direction face, Player player)
		{
			GameObject model = null;
			
			var colorIndex = 0;
			switch(player.Color)
			{
			case TeamColor.Red:
			default:
				colorIndex = 0;
			break;
			case TeamColor.Blue:
				colorIndex = 1;
			break;
			case TeamColor.Green:
				colorIndex = 2;
			break;
			case TeamColor.Yellow:
				colorIndex = 3;
			break;
				
			}
			
			if(archetype.ArchetypeID == Archetypes.PawnFootSoldier.ArchetypeID)
			{
				model = this.ModelPawnFootSoldiers_RBGY[colorIndex];
			}
			else if(archetype.ArchetypeID == Archetypes.Rook.ArchetypeID)
			{
				model = this.ModelRookKnights_RBGY[colorIndex];
			}
			else if(archetype.ArchetypeID == Archetypes.PawnArcher.ArchetypeID)
			{
				model = this.ModelPawnArchers_RBGY[colorIndex];
			}
			else if(archetype.ArchetypeID == Archetypes.Queen.ArchetypeID)
			{
				model = this.ModelQueens_RBGY[colorIndex];
			}
			else if(archetype.ArchetypeID == Archetypes.Bishop.ArchetypeID)
			{
				model = this.ModelBishops_RBGY[colorIndex];
			}
			else if(archetype.ArchetypeID == Archetypes.Knight.ArchetypeID)
			{
				model = this.ModelKnights_RBGY[colorIndex];
			}
			else if(archetype.ArchetypeID == Archetypes.Dragonknight.ArchetypeID)
			{
				model = this.ModelDragonknights_RBGY[colorIndex];
			}
			
			if(model == null)
			{
				return;
			}
			
			var pos = p.ToVector3Adjusted; 

			// This rotation is overwritten just below once the facing is known.
			var rot = new Quaternion(1, 1, 1, 0);
			var go = (GameObject)GameObject.Instantiate(model, pos, rot);
			
			rot = new Quaternion(0,0,0,1);
			// Facing N keeps the identity rotation; every other direction gets the same
			// alternative rotation.
			if(face == SydeNia.Device.Entity.ESS.Direction.N)
			{
				go.transform.rotation = rot;
			}
			else
			{
				go.transform.rotation = new UnityEngine.Quaternion(0f, -180f, 0f, 0f);
			}
			
			if(perm == false)
			{
				go.name = "HUDSelected";
				
				// draw HP
				UnitAnimation.DrawHPMana(go, archetype.HealthPoints, archetype.ManaPoints, 0, 0, 0, GameControl.PlayingAsHuman.PlayerID, GameControl.Cached);
			}
			else
			{
				go.name = string.Format("{0}{1}", archetype.Name, unitID);
			}
			
			GameObject halo;
			switch(player.Color)
			{
			case TeamColor.Red:
			default:
				// The halo is created at world (0,3,0), then reparented and given localPosition
				// (0,3,0) so it sits three units above the unit.
				halo = (GameObject)GameObject.Instantiate(this.HaloRed, new Vector3(0,3,0), new Quaternion(0,0,0,1));;
			break;		
			case TeamColor.Blue:
				halo = (GameObject)GameObject.Instantiate(this.HaloBlue, new Vector3(0,3,0), new Quaternion(0,0,0,1));;
			break;		
			case TeamColor.Yellow:
				halo = (GameObject)GameObject.Instantiate(this.HaloYellow, new Vector3(0,3,0), new Quaternion(0,0,0,1));;
			break;		
			case TeamColor.Green:
				halo = (GameObject)GameObject.Instantiate(this.HaloGreen, new Vector3(0,3,0), new Quaternion(0,0,0,1));;
			break;		
			}
			
			halo.name = "Halo";
			halo.transform.parent = go.transform;
			halo.transform.localPosition = new Vector3(0,3,0);
			
			// Tracking the unit in UnitModels lets DestroyAll remove it later.
			go.transform.parent = UnitGrouping.transform;
			UnitModels.Add(go);
		}
		
		public void EraseTempAtPoint(Block p)
		{
			// Finds the preview by name, so only the first "HUDSelected" object found is removed.
			var tempUnit = GameObject.Find("HUDSelected");
			if(tempUnit != null)
				GameObject.Destroy(tempUnit);
		}
		
		public void EraseTempUnit()
		{
			// cleans up temp units - not perm units
			
			var tempUnit = GameObject.Find("HUDSelected");
			if(tempUnit != null)
				GameObject.Destroy(tempUnit);
		}
		
		/// <summary>
		/// Selectable and non-selectable colors do not save the previous materials, so
		/// SquareDeselect cannot undo them.
		/// </summary>
		public void SquareSelectable(Block p)
		{
			LightUpBorder(p, this.MatBorderSelectable, false);
		}
		
		public void SquareNonSelectable(Block p)
		{
			LightUpBorder(p, this.MatBorderNotSelectable, false);
		}
		
		/// <summary>
		/// Only blocks saved by SquareSelected are restored; any other block keeps its current
		/// border.
		/// </summary>
		public void SquareDeselect(Block p)
		{
			if(p == null) return;
			
			Material[] mats;
			if(PrevMaterial.TryGetValue(p, out mats))
			{
				LightUpBorder(p, mats, false);
			}
		}
		
		public void SquareSelected(Block p)
		{
			// The old selection must be restored before the new one is lit, because LightUpBorder
			// then overwrites PrevLightUp.
			SquareDeselect(PrevLightUp);
			LightUpBorder(p, this.MatBorderSelected, true);
		}
		
		/// <summary>
		/// Sets every block of the cached map to the non-selectable border.
		/// </summary>
		public void SquareResetAll()
		{
			Lo.g("SquareResetAll");
			foreach(var b in GameControl.Cached.Map.Blocks)
			{
				this.SquareNonSelectable(b);
			}
		}
		
		/// <summary>
		/// Looks up the block's stored model and sets the materials of the first MeshRenderer under
		/// each of its Box/North, South, East and West children.
		/// </summary>
		private void LightUpBorder(Block b, Material[] mat, bool savePrevious)
		{
			// If North has no renderer, the "previous" value saved is the new material itself.
			Material[] prevMat = mat;
			
				// The block must have been drawn first; the dictionary indexer throws for an
				// unknown block ID.
				var model = this.TerrainModelsByBlockID[b.BlockID];
				var border = model.transform.FindChild("Box/North");
				var c = border.GetComponentsInChildren(typeof(MeshRenderer));
				MeshRenderer m;
				if(c.Length > 0){
					m =(MeshRenderer)c[0];
					// Only North's materials are captured; on restore they are applied to all four
					// sides.
					prevMat = m.materials;
					m.materials = mat;
				}
			
				border = model.transform.FindChild("Box/South");
				c = border.GetComponentsInChildren(typeof(MeshRenderer));
				if(c.Length > 0){
					m =(MeshRenderer)c[0];
					m.materials = mat;
				}
				
				border = model.transform.FindChild("Box/East");
				c = border.GetComponentsInChildren(typeof(MeshRenderer));
				if(c.Length > 0){
					m =(MeshRenderer)c[0];
					m.materials = mat;
				}
				
				border = model.transform.FindChild("Box/West");
				c = border.GetComponentsInChildren(typeof(MeshRenderer));
				if(c.Length > 0){
					m =(MeshRenderer)c[0];
					m.materials = mat;
				}
				
				if(savePrevious)
				{
					PrevLightUp = b;
					PrevMaterial[b] = prevMat;
				}
				
		}
		
		public void SetTerrainType(Block p, TerrainType tt)
		{
			// Game state is updated first, then the block is redrawn as a permanent model.
			GameControl.SetBlockTerrain(p, tt);
			RedrawMap(p, false, tt);
			
		}
		
		public void SetTempTerrainType(Block p, TerrainType tt)
		{
			// I need to redraw the map on permanent changes though... 
			// if I don't the blocks won't know what it is at runtime
			RedrawMap(p, true, tt);
		}
		
		public void DestroyTemp()
		{
			if (this.TempTerrain != null)
				GameObject.Destroy(TempTerrain);
		}
		
		public void DestroyAll()
		{
			// The models are destroyed but the collections are not cleared; ResetGame resets them
			// afterwards.
			Lo.g("DestroyAll", TerrainModelsByBlockID.Count, UnitModels.Count);
			
			foreach (var go in this.TerrainModelsByBlockID)
			{
				if(go.Value != null)
					GameObject.Destroy(go.Value);
			}
			
			foreach (var go in UnitModels)
			{
				if(go != null)
					GameObject.Destroy(go);
			}
		}
		
	}
}
