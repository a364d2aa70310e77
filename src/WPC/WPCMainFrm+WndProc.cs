/*
 * Draws the borderless main window's own frame and handles window behaviour. OnPaint draws a
 * resize grip, a white caption band of height _cCaption, the logo and a centered title. WndProc
 * answers WM_NCHITTEST so the caption band drags the window and the bottom-right grip resizes it.
 * CreateParams adds a drop shadow. Click handlers close, maximize, restore or minimize the window
 * and open the language dialog.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using WI.Client;
using WI.UndoDataGridView;
using MultiLang;

namespace WPC
{
    public partial class WPCMainFrm : Form
    {
        private Bitmap _bmpLogo = null;
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool PostMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Side in pixels of the square bottom-right area that is both drawn as a grip and
        /// hit-tested as the resize corner.
        /// </summary>
        private int _cGrip = 16;                  // grip size
        private string _headerText = ToolName;

        public DataGridView DataView
        {
            get { return dataGridView; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Painting waits until the constructor has created Settings. The caption height, logo
            // bitmap and theme are set up after that point.
            if (Settings != null)
            {
                //Draw a grip for resizing
                Rectangle rc = new Rectangle(this.ClientSize.Width - _cGrip,
                  this.ClientSize.Height - _cGrip, _cGrip, _cGrip);
                ControlPaint.DrawSizeGrip(e.Graphics, this.BackColor, rc);

                //Draw the caption bar background
                rc = new Rectangle(0, 0, this.ClientSize.Width, _cCaption);
                e.Graphics.FillRectangle(Brushes.White, rc);

                //Draw the image
                e.Graphics.DrawImage(_bmpLogo, -1, -1);

                //Draw the text
                this.MakeHeader(e.Graphics);
              
            }
        }

        private void MakeHeader(Graphics g)
        {
            using Font fontHeader = new Font("Arial", 10);

            using SolidBrush brxBrush = new SolidBrush(Color.DarkGray);

            // The title is centered on the form width. With Width 1000 and a measured text width
            // of 180, integer division gives x = 410. At widths of 580 or less, the title is not
            // drawn.
            Size size = TextRenderer.MeasureText(_headerText, fontHeader);

            float x = (this.Width - size.Width)/2 ;
            float y = 5;
            float w = size.Width;
            float h = size.Height;
            RectangleF rect = new RectangleF(x, y, w, h);

            //Draw the text
            if (this.Width > 580)
            {
                g.DrawString(_headerText, fontHeader, brxBrush, rect);
            }
        }





        /// <summary> 
        /// WndProc 
        /// </summary> 
        protected override void WndProc(ref Message m)
        {
            // This custom window message shows a connection-established notice.
            if (m.Msg == ConstElem.WM_WI_ConnectionOK)
            {
                TCPMessage message = (TCPMessage)m.GetLParam(typeof(TCPMessage));
#pragma warning disable 618
                MessageBox.Show(WPC.Properties.Resources.Verbindung_ist_hergestellt);
#pragma warning restore 618

            }
            if (m.Msg == 0x84) // NCHITTEST   
            {
                // LParam packs screen coordinates into its low and high words, and Point(int)
                // unpacks them. Only the low 32 bits count: a 64-bit LParam of negative
                // coordinates does not fit ToInt32.
                var cursor = new Point(unchecked((int)m.LParam.ToInt64()));
                cursor = PointToClient(cursor);
                // Points above _cCaption report HTCAPTION, so Windows moves the window when it is
                // dragged there. Returning early stops base.WndProc from replacing the result.
                if (cursor.Y < _cCaption)
                {
                    m.Result = (IntPtr)0x02; // HTCAPTION
                    return;
                }
                // The bottom-right _cGrip square reports HTBOTTOMRIGHT, so dragging it resizes the
                // window. Every other point is left to base.WndProc.
                if (cursor.X >= ClientSize.Width - _cGrip && cursor.Y >= ClientSize.Height - _cGrip)
                {
                    m.Result = (IntPtr)17; // HTBOTTOMRIGHT
                    return;
                }
            }
            base.WndProc(ref m);
        }


        /// <summary> 
        /// CreateParams 
        /// </summary> 
        protected override CreateParams CreateParams
        {
            // Windows Forms reads this when it creates the window handle, so the extra class style
            // takes effect at creation.
            get
            {
                var pcs = base.CreateParams;
                pcs.ClassStyle |= 0x20000; // CS_DROPSHADOW 
                return pcs;
            }
        }


        /// <summary>
        /// Closing the main window ends the application; FormClosed saves the settings.
        /// </summary>
        private void PicBoxClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void PicBoxMax_Click(object sender, EventArgs e)
        {
            // The tooltip always names the action the next click will perform.
            if (WindowState != FormWindowState.Maximized)
            {

                toolTipWPC.SetToolTip(picBoxMax, WPC.Properties.Resources.Verkleinern);
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                toolTipWPC.SetToolTip(picBoxMax, WPC.Properties.Resources.Maximieren);
                WindowState = FormWindowState.Normal;
            }
        }

        private void PicBMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// The language dialog only saves the choice. The open window keeps its current text, and a
        /// message is shown afterwards.
        /// </summary>
        private void RbbLanguage_Click(object sender, EventArgs e)
        {
            var language = new SelectLanguage();
            language.LoadSettingsAndShow(true);
            MessageBox.Show(WPC.Properties.Resources.Bitte_Starten_Sie_das_Programm, ToolName);
        }
    }
}
