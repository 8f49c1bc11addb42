/*
 * Holds a set of chart and data options (a sum count, a delay count, a sort mode, a chart shape
 * and theme, a 3D flag, an index-display flag and an analysis position item) and announces changes
 * to them. Each of the first seven setters stores the new value, raises PropertyChanged with a
 * name string from hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy, then raises DataChangle with
 * a matching EMenuColdHeatEvent tag and this instance. No setter compares against the old value,
 * so assigning an equal value still notifies both channels.
 */
namespace zalvaVia
{
    using zenleNo;
    using zenleNo.Enums;
    using zenleNo.Structs;
    using System.ComponentModel;

    public class MenuIndexSum : INotifyPropertyChanged
    {
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public event DataChangleHandler DataChangle;
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public event PropertyChangedEventHandler PropertyChanged;
        private int sumDataCount;
        private int delayDataCount;
        private zenleNo.Enums.EDataSost dataSort;
        private int chartShape;
        private string chartTheme;
        private bool view3D;
        private bool disDataIndex;
        /// <summary>
        /// Read and written only through AnalyPositionItem, which raises no event, so nothing here
        /// tells listeners when it changes.
        /// </summary>
        private zenleNo.Structs.ListViewChoiceItem analyPositionItem;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the call is skipped, so setting a property on an unbound
            // instance only stores the value.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MenuIndexSum()
        {
            // Only four fields get explicit starting values: delayDataCount and chartShape start
            // at 0, dataSort at the enum value zero, and analyPositionItem at its type's default.
            // Fields are written directly, so construction raises no events.
            this.sumDataCount = 500;
            // The initial theme comes from the same string lookup the setters use for their
            // property names, keyed by a different number.
            this.chartTheme = hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(582);
            this.view3D = true;
            this.disDataIndex = true;
        }

        public int SumDataCount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.sumDataCount; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Any int is stored as given, including zero or negative counts, because no range
                // check is made here.
                this.sumDataCount = value;
                this.OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(382));
                if (this.DataChangle != null)
                {
                    // Handlers read the new value back through idx, which works because the field
                    // was assigned before either event fired.
                    this.DataChangle(EMenuColdHeatEvent.SumDataCount, this);
                }
            }
        }
        public int DelayDataCount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.delayDataCount; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.delayDataCount = value;
                this.OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(410));
                if (this.DataChangle != null)
                {
                    // A new delay count is announced the same way as the sum count, with its own
                    // tag so handlers can tell the two apart.
                    this.DataChangle(EMenuColdHeatEvent.DelayDataCount, this);
                }
            }
        }
        public EDataSost DataSort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.dataSort; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Any EDataSost value is stored, including one outside the enum's named members,
                // since nothing validates it.
                this.dataSort = value;
                this.OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(470));
                if (this.DataChangle != null)
                {
                    this.DataChangle(EMenuColdHeatEvent.DataSort, this);
                }
            }
        }
        public int ChartShape
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.chartShape; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.chartShape = value;
                this.OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(490));
                if (this.DataChangle != null)
                {
                    // The shape is a plain int; its meaning is left to whoever handles the
                    // ChartShape tag.
                    this.DataChangle(EMenuColdHeatEvent.ChartShape, this);
                }
            }
        }
        public string ChartTheme
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.chartTheme; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // A null or empty theme is stored and announced like any other string.
                this.chartTheme = value;
                this.OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(514));
                if (this.DataChangle != null)
                {
                    this.DataChangle(EMenuColdHeatEvent.ChartTheme, this);
                }
            }
        }
        public bool View3D
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.view3D; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.view3D = value;
                this.OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(538));
                if (this.DataChangle != null)
                {
                    // Handlers react to the flag through the View3D tag; toggling it twice fires
                    // the events twice.
                    this.DataChangle(EMenuColdHeatEvent.View3D, this);
                }
            }
        }
        public bool DisDataIndex
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.disDataIndex; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.disDataIndex = value;
                this.OnPropertyChanged(hV5y0904JSmtasEBrf.CFf64AFnZDsMbtFh6b.xj7EEAaOqy(554));
                if (this.DataChangle != null)
                {
                    this.DataChangle(EMenuColdHeatEvent.DisDataIndex, this);
                }
            }
        }
        public ListViewChoiceItem AnalyPositionItem
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.analyPositionItem; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Unlike every other setter, this one stores the item silently: neither
                // PropertyChanged nor DataChangle is raised.
                this.analyPositionItem = value;
            }
        }

        /// <summary>
        /// Signature of DataChangle: the tag names the option that changed, and idx is the instance
        /// whose getters already hold the new value.
        /// </summary>
        public delegate void DataChangleHandler(EMenuColdHeatEvent changleItem, MenuIndexSum idx);
    }
}
