using System.ComponentModel;
using zenleNo.Attributes;
using zenleNo;

namespace zenleNo.KL10.Enums
{
    /// <summary>
    /// 快乐10
    /// </summary>
    public enum EChoiceItemList
    {

        #region 定位胆系列
        /// <summary>
        /// 第1位
        /// </summary>
        [Description("第1位")]
        [AnalyDefaultSetUp("20_10_3")]
        [AnalyPosition("1")]
        DinWeiDan_1,
        /// <summary>
        /// 第2位
        /// </summary>
        [Description("第2位")]
        [AnalyDefaultSetUp("20_10_3")]
        [AnalyPosition("2")]
        DinWeiDan_2,

        /// <summary>
        /// 第3位
        /// </summary>
        [Description("第3位")]
        [AnalyDefaultSetUp("20_10_3")]
        [AnalyPosition("3")]
        DinWeiDan_3,

        /// <summary>
        /// 第4位
        /// </summary>
        [Description("第4位")]
        [AnalyDefaultSetUp("20_10_3")]
        [AnalyPosition("4")]
        DinWeiDan_4,

        /// <summary>
        /// 第5位
        /// </summary>
        [Description("第5位")]
        [AnalyDefaultSetUp("20_10_3")]
        [AnalyPosition("5")]
        DinWeiDan_5,

        /// <summary>
        /// 第6位
        /// </summary>
        [Description("第6位")]
        [AnalyDefaultSetUp("20_10_3")]
        [AnalyPosition("6")]
        DinWeiDan_6,

        /// <summary>
        /// 第7位
        /// </summary>
        [Description("第7位")]
        [AnalyDefaultSetUp("20_10_3")]
        [AnalyPosition("7")]
        DinWeiDan_7,

        /// <summary>
        /// 第8位
        /// </summary>
        [Description("第8位")]
        [AnalyDefaultSetUp("20_10_3")]
        [AnalyPosition("8")]
        DinWeiDan_8,
        #endregion

        #region 不定位胆系列

        /// <summary>
        /// 前二胆码
        /// </summary>
        [Description("前二胆码")]
        [AnalyDefaultSetUp("20_7_3")]
        [AnalyPosition("1,2")]
        BuDinWeiDan_12,

        /// <summary>
        /// 前三胆码
        /// </summary>
        [Description("前三胆码")]
        [AnalyDefaultSetUp("20_4_3")]
        [AnalyPosition("1,2,3")]
        BuDinWeiDan_123,

        /// <summary>
        /// 后二胆码
        /// </summary>
        [Description("后二胆码")]
        [AnalyDefaultSetUp("20_7_3")]
        [AnalyPosition("7,8")]
        BuDinWeiDan_78,

        /// <summary>
        /// 后三胆码
        /// </summary>
        [Description("后三胆码")]
        [AnalyDefaultSetUp("20_4_3")]
        [AnalyPosition("6,7,8")]
        BuDinWeiDan_678,
        #endregion

        #region 快乐任选系列

        /// <summary>
        /// 快乐1
        /// </summary>
        [Description("快乐1")]
        [AnalyDefaultSetUp("20_2_3")]
        [AnalyPosition("1,2,3,4,5,6,7,8")]
        RenXian_kl1,

        /// <summary>
        /// 快乐2
        /// </summary>
        [Description("快乐2")]
        [AnalyDefaultSetUp("20_5_3")]
        [AnalyPosition("1,2,3,4,5,6,7,8")]
        RenXian_kl2,

        /// <summary>
        /// 快乐3
        /// </summary>
        [Description("快乐3")]
        [AnalyDefaultSetUp("20_8_3")]
        [AnalyPosition("1,2,3,4,5,6,7,8")]
        RenXian_kl3,

        /// <summary>
        /// 快乐4
        /// </summary>
        [Description("快乐4")]
        [AnalyDefaultSetUp("20_10_3")]
        [AnalyPosition("1,2,3,4,5,6,7,8")]
        RenXian_kl4,

        /// <summary>
        /// 快乐5
        /// </summary>
        [Description("快乐5")]
        [AnalyDefaultSetUp("20_12_3")]
        [AnalyPosition("1,2,3,4,5,6,7,8")]
        RenXian_kl5,
        #endregion

        #region 中发白系列

        /// <summary>
        /// 第1位中发白
        /// </summary>
        [Description("第1位中发白")]
        [TipMessage("中：1-7位，发：8-14位，白：15-20位")]
        [AnalyDefaultSetUp("3_2_3")]
        [AnalyPosition("1")]
        ZhongFaBai_1,
        /// <summary>
        /// 第2位中发白
        /// </summary>
        [Description("第2位中发白")]
        [TipMessage("中：1-7位，发：8-14位，白：15-20位")]
        [AnalyDefaultSetUp("3_2_3")]
        [AnalyPosition("2")]
        ZhongFaBai_2,
        /// <summary>
        /// 第3位中发白
        /// </summary>
        [Description("第3位中发白")]
        [TipMessage("中：1-7位，发：8-14位，白：15-20位")]
        [AnalyDefaultSetUp("3_2_3")]
        [AnalyPosition("3")]
        ZhongFaBai_3,
        /// <summary>
        /// 第4位中发白
        /// </summary>
        [Description("第4位中发白")]
        [TipMessage("中：1-7位，发：8-14位，白：15-20位")]
        [AnalyDefaultSetUp("3_2_3")]
        [AnalyPosition("4")]
        ZhongFaBai_4,
        /// <summary>
        /// 第5位中发白
        /// </summary>
        [Description("第5位中发白")]
        [TipMessage("中：1-7位，发：8-14位，白：15-20位")]
        [AnalyDefaultSetUp("3_2_3")]
        [AnalyPosition("5")]
        ZhongFaBai_5,
        /// <summary>
        /// 第6位中发白
        /// </summary>
        [Description("第6位中发白")]
        [TipMessage("中：1-7位，发：8-14位，白：15-20位")]
        [AnalyDefaultSetUp("3_2_3")]
        [AnalyPosition("6")]
        ZhongFaBai_6,
        /// <summary>
        /// 第7位中发白
        /// </summary>
        [Description("第7位中发白")]
        [TipMessage("中：1-7位，发：8-14位，白：15-20位")]
        [AnalyDefaultSetUp("3_2_3")]
        [AnalyPosition("7")]
        ZhongFaBai_7,
        /// <summary>
        /// 第8位中发白
        /// </summary>
        [Description("第8位中发白")]
        [TipMessage("中：1-7位，发：8-14位，白：15-20位")]
        [AnalyDefaultSetUp("3_2_3")]
        [AnalyPosition("8")]
        ZhongFaBai_8,   
        #endregion

        #region 组选系列

        /// <summary>
        /// 前二组选
        /// </summary>
        [Description("前二组选")]
        [AnalyDefaultSetUp("20_10_3")]
        [AnalyPosition("1,2")]
        DinZouZhiXian_12,

        /// <summary>
        /// 前三组选
        /// </summary>
        [Description("前三组选")]
        [AnalyDefaultSetUp("20_15_3")]
        [AnalyPosition("1,2,3")]
        DinZouZhiXian_123,

        /// <summary>
        /// 后二组选
        /// </summary>
        [Description("后二组选")]
        [AnalyDefaultSetUp("20_10_3")]
        [AnalyPosition("7,8")]
        DinZouZhiXian_78,

        /// <summary>
        /// 后三组选
        /// </summary>
        [Description("后三组选")]
        [AnalyDefaultSetUp("20_15_3")]
        [AnalyPosition("6,7,8")]
        DinZouZhiXian_678,
        #endregion

        #region 龙虎系列

        /// <summary>
        /// 龙虎
        /// </summary>
        [Description("龙虎")]
        [TipMessage("龙：第1位>第8位，虎：第1位<第8位")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1,8")]
        LongHu_LongHu,
        #endregion

        #region 大小系列

        /// <summary>
        /// 第1位大小
        /// </summary>
        [Description("第1位大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1")]
        DaXiao_1,
        /// <summary>
        /// 第2位大小
        /// </summary>
        [Description("第2位大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2")]
        DaXiao_2,
        /// <summary>
        /// 第3位大小
        /// </summary>
        [Description("第3位大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3")]
        DaXiao_3,
        /// <summary>
        /// 第4位大小
        /// </summary>
        [Description("第4位大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("4")]
        DaXiao_4,
        /// <summary>
        /// 第5位大小
        /// </summary>
        [Description("第5位大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("5")]
        DaXiao_5,
        /// <summary>
        /// 第6位大小
        /// </summary>
        [Description("第6位大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("6")]
        DaXiao_6,
        /// <summary>
        /// 第7位大小
        /// </summary>
        [Description("第7位大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("7")]
        DaXiao_7,
        /// <summary>
        /// 第8位大小
        /// </summary>
        [Description("第8位大小")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("8")]
        DaXiao_8,
        #endregion

        #region 单双系列

        /// <summary>
        /// 第1位单双
        /// </summary>
        [Description("第1位单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1")]
        DanShuang_1,
        /// <summary>
        /// 第2位单双
        /// </summary>
        [Description("第2位单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2")]
        DanShuang_2,
        /// <summary>
        /// 第3位单双
        /// </summary>
        [Description("第3位单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3")]
        DanShuang_3,
        /// <summary>
        /// 第4位单双
        /// </summary>
        [Description("第4位单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("4")]
        DanShuang_4,
        /// <summary>
        /// 第5位单双
        /// </summary>
        [Description("第5位单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("5")]
        DanShuang_5,
        /// <summary>
        /// 第6位单双
        /// </summary>
        [Description("第6位单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("6")]
        DanShuang_6,
        /// <summary>
        /// 第7位单双
        /// </summary>
        [Description("第7位单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("7")]
        DanShuang_7,
        /// <summary>
        /// 第8位单双
        /// </summary>
        [Description("第8位单双")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("8")]
        DanShuang_8,
        #endregion

        #region 质合系列

        /// <summary>
        /// 第1位质合
        /// </summary>
        [Description("第1位质合")]
        [TipMessage("质数：除了1和自身不能被其他自然数整除的数，合数：质数之外的数")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("1")]
        ZhiHe_1,
        /// <summary>
        /// 第2位质合
        /// </summary>
        [Description("第2位质合")]
        [TipMessage("质数：除了1和自身不能被其他自然数整除的数，合数：质数之外的数")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("2")]
        ZhiHe_2,
        /// <summary>
        /// 第3位质合
        /// </summary>
        [Description("第3位质合")]
        [TipMessage("质数：除了1和自身不能被其他自然数整除的数，合数：质数之外的数")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("3")]
        ZhiHe_3,
        /// <summary>
        /// 第4位质合
        /// </summary>
        [Description("第4位质合")]
        [TipMessage("质数：除了1和自身不能被其他自然数整除的数，合数：质数之外的数")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("4")]
        ZhiHe_4,
        /// <summary>
        /// 第5位质合
        /// </summary>
        [Description("第5位质合")]
        [TipMessage("质数：除了1和自身不能被其他自然数整除的数，合数：质数之外的数")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("5")]
        ZhiHe_5,
        /// <summary>
        /// 第6位质合
        /// </summary>
        [Description("第6位质合")]
        [TipMessage("质数：除了1和自身不能被其他自然数整除的数，合数：质数之外的数")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("6")]
        ZhiHe_6,
        /// <summary>
        /// 第7位质合
        /// </summary>
        [Description("第7位质合")]
        [TipMessage("质数：除了1和自身不能被其他自然数整除的数，合数：质数之外的数")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("7")]
        ZhiHe_7,
        /// <summary>
        /// 第8位质合
        /// </summary>
        [Description("第8位质合")]
        [TipMessage("质数：除了1和自身不能被其他自然数整除的数，合数：质数之外的数")]
        [AnalyDefaultSetUp("2_1_3")]
        [AnalyPosition("8")]
        ZhiHe_8,
        #endregion

        #region 和值系列

        /// <summary>
        /// 前二和值
        /// </summary>
        [Description("前二和值")]
        [AnalyDefaultSetUp("38_17_3")]
        [AnalyPosition("1,2")]
        HeZhi_12,
        /// <summary>
        /// 前三和值
        /// </summary>
        [Description("前三和值")]
        [AnalyDefaultSetUp("57_25_3")]
        [AnalyPosition("1,2,3")]
        HeZhi_123,
        /// <summary>
        /// 后二和值
        /// </summary>
        [Description("后二和值")]
        [AnalyDefaultSetUp("38_17_3")]
        [AnalyPosition("7,8")]
        HeZhi_78,
        /// <summary>
        /// 后三和值
        /// </summary>
        [Description("后三和值")]
        [AnalyDefaultSetUp("57_25_3")]
        [AnalyPosition("6,7,8")]
        HeZhi_678,
        #endregion

        #region 和尾系列
        /// <summary>
        /// 前二和尾
        /// </summary>
        [Description("前二和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2")]
        HeWei_12,
        /// <summary>
        /// 前三和尾
        /// </summary>
        [Description("前三和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("1,2,3")]
        HeWei_123,
        /// <summary>
        /// 后二和尾
        /// </summary>
        [Description("后二和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("7,8")]
        HeWei_78,
        /// <summary>
        /// 后三和尾
        /// </summary>
        [Description("后三和尾")]
        [AnalyDefaultSetUp("10_5_3")]
        [AnalyPosition("6,7,8")]
        HeWei_678,
        #endregion

        #region 012路系列

        /// <summary>
        /// 第1位012路
        /// </summary>
        [Description("第1位012路")]
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("1")]
        LouSou_1,
        /// <summary>
        /// 第2位012路
        /// </summary>
        [Description("第2位012路")]
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("2")]
        LouSou_2,
        /// <summary>
        /// 第3位012路
        /// </summary>
        [Description("第3位012路")]
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("3")]
        LouSou_3,
        /// <summary>
        /// 第4位012路
        /// </summary>
        [Description("第4位012路")]
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("4")]
        LouSou_4,
        /// <summary>
        /// 第5位012路
        /// </summary>
        [Description("第5位012路")]
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("5")]
        LouSou_5,
        /// <summary>
        /// 第6位012路
        /// </summary>
        [Description("第6位012路")]
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("6")]
        LouSou_6,
        /// <summary>
        /// 第7位012路
        /// </summary>
        [Description("第7位012路")]
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("7")]
        LouSou_7,
        /// <summary>
        /// 第8位012路
        /// </summary>
        [Description("第8位012路")]
        [AnalyDefaultSetUp("3_2_2")]
        [AnalyPosition("8")]
        LouSou_8,
        #endregion

        #region 余数系列

        /// <summary>
        /// 第1位除4余数
        /// </summary>
        [Description("第1位除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("1")]
        RuShou_1_RuSi,
        /// <summary>
        /// 第1位除5余数
        /// </summary>
        [Description("第1位除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("1")]
        RuShou_1_RuWu,
        /// <summary>
        /// 第2位除4余数
        /// </summary>
        [Description("第2位除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("2")]
        RuShou_2_RuSi,
        /// <summary>
        /// 第2位除5余数
        /// </summary>
        [Description("第2位除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("2")]
        RuShou_2_RuWu,
        /// <summary>
        /// 第3位除4余数
        /// </summary>
        [Description("第3位除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("3")]
        RuShou_3_RuSi,
        /// <summary>
        /// 第3位除5余数
        /// </summary>
        [Description("第3位除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("3")]
        RuShou_3_RuWu,
        /// <summary>
        /// 第4位除4余数
        /// </summary>
        [Description("第4位除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("4")]
        RuShou_4_RuSi,
        /// <summary>
        /// 第4位除5余数
        /// </summary>
        [Description("第4位除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("4")]
        RuShou_4_RuWu,
        /// <summary>
        /// 第5位除4余数
        /// </summary>
        [Description("第5位除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("5")]
        RuShou_5_RuSi,
        /// <summary>
        /// 第5位除5余数
        /// </summary>
        [Description("第5位除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("5")]
        RuShou_5_RuWu,
        /// <summary>
        /// 第6位除4余数
        /// </summary>
        [Description("第6位除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("6")]
        RuShou_6_RuSi,
        /// <summary>
        /// 第6位除5余数
        /// </summary>
        [Description("第6位除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("6")]
        RuShou_6_RuWu,
        /// <summary>
        /// 第7位除4余数
        /// </summary>
        [Description("第7位除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("7")]
        RuShou_7_RuSi,
        /// <summary>
        /// 第7位除5余数
        /// </summary>
        [Description("第7位除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("7")]
        RuShou_7_RuWu,
        /// <summary>
        /// 第8位除4余数
        /// </summary>
        [Description("第8位除4余数")]
        [AnalyDefaultSetUp("4_2_3")]
        [AnalyPosition("8")]
        RuShou_8_RuSi,
        /// <summary>
        /// 第8位除5余数
        /// </summary>
        [Description("第8位除5余数")]
        [AnalyDefaultSetUp("5_3_3")]
        [AnalyPosition("8")]
        RuShou_8_RuWu
        #endregion
    }

    /// <summary>
    /// 快乐10玩法项分组
    /// </summary>
    public enum EChoiceItemList_Group
    {
        /// <summary>
        /// 定位胆系列
        /// </summary>
        [Description("定位胆系列")]
        DinWeiDan,

        /// <summary>
        /// 不定位胆系列
        /// </summary>
        [Description("不定位胆系列")]
        BuDinWeiDan,

        /// <summary>
        /// 快乐任选系列
        /// </summary>
        [Description("快乐任选系列")]
        RenXian,

        /// <summary>
        /// 中发白系列
        /// </summary>
        [Description("中发白系列")]
        ZhongFaBai,

        /// <summary>
        /// 组选系列
        /// </summary>
        [Description("组选系列")]
        DinZouZhiXian,

        /// <summary>
        /// 大小系列
        /// </summary>
        [Description("大小系列")]
        DaXiao,

        /// <summary>
        /// 单双系列
        /// </summary>
        [Description("单双系列")]
        DanShuang,

        /// <summary>
        /// 质合系列
        /// </summary>
        [Description("质合系列")]
        ZhiHe,

        /// <summary>
        /// 012路系列
        /// </summary>
        [Description("012路系列")]
        LouSou,

        /// <summary>
        /// 余数系列
        /// </summary>
        [Description("余数系列")]
        RuShou,

        /// <summary>
        /// 和值系列
        /// </summary>
        [Description("和值系列")]
        HeZhi,

        /// <summary>
        /// 和尾系列
        /// </summary>
        [Description("和尾系列")]
        HeWei,

        /// <summary>
        /// 龙虎系列
        /// </summary>
        [Description("龙虎系列")]
        LongHu
    }

    /// <summary>
    /// 快乐10玩法项位置
    /// </summary>
    public enum EChoiceItemPositionAnaly
    {
        /// <summary>
        /// 第1位
        /// </summary>
        [Description("第1位")]
        [AnalyPosition("1")]
        Position_1,

        /// <summary>
        /// 第2位
        /// </summary>
        [Description("第2位")]
        [AnalyPosition("2")]
        Position_2,

        /// <summary>
        /// 第3位
        /// </summary>
        [Description("第3位")]
        [AnalyPosition("3")]
        Position_3,

        /// <summary>
        /// 第4位
        /// </summary>
        [Description("第4位")]
        [AnalyPosition("4")]
        Position_4,

        /// <summary>
        /// 第5位
        /// </summary>
        [Description("第5位")]
        [AnalyPosition("5")]
        Position_5,

        /// <summary>
        /// 第6位
        /// </summary>
        [Description("第6位")]
        [AnalyPosition("6")]
        Position_6,

        /// <summary>
        /// 第7位
        /// </summary>
        [Description("第7位")]
        [AnalyPosition("7")]
        Position_7,

        /// <summary>
        /// 第8位
        /// </summary>
        [Description("第8位")]
        [AnalyPosition("8")]
        Position_8
    }
}
