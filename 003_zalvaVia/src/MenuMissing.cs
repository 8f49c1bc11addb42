/*
 * Holds a set of chart menu settings and tells listeners about changes through two events. Six of
 * the properties notify in their setters: each one stores the new value, raises PropertyChanged
 * with the property name, and then raises DataChangle with the matching EMenuColdHeatEvent value.
 * A single handler can therefore react per setting. AnalyPositionItems is a plain property and
 * raises neither event.
 */
using System.ComponentModel;
using zenleNo.Enums;
using System.Collections.Generic;
using System;
namespace zalvaVia
{
    public class MenuMissing : INotifyPropertyChanged
    {

        /// <summary>
        /// Handlers get both the setting that changed and the instance it belongs to, so one
        /// handler attached to several MenuMissing objects can tell them apart and switch on the
        /// enum value.
        /// </summary>
        public delegate void DataChangleHandler(EMenuColdHeatEvent changleItem, MenuMissing pMenuMissing);

        public event DataChangleHandler DataChangle;


        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no handler attached the call does nothing, so setters work safely before anything
        /// subscribes.
        /// </summary>
        private void RaisePropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #region 属性
        private Int32 delayDataCount;

        public Int32 DelayDataCount
        {
            get { return delayDataCount; }
            // Every notifying setter keeps this order: store the field, raise PropertyChanged,
            // then raise DataChangle, so both sets of listeners read the new value. Both events
            // fire even when the assigned value equals the old one.
            set
            {
                delayDataCount = value;
                this.RaisePropertyChanged("DelayDataCount");
                if (this.DataChangle != null)
                {
                    this.DataChangle(EMenuColdHeatEvent.DelayDataCount, this);
                }
            }
        }
        private EDataSost dataSort;

        public EDataSost DataSort
        {
            get { return dataSort; }
            set
            {
                dataSort = value;
                this.RaisePropertyChanged("DataSort");
                if (this.DataChangle != null)
                {
                    this.DataChangle(EMenuColdHeatEvent.DataSort, this);
                }
            }
        }
        private Int32 chartShape;


        public Int32 ChartShape
        {
            get { return chartShape; }
            set
            {
                chartShape = value;
                this.RaisePropertyChanged("ChartShape");
                if (this.DataChangle != null)
                {
                    this.DataChangle(EMenuColdHeatEvent.ChartShape, this);
                }
            }
        }
        private String chartTheme;

        public String ChartTheme
        {
            get { return chartTheme; }
            set
            {
                chartTheme = value;
                this.RaisePropertyChanged("ChartTheme");
                if (this.DataChangle != null)
                {
                    this.DataChangle(EMenuColdHeatEvent.ChartTheme, this);
                }
            }
        }
        private Boolean view3D;

        public Boolean View3D
        {
            get { return view3D; }
            set
            {
                view3D = value;
                this.RaisePropertyChanged("View3D");
                if (this.DataChangle != null)
                {
                    this.DataChangle(EMenuColdHeatEvent.View3D, this);
                }
            }
        }
        private Boolean disDataIndex;

        public Boolean DisDataIndex
        {
            get { return disDataIndex; }
            set
            {
                disDataIndex = value;
                this.RaisePropertyChanged("DisDataIndex");
                if (this.DataChangle != null)
                {
                    this.DataChangle(EMenuColdHeatEvent.DisDataIndex, this);
                }
            }
        }
        /// <summary>
        /// Replacing or editing this list raises no event. It starts out null because the
        /// constructor leaves it unset.
        /// </summary>
        private List<Enum> analyPositionItems;

        public List<Enum> AnalyPositionItems
        {
            get { return analyPositionItems; }
            set { analyPositionItems = value; }
        }

        #endregion

        /// <summary>
        /// The defaults are written straight to the fields, so building an instance raises no
        /// events. DelayDataCount, ChartShape and DataSort keep their type defaults of zero.
        /// </summary>
        public MenuMissing()
            : base()
        {

            this.disDataIndex = true;
            this.chartTheme = "kwThemeChart.pal";
            view3D = true;

        }
    }
}
