using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using zenleNo.Classs;
using zenleNo.Enums;

namespace zenleNoTests
{
    public class PublicExtendedFunTests
    {
        [Fact]
        public void AttributeReadersReadRealEnumMembers()
        {
            Assert.Equal("已中奖", ELotteryPlanState.Win.ToDescription());
            // no [Description]: the member name
            Assert.Equal("Null", global::zenleNo.KL10.Enums.ENarrow2D.Null.ToDescription());

            // "3,4,5" -> 0-based
            Assert.Equal(new List<int> { 2, 3, 4 }, global::zenleNo.SSC.Enums.EChoiceAnalyChart.SanXin_345.ToAnalyPosition());
            Assert.Equal(new List<int> { 7, 8, 9 }, global::zenleNo.PK10.Enums.ELotterySpilt3.Three_8910.ToAnalyPosition());
            Assert.Empty(ELotteryPlanState.Win.ToAnalyPosition());

            SFormulaTypeDefaultSetUp setUp = global::zenleNo.XY28.Enums.EChoiceItemList.JiChu_TuoMa.ToPlanFormulaDefaultSetUp();
            Assert.Equal(new[] { 27, 14, 3 }, new[] { setUp.MaxCount, setUp.CodeCount, setUp.PlanCycle });
            Assert.Equal(0, ELotteryPlanState.Win.ToPlanFormulaDefaultSetUp().MaxCount);

            Assert.True(global::zenleNo.SSC.Enums.EChoicePlanTestItem.ZouXian_SanXin.ToIsGroupNumberType());
            Assert.False(ELotteryPlanState.Win.ToIsGroupNumberType());
        }

        [Theory]
        [InlineData(EGameTypeGroup.SSC, 5, "0", "9", 10)]
        [InlineData(EGameTypeGroup.K3, 3, "1", "6", 6)]
        [InlineData(EGameTypeGroup.PK10, 2, "01", "10", 10)]
        [InlineData(EGameTypeGroup.C11X5, 3, "01", "11", 11)]
        [InlineData(EGameTypeGroup.KL10, 2, "01", "20", 20)]
        public void BaseNumbersGiveOnePositionListPerDigit(EGameTypeGroup group, int digits, string first, string last, int count)
        {
            List<string[]> strings = PublicExtendedFun.GetBaseNumberString(group, digits);
            List<int[]> ints = PublicExtendedFun.GetBaseNumberInt(group, digits);

            Assert.Equal(digits, strings.Count);
            Assert.Equal(digits, ints.Count);
            Assert.All(strings, a => Assert.Equal(new[] { first, last, count.ToString() }, new[] { a.First(), a.Last(), a.Length.ToString() }));
            // the int list holds the same numbers in the same order
            Assert.All(ints, a => Assert.Equal(strings[0].Select(int.Parse), a));
        }

        [Fact]
        public void SpiltGroupTextFollowsTheNumberSplitSetting()
        {
            var list = new List<string[]> { new[] { "01", "02" }, new[] { "03", "04" } };
            PublicExtendedFun.NumbSpiltSet = new NumberSpiltSetItem { NumbSpiltChar = " ", NumbGroupSpiltChar = ",", NumbGroupIsNewline = false, NumbGroupIsCustom = true };
            Assert.Equal("01 02,03 04", list.LotteryToSpiltGroup());

            PublicExtendedFun.NumbSpiltSet = new NumberSpiltSetItem();
            Assert.Equal("0102" + Environment.NewLine + "0304", list.LotteryToSpiltGroup());
        }

        [Fact]
        public void DrawDisplayPadsLottoGamesOnly()
        {
            Assert.Equal("12345", EGameTypeGroup.SSC.LotteryDisPlay(new List<int> { 1, 2, 3, 4, 5 }));
            Assert.Equal("03,10,01", EGameTypeGroup.PK10.LotteryDisPlay(new List<int> { 3, 10, 1 }));
        }
    }
}
