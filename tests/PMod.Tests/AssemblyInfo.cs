using Xunit;

// The game's singletons are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
