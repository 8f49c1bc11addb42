/*
 * The static constructor calls Initialize, which has an empty body, on first use.
 */
using System.Runtime.CompilerServices;
namespace Bootstrap
{
	internal static class Bootstrapper
	{
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static Bootstrapper()
		{
			Initialize();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}
	}
}
