using zenleNo.Attributes;

namespace zenleNo.SSC.Enums
{
    /// <summary>
    /// 新走势-投注项目枚举
    /// </summary>
    public enum EChoiceItemList_Group
    {
        /// <summary>
        /// 定位胆系列
        /// </summary>
        [System.ComponentModel.Description("定位胆系列")]
        DinWeiDan = 0,
        /// <summary>
        /// 不定位胆系列
        /// </summary>
        [System.ComponentModel.Description("不定位胆系列")]
        BuDinWeiDan = 1,
        /// <summary>
        /// 任选胆码系列
        /// </summary>
        [System.ComponentModel.Description("任选胆码系列")]
        RenXianDanMa = 2,
        /// <summary>
        /// 定组直选系列
        /// </summary>
        [System.ComponentModel.Description("定组直选系列")]
        DinZouZhiXian = 3,
        /// <summary>
        /// 定位复式系列
        /// </summary>
        [System.ComponentModel.Description("定位复式系列")]
        DinWeiZhiXian = 4,
        /// <summary>
        /// 单式大底系列
        /// </summary>
        [System.ComponentModel.Description("单式大底系列")]
        DanXianDaDi = 5,
        /// <summary>
        /// 组选大底系列
        /// </summary>
        [System.ComponentModel.Description("组选大底系列")]
        ZouXianDaDi = 6,
        /// <summary>
        /// 任选单式系列
        /// </summary>
        [System.ComponentModel.Description("任选单式系列")]
        RenXianDanShi = 7,
        /// <summary>
        /// 任选组选系列
        /// </summary>
        [System.ComponentModel.Description("任选组选系列")]
        RenXianZouXian = 8,
        /// <summary>
        /// 定位大小系列
        /// </summary>
        [System.ComponentModel.Description("定位大小系列")]
        DaXiaoDin = 9,
        /// <summary>
        /// 和值大小系列
        /// </summary>
        [System.ComponentModel.Description("和值大小系列")]
        DaXiaoHei = 10,
        /// <summary>
        /// 和尾大小系列
        /// </summary>
        [System.ComponentModel.Description("和尾大小系列")]
        DaXiaoWei = 11,
        /// <summary>
        /// 定位单双系列
        /// </summary>
        [System.ComponentModel.Description("定位单双系列")]
        DanShuangDin = 12,
        /// <summary>
        /// 和值单双系列
        /// </summary>
        [System.ComponentModel.Description("和值单双系列")]
        DanShuangHei = 13,
        /// <summary>
        /// 定位质合系列
        /// </summary>
        [System.ComponentModel.Description("定位质合系列")]
        ZhiHeDin = 14,
        /// <summary>
        /// 和尾质合系列
        /// </summary>
        [System.ComponentModel.Description("和尾质合系列")]
        ZhiHeWei = 15,
        /// <summary>
        /// 和尾系列
        /// </summary>
        [System.ComponentModel.Description("和尾系列")]
        HeWei = 16,
        /// <summary>
        /// 和值系列
        /// </summary>
        [System.ComponentModel.Description("和值系列")]
        HeZhi = 17,
        /// <summary>
        /// 龙虎系列
        /// </summary>
        [System.ComponentModel.Description("龙虎系列")]
        LongHu = 18,
        /// <summary>
        /// 形态系列
        /// </summary>
        [System.ComponentModel.Description("形态系列")]
        XinTai = 19,
        /// <summary>
        /// 跨度系列
        /// </summary>
        [System.ComponentModel.Description("跨度系列")]
        KuaDou = 20,
        /// <summary>
        /// 012路系列
        /// </summary>
        [System.ComponentModel.Description("012路系列")]
        LouSou = 21,
        /// <summary>
        /// 余数系列
        /// </summary>
        [System.ComponentModel.Description("余数系列")]
        RuShou = 22,
        /// <summary>
        /// 和尾余数系列
        /// </summary>
        [System.ComponentModel.Description("和尾余数系列")]
        HeWeiRuShou = 23,
        /// <summary>
        /// 均值系列
        /// </summary>
        [System.ComponentModel.Description("均值系列")]
        ZhuenZhi = 24,
        /// <summary>
        /// 极值系列
        /// </summary>
        [System.ComponentModel.Description("极值系列")]
        JiZhi = 25,
        /// <summary>
        /// 位积合系列
        /// </summary>
        [System.ComponentModel.Description("位积合系列")]
        WeiJiHe = 26,
        /// <summary>
        /// 合变系列
        /// </summary>
        [System.ComponentModel.Description("合变系列")]
        HeBian = 27,
        /// <summary>
        /// 差变系列
        /// </summary>
        [System.ComponentModel.Description("差变系列")]
        ChaBian = 28,
        /// <summary>
        /// 连杀 (named by ixdaDex MenuWin/DisAllPlan; no list item belongs to it)
        /// </summary>
        连杀 = 29,
    }

    /// <summary>
    /// 七彩乐 - 各位置分析枚举
    /// </summary>
    public enum EChoiceItemPositionAnaly
    {
        /// <summary>
        /// 万位
        /// </summary>
        [AnalyPosition("1")]
        [System.ComponentModel.Description("万位")]
        WanWeiFenXi = 0,
        /// <summary>
        /// 千位
        /// </summary>
        [AnalyPosition("2")]
        [System.ComponentModel.Description("千位")]
        QianWeiFenXi = 1,
        /// <summary>
        /// 百位
        /// </summary>
        [AnalyPosition("3")]
        [System.ComponentModel.Description("百位")]
        BaiWeiFenXi = 2,
        /// <summary>
        /// 十位
        /// </summary>
        [AnalyPosition("4")]
        [System.ComponentModel.Description("十位")]
        ShiWeiFenXi = 3,
        /// <summary>
        /// 个位
        /// </summary>
        [AnalyPosition("5")]
        [System.ComponentModel.Description("个位")]
        GuoWeiFenXi = 4,
    }

    /// <summary>
    /// 七彩乐 - 计划试机投注项目枚举
    /// </summary>
    public enum EChoicePlanTestItem
    {
        /// <summary>
        /// 定位胆(投0~9)
        /// </summary>
        [System.ComponentModel.Description("定位胆")]
        DinMa_DinWei = 0,
        /// <summary>
        /// 不定位胆(投0~9)
        /// </summary>
        [System.ComponentModel.Description("不定位胆")]
        DinMa_BuDinWei = 1,

        /// <summary>
        /// 二星直选
        /// </summary>
        [AnalyPosition("1,2")]
        [System.ComponentModel.Description("二星直选")]
        [IsGroupNumberType(false)]
        ZhiXian_ErXin = 2,
        /// <summary>
        /// 三星直选
        /// </summary>
        [AnalyPosition("1,2,3")]
        [System.ComponentModel.Description("三星直选")]
        [IsGroupNumberType(false)]
        ZhiXian_SanXin = 3,
        /// <summary>
        /// 四星直选
        /// </summary>
        [AnalyPosition("1,2,3,4")]
        [System.ComponentModel.Description("四星直选")]
        [IsGroupNumberType(false)]
        ZhiXian_SiXin = 4,
        /// <summary>
        /// 五星直选
        /// </summary>
        [AnalyPosition("1,2,3,4,5")]
        [System.ComponentModel.Description("五星直选")]
        [IsGroupNumberType(false)]
        ZhiXian_WuXin = 5,

        /// <summary>
        /// 二星组选
        /// </summary>
        [AnalyPosition("1,2")]
        [System.ComponentModel.Description("二星组选")]
        [IsGroupNumberType(true)]
        ZouXian_ErXin = 6,
        /// <summary>
        /// 三星组选
        /// </summary>
        [AnalyPosition("1,2,3")]
        [System.ComponentModel.Description("三星组选")]
        [IsGroupNumberType(true)]
        ZouXian_SanXin = 7,
    }

    /// <summary>
    /// 七彩乐 - 计划试机投注项目集枚举
    /// </summary>
    public enum EChoicePlanTestItem_Group
    {
        /// <summary>
        /// 胆码
        /// </summary>
        [System.ComponentModel.Description("胆码系列")]
        DinMa = 0,
        /// <summary>
        /// 直选
        /// </summary>
        [System.ComponentModel.Description("直选系列")]
        ZhiXian= 1,
        /// <summary>
        /// 组选
        /// </summary>
        [System.ComponentModel.Description("组选系列")]
        ZouXian= 2,
    }

    /// <summary>
    /// 开奖号码分拣枚举
    /// </summary>
    public enum ELotterySpilt1
    {
        /// <summary>
        /// 万位
        /// </summary>
        [AnalyPosition("1")]
        [System.ComponentModel.Description("万位")]
        One_1 = 0,
        /// <summary>
        /// 千位
        /// </summary>
        [AnalyPosition("2")]
        [System.ComponentModel.Description("千位")]
        One_2 = 1,
        /// <summary>
        /// 百位
        /// </summary>
        [AnalyPosition("3")]
        [System.ComponentModel.Description("百位")]
        One_3 = 2,
        /// <summary>
        /// 十位
        /// </summary>
        [AnalyPosition("4")]
        [System.ComponentModel.Description("十位")]
        One_4 = 3,
        /// <summary>
        /// 个位
        /// </summary>
        [AnalyPosition("5")]
        [System.ComponentModel.Description("个位")]
        One_5 = 4,
    }

    /// <summary>
    /// 开奖号码分拣枚举
    /// </summary>
    public enum ELotterySpilt2
    {
        /// <summary>
        /// 前二
        /// </summary>
        [AnalyPosition("1,2")]
        [System.ComponentModel.Description("前二")]
        Two_12 = 0,
        /// <summary>
        /// 后二
        /// </summary>
        [AnalyPosition("4,5")]
        [System.ComponentModel.Description("后二")]
        Two_45 = 1,
        /// <summary>
        /// 万百
        /// </summary>
        [AnalyPosition("1,3")]
        [System.ComponentModel.Description("万百")]
        Two_13 = 2,
        /// <summary>
        /// 万十
        /// </summary>
        [AnalyPosition("1,4")]
        [System.ComponentModel.Description("万十")]
        Two_14 = 3,
        /// <summary>
        /// 万个
        /// </summary>
        [AnalyPosition("1,5")]
        [System.ComponentModel.Description("万个")]
        Two_15 = 4,
        /// <summary>
        /// 千百
        /// </summary>
        [AnalyPosition("2,3")]
        [System.ComponentModel.Description("千百")]
        Two_23 = 5,
        /// <summary>
        /// 千十
        /// </summary>
        [AnalyPosition("2,4")]
        [System.ComponentModel.Description("千十")]
        Two_24 = 6,
        /// <summary>
        /// 千个
        /// </summary>
        [AnalyPosition("2,5")]
        [System.ComponentModel.Description("千个")]
        Two_25 = 7,
        /// <summary>
        /// 百十
        /// </summary>
        [AnalyPosition("3,4")]
        [System.ComponentModel.Description("百十")]
        Two_34 = 8,
        /// <summary>
        /// 百个
        /// </summary>
        [AnalyPosition("3,5")]
        [System.ComponentModel.Description("百个")]
        Two_35 = 9,
    }

    /// <summary>
    /// 开奖号码分拣枚举
    /// </summary>
    public enum ELotterySpilt3
    {
        /// <summary>
        /// 前三
        /// </summary>
        [AnalyPosition("1,2,3")]
        [System.ComponentModel.Description("前三")]
        Three_123 = 0,
        /// <summary>
        /// 中三
        /// </summary>
        [AnalyPosition("2,3,4")]
        [System.ComponentModel.Description("中三")]
        Three_234 = 1,
        /// <summary>
        /// 后三
        /// </summary>
        [AnalyPosition("3,4,5")]
        [System.ComponentModel.Description("后三")]
        Three_345 = 2,
        /// <summary>
        /// 万千十
        /// </summary>
        [AnalyPosition("1,2,4")]
        [System.ComponentModel.Description("万千十")]
        Three_124 = 3,
        /// <summary>
        /// 万千个
        /// </summary>
        [AnalyPosition("1,2,5")]
        [System.ComponentModel.Description("万千个")]
        Three_125 = 4,
        /// <summary>
        /// 万百十
        /// </summary>
        [AnalyPosition("1,3,4")]
        [System.ComponentModel.Description("万百十")]
        Three_134 = 5,
        /// <summary>
        /// 万百个
        /// </summary>
        [AnalyPosition("1,3,5")]
        [System.ComponentModel.Description("万百个")]
        Three_135 = 6,
        /// <summary>
        /// 万十个
        /// </summary>
        [AnalyPosition("1,4,5")]
        [System.ComponentModel.Description("万十个")]
        Three_145 = 7,
        /// <summary>
        /// 千百个
        /// </summary>
        [AnalyPosition("2,3,5")]
        [System.ComponentModel.Description("千百个")]
        Three_235 = 8,
        /// <summary>
        /// 千十个
        /// </summary>
        [AnalyPosition("2,4,5")]
        [System.ComponentModel.Description("千十个")]
        Three_245 = 9,
    }

    /// <summary>
    /// 二维-窄项开奖枚举
    /// </summary>
    public enum ENarrow2D
    {
        /// <summary>
        /// 定位胆 - 停
        /// </summary>
        Null = 0,

        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("0")]
        Num_0 = 1,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("1")]
        Num_1 = 2,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("2")]
        Num_2 = 3,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("3")]
        Num_3 = 4,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("4")]
        Num_4 = 5,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("5")]
        Num_5 = 6,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("6")]
        Num_6 = 7,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("7")]
        Num_7 = 8,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("8")]
        Num_8 = 9,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("9")]
        Num_9 = 10,

        /// <summary>
        /// 和值10
        /// </summary>
        [System.ComponentModel.Description("10")]
        Num_10 = 11,
        /// <summary>
        /// 和值11
        /// </summary>
        [System.ComponentModel.Description("11")]
        Num_11 = 12,
        /// <summary>
        /// 和值12
        /// </summary>
        [System.ComponentModel.Description("12")]
        Num_12 = 13,
        /// <summary>
        /// 和值13
        /// </summary>
        [System.ComponentModel.Description("13")]
        Num_13 = 14,
        /// <summary>
        /// 和值14
        /// </summary>
        [System.ComponentModel.Description("14")]
        Num_14 = 15,
        /// <summary>
        /// 和值15
        /// </summary>
        [System.ComponentModel.Description("15")]
        Num_15 = 16,
        /// <summary>
        /// 和值16
        /// </summary>
        [System.ComponentModel.Description("16")]
        Num_16 = 17,
        /// <summary>
        /// 和值17
        /// </summary>
        [System.ComponentModel.Description("17")]
        Num_17 = 18,
        /// <summary>
        /// 和值18
        /// </summary>
        [System.ComponentModel.Description("18")]
        Num_18 = 19,

        /// <summary>
        /// 1:不连
        /// </summary>
        [System.ComponentModel.Description("不连")]
        LianHao_L0 = 20,
        /// <summary>
        /// 3:连号
        /// </summary>
        [System.ComponentModel.Description("连号")]
        LianHao_L2 = 21,

        /// <summary>
        /// 对子
        /// </summary>
        [System.ComponentModel.Description("对子")]
        XinTai_99 = 22,
        /// <summary>
        /// 123上山
        /// </summary>
        [System.ComponentModel.Description("上山号")]
        XinTai_123 = 23,
        /// <summary>
        /// 321下山
        /// </summary>
        [System.ComponentModel.Description("下山号")]
        XinTai_321 = 24,

        /// <summary>
        /// 大大
        /// </summary>
        [System.ComponentModel.Description("大大")]
        DaXiao_11 = 25,
        /// <summary>
        /// 大小
        /// </summary>
        [System.ComponentModel.Description("大小")]
        DaXiao_10 = 26,
        /// <summary>
        /// 小大
        /// </summary>
        [System.ComponentModel.Description("小大")]
        DaXiao_01 = 27,
        /// <summary>
        /// 小小
        /// </summary>
        [System.ComponentModel.Description("小小")]
        DaXiao_00 = 28,

        /// <summary>
        /// 奇奇
        /// </summary>
        [System.ComponentModel.Description("奇奇")]
        JiOu_11 = 29,
        /// <summary>
        /// 奇偶
        /// </summary>
        [System.ComponentModel.Description("奇偶")]
        JiOu_10 = 30,
        /// <summary>
        /// 偶奇
        /// </summary>
        [System.ComponentModel.Description("偶奇")]
        JiOu_01 = 31,
        /// <summary>
        /// 偶偶
        /// </summary>
        [System.ComponentModel.Description("偶偶")]
        JiOu_00 = 32,

        /// <summary>
        /// 质质
        /// </summary>
        [System.ComponentModel.Description("质质")]
        ZhiHe_11 = 33,
        /// <summary>
        /// 质合
        /// </summary>
        [System.ComponentModel.Description("质合")]
        ZhiHe_10 = 34,
        /// <summary>
        /// 合质
        /// </summary>
        [System.ComponentModel.Description("合质")]
        ZhiHe_01 = 35,
        /// <summary>
        /// 合合
        /// </summary>
        [System.ComponentModel.Description("合合")]
        ZhiHe_00 = 36,

        /// <summary>
        /// 00
        /// </summary>
        [System.ComponentModel.Description("00")]
        LouSou_00 = 37,
        /// <summary>
        /// 01
        /// </summary>
        [System.ComponentModel.Description("01")]
        LouSou_01 = 38,
        /// <summary>
        /// 02
        /// </summary>
        [System.ComponentModel.Description("02")]
        LouSou_02 = 39,
        /// <summary>
        /// 11
        /// </summary>
        [System.ComponentModel.Description("11")]
        LouSou_11 = 40,
        /// <summary>
        /// 10
        /// </summary>
        [System.ComponentModel.Description("10")]
        LouSou_10 = 41,
        /// <summary>
        /// 12
        /// </summary>
        [System.ComponentModel.Description("12")]
        LouSou_12 = 42,
        /// <summary>
        /// 22
        /// </summary>
        [System.ComponentModel.Description("22")]
        LouSou_22 = 43,
        /// <summary>
        /// 20
        /// </summary>
        [System.ComponentModel.Description("20")]
        LouSou_20 = 44,
        /// <summary>
        /// 21
        /// </summary>
        [System.ComponentModel.Description("21")]
        LouSou_21 = 45,
        
        /// <summary>
        /// 大大
        /// </summary>
        [System.ComponentModel.Description("大大")]
        DaZhongXiao_22 = 46,
        /// <summary>
        /// 大中
        /// </summary>
        [System.ComponentModel.Description("大中")]
        DaZhongXiao_21 = 47,
        /// <summary>
        /// 大小
        /// </summary>
        [System.ComponentModel.Description("大小")]
        DaZhongXiao_20 = 48,
        /// <summary>
        /// 中中
        /// </summary>
        [System.ComponentModel.Description("中中")]
        DaZhongXiao_11 = 49,
        /// <summary>
        /// 中大
        /// </summary>
        [System.ComponentModel.Description("中大")]
        DaZhongXiao_12 = 50,
        /// <summary>
        /// 中小
        /// </summary>
        [System.ComponentModel.Description("中小")]
        DaZhongXiao_10 = 51,
        /// <summary>
        /// 小小
        /// </summary>
        [System.ComponentModel.Description("小小")]
        DaZhongXiao_00 = 52,
        /// <summary>
        /// 小中
        /// </summary>
        [System.ComponentModel.Description("小中")]
        DaZhongXiao_01 = 53,
        /// <summary>
        /// 小大
        /// </summary>
        [System.ComponentModel.Description("小大")]
        DaZhongXiao_02 = 54,
    }

    /// <summary>
    /// 三位-窄项开奖枚举
    /// </summary>
    public enum ENarrow3D
    {
        /// <summary>
        /// 并列 - 停
        /// </summary>
        Null = 0,

        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("0")]
        Num_0 = 1,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("1")]
        Num_1 = 2,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("2")]
        Num_2 = 3,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("3")]
        Num_3 = 4,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("4")]
        Num_4 = 5,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("5")]
        Num_5 = 6,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("6")]
        Num_6 = 7,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("7")]
        Num_7 = 8,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("8")]
        Num_8 = 9,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("9")]
        Num_9 = 10,

        /// <summary>
        /// 和值10
        /// </summary>
        [System.ComponentModel.Description("10")]
        Num_10 = 11,
        /// <summary>
        /// 和值11
        /// </summary>
        [System.ComponentModel.Description("11")]
        Num_11 = 12,
        /// <summary>
        /// 和值12
        /// </summary>
        [System.ComponentModel.Description("12")]
        Num_12 = 13,
        /// <summary>
        /// 和值13
        /// </summary>
        [System.ComponentModel.Description("13")]
        Num_13 = 14,
        /// <summary>
        /// 和值14
        /// </summary>
        [System.ComponentModel.Description("14")]
        Num_14 = 15,
        /// <summary>
        /// 和值15
        /// </summary>
        [System.ComponentModel.Description("15")]
        Num_15 = 16,
        /// <summary>
        /// 和值16
        /// </summary>
        [System.ComponentModel.Description("16")]
        Num_16 = 17,
        /// <summary>
        /// 和值17
        /// </summary>
        [System.ComponentModel.Description("17")]
        Num_17 = 18,
        /// <summary>
        /// 和值18
        /// </summary>
        [System.ComponentModel.Description("18")]
        Num_18 = 19,
        /// <summary>
        /// 和值19
        /// </summary>
        [System.ComponentModel.Description("19")]
        Num_19 = 20,
        /// <summary>
        /// 和值20
        /// </summary>
        [System.ComponentModel.Description("20")]
        Num_20 = 21,
        /// <summary>
        /// 和值21
        /// </summary>
        [System.ComponentModel.Description("21")]
        Num_21 = 22,
        /// <summary>
        /// 和值22
        /// </summary>
        [System.ComponentModel.Description("22")]
        Num_22 = 23,
        /// <summary>
        /// 和值23
        /// </summary>
        [System.ComponentModel.Description("23")]
        Num_23 = 24,
        /// <summary>
        /// 和值24
        /// </summary>
        [System.ComponentModel.Description("24")]
        Num_24 = 25,
        /// <summary>
        /// 和值25
        /// </summary>
        [System.ComponentModel.Description("25")]
        Num_25 = 26,
        /// <summary>
        /// 和值26
        /// </summary>
        [System.ComponentModel.Description("26")]
        Num_26 = 27,
        /// <summary>
        /// 和值27
        /// </summary>
        [System.ComponentModel.Description("27")]
        Num_27 = 28,

        /// <summary>
        /// 0:3
        /// </summary>
        [System.ComponentModel.Description("0:3")]
        DaXiaoBi_03 = 29,
        /// <summary>
        /// 1:2
        /// </summary>
        [System.ComponentModel.Description("1:2")]
        DaXiaoBi_12 = 30,
        /// <summary>
        /// 2:1
        /// </summary>
        [System.ComponentModel.Description("2:1")]
        DaXiaoBi_21 = 31,
        /// <summary>
        /// 3:0
        /// </summary>
        [System.ComponentModel.Description("3:0")]
        DaXiaoBi_30 = 32,

        /// <summary>
        /// 0:3
        /// </summary>
        [System.ComponentModel.Description("0:3")]
        JiOuBi_03 = 33,
        /// <summary>
        /// 1:2
        /// </summary>
        [System.ComponentModel.Description("1:2")]
        JiOuBi_12 = 34,
        /// <summary>
        /// 2:1
        /// </summary>
        [System.ComponentModel.Description("2:1")]
        JiOuBi_21 = 35,
        /// <summary>
        /// 3:0
        /// </summary>
        [System.ComponentModel.Description("3:0")]
        JiOuBi_30 = 36,

        /// <summary>
        /// 0:3
        /// </summary>
        [System.ComponentModel.Description("0:3")]
        ZhiHeBi_03 = 37,
        /// <summary>
        /// 1:2
        /// </summary>
        [System.ComponentModel.Description("1:2")]
        ZhiHeBi_12 = 38,
        /// <summary>
        /// 2:1
        /// </summary>
        [System.ComponentModel.Description("2:1")]
        ZhiHeBi_21 = 39,
        /// <summary>
        /// 3:0
        /// </summary>
        [System.ComponentModel.Description("3:0")]
        ZhiHeBi_30 = 40,

        /// <summary>
        /// 豹子
        /// </summary>
        [System.ComponentModel.Description("豹子")]
        ChongHao_3 = 41,
        /// <summary>
        /// 组三
        /// </summary>
        [System.ComponentModel.Description("组三")]
        ChongHao_2 = 42,
        /// <summary>
        /// 组六
        /// </summary>
        [System.ComponentModel.Description("组六")]
        ChongHao_0 = 43,

        /// <summary>
        /// 1:不连
        /// </summary>
        [System.ComponentModel.Description("不连")]
        LianHao_L0 = 44,
        /// <summary>
        /// 3:二连号
        /// </summary>
        [System.ComponentModel.Description("二连")]
        LianHao_L2 = 45,
        /// <summary>
        /// 2:三连号
        /// </summary>
        [System.ComponentModel.Description("三连")]
        LianHao_L3 = 46,

        /// <summary>
        /// 跳轩
        /// </summary>
        [System.ComponentModel.Description("凸形号")]
        XinTai_TuXin = 47,
        /// <summary>
        /// 飞轩
        /// </summary>
        [System.ComponentModel.Description("凹形号")]
        XinTai_OuXin = 48,
        /// <summary>
        /// 123上山
        /// </summary>
        [System.ComponentModel.Description("上山号")]
        XinTai_123 = 49,
        /// <summary>
        /// 321下山
        /// </summary>
        [System.ComponentModel.Description("下山号")]
        XinTai_321 = 50,

        /// <summary>
        /// 大大大
        /// </summary>
        [System.ComponentModel.Description("大大大")]
        DaXiao_111 = 51,
        /// <summary>
        /// 大大小
        /// </summary>
        [System.ComponentModel.Description("大大小")]
        DaXiao_110 = 52,
        /// <summary>
        /// 大小大
        /// </summary>
        [System.ComponentModel.Description("大小大")]
        DaXiao_101 = 53,
        /// <summary>
        /// 大小小
        /// </summary>
        [System.ComponentModel.Description("大小小")]
        DaXiao_100 = 54,
        /// <summary>
        /// 小大大
        /// </summary>
        [System.ComponentModel.Description("小大大")]
        DaXiao_011 = 55,
        /// <summary>
        /// 小大小
        /// </summary>
        [System.ComponentModel.Description("小大小")]
        DaXiao_010 = 56,
        /// <summary>
        /// 小小大
        /// </summary>
        [System.ComponentModel.Description("小小大")]
        DaXiao_001 = 57,
        /// <summary>
        /// 小小小
        /// </summary>
        [System.ComponentModel.Description("小小小")]
        DaXiao_000 = 58,

        /// <summary>
        /// 奇奇奇
        /// </summary>
        [System.ComponentModel.Description("奇奇奇")]
        JiOu_111 = 59,
        /// <summary>
        /// 奇奇偶
        /// </summary>
        [System.ComponentModel.Description("奇奇偶")]
        JiOu_110 = 60,
        /// <summary>
        /// 奇偶奇
        /// </summary>
        [System.ComponentModel.Description("奇偶奇")]
        JiOu_101 = 61,
        /// <summary>
        /// 奇偶偶
        /// </summary>
        [System.ComponentModel.Description("奇偶偶")]
        JiOu_100 = 62,
        /// <summary>
        /// 偶奇奇
        /// </summary>
        [System.ComponentModel.Description("偶奇奇")]
        JiOu_011 = 63,
        /// <summary>
        /// 偶奇偶
        /// </summary>
        [System.ComponentModel.Description("偶奇偶")]
        JiOu_010 = 64,
        /// <summary>
        /// 偶偶奇
        /// </summary>
        [System.ComponentModel.Description("偶偶奇")]
        JiOu_001 = 65,
        /// <summary>
        /// 偶偶偶
        /// </summary>
        [System.ComponentModel.Description("偶偶偶")]
        JiOu_000 = 66,

        /// <summary>
        /// 质质质
        /// </summary>
        [System.ComponentModel.Description("质质质")]
        ZhiHe_111 = 67,
        /// <summary>
        /// 质质合
        /// </summary>
        [System.ComponentModel.Description("质质合")]
        ZhiHe_110 = 68,
        /// <summary>
        /// 质合质
        /// </summary>
        [System.ComponentModel.Description("质合质")]
        ZhiHe_101 = 69,
        /// <summary>
        /// 质合合
        /// </summary>
        [System.ComponentModel.Description("质合合")]
        ZhiHe_100 = 70,
        /// <summary>
        /// 合质质
        /// </summary>
        [System.ComponentModel.Description("合质质")]
        ZhiHe_011 = 71,
        /// <summary>
        /// 合质合
        /// </summary>
        [System.ComponentModel.Description("合质合")]
        ZhiHe_010 = 72,
        /// <summary>
        /// 合合质
        /// </summary>
        [System.ComponentModel.Description("合合质")]
        ZhiHe_001 = 73,
        /// <summary>
        /// 合合合
        /// </summary>
        [System.ComponentModel.Description("合合合")]
        ZhiHe_000 = 74,

        /// <summary>
        /// 000
        /// </summary>
        [System.ComponentModel.Description("000")]
        LouSou_000 = 75,
        /// <summary>
        /// 001
        /// </summary>
        [System.ComponentModel.Description("001")]
        LouSou_001 = 76,
        /// <summary>
        /// 002
        /// </summary>
        [System.ComponentModel.Description("002")]
        LouSou_002 = 77,
        /// <summary>
        /// 010
        /// </summary>
        [System.ComponentModel.Description("010")]
        LouSou_010 = 78,
        /// <summary>
        /// 011
        /// </summary>
        [System.ComponentModel.Description("011")]
        LouSou_011 = 79,
        /// <summary>
        /// 012
        /// </summary>
        [System.ComponentModel.Description("012")]
        LouSou_012 = 80,
        /// <summary>
        /// 020
        /// </summary>
        [System.ComponentModel.Description("020")]
        LouSou_020 = 81,
        /// <summary>
        /// 021
        /// </summary>
        [System.ComponentModel.Description("021")]
        LouSou_021 = 82,
        /// <summary>
        /// 022
        /// </summary>
        [System.ComponentModel.Description("022")]
        LouSou_022 = 83,
        /// <summary>
        /// 隐藏项目(门板上没有)
        /// </summary>
        [System.ComponentModel.Description("HiddenItem")]
        LouSou_HiddenItemA = 84,
        /// <summary>
        /// 100
        /// </summary>
        [System.ComponentModel.Description("100")]
        LouSou_100 = 85,
        /// <summary>
        /// 101
        /// </summary>
        [System.ComponentModel.Description("101")]
        LouSou_101 = 86,
        /// <summary>
        /// 102
        /// </summary>
        [System.ComponentModel.Description("102")]
        LouSou_102 = 87,
        /// <summary>
        /// 110
        /// </summary>
        [System.ComponentModel.Description("110")]
        LouSou_110 = 88,
        /// <summary>
        /// 111
        /// </summary>
        [System.ComponentModel.Description("111")]
        LouSou_111 = 89,
        /// <summary>
        /// 112
        /// </summary>
        [System.ComponentModel.Description("112")]
        LouSou_112 = 90,
        /// <summary>
        /// 120
        /// </summary>
        [System.ComponentModel.Description("120")]
        LouSou_120 = 91,
        /// <summary>
        /// 121
        /// </summary>
        [System.ComponentModel.Description("121")]
        LouSou_121 = 92,
        /// <summary>
        /// 122
        /// </summary>
        [System.ComponentModel.Description("122")]
        LouSou_122 = 93,
        /// <summary>
        /// 隐藏项目(门板上没有)
        /// </summary>
        [System.ComponentModel.Description("HiddenItem")]
        LouSou_HiddenItemB = 94,
        /// <summary>
        /// 200
        /// </summary>
        [System.ComponentModel.Description("200")]
        LouSou_200 = 95,
        /// <summary>
        /// 201
        /// </summary>
        [System.ComponentModel.Description("201")]
        LouSou_201 = 96,
        /// <summary>
        /// 202
        /// </summary>
        [System.ComponentModel.Description("202")]
        LouSou_202 = 97,
        /// <summary>
        /// 210
        /// </summary>
        [System.ComponentModel.Description("210")]
        LouSou_210 = 98,
        /// <summary>
        /// 211
        /// </summary>
        [System.ComponentModel.Description("211")]
        LouSou_211 = 99,
        /// <summary>
        /// 212
        /// </summary>
        [System.ComponentModel.Description("212")]
        LouSou_212 = 100,
        /// <summary>
        /// 220
        /// </summary>
        [System.ComponentModel.Description("220")]
        LouSou_220 = 101,
        /// <summary>
        /// 221
        /// </summary>
        [System.ComponentModel.Description("221")]
        LouSou_221 = 102,
        /// <summary>
        /// 222
        /// </summary>
        [System.ComponentModel.Description("222")]
        LouSou_222 = 103,

        /// <summary>
        /// 百十合
        /// </summary>
        [System.ComponentModel.Description("百十合")]
        LiangMaHe_34 = 104, 
        /// <summary>
        /// 百个合
        /// </summary>
        [System.ComponentModel.Description("百个合")]
        LiangMaHe_35 = 105, 
        /// <summary>
        /// 十个合
        /// </summary>
        [System.ComponentModel.Description("十个合")]
        LiangMaHe_45 = 106,

        /// <summary>
        /// 百十差
        /// </summary>
        [System.ComponentModel.Description("百十差")]
        LiangMaCha_34 = 107, 
        /// <summary>
        /// 百个差
        /// </summary>
        [System.ComponentModel.Description("百个差")]
        LiangMaCha_35 = 108, 
        /// <summary>
        /// 十个差
        /// </summary>
        [System.ComponentModel.Description("十个差")]
        LiangMaCha_45 = 109,

        /// <summary>
        /// 百十跨
        /// </summary>
        [System.ComponentModel.Description("百十跨")]
        LiangMaKua_34 = 110, 
        /// <summary>
        /// 百个跨
        /// </summary>
        [System.ComponentModel.Description("百个跨")]
        LiangMaKua_35 = 111, 
        /// <summary>
        /// 十个跨
        /// </summary>
        [System.ComponentModel.Description("十个跨")]
        LiangMaKua_45 = 112,

        /// <summary>
        /// 百十积
        /// </summary>
        [System.ComponentModel.Description("百十积")]
        LiangMaJi_34 = 113, 
        /// <summary>
        /// 百个积
        /// </summary>
        [System.ComponentModel.Description("百个积")]
        LiangMaJi_35 = 114, 
        /// <summary>
        /// 十个积
        /// </summary>
        [System.ComponentModel.Description("十个积")]
        LiangMaJi_45 = 115,
    }

    /// <summary>
    /// 四位-窄项开奖枚举
    /// </summary>
    public enum ENarrow4D
    {
        /// <summary>
        /// 并列 - 停
        /// </summary>
        Null = 0,

        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("0")]
        Num_0 = 1,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("1")]
        Num_1 = 2,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("2")]
        Num_2 = 3,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("3")]
        Num_3 = 4,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("4")]
        Num_4 = 5,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("5")]
        Num_5 = 6,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("6")]
        Num_6 = 7,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("7")]
        Num_7 = 8,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("8")]
        Num_8 = 9,
        /// <summary>
        /// 定位胆
        /// </summary>
        [System.ComponentModel.Description("9")]
        Num_9 = 10,

        /// <summary>
        /// 和值10
        /// </summary>
        [System.ComponentModel.Description("10")]
        Num_10 = 11,
        /// <summary>
        /// 和值11
        /// </summary>
        [System.ComponentModel.Description("11")]
        Num_11 = 12,
        /// <summary>
        /// 和值12
        /// </summary>
        [System.ComponentModel.Description("12")]
        Num_12 = 13,
        /// <summary>
        /// 和值13
        /// </summary>
        [System.ComponentModel.Description("13")]
        Num_13 = 14,
        /// <summary>
        /// 和值14
        /// </summary>
        [System.ComponentModel.Description("14")]
        Num_14 = 15,
        /// <summary>
        /// 和值15
        /// </summary>
        [System.ComponentModel.Description("15")]
        Num_15 = 16,
        /// <summary>
        /// 和值16
        /// </summary>
        [System.ComponentModel.Description("16")]
        Num_16 = 17,
        /// <summary>
        /// 和值17
        /// </summary>
        [System.ComponentModel.Description("17")]
        Num_17 = 18,
        /// <summary>
        /// 和值18
        /// </summary>
        [System.ComponentModel.Description("18")]
        Num_18 = 19,
        /// <summary>
        /// 和值19
        /// </summary>
        [System.ComponentModel.Description("19")]
        Num_19 = 20,
        /// <summary>
        /// 和值20
        /// </summary>
        [System.ComponentModel.Description("20")]
        Num_20 = 21,
        /// <summary>
        /// 和值21
        /// </summary>
        [System.ComponentModel.Description("21")]
        Num_21 = 22,
        /// <summary>
        /// 和值22
        /// </summary>
        [System.ComponentModel.Description("22")]
        Num_22 = 23,
        /// <summary>
        /// 和值23
        /// </summary>
        [System.ComponentModel.Description("23")]
        Num_23 = 24,
        /// <summary>
        /// 和值24
        /// </summary>
        [System.ComponentModel.Description("24")]
        Num_24 = 25,
        /// <summary>
        /// 和值25
        /// </summary>
        [System.ComponentModel.Description("25")]
        Num_25 = 26,
        /// <summary>
        /// 和值26
        /// </summary>
        [System.ComponentModel.Description("26")]
        Num_26 = 27,
        /// <summary>
        /// 和值27
        /// </summary>
        [System.ComponentModel.Description("27")]
        Num_27 = 28,
        /// <summary>
        /// 和值28
        /// </summary>
        [System.ComponentModel.Description("28")]
        Num_28 = 29,
        /// <summary>
        /// 和值29
        /// </summary>
        [System.ComponentModel.Description("29")]
        Num_29 = 30,
        /// <summary>
        /// 和值30
        /// </summary>
        [System.ComponentModel.Description("30")]
        Num_30 = 31,
        /// <summary>
        /// 和值31
        /// </summary>
        [System.ComponentModel.Description("31")]
        Num_31 = 32,
        /// <summary>
        /// 和值32
        /// </summary>
        [System.ComponentModel.Description("32")]
        Num_32 = 33,
        /// <summary>
        /// 和值33
        /// </summary>
        [System.ComponentModel.Description("33")]
        Num_33 = 34,
        /// <summary>
        /// 和值34
        /// </summary>
        [System.ComponentModel.Description("34")]
        Num_34 = 35,
        /// <summary>
        /// 和值35
        /// </summary>
        [System.ComponentModel.Description("35")]
        Num_35 = 36,
        /// <summary>
        /// 和值36
        /// </summary>
        [System.ComponentModel.Description("36")]
        Num_36 = 37,

        /// <summary>
        /// 0:4
        /// </summary>
        [System.ComponentModel.Description("0:4")]
        DaXiaoBi_04 = 38,
        /// <summary>
        /// 1:3
        /// </summary>
        [System.ComponentModel.Description("1:3")]
        DaXiaoBi_13 = 39,
        /// <summary>
        /// 2:2
        /// </summary>
        [System.ComponentModel.Description("2:2")]
        DaXiaoBi_22 = 40,
        /// <summary>
        /// 3:1
        /// </summary>
        [System.ComponentModel.Description("3:1")]
        DaXiaoBi_31 = 41,
        /// <summary>
        /// 4:0
        /// </summary>
        [System.ComponentModel.Description("4:0")]
        DaXiaoBi_40 = 42,

        /// <summary>
        /// 0:4
        /// </summary>
        [System.ComponentModel.Description("0:4")]
        JiOuBi_04 = 43,
        /// <summary>
        /// 1:3
        /// </summary>
        [System.ComponentModel.Description("1:3")]
        JiOuBi_13 = 44,
        /// <summary>
        /// 2:2
        /// </summary>
        [System.ComponentModel.Description("2:2")]
        JiOuBi_22 = 45,
        /// <summary>
        /// 3:1
        /// </summary>
        [System.ComponentModel.Description("3:1")]
        JiOuBi_31 = 46,
        /// <summary>
        /// 4:0
        /// </summary>
        [System.ComponentModel.Description("4:0")]
        JiOuBi_40 = 47,

        /// <summary>
        /// 0:4
        /// </summary>
        [System.ComponentModel.Description("0:4")]
        ZhiHeBi_04 = 48,
        /// <summary>
        /// 1:3
        /// </summary>
        [System.ComponentModel.Description("1:3")]
        ZhiHeBi_13 = 49,
        /// <summary>
        /// 2:2
        /// </summary>
        [System.ComponentModel.Description("2:2")]
        ZhiHeBi_22 = 50,
        /// <summary>
        /// 3:1
        /// </summary>
        [System.ComponentModel.Description("3:1")]
        ZhiHeBi_31 = 51,
        /// <summary>
        /// 4:0
        /// </summary>
        [System.ComponentModel.Description("4:0")]
        ZhiHeBi_40 = 52,

        /// <summary>
        /// 凸形号
        /// </summary>
        [System.ComponentModel.Description("凸形号")]
        XinTai_TuXin = 53,
        /// <summary>
        /// 凹形号
        /// </summary>
        [System.ComponentModel.Description("凹形号")]
        XinTai_AoXin = 54,
        /// <summary>
        /// N形号
        /// </summary>
        [System.ComponentModel.Description("N形号")]
        XinTai_NXin = 55,
        /// <summary>
        /// И形号
        /// </summary>
        [System.ComponentModel.Description("И形号")]
        XinTai_FanNXin = 56,
        /// <summary>
        /// 123上山
        /// </summary>
        [System.ComponentModel.Description("上山号")]
        XinTai_123 = 57,
        /// <summary>
        /// 321下山
        /// </summary>
        [System.ComponentModel.Description("下山号")]
        XinTai_321 = 58,
        
        /// <summary>
        /// 1:不连
        /// </summary>
        [System.ComponentModel.Description("0连号")]
        LianHao_L0 = 59,
        /// <summary>
        /// 3:二连号
        /// </summary>
        [System.ComponentModel.Description("2连号")]
        LianHao_L2 = 60,
        /// <summary>
        /// 2:三连号
        /// </summary>
        [System.ComponentModel.Description("3连号")]
        LianHao_L3 = 61,
        /// <summary>
        /// 4:四连号
        /// </summary>
        [System.ComponentModel.Description("4连号")]
        LianHao_L4 = 62,

        /// <summary>
        /// 豹子
        /// </summary>
        [System.ComponentModel.Description("AAAA")]
        ChongHao_AAAA = 63,
        /// <summary>
        /// AAAB
        /// </summary>
        [System.ComponentModel.Description("AAAB")]
        ChongHao_AAAB = 64,
        /// <summary>
        /// AABB
        /// </summary>
        [System.ComponentModel.Description("AABB")]
        ChongHao_AABB = 65,
        /// <summary>
        /// AABC
        /// </summary>
        [System.ComponentModel.Description("AABC")]
        ChongHao_AABC = 66,
        /// <summary>
        /// ABCD
        /// </summary>
        [System.ComponentModel.Description("ABCD")]
        ChongHao_ABCD = 67,
    }
}
