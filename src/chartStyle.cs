/*
 * Lays out a Windows Forms Chart to show sampled voltage, current and power against time, and
 * fills it from a DataTable. A caller picks a mode with setChartSeriesMode or SetSeriesType. That
 * builds a fixed set of areas, series, legend and callouts once through Init, then rearranges
 * them. In VAW mode each quantity gets its own stacked time area; in VA mode all three share one
 * time area, and a second area plots current against voltage. setViewDataForDataTable then binds
 * the series to the table's columns and pins a callout on each series' highest point, with every
 * layout and binding step run under one lock.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data;
using System.Drawing;

namespace tellaRio
{
    /// <summary>
    /// Once set up, it owns the chart's areas, series, legend and annotations; anything else
    /// already on the chart is cleared by Init.
    /// </summary>
    class ChartStyle
    {
        private Chart nChart;
        /// <summary>
        /// The layout mode, VAW until changed. A new value only takes effect when SetSeriesType
        /// next runs, which setChartSeriesMode triggers at once.
        /// </summary>
        public CtStyle UCtStyle = CtStyle.VAW;
        /// <summary>
        /// Axis maxima for voltage, current and power, where zero means scale automatically.
        /// SetSeriesType with arguments writes all three; the parameterless overload and
        /// setChartSeriesMode reuse the stored values.
        /// </summary>
        public double nVPMax { set; get; }
        public double nAPMax { set; get; }
        public double nWPMax { set; get; }
        private ChartArea V_ChartArea;
        private ChartArea A_ChartArea;
        private ChartArea W_ChartArea;
        /// <summary>
        /// The shared time area that holds the voltage, current and power lines together in VA
        /// mode.
        /// </summary>
        private ChartArea VAW_ChartArea;
        /// <summary>
        /// The area for the volt-ampere curve in VA mode, with voltage on X and current on Y.
        /// </summary>
        private ChartArea VA_ChartArea;
        private Series V_Series;
        private Series A_Series;
        private Series W_Series;
        /// <summary>
        /// The voltage-current series; it sits in the chart's series collection only while the
        /// layout is VA.
        /// </summary>
        private Series VA_Series;
        /// <summary>
        /// Callouts that mark each series' maximum; SetSeriesType styles them and
        /// setViewDataForDataTable adds them to the chart.
        /// </summary>
        private CalloutAnnotation nVoltageMaxAnno = new CalloutAnnotation();
        private CalloutAnnotation nCurrentMaxAnno = new CalloutAnnotation();
        private CalloutAnnotation nPowerMaxAnno = new CalloutAnnotation();
        private Legend ctLegend = new Legend("ctLegend");
        /// <summary>
        /// Guards layout and binding. setChartSeriesMode takes it and then calls SetSeriesType,
        /// which takes it again; a C# lock is reentrant on the same thread, so this nesting does
        /// not deadlock.
        /// </summary>
        private object ChartStyleLock = new object();
        /// <summary>
        /// Line width for every series, read when SetSeriesType runs, so a change shows only after
        /// the next layout call.
        /// </summary>
        public int SeriesBorderWith = 1;
        private bool chartInited = false;
        /// <summary>
        /// Switches mode and lays out again at once with the stored maxima, so the axis limits
        /// carry over across the switch.
        /// </summary>
        public void setChartSeriesMode(CtStyle nUCtStyle)
        {
            lock (ChartStyleLock)
            {
                UCtStyle = nUCtStyle;
                SetSeriesType(nVPMax, nAPMax, nWPMax);
            }
        }

        /// <summary>
        /// Only keeps the chart; nothing is built until Init runs through one of the layout
        /// methods.
        /// </summary>
        public ChartStyle(Chart UserChart)
        {
            nChart = UserChart;
        }


       /// <summary>
       /// Runs once per instance: it empties the chart's areas, series, legends and annotations,
       /// creates five areas and four series, and adds the four series and the legend. Later calls
       /// do nothing, so the fields keep pointing at the objects the chart holds. It takes no lock
       /// itself; the layout methods call it inside theirs. Areas are created but not added here,
       /// since each layout adds only the ones its mode needs.
       /// </summary>
       public void Init()
        {
            if (!chartInited)
            {
                nChart.ChartAreas.Clear();
                nChart.Series.Clear();
                nChart.Legends.Clear();
                nChart.Annotations.Clear();

                V_ChartArea = new ChartArea();
                A_ChartArea = new ChartArea();
                W_ChartArea = new ChartArea();
                VA_ChartArea = new ChartArea();
                VAW_ChartArea = new ChartArea();

                // These names are fixed because setViewDataForDataTable looks three of the series
                // up by name.
                V_Series = new Series("V_Series");
                A_Series = new Series("A_Series");
                W_Series = new Series("W_Series");
                VA_Series = new Series("VA_Series");

                nChart.Series.Add(V_Series);
                nChart.Series.Add(A_Series);
                nChart.Series.Add(W_Series);
                nChart.Series.Add(VA_Series);
                nChart.Legends.Add(ctLegend);

                chartInited = true;
            }
        }


        /// <summary>
        /// Stores the three maxima and rebuilds the layout for UCtStyle. Each call starts from a
        /// clean state: VA_Series is removed and all areas are cleared, then only the current
        /// mode's areas (and, in VA mode, the VA series) are put back. Example: maxima V=30, A=5,
        /// W=0 in VAW mode give the voltage axis a top of 30, current a top of 5, and power
        /// automatic scaling.
        /// </summary>
        public void SetSeriesType(double nnVPMax, double nnAPMax, double nnWPMax)
        {
            lock (ChartStyleLock)
            {
                Init();
                nVPMax = nnVPMax;
                nAPMax = nnAPMax;
                nWPMax = nnWPMax;
                ctLegend.LegendStyle = LegendStyle.Table;
                ctLegend.Docking = Docking.Top;
                // Removing first keeps VA_Series in the chart at most once, however often VA mode
                // is laid out; when it is absent, the removal does nothing.
                nChart.Series.Remove(VA_Series);
                nChart.ChartAreas.Clear();

                V_Series.Legend = ctLegend.Name;
                // Legend text and colours are the same in both modes; only the area each line is
                // placed in changes.
                V_Series.LegendText = "Voltage（V）";
                V_Series.XValueType = ChartValueType.DateTime;
                V_Series.ChartType = SeriesChartType.Line;
                V_Series.Color = Color.DarkBlue;
                V_Series.BorderWidth = SeriesBorderWith;

                A_Series.Legend = ctLegend.Name;
                A_Series.LegendText = "Current（A）";
                A_Series.XValueType = ChartValueType.DateTime;
                A_Series.ChartType = SeriesChartType.Line;
                A_Series.Color = Color.Magenta;
                A_Series.BorderWidth = SeriesBorderWith;

                W_Series.Legend = ctLegend.Name;
                W_Series.LegendText = "Power（W）";
                W_Series.XValueType = ChartValueType.DateTime;
                W_Series.ChartType = SeriesChartType.Line;
                W_Series.Color = Color.ForestGreen;
                W_Series.BorderWidth = SeriesBorderWith;

                VA_Series.Legend = "";

                #region 三曲线设置
                // VAW gives three stacked areas, one per quantity, each with a millisecond time
                // axis. For any mode other than VAW and VA, no area is added back after the clear
                // above.
                if (UCtStyle == CtStyle.VAW)
                {

                    nChart.ChartAreas.Clear();

                    V_ChartArea.BackColor = Color.SandyBrown;
                    V_ChartArea.BackGradientStyle = GradientStyle.TopBottom;
                    V_ChartArea.BackSecondaryColor = Color.Turquoise;
                    V_ChartArea.AxisX.IntervalType = DateTimeIntervalType.Milliseconds;
                    V_ChartArea.AxisX.LabelStyle.Format = "HH:mm:ss.fff";
                    V_ChartArea.AxisY.LabelStyle.Format = "{0.00}";
                    // Zero is the "not set" marker, so the axis scales automatically (NaN).
                    if (nVPMax != 0)
                        V_ChartArea.AxisY.Maximum = nVPMax;
                    else
                        V_ChartArea.AxisY.Maximum = double.NaN;
                    V_ChartArea.AxisX.LabelStyle.IsEndLabelVisible = false;
                    nChart.ChartAreas.Add(V_ChartArea);

                    A_ChartArea.BackColor = Color.GreenYellow;
                    A_ChartArea.BackGradientStyle = GradientStyle.TopBottom;
                    A_ChartArea.BackSecondaryColor = Color.White;
                    A_ChartArea.AxisX.IntervalType = DateTimeIntervalType.Milliseconds;
                    A_ChartArea.AxisX.LabelStyle.Format = "HH:mm:ss.fff";
                    A_ChartArea.AxisY.LabelStyle.Format = "{0.00}";
                    A_ChartArea.AxisX.LabelStyle.IsEndLabelVisible = false;
                    if (nAPMax != 0)
                        A_ChartArea.AxisY.Maximum = nAPMax;
                    else
                        A_ChartArea.AxisY.Maximum = double.NaN;
                    nChart.ChartAreas.Add(A_ChartArea);

                    W_ChartArea.BackColor = Color.Orange;
                    W_ChartArea.BackGradientStyle = GradientStyle.TopBottom;
                    W_ChartArea.BackSecondaryColor = Color.White;
                    W_ChartArea.AxisX.IntervalType = DateTimeIntervalType.Milliseconds;
                    W_ChartArea.AxisX.LabelStyle.Format = "HH:mm:ss.fff";
                    W_ChartArea.AxisY.LabelStyle.Format = "{0.00}";
                    W_ChartArea.AxisX.LabelStyle.IsEndLabelVisible = false;
                    if (nWPMax != 0)
                        W_ChartArea.AxisY.Maximum = nWPMax;
                    else
                        W_ChartArea.AxisY.Maximum = double.NaN;
                    nChart.ChartAreas.Add(W_ChartArea);

                    V_Series.ChartArea = V_ChartArea.Name;
                    A_Series.ChartArea = A_ChartArea.Name;
                    W_Series.ChartArea = W_ChartArea.Name;
                }
                else if (UCtStyle == CtStyle.VA)
                {
                    // The shared area's Y maximum is the largest of the three stored maxima, so
                    // its top is at least each line's own limit. Example: V=30, A=5, W=150 gives
                    // 150; if all three are zero the result is 0, which falls back to automatic
                    // scaling below.
                    double nValMax = nVPMax;
                    if (nAPMax >= nValMax)
                        nValMax = nAPMax;
                    if (nWPMax > nValMax)
                        nValMax = nWPMax;
                    // This is the only place VA_Series is added back after the removal at the top
                    // of the method.
                    nChart.Series.Add(VA_Series);

                    VAW_ChartArea.BackColor = Color.SandyBrown;// 设置伏安曲线的背景颜色
                    VAW_ChartArea.BackGradientStyle = GradientStyle.TopBottom;
                    VAW_ChartArea.BackSecondaryColor = Color.Turquoise;
                    VAW_ChartArea.AxisX.IntervalType = DateTimeIntervalType.Milliseconds;
                    //设置时分秒
                    VAW_ChartArea.AxisX.LabelStyle.Format = "HH:mm:ss.fff";
                    VAW_ChartArea.AxisY.LabelStyle.Format = "{0.00}";
                    if (nValMax != 0)
                        VAW_ChartArea.AxisY.Maximum = nValMax;
                    else
                        VAW_ChartArea.AxisY.Maximum = double.NaN;
                    VAW_ChartArea.AxisX.LabelStyle.IsEndLabelVisible = false;
                    nChart.ChartAreas.Add(VAW_ChartArea);

                    // All three time series point at this one area, so they overlay on a single
                    // time axis.
                    V_Series.ChartArea = VAW_ChartArea.Name;
                    A_Series.ChartArea = VAW_ChartArea.Name;
                    W_Series.ChartArea = VAW_ChartArea.Name;

                    // The volt-ampere area plots plain numbers, so it gets no time interval and
                    // numeric label formats; its X top is the voltage maximum and its Y top the
                    // current maximum.
                    VA_ChartArea.BackColor = Color.GreenYellow;
                    VA_ChartArea.BackGradientStyle = GradientStyle.TopBottom;
                    VA_ChartArea.BackSecondaryColor = Color.White;
                    VA_ChartArea.AxisX.LabelStyle.Format = "{0.00}";
                    VA_ChartArea.AxisY.LabelStyle.Format = "{0.00}";
                    if (nAPMax != 0)
                        VA_ChartArea.AxisY.Maximum = nAPMax;
                    else
                        VA_ChartArea.AxisY.Maximum = double.NaN;
                    if (nVPMax != 0)
                        VA_ChartArea.AxisX.Maximum = nVPMax;
                    else
                        VA_ChartArea.AxisX.Maximum = double.NaN;
                    VA_ChartArea.AxisX.LabelStyle.IsEndLabelVisible = false;
                    nChart.ChartAreas.Add(VA_ChartArea);

                    VA_Series.Legend = ctLegend.Name;
                    VA_Series.LegendText = "Volt-Ampere Curve";
                    // Single value types suit the numeric X of this series, unlike the DateTime X
                    // of the three time series.
                    VA_Series.XValueType = ChartValueType.Single;
                    VA_Series.YValueType = ChartValueType.Single;
                    VA_Series.ChartType = SeriesChartType.Line;
                    VA_Series.Color = Color.Red;
                    VA_Series.ChartArea = VA_ChartArea.Name;
                    VA_Series.BorderWidth = SeriesBorderWith;
                }
                #endregion

                // Callout styling is the same in every mode. The #VALX and #VALY keywords show the
                // anchored point's time and value. NaN size and position let the chart fit the box
                // to its text and place it by its anchor point.
                nVoltageMaxAnno.CalloutStyle = CalloutStyle.RoundedRectangle;
                nCurrentMaxAnno.CalloutStyle = CalloutStyle.RoundedRectangle;
                nPowerMaxAnno.CalloutStyle = CalloutStyle.RoundedRectangle;
                nVoltageMaxAnno.Text = @"#VALX{HH:mm:ss.fff} MaxVoltage:#VALY{0.00}";
                nVoltageMaxAnno.ToolTip = @"#VALX{HH:mm:ss.fff} MaxVoltage:#VALY{0.00}";
                nCurrentMaxAnno.Text = @"#VALX{HH:mm:ss.fff} MaxCurrent:#VALY{0.00}";
                nCurrentMaxAnno.ToolTip = @"#VALX{HH:mm:ss.fff} MaxCurrent:#VALY{0.00}";
                nPowerMaxAnno.Text = @"#VALX{HH:mm:ss.fff} MaxPower:#VALY{0.00}";
                nPowerMaxAnno.ToolTip = @"#VALX{HH:mm:ss.fff} MaxPower:#VALY{0.00}";
                nVoltageMaxAnno.Width = double.NaN;
                nVoltageMaxAnno.Height = double.NaN;
                nVoltageMaxAnno.X = double.NaN;
                nVoltageMaxAnno.Y = double.NaN;
                nCurrentMaxAnno.Width = double.NaN;
                nCurrentMaxAnno.Height = double.NaN;
                nCurrentMaxAnno.X = double.NaN;
                nCurrentMaxAnno.Y = double.NaN;
                nPowerMaxAnno.Width = double.NaN;
                nPowerMaxAnno.Height = double.NaN;
                nPowerMaxAnno.X = double.NaN;
                nPowerMaxAnno.Y = double.NaN;
            }
        }

        /// <summary>
        /// Lays out again with the stored maxima without changing them. Unlike the overload, it
        /// writes an axis maximum only when the stored value is nonzero and never resets one to
        /// NaN, so a limit set by an earlier call stays on its area. In VAW mode the voltage and
        /// power areas get no Y maximum here, and in VA mode neither does the shared VAW area.
        /// </summary>
        public void SetSeriesType()
        {
            lock (ChartStyleLock)
            {
                Init();
                ctLegend.LegendStyle = LegendStyle.Table;
                ctLegend.Docking = Docking.Top;
                nChart.Series.Remove(VA_Series);
                nChart.ChartAreas.Clear();

                V_Series.Legend = ctLegend.Name;
                V_Series.LegendText = "Voltage（V）";
                V_Series.XValueType = ChartValueType.DateTime;
                V_Series.ChartType = SeriesChartType.Line;
                V_Series.Color = Color.DarkBlue;
                V_Series.BorderWidth = SeriesBorderWith;

                A_Series.Legend = ctLegend.Name;
                A_Series.LegendText = "Current（A）";
                A_Series.XValueType = ChartValueType.DateTime;
                A_Series.ChartType = SeriesChartType.Line;
                A_Series.Color = Color.Magenta;
                A_Series.BorderWidth = SeriesBorderWith;

                W_Series.Legend = ctLegend.Name;
                W_Series.LegendText = "Power（W）";
                W_Series.XValueType = ChartValueType.DateTime;
                W_Series.ChartType = SeriesChartType.Line; 
                W_Series.Color = Color.ForestGreen;
                W_Series.BorderWidth = SeriesBorderWith;

                VA_Series.Legend = "";

                #region 三曲线设置
                if (UCtStyle == CtStyle.VAW)
                {

                    nChart.ChartAreas.Clear();

                    V_ChartArea.BackColor = Color.SandyBrown;
                    V_ChartArea.BackGradientStyle = GradientStyle.TopBottom;
                    V_ChartArea.BackSecondaryColor = Color.Turquoise;
                    V_ChartArea.AxisX.IntervalType = DateTimeIntervalType.Milliseconds;
                    V_ChartArea.AxisX.LabelStyle.Format = "HH:mm:ss.fff";
                    V_ChartArea.AxisY.LabelStyle.Format = "{0.00}";
                    V_ChartArea.AxisX.LabelStyle.IsEndLabelVisible = false;
                    nChart.ChartAreas.Add(V_ChartArea);

                    A_ChartArea.BackColor = Color.GreenYellow;
                    A_ChartArea.BackGradientStyle = GradientStyle.TopBottom;
                    A_ChartArea.BackSecondaryColor = Color.White;
                    A_ChartArea.AxisX.IntervalType = DateTimeIntervalType.Milliseconds;
                    A_ChartArea.AxisX.LabelStyle.Format = "HH:mm:ss.fff";
                    A_ChartArea.AxisY.LabelStyle.Format = "{0.00}";
                    A_ChartArea.AxisX.LabelStyle.IsEndLabelVisible = false;
                    if (nAPMax != 0)
                        A_ChartArea.AxisY.Maximum = nAPMax;
                    nChart.ChartAreas.Add(A_ChartArea);

                    W_ChartArea.BackColor = Color.Orange;
                    W_ChartArea.BackGradientStyle = GradientStyle.TopBottom;
                    W_ChartArea.BackSecondaryColor = Color.White;
                    W_ChartArea.AxisX.IntervalType = DateTimeIntervalType.Milliseconds;
                    W_ChartArea.AxisX.LabelStyle.Format = "HH:mm:ss.fff";
                    W_ChartArea.AxisY.LabelStyle.Format = "{0.00}";
                    W_ChartArea.AxisX.LabelStyle.IsEndLabelVisible = false;
                    nChart.ChartAreas.Add(W_ChartArea);

                    V_Series.ChartArea = V_ChartArea.Name;
                    A_Series.ChartArea = A_ChartArea.Name;
                    W_Series.ChartArea = W_ChartArea.Name;
                }
                else if (UCtStyle == CtStyle.VA)
                {
                    double nValMax = nVPMax;
                    if (nAPMax >= nValMax)
                        nValMax = nAPMax;
                    if (nWPMax > nValMax)
                        nValMax = nWPMax;
                    nChart.Series.Add(VA_Series);

                    VAW_ChartArea.BackColor = Color.SandyBrown;// 设置伏安曲线的背景颜色
                    VAW_ChartArea.BackGradientStyle = GradientStyle.TopBottom;
                    VAW_ChartArea.BackSecondaryColor = Color.Turquoise;
                    VAW_ChartArea.AxisX.IntervalType = DateTimeIntervalType.Milliseconds;  //设置时分秒
                    VAW_ChartArea.AxisX.LabelStyle.Format = "HH:mm:ss.fff";
                    VAW_ChartArea.AxisY.LabelStyle.Format = "{0.00}";
                    VAW_ChartArea.AxisX.LabelStyle.IsEndLabelVisible = false;
                    nChart.ChartAreas.Add(VAW_ChartArea);

                    V_Series.ChartArea = VAW_ChartArea.Name;
                    A_Series.ChartArea = VAW_ChartArea.Name;
                    W_Series.ChartArea = VAW_ChartArea.Name;

                    VA_ChartArea.BackColor = Color.GreenYellow;
                    VA_ChartArea.BackGradientStyle = GradientStyle.TopBottom;
                    VA_ChartArea.BackSecondaryColor = Color.White;
                    VA_ChartArea.AxisX.LabelStyle.Format = "{0.00}";
                    VA_ChartArea.AxisY.LabelStyle.Format = "{0.00}";
                    if (nAPMax != 0)
                        VA_ChartArea.AxisY.Maximum = nAPMax;
                    if (nVPMax != 0)
                        VA_ChartArea.AxisX.Maximum = nVPMax;
                    VA_ChartArea.AxisX.LabelStyle.IsEndLabelVisible = false;
                    nChart.ChartAreas.Add(VA_ChartArea);

                    VA_Series.Legend = ctLegend.Name;
                    VA_Series.LegendText = "Volt-Ampere Curve";
                    VA_Series.XValueType = ChartValueType.Single;
                    VA_Series.YValueType = ChartValueType.Single;
                    VA_Series.ChartType = SeriesChartType.Line;
                    VA_Series.Color = Color.Red;
                    VA_Series.BorderWidth = SeriesBorderWith;
                    VA_Series.ChartArea = VA_ChartArea.Name;
                }
                #endregion

                nVoltageMaxAnno.CalloutStyle = CalloutStyle.RoundedRectangle;
                nCurrentMaxAnno.CalloutStyle = CalloutStyle.RoundedRectangle;
                nPowerMaxAnno.CalloutStyle = CalloutStyle.RoundedRectangle;
                nVoltageMaxAnno.Text = @"#VALX{HH:mm:ss.fff} MaxVoltage:#VALY{0.00}";
                nVoltageMaxAnno.ToolTip = @"#VALX{HH:mm:ss.fff} MaxVoltage:#VALY{0.00}";
                nCurrentMaxAnno.Text = @"#VALX{HH:mm:ss.fff} MaxCurrent:#VALY{0.00}";
                nCurrentMaxAnno.ToolTip = @"#VALX{HH:mm:ss.fff} MaxCurrent:#VALY{0.00}";
                nPowerMaxAnno.Text = @"#VALX{HH:mm:ss.fff} MaxPower:#VALY{0.00}";
                nPowerMaxAnno.ToolTip = @"#VALX{HH:mm:ss.fff} MaxPower:#VALY{0.00}";
                nVoltageMaxAnno.Width = double.NaN;
                nVoltageMaxAnno.Height = double.NaN;
                nVoltageMaxAnno.X = double.NaN;
                nVoltageMaxAnno.Y = double.NaN;
                nCurrentMaxAnno.Width = double.NaN;
                nCurrentMaxAnno.Height = double.NaN;
                nCurrentMaxAnno.X = double.NaN;
                nCurrentMaxAnno.Y = double.NaN;
                nPowerMaxAnno.Width = double.NaN;
                nPowerMaxAnno.Height = double.NaN;
                nPowerMaxAnno.X = double.NaN;
                nPowerMaxAnno.Y = double.NaN;
            }
        }


        /// <summary>
        /// Binds the three time series to the table's DefaultView, with SampTime as X and the
        /// Voltage, Current and Power columns as Y, then redraws the maximum callouts. Because it
        /// binds to DefaultView, any sort or filter on that view applies to these lines. A layout
        /// call must have run first, since the series fields are null until Init runs.
        /// </summary>
        public void setViewDataForDataTable(DataTable nCollectDatasDataTable)
        {
            lock (ChartStyleLock)
            {
                nChart.Series["V_Series"].Points.DataBindXY(nCollectDatasDataTable.DefaultView, "SampTime", nCollectDatasDataTable.DefaultView, "Voltage");
                nChart.Series["A_Series"].Points.DataBindXY(nCollectDatasDataTable.DefaultView, "SampTime", nCollectDatasDataTable.DefaultView, "Current");
                nChart.Series["W_Series"].Points.DataBindXY(nCollectDatasDataTable.DefaultView, "SampTime", nCollectDatasDataTable.DefaultView, "Power");
                // Clearing first drops callouts anchored to points from the previous binding. Each
                // callout is added back only if its series received points, so an empty table
                // shows none.
                nChart.Annotations.Clear();
                if (V_Series.Points.Count > 0)
                {
                    // FindMaxByValue compares Y values, so the callout lands on the highest
                    // reading in the series.
                    nVoltageMaxAnno.AnchorDataPoint = nChart.Series["V_Series"].Points.FindMaxByValue();
                    nChart.Annotations.Add(nVoltageMaxAnno);
                }
                if (A_Series.Points.Count > 0)
                {
                    nCurrentMaxAnno.AnchorDataPoint = nChart.Series["A_Series"].Points.FindMaxByValue();
                    nChart.Annotations.Add(nCurrentMaxAnno);
                }
                if (W_Series.Points.Count > 0)
                {
                    nPowerMaxAnno.AnchorDataPoint = nChart.Series["W_Series"].Points.FindMaxByValue();
                    nChart.Annotations.Add(nPowerMaxAnno);
                }
                // In VA mode the curve gets its own view, sorted by voltage, so the line runs from
                // low to high voltage rather than in sample order. The table's DefaultView, and so
                // the three time series, are not affected by this sort.
                if (UCtStyle == CtStyle.VA)
                {
                    DataView dv = new DataView(nCollectDatasDataTable);
                    if (nCollectDatasDataTable.Rows.Count > 0)
                        dv.Sort = "Voltage ASC";

                    // The field, not a name lookup: a mode set here directly has not added the
                    // series to the chart yet.
                    VA_Series.Points.DataBindXY(dv, "Voltage", dv, "Current");
                }
            }
        }
    }
}
