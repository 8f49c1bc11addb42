/*
 * Builds list-box data for three split-position choices per game group. Each public method maps
 * the group to that game's own split enum type and one member to pre-check, then hands both to
 * FormatData. FormatData turns every name of the enum into an item and marks the pre-checked one.
 * The result always asks for multiple selection. A group that a method has no case for leaves the
 * type null and yields an empty ListBoxBindingInfo.
 */
using System;
using zenleNo.Classs;
using System.Collections.Generic;
using System.Linq;
using zenleNo.Enums;


namespace dradaVia.FunHelper
{

    internal class GetLotteryPositionList
    {


        /// <summary>
        /// Has cases for seven groups, and K3 is not among them, so K3 gets the empty result. Most
        /// groups pre-check One_1, but XY28 pre-checks One_4 and LHC pre-checks One_7.
        /// </summary>
        internal ListBoxBindingInfo GetSplitChoicePosition1(EGameTypeGroup gameGroup)
        {
            Type enumType = null;
            // The list holds boxed enum values, which FormatData compares by type and value. An
            // entry must therefore come from the same enum as enumType to ever match.
            List<Enum> checkList = new List<Enum>();
            switch (gameGroup)
            {
                case EGameTypeGroup.SSC:
                    enumType = typeof(zenleNo.SSC.Enums.ELotterySpilt1);
                    checkList.Add(zenleNo.SSC.Enums.ELotterySpilt1.One_1);
                    break;
                case EGameTypeGroup.PK10:
                    enumType = typeof(zenleNo.PK10.Enums.ELotterySpilt1);
                    checkList.Add(zenleNo.PK10.Enums.ELotterySpilt1.One_1);
                    break;
                case EGameTypeGroup.C11X5:
                    enumType = typeof(zenleNo.C11X5.Enums.ELotterySpilt1);
                    checkList.Add(zenleNo.C11X5.Enums.ELotterySpilt1.One_1);
                    break;
                case EGameTypeGroup.KL10:
					enumType = typeof(zenleNo.KL10.Enums.ELotterySpilt1);
					checkList.Add(zenleNo.KL10.Enums.ELotterySpilt1.One_1);
					break;
                case EGameTypeGroup.XY28:
                    enumType = typeof(zenleNo.XY28.Enums.ELotterySpilt1);
                    checkList.Add(zenleNo.XY28.Enums.ELotterySpilt1.One_4);
                    break;
                case EGameTypeGroup.SSL:
					enumType = typeof(zenleNo.SSL.Enums.ELotterySpilt1);
					checkList.Add(zenleNo.SSL.Enums.ELotterySpilt1.One_1);
					break;
                case EGameTypeGroup.LHC:
					enumType = typeof(zenleNo.LHC.Enums.ELotterySpilt1);
					checkList.Add(zenleNo.LHC.Enums.ELotterySpilt1.One_7);
					break;

            }
            return FormatData(enumType, checkList);
        }

        /// <summary>
        /// Has cases for five groups, each pre-checking Two_12; K3, XY28 and LHC reach the empty
        /// result.
        /// </summary>
        internal ListBoxBindingInfo GetSplitChoicePosition2(EGameTypeGroup gameGroup)
        {
            Type enumType = null;
            List<Enum> checkList = new List<Enum>();
            switch (gameGroup)
            {
                case EGameTypeGroup.SSC:
                    enumType = typeof(zenleNo.SSC.Enums.ELotterySpilt2);
                    checkList.Add(zenleNo.SSC.Enums.ELotterySpilt2.Two_12);
                    break;
                case EGameTypeGroup.PK10:
                    enumType = typeof(zenleNo.PK10.Enums.ELotterySpilt2);
                    checkList.Add(zenleNo.PK10.Enums.ELotterySpilt2.Two_12);
                    break;
                case EGameTypeGroup.C11X5:
                    enumType = typeof(zenleNo.C11X5.Enums.ELotterySpilt2);
                    checkList.Add(zenleNo.C11X5.Enums.ELotterySpilt2.Two_12);
                    break;
                case EGameTypeGroup.KL10:
					enumType = typeof(zenleNo.KL10.Enums.ELotterySpilt2);
					checkList.Add(zenleNo.KL10.Enums.ELotterySpilt2.Two_12);
					break;
                case EGameTypeGroup.SSL:
					enumType = typeof(zenleNo.SSL.Enums.ELotterySpilt2);
					checkList.Add(zenleNo.SSL.Enums.ELotterySpilt2.Two_12);
					break;
            }
            return FormatData(enumType, checkList);
        }

        /// <summary>
        /// This method has a case for K3 but none for XY28 or LHC; every handled group pre-checks
        /// Three_123.
        /// </summary>
        internal ListBoxBindingInfo GetSplitChoicePosition3(EGameTypeGroup gameGroup)
        {
            Type enumType = null;
            List<Enum> checkList = new List<Enum>();
            switch (gameGroup)
            {
                case EGameTypeGroup.SSC:
                    enumType = typeof(zenleNo.SSC.Enums.ELotterySpilt3);
                    checkList.Add(zenleNo.SSC.Enums.ELotterySpilt3.Three_123);
                    break;
                case EGameTypeGroup.PK10:
                    enumType = typeof(zenleNo.PK10.Enums.ELotterySpilt3);
                    checkList.Add(zenleNo.PK10.Enums.ELotterySpilt3.Three_123);
                    break;
                case EGameTypeGroup.C11X5:
                    enumType = typeof(zenleNo.C11X5.Enums.ELotterySpilt3);
                    checkList.Add(zenleNo.C11X5.Enums.ELotterySpilt3.Three_123);
                    break;
                case EGameTypeGroup.K3:
                    enumType = typeof(zenleNo.K3.Enums.ELotterySpilt3);
                    checkList.Add(zenleNo.K3.Enums.ELotterySpilt3.Three_123);
                    break;
                case EGameTypeGroup.KL10:
					enumType = typeof(zenleNo.KL10.Enums.ELotterySpilt3);
					checkList.Add(zenleNo.KL10.Enums.ELotterySpilt3.Three_123);
					break;
                case EGameTypeGroup.SSL:
					enumType = typeof(zenleNo.SSL.Enums.ELotterySpilt3);
					checkList.Add(zenleNo.SSL.Enums.ELotterySpilt3.Three_123);
					break;
            }
            return FormatData(enumType, checkList);
        }

        /// <summary>
        /// Both arguments come from the same switch case, so the members of checkList belong to
        /// enumType.
        /// </summary>
        private ListBoxBindingInfo FormatData(Type enumType,List<Enum> checkList)
        {
            // A null type means the caller's switch matched no case. Returning a
            // default-constructed info keeps null away from Enum.GetNames, which would throw on
            // it.
            if (enumType != null)
            {
                // Enum.GetNames orders names by underlying value, and each name is parsed back to
                // its boxed value, so items follow that order. IsCheck is true where checkList
                // holds an equal value: for SSC with One_1, only the One_1 item is checked.
                var query = Enum.GetNames(enumType).Select(a => new { enumName = a, enumValue = (Enum)Enum.Parse(enumType, a) }).Select(t => new ListBoxItemsSource
                {
                    Name = t.enumValue,
                    IsCheck = checkList.Contains(t.enumValue)
                });
                // ToList runs the deferred query once, so the item list is fixed rather than
                // rebuilt on each enumeration.
                List<ListBoxItemsSource> listBoxItemsSource = query.ToList();
                // The WPF SelectionMode is stored as its int value, and here it is Multiple for
                // every group.
                ListBoxBindingInfo listBoxInfo = new ListBoxBindingInfo
                {
                    SelectionMode = (int)System.Windows.Controls.SelectionMode.Multiple,
                    ItemsSource = listBoxItemsSource
                };
                return listBoxInfo;
            }
            else
            {
                return new ListBoxBindingInfo();
            }
        }

    }
}
