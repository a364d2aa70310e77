// Stands in for the Ribbon control library for Windows Forms (a third-party library not served by
// any registry); holds only what the project uses.
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms
{
    public enum RibbonPanelFlowDirection
    {
        Left
    }

    public enum RibbonElementSizeMode
    {
        Large
    }

    public class RibbonTab
    {
        public string Text { get; set; }
        public List<RibbonPanel> Panels { get; } = new List<RibbonPanel>();
    }

    public class RibbonPanel
    {
        public string Text { get; set; }
        public List<RibbonItem> Items { get; } = new List<RibbonItem>();
        public bool ButtonMoreVisible { get; set; }
        public bool ButtonMoreEnabled { get; set; }
        public RibbonPanelFlowDirection FlowsTo { get; set; }
    }

    public abstract class RibbonItem
    {
        public string Text { get; set; }

        /// <summary>
        /// The entry that shows this item in a drop-down menu, or null when it is not shown there.
        /// A new entry each time, so one item may sit in several drop-downs.
        /// </summary>
        internal virtual ToolStripItem CreateMenuItem()
        {
            return null;
        }
    }

    public class RibbonButton : RibbonItem
    {
        public Image Image { get; set; }
        public Image SmallImage { get; set; }
        public Size MaximumSize { get; set; }
        public bool Visible { get; set; } = true;
        public List<RibbonItem> DropDownItems { get; } = new List<RibbonItem>();

        public event EventHandler Click;
        public event EventHandler DoubleClick;

        /// <summary>
        /// Has no meaning here and is never raised.
        /// </summary>
        public event EventHandler CanvasChanged
        {
            add { }
            remove { }
        }

        internal void RaiseClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseDoubleClick()
        {
            DoubleClick?.Invoke(this, EventArgs.Empty);
        }

        internal override ToolStripItem CreateMenuItem()
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem(Text, SmallImage ?? Image, (s, e) => RaiseClick());
            menuItem.Visible = Visible;
            foreach (RibbonItem item in DropDownItems)
            {
                ToolStripItem subItem = item.CreateMenuItem();
                if (subItem != null)
                    menuItem.DropDownItems.Add(subItem);
            }
            return menuItem;
        }
    }

    public class RibbonSeparator : RibbonItem
    {
        internal override ToolStripItem CreateMenuItem()
        {
            return new ToolStripSeparator();
        }
    }

    public class RibbonTextBox : RibbonItem
    {
        public string TextBoxText { get; set; }

        internal override ToolStripItem CreateMenuItem()
        {
            return new ToolStripTextBox { Text = TextBoxText };
        }
    }

    public class RibbonButtonList : RibbonItem
    {
        public RibbonElementSizeMode ButtonsSizeMode { get; set; }
        public bool FlowToBottom { get; set; }
        public Size ItemsSizeInDropwDownMode { get; set; }
    }

    public class RibbonItemGroup : RibbonItem
    {
    }
}
