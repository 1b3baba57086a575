// The tests share the engine stand-in's static state (UnityHost, the sessions' singletons): run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
