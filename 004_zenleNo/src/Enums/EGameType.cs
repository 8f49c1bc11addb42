using System.ComponentModel;
using zenleNo.Attributes;

namespace zenleNo.Enums
{
    /// <summary>
    /// 游戏列表
    /// </summary>
    public enum EGameType
    {
        /// <summary>
        /// 北京pk10
        /// </summary>
        [Description("北京pk拾")]
        [GameBoxGroup("pk10")]
        [GameGroup("pk10")]
        [GameImgName("b")]
        bjpk10,

        /// <summary>
        /// 重庆时时彩
        /// </summary>
        [Description("重庆时时彩")]
        [GameBoxGroup("ssc")]
        [GameGroup("ssc")]
        [GameImgName("c")]
        cqssc,

        /// <summary>
        /// 腾讯分分彩
        /// </summary>
        [Description("腾讯分分彩")]
        [GameBoxGroup("ssc")]
        [GameGroup("ssc")]
        [GameImgName("t")]
        txffc,

        /// <summary>
        /// 幸运飞艇
        /// </summary>
        [Description("幸运飞艇")]
        [GameBoxGroup("pk10")]
        [GameGroup("pk10")]
        [GameImgName("m")]
        mlaft,

        /// <summary>
        /// 北京时时彩
        /// </summary>
        [Description("北京时时彩")]
        [GameBoxGroup("ssc")]
        [GameGroup("ssc")]
        [GameImgName("b")]
        bjssc,

        /// <summary>
        /// 黑龙江时时彩
        /// </summary>
        [Description("黑龙江时时彩")]
        [GameBoxGroup("ssc")]
        [GameGroup("ssc")]
        [GameImgName("h")]
        hljssc,

        /// <summary>
        /// 内蒙古时时彩
        /// </summary>
        [Description("内蒙古时时彩")]
        [GameBoxGroup("ssc")]
        [GameGroup("ssc")]
        [GameImgName("n")]
        nmgssc,

        /// <summary>
        /// 新疆时时彩
        /// </summary>
        [Description("新疆时时彩")]
        [GameBoxGroup("ssc")]
        [GameGroup("ssc")]
        [GameImgName("x")]
        xjssc,

        /// <summary>
        /// 云南时时彩
        /// </summary>
        [Description("云南时时彩")]
        [GameBoxGroup("ssc")]
        [GameGroup("ssc")]
        [GameImgName("y")]
        ynssc,

        /// <summary>
        /// 天津时时彩
        /// </summary>
        [Description("天津时时彩")]
        [GameBoxGroup("ssc")]
        [GameGroup("ssc")]
        [GameImgName("t")]
        tjssc,

        /// <summary>
        /// 重庆快乐十分
        /// </summary>
        [Description("重庆快乐十分")]
        [GameBoxGroup("kl10")]
        [GameGroup("kl10")]
        [GameImgName("c")]
        cqklsf,

        /// <summary>
        /// 广东快乐十分
        /// </summary>
        [Description("广东快乐十分")]
        [GameBoxGroup("kl10")]
        [GameGroup("kl10")]
        [GameImgName("g")]
        gdklsf,

        /// <summary>
        /// 黑龙江快乐十分
        /// </summary>
        [Description("黑龙江快乐十分")]
        [GameBoxGroup("kl10")]
        [GameGroup("kl10")]
        [GameImgName("h")]
        hljklsf,

        /// <summary>
        /// 湖南快乐十分
        /// </summary>
        [Description("湖南快乐十分")]
        [GameBoxGroup("kl10")]
        [GameGroup("kl10")]
        [GameImgName("h")]
        hunklsf,

        /// <summary>
        /// 陕西快乐十分
        /// </summary>
        [Description("陕西快乐十分")]
        [GameBoxGroup("kl10")]
        [GameGroup("kl10")]
        [GameImgName("s")]
        sxlklsf,

        /// <summary>
        /// 山西快乐十分
        /// </summary>
        [Description("山西快乐十分")]
        [GameBoxGroup("kl10")]
        [GameGroup("kl10")]
        [GameImgName("s")]
        sxrklsf,

        /// <summary>
        /// 天津快乐十分
        /// </summary>
        [Description("天津快乐十分")]
        [GameBoxGroup("kl10")]
        [GameGroup("kl10")]
        [GameImgName("t")]
        tjklsf,

        /// <summary>
        /// 云南快乐十分
        /// </summary>
        [Description("云南快乐十分")]
        [GameBoxGroup("kl10")]
        [GameGroup("kl10")]
        [GameImgName("y")]
        ynklsf,

        /// <summary>
        /// 安徽11选5
        /// </summary>
        [Description("安徽11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("a")]
        ah11x5,

        /// <summary>
        /// 北京11选5
        /// </summary>
        [Description("北京11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("b")]
        bj11x5,

        /// <summary>
        /// 福建11选5
        /// </summary>
        [Description("福建11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("f")]
        fj11x5,

        /// <summary>
        /// 广东11选5
        /// </summary>
        [Description("广东11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("g")]
        gd11x5,

        /// <summary>
        /// 甘肃11选5
        /// </summary>
        [Description("甘肃11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("g")]
        gs11x5,

        /// <summary>
        /// 广西11选5
        /// </summary>
        [Description("广西11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("g")]
        gx11x5,

        /// <summary>
        /// 贵州11选5
        /// </summary>
        [Description("贵州11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("g")]
        gz11x5,

        /// <summary>
        /// 河北11选5
        /// </summary>
        [Description("河北11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("h")]
        heb11x5,

        /// <summary>
        /// 黑龙江11选5
        /// </summary>
        [Description("黑龙江11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("h")]
        hlj11x5,

        /// <summary>
        /// 湖北11选5
        /// </summary>
        [Description("湖北11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("h")]
        hub11x5,

        /// <summary>
        /// 吉林11选5
        /// </summary>
        [Description("吉林11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("j")]
        jl11x5,

        /// <summary>
        /// 江苏11选5
        /// </summary>
        [Description("江苏11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("j")]
        js11x5,

        /// <summary>
        /// 江西11选5
        /// </summary>
        [Description("江西11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("j")]
        jx11x5,

        /// <summary>
        /// 辽宁11选5
        /// </summary>
        [Description("辽宁11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("l")]
        ln11x5,

        /// <summary>
        /// 内蒙古11选5
        /// </summary>
        [Description("内蒙古11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("n")]
        nmg11x5,

        /// <summary>
        /// 上海11选5
        /// </summary>
        [Description("上海11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("s")]
        sh11x5,

        /// <summary>
        /// 山东11选5
        /// </summary>
        [Description("山东11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("s")]
        sd11x5,

        /// <summary>
        /// 陕西11选5
        /// </summary>
        [Description("陕西11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("s")]
        sxl11x5,

        /// <summary>
        /// 山西11选5
        /// </summary>
        [Description("山西11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("s")]
        sxr11x5,

        /// <summary>
        /// 天津11选5
        /// </summary>
        [Description("天津11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("t")]
        tj11x5,

        /// <summary>
        /// 新疆11选5
        /// </summary>
        [Description("新疆11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("x")]
        xj11x5,

        /// <summary>
        /// 云南11选5
        /// </summary>
        [Description("云南11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("y")]
        yn11x5,

        /// <summary>
        /// 浙江11选5
        /// </summary>
        [Description("浙江11选5")]
        [GameBoxGroup("c11x5")]
        [GameGroup("c11x5")]
        [GameImgName("z")]
        zj11x5,

        /// <summary>
        /// 安徽快三
        /// </summary>
        [Description("安徽快三")]
        [GameBoxGroup("k3")]
        [GameGroup("k3")]
        [GameImgName("a")]
        ahk3,

        /// <summary>
        /// 北京快三
        /// </summary>
        [Description("北京快三")]
        [GameBoxGroup("k3")]
        [GameGroup("k3")]
        [GameImgName("b")]
        bjk3,

        /// <summary>
        /// 福建快三
        /// </summary>
        [Description("福建快三")]
        [GameBoxGroup("k3")]
        [GameGroup("k3")]
        [GameImgName("f")]
        fjk3,

        /// <summary>
        /// 甘肃快三
        /// </summary>
        [Description("甘肃快三")]
        [GameBoxGroup("k3")]
        [GameGroup("k3")]
        [GameImgName("g")]
        gsk3,

        /// <summary>
        /// 广西快三
        /// </summary>
        [Description("广西快三")]
        [GameBoxGroup("k3")]
        [GameGroup("k3")]
        [GameImgName("g")]
        gxk3,

        /// <summary>
        /// 贵州快三
        /// </summary>
        [Description("贵州快三")]
        [GameBoxGroup("k3")]
        [GameGroup("k3")]
        [GameImgName("g")]
        gzk3,

        /// <summary>
        /// 河北快三
        /// </summary>
        [Description("河北快三")]
        [GameBoxGroup("k3")]
        [GameGroup("k3")]
        [GameImgName("h")]
        hebk3,

        /// <summary>
        /// 湖北快三
        /// </summary>
        [Description("湖北快三")]
        [GameBoxGroup("k3")]
        [GameGroup("k3")]
        [GameImgName("h")]
        hubk3,

        /// <summary>
        /// 吉林快三
        /// </summary>
        [Description("吉林快三")]
        [GameBoxGroup("k3")]
        [GameGroup("k3")]
        [GameImgName("j")]
        jlk3,

        /// <summary>
        /// 江苏快三
        /// </summary>
        [Description("江苏快三")]
        [GameBoxGroup("k3")]
        [GameGroup("k3")]
        [GameImgName("j")]
        jsk3,

        /// <summary>
        /// 江西快三
        /// </summary>
        [Description("江西快三")]
        [GameBoxGroup("k3")]
        [GameGroup("k3")]
        [GameImgName("j")]
        jxk3,

        /// <summary>
        /// 内蒙古快三
        /// </summary>
        [Description("内蒙古快三")]
        [GameBoxGroup("k3")]
        [GameGroup("k3")]
        [GameImgName("n")]
        nmgk3,

        /// <summary>
        /// 上海快三
        /// </summary>
        [Description("上海快三")]
        [GameBoxGroup("k3")]
        [GameGroup("k3")]
        [GameImgName("s")]
        shk3,

        /// <summary>
        /// 体彩排列5
        /// </summary>
        [Description("体彩排列5")]
        [GameBoxGroup("ftc")]
        [GameGroup("ssc")]
        [GameImgName("t")]
        pl5,

        /// <summary>
        /// 体彩排列3
        /// </summary>
        [Description("体彩排列3")]
        [GameBoxGroup("ftc")]
        [GameGroup("ssl")]
        [GameImgName("t")]
        pl3,

        /// <summary>
        /// 福彩3D
        /// </summary>
        [Description("福彩3D")]
        [GameBoxGroup("ftc")]
        [GameGroup("ssl")]
        [GameImgName("f")]
        fc3d,

        /// <summary>
        /// 上海时时乐
        /// </summary>
        [Description("上海时时乐")]
        [GameBoxGroup("ftc")]
        [GameGroup("ssl")]
        [GameImgName("s")]
        shssl
    }
}
