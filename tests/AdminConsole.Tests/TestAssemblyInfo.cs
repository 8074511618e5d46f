using Xunit;

// The programs keep their settings in static members (SharedInstance, MainApp): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
