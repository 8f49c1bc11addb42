using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.C11X5.Enums
{
    /// <summary>
    /// Each member pairs a screen label (Description) with the 1-based digit positions it analyses
    /// (AnalyPosition), written as a comma-separated list drawn from 1 to 5. For example, "3,4,5"
    /// selects the last three of five digits. Read positions from the attribute, never from the
    /// member name's numeric suffix: the members ending in 3445 both list "2,3,4,5". Labels repeat
    /// across groups: ZhiXian_ErWei_12 and ZouXian_ErWei_12 both show "前二" with "1,2". A label
    /// therefore cannot identify a member, and anything mapping text back to a value needs the
    /// group prefix as well. Several members share identical positions too, so positions alone
    /// cannot identify a member either. No member has an explicit value, so each one's number
    /// follows declaration order starting at zero. Inserting or reordering members shifts the
    /// numbers of every later member.
    /// </summary>
    public enum EPlanTestPosition
    {
        /// <summary>
        /// 定位胆
        /// </summary>
        [Description("定位胆")]
        [AnalyPosition("1,2,3,4,5")]
        DinMa_DinWei_12345,

        /// <summary>
        /// 定位胆首位
        /// </summary>
        [Description("第一位")]
        [AnalyPosition("1")]
        DinMa_DinWeiEx_1,

        /// <summary>
        /// 定位胆第二位
        /// </summary>
        [Description("第二位")]
        [AnalyPosition("2")]
        DinMa_DinWeiEx_2,

        /// <summary>
        /// 定位胆第三位
        /// </summary>
        [Description("第三位")]
        [AnalyPosition("3")]
        DinMa_DinWeiEx_3,

        /// <summary>
        /// 定位胆第四位
        /// </summary>
        [Description("第四位")]
        [AnalyPosition("4")]
        DinMa_DinWeiEx_4,

        /// <summary>
        /// 定位胆第五位
        /// </summary>
        [Description("第五位")]
        [AnalyPosition("5")]
        DinMa_DinWeiEx_5,

        /// <summary>
        /// 直选前二
        /// </summary>
        [Description("前二")]
        [AnalyPosition("1,2")]
        ZhiXian_ErWei_12,

        /// <summary>
        /// 直选后二
        /// </summary>
        [Description("后二")]
        [AnalyPosition("4,5")]
        ZhiXian_ErWei_45,

        /// <summary>
        /// 直选前三
        /// </summary>
        [Description("前三")]
        [AnalyPosition("1,2,3")]
        ZhiXian_SanWei_123,

        /// <summary>
        /// 直选中三
        /// </summary>
        [Description("中三")]
        [AnalyPosition("2,3,4")]
        ZhiXian_SanWei_234,

        /// <summary>
        /// 直选后三
        /// </summary>
        [Description("后三")]
        [AnalyPosition("3,4,5")]
        ZhiXian_SanWei_345,

        /// <summary>
        /// 前四
        /// </summary>
        [Description("前四")]
        [AnalyPosition("1,2,3,4")]
        ZhiXian_SiWei_1234,

        /// <summary>
        /// 后四
        /// </summary>
        [Description("后四")]
        [AnalyPosition("2,3,4,5")]
        ZhiXian_SiWei_3445,

        /// <summary>
        /// 五位
        /// </summary>
        [Description("五位")]
        [AnalyPosition("1,2,3,4,5")]
        ZhiXian_WuWei_12345,

        /// <summary>
        /// 前二
        /// </summary>
        [Description("前二")]
        [AnalyPosition("1,2")]
        ZouXian_ErWei_12,

        /// <summary>
        /// 后二
        /// </summary>
        [Description("后二")]
        [AnalyPosition("4,5")]
        ZouXian_ErWei_45,

        /// <summary>
        /// 前三
        /// </summary>
        [Description("前三")]
        [AnalyPosition("1,2,3")]
        ZouXian_SanWei_123,

        /// <summary>
        /// 中三
        /// </summary>
        [Description("中三")]
        [AnalyPosition("2,3,4")]
        ZouXian_SanWei_234,

        /// <summary>
        /// 后三
        /// </summary>
        [Description("后三")]
        [AnalyPosition("3,4,5")]
        ZouXian_SanWei_345,

        /// <summary>
        /// 前四
        /// </summary>
        [Description("前四")]
        [AnalyPosition("1,2,3,4")]
        ZouXian_SiWei_1234,

        /// <summary>
        /// 后四
        /// </summary>
        [Description("后四")]
        [AnalyPosition("2,3,4,5")]
        ZouXian_SiWei_3445,

        /// <summary>
        /// 五位
        /// </summary>
        [Description("五位")]
        [AnalyPosition("1,2,3,4,5")]
        ZouXian_WuWei_12345,

        /// <summary>
        /// 前二胆码
        /// </summary>
        [Description("前二胆码")]
        [AnalyPosition("1,2")]
        DinMa_BuDinWei_12,

        /// <summary>
        /// 后二胆码
        /// </summary>
        [Description("后二胆码")]
        [AnalyPosition("4,5")]
        DinMa_BuDinWei_45,

        /// <summary>
        /// 前三胆码
        /// </summary>
        [Description("前三胆码")]
        [AnalyPosition("1,2,3")]
        DinMa_BuDinWei_123,

        /// <summary>
        /// 中三胆码
        /// </summary>
        [Description("中三胆码")]
        [AnalyPosition("2,3,4")]
        DinMa_BuDinWei_234,

        /// <summary>
        /// 后三胆码
        /// </summary>
        [Description("后三胆码")]
        [AnalyPosition("3,4,5")]
        DinMa_BuDinWei_345,

        /// <summary>
        /// 前四胆码
        /// </summary>
        [Description("前四胆码")]
        [AnalyPosition("1,2,3,4")]
        DinMa_BuDinWei_1234,

        /// <summary>
        /// 后四胆码
        /// </summary>
        [Description("后四胆码")]
        [AnalyPosition("2,3,4,5")]
        DinMa_BuDinWei_2345,

        /// <summary>
        /// 五位胆码
        /// </summary>
        [Description("五位胆码")]
        [AnalyPosition("1,2,3,4,5")]
        DinMa_BuDinWei_12345
    }
}
