/*
 * Owner-drawn combo box of colour codes. Each item's index picks both its code in ColorCodes and
 * its fill in _colors, so the two arrays must keep the same length and order. OnDrawItem runs only
 * when the owner sets DrawMode to an owner-draw mode.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WI.WireComboBox
{
    /// <summary>
    /// Combo box of the wire colour codes (IEC 60757); each item is drawn with a swatch of its colour.
    /// </summary>
    public class WIWireComboBox : ComboBox
    {
        public static string[] ColorCodes = { "BK", "BN", "RD", "OG", "YE", "GN", "BU", "VT", "GY", "WH", "PK", "GNYE" };
        /// <summary>
        /// GNYE uses green here, and OnDrawItem paints yellow over the right half.
        /// </summary>
        private static readonly Color[] _colors = { Color.Black, Color.SaddleBrown, Color.Red, Color.Orange, Color.Yellow,
            Color.Green, Color.Blue, Color.DarkViolet, Color.Gray, Color.White, Color.Pink, Color.Green };

        public Color SelectedBackColor { get; set; } = SystemColors.Highlight;

        public WIWireComboBox()
        {
            Items.AddRange(ColorCodes);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Index -1 means there is no item to draw, so nothing is painted.
            if (e.Index < 0)
                return;
            bool selected = (e.State & DrawItemState.Selected) != 0;
            using (Brush back = new SolidBrush(selected ? SelectedBackColor : BackColor))
                e.Graphics.FillRectangle(back, e.Bounds);
            string code = Items[e.Index].ToString();
            // The swatch is inset 2 px and is 24 px wide; for a 16 px high item at Y 0 it spans x
            // 2..26 and y 2..14.
            Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 24, e.Bounds.Height - 4);
            using (Brush b = new SolidBrush(_colors[e.Index]))
                e.Graphics.FillRectangle(b, swatch);
            if (code == "GNYE")
                e.Graphics.FillRectangle(Brushes.Yellow, swatch.X + swatch.Width / 2, swatch.Y, swatch.Width - swatch.Width / 2, swatch.Height);
            e.Graphics.DrawRectangle(Pens.DarkGray, swatch);
            TextRenderer.DrawText(e.Graphics, code, e.Font, new Point(swatch.Right + 4, e.Bounds.Y), ForeColor);
        }
    }
}
