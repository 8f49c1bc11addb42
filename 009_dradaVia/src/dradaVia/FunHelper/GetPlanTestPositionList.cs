/*
 * Builds list-box data for choosing plan-test positions. GetPlanTestChoicePosition picks the
 * position enum for SSC, PK10 or C11X5 and asks the matching per-game helper for the default
 * checked position and selection mode of the given test item. It then lists only the position
 * names tied to that item. Each helper first sets its out parameters to an empty list and
 * Multiple, so an item it has no case for leaves nothing checked with multiple selection. Any
 * other game group gives an empty ListBoxBindingInfo.
 */
using System;
using zenleNo.Classs;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using zenleNo.Enums;

namespace dradaVia.FunHelper
{
    internal class GetPlanTestPositionList
    {
        /// <summary>
        /// CheckTestItemName must be a boxed value of the chosen game's EChoicePlanTestItem enum,
        /// because the helper unboxes it with a cast that throws InvalidCastException for any other
        /// enum type. Its name also drives the name filter below.
        /// </summary>
        internal ListBoxBindingInfo GetPlanTestChoicePosition(EGameTypeGroup gameGroup, Enum CheckTestItemName)
        {
            Type enumType = null;
            List<Enum> checkList = new List<Enum>();
            // These start values are needed because the compiler cannot tell that they are read
            // only after a case ran; each helper replaces both through its out parameters.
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
            // Null means the group was not SSC, PK10 or C11X5, so there is no position enum and an
            // empty info is returned.
            if (enumType != null)
            {
                // Keeps only position names that contain the item's name joined to the string
                // returned by the iAGT7PZUW call. Each kept name is parsed back to its boxed value
                // and checked when it equals the helper's default. For PK10 with DinMa_DinWei,
                // DinMa_DinWei_110 is the only item that can be checked, and only if it survives
                // the filter. If the default is filtered out, nothing is checked.
                var query = Enum.GetNames(enumType).Where(a=>a.Contains(CheckTestItemName.ToString()+fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(2514))).Select(a => new { enumName = a, enumValue = (Enum)Enum.Parse(enumType, a) }).Select(t => new ListBoxItemsSource
                {
                    Name = t.enumValue,
                    IsCheck = checkList.Contains(t.enumValue)
                });
                // Materialises the filtered items once. If the filter keeps no names, the list is
                // empty but the info is still returned with the chosen mode.
                List<ListBoxItemsSource> listBoxItemsSource = query.ToList();
                // Unlike GetLotteryPositionList, the mode here comes from the helper and can be
                // Single. It is stored as the int value of the WPF SelectionMode.
                ListBoxBindingInfo listBoxInfo = new ListBoxBindingInfo
                {
                    SelectionMode = (int)selectionMode,
                    ItemsSource = listBoxItemsSource
                };
                return listBoxInfo;
            }
            else
            {
                return new ListBoxBindingInfo();
            }
        }



        /// <summary>
        /// Sets the C11X5 default position for each test item; only the DinMa_DinWei item switches to
        /// single selection.
        /// </summary>
        private void c11x5(Enum CheckTestItemName, out List<Enum> checkList, out SelectionMode selectionMode)
        {

            // Both out parameters are assigned before the switch, so they are set on every path,
            // including an item with no case.
            checkList = new List<Enum>();
            selectionMode = SelectionMode.Multiple;

            // The cast unboxes the argument, so it must be a C11X5 EChoicePlanTestItem. Each case
            // adds exactly one EPlanTestPosition named after its item.
            switch ((zenleNo.C11X5.Enums.EChoicePlanTestItem)CheckTestItemName)
            {
                case zenleNo.C11X5.Enums.EChoicePlanTestItem.DinMa_BuDinWei:
                    checkList.Add(zenleNo.C11X5.Enums.EPlanTestPosition.DinMa_BuDinWei_12);
                    break;
                case zenleNo.C11X5.Enums.EChoicePlanTestItem.ZhiXian_ErWei:
                    checkList.Add(zenleNo.C11X5.Enums.EPlanTestPosition.ZhiXian_ErWei_12);
                    break;
                case zenleNo.C11X5.Enums.EChoicePlanTestItem.ZhiXian_SanWei:
                    checkList.Add(zenleNo.C11X5.Enums.EPlanTestPosition.ZhiXian_SanWei_123);
                    break;
                case zenleNo.C11X5.Enums.EChoicePlanTestItem.ZhiXian_SiWei:
                    checkList.Add(zenleNo.C11X5.Enums.EPlanTestPosition.ZhiXian_SiWei_1234);
                    break;
                case zenleNo.C11X5.Enums.EChoicePlanTestItem.ZhiXian_WuWei:
                    checkList.Add(zenleNo.C11X5.Enums.EPlanTestPosition.ZhiXian_WuWei_12345);
                    break;
                case zenleNo.C11X5.Enums.EChoicePlanTestItem.ZouXian_ErWei:
                    checkList.Add(zenleNo.C11X5.Enums.EPlanTestPosition.ZouXian_ErWei_12);
                    break;
                case zenleNo.C11X5.Enums.EChoicePlanTestItem.ZouXian_SanWei:
                    checkList.Add(zenleNo.C11X5.Enums.EPlanTestPosition.ZouXian_SanWei_123);
                    break;
                case zenleNo.C11X5.Enums.EChoicePlanTestItem.ZouXian_SiWei:
                    checkList.Add(zenleNo.C11X5.Enums.EPlanTestPosition.ZouXian_SiWei_1234);
                    break;
                case zenleNo.C11X5.Enums.EChoicePlanTestItem.ZouXian_WuWei:
                    checkList.Add(zenleNo.C11X5.Enums.EPlanTestPosition.ZouXian_WuWei_12345);
                    break;
                case zenleNo.C11X5.Enums.EChoicePlanTestItem.DinMa_DinWei:
                    checkList.Add(zenleNo.C11X5.Enums.EPlanTestPosition.DinMa_DinWei_12345);
                    selectionMode = SelectionMode.Single;
                    break;
            }
        }

        /// <summary>
        /// Sets the PK10 default position; the DinMa_DinWei and DinMa_BuDinWei items are single
        /// selection and the others stay multiple.
        /// </summary>
        private void pk10(Enum CheckTestItemName, out List<Enum> checkList, out SelectionMode selectionMode)
        {
            checkList = new List<Enum>();
            selectionMode = SelectionMode.Multiple;

            // Unboxing requires a PK10 EChoicePlanTestItem. An item with no case keeps the empty
            // list and Multiple set above.
            switch ((zenleNo.PK10.Enums.EChoicePlanTestItem)CheckTestItemName)
            {
                // PK10 pre-checks DinMa_DinWei_110 for this item, where SSC and C11X5 use
                // DinMa_DinWei_12345.
                case zenleNo.PK10.Enums.EChoicePlanTestItem.DinMa_DinWei:
                    checkList.Add(zenleNo.PK10.Enums.EPlanTestPosition.DinMa_DinWei_110);
                    selectionMode = SelectionMode.Single;
                    break;
                case zenleNo.PK10.Enums.EChoicePlanTestItem.ZhiXian_ErMin:
                    checkList.Add(zenleNo.PK10.Enums.EPlanTestPosition.ZhiXian_ErMin_12);
                    break;
                case zenleNo.PK10.Enums.EChoicePlanTestItem.ZhiXian_SanMin:
                    checkList.Add(zenleNo.PK10.Enums.EPlanTestPosition.ZhiXian_SanMin_123);
                    break;
                case zenleNo.PK10.Enums.EChoicePlanTestItem.ZhiXian_SiMin:
                    checkList.Add(zenleNo.PK10.Enums.EPlanTestPosition.ZhiXian_SiMin_1234);
                    break;
                case zenleNo.PK10.Enums.EChoicePlanTestItem.ZhiXian_WuMin:
                    checkList.Add(zenleNo.PK10.Enums.EPlanTestPosition.ZhiXian_WuMin_12345);
                    break;
                case zenleNo.PK10.Enums.EChoicePlanTestItem.DinMa_BuDinWei:
                    checkList.Add(zenleNo.PK10.Enums.EPlanTestPosition.DinMa_BuDinWei_12);
                    selectionMode = SelectionMode.Single;
                    break;
            }
        }

        /// <summary>
        /// Sets the SSC default position; the first two items are single selection and the others
        /// stay multiple.
        /// </summary>
        private void ssc(Enum CheckTestItemName, out List<Enum> checkList, out SelectionMode selectionMode)
        {
            checkList = new List<Enum>();
            selectionMode = SelectionMode.Multiple;
            // Requires an SSC EChoicePlanTestItem. Of the ZouXian items, only ErXin and SanXin
            // have cases here, while the C11X5 helper covers ZouXian up to WuWei.
            switch ((zenleNo.SSC.Enums.EChoicePlanTestItem)CheckTestItemName)
            {
                case zenleNo.SSC.Enums.EChoicePlanTestItem.DinMa_DinWei:
                    checkList.Add(zenleNo.SSC.Enums.EPlanTestPosition.DinMa_DinWei_12345);
                    selectionMode = SelectionMode.Single;
                    break;
                case zenleNo.SSC.Enums.EChoicePlanTestItem.DinMa_BuDinWei:
                    checkList.Add(zenleNo.SSC.Enums.EPlanTestPosition.DinMa_BuDinWei_12);
                    selectionMode = SelectionMode.Single;
                    break;
                case zenleNo.SSC.Enums.EChoicePlanTestItem.ZhiXian_ErXin:
                    checkList.Add(zenleNo.SSC.Enums.EPlanTestPosition.ZhiXian_ErXin_12);
                    break;
                case zenleNo.SSC.Enums.EChoicePlanTestItem.ZhiXian_SanXin:
                    checkList.Add(zenleNo.SSC.Enums.EPlanTestPosition.ZhiXian_SanXin_123);
                    break;
                case zenleNo.SSC.Enums.EChoicePlanTestItem.ZhiXian_SiXin:
                    checkList.Add(zenleNo.SSC.Enums.EPlanTestPosition.ZhiXian_SiXin_1234);
                    break;
                case zenleNo.SSC.Enums.EChoicePlanTestItem.ZhiXian_WuXin:
                    checkList.Add(zenleNo.SSC.Enums.EPlanTestPosition.ZhiXian_WuXin_12345);
                    break;
                case zenleNo.SSC.Enums.EChoicePlanTestItem.ZouXian_ErXin:
                    checkList.Add(zenleNo.SSC.Enums.EPlanTestPosition.ZouXian_ErXin_12);
                    break;
                case zenleNo.SSC.Enums.EChoicePlanTestItem.ZouXian_SanXin:
                    checkList.Add(zenleNo.SSC.Enums.EPlanTestPosition.ZouXian_SanXin_123);
                    break;
            }
        }
    }
}
