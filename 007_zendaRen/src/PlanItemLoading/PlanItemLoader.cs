/*
 * Loads plan items from XML storage: an index file lists item identifiers, and each identifier
 * names its own XML file in the item folder. The root attributes of each item file fill a
 * PlanItem, and each child node of that root becomes a CFormulaItem in that item's FormulaItems
 * list. The result is false only when the index file itself does not load. Item files that do not
 * load are skipped without error.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using zenleNo.Classs;
using zalvaVia;
using XmlFileStorage;

namespace PlanItemLoading
{
    /// <summary>
    /// Stateless helper; all state lives in locals and out parameters of its single static method.
    /// </summary>
    internal class PlanItemLoader
    {
        /// <summary>
        /// 调度计划码本项列表
        /// </summary>
        /// <param name="_planItems"></param>
        /// <returns></returns>
        internal static bool TryLoadPlanItems(out List<PlanItem> _planItems, out int _maxIndex)
        {
            XElement _xmlFileName = null;
            int? _formulaIndex = null;
            bool? _isValue = null;
            List<PlanItem> _planItemList = new List<PlanItem>();
            int _maxI = 0;
            // Out parameters get an empty list and 0 first, so callers receive defined values even
            // when the method returns false.
            _planItems = new List<PlanItem>();
            _maxIndex = 0;
            _xmlFileName = (XElement)XmlFileHelper.LoadXmlFile(App.HelpwinPathProject._PlanBetListFilePath);
            if (_xmlFileName == null)
            {
                return false;
            }

            // The explicit XAttribute-to-int? conversion yields null when the attribute is absent,
            // so a missing max index leaves 0. A present but non-numeric value throws instead.
            _formulaIndex = (int?)(_xmlFileName.Attribute(XmlRead_Word._wordClassAu._wordMaxIndex));
            if (_formulaIndex != null)
            {
                _maxI = (int)_formulaIndex;
            }

            // Each child element's text is the item identifier. For example, with children "a" and
            // "b" where only a's file loads, the result is true with one item.
            foreach (var _xmlI in _xmlFileName.Elements())
            {
                string _strName = String.Empty;
                // The path comes from a resource-table format string filled with the item folder
                // path and the identifier.
                _strName = string.Format(ResourceTable.StringTable.q0ef1B5gcp(910), App.HelpwinPathProject._PlanBetItemFolderPath, _xmlI.Value);
                XElement _planFileName = (XElement)XmlFileHelper.LoadXmlFile(_strName);
                if (_planFileName != null)
                {
                    PlanItem _planItem = new PlanItem();
                    // The identifier used to locate the file also becomes the item's Guid.
                    _planItem.Guid = _xmlI.Value;
                    _strName = (string)((XAttribute)_planFileName.Attribute(XmlRead_Word._wordClassAu._wordName));
                    // When the name attribute is missing, TitleName keeps whatever PlanItem's
                    // constructor set.
                    if (_strName != null)
                    {
                        _planItem.TitleName = _strName;
                    }
                    Enum _planChoice;
                    // The enum properties are assigned only when TryParseEnum succeeds; otherwise
                    // they keep their prior values.
                    if (ValueParsing.ValueConverter.TryParseEnum(_planFileName.Attribute(XmlRead_Word._wordClassAu._wordChoice).Value, out _planChoice) == true)
                    {
                        _planItem.ChoiceItemName = _planChoice;
                    }
                    Enum _planChoiceG;
                    if (ValueParsing.ValueConverter.TryParseEnum(_planFileName.Attribute(XmlRead_Word._wordClassAu._wordChoiceG).Value, out _planChoiceG) == true)
                    {
                        _planItem.ChoiceItemGroupName = _planChoiceG;
                    }
                    // The same nullable local is reused for both flags. Each conversion overwrites
                    // it with null when its attribute is absent, so one flag's value never leaks
                    // into the other.
                    _isValue = (bool?)(_planFileName.Attribute(XmlRead_Word._wordClassAu._wordIsOp));
                    if (_isValue != null)
                    {
                        _planItem.IsSure = (bool)_isValue;
                    }
                    _isValue = (bool?)(_planFileName.Attribute(XmlRead_Word._wordClassAu._wordIsOpX));
                    if (_isValue != null)
                    {
                        _planItem.IsQQSend = (bool)_isValue;
                    }
                    // _formulaIndex is shared with the max-index read and the formula loop. Every
                    // read reassigns it, so a missing attribute gives null rather than a stale
                    // number.
                    _formulaIndex = (int?)(_planFileName.Attribute(XmlRead_Word._wordClassAu._wordIndex));
                    if (_formulaIndex != null)
                    {
                        _planItem.FormulaIndex = (int)_formulaIndex;
                    }

                    // Every child node is treated as one formula entry. Its attributes are copied
                    // one by one, and absent ones leave the CFormulaItem defaults.
                    foreach (var _xmlII in _planFileName.Nodes())
                    {
                        XElement _xmlIII = (XElement)_xmlII;
                        CFormulaItem _cFormulaItem = new CFormulaItem();

                        _strName = (string)((XAttribute)_xmlIII.Attribute(XmlRead_Word._wordClassAu._wordGuid));
                        if (_strName != null)
                        {
                            _cFormulaItem.Guid = _strName;
                        }
                        _strName = (string)((XAttribute)_xmlIII.Attribute(XmlRead_Word._wordClassAu._wordFormulaName));
                        if (_strName != null)
                        {
                            _cFormulaItem.FormulaName = _strName;
                        }
                        _formulaIndex = (int?)(_xmlIII.Attribute(XmlRead_Word._wordClassAu._wordFormulaIndex));
                        if (_formulaIndex != null)
                        {
                            _cFormulaItem.FormulaCode = (int)_formulaIndex;
                        }
                        _strName = (string)((XAttribute)_xmlIII.Attribute(XmlRead_Word._wordClassAu._wordStartIssue));
                        if (_strName != null)
                        {
                            _cFormulaItem.StartIssue = _strName;
                        }
                        _formulaIndex = (int?)(_xmlIII.Attribute(XmlRead_Word._wordClassAu._wordAnalyIssueCount));
                        if (_formulaIndex != null)
                        {
                            _cFormulaItem.AnalyIssueCount = (int)_formulaIndex;
                        }
                        _formulaIndex = (int?)(_xmlIII.Attribute(XmlRead_Word._wordClassAu._wordCodeCount));
                        if (_formulaIndex != null)
                        {
                            _cFormulaItem.CodeCount = (int)_formulaIndex;
                        }
                        _formulaIndex = (int?)(_xmlIII.Attribute(XmlRead_Word._wordClassAu._wordPlanCycle));
                        if (_formulaIndex != null)
                        {
                            _cFormulaItem.PlanCycle = (int)_formulaIndex;
                        }
                        _planItem.FormulaItems.Add(_cFormulaItem);
                    }
                    _planItemList.Add(_planItem);
                }
            }
            // The collected list is published only after every item file has been processed.
            _planItems = _planItemList;
            _maxIndex = _maxI;
            return true;
        }
    }
}
