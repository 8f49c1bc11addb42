using System.Runtime.CompilerServices;

namespace Primes
{
    internal class PrimeChecker
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsPrime(int number)
        {
            // Trial division by every value below number, so cost grows linearly. 0 and negative
            // inputs are not prime; 1 skips the loop and reports true, as the games' prime lists
            // (01,02,03,05,07) count it.
            if (number < 1)
            {
                return false;
            }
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
