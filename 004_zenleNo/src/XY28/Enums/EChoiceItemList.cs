/*
 * Declares the XY28 analysis items in three regions, 基础, 扩展 and 余数, which match the three names in
 * the XY28 EChoiceItemList_Group. Each member carries the same AnalyDefaultSetUp and AnalyPosition
 * attributes as the SSL items, plus a TipMessage with the hint text shown for it. Every member
 * here reads all three positions, so items differ only in triple, tip and label. Values are
 * implicit declaration indexes from 0, so YuShou_Ru5 is 11.
 */
using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.XY28.Enums
{
    /// <summary>
    /// Base items 大小, 单双, 中边 and 尾数 each use 2_1_3, like the SSL 大小/单双/质合 items, while 特码 uses
    /// 27_14_3. The 扩展 items use 10_1_3, 10_5_3 and 4_2_3, and the remainder items use 3_2_3, 4_2_3
    /// and 5_3_3.
    /// </summary>
    public enum EChoiceItemList
    {
        #region 基础系列
        /// <summary>
        ///   基础系列【大小】
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2,3")]
        [TipMessage("大：总和为14-27，小：总和为0-13。")]
        [Description("大小")]
        JiChu_DaXiao,
        /// <summary>
        ///   基础系列【单双】
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2,3")]
        [TipMessage("单：总和为单数，双：总和为双数。")]
        [Description("单双")]
        JiChu_DuanShuang,
        /// <summary>
        ///   基础系列【和指边】
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2,3")]
        [TipMessage("中：总和为10-17，边：其它和值为边。")]
        [Description("中边")]
        JiChu_ZhiBian,
        /// <summary>
        ///   基础系列【尾数】
        /// </summary>
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,2,3")]
        [TipMessage("大：总和尾为5-9，小：总和尾为0-4。")]
        [Description("尾数")]
        JiChu_WeiSou,
        /// <summary>
        ///   基础系列【特码】
        /// </summary>
        [AnalyDefaultSetUp("27_14_3")]
        [AnalyPosition("1,2,3")]
        [TipMessage("特码：总和为0-29")]
        [Description("特码")]
        JiChu_TuoMa,
        #endregion

        #region 扩展系列
        /// <summary>
        ///   扩展系列【胆码】
        /// </summary>
        [AnalyDefaultSetUp("10_1_3")]
        [AnalyPosition("1,2,3")]
        [TipMessage("胆码：开奖号必出号码。")]
        [Description("胆码")]
        KuoZhan_DanMa,
        /// <summary>
        ///   扩展系列【极大】
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        [TipMessage("极大：开奖号码中最大号码。")]
        [Description("极大")]
        KuoZhan_JiDa,
        /// <summary>
        ///   扩展系列【极小】
        /// </summary>
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        [TipMessage("极小：开奖号码中最小号码。")]
        [Description("极小")]
        KuoZhan_JiXiao,


        /// <summary>
        ///   扩展系列【组合形态】
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("1,2,3")]
        [TipMessage("混合(总和形态)：大单、大双、小单、小双。")]
        [Description("混合")]
        KuoZhan_HuenHe,
        #endregion

        #region 余数系列
        /// <summary>
        ///   余数系列【除3余数】
        /// </summary>
        [AnalyDefaultSetUp("3_2_3")]
        [AnalyPosition("1,2,3")]
        [TipMessage("除3余数：总和除3取余数。")]
        [Description("除3余数")]
        YuShou_Ru3,
        /// <summary>
        ///   余数系列【除4余数】
        /// </summary>
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("1,2,3")]
        [TipMessage("除4余数：总和除4取余数。")]
        [Description("除4余数")]
        YuShou_Ru4,
        /// <summary>
        ///   余数系列【除5余数】
        /// </summary>
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("1,2,3")]
        [TipMessage("除5余数：总和除5取余数。")]
        [Description("除5余数")]
        YuShou_Ru5,
        #endregion
    }
}
