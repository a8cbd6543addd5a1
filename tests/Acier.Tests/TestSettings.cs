using Xunit;

// The game keeps global state (the player loop, PlayerPrefs, singletons): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
