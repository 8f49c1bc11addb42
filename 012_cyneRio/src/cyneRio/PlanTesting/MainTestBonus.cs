/*
 * Dispatches plan-testing work by game group to the SSC, PK10 or C11X5 handler in the matching
 * sub-namespace. That work is bonus testing of a plan, formatting plans as send text or an image,
 * and rendering ready text as an image. LHC, K3, XY28 and any unlisted group fall out of the
 * switch with the method's default result. So does any exception, which every method here catches
 * and discards. A new handler object is created on each call, so this class holds no state between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.Enums;
using cyneRio.PlanTesting.C11X5;
using cyneRio.PlanTesting.PK10;
using cyneRio.PlanTesting.SSC;
using System.Windows.Media.Imaging;


namespace cyneRio.PlanTesting
{
    class MainTestBonus
    {
        /// <summary>
        /// The handler writes its results into planTestData itself; since exceptions are swallowed,
        /// the caller gets no signal whether testing ran, failed partway, or was skipped for an
        /// unsupported group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartTestingBonus(EGameTypeGroup gameGroup, PlanTestItem planTestData)
        {
            try
            {
                switch (gameGroup)
                {
                    case EGameTypeGroup.SSC:
                        new SSC.TestBonus().StartTestBonus(planTestData);
                        break;
                    case EGameTypeGroup.PK10:
                        new PK10.TestBonus().StartTestBonus(planTestData);
                        break;
                    case EGameTypeGroup.C11X5:
                        new C11X5.TestBonus().StartTestBonus(planTestData);
                        break;
                    // These groups leave planTestData exactly as it was passed in.
                    case EGameTypeGroup.LHC:
                        break;
                    case EGameTypeGroup.K3:
                        break;
                    case EGameTypeGroup.XY28:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Both an unsupported group and a thrown exception produce string.Empty, so an empty
        /// result cannot tell the caller which of the two happened.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string TestingFormatSendText(EGameTypeGroup gameGroup, List<PlanTestItem> planTestData)
        {
            try
            {
                string strText = string.Empty;
                switch (gameGroup)
                {
                    case EGameTypeGroup.SSC:
                        // Each group's FormatSendData decides the text layout for the whole list
                        // of plans.
                        strText = new SSC.FormatSendData().TestingFormatSendText(planTestData);
                        break;
                    case EGameTypeGroup.PK10:
                        strText = new PK10.FormatSendData().TestingFormatSendText(planTestData);
                        break;
                    case EGameTypeGroup.C11X5:
                        strText = new C11X5.FormatSendData().TestingFormatSendText(planTestData);
                        break;
                    case EGameTypeGroup.LHC:
                        break;
                    case EGameTypeGroup.K3:
                        break;
                    case EGameTypeGroup.XY28:
                        break;
                }
                return strText;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns null for unsupported groups or on any exception, so callers must check for null
        /// before showing or sending the image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BitmapSource TestingFormatSendImg(EGameTypeGroup gameGroup, List<PlanTestItem> planTestData)
        {
            try
            {
                BitmapSource bmsSource = null;
                switch (gameGroup)
                {
                    case EGameTypeGroup.SSC:
                        bmsSource = new SSC.FormatSendData().TestingFormatSendImg(planTestData);
                        break;
                    case EGameTypeGroup.PK10:
                        bmsSource = new PK10.FormatSendData().TestingFormatSendImg(planTestData);
                        break;
                    case EGameTypeGroup.C11X5:
                        bmsSource = new C11X5.FormatSendData().TestingFormatSendImg(planTestData);
                        break;
                    case EGameTypeGroup.LHC:
                        break;
                    case EGameTypeGroup.K3:
                        break;
                    case EGameTypeGroup.XY28:
                        break;
                }
                return bmsSource;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Unlike TestingFormatSendImg, this takes text already built (for example by
        /// TestingFormatSendText or edited by hand) and only renders it with the group's image
        /// formatter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BitmapSource TestingTxtToSendImg(EGameTypeGroup gameGroup, string textData)
        {
            try
            {
                BitmapSource bmsSource = null;
                switch (gameGroup)
                {
                    case EGameTypeGroup.SSC:
                        bmsSource = new SSC.FormatSendData().TestingTxtToSendImg(textData);
                        break;
                    case EGameTypeGroup.PK10:
                        bmsSource = new PK10.FormatSendData().TestingTxtToSendImg(textData);
                        break;
                    case EGameTypeGroup.C11X5:
                        bmsSource = new C11X5.FormatSendData().TestingTxtToSendImg(textData);
                        break;
                    case EGameTypeGroup.LHC:
                        break;
                    case EGameTypeGroup.K3:
                        break;
                    case EGameTypeGroup.XY28:
                        break;
                }
                // Stays null when the group matched none of the three handled cases.
                return bmsSource;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
