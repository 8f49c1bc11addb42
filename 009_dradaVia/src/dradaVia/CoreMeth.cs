using System;
using System.Collections.Generic;
using zenleNo.Enums;
using zenleNo.Classs;
using zenleNo.Structs;
using zalvaVia.ClassTypes;
using dradaVia.FunHelper;
using dradaVia.LotteryTools;
using dradaVia.NarrowTools;

namespace dradaVia
{
    /// <summary>
    /// The core service that the screens create to reach ICore. Each member hands on to its
    /// helper; the helpers keep their state in zalvaVia.App, so every instance serves the same data.
    /// </summary>
    public class CoreMeth : ICore
    {
        public bool SetGameModel(EGameType eGameType)
        {
            return new GameInitialization().SetGameModel(eGameType);
        }

        public List<SgameBoxItem> GetGameTypeBox(int groupType)
        {
            return new GmaeGroupBox().GetGameTypeBox(groupType);
        }

        public List<SgameBoxItem> GetGameTypeHot()
        {
            return new GmaeGroupBox().GetGameTypeHot();
        }

        public List<ListViewChoiceItem> GetChoiceItemList(EGameTypeGroup gameGroup)
        {
            return new GetListViewList().GetChoiceItemList(gameGroup);
        }

        public List<ListViewChoiceItem> GetChoiceItemPlanTest(EGameTypeGroup gameGroup)
        {
            return new GetListViewList().GetChoiceItemPlanTest(gameGroup);
        }

        public List<ListViewChoiceItem> GetChoiceItemChart(EGameTypeGroup gameGroup)
        {
            return new GetListViewList().GetChoiceItemChart(gameGroup);
        }

        public List<ListViewChoiceItem> GetChoiceItemIndexTrend(EGameTypeGroup gameGroup)
        {
            return new GetListViewList().GetChoiceItemIndexTrend(gameGroup);
        }

        public List<ListViewChoiceItem> GetChoiceItemIndexSum(EGameTypeGroup gameGroup)
        {
            return new GetListViewList().GetChoiceItemIndexSum(gameGroup);
        }

        public List<ListViewChoiceItem> GetChoiceItemPosition(EGameTypeGroup gameGroup)
        {
            return new GetListViewList().GetChoiceItemPosition(gameGroup);
        }

        public ListBoxBindingInfo GetSplitChoicePosition1(EGameTypeGroup gameGroup)
        {
            return new GetLotteryPositionList().GetSplitChoicePosition1(gameGroup);
        }

        public ListBoxBindingInfo GetSplitChoicePosition2(EGameTypeGroup gameGroup)
        {
            return new GetLotteryPositionList().GetSplitChoicePosition2(gameGroup);
        }

        public ListBoxBindingInfo GetSplitChoicePosition3(EGameTypeGroup gameGroup)
        {
            return new GetLotteryPositionList().GetSplitChoicePosition3(gameGroup);
        }

        public ListBoxBindingInfo GetPlanTestChoicePosition(EGameTypeGroup gameGroup, Enum TestItemName)
        {
            return new GetPlanTestPositionList().GetPlanTestChoicePosition(gameGroup, TestItemName);
        }

        public List<FileInfoItem> ReadFileInfo()
        {
            return FileHelper.ReadFileInfo();
        }

        public SFormulaTypeDefaultSetUp GetPlanFormulaDefaultSetUp(Enum type)
        {
            return type.ToPlanFormulaDefaultSetUp();
        }

        public void PlaySound(EPlaySound playType)
        {
            PlaySounds.Play(playType);
        }

        public List<CLotterySplitItem> LotteryAverage(List<string[]> resourceData, int splitCount)
        {
            return new LotterySplits().LotteryAverage(resourceData, splitCount);
        }

        public List<CLotterySplitItem> LotterySplit(List<string[]> resourceData, int splitCount)
        {
            return new LotterySplits().LotterySplit(resourceData, splitCount);
        }

        public List<SChartResultData> LotterySplitChart(List<string[]> choiceData, List<List<int>> positionList, int analyCount)
        {
            return new LotterySplits().LotterySplitChart(choiceData, positionList, analyCount);
        }

        public void FormatNarrowBinding(ENarrowToolType narrowType)
        {
            new NarrowFormatData().StartFormatBindData(narrowType);
        }

        public void StartNarrow(ENarrowToolType toolType)
        {
            MainNarrowMoth.StartNarrow(toolType);
        }

        public List<string[]> NarrowResourceHandle(ENarrowResourHandleType handleType, bool isSengleNum, List<string[]> list1, List<string[]> list2)
        {
            return new NarrowTools.NarrowResourceHandle().StartHandle(handleType, isSengleNum, list1, list2);
        }
    }
}
