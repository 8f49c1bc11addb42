using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.KL8.Enums
{
    /// <summary>
    /// 快乐8玩法项: 成员名的"_"前部分是EChoiceItemList_Group的组名; 都分析全部20个号码
    /// </summary>
    public enum EChoiceItemList
    {
        #region 任选
        [Description("任选一"), AnalyDefaultSetUp("80_1_3"), AnalyPosition("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20")]
        任选_任选一,
        [Description("任选二"), AnalyDefaultSetUp("80_2_3"), AnalyPosition("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20")]
        任选_任选二,
        [Description("任选三"), AnalyDefaultSetUp("80_3_3"), AnalyPosition("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20")]
        任选_任选三,
        [Description("任选三中二"), AnalyDefaultSetUp("80_3_3"), AnalyPosition("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20")]
        任选_任选三中二,
        [Description("任选四"), AnalyDefaultSetUp("80_4_3"), AnalyPosition("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20")]
        任选_任选四,
        [Description("任选四中二"), AnalyDefaultSetUp("80_4_3"), AnalyPosition("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20")]
        任选_任选四中二,
        [Description("任选四中三"), AnalyDefaultSetUp("80_4_3"), AnalyPosition("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20")]
        任选_任选四中三,
        [Description("任选五"), AnalyDefaultSetUp("80_5_3"), AnalyPosition("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20")]
        任选_任选五,
        [Description("任选五中四"), AnalyDefaultSetUp("80_5_3"), AnalyPosition("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20")]
        任选_任选五中四,
        [Description("任选十"), AnalyDefaultSetUp("80_10_3"), AnalyPosition("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20")]
        任选_任选十,
        #endregion
        #region 和值
        [Description("和值大小"), AnalyDefaultSetUp("2_1_3"), AnalyPosition("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20")]
        和值大小_和值大小,
        [Description("和值单双"), AnalyDefaultSetUp("2_1_3"), AnalyPosition("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20")]
        和值单双_和值单双,
        #endregion
        #region 上下奇偶
        [Description("上下"), AnalyDefaultSetUp("3_1_3"), AnalyPosition("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20")]
        上下_上下,
        [Description("奇偶"), AnalyDefaultSetUp("3_1_3"), AnalyPosition("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20")]
        奇偶_奇偶,
        #endregion
        #region 和值余数
        [Description("和值除3余数"), AnalyDefaultSetUp("3_2_3"), AnalyPosition("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20")]
        和值余数_除3余数,
        [Description("和值除4余数"), AnalyDefaultSetUp("4_2_3"), AnalyPosition("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20")]
        和值余数_除4余数,
        [Description("和值除5余数"), AnalyDefaultSetUp("5_3_3"), AnalyPosition("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20")]
        和值余数_除5余数,
        #endregion
        #region 拓展
        [Description("跨度"), AnalyDefaultSetUp("79_30_3"), AnalyPosition("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20")]
        拓展_跨度,
        [Description("和值尾数"), AnalyDefaultSetUp("10_5_3"), AnalyPosition("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20")]
        拓展_和值尾数
        #endregion
    }
}
