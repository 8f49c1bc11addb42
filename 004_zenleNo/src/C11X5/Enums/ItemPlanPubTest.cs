using System.ComponentModel;
using zenleNo.Attributes;


namespace zenleNo.C11X5.Enums
{
    /// <summary>
    /// 各窄窗口枚举项格式：数值与数目匹多选
    /// </summary>
    public enum ENarrowNumMatc
    {
        /*  枚举值与 数字相同  : from 0 to 11.  作为 Value : from 0 to 11[次数]*/
        #region 门窗
        /// <summary>门窗 0次</summary>
        [Description("0")] Num_0  = 00,

        /// <summary>门窗 1次</summary>
        [Description("1")] Num_1  = 01,

        /// <summary>门窗 2次</summary>
        [Description("2")] Num_2  = 02,

        /// <summary>门窗 3次</summary>
        [Description("3")] Num_3  = 03,

        /// <summary>门窗 4次</summary>
        [Description("4")] Num_4  = 04,

        /// <summary>门窗 5次</summary>
        [Description("5")] Num_5  = 05,

        /// <summary>门窗 6次</summary>
        [Description("6")] Num_6  = 06,

        /// <summary>门窗 7次</summary>
        [Description("7")] Num_7  = 07,

        /// <summary>门窗 8次</summary>
        [Description("8")] Num_8  = 08,

        /// <summary>门窗 9次</summary>
        [Description("9")] Num_9  = 09,

        /// <summary>门窗 10次</summary>
        [Description("10")] Num_10 = 10,

        /// <summary>门窗 11次</summary>
        [Description("11")] Num_11 = 11,
        #endregion
    }

    /// <summary>
    /// 统计项
    /// </summary>
    public enum EPlanTestBonus
    {
        /// <summary>定位胆</summary>
        [Description("定位胆"), DefaultBonus(21)]  DinWeiDan = 00,

        #region 直选
        /// <summary>直选二位</summary>
        [Description("二位直选"), DefaultBonus(210)]  ZhiXian2 = 01,

        /// <summary>直选三位</summary>
        [Description("三位直选"), DefaultBonus(1920)] ZhiXian3 = 02,

        /// <summary>直选四位</summary>
        [Description("四位直选"), DefaultBonus(15750)] ZhiXian4 = 03,

        /// <summary>直选五位</summary>
        [Description("五位直选"), DefaultBonus(110000)] ZhiXian5 = 04,
        #endregion

        #region 组选
        /// <summary>组选二位</summary>
        [Description("二位组选"), DefaultBonus(105)]  ZouXian2 = 05,

        /// <summary>组选三位</summary>
        [Description("三位组选"), DefaultBonus(320)]  ZouXian3 = 06,

        /// <summary>组选四位</summary>
        [Description("四位组选"), DefaultBonus(650)]  ZouXian4 = 07,

        /// <summary>组选五位</summary>
        [Description("五位组选"), DefaultBonus(910)]  ZouXian5 = 08,
        #endregion

        #region 不定位
        /// <summary>不定位二位</summary>
        [Description("二位不定位"), DefaultBonus(11)]  BuDinWei2 = 09,

        /// <summary>不定位三位</summary>
        [Description("三位不定位"), DefaultBonus(7.2)]  BuDinWei3 = 10,

        /// <summary>不定位四位</summary>
        [Description("四位不定位"), DefaultBonus(5.2)]  BuDinWei4 = 11,

        /// <summary>不定位五位</summary>
        [Description("五位不定位"), DefaultBonus(4.1)]  BuDinWei5 = 12,
        #endregion
    }

}
