using Xunit;

// Many tests create forms; Mono's Windows Forms is not thread-safe, so test classes run one
// after another instead of in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
