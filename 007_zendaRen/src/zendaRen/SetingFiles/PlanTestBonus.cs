/*
 * Saves and restores the bonus amount of each plan-test bonus type held in
 * App.PlanTestProject.BonusSetUps. SetSetting writes one BonusItem for each setup, holding its
 * type and its value. GetSetting reads those items back and only updates setups that already exist
 * in the list, so the file never adds or removes bonus types.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Runtime.CompilerServices;
using zalvaVia;
using ValueParsing;

namespace zendaRen.SetingFiles
{
    class PlanTestBonus
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SetSetting()
        {
            XElement settingXml = new XElement("BonusSet");
            foreach (CBonusSetUp setUp in App.PlanTestProject.BonusSetUps)
            {
                settingXml.Add(new XElement("BonusItem", 
                    new XAttribute("BonusType", setUp.PlanTestBonusType), new XAttribute("Bonus", setUp.BonusEdit)));
            }
            HelpwinFiles.HelpwinFileStore.SaveElement(settingXml, App.HelpwinPathProject._BonusPlanTestFilePath);
            return true;
        }


        /// <summary>
        /// This returns false only when nothing is loaded. An item with a missing type, or with a
        /// bonus that is not a number, is skipped without error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetSetting()
        {
            XElement settingXml = HelpwinFiles.HelpwinFileStore.LoadElement(App.HelpwinPathProject._BonusPlanTestFilePath);
            if (settingXml != null)
            {
                string tempStrType = string.Empty;
                double? tempBonus = 0;
                CBonusSetUp setUp;
                foreach (XElement STEL in settingXml.Elements())
                {
                    tempStrType = STEL.Attribute("BonusType").AttributeToString();
                    tempBonus = STEL.Attribute("Bonus").AttributeToDouble();
                    if (tempStrType != null && tempBonus.HasValue)
                    {
                        // Types are matched by comparing the type's ToString text with the saved
                        // text, and the first match wins. A saved type with no matching setup is
                        // ignored.
                        setUp = App.PlanTestProject.BonusSetUps.FirstOrDefault(x => x.PlanTestBonusType.ToString().Equals(tempStrType));
                        if (setUp != null)
                        {
                            setUp.BonusEdit = tempBonus.Value;
                        }
                    }
                }
                return true;
            }
            return false;
        }
    }
}
