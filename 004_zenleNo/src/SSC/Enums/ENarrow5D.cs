/*
 * Lists the filter conditions for a five-digit number as one flat enum: a Null default, the
 * numbers 0 to 45, and then ratio, shape, consecutive-run and repeat-pattern categories. Every
 * member except Null carries a Description text. Each category sits in its own contiguous range of
 * underlying values, because the members are numbered in declaration order from one fixed starting
 * point.
 */
using System.ComponentModel;

namespace zenleNo.SSC.Enums
{
   public enum ENarrow5D
   {
       #region ENarrowNone
       /// <summary>
       /// Null takes the implicit value 0 and has no Description, so it is the default value of any
       /// unset ENarrow5D field.
       /// </summary>
       Null,
       #endregion

       #region ENarrowNum
       /// <summary>
       /// Num_0 is set to 1 so that Null keeps 0. Every later member counts up from here, giving
       /// Num_k the value k+1; for example, Num_45 is 46.
       /// </summary>
       [Description("0")]                     
       Num_0 = 1,
       [Description("1")]
       Num_1,
       [Description("2")]
       Num_2,
       [Description("3")]
       Num_3,
       [Description("4")]
       Num_4,
       [Description("5")]
       Num_5,
       [Description("6")]
       Num_6,
       [Description("7")]
       Num_7,
       [Description("8")]
       Num_8,
       [Description("9")]
       Num_9,
       [Description("10")]
       Num_10,
       [Description("11")]
       Num_11,
       [Description("12")]
       Num_12,
       [Description("13")]
       Num_13,
       [Description("14")]
       Num_14,
       [Description("15")]
       Num_15,
       [Description("16")]
       Num_16,
       [Description("17")]
       Num_17,
       [Description("18")]
       Num_18,
       [Description("19")]
       Num_19,
       [Description("20")]
       Num_20,
       [Description("21")]
       Num_21,
       [Description("22")]
       Num_22,
       [Description("23")]
       Num_23,
       [Description("24")]
       Num_24,
       [Description("25")]
       Num_25,
       [Description("26")]
       Num_26,
       [Description("27")]
       Num_27,
       [Description("28")]
       Num_28,
       [Description("29")]
       Num_29,
       [Description("30")]
       Num_30,
       [Description("31")]
       Num_31,
       [Description("32")]
       Num_32,
       [Description("33")]
       Num_33,
       [Description("34")]
       Num_34,
       [Description("35")]
       Num_35,
       [Description("36")]
       Num_36,
       [Description("37")]
       Num_37,
       [Description("38")]
       Num_38,
       [Description("39")]
       Num_39,
       [Description("40")]
       Num_40,
       [Description("41")]
       Num_41,
       [Description("42")]
       Num_42,
       [Description("43")]
       Num_43,
       [Description("44")]
       Num_44,
       [Description("45")]
       Num_45,
       #endregion

       #region ENarrowSize
       /// <summary>
       /// Ratio members run from 47 (DaXiaoBi_05) to 64 (ZhiHeBi_50). Each of the three groups
       /// repeats the same six texts, 0:5 through 5:0, whose two parts always add up to 5. A
       /// Description alone therefore cannot tell DaXiaoBi, JiOuBi and ZhiHeBi apart.
       /// </summary>
       [Description("0:5")]
       DaXiaoBi_05,
       [Description("1:4")]
       DaXiaoBi_14,
       [Description("2:3")]
       DaXiaoBi_23,
       [Description("3:2")]
       DaXiaoBi_32,
       [Description("4:1")]
       DaXiaoBi_41,
       [Description("5:0")]
       DaXiaoBi_50,
       [Description("0:5")]
       JiOuBi_05,
       [Description("1:4")]
       JiOuBi_14,
       [Description("2:3")]
       JiOuBi_23,
       [Description("3:2")]
       JiOuBi_32,
       [Description("4:1")]
       JiOuBi_41,
       [Description("5:0")]
       JiOuBi_50,
       [Description("0:5")]
       ZhiHeBi_05,
       [Description("1:4")]
       ZhiHeBi_14,
       [Description("2:3")]
       ZhiHeBi_23,
       [Description("3:2")]
       ZhiHeBi_32,
       [Description("4:1")]
       ZhiHeBi_41,
       [Description("5:0")]
       ZhiHeBi_50,
       /// <summary>
       /// The shape members take the values 65 to 68, and the consecutive-run members that follow
       /// take 69 to 73.
       /// </summary>
       [Description("W形号")]
       XinTai_W,
       [Description("M形号")]
       XinTai_M,
       [Description("上山号")]
       XinTai_123,
       [Description("下山号")]
       XinTai_321,
       [Description("0连号")]
       LianHao_L0,
       [Description("2连号")]
       LianHao_L2,
       [Description("3连号")]
       LianHao_L3,
       [Description("4连号")]
       LianHao_L4,
       [Description("5连号")]
       LianHao_L5,
       /// <summary>
       /// Repeat-pattern members take the values 74 to 80. Read as letter patterns, the seven
       /// strings cover every way to split five places into groups of equal letters: 5, 4+1, 3+2,
       /// 3+1+1, 2+2+1, 2+1+1+1 and 1+1+1+1+1.
       /// </summary>
       [Description("AAAAA")]
       ChongHao_AAAAA,
       [Description("AAAAB")]
       ChongHao_AAAAB,
       [Description("AAABB")]
       ChongHao_AAABB,
       [Description("AAABC")]
       ChongHao_AAABC,
       [Description("AABBC")]
       ChongHao_AABBC,
       [Description("AABCD")]
       ChongHao_AABCD,
       [Description("ABCDE")]
       ChongHao_ABCDE,
       #endregion
   }
}
