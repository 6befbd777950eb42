// The UI tests share Mono's one WinForms driver, which belongs to the first thread that uses it:
// run them one at a time, all on one thread.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true, MaxParallelThreads = 1)]
