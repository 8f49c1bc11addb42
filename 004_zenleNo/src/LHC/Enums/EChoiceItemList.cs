using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.LHC.Enums
{
    /// <summary>
    /// 六合彩玩法项: 成员名的"_"前部分是EChoiceItemList_Group的组名
    /// </summary>
    public enum EChoiceItemList
    {
        #region 特码 (第7个号码)
        [Description("特码"), AnalyDefaultSetUp("49_25_3"), AnalyPosition("7")]
        TeMa_TeMa,
        [Description("特码头数"), AnalyDefaultSetUp("5_2_3"), AnalyPosition("7")]
        TeMa_TuSou,
        [Description("特码尾数"), AnalyDefaultSetUp("10_5_3"), AnalyPosition("7")]
        TeMa_WeiSou,
        [Description("特码合数"), AnalyDefaultSetUp("13_6_3"), AnalyPosition("7")]
        TeMa_HeSou,
        [Description("特码段数"), AnalyDefaultSetUp("7_3_3"), AnalyPosition("7")]
        TeMa_DuanSou,
        [Description("特码波色"), AnalyDefaultSetUp("3_1_3"), AnalyPosition("7")]
        TeMa_BuoSe,
        [Description("特码大小"), AnalyDefaultSetUp("2_1_3"), AnalyPosition("7")]
        TeMa_DaXiao,
        [Description("特码单双"), AnalyDefaultSetUp("2_1_3"), AnalyPosition("7")]
        TeMa_DanShuang,
        [Description("特码尾大小"), AnalyDefaultSetUp("2_1_3"), AnalyPosition("7")]
        TeMa_WeiDaXiao,
        [Description("特码尾单双"), AnalyDefaultSetUp("2_1_3"), AnalyPosition("7")]
        TeMa_WeiDanShuang,
        [Description("特码合大小"), AnalyDefaultSetUp("2_1_3"), AnalyPosition("7")]
        TeMa_HeDaXiao,
        [Description("特码合单双"), AnalyDefaultSetUp("2_1_3"), AnalyPosition("7")]
        TeMa_HeDanShuang,
        #endregion
        #region 平码
        [Description("平码"), AnalyDefaultSetUp("49_25_3"), AnalyPosition("1,2,3,4,5,6,7")]
        PinMa_PinMa,
        #endregion
        #region 连码
        [Description("任意中二"), AnalyDefaultSetUp("49_2_3"), AnalyPosition("1,2,3,4,5,6,7")]
        LianMa_ReQianZhong,
        [Description("任意中三"), AnalyDefaultSetUp("49_3_3"), AnalyPosition("1,2,3,4,5,6,7")]
        LianMa_SanQianZhong,
        [Description("任意中特"), AnalyDefaultSetUp("49_2_3"), AnalyPosition("1,2,3,4,5,6,7")]
        LianMa_ReZhongTe,
        [Description("特串"), AnalyDefaultSetUp("49_2_3"), AnalyPosition("1,2,3,4,5,6,7")]
        LianMa_TeChuan,
        #endregion
        #region 不中
        [Description("五不中"), AnalyDefaultSetUp("49_5_3"), AnalyPosition("1,2,3,4,5,6,7")]
        BuZhong_WuBuZhong,
        [Description("六不中"), AnalyDefaultSetUp("49_6_3"), AnalyPosition("1,2,3,4,5,6,7")]
        BuZhong_LiuBuZhong,
        [Description("七不中"), AnalyDefaultSetUp("49_7_3"), AnalyPosition("1,2,3,4,5,6,7")]
        BuZhong_QiBuZhong,
        [Description("八不中"), AnalyDefaultSetUp("49_8_3"), AnalyPosition("1,2,3,4,5,6,7")]
        BuZhong_BaBuZhong,
        [Description("九不中"), AnalyDefaultSetUp("49_9_3"), AnalyPosition("1,2,3,4,5,6,7")]
        BuZhong_JouBuZhong,
        [Description("十不中"), AnalyDefaultSetUp("49_10_3"), AnalyPosition("1,2,3,4,5,6,7")]
        BuZhong_ShiBuZhong,
        #endregion
        #region 品特
        [Description("品一"), AnalyDefaultSetUp("10_1_3"), AnalyPosition("1,2,3,4,5,6,7")]
        PinTeWei_1,
        [Description("品二"), AnalyDefaultSetUp("10_2_3"), AnalyPosition("1,2,3,4,5,6,7")]
        PinTeWei_2,
        [Description("品三"), AnalyDefaultSetUp("10_3_3"), AnalyPosition("1,2,3,4,5,6,7")]
        PinTeWei_3,
        [Description("品四"), AnalyDefaultSetUp("10_4_3"), AnalyPosition("1,2,3,4,5,6,7")]
        PinTeWei_4
        #endregion
    }
}
