/*
 * Connects the hooks of the base multiplayer flow to this game's scene and game-control objects,
 * which it reaches through KD. Each override logs its name, then switches HUD panels, sets
 * ESS.CurrentMode, or passes received data (map XML, turns, units) on to MainScene or GameControl.
 * When a player connects, the master client moves to choosing the victory type. The joining client
 * waits in map-select mode and moves to colour picking after the map choice.
 * ReceivedBeforeColorPicked is the one piece of shared state: OnReceiveUnitsAndTerrain fills it
 * and WWWSlavePostGettingMapData drains it, and joining a room clears it.
 */
using BriveVia.Engine.Constant;
using BriveVia.Engine.Entity;
using SydeNia.Device.Constant;
using UnityEngine;
using BriveVia.Device.Business;

namespace SydeNia.Device.Business
{
public class MultiplayerExt : BriveVia.Device.Business.Multiplayer
{
	/// <summary>
	/// The master's army when it reaches the joining client before its colour is picked: the pick
	/// sets up a new game, so the army is loaded in WWWSlavePostGettingMapData.
	/// </summary>
	UnitsAndTerrainSerializable ReceivedBeforeColorPicked = null;

	public MultiplayerExt()
	{
		BriveVia.Engine.Data.Serializer.Dummy ();
		// Passes this game's rating name and leaderboard constants to the base class, so they are
		// in place before any network callback runs.
		Setup("DragonknightRating", Engine.Constant.CKE.Leaderboard.RatingWWW, Engine.Constant.CKE.Leaderboard.Easy, Engine.Constant.CKE.Leaderboard.Normal, Engine.Constant.CKE.Leaderboard.Hard, string.Empty,"SydeNia.1.0");
	}

	protected override MapSerializable GetMapSerializable()
	{
		Lo.g("www.GetMapSerializable");
		return SydeNia.Device.Constant.KD.GameControl.GetMapSerializable();
	}

	protected override void OnLogin_MoveMultiplayerHUD()
	{
		Lo.g("www.OnLogin_MoveMultiplayerHUD");
		Constant.KD.MainScene.HUDShow(Entity.ESS.HUD.Multiplayer, true);
	}

	protected override void OnLogin_Failed()
	{
		Lo.g("www.OnLogin_Failed");
		Constant.KD.MainScene.Reset ();
	}

	protected override void OnJoinedRoom_IsNotMasterClient()
	{
		Lo.g("www.OnJoinedRoom_IsNotMasterClient");
		Constant.KD.MainScene.HUDShow (Entity.ESS.HUD.Multiplayer, false);
		Entity.ESS.CurrentMode = Entity.ESS.Mode.WWWMapSelectWait;
		// Drops any army held from an earlier room, so it cannot be loaded into the game that is
		// about to start.
		ReceivedBeforeColorPicked = null;
	}

	protected override void OnPhotonPlayerConnected_IsMasterClient()
	{
		Lo.g("www.OnPhotonPlayerConnected_IsMasterClient");
		Constant.KD.MainScene.HUDShow(Entity.ESS.HUD.Multiplayer, false);
		// On the master the multiplayer HUD gives way to the victory-type panel, and the game that
		// follows uses the choice made there.
		Entity.ESS.CurrentMode = Entity.ESS.Mode.VictoryType;
		Constant.KD.MainScene.HUDShow(Entity.ESS.HUD.VictoryType, true);
	}

	protected override void OnReceiveTurn_WWWReceiveTurn(Turn turn)
	{
		Lo.g("www.OnReceiveTurn_WWWReceiveTurn");
		Constant.KD.MainScene.WWWReceiveTurn(turn);
	}
	
	/// <summary>
	/// The received units belong to the other side. The master loads them as Player2 and the
	/// joining client loads them as Player1, once its colour is picked.
	/// </summary>
	protected override void OnReceiveUnitsAndTerrain_LoadUnitsAndTerrain(UnitsAndTerrainSerializable uat)
	{
		Lo.g("OnReceiveUnitsAndTerrain_LoadUnitsAndTerrain","KD.GameControl.PlayingAsOpponent.PlayerID=",SydeNia.Device.Constant.KD.GameControl.PlayingAsOpponent.PlayerID,"uat.TeamColor=",uat.TeamColor,"uat.TeamColor=",(WESS.TeamColor)uat.TeamColor);

		if(Master)
		{
			Constant.KD.MainScene.LoadUnitsAndTerrain(Engine.Entity.Players.Player2, uat, false);
		}
		else if(!ColorPicked)
		{
			// Only the latest army is kept: a second arrival before the pick replaces the first,
			// and nothing is loaded until WWWSlavePostGettingMapData runs.
			ReceivedBeforeColorPicked = uat;
		}
		else
		{
			Constant.KD.MainScene.LoadUnitsAndTerrain(Engine.Entity.Players.Player1, uat, false);
		}
	}

	protected override void PostMapChoice_Extra ()
	{
		Lo.g("www.PostMapChoice_Extra");
		Entity.ESS.CurrentMode = Entity.ESS.Mode.Colors;
		Constant.KD.MainScene.HUDShow(Entity.ESS.HUD.Color, true);
		Constant.KD.MainScene.HUDShow(Entity.ESS.HUD.DragonColor, true);
	}
	
	protected override UnitsAndTerrainSerializable SendUnitsAndTerrain_GetUnitsAndTerrainForWWW()
	{
		Lo.g("www.SendUnitsAndTerrain_GetUnitsAndTerrainForWWW");
		// Sends the army of the local human player, looked up by PlayingAsHuman's PlayerID, and
		// the other side loads it as its opponent.
		return SydeNia.Device.Constant.KD.GameControl.GetUnitsAndTerrainForWWW(false, SydeNia.Device.Constant.KD.GameControl.PlayingAsHuman.PlayerID);
	}

	protected override void OnVictoryTypeChoosen_Extra (int vicType)
	{
		Lo.g("www.OnVictoryTypeChoosen_Extra",vicType);
		string s = "nothing.";
		// An int that matches none of the four cases changes no victory setting, and the status
		// then reads "Victory type choosen as nothing.".
		switch((Engine.Entity.Victories.VictoryType)vicType)
		{
		case Engine.Entity.Victories.VictoryType.KillAllHumans: s = "Kill All Humans";
			KD.MainScene.VicType = Engine.Entity.Victories.VictoryType.KillAllHumans;
			KD.GameControl.VictorySetup(WESS.VictoryType.KillAllUnits, Engine.Entity.Victories.KillAllHumans);
			KD.MainScene.VictoryTypeString = Engine.Constant.CKE.ConstantStrings.KillAllHumans; break;
		case Engine.Entity.Victories.VictoryType.Dragoncide: s = "Dragoncide";
			KD.MainScene.VicType = Engine.Entity.Victories.VictoryType.Dragoncide;
			// Dragoncide and Regicide share the KillArchetype rule and differ only in the victory
			// object passed with it.
			KD.GameControl.VictorySetup(WESS.VictoryType.KillArchetype, Engine.Entity.Victories.Dragoncide);
			KD.MainScene.VictoryTypeString = Engine.Constant.CKE.ConstantStrings.Dragoncide; break;
		case Engine.Entity.Victories.VictoryType.Regicide: s = "Regicide";
			KD.MainScene.VicType = Engine.Entity.Victories.VictoryType.Regicide;
			KD.GameControl.VictorySetup(WESS.VictoryType.KillArchetype, Engine.Entity.Victories.Regicide);
			KD.MainScene.VictoryTypeString = Engine.Constant.CKE.ConstantStrings.Regicide; break;
		case Engine.Entity.Victories.VictoryType.CaptureCastle: s = "Capture the Castle";
			KD.MainScene.VicType = Engine.Entity.Victories.VictoryType.CaptureCastle;
			KD.GameControl.VictorySetup(WESS.VictoryType.CaptureTerrainType, Engine.Entity.Victories.CaptureCastle);
			KD.MainScene.VictoryTypeString = Engine.Constant.CKE.ConstantStrings.CaptureCastle; break;
		}
		WWWStatus.text = "Victory type choosen as " + s;
	}

	protected override void OnMapTypeChoosen_Extra (int mapType)
	{
		Lo.g("www.OnMapTypeChoosen_Extra");
		// The int is cast straight to MapType without a range check.
		Constant.KD.MapDisplayControl.MapType = (Engine.Constant.DWESS.MapType)mapType;
		Entity.ESS.CurrentMode = Entity.ESS.Mode.Colors;
		Constant.KD.MainScene.HUDShow(Entity.ESS.HUD.Color, true);
		Constant.KD.MainScene.HUDShow(Entity.ESS.HUD.DragonColor, true);
	}

	protected override void OnPhotonPlayerDisconnected_Extra()
	{
		Lo.g("www.OnPhotonPlayerDisconnected_Extra");
		Constant.KD.MainScene.Reset();
	}
	
	protected override void WWWSlavePostGettingMapData()
	{
		Lo.g("www.WWWSlavePostGettingMapData");
		if(ReceivedBeforeColorPicked != null)
		{
			// The held army is loaded before MainScene's post-map step runs, so that step already
			// sees the opponent's units.
			Constant.KD.MainScene.LoadUnitsAndTerrain(Engine.Entity.Players.Player1, ReceivedBeforeColorPicked, false);
			// Cleared after loading, so a later call does not load the same army a second time.
			ReceivedBeforeColorPicked = null;
		}
		Constant.KD.MainScene.WWWSlavePostGettingMapData ();
	}
	
	protected override void OnReceiveMap_Extra(string xml)
	{
		Lo.g("www.OnReceiveMap_Extra");
		Constant.KD.GameControl.SetupMap(xml);

		// The map is set up from the XML and redrawn before any units are loaded onto it.
		Constant.KD.MapDisplayControl.RedrawMap();

		// Goes on to unit loading only if the colour is already picked. Otherwise the map stays
		// set up here and no units are loaded.
		if(ColorPicked)
		{
			WWWSlavePostGettingMapData ();
		}
	}

	protected override void SendTurn_NextOpponentTurn()
	{
		Lo.g("www.SendTurn_NextOpponentTurn");
		// The turn text is refreshed before control passes to the opponent's turn.
		Constant.KD.MainScene.WhoseTurnText();
		Constant.KD.GameControl.NextOpponentTurn();
	}
}
}
