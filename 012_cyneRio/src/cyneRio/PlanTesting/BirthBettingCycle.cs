/*
 * Rebuilds a test plan's betting cycle as one entry per upcoming issue, keeping its old multiples.
 * It asks FunHelper for issue numbers starting after the latest draw and refills PlanCycleCache
 * with multiple 1 for each issue. It then copies the old multiples back by position.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using zalvaVia;
using zenleNo.Enums;
using System.Linq;
namespace cyneRio.PlanTesting
{
    class BirthBettingCycle
    {
        /// <summary>
        /// 生成追投计划奖金测试投注内容
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartBirthBettingCycle(EGameType gameType, PlanTestItem planTestData, int cycleCount)
        {
            string currentIssue = App.AppCoreProject.LotteryData.Last().LottIssue;
            List<string> issueList=FunHelper.GetNetIssueList(gameType, currentIssue, 0, cycleCount);
            // Clones are taken before Clear so the old multiples outlive the reset; e.g. old
            // multiples 1,2,4,8 and three new issues give 1,2,4, while a fifth new issue would
            // keep 1.
            List<CBettingContent> list =  planTestData.PlanCycleCache.Select(a => (CBettingContent)a.Clone()).ToList();
            planTestData.PlanCycleCache.Clear();
            foreach (string issueItem in issueList)
            {
                planTestData.PlanCycleCache.Add(new CBettingContent()
                {
                    PlanIssue = issueItem,
                    PlanMultiple = 1
                });
            }
            for (int i = 0; i < list.Count; i++)
            {
                if (planTestData.PlanCycleCache.Count > i)
                {
                    planTestData.PlanCycleCache[i].PlanMultiple = list[i].PlanMultiple;
                }
            }
            list.Clear();
        }

    }
}
