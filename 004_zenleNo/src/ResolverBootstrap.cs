/// <summary>
/// Touching this type registers the resource resolver through its static constructor.
/// </summary>
internal class ResolverBootstrap
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static ResolverBootstrap()
    {
        // Runs once per application domain, before the first use of this type.
        ResolverBootstrap.EnsureResourceResolver();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void EnsureResourceResolver()
    {
        EmbeddedResources.EmbeddedResourceResolver.Register();
    }
}
