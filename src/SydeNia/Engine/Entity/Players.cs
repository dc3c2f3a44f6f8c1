using System;
using System.Collections.Generic;
using BriveVia.Engine.Entity;
using static BriveVia.Engine.Constant.WESS;

namespace SydeNia.Engine.Entity
{
	/// <summary>
	/// Player1 is the human player (red) and Player2 is the computer player (blue), with PlayerIDs
	/// 1 and 2. The victory maps key on these IDs.
	/// </summary>
	public static class Players
	{
		private static object Lock = new Object();

		/// <summary>
		/// Strategies.Human must already be initialised when this runs. Static field initialisers
		/// in another class run before that class's fields are first used, so here it is non-null.
		/// </summary>
		public static Player Player1 = new Player()
		{
			IsComputer = false,
			Name = "Player1",
			PlayerID = 1,
			Strat = Strategies.Human,
			WorldGamerID = new Guid?(),
			Color = TeamColor.Red,
		};

		public static Player Player2 = new Player()
		{
			IsComputer = true,
			Name = "Player2",
			PlayerID = 2,
			Strat = Strategies.Neutral,
			WorldGamerID = new Guid?(),
			Color = TeamColor.Blue,
		};

		private static Dictionary<int,Player> _PlayersByPlayerID = null;
		public static Dictionary<int,Player> PlayersByID
		{
			get
			{
				lock (Lock)
					if (_PlayersByPlayerID != null)
						return _PlayersByPlayerID;

				lock (Lock)
				{
					if (_PlayersByPlayerID != null)
						return _PlayersByPlayerID;

					_PlayersByPlayerID = new Dictionary<int,Player>();
					_PlayersByPlayerID.Add(Player1.PlayerID, Player1);
					_PlayersByPlayerID.Add(Player2.PlayerID, Player2);
				}

				return _PlayersByPlayerID;
			}
		}
	}
}
