/*
 * Writes the bonus setups of the current plan project to an XML file and reads them back from it.
 * On save, each setup becomes one child element carrying its bonus type and edited value as
 * attributes. On load, those two attributes are matched back to existing setups by type. The load
 * keys must match the attribute keys used on save, and both methods use the same file path.
 */
using System.Linq;
using System.Xml.Linq;
using zalvaVia;

namespace BonusPlanExport
{
    internal class BonusPlanXml
    {        
        #region 會員-獎勵金
        //存紅利參數檔
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SaveBonusPlans()
        {
            // The root element only groups the children; the loader never checks its name or the
            // child element names.
            XElement planely = new XElement(ResourceTable.StringTable.q0ef1B5gcp(1704));
            foreach (CBonusSetUp bo in ((MenuPlanTest)App.PlanTestProject).BonusSetUps)
            {
                // The type is written through its default string form, which is what the loader
                // compares against.
                planely.Add(new XElement(ResourceTable.StringTable.q0ef1B5gcp(1734), new XAttribute(ResourceTable.StringTable.q0ef1B5gcp(1756), bo.PlanTestBonusType), new XAttribute(ResourceTable.StringTable.q0ef1B5gcp(1794), bo.BonusEdit)));
            }
            // The method returns true whenever this save call returns, without reporting a failed
            // write.
            XmlFileStorage.XmlFileHelper.SaveXmlFile(planely, App.HelpwinPathProject._BonusPlanTestFilePath);
            return true;
        }

        //讀紅利參數檔
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool LoadBonusPlans()
        {
            XElement LocalPlanTestProject = default;
            string tempStrType = string.Empty;
            double? tempdBonusEdit = 0d;

            LocalPlanTestProject = (XElement)XmlFileStorage.XmlFileHelper.LoadXmlFile(App.HelpwinPathProject._BonusPlanTestFilePath);
            // A null result from the loader means there is no readable file, so no setups are
            // changed and the method returns false.
            if (LocalPlanTestProject != null)
            {
                foreach (var item in LocalPlanTestProject.Elements())
                {
                    tempStrType = (string)ValueParsing.ValueConverter.AttributeToString(item.Attribute(ResourceTable.StringTable.q0ef1B5gcp(1756)));
                    tempdBonusEdit = ValueParsing.ValueConverter.AttributeToDouble(item.Attribute(ResourceTable.StringTable.q0ef1B5gcp(1794)));
                    // Elements missing either attribute, or with a value that fails to convert to
                    // a double, are skipped silently.
                    if (tempStrType == null)
                    {
                        continue;
                    }
                    if (tempdBonusEdit == null)
                    {
                        continue;
                    }
                    // The first setup whose type text equals the stored string gets the value, so
                    // a type that no longer exists is ignored.
                    CBonusSetUp planly = ((MenuPlanTest)App.PlanTestProject).BonusSetUps.FirstOrDefault(a => a.PlanTestBonusType.ToString().Equals(tempStrType));

                    if (planly == null)
                    {
                        continue;
                    }
                    // Only the edited value is restored; setups not named in the file keep their
                    // current values.
                    planly.BonusEdit = (double)tempdBonusEdit;
                }

            }
            else
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}
