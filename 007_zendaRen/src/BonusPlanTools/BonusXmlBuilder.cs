/*
 * Saves each bonus setup's type and edit value to an XML file, and later reads that file back to
 * restore the edit values onto the matching setups in the current project.
 */
using HelpwinFiles;
using zalvaVia;
using System.Linq;
using System.Xml.Linq;

namespace BonusPlanTools
{
    class BonusXmlBuilder
    {
        internal static bool BuildBonusXml()
        {
            XElement xElement = new XElement("App.PlanTestProject");
            // The cast assumes App.PlanTestProject is a MenuPlanTest, and any other type throws
            // InvalidCastException.
            foreach (CBonusSetUp xBonusSetUp in ((MenuPlanTest)App.PlanTestProject).BonusSetUps)
            {
                xElement.Add(
                    new XElement("CBonusSetUp",
                        new XAttribute("PlanTestBonusType", xBonusSetUp.PlanTestBonusType),
                        new XAttribute("BonusEdit", xBonusSetUp.BonusEdit)
                    )
                );
            }
            HelpwinFileStore.SaveElement(xElement, App.HelpwinPathProject._BonusPlanTestFilePath);
            return true;
        }
        internal static bool ApplyBonusValues()
        {
            XElement xElement = (XElement)HelpwinFileStore.LoadElement(App.HelpwinPathProject._BonusPlanTestFilePath);
            // A failed load returns false, but the method returns true even when no element
            // matches.
            if (xElement == null)
            {
                return false;
            }
            double? xRate = 0;
            foreach (XElement xE in xElement.Elements())
            {
                CBonusSetUp Xitem = null;
                string tempStrType = string.Empty;
                tempStrType = (string)xE.Attribute("PlanTestBonusType");
                // Matching compares the type's ToString() text with the attribute text, and the
                // first match wins.
                Xitem = ((MenuPlanTest)App.PlanTestProject).BonusSetUps.FirstOrDefault(a => a.PlanTestBonusType.ToString().Equals(tempStrType));
                // A missing attribute casts to null and is skipped, while non-numeric text throws
                // FormatException.
                xRate = (double?)xE.Attribute("BonusEdit");
                if(Xitem == null) continue;
                if(xRate is null) continue;
                Xitem.BonusEdit = (double)xRate;
            }

            return true;
        }
    }
}
