// The UI tests share Mono's one WinForms driver: run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
