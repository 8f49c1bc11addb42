using Xunit;

// The parts keep their state in the static hub zalvaVia.App (current game, draws, settings), so
// tests that set it must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
