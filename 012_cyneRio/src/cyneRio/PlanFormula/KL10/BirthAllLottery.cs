/*
 * Translates each analysed draw into the values a chosen play is judged on, and sets the pool of
 * values a forecast may pick from. FormatLottData stores the search data and the item's MaxCount
 * in fields, then dispatches on ChoiceItemGroup to one private method. That method fills
 * AllLottNumb and writes AnalyLottNumbTrans for every entry of LottAnalyData. The same object is
 * changed in place and returned, and a group with no case leaves it untouched. Most methods read
 * only the first number of each draw, while HeZhi and HeWei use the sum and LongHu compares the
 * first number with the last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using lanleTor;
using zenleNo.Classs;
using zenleNo.KL10.Enums;

namespace cyneRio.PlanFormula.KL10
{
  internal class BirthAllLottery
  {
    /// <summary>
    /// Shared with the private translation methods; each FormatLottData call replaces it.
    /// </summary>
    private CFormulaSearchData _searchData;

    private int _maxCount;
    internal CFormulaSearchData FormatLottData(CFormulaSearchData searchData)
    {
      _searchData = searchData;
      // MaxCount bounds the pools built by LouSou, RuShou, HeZhi and HeWei.
      _maxCount = _searchData.ChoiceItemName.ToPlanFormulaDefaultSetUp().MaxCount;

      switch ((EChoiceItemList_Group)searchData.ChoiceItemGroup)
      {
        case EChoiceItemList_Group.DinWeiDan:
          DinWeiDan();
          break;
        case EChoiceItemList_Group.BuDinWeiDan:
          BuDinWeiDan();
          break;
        case EChoiceItemList_Group.RenXian:
          RenXian();
          break;
        case EChoiceItemList_Group.ZhongFaBai:
          ZhongFaBai();
          break;
        case EChoiceItemList_Group.DinZouZhiXian:
          DinZouZhiXian();
          break;
        case EChoiceItemList_Group.DaXiao:
          DaXiao();
          break;
        case EChoiceItemList_Group.DanShuang:
          DanShuang();
          break;
        case EChoiceItemList_Group.ZhiHe:
          ZhiHe();
          break;
        case EChoiceItemList_Group.LouSou:
          LouSou();
          break;
        case EChoiceItemList_Group.RuShou:
          RuShou();
          break;
        case EChoiceItemList_Group.HeZhi:
          HeZhi();
          break;
        case EChoiceItemList_Group.HeWei:
          HeWei();
          break;
        case EChoiceItemList_Group.LongHu:
          LongHu();
          break;
      }

      return _searchData;
    }

    #region 定位单
    private void DinWeiDan()
    {
      // The pool is 01 to 20, zero-padded so it matches the padded draw values; only the first
      // drawn number counts, e.g. 7 becomes "07".
      this._searchData.AllLottNumb = Enumerable.Range(1, 20).Select(a => a.ToString().PadLeft(2, '0')).ToList();

      foreach (CLottAnalyData item in this._searchData.LottAnalyData)
      {
        item.AnalyLottNumbTrans = new List<string>() { item.AnalyLottNumb.First().ToString().PadLeft(2,'0') };
      }
    }
    #endregion

    #region 不定位单
    /// <summary>
    /// Unlike DinWeiDan, every drawn number is kept, each padded to two digits.
    /// </summary>
    private void BuDinWeiDan()
    {
      this._searchData.AllLottNumb = Enumerable.Range(1, 20).Select(a => a.ToString().PadLeft(2, '0')).ToList();

      foreach (CLottAnalyData item in this._searchData.LottAnalyData)
      {
        item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => a.ToString().PadLeft(2,'0')).ToList();
      }
    }
    #endregion

    #region 任选单
    /// <summary>
    /// Same translation as BuDinWeiDan; PlanTest scores this group by a hit count taken from the kl
    /// marker in the item name.
    /// </summary>
    private void RenXian()
    {
      this._searchData.AllLottNumb = Enumerable.Range(1, 20).Select(a => a.ToString().PadLeft(2, '0')).ToList();

      foreach (CLottAnalyData item in this._searchData.LottAnalyData)
      {
        item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList();
      }
    }
    #endregion

    #region 中发白
    private void ZhongFaBai()
    {
      this._searchData.AllLottNumb = new List<string>() { "中","发","白" };

      string choiceItemName = this._searchData.ChoiceItemName.ToString();
      string value = string.Empty;
      foreach (CLottAnalyData item in this._searchData.LottAnalyData)
      {
        // Ranges on the first number: up to 7 gives 中, 8 to 14 gives 发, and 15 or more gives 白;
        // e.g. 14 is 发 and 15 is 白.
        if (item.AnalyLottNumb.First() < 8)
        {
          value = "中";
        }
        else if (item.AnalyLottNumb.First() >= 8 && item.AnalyLottNumb.First() < 15)
        {
          value = "发";
        }
        else
        {
          value = "白";
        }

        item.AnalyLottNumbTrans = new List<string>() { value };
      }
    }
    #endregion

    #region 定走直选
    /// <summary>
    /// Same translation as BuDinWeiDan; PlanTest scores this group as a hit only when every
    /// translated value is matched.
    /// </summary>
    private void DinZouZhiXian()
    {
      this._searchData.AllLottNumb = Enumerable.Range(1, 20).Select(a => a.ToString().PadLeft(2, '0')).ToList();

      foreach (CLottAnalyData item in this._searchData.LottAnalyData)
      {
        item.AnalyLottNumbTrans = item.AnalyLottNumb.Select(a => a.ToString().PadLeft(2, '0')).ToList();
      }
    }
    #endregion

    #region 大小
    private void DaXiao()
    {
      this._searchData.AllLottNumb = new List<string>() { "大", "小" };

      string choiceItemName = this._searchData.ChoiceItemName.ToString();

      string value = string.Empty;
      foreach (CLottAnalyData item in this._searchData.LottAnalyData)
      {
        // 11 and up counts as 大, so 10 gives 小 and 11 gives 大.
        value = item.AnalyLottNumb.First() >= 11 ? "大" : "小";
        item.AnalyLottNumbTrans = new List<string>() { value };
      }
    }
    #endregion

    #region 单双
    private void DanShuang()
    {
      this._searchData.AllLottNumb = new List<string>() { "单", "双" };

      string choiceItemName = this._searchData.ChoiceItemName.ToString();

      string value = string.Empty;
      foreach (CLottAnalyData item in this._searchData.LottAnalyData)
      {
        // Even numbers give 双, e.g. 20 is 双 and 19 is 单.
        value = item.AnalyLottNumb.First() % 2 == 0 ? "双" : "单";
        item.AnalyLottNumbTrans = new List<string>() { value };
      }
    }
    #endregion

    #region 质合
    private void ZhiHe()
    {
      this._searchData.AllLottNumb = new List<string>() { "质", "合" };

      string choiceItemName = this._searchData.ChoiceItemName.ToString();
      string value = string.Empty;
      ICpApi cpApi = new CpApi();
      foreach (CLottAnalyData item in this._searchData.LottAnalyData)
      {
        // A number CpApi reports as prime gives 质; anything else gives 合.
        value = cpApi.IsPrimeNumber(item.AnalyLottNumb.First()) ? "质" : "合";
        item.AnalyLottNumbTrans = new List<string>() { value };
      }
    }
    #endregion

    #region 猜号码
    private void LouSou()
    {
      // The pool runs from 0 to MaxCount - 1 without padding, while the value is the first number
      // modulo 3, so a non-negative number gives 0, 1 or 2; e.g. 20 gives "2".
      this._searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();
      int cutNumb = 3;
      string value = string.Empty;
      foreach (CLottAnalyData item in this._searchData.LottAnalyData)
      {
        value = (item.AnalyLottNumb.First() % cutNumb).ToString();
        item.AnalyLottNumbTrans = new List<string>() { value };
      }
    }
    #endregion

    #region 猜个位
    private void RuShou()
    {
      this._searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

      string name = this._searchData.ChoiceItemName.ToString();
      // Stays int.MaxValue when the name contains neither RuSi nor RuWu, so the modulo leaves the
      // number as it is.
      int cutNumb = int.MaxValue;

      if (name.Contains("RuSi"))
      {
        cutNumb = 4;
      }
      else if (name.Contains("RuWu"))
      {
        cutNumb = 5;
      }

      string value = string.Empty;
      foreach (CLottAnalyData item in this._searchData.LottAnalyData)
      {
        // E.g. 18 gives "2" under RuSi and "3" under RuWu.
        value = (item.AnalyLottNumb.First() % cutNumb).ToString();
        item.AnalyLottNumbTrans = new List<string>() { value };
      }
    }
    #endregion

    #region 猜和值
    private void HeZhi()
    {
      // Lower bound of the sum pool: 3 for HeZhi_12 and HeZhi_78, 6 for HeZhi_123 and HeZhi_678,
      // otherwise 0.
      int cut = 0;

      if (_searchData.ChoiceItemName.Equals(EChoiceItemList.HeZhi_12) ||
          _searchData.ChoiceItemName.Equals(EChoiceItemList.HeZhi_78))
      {
        cut = 3;
      }
      else if (_searchData.ChoiceItemName.Equals(EChoiceItemList.HeZhi_123) ||
          _searchData.ChoiceItemName.Equals(EChoiceItemList.HeZhi_678))
      {
        cut = 6;
      }

      // Range yields cut through cut + MaxCount, and the filter trims that to cut through
      // MaxCount; e.g. cut 3 and MaxCount 39 give "03" to "39".
      this._searchData.AllLottNumb = Enumerable.Range(cut, _maxCount + 1).Where(a => a <= _maxCount).Select(b => b.ToString().PadLeft(2, '0')).ToList();
      foreach (CLottAnalyData item in this._searchData.LottAnalyData)
      {
        // The sum of all drawn numbers, padded to two digits so it matches the pool; a sum of 100
        // or more keeps three digits.
        item.AnalyLottNumbTrans = new List<string>() { item.AnalyLottNumb.Sum().ToString().PadLeft(2, '0') };
      }
    }
    #endregion

    #region 猜和尾
    private void HeWei()
    {
      this._searchData.AllLottNumb = Enumerable.Range(0, _maxCount).Select(a => a.ToString()).ToList();

      string value = string.Empty;
      foreach (CLottAnalyData item in this._searchData.LottAnalyData)
      {
        // Last digit of the sum, e.g. 5 + 12 = 17 gives "7"; it is not padded, which matches the
        // unpadded pool.
        value = item.AnalyLottNumb.Sum().ToString().Last() + string.Empty;
        item.AnalyLottNumbTrans = new List<string>() { value };
      }
    }
    #endregion

    #region 猜龙虎
    private void LongHu()
    {
      this._searchData.AllLottNumb = new List<string>() { "龙", "虎" };

      string choiceItemName = this._searchData.ChoiceItemName.ToString();

      string value = string.Empty;
      foreach (CLottAnalyData item in this._searchData.LottAnalyData)
      {
        // Ties go to 虎, since only a strictly greater first number gives 龙; e.g. a first number of
        // 9 and a last of 9 give 虎.
        value = item.AnalyLottNumb.First() > item.AnalyLottNumb.Last() ? "龙" : "虎";
        item.AnalyLottNumbTrans = new List<string>() { value };
      }
    }
    #endregion
  }
}
