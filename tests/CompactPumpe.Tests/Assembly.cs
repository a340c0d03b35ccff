// The test host may crash in libgdiplus when forms are built on several threads at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
