// Stand-in for the outside chart control. The real one can't be had here, so this project
// carries its own, written from what CollectForm and ChartStyle use. It draws plainly: the
// legend texts on top, then each chart area as a horizontal band, its series as lines.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            ChartAreas = new ChartNamedCollection<ChartArea>(this, "ChartArea");
            Series = new ChartNamedCollection<Series>(this, "Series");
            Legends = new ChartNamedCollection<Legend>(this, "Legend");
            Annotations = new ChartElementCollection<CalloutAnnotation>(Changed);
        }

        public ChartNamedCollection<ChartArea> ChartAreas { get; private set; }
        public ChartNamedCollection<Series> Series { get; private set; }
        public ChartNamedCollection<Legend> Legends { get; private set; }
        public ChartElementCollection<CalloutAnnotation> Annotations { get; private set; }
        /// <summary>
        /// Palette, BackSecondaryColor, BackImageTransparentColor and BorderlineColor are only
        /// stored here and never read, while the library colors series from the palette and uses
        /// the others when drawing the chart.
        /// </summary>
        public ChartColorPalette Palette { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BackImageTransparentColor { get; set; }
        public Color BorderlineColor { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Asks for a repaint; from another thread the request is posted to the UI thread.
        /// </summary>
        internal void Changed()
        {
            if (!IsHandleCreated)
                return;
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(Invalidate));
            else
                Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            List<ChartArea> areas = ChartAreas.Snapshot();
            List<Series> series = Series.Snapshot();

            // Legend: a short line in the series color, then its text, side by side.
            int top = 2;
            float x = 6;
            foreach (Series s in series)
            {
                if (string.IsNullOrEmpty(s.Legend))
                    continue;
                string text = string.IsNullOrEmpty(s.LegendText) ? s.Name : s.LegendText;
                int middle = top + Font.Height / 2;
                using (Pen pen = new Pen(s.Color, 3))
                    g.DrawLine(pen, x, middle, x + 16, middle);
                using (Brush brush = new SolidBrush(ForeColor))
                    g.DrawString(text, Font, brush, x + 20, top);
                x += 32 + g.MeasureString(text, Font).Width;
            }
            if (x > 6)
                top += Font.Height + 4;

            if (areas.Count == 0)
                return;
            int bandHeight = (ClientSize.Height - top) / areas.Count;
            for (int i = 0; i < areas.Count; i++)
            {
                Rectangle band = new Rectangle(4, top + i * bandHeight, ClientSize.Width - 8, bandHeight - 4);
                if (band.Width > 1 && band.Height > 1)
                    DrawArea(g, areas[i], band, series.FindAll(s => s.ChartArea == areas[i].Name));
            }
        }

        /// <summary>
        /// One band: its background, then its series scaled together to their points' range,
        /// with an axis Maximum, when set, as the top of that range.
        /// </summary>
        private void DrawArea(Graphics g, ChartArea area, Rectangle band, List<Series> members)
        {
            if (area.BackGradientStyle == GradientStyle.TopBottom && !area.BackSecondaryColor.IsEmpty)
            {
                using (Brush brush = new LinearGradientBrush(band, area.BackColor, area.BackSecondaryColor, LinearGradientMode.Vertical))
                    g.FillRectangle(brush, band);
            }
            else
            {
                using (Brush brush = new SolidBrush(area.BackColor))
                    g.FillRectangle(brush, band);
            }
            g.DrawRectangle(Pens.Gray, band);

            double minX = double.MaxValue, maxX = double.MinValue, minY = double.MaxValue, maxY = double.MinValue;
            bool time = false;
            List<List<DataPoint>> pointLists = new List<List<DataPoint>>();
            foreach (Series s in members)
            {
                List<DataPoint> points = s.Points.Snapshot();
                pointLists.Add(points);
                time |= s.XValueType == ChartValueType.DateTime || s.XValueType == ChartValueType.Time;
                foreach (DataPoint p in points)
                {
                    minX = Math.Min(minX, p.XValue);
                    maxX = Math.Max(maxX, p.XValue);
                    minY = Math.Min(minY, p.YValues[0]);
                    maxY = Math.Max(maxY, p.YValues[0]);
                }
            }
            if (minX > maxX)
                return;
            // The lower ends come from the smallest point, so lines fill the band from bottom to
            // top, whereas the library's value axis by default starts at zero for data above zero.
            if (!double.IsNaN(area.AxisX.Maximum))
                maxX = area.AxisX.Maximum;
            if (!double.IsNaN(area.AxisY.Maximum))
                maxY = area.AxisY.Maximum;
            if (maxX <= minX)
                maxX = minX + 1;
            if (maxY <= minY)
                maxY = minY + 1;

            // Range labels: Y top and bottom on the left, X start and end along the bottom.
            using (Brush brush = new SolidBrush(ForeColor))
            {
                // Only the two ends of each axis are labelled here; the library draws labels, tick
                // marks and grid lines at intervals along both axes.
                g.DrawString(Label(maxY, area.AxisY.LabelStyle.Format, false), Font, brush, band.Left + 2, band.Top + 2);
                g.DrawString(Label(minY, area.AxisY.LabelStyle.Format, false), Font, brush, band.Left + 2, band.Bottom - 2 * Font.Height - 2);
                string end = Label(maxX, area.AxisX.LabelStyle.Format, time);
                g.DrawString(Label(minX, area.AxisX.LabelStyle.Format, time), Font, brush, band.Left + 2, band.Bottom - Font.Height - 2);
                g.DrawString(end, Font, brush, band.Right - g.MeasureString(end, Font).Width - 2, band.Bottom - Font.Height - 2);
            }

            Rectangle plot = Rectangle.Inflate(band, -4, -4);
            Region oldClip = g.Clip;
            g.SetClip(band);
            for (int i = 0; i < members.Count; i++)
            {
                List<DataPoint> points = pointLists[i];
                if (points.Count == 0)
                    continue;
                PointF[] line = new PointF[points.Count];
                for (int j = 0; j < points.Count; j++)
                    line[j] = new PointF(
                        (float)(plot.Left + (points[j].XValue - minX) / (maxX - minX) * plot.Width),
                        (float)(plot.Bottom - (points[j].YValues[0] - minY) / (maxY - minY) * plot.Height));
                using (Pen pen = new Pen(members[i].Color, Math.Max(1, members[i].BorderWidth)))
                {
                    if (line.Length > 1)
                        g.DrawLines(pen, line);
                    else
                        g.DrawEllipse(pen, line[0].X - 2, line[0].Y - 2, 4, 4);
                }
            }
            g.Clip = oldClip;
        }

        /// <summary>
        /// Formats an axis value with the axis label format, given as "{0.00}" or "HH:mm:ss.fff".
        /// </summary>
        private static string Label(double value, string format, bool time)
        {
            string f = (format ?? "").Trim('{', '}');
            if (time)
                return DateTime.FromOADate(value).ToString(f == "" ? "HH:mm:ss" : f);
            return value.ToString(f == "" ? "0.##" : f);
        }
    }
}
