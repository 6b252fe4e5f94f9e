using Xunit;

// The parts keep their context in statics (AppManager, settings, folders): the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
