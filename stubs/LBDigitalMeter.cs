// Stand-in for the outside digital meter control. The real one can't be had here, so this
// project carries its own, written from what CollectForm uses: it shows Value, formatted with
// Format, in ForeColor on BackColor.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace LBSoft.IndustrialCtrls.Meters
{
    /// <summary>
    /// A plain numeric display. Format is a custom numeric format string such as "00.00".
    /// </summary>
    public class LBDigitalMeter : Control
    {
        private string format = "000";
        private double value;

        public LBDigitalMeter()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public string Format
        {
            get { return format; }
            set { format = value; Invalidate(); }
        }

        public double Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        /// <summary>
        /// Set by the designer; the sign is shown by the format as it is.
        /// </summary>
        public bool Signed { get; set; }

        /// <summary>
        /// Set to null by the designer; this stand-in has a single way of drawing.
        /// </summary>
        public object Renderer { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            string text = value.ToString(format, CultureInfo.InvariantCulture);
            // The digits fill most of the height, and shrink when the text would be too wide.
            float size = Math.Max(ClientSize.Height * 0.7f, 1f);
            using (Font font = new Font(FontFamily.GenericMonospace, size, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                SizeF measured = e.Graphics.MeasureString(text, font);
                if (measured.Width > ClientSize.Width && measured.Width > 0)
                    size = Math.Max(size * ClientSize.Width / measured.Width, 1f);
            }
            using (Font font = new Font(FontFamily.GenericMonospace, size, FontStyle.Bold, GraphicsUnit.Pixel))
            using (Brush brush = new SolidBrush(ForeColor))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            {
                e.Graphics.DrawString(text, font, brush, ClientRectangle, sf);
            }
        }
    }
}
