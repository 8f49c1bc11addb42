// The tests call the classes Cplan hands each job to: Cplan itself names BitmapSource in its
// interface and cannot load where WPF is missing (the tests run on Mono).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
