/*
 * Ribbon colour table that takes its accent colours from the tool settings. The constructor copies
 * two colours from the settings, then InitStyle writes the whole 2013 palette using those colours
 * plus fixed white, silver and grey values.
 */
using System.Drawing;
using System.Windows.Forms;
using WPC.Common;

namespace WPC
{
    public class ToolStyle : RibbonProfesionalRendererColorTable
    {
        private Color _cIColor;
        private Color _cIColor1;
        /// <summary>
        /// Diese Klasse mit Formendaten füllen
        /// </summary>
        public ToolStyle(ref SettingsWPFTool settings)
        {
            // Both colours must be stored before InitStyle runs, because InitStyle reads these
            // fields. The settings passed by ref are only read here.
            _cIColor = settings.CIColor;
            _cIColor1 = settings.CIColor1;

            InitStyle();
        }

        private void InitStyle()
        {
            // The first accent colour fills the active tab, tab background and borders. All
            // separators and text are white, and the second colour is used only for selected
            // buttons.
            this.TabActiveBackbround_2013 = _cIColor;
            this.TabActiveBorder_2013 = _cIColor;
            this.ToolStripItemText_2013 = Color.White;
            this.RibbonItemText_2013 = Color.White;
            this.TabCompleteBackground_2013 = _cIColor;
            this.TabTextSelected_2013 = Color.White;
            this.TabText_2013 = Color.White;
            this.TabNormalBackground_2013 = Color.Silver;
            this.TabBorder_2013 = _cIColor;
            this.PanelText_2013 = Color.White;
            this.OrbButtonText_2013 = Color.White;
            this.OrbButton_2013 = Color.FromArgb(118, 118, 118);
            this.OrbButtonSelected_2013 = Color.FromArgb(185, 185, 185);

            this.ItemGroupSeparatorLight = Color.White;
            this.ItemGroupSeparatorDark = Color.White;
            this.DropDownImageSeparator = Color.White;
            this.SeparatorLight = Color.White;
            this.SeparatorDark = Color.White;
            this.SeparatorBg = Color.White;
            this.SeparatorLine = Color.White;
            this.OrbDropDownSeparatorlight = Color.White;
            this.OrbDropDownSeparatordark = Color.White;
            this.PanelBorder_2013 = Color.White;

            this.ButtonSelected_2013 = _cIColor1;
        }
    }
}
