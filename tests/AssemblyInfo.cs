using Xunit;

// The tests share static game state (KD, PlayerPrefs), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
