using System.Runtime.CompilerServices;

// Several of the plug-in's job classes are internal (the call state texts); the tests use them
// directly because loading the whole plug-in builds WPF views, which the test runtime lacks.
[assembly: InternalsVisibleTo("Zydesk.Tests")]
