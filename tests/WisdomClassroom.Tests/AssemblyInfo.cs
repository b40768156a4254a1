using Xunit;

// The app keeps one container, one Forms application and one stand-in device per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
