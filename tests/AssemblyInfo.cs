using Xunit;

// The engine stand-in and the event dispatcher are one per process: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
