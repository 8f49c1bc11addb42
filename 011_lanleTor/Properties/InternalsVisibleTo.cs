// CpApi cannot load under Mono (its signatures name WPF types), so the tests call the internal
// classes that CpApi hands each number rule to.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
