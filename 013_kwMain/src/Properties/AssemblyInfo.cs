using System.Reflection;

// Missing from the first commit. ixdaDex's user load and advert updater send the file version of
// the program (Application.ResourceAssembly, this entry assembly) to the server.
[assembly: AssemblyTitle("kwMain")]
[assembly: AssemblyProduct("kwMain")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("2021.1.5.0")]
