// Windows Forms under Mono: test classes that show forms must not run side by side.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
