/*
 * Produces, for a game group, a dictionary with one key per drawable number in that group's
 * inclusive range, each starting at 0. The missing analysis then overwrites these values with
 * counts.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using zenleNo.Enums;

namespace elvaDex.FunHelper
{
    internal static class FunHelper
    {
        /// <summary>
        /// 获取游戏玩法组的号码信息.
        /// </summary>
        /// <param name="gameTypeGroup">游戏玩法组</param>
        /// <returns>返回号码及其初始值.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Dictionary<int, int> GetGameTypeGroupInfo(EGameTypeGroup gameTypeGroup)
        {
            int minNumb = -1;
            int maxNumb = -1;

            // Ranges are inclusive: SSC gives keys 0 to 9 (ten entries), and LHC gives 1 to 49.
            // SSC, SSL and XY28 share the range 0 to 9.
            switch (gameTypeGroup)
            {
                case EGameTypeGroup.SSC:
                    minNumb = 0;
                    maxNumb = 9;
                    break;
                case EGameTypeGroup.PK10:
                    minNumb = 1;
                    maxNumb = 10;
                    break;
                case EGameTypeGroup.C11X5:
                    minNumb = 1;
                    maxNumb = 11;
                    break;
                case EGameTypeGroup.K3:
                    minNumb = 1;
                    maxNumb = 6;
                    break;
                case EGameTypeGroup.KL10:
                    minNumb = 1;
                    maxNumb = 20;
                    break;
                case EGameTypeGroup.KL8:
                    minNumb = 1;
                    maxNumb = 80;
                    break;
                case EGameTypeGroup.SSL:
                    minNumb = 0;
                    maxNumb = 9;
                    break;
                case EGameTypeGroup.XY28:
                    minNumb = 0;
                    maxNumb = 9;
                    break;
                case EGameTypeGroup.LHC:
                    minNumb = 1;
                    maxNumb = 49;
                    break;
            }

            Dictionary<int, int> result = new Dictionary<int, int>();
            // Any group not listed leaves both bounds at -1, so the loop runs once and the
            // dictionary holds the single key -1.
            for (int numb = minNumb; numb < maxNumb + 1; numb++)
            {
                result[numb] = 0;
            }

            return result;
        }
    }
}
