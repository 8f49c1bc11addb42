using System;
using System.Linq;
using Xunit;
using zenleNo.Classs;

namespace zenleNoTests
{
    public class EnumConventionTests
    {
        // dradaVia builds the choice lists from these pairs: the part of each member name before
        // the first "_" is parsed into the _Group enum, and the plan and chart jobs read the
        // members' AnalyPosition / AnalyDefaultSetUp.
        [Theory]
        [InlineData(typeof(global::zenleNo.PK10.Enums.EChoiceAnalyChart), typeof(global::zenleNo.PK10.Enums.EChoiceAnalyChart_Group))]
        [InlineData(typeof(global::zenleNo.KL8.Enums.EChoiceAnalyChart), typeof(global::zenleNo.KL8.Enums.EChoiceAnalyChart_Group))]
        [InlineData(typeof(global::zenleNo.LHC.Enums.EChoiceAnalyChart), typeof(global::zenleNo.LHC.Enums.EChoiceAnalyChart_Group))]
        [InlineData(typeof(global::zenleNo.KL8.Enums.EChoiceItemList), typeof(global::zenleNo.KL8.Enums.EChoiceItemList_Group))]
        [InlineData(typeof(global::zenleNo.LHC.Enums.EChoiceItemList), typeof(global::zenleNo.LHC.Enums.EChoiceItemList_Group))]
        public void MemberPrefixesNameAGroupAndMembersCarryPositions(Type items, Type groups)
        {
            foreach (Enum item in Enum.GetValues(items))
            {
                Assert.True(Enum.IsDefined(groups, item.ToString().Split('_')[0]), item.ToString());
                Assert.NotEmpty(item.ToAnalyPosition());
                if (items.Name == "EChoiceItemList")
                    Assert.True(item.ToPlanFormulaDefaultSetUp().MaxCount > 0, item.ToString());
            }
        }

        // NarrowHelpers.GetNarrowItem(type, min, max) keeps the Num_ members whose number lies in
        // the range and reads the number back from the Description.
        [Theory]
        [InlineData(typeof(global::zenleNo.KL10.Enums.ENarrow2D), 39)]
        [InlineData(typeof(global::zenleNo.KL10.Enums.ENarrow3D), 20)]
        public void NarrowNumberMembersMatchTheirDescription(Type narrow, int max)
        {
            var nums = Enum.GetValues(narrow).Cast<Enum>().Where(a => a.ToString().StartsWith("Num_")).ToList();
            Assert.Equal(Enumerable.Range(1, max), nums.Select(a => int.Parse(a.ToDescription())));
            Assert.All(nums, a => Assert.Equal(a.ToString().Substring(4), a.ToDescription()));
        }
    }
}
