/*
 * Merges downloaded lottery draws into the application's stored draw list. Both public methods
 * parse raw records through ConvertLotteryItems, key the current list by issue and overlay the
 * parsed draws. SaveLotteryData then trims the merged map, publishes it on the UI thread and
 * writes it to a file.
 */
namespace ixdaDex
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using zalvaVia;
  using zenleNo.Classs;
  using zenleNo.Enums;
  using elreTra.ProtocolArgs;
  using zendaRen;
  using dradaVia;

  public static class LotteryHelper
  {
    public static int UpLotteryData(List<LotteryItem> downList, bool isPlaySound)
    {
      try
      {
        // Any exception yields -1, including duplicate issues in the stored list, which make
        // ToDictionary throw.
        if (downList != null && downList.Count >= 1)
        {
          var items = ConvertLotteryItems(downList);
          List<CLottDataItem> newItems = new List<CLottDataItem>();
          var data = App.AppCoreProject.LotteryData.ToDictionary(t => t.LottIssue);
          for (int i = 0; i < items.Count; i++)
          {
            if (data.ContainsKey(items[i].LottIssue))
            {
              // Except yields the distinct stored numbers missing from the new draw, so an
              // existing issue counts as changed only if one remains; stored 1,2,3 against new
              // 1,2,4 leaves 3, a count of 1.
              var count = data[items[i].LottIssue].LottNumb.Except(items[i].LottNumb).Count();
              if (count >= 1)
              {
                newItems.Add(items[i]);
              }
            }
            else
            {
              newItems.Add(items[i]);
            }
          }

          if (newItems.Count >= 1)
          {
            foreach (var item in newItems)
            {
              data[item.LottIssue] = item;
            }

            SaveLotteryData(data, isPlaySound);
          }

          return newItems.Count;
        }
        return 0;
      }
      catch (Exception)
      {
        return -1;
      }
    }

    public static bool ReplaceLotteryData(List<LotteryItem> downList, bool isPlaySound)
    {
      try
      {
        // Unlike UpLotteryData, every parsed draw overwrites its issue, and the result is true
        // even for null or empty input.
        if (downList != null && downList.Count >= 1)
        {
          var items = ConvertLotteryItems(downList);
          var data = App.AppCoreProject.LotteryData.ToDictionary(t => t.LottIssue);
          for (int i = 0; i < items.Count; i++)
          {
            data[items[i].LottIssue] = items[i];
          }

          SaveLotteryData(data, isPlaySound);
        }

        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }

    internal static List<CLottDataItem> ConvertLotteryItems(List<LotteryItem> m_lot_data)
    {
      List<CLottDataItem> items = new List<CLottDataItem>();
      if (m_lot_data.Count >= 1)
      {
        char[] split = new char[] { ',', '+', '=' };
        // Extra separators come only from the first record: whatever is left of its OpenCode after
        // removing digits, commas, plus and equals signs is added, so "01 02" adds a space.
        split = split.Concat(System.Text.RegularExpressions.Regex.Replace(m_lot_data.First().OpenCode, @"[,\+=0-9]", string.Empty)).Distinct().ToArray();
        List<int> codeList;
        DateTime time;
        for (int i = 0; i < m_lot_data.Count; i++)
        {
          try
          {
            // A record with any non-numeric part, including an empty one from adjacent separators,
            // is skipped.
            codeList = m_lot_data[i].OpenCode.Split(split).Select(a => int.Parse(a)).ToList();
          }
          catch(Exception)
          {
            continue;
          }

          if (!DateTime.TryParse(m_lot_data[i].OpenTime, out time))
          {
            time = new DateTime();
          }

          items.Add(new CLottDataItem
          {
            LottIssue = m_lot_data[i].Expect,
            LottNumb = codeList,
            OpenTime = time
          });
        }
      }

      return items;
    }

    private static void SaveLotteryData(Dictionary<string, CLottDataItem> newDatas, bool isPlaySound)
    {
      if (newDatas.Count >= 1)
      {
        if (isPlaySound)
        {
          ((ICore)new CoreMeth()).PlaySound(EPlaySound.Remind);
        }

        var newest = newDatas.Values.OrderBy(t => t.LottIssue);
        // Issues sort as strings, and a negative Skip keeps everything, so 2500 draws skip 500
        // while 1500 are all kept.
        var newestData = newest.Skip(newest.Count() - 2000).ToList();
        System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
        {
          App.AppCoreProject.LotteryData = newestData;
        }));
        ((ICacheInfo)new CacheInfo()).SaveLotteryDataToFile(newestData);
      }
    }
  }
}
