using Xunit;

// The program's forms, static settings and databases are shared: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
