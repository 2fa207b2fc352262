using Xunit;

// The tests set process-wide state such as the MELROTRA folder, so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
