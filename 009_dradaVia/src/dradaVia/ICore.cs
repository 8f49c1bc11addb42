using System;
using System.Collections.Generic;
using zenleNo.Enums;
using zenleNo.Classs;
using zenleNo.Structs;
using zalvaVia.ClassTypes;

namespace dradaVia
{
    /// <summary>
    /// Contract for the core service that the analysis screens call. The option getters are keyed
    /// by a game group, not by a single game type, so games in one group share the same option
    /// lists. Number data for splitting, combining and narrowing is passed and returned as lists of
    /// string arrays, so these members can be chained without converting the data.
    /// FormatNarrowBinding, StartNarrow and PlaySound return nothing, so their whole effect lies
    /// outside the call's result.
    /// </summary>
    public interface ICore
    {
        /// <summary>
        /// 切换游戏时需要先设置游戏模式
        /// </summary>
        /// <param name="eGameType"></param>
        /// <returns></returns>
        bool SetGameModel(EGameType eGameType);

        /// <summary>
        /// 获得游戏下拉列表
        /// </summary>
        /// <param name="groupType">游戏组类型</param>
        /// <returns></returns>
        List<SgameBoxItem> GetGameTypeBox(int groupType);

        /// <summary>
        /// 获得热点游戏下拉列表
        /// </summary>
        /// <returns></returns>
        List<SgameBoxItem> GetGameTypeHot();

        /// <summary>
        /// 获得复式选奖选项集合
        /// </summary>
        /// <param name="gameGroup">游戏组名</param>
        /// <returns>可用作数据绑定的选奖选项集合</returns>
        List<ListViewChoiceItem> GetChoiceItemList(EGameTypeGroup gameGroup);

        /// <summary>
        /// 获得方案测试选项集合
        /// </summary>
        /// <param name="gameGroup">游戏类型组名</param>
        /// <returns></returns>
        List<ListViewChoiceItem> GetChoiceItemPlanTest(EGameTypeGroup gameGroup);

        /// <summary>
        /// 获得复式统计选项集合
        /// </summary>
        /// <param name="gameGroup">游戏组名</param>
        /// <returns></returns>
        List<ListViewChoiceItem> GetChoiceItemChart(EGameTypeGroup gameGroup);

        /// <summary>
        /// 获得指标走势选项节后
        /// </summary>
        /// <param name="gameGroup">游戏组名</param>
        /// <returns></returns>
        List<ListViewChoiceItem> GetChoiceItemIndexTrend(EGameTypeGroup gameGroup);

        /// <summary>
        /// 获得指标统计选项节后
        /// </summary>
        /// <param name="gameGroup">游戏组名</param>
        /// <returns></returns>
        List<ListViewChoiceItem> GetChoiceItemIndexSum(EGameTypeGroup gameGroup);

        /// <summary>
        /// 获得复式选奖字母选项集合
        /// </summary>
        /// <param name="gameGroup">游戏组名</param>
        /// <returns></returns>
        List<ListViewChoiceItem> GetChoiceItemPosition(EGameTypeGroup gameGroup);

        /// <summary>
        /// 方案、试机使用，组合号码选项集合
        /// </summary>
        /// <param name="gameGroup">游戏组名</param>
        /// <returns></returns>
        ListBoxBindingInfo GetSplitChoicePosition1(EGameTypeGroup gameGroup);

        /// <summary>
        /// 方案、试机使用，组合号码选项集合
        /// </summary>
        /// <param name="gameGroup">游戏组名</param>
        /// <returns></returns>
        ListBoxBindingInfo GetSplitChoicePosition2(EGameTypeGroup gameGroup);

        /// <summary>
        /// 方案、试机使用，组合号码选项集合
        /// </summary>
        /// <param name="gameGroup">游戏组名</param>
        /// <returns></returns>
        ListBoxBindingInfo GetSplitChoicePosition3(EGameTypeGroup gameGroup);

        /// <summary>
        /// 方案测试选项条目
        /// </summary>
        /// <param name="gameGroup">游戏类型组名</param>
        /// <param name="TestItemName">测试品名</param>
        /// <returns></returns>
        ListBoxBindingInfo GetPlanTestChoicePosition(EGameTypeGroup gameGroup, Enum TestItemName);

        /// <summary>
        /// 读取各游戏资源文件信息
        /// </summary>
        /// <returns></returns>
        List<FileInfoItem> ReadFileInfo();

        /// <summary>
        /// 根据公式类型获得方案公式默认设置
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        SFormulaTypeDefaultSetUp GetPlanFormulaDefaultSetUp(Enum type);

        /// <summary>
        /// 播放声音
        /// </summary>
        /// <param name="playType">播放类型</param>
        void PlaySound(EPlaySound playType);

        /// <summary>
        /// 均分法拆分
        /// </summary>
        /// <param name="resourceData">数据源</param>
        /// <param name="splitCount">要拆分的组数，>= 2</param>
        /// <returns>分组好的资源</returns>
        List<CLotterySplitItem> LotteryAverage(List<string[]> resourceData, int splitCount);

        /// <summary>
        /// 选项拆分
        /// </summary>
        /// <param name="resourceData">数据源</param>
        /// <param name="splitCount">要拆分的组数，>= 2</param>
        /// <returns>分组好的资源</returns>
        List<CLotterySplitItem> LotterySplit(List<string[]> resourceData, int splitCount);

        /// <summary>
        /// 选项组合 用法参考方案分析的CalcPlanResultData
        /// </summary>
        /// <param name="choiceData">选择的号码集合</param>
        /// <param name="positionList">组合位方式的集合</param>
        /// <param name="analyCount">分析次数</param>
        /// <returns>用于生成统计图的数据</returns>
        List<SChartResultData> LotterySplitChart(List<string[]> choiceData, List<List<int>> positionList, int analyCount);

        /// <summary>
        /// 根据窄化工具类型的默认设定，设置绑定的UI
        /// </summary>
        /// <param name="narrowType">窄化工具类型</param>
        void FormatNarrowBinding(ENarrowToolType narrowType);

        /// <summary>
        /// 启动窄化工具
        /// </summary>
        /// <param name="toolType">要启动的窄化工具类型</param>
        void StartNarrow(ENarrowToolType toolType);

        /// <summary>
        /// 窄化数据处理
        /// </summary>
        /// <param name="handleType">处理类型</param>
        /// <param name="isSengleNum">生成的列表是否将数组拆分</param>
        /// <param name="list1">形态集合1</param>
        /// <param name="list2">形态集合2</param>
        /// <returns></returns>
        List<string[]> NarrowResourceHandle(ENarrowResourHandleType handleType, bool isSengleNum, List<string[]> list1, List<string[]> list2);
    }
}
