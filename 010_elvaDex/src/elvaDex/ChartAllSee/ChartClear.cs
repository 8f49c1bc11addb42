/*
 * Clears chart rows held in the shared AnalyDataDic, which maps each chart kind to a collection of
 * row objects for its chart. ClearAllUserForcastChart empties every collection except the one for
 * the chart now chosen, which keeps its rows and only has text fields blanked through
 * ClearUserForcastChart. That method looks over a short window near the end of the rows, finds by
 * reflection the properties whose type name matches a string looked up at runtime, and hands each
 * value, cast to ChartBindData, to CloseForcast, which sets its eighty text fields to empty
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace elvaDex.ChartAllSee
{
	internal class ChartClear
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ClearAllUserForcastChart()
		{
			// Clearing a value collection does not add or remove dictionary keys, so enumeration
			// can go on after each Clear.
			foreach (KeyValuePair<Enum, ObservableCollection<object>> item in (Dictionary<Enum, ObservableCollection<object>>)(object)zalvaVia.App.AllSeeProject.AnalyDataDic)
			{
				if (item.Key == zalvaVia.App.AllSeeProject.NowChoiceAnalyType.Name)
				{
					ClearUserForcastChart(zalvaVia.App.AllSeeProject.NowChoiceAnalyType);
				}
				else
				{
					((Dictionary<Enum, ObservableCollection<object>>)(object)zalvaVia.App.AllSeeProject.AnalyDataDic)[item.Key].Clear();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ClearUserForcastChart(zenleNo.Structs.ListViewChoiceItem eChoiceItem)
		{
			// The indexer throws KeyNotFoundException when the chosen kind has no entry in the
			// dictionary.
			ObservableCollection<object> val = ((Dictionary<Enum, ObservableCollection<object>>)(object)zalvaVia.App.AllSeeProject.AnalyDataDic)[eChoiceItem.Name];
			// Fewer than eight rows skip clearing; otherwise five rows are visited, from Count-8
			// up to Count-4, leaving the last three untouched. With 20 rows, rows 12 to 16 are
			// cleared.
			if (val.Count >= 8)
			{
				for (int i = val.Count - 8; i < val.Count - 3; i++)
				{
					PropertyInfo[] properties = ((object)val[i]).GetType().GetProperties();
					foreach (PropertyInfo pro in properties)
					{
						if (pro.PropertyType.FullName == fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(1134))
						{
							zenleNo.Classs.ChartBindData val2 = (zenleNo.Classs.ChartBindData)pro.GetValue(val[i], null);
							CloseForcast(val2);
						}
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CloseForcast(zenleNo.Classs.ChartBindData item)
		{
			// A property holding null is skipped.
			if ((object)item == null)
			{
				return;
			}
			item.PT1is = "";
			item.PT2is = "";
			item.PT3is = "";
			item.PT4is = "";
			item.PT5is = "";
			item.PT6is = "";
			item.PT7is = "";
			item.PT8is = "";
			item.PT9is = "";
			item.PT10is = "";
			item.PT11is = "";
			item.PT12is = "";
			item.PT13is = "";
			item.PT14is = "";
			item.PT15is = "";
			item.PT16is = "";
			item.PT17is = "";
			item.PT18is = "";
			item.PT19is = "";
			item.PT20is = "";
			item.PT21is = "";
			item.PT22is = "";
			item.PT23is = "";
			item.PT24is = "";
			item.PT25is = "";
			item.PT26is = "";
			item.PT27is = "";
			item.PT28is = "";
			item.PT29is = "";
			item.PT30is = "";
			item.PT31is = "";
			item.PT32is = "";
			item.PT33is = "";
			item.PT34is = "";
			item.PT35is = "";
			item.PT36is = "";
			item.PT37is = "";
			item.PT38is = "";
			item.PT39is = "";
			item.PT40is = "";
			item.PT41is = "";
			item.PT42is = "";
			item.PT43is = "";
			item.PT44is = "";
			item.PT45is = "";
			item.PT46is = "";
			item.PT47is = "";
			item.PT48is = "";
			item.PT49is = "";
			item.PT50is = "";
			item.PT51is = "";
			item.PT52is = "";
			item.PT53is = "";
			item.PT54is = "";
			item.PT55is = "";
			item.PT56is = "";
			item.PT57is = "";
			item.PT58is = "";
			item.PT59is = "";
			item.PT60is = "";
			item.PT61is = "";
			item.PT62is = "";
			item.PT63is = "";
			item.PT64is = "";
			item.PT65is = "";
			item.PT66is = "";
			item.PT67is = "";
			item.PT68is = "";
			item.PT69is = "";
			item.PT70is = "";
			item.PT71is = "";
			item.PT72is = "";
			item.PT73is = "";
			item.PT74is = "";
			item.PT75is = "";
			item.PT76is = "";
			item.PT77is = "";
			item.PT78is = "";
			item.PT79is = "";
			item.PT80is = "";
		}
	}
}
