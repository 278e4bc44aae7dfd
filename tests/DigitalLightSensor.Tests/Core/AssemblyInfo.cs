// The emulated board is one device and Mono's forms are not safe across test threads: run one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
