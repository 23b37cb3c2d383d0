// Stands in for the native CAD host: the host program (thcad.exe) and the tests reach the internal entry
// points of Seltevel (raisers, Initialize, CleanUp, the stand-in's hooks).
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("thcad")]
[assembly: InternalsVisibleTo("THCAD.Tests")]
