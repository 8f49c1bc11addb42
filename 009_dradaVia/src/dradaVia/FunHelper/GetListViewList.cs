/*
 * Turns each lottery family's enums into ListViewChoiceItem lists for list-view pickers, with one
 * public method per picker. Each grouped list is built the same way: Enum.GetNames lists an item
 * enum's member names, and each name is split on '_'. Its first segment is parsed as a member of
 * the matching *_Group enum, so an item named JiChu_DaXiao lands in group JiChu. The private
 * GetPlanChioceItemEnums supplies the shared item list for the choice, index-trend and index-sum
 * methods, which then group by that parsed group and differ only in duplication, filtering and
 * which groups start open. The chart and plan-test methods read their own enums in the same way,
 * while the position method builds a flat list with no groups.
 */
using zenleNo.Enums;
using zenleNo.Structs;

using System;
using System.Collections.Generic;
using System.Linq;

using SSC = zenleNo.SSC;
using PK10 = zenleNo.PK10;
using C11X5 = zenleNo.C11X5;
using K3 = zenleNo.K3;
using KL10 = zenleNo.KL10;
using KL8 = zenleNo.KL8;
using XY28 = zenleNo.XY28;
using SSL = zenleNo.SSL;
using LHC = zenleNo.LHC;

namespace dradaVia.FunHelper
{
    /// <summary>
    /// 获取彩种可供选择的项目列表
    /// </summary>
    internal class GetListViewList
    {
        /// <summary>
        /// 获取彩种--选号项目列表
        /// </summary>
        /// <param name="gameGroup"></param>
        /// <returns></returns>
        internal List<ListViewChoiceItem> GetChoiceItemList(EGameTypeGroup gameGroup)
        {
            List<ListViewChoiceItem> rtn = new List<ListViewChoiceItem>();

            // Pairs come back as (item, group) in Enum.GetNames order, which is the items'
            // underlying-value order. An unlisted family yields an empty list rather than null, so
            // the GroupBy below never sees null.
            List<KeyValuePair<Enum, Enum>> playItems = GetPlanChioceItemEnums(gameGroup);

            bool isSure;
            // Nothing is ever added to this list, so IsOpenGroup below is false for every item and
            // every group starts collapsed.
            List<Enum> openGroupItems = new List<Enum>();
            #region 添加 玩法集合
            // GroupBy orders groups by where their first item appears and keeps enum order inside
            // each group, so items of one group are pulled together. For example, names A_x, B_y,
            // A_z come out as A_x, A_z, then B_y. Boxed enums compare by type and value, so
            // grouping on the Enum-typed Value works.
            foreach (var group in playItems.GroupBy(a => a.Value))
            {
                // Each group is written out twice in a row: first all its items with IsSure true,
                // then the same items again with IsSure false. A group of 3 items yields 6
                // entries, and because every item belongs to exactly one group, the result holds
                // twice the item count.
                for (int i = 0; i < 2; i++)
                {
                    // Pass i = 0 gives true and pass i = 1 gives false, so the true copies of a
                    // group always come before its false copies.
                    isSure = i < 1;
                    foreach (var item in group)
                    {
                        rtn.Add(new ListViewChoiceItem()
                        {
                            Name = item.Key,
                            GroupItem = new ListViewChoiceItemGroup()
                            {
                                GroupName = item.Value,
                                IsOpenGroup = openGroupItems.Contains(item.Value)
                            },
                            IsSure = isSure
                        });
                    }
                }
            }
            #endregion
            return rtn;
        }
        /// <summary>
        /// 获取彩种--计划测试项目列表
        /// </summary>
        /// 
        /// <param name="gameGroup"></param>
        /// <returns></returns>
        internal List<ListViewChoiceItem> GetChoiceItemPlanTest(EGameTypeGroup gameGroup)
        {
            // Stays null for any family whose case does not assign it, including XY28, which has
            // no case and falls to default. The null check further down then returns an empty
            // list.
            List<KeyValuePair<Enum, Enum>> playItems = null;
            switch (gameGroup)
            {
                case EGameTypeGroup.SSC:
                    // Enum.Parse throws ArgumentException when the text before the first '_' is
                    // not a defined member of the _Group enum, so every plan-test item name must
                    // start with a group name. A name with no '_' is parsed whole as the group
                    // name.
                    playItems = Enum.GetNames(typeof(SSC.Enums.EChoicePlanTestItem)).Select(a => new { a, nameSp = a.Split('_') }).Select(a => new KeyValuePair<Enum, Enum>(
                            (SSC.Enums.EChoicePlanTestItem)Enum.Parse(typeof(SSC.Enums.EChoicePlanTestItem), a.a),
                           (SSC.Enums.EChoicePlanTestItem_Group)Enum.Parse(typeof(SSC.Enums.EChoicePlanTestItem_Group), a.nameSp[0]))).ToList();
                    break;
                case EGameTypeGroup.PK10:
                    // Same split-and-parse as the SSC case, against the PK10 plan-test item and
                    // group enums; the same prefix rule applies.
                    playItems = Enum.GetNames(typeof(PK10.Enums.EChoicePlanTestItem)).Select(a => new { a, nameSp = a.Split('_') }).Select(a => new KeyValuePair<Enum, Enum>(
                             (PK10.Enums.EChoicePlanTestItem)Enum.Parse(typeof(PK10.Enums.EChoicePlanTestItem), a.a),
                            (PK10.Enums.EChoicePlanTestItem_Group)Enum.Parse(typeof(PK10.Enums.EChoicePlanTestItem_Group), a.nameSp[0]))).ToList();
                    break;
                case EGameTypeGroup.C11X5:
                    // Same split-and-parse against the C11X5 plan-test enums.
                    playItems = Enum.GetNames(typeof(C11X5.Enums.EChoicePlanTestItem)).Select(a => new { a, nameSp = a.Split('_') }).Select(a => new KeyValuePair<Enum, Enum>(
                             (C11X5.Enums.EChoicePlanTestItem)Enum.Parse(typeof(C11X5.Enums.EChoicePlanTestItem), a.a),
                            (C11X5.Enums.EChoicePlanTestItem_Group)Enum.Parse(typeof(C11X5.Enums.EChoicePlanTestItem_Group), a.nameSp[0]))).ToList();
                    break;
                // K3, SSL, KL10, LHC and KL8 build no plan-test items, so these families get
                // an empty list.
                case EGameTypeGroup.K3:
                    break;
                case EGameTypeGroup.SSL:
                    break;
                case EGameTypeGroup.KL10:
                    break;
                case EGameTypeGroup.LHC:
                    break;
                case EGameTypeGroup.KL8:
                    break;
                default:
                    break;
            }

            List<ListViewChoiceItem> rtn = new List<ListViewChoiceItem>();
            #region 添加 玩法集合
            // Guards the families the switch left null, so they return an empty list instead of
            // throwing in GroupBy.
            if (playItems != null)
            {
                // Grouping orders the items by group in order of first appearance, as in
                // GetChoiceItemList, but each item is added only once.
                foreach (var group in playItems.GroupBy(a => a.Value))
                {
                    foreach (var item in group)
                    {
                        // Every plan-test group is marked open, and IsSure is left unassigned
                        // here, unlike the index methods, which set it to true.
                        rtn.Add(new ListViewChoiceItem()
                        {
                            Name = item.Key,
                            GroupItem = new ListViewChoiceItemGroup()
                            {
                                GroupName = item.Value,
                                IsOpenGroup = true
                            }
                        });
                    }
                }
            }
            #endregion
            return rtn;
        }
        /// <summary>
        /// 获取彩种--走势图项目列表
        /// </summary>
        /// <param name="gameGroup"></param>
        /// <returns></returns>
        internal List<ListViewChoiceItem> GetChoiceItemChart(EGameTypeGroup gameGroup)
        {
            // Never filled, so IsOpenGroup is false and every chart group starts collapsed.
            List<Enum> openGroupItems = new List<Enum>();
            List<KeyValuePair<Enum, Enum>> playItems = null;
            // Unlike the plan-test switch, every family here, XY28 included, has its own chart
            // enum. Only a family value without a case reaches default and leaves playItems null.
            switch (gameGroup)
            {
                case EGameTypeGroup.SSC:
                    // The chart item names follow the same rule: the text before the first '_'
                    // must name a member of EChoiceAnalyChart_Group, or Enum.Parse throws.
                    playItems = Enum.GetNames(typeof(SSC.Enums.EChoiceAnalyChart)).Select(a => new { a, nameSp = a.Split('_') }).Select(a => new KeyValuePair<Enum, Enum>(
                            (SSC.Enums.EChoiceAnalyChart)Enum.Parse(typeof(SSC.Enums.EChoiceAnalyChart), a.a),
                           (SSC.Enums.EChoiceAnalyChart_Group)Enum.Parse(typeof(SSC.Enums.EChoiceAnalyChart_Group), a.nameSp[0]))).ToList();
                    break;
                case EGameTypeGroup.PK10:
                    playItems = Enum.GetNames(typeof(PK10.Enums.EChoiceAnalyChart)).Select(a => new { a, nameSp = a.Split('_') }).Select(a => new KeyValuePair<Enum, Enum>(
                             (PK10.Enums.EChoiceAnalyChart)Enum.Parse(typeof(PK10.Enums.EChoiceAnalyChart), a.a),
                            (PK10.Enums.EChoiceAnalyChart_Group)Enum.Parse(typeof(PK10.Enums.EChoiceAnalyChart_Group), a.nameSp[0]))).ToList();
                    break;
                case EGameTypeGroup.C11X5:
                    playItems = Enum.GetNames(typeof(C11X5.Enums.EChoiceAnalyChart)).Select(a => new { a, nameSp = a.Split('_') }).Select(a => new KeyValuePair<Enum, Enum>(
                             (C11X5.Enums.EChoiceAnalyChart)Enum.Parse(typeof(C11X5.Enums.EChoiceAnalyChart), a.a),
                            (C11X5.Enums.EChoiceAnalyChart_Group)Enum.Parse(typeof(C11X5.Enums.EChoiceAnalyChart_Group), a.nameSp[0]))).ToList();
                    break;
                case EGameTypeGroup.K3:
                    // K3 and the cases after it repeat the same pattern against each family's own
                    // chart enums.
                    playItems = Enum.GetNames(typeof(K3.Enums.EChoiceAnalyChart)).Select(a => new { a, nameSp = a.Split('_') }).Select(a => new KeyValuePair<Enum, Enum>(
                             (K3.Enums.EChoiceAnalyChart)Enum.Parse(typeof(K3.Enums.EChoiceAnalyChart), a.a),
                            (K3.Enums.EChoiceAnalyChart_Group)Enum.Parse(typeof(K3.Enums.EChoiceAnalyChart_Group), a.nameSp[0]))).ToList();
                    break;
                case EGameTypeGroup.KL10:
                    playItems = Enum.GetNames(typeof(KL10.Enums.EChoiceAnalyChart)).Select(a => new { a, nameSp = a.Split('_') }).Select(a => new KeyValuePair<Enum, Enum>(
                             (KL10.Enums.EChoiceAnalyChart)Enum.Parse(typeof(KL10.Enums.EChoiceAnalyChart), a.a),
                            (KL10.Enums.EChoiceAnalyChart_Group)Enum.Parse(typeof(KL10.Enums.EChoiceAnalyChart_Group), a.nameSp[0]))).ToList();
                    break;
                case EGameTypeGroup.KL8:
                    playItems = Enum.GetNames(typeof(KL8.Enums.EChoiceAnalyChart)).Select(a => new { a, nameSp = a.Split('_') }).Select(a => new KeyValuePair<Enum, Enum>(
                             (KL8.Enums.EChoiceAnalyChart)Enum.Parse(typeof(KL8.Enums.EChoiceAnalyChart), a.a),
                            (KL8.Enums.EChoiceAnalyChart_Group)Enum.Parse(typeof(KL8.Enums.EChoiceAnalyChart_Group), a.nameSp[0]))).ToList();
                    break;
                case EGameTypeGroup.XY28:
                    playItems = Enum.GetNames(typeof(XY28.Enums.EChoiceAnalyChart)).Select(a => new { a, nameSp = a.Split('_') }).Select(a => new KeyValuePair<Enum, Enum>(
                             (XY28.Enums.EChoiceAnalyChart)Enum.Parse(typeof(XY28.Enums.EChoiceAnalyChart), a.a),
                            (XY28.Enums.EChoiceAnalyChart_Group)Enum.Parse(typeof(XY28.Enums.EChoiceAnalyChart_Group), a.nameSp[0]))).ToList();
                    break;
                case EGameTypeGroup.SSL:
                    playItems = Enum.GetNames(typeof(SSL.Enums.EChoiceAnalyChart)).Select(a => new { a, nameSp = a.Split('_') }).Select(a => new KeyValuePair<Enum, Enum>(
                             (SSL.Enums.EChoiceAnalyChart)Enum.Parse(typeof(SSL.Enums.EChoiceAnalyChart), a.a),
                            (SSL.Enums.EChoiceAnalyChart_Group)Enum.Parse(typeof(SSL.Enums.EChoiceAnalyChart_Group), a.nameSp[0]))).ToList();
                    break;
                case EGameTypeGroup.LHC:
                    playItems = Enum.GetNames(typeof(LHC.Enums.EChoiceAnalyChart)).Select(a => new { a, nameSp = a.Split('_') }).Select(a => new KeyValuePair<Enum, Enum>(
                             (LHC.Enums.EChoiceAnalyChart)Enum.Parse(typeof(LHC.Enums.EChoiceAnalyChart), a.a),
                            (LHC.Enums.EChoiceAnalyChart_Group)Enum.Parse(typeof(LHC.Enums.EChoiceAnalyChart_Group), a.nameSp[0]))).ToList();
                    break;
                default:
                    break;
            }
            List<ListViewChoiceItem> rtn = new List<ListViewChoiceItem>();
            #region 添加 玩法集合
            // Null only for families the switch does not list; they get an empty list.
            if (playItems != null)
            {
                foreach (var group in playItems.GroupBy(a => a.Value))
                {
                    foreach (var item in group)
                    {
                        // IsSure is not assigned for chart items; only the group name and the
                        // collapsed state are set.
                        rtn.Add(new ListViewChoiceItem()
                        {
                            Name = item.Key,
                            GroupItem = new ListViewChoiceItemGroup()
                            {
                                GroupName = item.Value,
                                IsOpenGroup = openGroupItems.Contains(item.Value)
                            }
                        });
                    }
                }
            }
            #endregion
            return rtn;
        }
        /// <summary>
        /// 获取彩种--投注走势项目列表
        /// </summary>
        /// <param name="gameGroup"></param>
        /// <returns></returns>
        internal List<ListViewChoiceItem> GetChoiceItemIndexTrend(EGameTypeGroup gameGroup)
        {
            // Single items to drop whatever their group; only the XY28 case puts anything here.
            List<Enum> disableItems = new List<Enum>();
            List<Enum> disableGroupItems = new List<Enum>();//需要去掉的组
            // SSC, SSL, KL10 and LHC drop nothing, and with no default case, any other family
            // value leaves both lists empty. Compared with GetChoiceItemIndexSum, this list also
            // drops PK10's ZhiHe group and K3's HeZhi group.
            switch (gameGroup)
            {
                case EGameTypeGroup.SSC:
                    break;
                case EGameTypeGroup.PK10:
                    disableGroupItems.Add(PK10.Enums.EChoiceItemList_Group.LongHu);
                    disableGroupItems.Add(PK10.Enums.EChoiceItemList_Group.ZhiHe);
                    break;
                case EGameTypeGroup.C11X5:
                    disableGroupItems.Add(C11X5.Enums.EChoiceItemList_Group.BuDinWeiDan);
                    disableGroupItems.Add(C11X5.Enums.EChoiceItemList_Group.RenXian);

                    break;
                case EGameTypeGroup.K3:
                    disableGroupItems.Add(K3.Enums.EChoiceItemList_Group.HeZhi);
                    break;
                case EGameTypeGroup.SSL:
                    break;
                case EGameTypeGroup.KL10:
                    break;
                case EGameTypeGroup.KL8:
                    disableGroupItems.Add(KL8.Enums.EChoiceItemList_Group.乐趣玩法);
                    break;
                case EGameTypeGroup.XY28:
                    disableItems.Add(XY28.Enums.EChoiceItemList.JiChu_DaXiao);
                    break;
                case EGameTypeGroup.LHC:
                    break;
            }

            List<ListViewChoiceItem> rtn = new List<ListViewChoiceItem>();

            // Same item list as GetChoiceItemList, so every filter entry above must be a member of
            // the same family's EChoiceItemList or EChoiceItemList_Group enum to have any effect.
            List<KeyValuePair<Enum, Enum>> playItems = GetPlanChioceItemEnums(gameGroup);
            // Groups listed here start expanded. Only LHC has any, so every other family's groups
            // start collapsed.
            List<Enum> openGroup = new List<Enum>();
            if (gameGroup == EGameTypeGroup.LHC)
            {
                openGroup.Add(LHC.Enums.EChoiceItemList_Group.TeMa);
            }
            #region 添加 玩法集合
            // Groups and items keep the ordering rule described in GetChoiceItemList: groups in
            // order of first appearance, items in enum order inside each group.
            foreach (var group in playItems.GroupBy(a => a.Value))
            {
                // The group filter runs first, and a dropped group skips all its items. Contains
                // relies on enum Equals, which matches only the same enum type and value, so a
                // value from another family's group enum would never match.
                if (!disableGroupItems.Contains(group.Key))
                {
                    foreach (var item in group)
                    {
                        // For XY28, JiChu_DaXiao is removed while the rest of the JiChu group
                        // stays in the list.
                        if (!disableItems.Contains(item.Key))
                        {
                            // Each surviving item appears once with IsSure always true, unlike the
                            // doubled true/false output of GetChoiceItemList.
                            rtn.Add(new ListViewChoiceItem()
                            {
                                Name = item.Key,
                                GroupItem = new ListViewChoiceItemGroup()
                                {
                                    GroupName = item.Value,
                                    IsOpenGroup = openGroup.Contains(item.Value)
                                },
                                IsSure = true
                            });
                        }
                    }
                }
            }
            #endregion
            return rtn;
        }
        /// <summary>
        /// 投注走势图项目可选项
        /// </summary>
        /// <param name="gameGroup"></param>
        /// <returns></returns>
        internal List<ListViewChoiceItem> GetChoiceItemIndexSum(EGameTypeGroup gameGroup)
        {
            // Built like the lists in GetChoiceItemIndexTrend; only the exclusions below differ.
            List<Enum> disableItems = new List<Enum>();
            List<Enum> disableGroupItems = new List<Enum>();//需要去掉的组
            // This list is narrower than the index-trend one: PK10 drops only LongHu and keeps
            // ZhiHe, and K3 drops nothing, so HeZhi stays. C11X5, KL8 and XY28 drop the same
            // groups and item as in the trend method.
            switch (gameGroup)
            {
                case EGameTypeGroup.SSC:
                    break;
                case EGameTypeGroup.PK10:
                    disableGroupItems.Add(PK10.Enums.EChoiceItemList_Group.LongHu);
                    break;
                case EGameTypeGroup.C11X5:
                    disableGroupItems.Add(C11X5.Enums.EChoiceItemList_Group.BuDinWeiDan);
                    disableGroupItems.Add(C11X5.Enums.EChoiceItemList_Group.RenXian);
                    break;
                case EGameTypeGroup.K3:
                    break;
                case EGameTypeGroup.SSL:
                    break;
                case EGameTypeGroup.KL10:
                    break;
                case EGameTypeGroup.KL8:
                    disableGroupItems.Add(KL8.Enums.EChoiceItemList_Group.乐趣玩法);
                    break;
                case EGameTypeGroup.XY28:
                    disableItems.Add(XY28.Enums.EChoiceItemList.JiChu_DaXiao);
                    break;
                case EGameTypeGroup.LHC:
                    break;
                default:
                    break;
            }

            List<ListViewChoiceItem> rtn = new List<ListViewChoiceItem>();

            // Shares the item source with GetChoiceItemList and GetChoiceItemIndexTrend, so a new
            // item added to a family's EChoiceItemList shows up in all three.
            List<KeyValuePair<Enum, Enum>> playItems = GetPlanChioceItemEnums(gameGroup);
            // Mirrors the open-group rule in GetChoiceItemIndexTrend.
            List<Enum> openGroup = new List<Enum>();
            if (gameGroup == EGameTypeGroup.LHC)
            {
                openGroup.Add(LHC.Enums.EChoiceItemList_Group.TeMa);
            }
            #region 添加 玩法集合
            foreach (var group in playItems.GroupBy(a => a.Value))
            {
                // Filtering by group and then by item works exactly as in GetChoiceItemIndexTrend;
                // a dropped group removes all its items at once.
                if (!disableGroupItems.Contains(group.Key))
                {
                    foreach (var item in group)
                    {
                        if (!disableItems.Contains(item.Key))
                        {
                            // Every item that passes both filters is added once with IsSure set to
                            // true.
                            rtn.Add(new ListViewChoiceItem()
                            {
                                Name = item.Key,
                                GroupItem = new ListViewChoiceItemGroup()
                                {
                                    GroupName = item.Value,
                                    IsOpenGroup = openGroup.Contains(item.Value)
                                },
                                IsSure = true
                            });
                        }
                    }
                }
            }
            #endregion
            return rtn;
        }

        /// <summary>
        /// Shared source of (item, group) pairs for GetChoiceItemList, GetChoiceItemIndexTrend and
        /// GetChoiceItemIndexSum. Starting from an empty list means an unlisted family gets no
        /// items instead of null.
        /// </summary>
        private List<KeyValuePair<Enum, Enum>> GetPlanChioceItemEnums(EGameTypeGroup gameGroup)
        {
            List<KeyValuePair<Enum, Enum>> playItems = new List<KeyValuePair<Enum, Enum>>();
            switch (gameGroup)
            {
                case EGameTypeGroup.SSC:
                    // Each name is split on '_' and its first segment is parsed as the group. For
                    // example, a name like X_Y pairs item X_Y with group X. If the prefix is not
                    // defined in EChoiceItemList_Group, Enum.Parse throws and the whole call
                    // fails.
                    playItems = Enum.GetNames(typeof(SSC.Enums.EChoiceItemList)).Select(a => new { a, nameSp = a.Split('_') }).Select(a => new KeyValuePair<Enum, Enum>(
                            (SSC.Enums.EChoiceItemList)Enum.Parse(typeof(SSC.Enums.EChoiceItemList), a.a),
                           (SSC.Enums.EChoiceItemList_Group)Enum.Parse(typeof(SSC.Enums.EChoiceItemList_Group), a.nameSp[0]))).ToList();
                    break;
                case EGameTypeGroup.PK10:
                    playItems = Enum.GetNames(typeof(PK10.Enums.EChoiceItemList)).Select(a => new { a, nameSp = a.Split('_') }).Select(a => new KeyValuePair<Enum, Enum>(
                            (PK10.Enums.EChoiceItemList)Enum.Parse(typeof(PK10.Enums.EChoiceItemList), a.a),
                           (PK10.Enums.EChoiceItemList_Group)Enum.Parse(typeof(PK10.Enums.EChoiceItemList_Group), a.nameSp[0]))).ToList();
                    break;
                case EGameTypeGroup.C11X5:
                    playItems = Enum.GetNames(typeof(C11X5.Enums.EChoiceItemList)).Select(a => new { a, nameSp = a.Split('_') }).Select(a => new KeyValuePair<Enum, Enum>(
                            (C11X5.Enums.EChoiceItemList)Enum.Parse(typeof(C11X5.Enums.EChoiceItemList), a.a),
                           (C11X5.Enums.EChoiceItemList_Group)Enum.Parse(typeof(C11X5.Enums.EChoiceItemList_Group), a.nameSp[0]))).ToList();
                    break;
                case EGameTypeGroup.K3:
                    // The remaining families use the same split-and-parse, each against its own
                    // EChoiceItemList and EChoiceItemList_Group enums.
                    playItems = Enum.GetNames(typeof(K3.Enums.EChoiceItemList)).Select(a => new { a, nameSp = a.Split('_') }).Select(a => new KeyValuePair<Enum, Enum>(
                            (K3.Enums.EChoiceItemList)Enum.Parse(typeof(K3.Enums.EChoiceItemList), a.a),
                           (K3.Enums.EChoiceItemList_Group)Enum.Parse(typeof(K3.Enums.EChoiceItemList_Group), a.nameSp[0]))).ToList();
                    break;
                case EGameTypeGroup.KL10:
                    playItems = Enum.GetNames(typeof(KL10.Enums.EChoiceItemList)).Select(a => new { a, nameSp = a.Split('_') }).Select(a => new KeyValuePair<Enum, Enum>(
                             (KL10.Enums.EChoiceItemList)Enum.Parse(typeof(KL10.Enums.EChoiceItemList), a.a),
                            (KL10.Enums.EChoiceItemList_Group)Enum.Parse(typeof(KL10.Enums.EChoiceItemList_Group), a.nameSp[0]))).ToList();
                    break;
                case EGameTypeGroup.KL8:
                    playItems = Enum.GetNames(typeof(KL8.Enums.EChoiceItemList)).Select(a => new { a, nameSp = a.Split('_') }).Select(a => new KeyValuePair<Enum, Enum>(
                             (KL8.Enums.EChoiceItemList)Enum.Parse(typeof(KL8.Enums.EChoiceItemList), a.a),
                            (KL8.Enums.EChoiceItemList_Group)Enum.Parse(typeof(KL8.Enums.EChoiceItemList_Group), a.nameSp[0]))).ToList();
                    break;
                case EGameTypeGroup.XY28:
                    playItems = Enum.GetNames(typeof(XY28.Enums.EChoiceItemList)).Select(a => new { a, nameSp = a.Split('_') }).Select(a => new KeyValuePair<Enum, Enum>(
                             (XY28.Enums.EChoiceItemList)Enum.Parse(typeof(XY28.Enums.EChoiceItemList), a.a),
                            (XY28.Enums.EChoiceItemList_Group)Enum.Parse(typeof(XY28.Enums.EChoiceItemList_Group), a.nameSp[0]))).ToList();
                    break;
                case EGameTypeGroup.SSL:
                    playItems = Enum.GetNames(typeof(SSL.Enums.EChoiceItemList)).Select(a => new { a, nameSp = a.Split('_') }).Select(a => new KeyValuePair<Enum, Enum>(
                             (SSL.Enums.EChoiceItemList)Enum.Parse(typeof(SSL.Enums.EChoiceItemList), a.a),
                            (SSL.Enums.EChoiceItemList_Group)Enum.Parse(typeof(SSL.Enums.EChoiceItemList_Group), a.nameSp[0]))).ToList();
                    break;
                case EGameTypeGroup.LHC:
                    playItems = Enum.GetNames(typeof(LHC.Enums.EChoiceItemList)).Select(a => new { a, nameSp = a.Split('_') }).Select(a => new KeyValuePair<Enum, Enum>(
                             (LHC.Enums.EChoiceItemList)Enum.Parse(typeof(LHC.Enums.EChoiceItemList), a.a),
                            (LHC.Enums.EChoiceItemList_Group)Enum.Parse(typeof(LHC.Enums.EChoiceItemList_Group), a.nameSp[0]))).ToList();
                    break;
                default:
                    break;
            }
            // Either the parsed pairs or the empty starting list; never null.
            return playItems;
        }
        /// <summary>
        /// 获取彩种--走势位置项目列表
        /// </summary>
        /// <param name="gameGroup"></param>
        /// <returns></returns>
        internal List<ListViewChoiceItem> GetChoiceItemPosition(EGameTypeGroup gameGroup)
        {
            // Kept as an IEnumerable: the Select chains are lazy, so the Enum.Parse calls run only
            // when ToList below enumerates them.
            IEnumerable<Enum> playItems = null;
            switch (gameGroup)
            {
                case EGameTypeGroup.SSC:
                    // Position items are parsed whole, with no '_' split and no group enum, so
                    // their names have no prefix rule.
                    playItems = Enum.GetNames(typeof(SSC.Enums.EChoiceItemPositionAnaly)).Select(a => (Enum)Enum.Parse(typeof(SSC.Enums.EChoiceItemPositionAnaly), a));
                    break;
                case EGameTypeGroup.PK10:
                    playItems = Enum.GetNames(typeof(PK10.Enums.EChoiceItemPositionAnaly)).Select(a => (Enum)Enum.Parse(typeof(PK10.Enums.EChoiceItemPositionAnaly), a));
                    break;
                case EGameTypeGroup.C11X5:
                    playItems = Enum.GetNames(typeof(C11X5.Enums.EChoiceItemPositionAnaly)).Select(a => (Enum)Enum.Parse(typeof(C11X5.Enums.EChoiceItemPositionAnaly), a));
                    break;
                case EGameTypeGroup.K3:
                    playItems = Enum.GetNames(typeof(K3.Enums.EChoiceItemPositionAnaly)).Select(a => (Enum)Enum.Parse(typeof(K3.Enums.EChoiceItemPositionAnaly), a));
                    break;
                case EGameTypeGroup.KL10:
                    playItems = Enum.GetNames(typeof(KL10.Enums.EChoiceItemPositionAnaly)).Select(a => (Enum)Enum.Parse(typeof(KL10.Enums.EChoiceItemPositionAnaly), a));
                    break;
                case EGameTypeGroup.KL8:
                    playItems = Enum.GetNames(typeof(KL8.Enums.EChoiceItemPositionAnaly)).Select(a => (Enum)Enum.Parse(typeof(KL8.Enums.EChoiceItemPositionAnaly), a));
                    break;
                case EGameTypeGroup.XY28:
                    playItems = Enum.GetNames(typeof(XY28.Enums.EChoiceItemPositionAnaly)).Select(a => (Enum)Enum.Parse(typeof(XY28.Enums.EChoiceItemPositionAnaly), a));
                    break;
                case EGameTypeGroup.SSL:
                    playItems = Enum.GetNames(typeof(SSL.Enums.EChoiceItemPositionAnaly)).Select(a => (Enum)Enum.Parse(typeof(SSL.Enums.EChoiceItemPositionAnaly), a));
                    break;
                case EGameTypeGroup.LHC:
                    playItems = Enum.GetNames(typeof(LHC.Enums.EChoiceItemPositionAnaly)).Select(a => (Enum)Enum.Parse(typeof(LHC.Enums.EChoiceItemPositionAnaly), a));
                    break;
                default:
                    break;
            }

            List<ListViewChoiceItem> rtn = new List<ListViewChoiceItem>();
            #region 添加 玩法集合
            // Null only for family values without a case; those return the empty list created
            // above.
            if (playItems != null)
            {
                // Flat list with only Name set: no GroupItem and no IsSure, so the view receives
                // these items ungrouped, in Enum.GetNames order.
                rtn = playItems.Select(a => new ListViewChoiceItem()
                {
                    Name = a
                }).ToList();
            }
            #endregion
            return rtn;
        }
    }
}
