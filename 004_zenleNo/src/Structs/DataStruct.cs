using System;
using System.Collections.Generic;

namespace zenleNo.Structs
{
    /// <summary>
    /// 查询列表单项结构
    /// </summary>
    public struct SSearchResultItem
    {
        /// <summary>
        /// 导入GUID
        /// </summary>
        public string Guid { get; set; }
        /// <summary>
        /// 公式代码
        /// </summary>
        public int FormulaCode { get; set; }
        /// <summary>
        /// 期号
        /// </summary>
        public string StartIssue { get; set; }
        /// <summary>
        /// 最大有效周期
        /// </summary>
        public int CompleteCycle { get; set; }
        /// <summary>
        /// 上期正确率
        /// </summary>
        public double YesRate { get; set; }
        /// <summary>
        /// 彩票过剩期数
        /// </summary>
        public int ExcessIssue { get; set; }
        /// <summary>
        /// 最大连中
        /// </summary>
        public int MaxRightCycle { get; set; }
        /// <summary>
        /// 正连中
        /// </summary>
        public int NowRightCycle { get; set; }
        /// <summary>
        /// 最大连漏
        /// </summary>
        public int MaxErrorCycle { get; set; }
        /// <summary>
        /// 正连漏
        /// </summary>
        public int NowErrorCycle { get; set; }
        /// <summary>
        /// 预测值
        /// </summary>
        public List<string> ForecastValue { get; set; }
        /// <summary>
        /// 预测值纯文本
        /// </summary>
        public string ForecastValueTxt { get; set; }
    }

    /// <summary>
    /// Value-type item: copying it copies Name and IsSure, so editing a copy taken from a list or
    /// array leaves the stored item unchanged until it is written back.
    /// </summary>
    public struct ListViewChoiceItem
    {
        /// <summary>
        /// 名称
        /// </summary>
        public Enum Name { get; set; }
        /// <summary>
        /// 项的所属组结构
        /// </summary>
        public ListViewChoiceItemGroup GroupItem { get; set; }
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSure { get; set; }
    }

    /// <summary>
    /// Embedded by value in each ListViewChoiceItem, so every item holds its own copy of the group
    /// state; toggling IsOpenGroup on one item's copy does not reach other items of the same group.
    /// </summary>
    public struct ListViewChoiceItemGroup
    {
        /// <summary>
        /// 组展开
        /// </summary>
        public bool IsOpenGroup { get; set; }
        /// <summary>
        /// 组的名称
        /// </summary>
        public Enum GroupName { get; set; }
    }
}
