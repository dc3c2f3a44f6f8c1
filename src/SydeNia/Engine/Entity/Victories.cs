/*
 * Describes the win conditions as an enum naming them, plus tables that map each player ID to a
 * target ID: an archetype ID for Regicide and Dragoncide, and a terrain type ID for CaptureCastle.
 * Each table is built on first read under one Lock shared by all three, and building it reads
 * Players, Archetypes and TerrainTypes, so the first read also runs those classes' initialisers.
 */
using System;
using System.Collections.Generic;

namespace SydeNia.Engine.Entity
{
	public static class Victories
	{
		public enum VictoryType
		{
			KillAllHumans = 0,
			Regicide = 1,
			Dragoncide = 2,
			CaptureCastle = 3,
		}

		private static object Lock = new Object();

		/// <summary>
		/// A plain public field left null, with no lazy builder like the three tables below.
		/// </summary>
		public static Dictionary<int, int> KillAllHumans = null;

		private static Dictionary<int, int> _Regicide = null;
		public static Dictionary<int, int> Regicide
		{
			get
			{
				lock (Lock)
					if (_Regicide != null)
						return _Regicide;

				lock (Lock)
				{
					if (_Regicide != null)
						return _Regicide;

					_Regicide = new Dictionary<int, int>();
					_Regicide.Add(Players.Player1.PlayerID, Archetypes.Queen.ArchetypeID);
					_Regicide.Add(Players.Player2.PlayerID, Archetypes.Queen.ArchetypeID);
					return _Regicide;
				}
			}
		}

		private static Dictionary<int, int> _Dragoncide = null;
		public static Dictionary<int, int> Dragoncide
		{
			get
			{
				lock (Lock)
					if (_Dragoncide != null)
						return _Dragoncide;

				lock (Lock)
				{
					if (_Dragoncide != null)
						return _Dragoncide;

					_Dragoncide = new Dictionary<int, int>();
					_Dragoncide.Add(Players.Player1.PlayerID, Archetypes.Dragonknight.ArchetypeID);
					_Dragoncide.Add(Players.Player2.PlayerID, Archetypes.Dragonknight.ArchetypeID);
					return _Dragoncide;
				}
			}
		}

		private static Dictionary<int, int> _CaptureCastle = null;
		public static Dictionary<int, int> CaptureCastle
		{
			get
			{
				lock (Lock)
					if (_CaptureCastle != null)
						return _CaptureCastle;

				lock (Lock)
				{
					if (_CaptureCastle != null)
						return _CaptureCastle;

					// Each player is paired with the other player's castle: Player1 (ID 1) maps to
					// 11, CastlePlayer2, and Player2 (ID 2) maps to 10, CastlePlayer1.
					_CaptureCastle = new Dictionary<int, int>();
					_CaptureCastle.Add(Players.Player1.PlayerID, TerrainTypes.CastlePlayer2.TerrainTypeID);
					_CaptureCastle.Add(Players.Player2.PlayerID, TerrainTypes.CastlePlayer1.TerrainTypeID);
					return _CaptureCastle;
				}
			}
		}
	}
}
