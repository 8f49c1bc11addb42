using System.ComponentModel;

namespace zenleNo.C11X5.Enums
{
    /// <summary>
    /// 各窄窗口枚举项格式：分组。1x2
    /// </summary>
    public enum ENarrow2D
    {
        /// <summary>空</summary>
        Null = 00,

        #region 和尾：共10项
        /*  枚举值与 数字相同  : from 1 to 10.  作为 Value : from 0 to 9 */
        /// <summary>和尾 0</summary>
        [Description("0")] HeWei_0 = 01,

        /// <summary>和尾 1</summary>
        [Description("1")] HeWei_1 = 02,

        /// <summary>和尾 2</summary>
        [Description("2")] HeWei_2 = 03, 

        /// <summary>和尾 3</summary>
        [Description("3")] HeWei_3 = 04, 

        /// <summary>和尾 4</summary>
        [Description("4")] HeWei_4 = 05, 

        /// <summary>和尾 5</summary>
        [Description("5")] HeWei_5 = 06,
 
        /// <summary>和尾 6</summary>
        [Description("6")] HeWei_6 = 07,
 
        /// <summary>和尾 7</summary>
        [Description("7")] HeWei_7 = 08,

        /// <summary>和尾 8</summary>
        [Description("8")] HeWei_8 = 09,

        /// <summary>和尾 9</summary>
        [Description("9")] HeWei_9 = 10,
        #endregion

        // 2D
        #region 跨度：共10项
        /*  枚举值与 数字相同  : from 11 to 20.  作为 Value : from 1 to 10 */
        /// <summary>跨度 1</summary>
        [Description("1")] KuaDu_1 = 11, 

        /// <summary>跨度 2</summary>
        [Description("2")] KuaDu_2 = 12, 

        /// <summary>跨度 3</summary>
        [Description("3")] KuaDu_3 = 13, 

        /// <summary>跨度 4</summary>
        [Description("4")] KuaDu_4 = 14,

        /// <summary>跨度 5</summary>
        [Description("5")] KuaDu_5 = 15,
 
        /// <summary>跨度 6</summary>
        [Description("6")] KuaDu_6 = 16,
 
        /// <summary>跨度 7</summary>
        [Description("7")] KuaDu_7 = 17,
 
        /// <summary>跨度 8</summary>
        [Description("8")] KuaDu_8 = 18, 

        /// <summary>跨度 9</summary>
        [Description("9")] KuaDu_9 = 19,

        /// <summary>跨度 10</summary>
        [Description("10")] KuaDu_10 = 20,
        #endregion

        #region 数目：共21项
        /*  枚举值与 数字相同  : from 21 to 41.  作为 Value : from 1 to 21 */
        /// <summary>数目 1次</summary>
        [Description("1")] Num_1 = 21,

        /// <summary>数目 2次</summary>
        [Description("2")] Num_2 = 22,

        /// <summary>数目 3次</summary>
        [Description("3")] Num_3 = 23,

        /// <summary>数目 4次</summary>
        [Description("4")] Num_4 = 24,

        /// <summary>数目 5次</summary>
        [Description("5")] Num_5 = 25,

        /// <summary>数目 6次</summary>
        [Description("6")] Num_6 = 26,

        /// <summary>数目 7次</summary>
        [Description("7")] Num_7 = 27,

        /// <summary>数目 8次</summary>
        [Description("8")] Num_8 = 28,

        /// <summary>数目 9次</summary>
        [Description("9")] Num_9 = 29,

        /// <summary>数目 10次</summary>
        [Description("10")] Num_10 = 30,

        /// <summary>数目 11次</summary>
        [Description("11")] Num_11 = 31,

        /// <summary>数目 12次</summary>
        [Description("12")] Num_12 = 32,

        /// <summary>数目 13次</summary>
        [Description("13")] Num_13 = 33,

        /// <summary>数目 14次</summary>
        [Description("14")] Num_14 = 34,

        /// <summary>数目 15次</summary>
        [Description("15")] Num_15 = 35,

        /// <summary>数目 16次</summary>
        [Description("16")] Num_16 = 36,

        /// <summary>数目 17次</summary>
        [Description("17")] Num_17 = 37,

        /// <summary>数目 18次</summary>
        [Description("18")] Num_18 = 38,

        /// <summary>数目 19次</summary>
        [Description("19")] Num_19 = 39,

        /// <summary>数目 20次</summary>
        [Description("20")] Num_20 = 40,

        /// <summary>数目 21次</summary>
        [Description("21")] Num_21 = 41,
        #endregion

        #region 连号：共2项
        /// <summary>连号 不连</summary>
        [Description("不连")] LianHao_L0 = 42,

        /// <summary>连号 连号</summary>
        [Description("连号")] LianHao_L2 = 43,
        #endregion

        #region 形态：共2项
        /// <summary>形态 上山号</summary>
        [Description("上山号")] XinTai_123 = 44,

        /// <summary>形态 下山号</summary>
        [Description("下山号")] XinTai_321 = 45, 
        #endregion

        #region 大小：共4项
        /// <summary>大小 大大</summary>
        [Description("大大")] DaXiao_11 = 46, 

        /// <summary>大小 大小</summary>
        [Description("大小")] DaXiao_10 = 47, 

        /// <summary>大小 小大</summary>
        [Description("小大")] DaXiao_01 = 48, 

        /// <summary>大小 小小</summary>
        [Description("小小")] DaXiao_00 = 49, 
        #endregion

        #region 奇偶：共4项
        /// <summary>奇偶 奇奇</summary>
        [Description("奇奇")] JiOu_11 = 50, 

        /// <summary>奇偶 奇偶</summary>
        [Description("奇偶")] JiOu_10 = 51, 

        /// <summary>奇偶 偶奇</summary>
         [Description("偶奇")]JiOu_01 = 52, 

        /// <summary>奇偶 偶偶</summary>
         [Description("偶偶")]JiOu_00 = 53, 
        #endregion

        #region 质合：共4项
        /// <summary>质合 质质</summary>
        [Description("质质")] ZhiHe_11 = 54, 

        /// <summary>质合 质合</summary>
        [Description("质合")] ZhiHe_10 = 55, 

        /// <summary>质合 合质</summary>
        [Description("合质")] ZhiHe_01 = 56,

        /// <summary>质合 合合</summary>
        [Description("合合")] ZhiHe_00 = 57,
        #endregion

        #region 号码：共9种
        /// <summary>号码 00</summary>
        [Description("00")] LouSou_00 = 58, 

        /// <summary>号码 01</summary>
        [Description("01")] LouSou_01 = 59, 

        /// <summary>号码 02</summary>
        [Description("02")] LouSou_02 = 60, 

        /// <summary>号码 11</summary>
        [Description("11")] LouSou_11 = 61, 

        /// <summary>号码 10</summary>
        [Description("10")] LouSou_10 = 62, 

        /// <summary>号码 12</summary>
        [Description("12")] LouSou_12 = 63, 
 
        /// <summary>号码 22</summary>
        [Description("22")] LouSou_22 = 64,

        /// <summary>号码 20</summary>
        [Description("20")] LouSou_20 = 65,
 
        /// <summary>号码 21</summary>
        [Description("21")] LouSou_21 = 66,
        #endregion

        #region 大中小：共9种
        /// <summary>大中小 大大</summary>
        [Description("大大")] DaZhongXiao_22 = 67, 
 
        /// <summary>大中小 大中</summary>
        [Description("大中")] DaZhongXiao_21 = 68,

        /// <summary>大中小 大小</summary>
        [Description("大小")] DaZhongXiao_20 = 69,

        /// <summary>大中小 中中</summary>
        [Description("中中")] DaZhongXiao_11 = 70, 
 
        /// <summary>大中小 中大</summary>
        [Description("中大")] DaZhongXiao_12 = 71,

        /// <summary>大中小 中小</summary>
        [Description("中小")] DaZhongXiao_10 = 72, 
 
        /// <summary>大中小 小小</summary>
        [Description("小小")] DaZhongXiao_00 = 73,

        /// <summary>大中小 小中</summary>
        [Description("小中")] DaZhongXiao_01 = 74,

        /// <summary>大中小 小大</summary>
        [Description("小大")] DaZhongXiao_02 = 75, 
        #endregion
    }

    /// <summary>
    /// 各窄窗口枚举项格式：分组。1x3
    /// </summary>
    public enum ENarrow3D
    {
        /// <summary>空</summary>
        Null = 00,

        #region 第三区
        #region 和尾：共10项
        /*  枚举值与 数字相同  : from 1 to 10.  作为 Value : from 0 to 9 */
        /// <summary>和尾 0</summary>
        [Description("0")]  HeWei_0 = 01,

        /// <summary>和尾 1</summary>
        [Description("1")] HeWei_1 = 02,

        /// <summary>和尾 2</summary>
         [Description("2")]HeWei_2 = 03, 

        /// <summary>和尾 3</summary>
        [Description("3")] HeWei_3 = 04, 

        /// <summary>和尾 4</summary>
        [Description("4")] HeWei_4 = 05, 

        /// <summary>和尾 5</summary>
        [Description("5")] HeWei_5 = 06, 
 
        /// <summary>和尾 6</summary>
        [Description("6")] HeWei_6 = 07,
 
        /// <summary>和尾 7</summary>
        [Description("7")] HeWei_7 = 08,
 
        /// <summary>和尾 8</summary>
        [Description("8")] HeWei_8 = 09,

        /// <summary>和尾 9</summary>
        [Description("9")] HeWei_9 = 10,
        #endregion

        #region 跨度：共9项
        /*  枚举值与 数字相同  : from 11 to 19.  作为 Value : from 2 to 10 */
        /// <summary>跨度 2</summary>
        [Description("2")] KuaDu_2 = 11, 
 
        /// <summary>跨度 3</summary>
        [Description("3")] KuaDu_3 = 12,

        /// <summary>跨度 4</summary>
        [Description("4")] KuaDu_4 = 13, 

        /// <summary>跨度 5</summary>
        [Description("5")] KuaDu_5 = 14,

        /// <summary>跨度 6</summary>
        [Description("6")] KuaDu_6 = 15,
 
        /// <summary>跨度 7</summary>
        [Description("7")] KuaDu_7 = 16,
 
        /// <summary>跨度 8</summary>
        [Description("8")] KuaDu_8 = 17, 
 
        /// <summary>跨度 9</summary>
        [Description("9")] KuaDu_9 = 18, 

        /// <summary>跨度 10</summary>
        [Description("10")] KuaDu_10 = 19,
        #endregion

        #region 数目：共30项
        /*  枚举值与 数字相同  : from 20 to 49.  作为 Value : from 1 to 30 */
        /// <summary>数目 1次</summary>
        [Description("1")] Num_1 = 20, 
 
        /// <summary>数目 2次</summary>
        [Description("2")] Num_2 = 21,

        /// <summary>数目 3次</summary>
        [Description("3")] Num_3 = 22, 

        /// <summary>数目 4次</summary>
        [Description("4")] Num_4 = 23,

        /// <summary>数目 5次</summary>
        [Description("5")] Num_5 = 24,
  
        /// <summary>数目 6次</summary>
        [Description("6")] Num_6 = 25,
 
        /// <summary>数目 7次</summary>
        [Description("7")] Num_7 = 26,
 
        /// <summary>数目 8次</summary>
        [Description("8")] Num_8 = 27, 
 
        /// <summary>数目 9次</summary>
        [Description("9")] Num_9 = 28,

        /// <summary>数目 10次</summary>
        [Description("10")] Num_10 = 29, 
 
        /// <summary>数目 11次</summary>
        [Description("11")] Num_11 = 30,
 
        /// <summary>数目 12次</summary>
        [Description("12")] Num_12 = 31, 
 
        /// <summary>数目 13次</summary>
        [Description("13")] Num_13 = 32, 
 
        /// <summary>数目 14次</summary>
        [Description("14")] Num_14 = 33,

        /// <summary>数目 15次</summary>
        [Description("15")] Num_15 = 34, 
 
        /// <summary>数目 16次</summary>
        [Description("16")] Num_16 = 35, 
 
        /// <summary>数目 17次</summary>
        [Description("17")] Num_17 = 36, 
 
        /// <summary>数目 18次</summary>
        [Description("18")] Num_18 = 37,
 
        /// <summary>数目 19次</summary>
        [Description("19")] Num_19 = 38, 
 
        /// <summary>数目 20次</summary>
        [Description("20")] Num_20 = 39, 
 
        /// <summary>数目 21次</summary>
        [Description("21")] Num_21 = 40,

        /// <summary>数目 22次</summary>
        [Description("22")] Num_22 = 41,  
 
        /// <summary>数目 23次</summary>
        [Description("23")] Num_23 = 42,
 
        /// <summary>数目 24次</summary>
        [Description("24")] Num_24 = 43,  
 
        /// <summary>数目 25次</summary>
        [Description("25")] Num_25 = 44,  
 
        /// <summary>数目 26次</summary>
        [Description("26")] Num_26 = 45,  
 
        /// <summary>数目 27次</summary>
        [Description("27")] Num_27 = 46,  
 
        /// <summary>数目 28次</summary>
        [Description("28")] Num_28 = 47,  
 
        /// <summary>数目 29次</summary>
        [Description("29")] Num_29 = 48,  
 
        /// <summary>数目 30次</summary>
        [Description("30")] Num_30 = 49,
        #endregion
        #endregion

        #region 第四区
        #region 大小比：共4项
        /// <summary>大小比 0:3</summary>
        [Description("0:3")] DaXiaoBi_03 = 50,

        /// <summary>大小比 1:2</summary>
        [Description("1:2")] DaXiaoBi_12 = 51,

        /// <summary>大小比 2:1</summary>
        [Description("2:1")] DaXiaoBi_21 = 52,

        /// <summary>大小比 3:0</summary>
        [Description("3:0")] DaXiaoBi_30 = 53,
        #endregion

        #region 奇偶比：共4项
        /// <summary>奇偶比 0:3</summary>
        [Description("0:3")] JiOuBi_03 = 54,

        /// <summary>奇偶比 1:2</summary>
        [Description("1:2")] JiOuBi_12 = 55,

        /// <summary>奇偶比 2:1</summary>
        [Description("2:1")] JiOuBi_21 = 56,

        /// <summary>奇偶比 3:0</summary>
         [Description("3:0")] JiOuBi_30 = 57,
        #endregion

        #region 质合比：共4项
        /// <summary>质合比 0:3</summary>
        [Description("0:3")] ZhiHeBi_03 = 58,

        /// <summary>质合比 1:2</summary>
        [Description("1:2")] ZhiHeBi_12 = 59,

        /// <summary>质合比 2:1</summary>
        [Description("2:1")] ZhiHeBi_21 = 60,

        /// <summary>质合比 3:0</summary>
        [Description("3:0")] ZhiHeBi_30 = 61,
        #endregion

        #region 连号：共3项
        /// <summary>连号 不连</summary>
        [Description("不连")] LianHao_L0 = 62,

        /// <summary>连号 二连</summary>
        [Description("二连")] LianHao_L2 = 63,

        /// <summary>连号 三连</summary>
        [Description("三连")] LianHao_L3 = 64,
        #endregion

        #region 形态：共4项
        /// <summary>形态 凸形号</summary>
        [Description("凸形号")] XinTai_TuXin = 65,

        /// <summary>形态 凹形号</summary>
        [Description("凹形号")] XinTai_OuXin = 66,

        /// <summary>形态 上山号</summary>
        [Description("上山号")] XinTai_123 = 67,

        /// <summary>形态 下山号</summary>
        [Description("下山号")] XinTai_321 = 68, 
        #endregion

        #region 大小：共8项
        /// <summary>大小 大大大</summary>
        [Description("大大大")] DaXiao_111 = 69, 

        /// <summary>大小 大大小</summary>
        [Description("大大小")] DaXiao_110 = 70, 

        /// <summary>大小 大小大</summary>
        [Description("大小大")] DaXiao_101 = 71, 

        /// <summary>大小 大小小</summary>
        [Description("大小小")] DaXiao_100 = 72, 

        /// <summary>大小 小大大</summary>
        [Description("小大大")] DaXiao_011 = 73, 

        /// <summary>大小 小大小</summary>
        [Description("小大小")] DaXiao_010 = 74, 

        /// <summary>大小 小小大</summary>
        [Description("小小大")] DaXiao_001 = 75, 

        /// <summary>大小 小小小</summary>
        [Description("小小小")] DaXiao_000 = 76, 
        #endregion

        #region 奇偶：共8项
        /// <summary>奇偶 奇奇奇</summary>
        [Description("奇奇奇")] JiOu_111 = 77, 

        /// <summary>奇偶 奇奇偶</summary>
        [Description("奇奇偶")] JiOu_110 = 78, 

        /// <summary>奇偶 奇偶奇</summary>
        [Description("奇偶奇")] JiOu_101 = 79, 

        /// <summary>奇偶 奇偶偶</summary>
        [Description("奇偶偶")] JiOu_100 = 80, 

        /// <summary>奇偶 偶奇奇</summary>
        [Description("偶奇奇")] JiOu_011 = 81, 

        /// <summary>奇偶 偶奇偶</summary>
        [Description("偶奇偶")] JiOu_010 = 82, 

        /// <summary>奇偶 偶偶奇</summary>
        [Description("偶偶奇")] JiOu_001 = 83, 

        /// <summary>奇偶 偶偶偶</summary>
        [Description("偶偶偶")] JiOu_000 = 84, 
        #endregion

        #region 质合：共8项
        /// <summary>质合 质质质</summary>
        [Description("质质质")] ZhiHe_111 = 85, 

        /// <summary>质合 质质合</summary>
        [Description("质质合")] ZhiHe_110 = 86, 

        /// <summary>质合 质合质</summary>
         [Description("质合质")]ZhiHe_101 = 87, 

        /// <summary>质合 质合合</summary>
         [Description("质合合")]ZhiHe_100 = 88, 

        /// <summary>质合 合质质</summary>
         [Description("合质质")]ZhiHe_011 = 89, 

        /// <summary>质合 合质合</summary>
         [Description("合质合")]ZhiHe_010 = 90, 

        /// <summary>质合 合合质</summary>
         [Description("合合质")]ZhiHe_001 = 91, 

        /// <summary>质合 合合合</summary>
         [Description("合合合")]ZhiHe_000 = 92, 
        #endregion
        #endregion

        #region 第一二区：共29项
        #region heads <===> tails : 共27种
        // 000:01:02:
        /// <summary>号码000</summary>
        [Description("000")] LouSou_000 = 93,

        /// <summary>号码001</summary>
        [Description("001")] LouSou_001 = 94,

        /// <summary>号码002</summary>
        [Description("002")] LouSou_002 = 95,
        // 010:11:12:
        /// <summary>号码010</summary>
        [Description("010")] LouSou_010 = 96,

        /// <summary>号码011</summary>
        [Description("011")] LouSou_011 = 97,

        /// <summary>号码012</summary>
        [Description("012")] LouSou_012 = 98,
        // 020:21:22:
        /// <summary>号码020</summary>
        [Description("020")] LouSou_020 = 99,

        /// <summary>号码021</summary>
        [Description("021")] LouSou_021 = 100,

        /// <summary>号码022</summary>
        [Description("022")] LouSou_022 = 101,

        /// <summary>null</summary>
        [Description("HiddenItem")] LouSou_HiddenItemA = 102,
        // 100:101:102:
        /// <summary>号码100</summary>
        [Description("100")] LouSou_100 = 103,

        /// <summary>号码101</summary>
        [Description("101")] LouSou_101 = 104,

        /// <summary>号码102</summary>
        [Description("102")] LouSou_102 = 105,
        // 110:111:112:
        /// <summary>号码110</summary>
        [Description("110")] LouSou_110 = 106,

        /// <summary>号码111</summary>
        [Description("111")] LouSou_111 = 107,

        /// <summary>号码112</summary>
        [Description("112")] LouSou_112 = 108,
        // 120:121:122:
        /// <summary>号码120</summary>
        [Description("120")] LouSou_120 = 109,

        /// <summary>号码121</summary>
        [Description("121")] LouSou_121 = 110,

        /// <summary>号码122</summary>
        [Description("122")] LouSou_122 = 111,

        /// <summary>null</summary>
        [Description("HiddenItem")] LouSou_HiddenItemB = 112,
        // 200:201:202:
        /// <summary>号码200</summary>
        [Description("200")] LouSou_200 = 113,

        /// <summary>号码201</summary>
        [Description("201")] LouSou_201 = 114,

        /// <summary>号码202</summary>
        [Description("202")] LouSou_202 = 115,

        // 210:211:212:
        /// <summary>号码210</summary>
        [Description("210")] LouSou_210 = 116,

        /// <summary>号码211</summary>
        [Description("211")] LouSou_211 = 117,

        /// <summary>号码212</summary>
        [Description("212")] LouSou_212 = 118,
        // 220:221:222:
        /// <summary>号码220</summary>
        [Description("220")] LouSou_220 = 119,

        /// <summary>号码221</summary>
        [Description("221")] LouSou_221 = 120,

        /// <summary>号码222</summary>
        [Description("222")] LouSou_222 = 121,
        #endregion
        #endregion
    }

    /// <summary>
    /// 各窄窗口枚举项格式：分组。1x4
    /// </summary>
    public enum ENarrow4D
    {
        /// <summary>空</summary>
        Null = 00,

        #region 第三区
        #region 和尾：共10项
        /*  枚举值与 数字相同  : from 1 to 10.  作为 Value : from 0 to 9 */
        /// <summary>和尾 0</summary>
        [Description("0")] HeWei_0 = 01,

        /// <summary>和尾 1</summary>
        [Description("1")] HeWei_1 = 02, 

        /// <summary>和尾 2</summary>
        [Description("2")] HeWei_2 = 03,

        /// <summary>和尾 3</summary>
         [Description("3")]HeWei_3 = 04,  

        /// <summary>和尾 4</summary>
        [Description("4")] HeWei_4 = 05,

        /// <summary>和尾 5</summary>
        [Description("5")] HeWei_5 = 06,  

        /// <summary>和尾 6</summary>
        [Description("6")] HeWei_6 = 07, 

        /// <summary>和尾 7</summary>
        [Description("7")] HeWei_7 = 08,  

        /// <summary>和尾 8</summary>
        [Description("8")] HeWei_8 = 09, 

        /// <summary>和尾 9</summary>
        [Description("9")] HeWei_9 = 10,
        #endregion

        #region 跨度：共8项
        /*  枚举值与 数字相同  : from 11 to 18.  作为 Value : from 3 to 10 */
        /// <summary>跨度 3</summary>
        [Description("3")] KuaDu_3 = 11, 

        /// <summary>跨度 4</summary>
         [Description("4")]KuaDu_4 = 12,

        /// <summary>跨度 5</summary>
        [Description("5")] KuaDu_5 = 13,  

        /// <summary>跨度 6</summary>
        [Description("6")] KuaDu_6 = 14,

        /// <summary>跨度 7</summary>
        [Description("7")] KuaDu_7 = 15, 

        /// <summary>跨度 8</summary>
        [Description("8")] KuaDu_8 = 16,  

        /// <summary>跨度 9</summary>
        [Description("9")] KuaDu_9 = 17, 

        /// <summary>跨度 10</summary>
        [Description("10")] KuaDu_10 = 18,
        #endregion

        #region 数目：共38项
        /*  枚举值与 数字相同  : from 19 to 56.  作为 Value : from 1 to 38 */
        /// <summary>数目 1次</summary>
        [Description("1")] Num_1 = 19, 

        /// <summary>数目 2次</summary>
        [Description("2")] Num_2 = 20, 

        /// <summary>数目 3次</summary>
        [Description("3")] Num_3 = 21, 

        /// <summary>数目 4次</summary>
        [Description("4")] Num_4 = 22, 

        /// <summary>数目 5次</summary>
        [Description("5")] Num_5 = 23,  
 
        /// <summary>数目 6次</summary>
        [Description("6")] Num_6 = 24,  
 
        /// <summary>数目 7次</summary>
        [Description("7")] Num_7 = 25, 
 
        /// <summary>数目 8次</summary>
        [Description("8")] Num_8 = 26,

        /// <summary>数目 9次</summary>
        [Description("9")] Num_9 = 27, 
 
        /// <summary>数目 10次</summary>
        [Description("10")] Num_10 = 28,  
 
        /// <summary>数目 11次</summary>
        [Description("11")] Num_11 = 29,  
 
        /// <summary>数目 12次</summary>
        [Description("12")] Num_12 = 30,

        /// <summary>数目 13次</summary>
        [Description("13")] Num_13 = 31,  
 
        /// <summary>数目 14次</summary>
        [Description("14")] Num_14 = 32,  
 
        /// <summary>数目 15次</summary>
        [Description("15")] Num_15 = 33, 
 
        /// <summary>数目 16次</summary>
        [Description("16")] Num_16 = 34, 

        /// <summary>数目 17次</summary>
        [Description("17")] Num_17 = 35,  
 
        /// <summary>数目 18次</summary>
        [Description("18")] Num_18 = 36, 
 
        /// <summary>数目 19次</summary>
        [Description("19")] Num_19 = 37,  
 
        /// <summary>数目 20次</summary>
        [Description("20")] Num_20 = 38,

        /// <summary>数目 21次</summary>
        [Description("21")] Num_21 = 39,  
 
        /// <summary>数目 22次</summary>
        [Description("22")] Num_22 = 40, 
 
        /// <summary>数目 23次</summary>
        [Description("23")] Num_23 = 41, 
 
        /// <summary>数目 24次</summary>
        [Description("24")] Num_24 = 42,

        /// <summary>数目 25次</summary>
        [Description("25")] Num_25 = 43,  
 
        /// <summary>数目 26次</summary>
        [Description("26")] Num_26 = 44,  
 
        /// <summary>数目 27次</summary>
        [Description("27")] Num_27 = 45, 
 
        /// <summary>数目 28次</summary>
        [Description("28")] Num_28 = 46,

        /// <summary>数目 29次</summary>
        [Description("29")] Num_29 = 47,  
 
        /// <summary>数目 30次</summary>
        [Description("30")] Num_30 = 48,

        /// <summary>数目 31次</summary>
        [Description("31")] Num_31 = 49,  
 
        /// <summary>数目 32次</summary>
        [Description("32")] Num_32 = 50, 
 
        /// <summary>数目 33次</summary>
        [Description("33")] Num_33 = 51, 
 
        /// <summary>数目 34次</summary>
        [Description("34")] Num_34 = 52,

        /// <summary>数目 35次</summary>
        [Description("35")] Num_35 = 53,  
 
        /// <summary>数目 36次</summary>
        [Description("36")] Num_36 = 54,  
 
        /// <summary>数目 37次</summary>
        [Description("37")] Num_37 = 55, 
 
        /// <summary>数目 38次</summary>
        [Description("38")] Num_38 = 56,
        #endregion
        #endregion

        #region 二区
        #region 大小比：共5项
        /// <summary>大小比 0:4</summary>
        [Description("0:4")] DaXiaoBi_04 = 57,

        /// <summary>大小比 1:3</summary>
        [Description("1:3")] DaXiaoBi_13 = 58,

        /// <summary>大小比 2:2</summary>
        [Description("2:2")] DaXiaoBi_22 = 59,

        /// <summary>大小比 3:1</summary>
        [Description("3:1")] DaXiaoBi_31 = 60,

        /// <summary>大小比 4:0</summary>
        [Description("4:0")] DaXiaoBi_40 = 61,
        #endregion

        #region 奇偶比：共5项
        /// <summary>奇偶比 0:4</summary>
        [Description("0:4")] JiOuBi_04 = 62,

        /// <summary>奇偶比 1:3</summary>
        [Description("1:3")] JiOuBi_13 = 63,

        /// <summary>奇偶比 2:2</summary>
        [Description("2:2")] JiOuBi_22 = 64,

        /// <summary>奇偶比 3:1</summary>
         [Description("3:1")]JiOuBi_31 = 65,

        /// <summary>奇偶比 4:0</summary>
         [Description("4:0")]JiOuBi_40 = 66,
        #endregion

        #region 质合比：共5项
        /// <summary>质合比 0:4</summary>
        [Description("0:4")] ZhiHeBi_04 = 67,

        /// <summary>质合比 1:3</summary>
        [Description("1:3")] ZhiHeBi_13 = 68,

        /// <summary>质合比 2:2</summary>
        [Description("2:2")] ZhiHeBi_22 = 69,

        /// <summary>质合比 3:1</summary>
        [Description("3:1")] ZhiHeBi_31 = 70,

        /// <summary>质合比 4:0</summary>
        [Description("4:0")] ZhiHeBi_40 = 71,
        #endregion

        #region 连号：共4项
        /// <summary>连号 不连</summary>
        [Description("0连号")] LianHao_L0 = 72,

        /// <summary>连号 二连</summary>
        [Description("2连号")] LianHao_L2 = 73,

        /// <summary>连号 三连</summary>
         [Description("3连号")]LianHao_L3 = 74, 
 
        /// <summary>连号 四连</summary>
         [Description("4连号")]LianHao_L4 = 75,
        #endregion

        #region 形态：共6项
        /// <summary>形态 凸形号</summary>
        [Description("凸形号")] XinTai_TuXin = 76, 

        /// <summary>形态 凹形号</summary>
        [Description("凹形号")] XinTai_OuXin = 77, 

        /// <summary>形态 N形号</summary>
        [Description("N形号")] XinTai_NXin = 78, 

        /// <summary>形态 И形号</summary>
        [Description("И形号")] XinTai_FanNXin = 79, 

        /// <summary>形态 上山号</summary>
        [Description("上山号")] XinTai_123 = 80,

        /// <summary>形态 下山号</summary>
        [Description("下山号")] XinTai_321 = 81,
        #endregion
        #endregion
    }

    /// <summary>
    /// 各窄窗口枚举项格式：分组。1x5
    /// </summary>
    public enum ENarrow5D
    {
        /// <summary>空</summary>
        Null = 00,

        #region 第三区
        #region 和尾：共46项
        /*  枚举值与 数字相同  : from 1 to 46.  作为 Value : from 0 to 45 */
        /// <summary>和尾 0</summary>
        [Description("0")] Num_0 = 01,  

        /// <summary>和尾 1</summary>
        [Description("1")] Num_1 = 02, 

        /// <summary>和尾 2</summary>
        [Description("2")] Num_2 = 03,

        /// <summary>和尾 3</summary>
         [Description("3")]Num_3 = 04, 

        /// <summary>和尾 4</summary>
        [Description("4")] Num_4 = 05, 

        /// <summary>和尾 5</summary>
        [Description("5")] Num_5 = 06,  

        /// <summary>和尾 6</summary>
        [Description("6")] Num_6 = 07,

        /// <summary>和尾 7</summary>
        [Description("7")] Num_7 = 08,

        /// <summary>和尾 8</summary>
        [Description("8")] Num_8 = 09, 

        /// <summary>和尾 9</summary>
        [Description("9")] Num_9 = 10, 

        /// <summary>和尾 10</summary>
        [Description("10")] Num_10 = 11, 

        /// <summary>和尾 11</summary>
        [Description("11")] Num_11 = 12,

        /// <summary>和尾 12</summary>
        [Description("12")] Num_12 = 13,

        /// <summary>和尾 13</summary>
        [Description("13")] Num_13 = 14, 

        /// <summary>和尾 14</summary>
        [Description("14")] Num_14 = 15, 

        /// <summary>和尾 15</summary>
         [Description("15")]Num_15 = 16, 

        /// <summary>和尾 16</summary>
        [Description("16")] Num_16 = 17,

        /// <summary>和尾 17</summary>
         [Description("17")]Num_17 = 18, 

        /// <summary>和尾 18</summary>
        [Description("18")] Num_18 = 19,  

        /// <summary>和尾 19</summary>
        [Description("19")] Num_19 = 20,  

        /// <summary>和尾 20</summary>
        [Description("20")] Num_20 = 21, 

        /// <summary>和尾 21</summary>
        [Description("21")] Num_21 = 22, 

        /// <summary>和尾 22</summary>
        [Description("22")] Num_22 = 23,

        /// <summary>和尾 23</summary>
        [Description("23")] Num_23 = 24, 

        /// <summary>和尾 24</summary>
        [Description("24")] Num_24 = 25,

        /// <summary>和尾 25</summary>
        [Description("25")] Num_25 = 26,  

        /// <summary>和尾 26</summary>
        [Description("26")] Num_26 = 27,

        /// <summary>和尾 27</summary>
        [Description("27")] Num_27 = 28,  

        /// <summary>和尾 28</summary>
        [Description("28")] Num_28 = 29, 

        /// <summary>和尾 29</summary>
        [Description("29")] Num_29 = 30, 

        /// <summary>和尾 30</summary>
        [Description("30")] Num_30 = 31, 

        /// <summary>和尾 31</summary>
        [Description("31")] Num_31 = 32,

        /// <summary>和尾 32</summary>
        [Description("32")] Num_32 = 33,  

        /// <summary>和尾 33</summary>
        [Description("33")] Num_33 = 34, 

        /// <summary>和尾 34</summary>
        [Description("34")] Num_34 = 35,  

        /// <summary>和尾 35</summary>
        [Description("35")] Num_35 = 36,

        /// <summary>和尾 36</summary>
        [Description("36")] Num_36 = 37,

        /// <summary>和尾 37</summary>
        [Description("37")] Num_37 = 38,

        /// <summary>和尾 38</summary>
        [Description("38")] Num_38 = 39, 

        /// <summary>和尾 39</summary>
        [Description("39")] Num_39 = 40,

        /// <summary>和尾 40</summary>
        [Description("40")] Num_40 = 41, 

        /// <summary>和尾 41</summary>
        [Description("41")] Num_41 = 42, 

        /// <summary>和尾 42</summary>
         [Description("42")]Num_42 = 43, 

        /// <summary>和尾 43</summary>
        [Description("43")] Num_43 = 44, 

        /// <summary>和尾 44</summary>
         [Description("44")]Num_44 = 45,

        /// <summary>和尾 45</summary>
        [Description("45")] Num_45 = 46,
        #endregion
        #endregion

        #region 第四区
        #region 大小比：共6项
        /// <summary>大小比 0:5</summary>
        [Description("0:5")] DaXiaoBi_05 = 47,

        /// <summary>大小比 1:4</summary>
        [Description("1:4")] DaXiaoBi_14 = 48,

        /// <summary>大小比 2:3</summary>
        [Description("2:3")] DaXiaoBi_23 = 49,

        /// <summary>大小比 3:2</summary>
        [Description("3:2")] DaXiaoBi_32 = 50,

        /// <summary>大小比 4:1</summary>
        [Description("4:1")] DaXiaoBi_41 = 51,

        /// <summary>大小比 5:0</summary>
        [Description("5:0")] DaXiaoBi_50 = 52,
        #endregion

        #region 奇偶比：共6项
        /// <summary>奇偶比 0:5</summary>
        [Description("0:5")] JiOuBi_05 = 53,

        /// <summary>奇偶比 1:4</summary>
        [Description("1:4")] JiOuBi_14 = 54,

        /// <summary>奇偶比 2:3</summary>
        [Description("2:3")] JiOuBi_23 = 55,

        /// <summary>奇偶比 3:2</summary>
        [Description("3:2")] JiOuBi_32 = 56,

        /// <summary>奇偶比 4:1</summary>
        [Description("4:1")] JiOuBi_41 = 57,

        /// <summary>奇偶比 5:0</summary>
        [Description("5:0")] JiOuBi_50 = 58,
        #endregion

        #region 质合比：共6项
        /// <summary>质合比 0:5</summary>
        [Description("0:5")] ZhiHeBi_05 = 59,

        /// <summary>质合比 1:4</summary>
        [Description("1:4")] ZhiHeBi_14 = 60,

        /// <summary>质合比 2:3</summary>
        [Description("2:3")] ZhiHeBi_23 = 61,

        /// <summary>质合比 3:2</summary>
        [Description("3:2")] ZhiHeBi_32 = 62,

        /// <summary>质合比 4:1</summary>
        [Description("4:1")] ZhiHeBi_41 = 63,

        /// <summary>质合比 5:0</summary>
        [Description("5:0")] ZhiHeBi_50 = 64,
        #endregion

        #region 形态：共16项
        /// <summary>形态 W形号</summary>
        [Description("W形号")] XinTai_W = 65, 

        /// <summary>形态 M形号</summary>
        [Description("M形号")] XinTai_M = 66, 

        /// <summary>形态 上山号</summary>
        [Description("上山号")] XinTai_123 = 67, 

        /// <summary>形态 下山号</summary>
        [Description("下山号")] XinTai_321 = 68, 

        /// <summary>形态 不连</summary>
        [Description("0连号")] LianHao_L0 = 69,

        /// <summary>形态 二连</summary>
        [Description("2连号")] LianHao_L2 = 70,

        /// <summary>形态 三连</summary>
         [Description("3连号")]LianHao_L3 = 71, 
 
        /// <summary>形态 四连</summary>
       [Description("4连号")] LianHao_L4 = 72,
 
        /// <summary>形态 五连</summary>
       [Description("5连号")] LianHao_L5 = 73, 
 
        /// <summary>形态 AAAAA</summary>
      [Description("AAAAA")]  ChongHao_AAAAA = 74, 
 
        /// <summary>形态 AAAAB</summary>
      [Description("AAAAB")]  ChongHao_AAAAB = 75, 
 
        /// <summary>形态 AAABB</summary>
        [Description("AAABB")] ChongHao_AAABB = 76, 
 
        /// <summary>形态 AAABC</summary>
       [Description("AAABC")]  ChongHao_AAABC = 77, 
 
        /// <summary>形态 AABBC</summary>
       [Description("AABBC")]  ChongHao_AABBC = 78, 
 
        /// <summary>形态 AABCD</summary>
       [Description("AABCD")]  ChongHao_AABCD = 79, 
 
        /// <summary>形态 ABCDE</summary>
       [Description("ABCDE")]  ChongHao_ABCDE = 80, 
        #endregion
        #endregion
    }
}
