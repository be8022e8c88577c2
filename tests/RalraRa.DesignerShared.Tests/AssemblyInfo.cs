// Windows Forms under Mono wants one thread at a time: the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
