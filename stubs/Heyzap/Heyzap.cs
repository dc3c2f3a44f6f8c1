// Stand-in for the Heyzap ads SDK (old SDK, global namespace): there is no ad service; starting
// does nothing and no ad is ever available.

/// <summary>The SDK's start.</summary>
public static class HeyzapAds
{
	/// <summary>No options.</summary>
	public const int FLAG_NO_OPTIONS = 0;

	/// <summary>Does nothing.</summary>
	public static void start(string publisher_id, int options) { }
}

/// <summary>Full-screen ads.</summary>
public static class HZInterstitialAd
{
	/// <summary>Always false: no ad.</summary>
	public static bool isAvailable(string tag) { return false; }
	/// <summary>Does nothing.</summary>
	public static void show(string tag) { }
}
