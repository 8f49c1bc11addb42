/*
 * Turns a list of plan items into output for one game group, as interface text lines, one send
 * text, or a bitmap. Each method switches on the group, creates a new formatter of that group's
 * namespace for that one call and returns its result unchanged. The class holds no state, so the
 * three methods can be called in any order. Any exception from a formatter is swallowed, and the
 * caller gets the method's empty value instead: an empty list, an empty string, or null.
 */
using System;
using System.Collections.Generic;
using zenleNo.Classs;
using zenleNo.Enums;
using System.Windows.Media.Imaging;

namespace cyneRio.PlanFormula
{
    /// <summary>
    /// Stateless dispatcher: each call creates a new per-group formatter object, so repeated calls
    /// share nothing between them.
    /// </summary>
    class MainSendDataFormat
    {
        /// <summary>
        /// 格式化发送方案至接口
        /// </summary>
        /// <param name="gameGroup">彩种分组</param>
        /// <param name="planData">方案数据</param>
        /// <returns>各彩种接口格式</returns>
        internal List<string> FormulaInterfaceFormatText(EGameTypeGroup gameGroup, List<PlanItem> planData)
        {
            try
            {
                // Starts as an empty list, not null, so a group without an interface formatter
                // gets no lines back. Only SSC, PK10 and C11X5 are matched here, so any other
                // group falls through to this value.
                var formatSendData = new List<string>();
                switch (gameGroup)
                {
                    case EGameTypeGroup.SSC:
                        // The result is returned as produced, so a null from a formatter would
                        // reach the caller as null. The empty-list default applies only to
                        // unmatched groups.
                        formatSendData = new SSC.FormatInterfaceData().InterfaceFormatText(planData);
                        break;
                    case EGameTypeGroup.PK10:
                        formatSendData = new PK10.FormatInterfaceData().InterfaceFormatText(planData);
                        break;
                    case EGameTypeGroup.C11X5:
                        formatSendData = new C11X5.FormatInterfaceData().InterfaceFormatText(planData);
                        break;
                }
                return formatSendData;
            }
            catch (Exception)
            {
                // A formatter failure looks the same as a group with nothing to send, because both
                // return an empty list.
                return new List<string>();
            }
        }

        /// <summary>
        /// 格式化发送方案文本
        /// </summary>
        /// <param name="gameGroup">彩种分组</param>
        /// <param name="planData">方案数据</param>
        /// <returns>各彩种文本格式</returns>
        internal string FormulaFormatSendText(EGameTypeGroup gameGroup, List<PlanItem> planData)
        {
            try
            {
                // Groups missing from the switch below return an empty string, the same value a
                // caught exception produces.
                var formatSendText = String.Empty;
                // This switch covers nine groups, while the interface method above covers only
                // three. A group can therefore have send text and an image but no interface lines.
                switch (gameGroup)
                {
                    case EGameTypeGroup.SSC:
                        formatSendText = new SSC.FormatSendData().FormulaFormatSendText(planData);
                        break;
                    case EGameTypeGroup.PK10:
                        formatSendText = new PK10.FormatSendData().FormulaFormatSendText(planData);
                        break;
                    case EGameTypeGroup.C11X5:
                        formatSendText = new C11X5.FormatSendData().FormulaFormatSendText(planData);
                        break;
                    case EGameTypeGroup.K3:
                        formatSendText = new K3.FormatSendData().FormulaFormatSendText(planData);
                        break;
                    case EGameTypeGroup.KL10:
                        formatSendText = new KL10.FormatSendData().FormulaFormatSendText(planData);
                        break;
                    case EGameTypeGroup.KL8:
                        formatSendText = new KL8.FormatSendData().FormulaFormatSendText(planData);
                        break;
                    case EGameTypeGroup.XY28:
                        formatSendText = new XY28.FormatSendData().FormulaFormatSendText(planData);
                        break;
                    case EGameTypeGroup.SSL:
                        formatSendText = new SSL.FormatSendData().FormulaFormatSendText(planData);
                        break;
                    case EGameTypeGroup.LHC:
                        formatSendText = new LHC.FormatSendData().FormulaFormatSendText(planData);
                        break;
                }
                return formatSendText;
            }
            catch (Exception)
            {
                // Failures collapse to an empty string, so callers should treat empty text as
                // "nothing to send" and not inspect it further.
                return String.Empty;
            }
        }

        /// <summary>
        /// 格式化发送方案图片
        /// </summary>
        /// <param name="gameGroup">彩种分组</param>
        /// <param name="planData">方案数据</param>
        /// <returns>各彩种图片格式</returns>
        internal BitmapSource FormulaFormatSendImg(EGameTypeGroup gameGroup, List<PlanItem> planData)
        {
            try
            {
                // Stays null for any group the switch does not match. Callers must null-check the
                // result before using the image.
                BitmapSource formatSendData = null;
                switch (gameGroup)
                {
                    case EGameTypeGroup.SSC:
                        formatSendData = new SSC.FormatSendData().FormulaFormatSendImg(planData);
                        break;
                    case EGameTypeGroup.PK10:
                        formatSendData = new PK10.FormatSendData().FormulaFormatSendImg(planData);
                        break;
                    case EGameTypeGroup.C11X5:
                        formatSendData = new C11X5.FormatSendData().FormulaFormatSendImg(planData);
                        break;
                    case EGameTypeGroup.K3:
                        formatSendData = new K3.FormatSendData().FormulaFormatSendImg(planData);
                        break;
                    case EGameTypeGroup.KL10:
                        formatSendData = new KL10.FormatSendData().FormulaFormatSendImg(planData);
                        break;                   
                    case EGameTypeGroup.KL8:
                        formatSendData = new KL8.FormatSendData().FormulaFormatSendImg(planData);
                        break;
                    case EGameTypeGroup.XY28:
                        formatSendData = new XY28.FormatSendData().FormulaFormatSendImg(planData);
                        break;
                    case EGameTypeGroup.SSL:
                        formatSendData = new SSL.FormatSendData().FormulaFormatSendImg(planData);
                        break;
                    case EGameTypeGroup.LHC:
                        formatSendData = new LHC.FormatSendData().FormulaFormatSendImg(planData);
                        break;
                }
                // Whatever the matched formatter returns is passed on as is, including null.
                return formatSendData;
            }
            catch (Exception)
            {
                // A failed image build also yields null, so null alone cannot tell an unsupported
                // group from an error.
                return null;
            }
        }
    }
}
