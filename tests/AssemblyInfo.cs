// The Unity stand-in keeps its scene and clock in static state.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
