// Stand-in for the Google Play Games plugin (GooglePlayGames.PlayGamesPlatform): no sign-in
// service; a local player is always signed in, and the best score per leaderboard is kept in memory.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	/// <summary>The scores service.</summary>
	public class PlayGamesPlatform : ISocialPlatform
	{
		static PlayGamesPlatform instance;
		readonly Dictionary<string, long> best = new Dictionary<string, long>();

		/// <summary>Whether the plugin logs (unused).</summary>
		public static bool DebugLogEnabled { get; set; }

		/// <summary>Makes it Social.Active and returns it (one instance, kept).</summary>
		public static PlayGamesPlatform Activate()
		{
			instance = instance ?? new PlayGamesPlatform();
			Social.Active = instance;
			return instance;
		}

		/// <summary>Signs a local player in: callback(true).</summary>
		public void Authenticate(Action<bool> callback)
		{
			callback(true);
		}

		/// <summary>Keeps the score if it is the board's best; callback(true).</summary>
		public void ReportScore(long score, string board, Action<bool> callback)
		{
			long old;
			if (!best.TryGetValue(board, out old) || score > old)
			{
				best[board] = score;
			}
			callback(true);
		}

		/// <summary>Prints the kept scores.</summary>
		public void ShowLeaderboardUI()
		{
			Console.WriteLine("Leaderboards:");
			foreach (var p in best)
			{
				Console.WriteLine("  " + p.Key + ": " + p.Value);
			}
		}
	}
}
