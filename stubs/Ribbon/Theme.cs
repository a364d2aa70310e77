// Stands in for the Ribbon control library for Windows Forms (a third-party library not served by
// any registry); holds only what the project uses.
using System.Drawing;

namespace System.Windows.Forms
{
    public static class Theme
    {
        public static RibbonProfesionalRendererColorTable ColorTable { get; set; } = new RibbonProfesionalRendererColorTable();
    }

    /// <summary>
    /// The colours the ribbon paints with; the ones without a default are kept but not painted.
    /// </summary>
    public class RibbonProfesionalRendererColorTable
    {
        public Color TabNormalBackground_2013 { get; set; } = Color.Gainsboro;
        public Color TabActiveBackbround_2013 { get; set; } = Color.White;
        public Color TabCompleteBackground_2013 { get; set; } = Color.White;
        public Color TabBorder_2013 { get; set; } = Color.Silver;
        public Color TabActiveBorder_2013 { get; set; } = Color.Silver;
        public Color TabText_2013 { get; set; } = Color.Black;
        public Color TabTextSelected_2013 { get; set; } = Color.Black;
        public Color RibbonItemText_2013 { get; set; } = Color.Black;
        public Color PanelText_2013 { get; set; } = Color.DimGray;
        public Color PanelBorder_2013 { get; set; } = Color.Silver;
        public Color ButtonSelected_2013 { get; set; } = Color.LightSteelBlue;

        public Color ToolStripItemText_2013 { get; set; }
        public Color OrbButtonText_2013 { get; set; }
        public Color OrbButton_2013 { get; set; }
        public Color OrbButtonSelected_2013 { get; set; }
        public Color ItemGroupSeparatorLight { get; set; }
        public Color ItemGroupSeparatorDark { get; set; }
        public Color DropDownImageSeparator { get; set; }
        public Color SeparatorLight { get; set; }
        public Color SeparatorDark { get; set; }
        public Color SeparatorBg { get; set; }
        public Color SeparatorLine { get; set; }
        public Color OrbDropDownSeparatorlight { get; set; }
        public Color OrbDropDownSeparatordark { get; set; }
    }
}
