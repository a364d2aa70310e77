/*
 * Builds the main window and prepares its data before and after the designer controls exist.
 * Before InitializeComponent it picks the end-treatment rules file, maps each Merkmale value to a
 * column name and copies default setting files under the public WPC data folder. After it, the
 * code creates Settings from the grid's column count, applies borderless drawing, theme and
 * tooltips, creates the dialogs and restores the saved column order. Finally it handles the
 * command line, either a CAE import (EPLAN or E3) or opening a single file, and calls the grid's
 * Add2UndoBuffer.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WI.Client;
using MultiLang;
using MessageBox = System.Windows.Forms.MessageBox;
using WI.UndoDataGridView;
using WPC.Common;
using VELVORO;

namespace WPC
{
    public partial class WPCMainFrm : Form
    {
        private const string VersionNr = "5.2.1";
        /// <summary>
        /// Height of the self-drawn caption band, used by OnPaint and the hit test. It stays 0
        /// until the constructor derives it from the ribbon position.
        /// </summary>
        private int _cCaption = 0;

        private const string Key = "XXXXXXXX";
        private const string ToolName = "Wire Processing Center";
        /// <summary>
        /// Set when an edit dialog ends without Cancel.
        /// </summary>
        private bool _bProjectChanged = false;

        private const int WM_USER = 1024;

        #region Parameter

        /// <summary>
        /// Created only after InitializeComponent, because its size comes from
        /// dataGridView.ColumnCount. OnPaint skips drawing while it is null.
        /// </summary>
        public SettingsWPFTool Settings;
        private FormBeschriftung _formBeschriftungdlg;
        private FormCombobox _formComboboxdlg;
        private FormColorChooser _formColorChooserdlg;
        private FormCrimplengthChooser _formCrimplengthChooser;
        private FormDiviceList _formDeviceListdlg;
        /// <summary>
        /// Full paths under the public data folder. The constructor sets both, and the marker
        /// settings path points to the copied "settingM".
        /// </summary>
        private string _sMarkerSettingFileName = "";
        private string _sDeviceListFileName;
        private WndFormPersistenz.SaveWndFrom _saveWndFromSettings;
        private WndFormPersistenz.SaveWndFrom _saveWndFromDeviceList;
        private SortOrder _order = SortOrder.None;
        private WireCrossSectionManager _wireCrossSectionManager;
        private int _clickedDragColIndex = -1;
        private Dictionary<Merkmale, string> _mapMerkmalCol;
        /// <summary>
        /// Based on the "public" environment variable. If that variable is missing,
        /// GetEnvironmentVariable returns null and the path becomes just "\WPC", because string
        /// concatenation treats null as empty.
        /// </summary>
        private string _sPathPublic = Environment.GetEnvironmentVariable("public") + "\\WPC";
        private List<DataGridViewRow> _dataGridViewRowsCopy = new List<DataGridViewRow>();
        private List<string> _defStorObjectsList_FormBeschriftung = new List<string>();
        private List<string> _defStorObjectsList_FormDeviceList = new List<string>();

        #endregion Parameter

        #region Controls

        private IContainer components;
        private RibbonPanel rbnDataTransfer;
        private RibbonTab rbnTabProjekt;
        private RibbonPanel pnlImport;
        private RibbonPanel rbnTabDaten;
        private RibbonTab rbnTabSystem;
        private Ribbon WPCRibbon;
        private Panel panel1;
        protected PictureBox picBoxClose;
        protected PictureBox picBoxMax;
        protected PictureBox picBMin;
        private RibbonButton rbbSave;
        private RibbonButton rbbOpen;
        private RibbonButton rbnBtnEplanImport;
        private RibbonButton ribbonButtonCSV;
        private RibbonButton ribbonButton1;
        private RibbonButton ribbonButton2;
        private RibbonButton rbbNew;
        private RibbonButton rbbUebertragen;
        private RibbonButton rbbUpdateTool;
        private RibbonButton rbbWPCDevice;
        private RibbonButton rbbConnection;
        private RibbonButton ribbonButton5;
        private RibbonButton ribbonButton6;
        private RibbonButton rbbWPCDevices;
        private RibbonButton rbbLanguage;
        private RibbonPanel pnlDatei;
        private RibbonTextBox ribbonTextBox1;
        private RibbonTextBox ribbonTextBox2;
        private Panel panel2;
        private Button btnDeleteWire;
        private Button btnReplaceWire;
        private Button btnAddWire;
        private Label label1;
        private SaveFileDialog saveFileDialogWPC;
        private OpenFileDialog openFileDialogWPC;
        private RibbonButton ribbonButton7;
        private WI.UndoDataGridView.UndoDataGridView dataGridView;
        private Button btnDown;
        private Button btnUp;
        private RibbonButton rbbBeschriftung;
        private Button btnAutoSort;
        private ToolTip toolTipWPC;
        private System.Windows.Forms.Timer timer1;
        private RibbonPanel rbnInfo;
        private RibbonButton rbbInfo;
        private RibbonSeparator ribbonSeparator2;
        private RibbonSeparator ribbonSeparator3;
        private RibbonSeparator ribbonSeparator4;
        private Label lblProjektName;
        private TextBox txtBProjectName;
        private RibbonButton ribbonButton15;
        private RibbonButton ribbonButton16;
        private RibbonButtonList ribbonButtonList1;
        private RibbonItemGroup ribbonItemGroup1;
        private RibbonSeparator ribbonSeparator5;
        private RibbonButton ribbonButton9;
        private RibbonButton ribbonButton10;
        private RibbonButton ribbonButton11;
        private RibbonButton ribbonButton12;
        private RibbonButton ribbonButton13;
        private RibbonButton ribbonButton14;
        private RibbonButton rbbShowProcessList;
        private RibbonButton ribbonButton3;
        private RibbonButton ribbonButton8;
        private RibbonSeparator ribbonSeparator1;
        private Button btnEdit;
        private RibbonButton ribbonButtonE3;
        private Panel pnlProcessView;
        private ProgressBar progressBar1;
        private BindingSource eplanMerkmaleBindingSource;
        private RibbonPanel rbnDatenEdit;
        private RibbonButton rbbEndbearbeitung;
        private RibbonButton ribbonButton17;
        private RibbonButton rbbSetStdMarker;
        private RibbonButton ribbonButton18;
        private RibbonButton rbbAdjustWireLength;
        private RibbonButton ribbonButton19;
        private RibbonButton ribbonButton20;
        private RibbonPanel rbnExport;
        private RibbonButton rbnBtnMPPExport;
        private Button btnSelectAll;
        private Button btnPdfFile;
        private Label label2;
        private TextBox txtBPdfFile;
        private OpenFileDialog openFileDialogPdfFile;
        private ComboBox cmbUserFilter;
        private Label label3;
        private OpenFileDialog openFileDialogEPLAN;
        private RibbonButton ribbonButtonWSCAD;
        private Button btnRedo;
        private Button btnUndo;
        private RibbonTab ribbonTab1;
        private RibbonButton rbbQuantity;
        private RibbonButton rbbMMavg;
        private RibbonButton rbbColor;
        private DataGridViewTextBoxColumn ColFunktionaleZuordnung;
        private DataGridViewTextBoxColumn ColAnlage;
        private DataGridViewTextBoxColumn ColAufstellungsort;
        private DataGridViewTextBoxColumn ColEinbauort;
        private DataGridViewTextBoxColumn ColBMK;
        private DataGridViewTextBoxColumn ColUntergeordnetesBMK;
        private DataGridViewTextBoxColumn ColWireLength;
        private DataGridViewTextBoxColumn ColWireCount;
        private DataGridViewTextBoxColumn ColDiameter;
        private DataGridViewTextBoxColumn ColWireColor;
        private DataGridViewTextBoxColumn ColNameAnschlussQ;
        private DataGridViewTextBoxColumn ColText;
        private DataGridViewTextBoxColumn ColFunktionaleZuordnungZiel;
        private DataGridViewTextBoxColumn ColAufstellungsortZiel;
        private DataGridViewTextBoxColumn ColAnlageZiel;
        private DataGridViewTextBoxColumn ColEinbauortZiel;
        private DataGridViewTextBoxColumn ColBMKZiel;
        private DataGridViewTextBoxColumn ColUntergeordnetesBMKZiel;
        private DataGridViewTextBoxColumn ColAnschlussname;
        private DataGridViewTextBoxColumn ColBeschriftungstextZiel;
        private DataGridViewTextBoxColumn ColMarkerTyp;
        private DataGridViewTextBoxColumn ColTextPosition;
        private DataGridViewTextBoxColumn ColMarkerCount;
        private DataGridViewTextBoxColumn ColStrippingLength;
        private DataGridViewTextBoxColumn ColWireProcessingSource;
        private DataGridViewTextBoxColumn ColWireProcessingEnd;
        private DataGridViewTextBoxColumn ColAEHColor;
        private DataGridViewTextBoxColumn ColAEHLength;
        private DataGridViewTextBoxColumn ColDiameterAWG;
        private DataGridViewTextBoxColumn ColWireLengthinZoll;
        private DataGridViewTextBoxColumn ColLeiterIDE3;
        private DataGridViewTextBoxColumn ColSignalName;
        private DataGridViewTextBoxColumn ColInternalBMKSource;
        private DataGridViewTextBoxColumn ColInternalBMKTarget;
        private DataGridViewTextBoxColumn ColBuendelInfo;
        private DataGridViewTextBoxColumn Colindividueller_Parameter_1;
        private DataGridViewTextBoxColumn Colindividueller_Parameter_2;
        private DataGridViewTextBoxColumn Colindividueller_Parameter_3;
        private DataGridViewTextBoxColumn Colindividueller_Parameter_4;
        private DataGridViewTextBoxColumn Colindividueller_Parameter_5;
        private DataGridViewTextBoxColumn Colindividueller_Parameter_6;
        private DataGridViewTextBoxColumn Colindividueller_Parameter_7;
        private DataGridViewTextBoxColumn Colindividueller_Parameter_8;
        private DataGridViewTextBoxColumn Colindividueller_Parameter_9;
        private DataGridViewTextBoxColumn Colindividueller_Parameter_10;
        private DataGridViewTextBoxColumn sAbisolierLaengeZiel;
        private DataGridViewTextBoxColumn sLaengeAderendHuelseZiel;
        private DataGridViewTextBoxColumn Dimension;
        private DataGridViewTextBoxColumn Dimension_Ziel;
        private RibbonButton rbbCrimpLength;
        private RibbonPanel ribbonPanel1;
        private RibbonButton rbbEndTreatment;

        #endregion Controls

        public WPCMainFrm()
        {
            string sDataPath = _sPathPublic + "\\Data\\";

            // prefer the customised end treatment rules if present
            string sRulesFile = sDataPath + "rules_end-treatment_v3xml_custom.xml";
            // The custom rules file takes precedence. The default file is used only when the
            // custom one does not exist.
            if (!File.Exists(sRulesFile))
                sRulesFile = sDataPath + "rules_end-treatment_v3xml.xml";
            _wireCrossSectionManager = new WireCrossSectionManager(sRulesFile);

            _mapMerkmalCol = new Dictionary<Merkmale, string>();
            // Column names are 1-based: the Merkmale value 0 maps to "Col1" and 5 maps to "Col6".
            // Each enum value gets exactly one entry.
            foreach (Merkmale merkmal in Enum.GetValues(typeof(Merkmale)))
            {
                _mapMerkmalCol[merkmal] = "Col" + ((int)merkmal + 1).ToString();
            }

            // create the setting files from the defaults on first start
            if (!File.Exists(sDataPath + "setting.ini") && File.Exists(sDataPath + "WISetting.ini"))
                File.Copy(sDataPath + "WISetting.ini", sDataPath + "setting.ini");

            if (!File.Exists(sDataPath + "settingM") && File.Exists(sDataPath + "WISettingM"))
                File.Copy(sDataPath + "WISettingM", sDataPath + "settingM");

            _sMarkerSettingFileName = sDataPath + "settingM";
            _sDeviceListFileName = sDataPath + "Device";

            // Creates the designer controls. Everything below that touches dataGridView, WPCRibbon
            // or toolTipWPC depends on this call.
            InitializeComponent();

            Settings = new SettingsWPFTool(dataGridView.ColumnCount, _sPathPublic);

            FormBorderStyle = FormBorderStyle.None;
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            // The caption band reaches one pixel past the ribbon's top edge. This value drives
            // both painting and the HTCAPTION hit test.
            _cCaption = WPCRibbon.Location.Y + 1;
            // The logo path comes from Settings, so it must be loaded after Settings is
            // constructed.
            _bmpLogo = new Bitmap(Settings.logoFileName);

            Theme.ColorTable = new ToolStyle(ref Settings);
            dataGridView.DefaultCellStyle.SelectionBackColor = Settings.CIColor;
            WPCRibbon.Refresh();
            this.Refresh();

            toolTipWPC.AutoPopDelay = 5000;
            toolTipWPC.InitialDelay = 500;
            toolTipWPC.ReshowDelay = 100;

            // The tooltip starts with the action the maximize button will perform in the current
            // window state.
            if (WindowState != FormWindowState.Maximized)
                toolTipWPC.SetToolTip(picBoxMax, WPC.Properties.Resources.Maximieren);
            else
                toolTipWPC.SetToolTip(picBoxMax, WPC.Properties.Resources.Verkleinern);

            InitBeschriftungsInfo();
            InitDeviceListInfo();

            // The dialogs are created once here, after Settings and the info lists, and are kept
            // in fields for reuse.
            _formBeschriftungdlg = new FormBeschriftung(this, Settings);
            _formDeviceListdlg = new FormDiviceList(Settings);
            _formComboboxdlg = new FormCombobox();

            LoadSettingInfos();

            // restore the saved column order
            for (int nCol = 0; nCol < dataGridView.ColumnCount; nCol++)
            {
                // The loop runs over the shorter of the column count and the saved list. Columns
                // without a saved entry keep their designer order.
                if (nCol >= Settings.DataGridViewDisplayIndex.Count)
                    break;

                // The saved value at position nCol becomes the display index of the column with
                // index nCol.
                dataGridView.SetDisplayIndex(dataGridView.Columns[nCol], Settings.DataGridViewDisplayIndex[nCol]);
            }

            timer1.Enabled = true;

            // args[0] is the executable path. Three or more entries mean a keyword plus a file
            // path, and exactly two mean a bare file path.
            string[] args = Environment.GetCommandLineArgs();

            // The keyword is compared case-insensitively through ToUpper. The import dialog's
            // result decides whether the window closes or imports args[2] into the grid.
            if (args.Length > 2 && args[1].ToUpper() == "EPLAN")
            {
                if (CAEImport.StartCAEImportDlg(args[2], CAEImport.CAETyp.Eplan) == CAEImport.WPCBehaviorAfterImport.CloseWPCTool)
                    Close();
                else
                    ImportEplanFile(args[2], true);
            }

            // Same flow for E3 files. The else branch below belongs to this check, so a single
            // file argument is opened only when this E3 test fails.
            if (args.Length > 2 && args[1].ToUpper() == "E3")
            {
                if (CAEImport.StartCAEImportDlg(args[2], CAEImport.CAETyp.E3) == CAEImport.WPCBehaviorAfterImport.CloseWPCTool)
                    Close();
                else
                    ImportE3(args[2]);
            }
            else if (args.Length == 2)
            {
                // The only argument is treated as a file to open.
                OpenThisFile(args[1]);
            }

            // Called last, after any import or file open, so the grid state it records includes
            // the loaded rows.
            dataGridView.Add2UndoBuffer();
        }
    }
}
