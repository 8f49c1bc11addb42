using System;
using zenleNo.Classs;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using zenleNo.Enums;

namespace dradaVia.FunHelper
{
    /// <summary>
    /// Builds the plan-test position list for the chosen test item, with its default check and
    /// selection mode set per family and item.
    /// </summary>
    internal class GetPlanTestPositionList
    {
        /// <summary>
        /// CheckTestItemName must be the EChoicePlanTestItem of the same family as gameGroup, since
        /// the helpers cast it directly and a mismatched enum type throws InvalidCastException.
        /// </summary>
        internal ListBoxBindingInfo GetPlanTestChoicePosition(EGameTypeGroup gameGroup, Enum CheckTestItemName)
        {
            Type enumType = null;
            List<Enum> checkList = new List<Enum>();
            // Families other than SSC, PK10 and C11X5 keep this value, but the null enum type
            // returns an empty binding before it is used.
            SelectionMode selectionMode = SelectionMode.Multiple;
            switch (gameGroup)
            {
                case EGameTypeGroup.SSC:
                    enumType = typeof(zenleNo.SSC.Enums.EPlanTestPosition);
                    ssc(CheckTestItemName, out checkList, out selectionMode);
                    break;
                case EGameTypeGroup.PK10:
                    enumType = typeof(zenleNo.PK10.Enums.EPlanTestPosition);
                    pk10(CheckTestItemName, out checkList, out selectionMode);
                    break;
                case EGameTypeGroup.C11X5:
                    enumType = typeof(zenleNo.C11X5.Enums.EPlanTestPosition);
                    c11x5(CheckTestItemName, out checkList, out selectionMode);
                    break;
            }
            if (enumType != null)
            {
                // Only position names containing the test item name plus a fixed suffix are kept,
                // so each item shows only its own positions; a default whose name does not match
                // is never shown.
                var query = Enum.GetNames(enumType).Where(a=>a.Contains(CheckTestItemName.ToString()+fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(2514))).Select(a => new { enumName = a, enumValue = (Enum)Enum.Parse(enumType, a) }).Select(t => new ListBoxItemsSource
                {
                    Name = t.enumName,
                    IsCheck = checkList.Contains(t.enumValue)
                });
                List<ListBoxItemsSource> listBoxItemsSource = query.ToList();
                ListBoxBindingInfo listBoxInfo = new ListBoxBindingInfo
                {
                    SelectionMode = (int)selectionMode,
                    ItemsSource = listBoxItemsSource
                };
                return listBoxInfo;
            }
            else
            {
                // An unsupported family returns an empty binding; CheckTestItemName is not read on
                // this path.
                return new ListBoxBindingInfo();
            }
        }



        /// <summary>
        /// Sets the C11X5 default position for each test item; only the RX1 and RX2 items switch to
        /// single selection.
        /// </summary>
        private void c11x5(Enum CheckTestItemName, out List<Enum> checkList, out SelectionMode selectionMode)
        {

            // Both out values are set before the switch, so an item with no case leaves nothing
            // checked and Multiple selection.
            checkList = new List<Enum>();
            selectionMode = SelectionMode.Multiple;

            switch ((zenleNo.C11X5.Enums.EChoicePlanTestItem)CheckTestItemName)
            {
                case zenleNo.C11X5.Enums.EChoicePlanTestItem.CHOICE_ONE_DING_WHSF1:
                    checkList.Add(zenleNo.C11X5.Enums.EPlanTestPosition.DING_WEI_DAN_TOU);
                    break;
                case zenleNo.C11X5.Enums.EChoicePlanTestItem.CHOICE_TWO_DING_WHSF2:
                    checkList.Add(zenleNo.C11X5.Enums.EPlanTestPosition.DING_WEI_DAN_SHUANG);
                    break;
                case zenleNo.C11X5.Enums.EChoicePlanTestItem.CHOICE_THREE_DING_WHSF3:
                    checkList.Add(zenleNo.C11X5.Enums.EPlanTestPosition.DING_WEI_DAN_BA);
                    break;
                case zenleNo.C11X5.Enums.EChoicePlanTestItem.CHOICE_FOUR_CHOICE_WHSF4:
                    checkList.Add(zenleNo.C11X5.Enums.EPlanTestPosition.C11X5_DAN_DA);
                    break;
                case zenleNo.C11X5.Enums.EChoicePlanTestItem.CHOICE_FIVE_CHOICE_WHSF5:
                    checkList.Add(zenleNo.C11X5.Enums.EPlanTestPosition.C11X5_DAN_DAN);
                    break;
                case zenleNo.C11X5.Enums.EChoicePlanTestItem.CHOICE_SIX_CHOICE_WHSF6:
                    checkList.Add(zenleNo.C11X5.Enums.EPlanTestPosition.C11X5_DAN_LH);
                    break;
                case zenleNo.C11X5.Enums.EChoicePlanTestItem.CHOICE_SEVEN_CHOICE_WHSF7:
                    checkList.Add(zenleNo.C11X5.Enums.EPlanTestPosition.C11X5_DAN_WS);
                    break;
                case zenleNo.C11X5.Enums.EChoicePlanTestItem.CHOICE_EIGHT_CHOICE_WHSF8:
                    checkList.Add(zenleNo.C11X5.Enums.EPlanTestPosition.C11X5_DAN_1Z3);
                    break;
                case zenleNo.C11X5.Enums.EChoicePlanTestItem.CHOICE_NINE_CHOICE_WHSF9:
                    checkList.Add(zenleNo.C11X5.Enums.EPlanTestPosition.C11X5_DAN_HZ);
                    break;
                case zenleNo.C11X5.Enums.EChoicePlanTestItem.CHOICE_ZERO_CHOICE_RX1:
                    checkList.Add(zenleNo.C11X5.Enums.EPlanTestPosition.C11X5_DAN_RX);
                    selectionMode = SelectionMode.Single;
                    break;
                case zenleNo.C11X5.Enums.EChoicePlanTestItem.CHOICE_ONE_CHOICE_RX2:
                    checkList.Add(zenleNo.C11X5.Enums.EPlanTestPosition.C11X5_ZHIXUAN_FUSHI);
                    selectionMode = SelectionMode.Single;
                    break;
            }
        }

        /// <summary>
        /// Sets the PK10 default position; the DING_WEI and MULTINATIONAL items are single
        /// selection and the others stay multiple.
        /// </summary>
        private void pk10(Enum CheckTestItemName, out List<Enum> checkList, out SelectionMode selectionMode)
        {
            // An item not listed below falls through with an empty check list and Multiple
            // selection.
            checkList = new List<Enum>();
            selectionMode = SelectionMode.Multiple;

            switch ((zenleNo.PK10.Enums.EChoicePlanTestItem)CheckTestItemName)
            {
                case zenleNo.PK10.Enums.EChoicePlanTestItem.CHOICE_ZERO_DING_WEI:
                    checkList.Add(zenleNo.PK10.Enums.EPlanTestPosition.DINGWEIDAN_BIESHENGMINGLIANG_YIMING);
                    selectionMode = SelectionMode.Single;
                    break;
                case zenleNo.PK10.Enums.EChoicePlanTestItem.CHOICE_ONE_DAN_SHUANG:
                    checkList.Add(zenleNo.PK10.Enums.EPlanTestPosition.DANSHUANG_GUANYAJUNHE_DIERMING);
                    break;
                case zenleNo.PK10.Enums.EChoicePlanTestItem.CHOICE_TWO_DA_XIAO:
                    checkList.Add(zenleNo.PK10.Enums.EPlanTestPosition.DAXIAO_DISANMING);
                    break;
                case zenleNo.PK10.Enums.EChoicePlanTestItem.CHOICE_THREE_LONG_HU:
                    checkList.Add(zenleNo.PK10.Enums.EPlanTestPosition.LONGHU_DUISIMING);
                    break;
                case zenleNo.PK10.Enums.EChoicePlanTestItem.CHOICE_FOUR_DINGWEIDANDINGWEIDAN:
                    checkList.Add(zenleNo.PK10.Enums.EPlanTestPosition.DINGWEIDAN_DISIMING);
                    break;
                case zenleNo.PK10.Enums.EChoicePlanTestItem.CHOICE_FIVE_MULTINATIONAL_CHOICE:
                    checkList.Add(zenleNo.PK10.Enums.EPlanTestPosition.DINGWEIMULTIDAN_DIWUMING);
                    selectionMode = SelectionMode.Single;
                    break;
            }
        }

        /// <summary>
        /// Sets the SSC default position; the first two items are single selection and the Q3 items
        /// stay multiple.
        /// </summary>
        private void ssc(Enum CheckTestItemName, out List<Enum> checkList, out SelectionMode selectionMode)
        {
            // An item with no case below keeps these defaults: nothing checked, Multiple
            // selection.
            checkList = new List<Enum>();
            selectionMode = SelectionMode.Multiple;
            switch ((zenleNo.SSC.Enums.EChoicePlanTestItem)CheckTestItemName)
            {
                case zenleNo.SSC.Enums.EChoicePlanTestItem.CHOICE_ZERO_1ST_DING_DAN_SSC:
                    checkList.Add(zenleNo.SSC.Enums.EPlanTestPosition.DING_WEI_DAN_WANFEN);
                    selectionMode = SelectionMode.Single;
                    break;
                case zenleNo.SSC.Enums.EChoicePlanTestItem.CHOICE_ONE_TAG_DAN_SHUANG_SSC:
                    checkList.Add(zenleNo.SSC.Enums.EPlanTestPosition.DANSHUANG_GUANYAJUN);
                    selectionMode = SelectionMode.Single;
                    break;
                case zenleNo.SSC.Enums.EChoicePlanTestItem.CHOICE_TWO_2ND_DING_2MING_6MING_DAN:
                    checkList.Add(zenleNo.SSC.Enums.EPlanTestPosition.Q3_DING_WEI);
                    break;
                case zenleNo.SSC.Enums.EChoicePlanTestItem.CHOICE_THREE_2ND_TAG_BSLH_2MING_6MING:
                    checkList.Add(zenleNo.SSC.Enums.EPlanTestPosition.Q3_BSLH);
                    break;
                case zenleNo.SSC.Enums.EChoicePlanTestItem.CHOICE_FOUR_2ND_TAG_HZWS_2MING_6MING:
                    checkList.Add(zenleNo.SSC.Enums.EPlanTestPosition.Q3_HZWS);
                    break;
                case zenleNo.SSC.Enums.EChoicePlanTestItem.CHOICE_FIVE_LOTTERY_3RD_TAG_DAN_2MING:
                    checkList.Add(zenleNo.SSC.Enums.EPlanTestPosition.Q3_ZHIXUAN_DANSHI);
                    break;
                case zenleNo.SSC.Enums.EChoicePlanTestItem.CHOICE_SIX_DANJIU_SSC:
                    checkList.Add(zenleNo.SSC.Enums.EPlanTestPosition.Q3_ZUXUAN_FUSHI);
                    break;
                case zenleNo.SSC.Enums.EChoicePlanTestItem.CHOICE_SEVEN_DING_WEI_DAN_ZUXUAN_SSC:
                    checkList.Add(zenleNo.SSC.Enums.EPlanTestPosition.Q3_ZUXUAN_DANSHI);
                    break;
            }
        }
    }
}
