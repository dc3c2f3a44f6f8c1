// Stand-in for Unity's social API (UnityEngine.Social, UnityEngine.SocialPlatforms): only the
// active platform, which the Google Play Games stand-in sets.
using System;

namespace UnityEngine.SocialPlatforms
{
	/// <summary>A scores service.</summary>
	public interface ISocialPlatform
	{
		/// <summary>Reports a score to a leaderboard.</summary>
		void ReportScore(long score, string board, Action<bool> callback);
		/// <summary>Shows the leaderboards.</summary>
		void ShowLeaderboardUI();
	}
}

namespace UnityEngine
{
	/// <summary>Access to the active scores service.</summary>
	public static class Social
	{
		/// <summary>The active service (null until one is activated).</summary>
		public static SocialPlatforms.ISocialPlatform Active { get; set; }
	}
}
