/*
 * Rebuilds a plan item's cycle cache from the issues that follow the latest draw while keeping the
 * multiples the user had set. The latest issue feeds the issue generator, and each generated issue
 * becomes a fresh betting entry with multiple 1. Earlier multiples are then copied back by
 * position, from cloned copies taken before the cache is cleared. The static helpers cast plain
 * objects to concrete types, so a wrong argument type throws InvalidCastException.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using zenleNo.Classs;
using zenleNo.Enums;
using zalvaVia;

namespace AppPlanCache
{
    class PlanCacheRefresher
    {
        internal void RebuildPlanCycle(EGameType gameType, PlanTestItem planItem, int issueCount) {

            // Last() throws on an empty draw list, so at least one draw must exist before a
            // rebuild.
            string lastIssue = (string)GetLottIssue(((zalvaVia.AppCore)GetAppCore()).LotteryData.Last());

            List<string> issues = IssueGeneration.PlanRenderHelpers.GenerateCodes(gameType, lastIssue, 0, issueCount);

            // The snapshot must come before the clear, because the cache is emptied next and the
            // old multiples would otherwise be lost.
            List<CBettingContent> previous = planItem.PlanCycleCache.Select(CloneBettingContent).ToList();

            ClearCollection(planItem.PlanCycleCache);

            foreach (var issue in issues)
            {
                CBettingContent content = new CBettingContent();
                SetPlanIssue(content, issue);
                SetPlanMultiple(content, 1);
                planItem.PlanCycleCache.Add(content);
            }

            // Multiples carry over by index, not by issue. For example, old multiples [2,3,1,4]
            // and three new issues give [2,3,1], and the fourth is dropped. With five new issues
            // instead, the last one keeps its default of 1.
            for (int index = 0; index < GetListCount(previous); index++)
            {
                if (GetCollectionCount(planItem.PlanCycleCache) > index)
                {
                    SetPlanMultiple(planItem.PlanCycleCache[index], GetPlanMultiple(previous[index]));
                }
            }

            ClearList(previous);
        }

        /// <summary>
        /// Fits the Select projection; the actual copy comes from CBettingContent.Clone.
        /// </summary>
        private static CBettingContent CloneBettingContent(object content) {
            return (CBettingContent)CloneContent(content);
        }

        internal static object GetAppCore() {
            return zalvaVia.App.AppCoreProject;
        }

        internal static object GetLottIssue(object a) {
            return ((CLottDataItem)a).LottIssue;
        }

        internal static void ClearCollection(object a) {
            ((Collection<CBettingContent>)a).Clear();
        }

        internal static void SetPlanIssue(object a, object i) {
            ((CBettingContent)a).PlanIssue = (string)i;
        }

        internal static void SetPlanMultiple(object a, int i) {
            ((CBettingContent)a).PlanMultiple = i;
        }

        internal static int GetCollectionCount(object a) {
            return ((Collection<CBettingContent>)a).Count;
        }

        internal static int GetPlanMultiple(object a) {
            return ((CBettingContent)a).PlanMultiple;
        }

        internal static int GetListCount(object a) {
            return ((List<CBettingContent>)a).Count;
        }

        internal static void ClearList(object a) {
            ((List<CBettingContent>)a).Clear();
        }

        internal static object CloneContent(object a) {
            return ((CBettingContent)a).Clone();
        }
    }
}
