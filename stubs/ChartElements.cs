// Stand-in for the outside charting library: the elements, collections and enums of a chart.
// The real library can't be had here, so this project carries its own, written from what
// CollectForm and ChartStyle use. Chart.cs beside it draws them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum GradientStyle { None, TopBottom }
    public enum DateTimeIntervalType { Auto, Milliseconds }
    public enum ChartValueType { Auto, DateTime, Time, Single }
    public enum SeriesChartType { Line }
    public enum LegendStyle { Table }
    public enum Docking { Top }
    public enum ChartColorPalette { None, Bright }
    public enum CalloutStyle { RoundedRectangle }

    /// <summary>
    /// A list whose every change calls back (the chart repaints), and which hands painting a copy
    /// taken under the same lock, so a change during a paint never breaks the paint.
    /// </summary>
    public class ChartElementCollection<T> : Collection<T>
    {
        private readonly Action changed;
        internal readonly object SyncLock = new object();

        internal ChartElementCollection(Action changed)
        {
            this.changed = changed;
        }

        protected override void InsertItem(int index, T item)
        {
            lock (SyncLock) base.InsertItem(index, item);
            changed();
        }

        protected override void SetItem(int index, T item)
        {
            lock (SyncLock) base.SetItem(index, item);
            changed();
        }

        protected override void RemoveItem(int index)
        {
            lock (SyncLock) base.RemoveItem(index);
            changed();
        }

        protected override void ClearItems()
        {
            lock (SyncLock) base.ClearItems();
            changed();
        }

        internal List<T> Snapshot()
        {
            lock (SyncLock) return new List<T>(Items);
        }

        /// <summary>
        /// Replaces all items at once, with a single callback.
        /// </summary>
        internal void ReplaceAll(List<T> items)
        {
            lock (SyncLock)
            {
                Items.Clear();
                foreach (T item in items)
                    Items.Add(item);
            }
            changed();
        }
    }

    /// <summary>
    /// Base of the named elements: chart areas, series and legends.
    /// </summary>
    public class ChartNamedElement
    {
        public string Name { get; set; }
        /// <summary>
        /// The chart the element was last added to; a series repaints it when its points change.
        /// </summary>
        internal Chart Chart;
    }

    /// <summary>
    /// Named elements, found by name. An element added without a name gets one not used before in
    /// this collection (prefix plus a number), so several unnamed areas never share a name.
    /// </summary>
    public class ChartNamedCollection<T> : ChartElementCollection<T> where T : ChartNamedElement
    {
        private readonly Chart chart;
        private readonly string prefix;
        private int nextNumber = 1;

        internal ChartNamedCollection(Chart chart, string prefix) : base(chart.Changed)
        {
            this.chart = chart;
            this.prefix = prefix;
        }

        public T this[string name]
        {
            get
            {
                T item = Find(name);
                if (item == null)
                    throw new ArgumentException("No chart element named '" + name + "'.");
                return item;
            }
        }

        internal T Find(string name)
        {
            foreach (T item in Snapshot())
                if (item.Name == name)
                    return item;
            return null;
        }

        protected override void InsertItem(int index, T item)
        {
            if (string.IsNullOrEmpty(item.Name))
            {
                string name;
                do
                    name = prefix + nextNumber++;
                while (Find(name) != null);
                item.Name = name;
            }
            item.Chart = chart;
            base.InsertItem(index, item);
        }
    }

    public class LabelStyle
    {
        public string Format { get; set; } = "";
        public bool IsEndLabelVisible { get; set; } = true;
    }

    public class Axis
    {
        public DateTimeIntervalType IntervalType { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        /// <summary>
        /// NaN means not set: the axis then ends at the largest value.
        /// </summary>
        public double Maximum { get; set; } = double.NaN;
    }

    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Color BackColor { get; set; } = Color.White;
        public GradientStyle BackGradientStyle { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color ShadowColor { get; set; }
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new double[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        internal DataPointCollection(Action changed) : base(changed)
        {
        }

        /// <summary>
        /// Replaces the points with one point per row pair of the two sequences of DataRowView
        /// (DataView). DateTime values become OLE automation dates, numbers become doubles.
        /// </summary>
        public void DataBindXY(IEnumerable xValues, string xField, IEnumerable yValues, string yField)
        {
            List<DataPoint> points = new List<DataPoint>();
            IEnumerator yRows = yValues.GetEnumerator();
            foreach (object xRow in xValues)
            {
                if (!yRows.MoveNext())
                    break;
                points.Add(new DataPoint(ToDouble(((DataRowView)xRow)[xField]), ToDouble(((DataRowView)yRows.Current)[yField])));
            }
            ReplaceAll(points);
        }

        /// <summary>
        /// The first point with the largest Y value, or null when there are no points.
        /// </summary>
        public DataPoint FindMaxByValue()
        {
            DataPoint max = null;
            foreach (DataPoint point in Snapshot())
                if (max == null || point.YValues[0] > max.YValues[0])
                    max = point;
            return max;
        }

        private static double ToDouble(object value)
        {
            if (value is DateTime)
                return ((DateTime)value).ToOADate();
            return Convert.ToDouble(value);
        }
    }

    public class Series : ChartNamedElement
    {
        public Series()
        {
            Points = new DataPointCollection(() => { if (Chart != null) Chart.Changed(); });
        }

        public Series(string name) : this()
        {
            Name = name;
        }

        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public string LegendText { get; set; } = "";
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; } = Color.Black;
        public int BorderWidth { get; set; } = 1;
        public DataPointCollection Points { get; private set; }
        public string XValueMember { get; set; }
        public string YValueMembers { get; set; }
    }

    public class Legend : ChartNamedElement
    {
        public Legend()
        {
        }

        public Legend(string name)
        {
            Name = name;
        }

        public LegendStyle LegendStyle { get; set; }
        public Docking Docking { get; set; }
    }

    /// <summary>
    /// Kept in the chart's Annotations; this stand-in does not draw it.
    /// </summary>
    public class CalloutAnnotation
    {
        public CalloutStyle CalloutStyle { get; set; }
        public string Text { get; set; }
        public string ToolTip { get; set; }
        public double Width { get; set; } = double.NaN;
        public double Height { get; set; } = double.NaN;
        public double X { get; set; } = double.NaN;
        public double Y { get; set; } = double.NaN;
        public DataPoint AnchorDataPoint { get; set; }
    }
}
