/*
 * Builds layouts on a fresh Windows Forms Chart through ChartStyle and checks the areas, series,
 * axis maxima, VA curve points and maximum callouts it leaves there. Every test first calls
 * SetSeriesType with voltage, current and power maxima. It then changes the mode or binds a table
 * made by Samples, whose rows are one second apart from T0.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using tellaRio;
using Xunit;

namespace tellaRio.Tests
{
    /// <summary>
    /// ChartStyle's layouts and data binding, seen through the chart it drives.
    /// </summary>
    public class ChartStyleTests
    {
        /// <summary>
        /// Fixed time base: the callout test compares an anchor's XValue with T0.ToOADate(), so the
        /// first sample's time must come out exactly there.
        /// </summary>
        private static readonly DateTime T0 = new DateTime(2024, 5, 1, 10, 0, 0);

        /// <summary>
        /// Samples one second apart, each row as voltage, current, power.
        /// </summary>
        private static DataTable Samples(params double[][] rows)
        {
            DataTable table = new DataTable();
            table.Columns.Add("SampTime", typeof(DateTime));
            table.Columns.Add("Voltage", typeof(double));
            table.Columns.Add("Current", typeof(double));
            table.Columns.Add("Power", typeof(double));
            // Row i is stamped T0 plus i seconds and read by index 0 to 2, so a row with fewer
            // than three values throws. With no rows the table still has all four columns.
            for (int i = 0; i < rows.Length; i++)
                table.Rows.Add(T0.AddSeconds(i), rows[i][0], rows[i][1], rows[i][2]);
            return table;
        }

        /// <summary>
        /// The maxima lie in different rows: voltage 12 in the first, current 2.5 and power 12.5 in
        /// the second, so each callout anchor can be told apart.
        /// </summary>
        private static readonly double[][] Rows =
        {
            new[] { 12.0, 1.0, 12.0 },
            new[] { 5.0, 2.5, 12.5 },
            new[] { 9.0, 0.8, 7.2 },
        };

        [Fact]
        public void VawModePutsEachSeriesOnItsOwnArea()
        {
            Chart chart = new Chart();
            new ChartStyle(chart).SetSeriesType(30, 5, 150);

            Assert.Equal(3, chart.ChartAreas.Count);
            // Distinct names prove three separate areas rather than one area counted three times.
            Assert.Equal(3, chart.ChartAreas.Select(a => a.Name).Distinct().Count());
            Assert.Equal(new[] { "V_Series", "A_Series", "W_Series" }, chart.Series.Select(s => s.Name));
            Assert.Equal(chart.ChartAreas[0].Name, chart.Series["V_Series"].ChartArea);
            Assert.Equal(chart.ChartAreas[1].Name, chart.Series["A_Series"].ChartArea);
            Assert.Equal(chart.ChartAreas[2].Name, chart.Series["W_Series"].ChartArea);
        }

        [Fact]
        public void VaModeBindsTheCurveInVoltageOrder()
        {
            Chart chart = new Chart();
            ChartStyle style = new ChartStyle(chart);
            style.SetSeriesType(30, 5, 150);
            style.setChartSeriesMode(CtStyle.VA);

            Assert.Equal(2, chart.ChartAreas.Count);
            // In VA mode the three time series share the first area, and only VA_Series sits in
            // the second.
            Assert.All(new[] { "V_Series", "A_Series", "W_Series" },
                name => Assert.Equal(chart.ChartAreas[0].Name, chart.Series[name].ChartArea));
            Assert.Equal(chart.ChartAreas[1].Name, chart.Series["VA_Series"].ChartArea);

            style.setViewDataForDataTable(Samples(Rows));
            DataPointCollection va = chart.Series["VA_Series"].Points;
            // The voltages 12, 5, 9 sorted give X 5, 9, 12. Each Y is the current of the same row,
            // so 2.5, 0.8, 1.0 rather than the rows' order 1.0, 2.5, 0.8.
            Assert.Equal(new[] { 5.0, 9.0, 12.0 }, va.Select(p => p.XValue));
            Assert.Equal(new[] { 2.5, 0.8, 1.0 }, va.Select(p => p.YValues[0]));
        }

        [Fact]
        public void VaModeSetOnTheFieldBindsBeforeTheNextLayout()
        {
            Chart chart = new Chart();
            ChartStyle style = new ChartStyle(chart);
            style.SetSeriesType(30, 5, 150);
            style.UCtStyle = CtStyle.VA;

            // The field alone is expected to change nothing yet: binding fills V_Series, and only
            // the later no-argument SetSeriesType must build the VA curve from the data already
            // bound.
            style.setViewDataForDataTable(Samples(Rows));
            Assert.Equal(3, chart.Series["V_Series"].Points.Count);
            style.SetSeriesType();
            Assert.Equal(new[] { 5.0, 9.0, 12.0 }, chart.Series["VA_Series"].Points.Select(p => p.XValue));
        }

        [Fact]
        public void ZeroMaximumLeavesTheAxisFree()
        {
            Chart chart = new Chart();
            new ChartStyle(chart).SetSeriesType(0, 5, 0);

            // A maximum of 0 leaves Maximum at NaN, the chart's automatic scale, while 5 for
            // current is set as given.
            Assert.True(double.IsNaN(chart.ChartAreas[0].AxisY.Maximum));
            Assert.Equal(5.0, chart.ChartAreas[1].AxisY.Maximum);
            Assert.True(double.IsNaN(chart.ChartAreas[2].AxisY.Maximum));
        }

        [Fact]
        public void CalloutsAnchorOnTheMaxima()
        {
            Chart chart = new Chart();
            ChartStyle style = new ChartStyle(chart);
            style.SetSeriesType(30, 5, 150);

            // An empty table must add no callouts.
            style.setViewDataForDataTable(Samples());
            Assert.Empty(chart.Annotations);

            style.setViewDataForDataTable(Samples(Rows));
            Assert.Equal(3, chart.Annotations.Count);
            // Each callout carries its series' maximum: voltage 12 from the first row, then
            // current 2.5 and power 12.5 from the second.
            Assert.Equal(new[] { 12.0, 2.5, 12.5 }, chart.Annotations.Select(a => a.AnchorDataPoint.YValues[0]));
            // The anchors are the series' own points: the voltage maximum is the first sample.
            Assert.Same(chart.Series["V_Series"].Points[0], chart.Annotations[0].AnchorDataPoint);
            Assert.Equal(T0.ToOADate(), chart.Annotations[0].AnchorDataPoint.XValue);
        }
    }
}
