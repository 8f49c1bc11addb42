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
            // Trial division by every value from 2 up to number minus one; inputs below 2 skip the
            // loop and report true.
            for (int i = 2; i < number; i++)
                if (number % i == 0)
                    return false;

            return true;
        }
    }
}
