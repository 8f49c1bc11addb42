/*
 * Holds a set of data and chart settings and reports each change in two ways. Every setter except
 * AnalyPositionItems stores the value, raises PropertyChanged with the property name, then raises
 * DataChangle with the matching EMenuColdHeatEvent and the instance itself, so listeners read the
 * new value from the object. The constructor assigns its defaults before any handler can be
 * attached, so those assignments notify no one.
 */
using zenleNo.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace zalvaVia
{
    public class MenuColdHeat : INotifyPropertyChanged
    {
        public MenuColdHeat()
        {
            // Defaults are 500 for SumDataCount, index display and 3D view on, and an empty theme;
            // DelayDataCount, DataSort and ChartShape keep their type defaults (0, the enum's zero
            // value, 0).
            this.SumDataCount = 500;
            DisDataIndex  = true;
            ChartTheme = "";
            View3D = true;
        }
        /// <summary>
        /// The handler gets only which item changed and the instance, not the old or new value.
        /// </summary>
        public delegate void DataChangleHandler(EMenuColdHeatEvent changleItem, MenuColdHeat idata);
        public event DataChangleHandler DataChangle;//项目修改事件
        public event PropertyChangedEventHandler PropertyChanged;//属性修改事件
        /// <summary>
        /// The null check means that setting a property with no subscribers only stores the value.
        /// </summary>
        void InvokePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public int SumDataCount {
            get { return _SumDataCount; }
            set {
                // There is no equality check, so assigning the same value again still fires both
                // events.
                _SumDataCount = value;
                InvokePropertyChanged("SumDataCount");
                if (DataChangle != null) { DataChangle(EMenuColdHeatEvent.SumDataCount, this); };
            }
        }
        private int _SumDataCount;
        public int DelayDataCount {
            set { _DelayDataCount = value; InvokePropertyChanged("DelayDataCount"); 
                if (DataChangle != null) { DataChangle(EMenuColdHeatEvent.DelayDataCount, this); }; } 
            get { return _DelayDataCount; } 
               }
        private int _DelayDataCount;

        public EDataSost DataSort
        {
            set
            {
                _DataSort = value;
                InvokePropertyChanged("DataSort");
                if (DataChangle != null) { DataChangle(EMenuColdHeatEvent.DataSort, this); };
            }
            get { return _DataSort; }
        }
        private EDataSost _DataSort;

        public int ChartShape
        {
            set { _ChartShape = value;
            InvokePropertyChanged("ChartShape");
            if (DataChangle != null) { DataChangle(EMenuColdHeatEvent.ChartShape, this); }; }
            get { return _ChartShape; }
        }
        private int _ChartShape;//图像形状

        public string ChartTheme
        {
            set { _ChartTheme = value; InvokePropertyChanged("ChartTheme");
            if (DataChangle != null) { DataChangle(EMenuColdHeatEvent.ChartTheme, this); };
            }
            get { return _ChartTheme; }
        }
        private string _ChartTheme;//图像主题

        public bool View3D
        {
            set { _View3D = value;
            InvokePropertyChanged("View3D");
            if (DataChangle != null) { DataChangle(EMenuColdHeatEvent.View3D, this); }; }
            get { return _View3D; }
        }
        private bool _View3D;

        public bool DisDataIndex
        {
            set
            {
                _DisDataIndex = value;
                InvokePropertyChanged("DisDataIndex");
                if (DataChangle != null) { DataChangle(EMenuColdHeatEvent.DisDataIndex, this); };
            }
            get { return _DisDataIndex; }
        }
        private bool _DisDataIndex;

        /// <summary>
        /// Unlike the other properties, assigning here raises neither event, and the list is kept
        /// by reference, so later edits to it also go unreported.
        /// </summary>
        public List<Enum> AnalyPositionItems {
            set {
                _AnalyPositionItems = value;
            }
            get { return _AnalyPositionItems; }
        }
        private List<Enum> _AnalyPositionItems;

      
    }
}
