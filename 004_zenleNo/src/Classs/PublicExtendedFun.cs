using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using zenleNo.Attributes;
using zenleNo.Enums;

namespace zenleNo.Classs
{
    /// <summary>
    /// 公共扩展方法: 读取枚举成员的特性, 各游戏的基础号码, 号码的文本
    /// </summary>
    public static class PublicExtendedFun
    {
        /// <summary>
        /// 质数(1-10中, 含1)
        /// </summary>
        public static readonly string[] prime_num = { "1", "2", "3", "5", "7" };

        /// <summary>
        /// 取枚举成员的特性, 无则为null
        /// </summary>
        static T GetAttribute<T>(Enum value) where T : Attribute
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            return field == null ? null : (T)field.GetCustomAttributes(typeof(T), false).FirstOrDefault();
        }

        /// <summary>
        /// [Description]的文本, 无则为成员名
        /// </summary>
        public static string ToDescription(this Enum value)
        {
            DescriptionAttribute attribute = GetAttribute<DescriptionAttribute>(value);
            return attribute == null ? value.ToString() : attribute.Description;
        }

        /// <summary>
        /// [AnalyPosition("1,2,3")]的位置, 从0起
        /// </summary>
        public static List<int> ToAnalyPosition(this Enum value)
        {
            AnalyPositionAttribute attribute = GetAttribute<AnalyPositionAttribute>(value);
            if (attribute == null || string.IsNullOrEmpty(attribute.AnalyPosition))
                return new List<int>();
            return attribute.AnalyPosition.Split(',').Select(a => int.Parse(a) - 1).ToList();
        }

        /// <summary>
        /// [AnalyDefaultSetUp("最大值_码数_周期")]
        /// </summary>
        public static SFormulaTypeDefaultSetUp ToPlanFormulaDefaultSetUp(this Enum value)
        {
            SFormulaTypeDefaultSetUp setUp = new SFormulaTypeDefaultSetUp();
            AnalyDefaultSetUpAttribute attribute = GetAttribute<AnalyDefaultSetUpAttribute>(value);
            if (attribute != null && !string.IsNullOrEmpty(attribute.AnalyDefaultSetUp))
            {
                string[] items = attribute.AnalyDefaultSetUp.Split('_');
                setUp.MaxCount = int.Parse(items[0]);
                setUp.CodeCount = int.Parse(items[1]);
                setUp.PlanCycle = int.Parse(items[2]);
            }
            return setUp;
        }

        /// <summary>
        /// [IsGroupNumberType]: 是否用号码来做分组
        /// </summary>
        public static bool ToIsGroupNumberType(this Enum value)
        {
            IsGroupNumberTypeAttribute attribute = GetAttribute<IsGroupNumberTypeAttribute>(value);
            return attribute != null && attribute.IsGroupNumberType;
        }

        /// <summary>
        /// 一个位置的全部号码; 乐透类(一号两位)为true
        /// </summary>
        static int[] GetNumberSpace(EGameTypeGroup gameTypeGroup, out bool isLotto)
        {
            isLotto = true;
            switch (gameTypeGroup)
            {
                case EGameTypeGroup.PK10: return Enumerable.Range(1, 10).ToArray();
                case EGameTypeGroup.C11X5: return Enumerable.Range(1, 11).ToArray();
                case EGameTypeGroup.KL10: return Enumerable.Range(1, 20).ToArray();
                case EGameTypeGroup.KL8: return Enumerable.Range(1, 80).ToArray();
                case EGameTypeGroup.LHC: return Enumerable.Range(1, 49).ToArray();
            }
            isLotto = false;
            switch (gameTypeGroup)
            {
                case EGameTypeGroup.SSC:
                case EGameTypeGroup.SSL:
                case EGameTypeGroup.XY28: return Enumerable.Range(0, 10).ToArray();
                case EGameTypeGroup.K3: return Enumerable.Range(1, 6).ToArray();
            }
            return new int[0];
        }

        /// <summary>
        /// 基础号码: 每个位置一组该游戏的全部号码(共lotteryCount组)
        /// </summary>
        public static List<int[]> GetBaseNumberInt(EGameTypeGroup gameTypeGroup, int lotteryCount)
        {
            bool isLotto;
            int[] numbers = GetNumberSpace(gameTypeGroup, out isLotto);
            return Enumerable.Range(0, lotteryCount).Select(a => numbers.ToArray()).ToList();
        }

        /// <summary>
        /// 基础号码(文本): 乐透类号码补足两位, 如"01"
        /// </summary>
        public static List<string[]> GetBaseNumberString(EGameTypeGroup gameTypeGroup, int lotteryCount)
        {
            bool isLotto;
            string[] numbers = GetNumberSpace(gameTypeGroup, out isLotto)
                .Select(a => isLotto ? a.ToString().PadLeft(2, '0') : a.ToString()).ToArray();
            return Enumerable.Range(0, lotteryCount).Select(a => numbers.ToArray()).ToList();
        }

        /// <summary>
        /// 投注数字分割设置(zalvaVia的AppCore.NumbSpiltSet即此对象)
        /// </summary>
        public static NumberSpiltSetItem NumbSpiltSet { get; set; } = new NumberSpiltSetItem();

        /// <summary>
        /// 号码列表转文本: 号码以NumbSpiltChar分开; 注与注以自定义的NumbGroupSpiltChar和/或换行分开
        /// </summary>
        public static string LotteryToSpiltGroup(this List<string[]> lotteryList)
        {
            string groupSpilt = (NumbSpiltSet.NumbGroupIsCustom ? NumbSpiltSet.NumbGroupSpiltChar : string.Empty)
                + (NumbSpiltSet.NumbGroupIsNewline ? Environment.NewLine : string.Empty);
            return string.Join(groupSpilt, lotteryList.Select(a => string.Join(NumbSpiltSet.NumbSpiltChar, a)));
        }

        /// <summary>
        /// 开奖号码的显示: 乐透类补足两位并以逗号分开, 其它相连
        /// </summary>
        public static string LotteryDisPlay(this EGameTypeGroup gameTypeGroup, List<int> lottNumb)
        {
            bool isLotto;
            GetNumberSpace(gameTypeGroup, out isLotto);
            return isLotto ? string.Join(",", lottNumb.Select(a => a.ToString().PadLeft(2, '0'))) : string.Concat(lottNumb);
        }
    }
}
