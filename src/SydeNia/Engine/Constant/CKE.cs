/*
 * Holds string constants only: terrain names, turn and goal captions, map-type labels, placement
 * refusal messages and leaderboard ids. Nothing here runs code or keeps state.
 */
namespace SydeNia.Engine.Constant
{
	/// <summary>
	/// Constants of the game: the texts it shows and its leaderboard ids.
	/// </summary>
	public static class CKE
	{
		/// <summary>
		/// Terrain names and the texts the game shows.
		/// </summary>
		public static class ConstantStrings
		{
			/// <summary>
			/// Because these are const, the compiler copies each value into every caller. A changed
			/// text therefore reaches only the assemblies that are rebuilt, and stays the same in
			/// any assembly that is not.
			/// </summary>
			public const string Water = "Water";
			public const string Grass = "Grass";
			public const string Hill = "Hill";
			public const string Forest = "Forest";
			public const string ForestHill = "Forest hill";
			public const string Mountain = "Mountain";
			public const string Volcano = "Volcano";
			public const string Bridge = "Bridge";
			public const string Castle = "Castle";
			public const string YourTurn = "Your turn";
			public const string OpponentsTurn = "Opponent's turn";
			public const string KillAllHumans = "Kill all humans";
			public const string Dragoncide = "Dragoncide";
			public const string Regicide = "Regicide";
			public const string CaptureCastle = "Capture castle";
			public const string MapTypeBuyFullVersion = "Buy full version";
			public const string MapTypeQuestionMark = "?";
			public const string MapTypeRandom = "Random";
			/// <summary>
			/// Place is the placement caption. The four messages after it each name one reason a
			/// square is refused during placement.
			/// </summary>
			public const string Place = "Place";
			public const string YouCannotPlaceThatOverABridge = "You cannot place that over a bridge";
			public const string YouCannotPlaceThatOverWater = "You cannot place that over water";
			public const string YouCannotPlaceThatThereAlreadyPlaced = "You cannot place that there, already placed";
			public const string YouCanOnlyPlaceInHighlightedArea = "You can only place in the highlighted area";
		}

		/// <summary>
		/// Leaderboard ids passed to Multiplayer.Setup.
		/// </summary>
		public static class Leaderboard
		{
			/// <summary>
			/// These ids are also const, so renaming one changes the board id in every rebuilt
			/// caller at once.
			/// </summary>
			public const string RatingWWW = "RatingWWW";
			public const string Easy = "Easy";
			public const string Normal = "Normal";
			public const string Hard = "Hard";
		}
	}
}
