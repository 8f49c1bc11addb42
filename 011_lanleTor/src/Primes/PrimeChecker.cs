using System.Runtime.CompilerServices;

namespace Primes
{
    internal class PrimeChecker
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsPrime(int number)
        {
            // Trial division by every value below number, so cost grows linearly. Inputs below 2
            // skip the loop and report true.
            for (int divisor = 2; divisor < number; divisor++)
            {
                if ((number % divisor) == 0)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
