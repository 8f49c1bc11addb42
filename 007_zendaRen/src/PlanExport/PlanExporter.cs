/*
 * Saves the open plan tabs to XML by first gathering each tab's plan item and then writing two
 * kinds of file. A list file holds the current tab index and every plan's Guid in tab order. After
 * the item folder is cleared, each plan gets its own file with its settings and one child element
 * per formula. A formula's start issue may be replaced by its cached value, depending on how far
 * back it lies in the lottery data. Any exception ends the export with false.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Xml.Linq;


namespace PlanExport
{
	internal class PlanExporter
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ExportPlan()
		{
			XElement formulaElement = default;
			string startIssue = default;
			try
			{
				List<zenleNo.Classs.PlanItem> planItems = new List<zenleNo.Classs.PlanItem>();
				IEnumerator<TabItem> enumerator = ((zalvaVia.MenuPlan)zalvaVia.App.PlanProject).AllPlanItems.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						// Each tab's Content must be a UserControl whose DataContext is a
						// PlanItem; any other tab makes the cast throw, and the method returns
						// false.
						zenleNo.Classs.PlanItem item = (zenleNo.Classs.PlanItem)((UserControl)enumerator.Current.Content).DataContext;
						planItems.Add(item);
					}
				}
				finally
				{
					if (enumerator != null)
					{
						enumerator.Dispose();
					}
				}
				XElement content = new XElement(ResourceTable.StringTable.q0ef1B5gcp(3694), new XAttribute(ResourceTable.StringTable.q0ef1B5gcp(3098), ((zalvaVia.MenuPlan)zalvaVia.App.PlanProject).NowPlanItemIndex));
				foreach (zenleNo.Classs.PlanItem planItem in planItems)
				{
					content.Add(new XElement(ResourceTable.StringTable.q0ef1B5gcp(1692), planItem.Guid));
				}
				XmlFileStorage.XmlFileHelper.SaveXmlFile(content, zalvaVia.App.HelpwinPathProject._PlanBetListFilePath);
				string str = string.Empty;
				// The folder is emptied before the per-plan files are written, so files for plans
				// that are no longer open do not remain.
				XmlFileStorage.XmlFileHelper.DeleteFilesInDirectory(zalvaVia.App.HelpwinPathProject._PlanBetItemFolderPath);
				foreach (zenleNo.Classs.PlanItem item in planItems)
				{
					// The choice name and group name are written through a format that takes both
					// the value's runtime type full name and the value itself.
					XElement element = new XElement(ResourceTable.StringTable.q0ef1B5gcp(3722), new XAttribute(ResourceTable.StringTable.q0ef1B5gcp(3126), item.TitleName), new XAttribute(ResourceTable.StringTable.q0ef1B5gcp(934), string.Format(ResourceTable.StringTable.q0ef1B5gcp(1674), item.ChoiceItemName.GetType().FullName, item.ChoiceItemName)), new XAttribute(ResourceTable.StringTable.q0ef1B5gcp(954), string.Format(ResourceTable.StringTable.q0ef1B5gcp(1674), item.ChoiceItemGroupName.GetType().FullName, item.ChoiceItemGroupName)), new XAttribute(ResourceTable.StringTable.q0ef1B5gcp(3148), item.IsSure), new XAttribute(ResourceTable.StringTable.q0ef1B5gcp(3164), item.IsQQSend), new XAttribute(ResourceTable.StringTable.q0ef1B5gcp(3184), item.FormulaIndex));
					IEnumerator<zenleNo.Classs.CFormulaItem> formulaEnumerator = item.FormulaItems.GetEnumerator();
					try
					{
						while (formulaEnumerator.MoveNext())
						{
							zenleNo.Classs.CFormulaItem formulaItem = formulaEnumerator.Current;
							startIssue = formulaItem.StartIssue;
							if (!string.IsNullOrEmpty(formulaItem.StartIssueCache))
							{
								zalvaVia.AppCore appCore = (zalvaVia.AppCore)zalvaVia.App.AppCoreProject;
								// FindIndex gives -1 when no item matches. With 5000 items the
								// limit is 4000, so a match at index 3000 or no match uses the
								// cache, while index 4500 keeps StartIssue. With fewer than 1000
								// items the limit is negative, so the cache is never used.
								if (appCore.LotteryData.FindIndex((zenleNo.Classs.CLottDataItem a_) => a_.LottIssue.Equals(formulaItem.StartIssue)) < appCore.LotteryData.Count - 1000)
								{
									startIssue = formulaItem.StartIssueCache;
								}
							}
							formulaElement = new XElement(ResourceTable.StringTable.q0ef1B5gcp(1692), new XAttribute(ResourceTable.StringTable.q0ef1B5gcp(3212), formulaItem.Guid), new XAttribute(ResourceTable.StringTable.q0ef1B5gcp(3224), formulaItem.FormulaName), new XAttribute(ResourceTable.StringTable.q0ef1B5gcp(3250), formulaItem.FormulaCode), new XAttribute(ResourceTable.StringTable.q0ef1B5gcp(3276), startIssue), new XAttribute(ResourceTable.StringTable.q0ef1B5gcp(3300), formulaItem.AnalyIssueCount), new XAttribute(ResourceTable.StringTable.q0ef1B5gcp(3334), formulaItem.CodeCount), new XAttribute(ResourceTable.StringTable.q0ef1B5gcp(3356), formulaItem.PlanCycle));
							element.Add(formulaElement);
						}
					}
					finally
					{
						if (formulaEnumerator != null)
						{
							formulaEnumerator.Dispose();
						}
					}
					// The file path is built from the item folder path and the plan's Guid.
					str = string.Format(ResourceTable.StringTable.q0ef1B5gcp(910), zalvaVia.App.HelpwinPathProject._PlanBetItemFolderPath, item.Guid);
					XmlFileStorage.XmlFileHelper.SaveXmlFile(element, str);
				}
				return true;
			}
			catch (Exception)
			{
				// The exception is dropped and only false reaches the caller.
				return false;
			}
		}
	}
}
