using System;
using System.Collections.Generic;
using System.ComponentModel;
using zalvaVia;
using zenleNo.Classs;
using Xunit;

namespace zalvaViaTests
{
    /// <summary>
    /// The hub's state objects tell their listeners what changed: bound views by the property's
    /// own name, the chart code by the matching EMenuColdHeatEvent member, draw readers by the
    /// data-changed event.
    /// </summary>
    public class HubStateTests
    {
        private static readonly string[] ChartSettings =
            { "SumDataCount", "DelayDataCount", "DataSort", "ChartShape", "ChartTheme", "View3D", "DisDataIndex" };

        private static void AssertEachSettingNamesItself(INotifyPropertyChanged menu, List<string> dataChanges)
        {
            List<string> propertyChanges = new List<string>();
            menu.PropertyChanged += (s, e) => propertyChanges.Add(e.PropertyName);
            foreach (string name in ChartSettings)
            {
                var property = menu.GetType().GetProperty(name);
                if (property == null) continue;
                propertyChanges.Clear();
                dataChanges.Clear();
                Type type = property.PropertyType;
                object value = type == typeof(string) ? "t" : type == typeof(bool) ? (object)false
                    : type.IsEnum ? Enum.ToObject(type, 1) : 3;
                property.SetValue(menu, value);
                Assert.Equal(value, property.GetValue(menu));
                Assert.Equal(new[] { name }, propertyChanges);
                Assert.Equal(new[] { name }, dataChanges);
            }
        }

        [Fact]
        public void MenuSettingRaisesItsOwnName()
        {
            List<string> dataChanges = new List<string>();
            MenuColdHeat coldHeat = new MenuColdHeat();
            coldHeat.DataChangle += (item, m) => dataChanges.Add(item.ToString());
            AssertEachSettingNamesItself(coldHeat, dataChanges);

            MenuMissing missing = new MenuMissing();
            missing.DataChangle += (item, m) => dataChanges.Add(item.ToString());
            AssertEachSettingNamesItself(missing, dataChanges);

            MenuIndexSum indexSum = new MenuIndexSum();
            indexSum.DataChangle += (item, m) => dataChanges.Add(item.ToString());
            AssertEachSettingNamesItself(indexSum, dataChanges);
        }

        [Fact]
        public void SettingLotteryDataRaisesDataChanged()
        {
            AppCore core = new AppCore();
            int raised = 0;
            List<CLottDataItem> seen = null;
            core.LotteryDatacChangedEvent += (s, e) => { raised++; seen = core.LotteryData; };
            List<CLottDataItem> draws = new List<CLottDataItem> { new CLottDataItem() };

            core.LotteryData = draws;

            Assert.Equal(1, raised);
            Assert.Same(draws, seen);
        }
    }
}
