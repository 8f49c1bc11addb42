// Visifire.Charts stand-in: the third-party chart control of ixdaDex's ViewCharts/* and
// ViewTools/LotterySplitTemplate is served by no package registry. This is a plain stand-in, not a
// renderer: it holds only the types and members ixdaDex calls, and shows the chart's titles and
// data points as a list of "label: value" lines. Theme, 3D view, shapes, animation, toolbar, zoom,
// axes and markers are kept as set and not drawn.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Visifire.Charts
{
    public enum RenderAs { Column, Line, Pie, Bar, Area, Point, Radar, Spline, StepLine, StackedArea }

    public class Title
    {
        public string Text { get; set; }
    }

    public class AxisLabels
    {
        public double Angle { get; set; }
    }

    public class Axis
    {
        public object Title { get; set; }
        public double ScrollBarOffset { get; set; }
        public AxisLabels AxisLabels { get; set; }
    }

    public class DataPoint
    {
        public string AxisXLabel { get; set; }
        public double YValue { get; set; }
        public string LabelText { get; set; }
    }

    /// <summary>
    /// Ties a member of DataPoint (MemberName) to a property of the DataSource items (Path).
    /// </summary>
    public class DataMapping
    {
        public string MemberName { get; set; }
        public string Path { get; set; }
    }

    public class DataSeries
    {
        private IEnumerable dataSource;

        public DataSeries()
        {
            DataPoints = new ObservableCollection<DataPoint>();
            DataMappings = new ObservableCollection<DataMapping>();
            DataPoints.CollectionChanged += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
        }

        internal event EventHandler Changed;

        public ObservableCollection<DataPoint> DataPoints { get; private set; }
        public ObservableCollection<DataMapping> DataMappings { get; private set; }
        public bool LabelEnabled { get; set; }
        public RenderAs RenderAs { get; set; }
        public double MarkerSize { get; set; }
        public double LineThickness { get; set; }

        /// <summary>
        /// Each item becomes a data point through DataMappings; a collection that reports changes
        /// is followed.
        /// </summary>
        public IEnumerable DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource is INotifyCollectionChanged old) old.CollectionChanged -= OnSourceChanged;
                dataSource = value;
                if (dataSource is INotifyCollectionChanged now) now.CollectionChanged += OnSourceChanged;
                OnSourceChanged(null, null);
            }
        }

        private void OnSourceChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            DataPoints.Clear();
            if (dataSource == null) return;
            foreach (object item in dataSource)
            {
                DataPoint point = new DataPoint();
                foreach (DataMapping mapping in DataMappings)
                {
                    var target = typeof(DataPoint).GetProperty(mapping.MemberName ?? string.Empty);
                    var source = item?.GetType().GetProperty(mapping.Path ?? string.Empty);
                    if (target == null || source == null) continue;
                    object value = source.GetValue(item, null);
                    target.SetValue(point, target.PropertyType == typeof(string) ? (object)Convert.ToString(value) : Convert.ChangeType(value, target.PropertyType), null);
                }
                DataPoints.Add(point);
            }
        }
    }

    /// <summary>
    /// The chart: a list of its titles and of each series' data points.
    /// </summary>
    public class Chart : UserControl
    {
        private readonly ListBox list = new ListBox();
        private bool pending;

        public Chart()
        {
            Series = new ObservableCollection<DataSeries>();
            Titles = new ObservableCollection<Title>();
            AxesX = new ObservableCollection<Axis>();
            AxesY = new ObservableCollection<Axis>();
            Series.CollectionChanged += (s, e) =>
            {
                foreach (DataSeries series in e.NewItems?.OfType<DataSeries>() ?? Enumerable.Empty<DataSeries>()) series.Changed += (a, b) => Render();
                Render();
            };
            Titles.CollectionChanged += (s, e) => Render();
            Content = list;
        }

        public ObservableCollection<DataSeries> Series { get; private set; }
        public ObservableCollection<Title> Titles { get; private set; }
        public ObservableCollection<Axis> AxesX { get; private set; }
        public ObservableCollection<Axis> AxesY { get; private set; }
        public string Theme { get; set; }
        public bool View3D { get; set; }
        public bool ScrollingEnabled { get; set; }
        public bool AnimationEnabled { get; set; }
        public bool AnimatedUpdate { get; set; }
        public bool ToolBarEnabled { get; set; }
        public bool IndicatorEnabled { get; set; }
        public bool ZoomingEnabled { get; set; }

        /// <summary>
        /// Rebuilds the list once after a run of changes.
        /// </summary>
        private void Render()
        {
            if (pending) return;
            pending = true;
            Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
            {
                pending = false;
                list.ItemsSource = Titles.Where(t => t != null).Select(t => t.Text)
                    .Concat(Series.SelectMany(s => s.DataPoints.Select(p => p.AxisXLabel + ": " + p.YValue
                        + (s.LabelEnabled && !string.IsNullOrEmpty(p.LabelText) ? " (" + p.LabelText + ")" : string.Empty))))
                    .ToList();
            }));
        }
    }
}
