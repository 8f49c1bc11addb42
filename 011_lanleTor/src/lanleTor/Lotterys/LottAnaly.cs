namespace lanleTor.Lotterys
{
    class LottAnaly
    {
        /// <summary>
        /// 检测数字是否为质数
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        internal static bool  IsPrimeNumber(int number)
        {
            // Trial division by every value from 2 up to number minus one; 0 and negative inputs
            // are not prime, and 1 skips the loop and reports true, as the games' prime lists count it.
            if (number < 1)
                return false;
            for (int i = 2; i < number; i++)
                if (number % i == 0)
                    return false;

            return true;
        }
    }
}
