/*
 * Hosts the three-position narrowing view. Its button and menu handlers read and write the shared
 * App.NarrowThreePK10Project result list, copy or save that list as text, and start background
 * work that rebuilds it. StartNarrowThread is the one path for a rebuild: it stops any earlier
 * worker, clears the results, then runs either a full narrowing pass or a resource operation. Each
 * worker ends by marshalling ShowResultPages onto the UI thread, which sizes the pager at 1000
 * entries per page. DP_DataPager_DataPageChangle fills the text box for one page, and
 * Button_LocateNumber uses the same page size to find and select one entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Threading;
using zalvaVia;
using zenleNo.Classs;
using zenleNo.Enums;
using lanroNo;
using dradaVia;
using lanleTor;

namespace solreTra.ViewNarrow.PK10.NarrowThree
{
 /// <summary>
 /// ThreeMain.xaml 的交互逻辑
 /// </summary>
 public partial class ThreeMain : UserControl
 {
  #region 菜单项标记
  /// <summary>
  /// 生成两码菜单项标记
  /// </summary>
  public static readonly string GroupTwoTag = oPH7WJI4SVRWXVwKOf.NR19K1OR09no2exbZd.ASVqAMwKrY(464);

  /// <summary>
  /// 资源操作一菜单项标记
  /// </summary>
  public static readonly string ResourceFirstTag = oPH7WJI4SVRWXVwKOf.NR19K1OR09no2exbZd.ASVqAMwKrY(476);

  /// <summary>
  /// 资源操作二菜单项标记
  /// </summary>
  public static readonly string ResourceSecondTag = oPH7WJI4SVRWXVwKOf.NR19K1OR09no2exbZd.ASVqAMwKrY(482);
  #endregion

  /// <summary>
  /// Holds the most recently started worker, so the next StartNarrowThread call can stop it before
  /// another one begins.
  /// </summary>
  private System.Threading.Thread narrowThread;
  #region 构造函数
  #region [ ThreeMain() - 构造一个 聚合杀号 三定位用户控件类 ]
  /// <summary>
  /// 构造一个 杀数字 聚合杀号 三定位用户控件类
  /// </summary>
  public ThreeMain()
  {
   // The named child controls, including CT_ResourceHandle used below, exist only after
   // InitializeComponent has run.
   this.InitializeComponent();
   #region [ 初始化基本功能,为用户控件属性数据绑定应用程序核心对象 ]
   // 为用户控件属性数据绑定核心构造器对象，数据源为App类的核心属性
   this.DataContext = App.NarrowThreePK10Project;
   #endregion

   #region [ 为资源操作属性指定资源操作_资源操作点击事件 ]
   // 添加资源操作按钮处理_资源操作点击事件方法委托到 资源操作对象_资源操作点击事件
   this.CT_ResourceHandle.ResourceHandleClickEvent += new EventHandler(CT_ResourceHandle_ResourceHandleClickEvent);
   #endregion
  }
  #endregion
  #endregion

  #region 控件过程事件
  #region [ Button_CopyToClipboard - 复制到剪贴板按钮点击事件 ]
  /// <summary>
  /// 复制到剪贴板按钮点击事件
  /// </summary>
  /// <param name="sender">复制到剪贴板按钮对象</param>
  /// <param name="e">路由事件参数</param>
  private void Button_CopyToClipboard(object sender, RoutedEventArgs e)
  {
   try
   {
    // The whole result list goes to the clipboard as one converted string; any exception shows the
    // failure tip instead.
    Clipboard.SetDataObject(PublicExtendedFun.LotteryToSpiltGroup(App.NarrowThreePK10Project.NarrowResult.NarrowResultList));
    Messages.ShowTip(oPH7WJI4SVRWXVwKOf.NR19K1OR09no2exbZd.ASVqAMwKrY(430), this.TB_TabControl);
   }
   catch (Exception ex)
   {
    Messages.ShowTip(oPH7WJI4SVRWXVwKOf.NR19K1OR09no2exbZd.ASVqAMwKrY(442), this.TB_TabControl);
   }
  }
  #endregion

  #region [ Button_TwoHandle - 生成两码操作按钮点击事件 ]
  /// <summary>
  /// 生成两码操作按钮点击事件
  /// </summary>
  /// <param name="sender">菜单项对象</param>
  /// <param name="e">路由事件参数</param>
  private void Button_TwoHandle(object sender, RoutedEventArgs e)
  {
   try
   {
    // The sender must be a MenuItem whose Tag is set; a wrong sender or a null Tag throws, and the
    // catch below turns that into the failure tip.
    var groupName = ((MenuItem)sender).Tag.ToString();

    // The tag is compared against the three static tags; a tag that matches none of them does
    // nothing.
    if (groupName == GroupTwoTag)
    {
     var isSengle = App.NarrowThreePK10Project.NarrowResult.IsSengleNum;
     // Builds the base number set for the current game type group at three positions, then expands
     // it into every group, with the second flag inverted from IsSengleNum.
     var baseNumbers = PublicExtendedFun.GetBaseNumberString(App.AppCoreProject.GameTypeGroup, 3);
     var groupNumbers = new CpApi().GetLotteryNumberList(true, !isSengle, baseNumbers);

     // The base groups outside the current three-number results (ExceptB) go straight to
     // the clipboard; the displayed results are not changed.
     var lotteryResult = PublicExtendedFun.LotteryToSpiltGroup(((ICore)new CoreMeth()).NarrowResourceHandle(ENarrowResourHandleType.ExceptB, isSengle, groupNumbers, App.NarrowThreePK10Project.NarrowResult.NarrowResultList));
     Clipboard.SetDataObject(lotteryResult);

     Messages.ShowTip(oPH7WJI4SVRWXVwKOf.NR19K1OR09no2exbZd.ASVqAMwKrY(430), this.TB_TabControl);
    }
    else if (groupName == ResourceFirstTag)
    {
     // Hands the current results to the resource control; a later ResourceHandleClickEvent from
     // that control reaches StartNarrowThread with isResourceHandle set.
     this.CT_ResourceHandle.LoadMatchDataA(App.NarrowThreePK10Project.NarrowResult.NarrowResultList);
    }
    else if (groupName == ResourceSecondTag)
    {
     this.CT_ResourceHandle.LoadMatchDataB(App.NarrowThreePK10Project.NarrowResult.NarrowResultList);
    }
   }
   catch (Exception ex)
   {
    Messages.ShowTip(oPH7WJI4SVRWXVwKOf.NR19K1OR09no2exbZd.ASVqAMwKrY(442), this.TB_TabControl);
   }
  }
  #endregion

  #region [ Button_ThreeHandle - 生成三码操作按钮点击事件 ]
  /// <summary>
  /// 生成三码操作按钮点击事件
  /// </summary>
  /// <param name="sender">按钮对象</param>
  /// <param name="e">路由事件参数</param>
  private void Button_ThreeHandle(object sender, RoutedEventArgs e)
  {
   // Passing false selects NarrowThreadMethod, which ignores its argument, so null is enough.
   this.StartNarrowThread(false, null);
  }
  #endregion

  #region [ StartNarrowThread - 启动线程生成号码 ]
  /// <summary>
  /// 启动线程生成号码
  /// </summary>
  /// <param name="isResourceHandle">是否为资源操作</param>
  /// <param name="obj">对象</param>
  private void StartNarrowThread(bool isResourceHandle, object obj)
  {
   #region [ 停止上一次的线程,清空结果 ]
   if (this.narrowThread != null)
   {
    // Join waits until the aborted worker has ended, so it cannot write results after the clearing
    // below.
    this.narrowThread.Abort();
    this.narrowThread.Join();
   }

   // Results are emptied and the pager is set to page 0 before the new worker starts, so nothing
   // stale shows while it runs.
   App.NarrowThreePK10Project.NarrowResult.NarrowResultList.Clear();
   App.NarrowThreePK10Project.NarrowResult.NarrowResultListLength = 0;
   this.DP_DataPager.SelectPage = 0;
   #endregion

   // The flag picks the thread method; both methods share the ParameterizedThreadStart signature.
   this.narrowThread = new Thread
   (isResourceHandle ?
    new ParameterizedThreadStart(ResourceHandleThreadMethod) :
    new ParameterizedThreadStart(NarrowThreadMethod)
    );

   // A background thread does not keep the process alive when the window closes.
   this.narrowThread.IsBackground = true;
   #region [ 启动线程 ]
   if (isResourceHandle)
   {
    // Only the resource path needs an argument; its method reads it as the operation type.
    this.narrowThread.Start(obj);
   }
   else
   {
    this.narrowThread.Start();
   }
   #endregion
  }
  #endregion
  #endregion

  #region 控件事件
  #region [ CT_ResourceHandle_ResourceHandleClickEvent - 资源操作_资源操作点击事件 ]
  /// <summary>
  /// 资源操作_资源操作点击事件委托方法
  /// </summary>
  /// <param name="sender">发送委托的对象</param>
  /// <param name="e">空的事件参数</param>
  private void CT_ResourceHandle_ResourceHandleClickEvent(object sender, EventArgs e)
  {
   // The sender is passed as the thread argument. ResourceHandleThreadMethod proceeds only when it
   // is an ENarrowResourHandleType value; otherwise the results stay cleared.
   this.StartNarrowThread(true, sender);
  }
  #endregion
  #endregion

  #region 方法
  #region [ NarrowThreadMethod - 生成线程执行的方法 ]
  /// <summary>
  /// 线程里面执行的方法
  /// </summary>
  /// <param name="obj">线程参数</param>
  private void NarrowThreadMethod(object obj)
  {
   #region [ 启动号码来源核心,生成投注注码 ]
   // 根核心数据号码来源和排裁结果进行重新筛选，得到投注结果
   ((ICore)new CoreMeth()).StartNarrow(ENarrowToolType.Narrow3D_PK10);
   #endregion

   #region [ 将生成结果显示在界面上 ]
   // Invoke runs ShowResultPages on the UI thread and blocks this worker until it finishes,
   // because the pager and text box may only be touched from that thread.
   Application.Current.Dispatcher.Invoke(new Action(() => this.ShowResultPages()), new object[0]);
   #endregion
  }
  #endregion

  #region [ ResourceHandleThreadMethod - 资源操作线程执行的方法 ]
  /// <summary>
  /// 资源操作线程执行的方法
  /// </summary>
  /// <param name="obj">线程参数</param>
  private void ResourceHandleThreadMethod(object obj)
  {
   // Any other argument, including null, ends the thread before any work and before the UI is
   // refreshed.
   if (!(obj is ENarrowResourHandleType))
   {
    return;
   }

   #region [ 启动号码来源核心,生成投注注码 ]
   // 根核心数据号码来源和排裁结果进行重新筛选，得到投注结果
   var narrowResult = ((ICore)new CoreMeth()).NarrowResourceHandle(
    (ENarrowResourHandleType)obj,
    App.NarrowThreePK10Project.NarrowResult.IsSengleNum,
    App.NarrowThreePK10Project.DaDiJiHe1.NarrowValue,
    App.NarrowThreePK10Project.DaDiJiHe2.NarrowValue);

   // The list is replaced, not filled in place, and its length is set to match the new count.
   App.NarrowThreePK10Project.NarrowResult.NarrowResultList = narrowResult;
   App.NarrowThreePK10Project.NarrowResult.NarrowResultListLength = narrowResult.Count;
   #endregion

   #region [ 将生成结果显示在界面上 ]
   Application.Current.Dispatcher.Invoke(new Action(() => this.ShowResultPages()), new object[0]);
   #endregion
  }
  #endregion

  #region [ ShowResultPages - 方法:设置分页并释放内存 ]
  /// <summary>
  /// 方法:设置分页并释放内存
  /// </summary>
  private void ShowResultPages()
  {
   #region [ 设置分页显示输出 ]
   // 1)计算总共有多少页
   int pageCount = 0;

   // 2)设置最小页码
   this.DP_DataPager.MinDataPage = App.NarrowThreePK10Project.NarrowResult.NarrowResultList.Count < 1 ? 0 : 1;

   // 3)设置页码最大值
   pageCount = App.NarrowThreePK10Project.NarrowResult.NarrowResultList.Count / 1000;

   // This is ceiling division by the page size. For example, 2500 results give 2 full pages plus 1
   // more, so 3 pages; 2000 results give exactly 2.
   if (App.NarrowThreePK10Project.NarrowResult.NarrowResultList.Count % 1000 > 0)
   {
    pageCount++;
   }
   this.DP_DataPager.MaxDataPage = pageCount;
   #endregion

   #region [ 填充首页显示页面 ]
   // 1)跳转到首页
   this.DP_DataPager.SelectPage = App.NarrowThreePK10Project.NarrowResult.NarrowResultList.Count < 1 ? 0 : 1;

   // 2)将滚动条置于最上面
   this.TB_NarrowResult.ScrollToHome();

   // 3)释放资源
   GC.Collect();
   #endregion
  }
  #endregion

  #region [ DP_DataPager_DataPageChangle - 方法:指定页码,显示数据在界面上 ]
  /// <summary>
  /// 方法:指定页码,显示数据在界面上
  /// </summary>
  /// <param name="sender">页码</param>
  /// <param name="e">路由事件参数</param>
  private void DP_DataPager_DataPageChangle(object sender, RoutedEventArgs e)
  {
   #region [ 判断当前页,是否有数据,如果有,显示,没有,显示为空 ]
   // The sender carries the page number as a boxed int; pages count from 1.
   int pageIndex = (int)sender;
   List<string> lotteryResult = new List<string>();
   int where;
   // With an empty list no lines are gathered, and the text box is set to an empty string.
   if (App.NarrowThreePK10Project.NarrowResult.NarrowResultList.Count >= 1)
   {
    where = pageIndex * 1000 - 1000;
    // Page 3 starts at index 2000. The loop stops at the end of the list or after 1000 lines,
    // whichever comes first.
    while (where < App.NarrowThreePK10Project.NarrowResult.NarrowResultList.Count)
    {
     if (lotteryResult.Count >= 1000)
     {
      break;
     }

     // Each result entry is a sequence of strings, joined with the same separator that
     // Button_LocateNumber uses to match entries.
     lotteryResult.Add(string.Join(
      oPH7WJI4SVRWXVwKOf.NR19K1OR09no2exbZd.ASVqAMwKrY(488),
      App.NarrowThreePK10Project.NarrowResult.NarrowResultList[where]));

     where++;
    }
   }

   this.TB_NarrowResult.Text = string.Join(Environment.NewLine, lotteryResult);
   lotteryResult.Clear();
   #endregion
  }
  #endregion

  #region [ Button_SaveToFile - 保存结果按钮点击事件 ]
  /// <summary>
  /// 保存结果按钮点击事件
  /// </summary>
  /// <param name="sender">按钮对象</param>
  /// <param name="e">路由事件参数</param>
  private void Button_SaveToFile(object sender, RoutedEventArgs e)
  {
   try
   {
    // Uses the same conversion as the clipboard copy, so the saved file and the clipboard hold the
    // same text.
    var nResultString = PublicExtendedFun.LotteryToSpiltGroup(App.NarrowThreePK10Project.NarrowResult.NarrowResultList);
    ((ICpApi)new CpApi()).SaveTextFile(oPH7WJI4SVRWXVwKOf.NR19K1OR09no2exbZd.ASVqAMwKrY(3066), nResultString);
   }
   catch (Exception ex)
   {
    Messages.ShowTip(oPH7WJI4SVRWXVwKOf.NR19K1OR09no2exbZd.ASVqAMwKrY(442), this.TB_TabControl);
   }
  }
  #endregion

  #region [ Button_LocateNumber - 选中定位 ]
  /// <summary>
  /// 选中定位按钮点击事件
  /// </summary>
  /// <param name="sender">对象</param>
  /// <param name="e">路由事件参数</param>
  private void Button_LocateNumber(object sender, RoutedEventArgs e)
  {
   #region [ 注单转换 ]
   // The game type is fixed to PK10 here, not read from App.AppCoreProject as in the two-code
   // menu.
   var baseNumbers = PublicExtendedFun.GetBaseNumberString(EGameTypeGroup.PK10, 3);
   var formatResult = new CpApi().LotteryFormat(this.TB_MoneyNum.Text, true, baseNumbers);

   // Only the first parsed group is used. When the input parses to nothing, an empty array clears
   // the text box and the search key is empty.
   string[] nResultStrings = formatResult.Count <= 0 ? new string[0] : formatResult[0];
   this.TB_MoneyNum.Text = string.Concat(nResultStrings);
   #endregion

   // The key is joined with the display separator, so it can match both the joined list entries
   // and the page text.
   string lotteryResult = string.Join(oPH7WJI4SVRWXVwKOf.NR19K1OR09no2exbZd.ASVqAMwKrY(488), nResultStrings);

   // Joins every entry and takes the first exact match; the result is -1 when no entry matches.
   var checkResult = App.NarrowThreePK10Project.NarrowResult.NarrowResultList
    .Select(item => string.Join(oPH7WJI4SVRWXVwKOf.NR19K1OR09no2exbZd.ASVqAMwKrY(488), item))
    .ToList()
    .IndexOf(lotteryResult);
   if (checkResult < 0)
   {
    lotteryResult = string.Format(oPH7WJI4SVRWXVwKOf.NR19K1OR09no2exbZd.ASVqAMwKrY(576), lotteryResult);

    Messages.ShowBox(null, lotteryResult, oPH7WJI4SVRWXVwKOf.NR19K1OR09no2exbZd.ASVqAMwKrY(568), MessageBoxButton.OK, MessageBoxImage.Asterisk);
    return;
   }

   #region [ 显示并且移动滚动条 ]
   // The page is found by integer division. For example, index 2345 gives 2345 / 1000 + 1 = page
   // 3; the text search below relies on the box holding that page's lines by then.
   this.DP_DataPager.SelectPage = checkResult / 1000 + 1;
   this.TB_NarrowResult.Focus();

   // Searches the current page text for the first occurrence of the key, then selects it and
   // scrolls to its line.
   var checkResultIndex = this.TB_NarrowResult.Text.IndexOf(lotteryResult);
   this.TB_NarrowResult.Select(checkResultIndex, lotteryResult.Length);
   this.TB_NarrowResult.ScrollToLine(this.TB_NarrowResult.GetLineIndexFromCharacterIndex(checkResultIndex));
   #endregion

   lotteryResult = string.Format(oPH7WJI4SVRWXVwKOf.NR19K1OR09no2exbZd.ASVqAMwKrY(524), lotteryResult);

   Messages.ShowBox(null, lotteryResult, oPH7WJI4SVRWXVwKOf.NR19K1OR09no2exbZd.ASVqAMwKrY(568), MessageBoxButton.OK, MessageBoxImage.Asterisk);
  }
  #endregion

  #region [ Button_ResetAll - 全部重置按钮点击事件 ]
  /// <summary>
  /// 全部重置按钮点击事件
  /// </summary>
  /// <param name="sender">按钮对象</param>
  /// <param name="e">路由事件参数</param>
  private void Button_ResetAll(object sender, RoutedEventArgs e)
  {
   #region [ 清空错误 ]
   // Sets both error indexes back to 0 before the child controls are reset.
   App.NarrowThreePK10Project.NarrowResult.ErrorIndexA = 0;
   App.NarrowThreePK10Project.NarrowResult.ErrorIndexB = 0;
   #endregion

   #region [ 基本功能初始化 ]
   this.CT_ThreeBasics.ResetControls();
   #endregion

   #region [ 三码组合初始化默认值 ]
   this.CT_FourMatc.ResetControls();
   this.CT_ThreeConnectTwo.ResetControls();
   #endregion

   #region [ 资源号码初始化 ]
   // The resource numbers control is disabled rather than reset like the others.
   this.CT_ResourceNums.ControlDisabled();
   #endregion

   #region [ 释放内存 ]
   // Forces a full collection after the reset, as ShowResultPages does after a rebuild.
   GC.Collect();
   #endregion
  }
  #endregion
  #endregion
 }
}
