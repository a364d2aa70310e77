using System;
using System.Windows.Forms;
using System.Data;
using WI.UndoDataGridView;
namespace WPC
{
	public partial class WPCMainFrm : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Layout and captions come from resources; up/down and edit/replace buttons share
		/// handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.RibbonPanel pnlSettings;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WPCMainFrm));
			this.rbbBeschriftung = new System.Windows.Forms.RibbonButton();
			this.rbbConnection = new System.Windows.Forms.RibbonButton();
			this.ribbonButton5 = new System.Windows.Forms.RibbonButton();
			this.ribbonButton6 = new System.Windows.Forms.RibbonButton();
			this.rbbWPCDevices = new System.Windows.Forms.RibbonButton();
			this.rbbLanguage = new System.Windows.Forms.RibbonButton();
			this.ribbonSeparator1 = new System.Windows.Forms.RibbonSeparator();
			this.ribbonSeparator2 = new System.Windows.Forms.RibbonSeparator();
			this.ribbonSeparator3 = new System.Windows.Forms.RibbonSeparator();
			this.ribbonSeparator4 = new System.Windows.Forms.RibbonSeparator();
			this.rbnTabProjekt = new System.Windows.Forms.RibbonTab();
			this.pnlDatei = new System.Windows.Forms.RibbonPanel();
			this.rbbSave = new System.Windows.Forms.RibbonButton();
			this.rbbOpen = new System.Windows.Forms.RibbonButton();
			this.ribbonButton1 = new System.Windows.Forms.RibbonButton();
			this.ribbonButton2 = new System.Windows.Forms.RibbonButton();
			this.ribbonButton15 = new System.Windows.Forms.RibbonButton();
			this.ribbonButton16 = new System.Windows.Forms.RibbonButton();
			this.ribbonButtonList1 = new System.Windows.Forms.RibbonButtonList();
			this.ribbonItemGroup1 = new System.Windows.Forms.RibbonItemGroup();
			this.ribbonSeparator5 = new System.Windows.Forms.RibbonSeparator();
			this.rbbNew = new System.Windows.Forms.RibbonButton();
			this.ribbonTextBox1 = new System.Windows.Forms.RibbonTextBox();
			this.ribbonTextBox2 = new System.Windows.Forms.RibbonTextBox();
			this.pnlImport = new System.Windows.Forms.RibbonPanel();
			this.rbnBtnEplanImport = new System.Windows.Forms.RibbonButton();
			this.ribbonButton19 = new System.Windows.Forms.RibbonButton();
			this.ribbonButtonE3 = new System.Windows.Forms.RibbonButton();
			this.ribbonButtonWSCAD = new System.Windows.Forms.RibbonButton();
			this.ribbonButtonCSV = new System.Windows.Forms.RibbonButton();
			this.rbnExport = new System.Windows.Forms.RibbonPanel();
			this.rbnBtnMPPExport = new System.Windows.Forms.RibbonButton();
			this.rbnTabDaten = new System.Windows.Forms.RibbonPanel();
			this.rbbUebertragen = new System.Windows.Forms.RibbonButton();
			this.ribbonButton7 = new System.Windows.Forms.RibbonButton();
			this.ribbonButton9 = new System.Windows.Forms.RibbonButton();
			this.ribbonButton10 = new System.Windows.Forms.RibbonButton();
			this.ribbonButton11 = new System.Windows.Forms.RibbonButton();
			this.ribbonButton12 = new System.Windows.Forms.RibbonButton();
			this.ribbonButton13 = new System.Windows.Forms.RibbonButton();
			this.ribbonButton14 = new System.Windows.Forms.RibbonButton();
			this.rbbShowProcessList = new System.Windows.Forms.RibbonButton();
			this.rbnDatenEdit = new System.Windows.Forms.RibbonPanel();
			this.rbbEndbearbeitung = new System.Windows.Forms.RibbonButton();
			this.ribbonButton17 = new System.Windows.Forms.RibbonButton();
			this.rbbSetStdMarker = new System.Windows.Forms.RibbonButton();
			this.ribbonButton18 = new System.Windows.Forms.RibbonButton();
			this.rbbAdjustWireLength = new System.Windows.Forms.RibbonButton();
			this.rbbQuantity = new System.Windows.Forms.RibbonButton();
			this.rbbMMavg = new System.Windows.Forms.RibbonButton();
			this.rbbColor = new System.Windows.Forms.RibbonButton();
			this.rbbCrimpLength = new System.Windows.Forms.RibbonButton();
			this.ribbonPanel1 = new System.Windows.Forms.RibbonPanel();
			this.rbbEndTreatment = new System.Windows.Forms.RibbonButton();
			this.rbnTabSystem = new System.Windows.Forms.RibbonTab();
			this.rbnInfo = new System.Windows.Forms.RibbonPanel();
			this.rbbInfo = new System.Windows.Forms.RibbonButton();
			this.rbnDataTransfer = new System.Windows.Forms.RibbonPanel();
			this.rbbUpdateTool = new System.Windows.Forms.RibbonButton();
			this.rbbWPCDevice = new System.Windows.Forms.RibbonButton();
			this.WPCRibbon = new System.Windows.Forms.Ribbon();
			this.panel1 = new System.Windows.Forms.Panel();
			this.picBMin = new System.Windows.Forms.PictureBox();
			this.picBoxMax = new System.Windows.Forms.PictureBox();
			this.picBoxClose = new System.Windows.Forms.PictureBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnRedo = new System.Windows.Forms.Button();
			this.btnUndo = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbUserFilter = new System.Windows.Forms.ComboBox();
			this.btnPdfFile = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.txtBPdfFile = new System.Windows.Forms.TextBox();
			this.btnSelectAll = new System.Windows.Forms.Button();
			this.pnlProcessView = new System.Windows.Forms.Panel();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.btnEdit = new System.Windows.Forms.Button();
			this.lblProjektName = new System.Windows.Forms.Label();
			this.txtBProjectName = new System.Windows.Forms.TextBox();
			this.btnAutoSort = new System.Windows.Forms.Button();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.btnDeleteWire = new System.Windows.Forms.Button();
			this.btnReplaceWire = new System.Windows.Forms.Button();
			this.btnAddWire = new System.Windows.Forms.Button();
			this.dataGridView = new UndoDataGridView();
			this.ColFunktionaleZuordnung = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColAnlage = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColAufstellungsort = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColEinbauort = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColBMK = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColUntergeordnetesBMK = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColWireLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColWireCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColDiameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColWireColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColNameAnschlussQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColText = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColFunktionaleZuordnungZiel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColAufstellungsortZiel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColAnlageZiel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColEinbauortZiel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColBMKZiel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColUntergeordnetesBMKZiel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColAnschlussname = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColBeschriftungstextZiel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColMarkerTyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColTextPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColMarkerCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColStrippingLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColWireProcessingSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColWireProcessingEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColAEHColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColAEHLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColDiameterAWG = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColWireLengthinZoll = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColLeiterIDE3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColSignalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColInternalBMKSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColInternalBMKTarget = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColBuendelInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Colindividueller_Parameter_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Colindividueller_Parameter_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Colindividueller_Parameter_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Colindividueller_Parameter_4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Colindividueller_Parameter_5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Colindividueller_Parameter_6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Colindividueller_Parameter_7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Colindividueller_Parameter_8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Colindividueller_Parameter_9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Colindividueller_Parameter_10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sAbisolierLaengeZiel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sLaengeAderendHuelseZiel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Dimension = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Dimension_Ziel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.saveFileDialogWPC = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialogWPC = new System.Windows.Forms.OpenFileDialog();
			this.toolTipWPC = new System.Windows.Forms.ToolTip(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.ribbonButton3 = new System.Windows.Forms.RibbonButton();
			this.ribbonButton8 = new System.Windows.Forms.RibbonButton();
			this.ribbonButton20 = new System.Windows.Forms.RibbonButton();
			this.openFileDialogPdfFile = new System.Windows.Forms.OpenFileDialog();
			this.openFileDialogEPLAN = new System.Windows.Forms.OpenFileDialog();
			this.ribbonTab1 = new System.Windows.Forms.RibbonTab();
			this.eplanMerkmaleBindingSource = new System.Windows.Forms.BindingSource(this.components);
			pnlSettings = new System.Windows.Forms.RibbonPanel();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBMin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxClose)).BeginInit();
			this.panel2.SuspendLayout();
			this.pnlProcessView.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eplanMerkmaleBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlSettings
			// 
			pnlSettings.ButtonMoreEnabled = false;
			pnlSettings.ButtonMoreVisible = false;
			pnlSettings.Items.Add(this.rbbBeschriftung);
			pnlSettings.Items.Add(this.rbbConnection);
			pnlSettings.Items.Add(this.rbbWPCDevices);
			pnlSettings.Items.Add(this.rbbLanguage);
			resources.ApplyResources(pnlSettings, "rbnSettings");
			// 
			// rbbBeschriftung
			// 
			this.rbbBeschriftung.Image = global::WPC.Properties.Resources.settings;
			this.rbbBeschriftung.SmallImage = global::WPC.Properties.Resources.settings;
			resources.ApplyResources(this.rbbBeschriftung, "rbbBeschriftung");
			this.rbbBeschriftung.Click += new System.EventHandler(this.RbbBeschriftung_Click);
			// 
			// rbbConnection
			// 
			this.rbbConnection.DropDownItems.Add(this.ribbonButton5);
			this.rbbConnection.DropDownItems.Add(this.ribbonButton6);
			this.rbbConnection.Image = ((System.Drawing.Image)(resources.GetObject("rbbConnection.Image")));
			this.rbbConnection.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbbConnection.SmallImage")));
			resources.ApplyResources(this.rbbConnection, "rbbConnection");
			this.rbbConnection.Visible = false;
			this.rbbConnection.Click += new System.EventHandler(this.RbbConnection_Click);
			// 
			// ribbonButton5
			// 
			this.ribbonButton5.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton5.Image")));
			this.ribbonButton5.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton5.SmallImage")));
			// 
			// ribbonButton6
			// 
			this.ribbonButton6.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton6.Image")));
			this.ribbonButton6.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton6.SmallImage")));
			// 
			// rbbWPCDevices
			// 
			this.rbbWPCDevices.Image = ((System.Drawing.Image)(resources.GetObject("rbbWPCDevices.Image")));
			this.rbbWPCDevices.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbbWPCDevices.SmallImage")));
			resources.ApplyResources(this.rbbWPCDevices, "rbbWPCDevices");
			this.rbbWPCDevices.Click += new System.EventHandler(this.RbbWPCDevices_Click);
			// 
			// rbbLanguage
			// 
			this.rbbLanguage.DropDownItems.Add(this.ribbonSeparator1);
			this.rbbLanguage.DropDownItems.Add(this.ribbonSeparator2);
			this.rbbLanguage.DropDownItems.Add(this.ribbonSeparator3);
			this.rbbLanguage.DropDownItems.Add(this.ribbonSeparator4);
			this.rbbLanguage.Image = ((System.Drawing.Image)(resources.GetObject("rbbLanguage.Image")));
			this.rbbLanguage.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbbLanguage.SmallImage")));
			resources.ApplyResources(this.rbbLanguage, "rbbLanguage");
			this.rbbLanguage.Click += new System.EventHandler(this.RbbLanguage_Click);
			// 
			// rbnTabProjekt
			// 
			this.rbnTabProjekt.Panels.Add(this.pnlDatei);
			this.rbnTabProjekt.Panels.Add(this.pnlImport);
			this.rbnTabProjekt.Panels.Add(this.rbnExport);
			this.rbnTabProjekt.Panels.Add(this.rbnTabDaten);
			this.rbnTabProjekt.Panels.Add(this.rbnDatenEdit);
			this.rbnTabProjekt.Panels.Add(this.ribbonPanel1);
			resources.ApplyResources(this.rbnTabProjekt, "rbnTabProjekt");
			// 
			// pnlDatei
			// 
			this.pnlDatei.ButtonMoreVisible = false;
			this.pnlDatei.FlowsTo = System.Windows.Forms.RibbonPanelFlowDirection.Left;
			this.pnlDatei.Items.Add(this.rbbSave);
			this.pnlDatei.Items.Add(this.rbbOpen);
			this.pnlDatei.Items.Add(this.rbbNew);
			resources.ApplyResources(this.pnlDatei, "pnlDatei");
			// 
			// rbbSave
			// 
			this.rbbSave.Image = ((System.Drawing.Image)(resources.GetObject("rbbSave.Image")));
			this.rbbSave.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbbSave.SmallImage")));
			resources.ApplyResources(this.rbbSave, "rbbSave");
			this.rbbSave.DoubleClick += new System.EventHandler(this.RbbSave_DoubleClick);
			this.rbbSave.Click += new System.EventHandler(this.RbbSave_Click);
			// 
			// rbbOpen
			// 
			this.rbbOpen.DropDownItems.Add(this.ribbonButton1);
			this.rbbOpen.DropDownItems.Add(this.ribbonButton2);
			this.rbbOpen.DropDownItems.Add(this.ribbonButton15);
			this.rbbOpen.DropDownItems.Add(this.ribbonButton16);
			this.rbbOpen.DropDownItems.Add(this.ribbonButtonList1);
			this.rbbOpen.DropDownItems.Add(this.ribbonItemGroup1);
			this.rbbOpen.DropDownItems.Add(this.ribbonSeparator5);
			this.rbbOpen.Image = ((System.Drawing.Image)(resources.GetObject("rbbOpen.Image")));
			this.rbbOpen.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbbOpen.SmallImage")));
			resources.ApplyResources(this.rbbOpen, "rbbOpen");
			this.rbbOpen.Click += new System.EventHandler(this.RbbOpen_Click);
			// 
			// ribbonButton1
			// 
			this.ribbonButton1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton1.Image")));
			this.ribbonButton1.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton1.SmallImage")));
			// 
			// ribbonButton2
			// 
			this.ribbonButton2.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton2.Image")));
			this.ribbonButton2.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton2.SmallImage")));
			// 
			// ribbonButton15
			// 
			this.ribbonButton15.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton15.Image")));
			this.ribbonButton15.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton15.SmallImage")));
			resources.ApplyResources(this.ribbonButton15, "ribbonButton15");
			// 
			// ribbonButton16
			// 
			this.ribbonButton16.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton16.Image")));
			this.ribbonButton16.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton16.SmallImage")));
			resources.ApplyResources(this.ribbonButton16, "ribbonButton16");
			// 
			// ribbonButtonList1
			// 
			this.ribbonButtonList1.ButtonsSizeMode = System.Windows.Forms.RibbonElementSizeMode.Large;
			this.ribbonButtonList1.FlowToBottom = false;
			this.ribbonButtonList1.ItemsSizeInDropwDownMode = new System.Drawing.Size(7, 5);
			resources.ApplyResources(this.ribbonButtonList1, "ribbonButtonList1");
			// 
			// ribbonItemGroup1
			// 
			resources.ApplyResources(this.ribbonItemGroup1, "ribbonItemGroup1");
			// 
			// rbbNew
			// 
			this.rbbNew.DropDownItems.Add(this.ribbonTextBox1);
			this.rbbNew.DropDownItems.Add(this.ribbonTextBox2);
			this.rbbNew.Image = ((System.Drawing.Image)(resources.GetObject("rbbNew.Image")));
			this.rbbNew.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbbNew.SmallImage")));
			resources.ApplyResources(this.rbbNew, "rbbNew");
			this.rbbNew.DoubleClick += new System.EventHandler(this.RbbNew_DoubleClick);
			this.rbbNew.Click += new System.EventHandler(this.RbbNew_Click);
			this.rbbNew.CanvasChanged += new System.EventHandler(this.PicBoxClose_Click);
			// 
			// ribbonTextBox1
			// 
			this.ribbonTextBox1.TextBoxText = "";
			// 
			// ribbonTextBox2
			// 
			this.ribbonTextBox2.TextBoxText = "";
			// 
			// pnlImport
			// 
			this.pnlImport.ButtonMoreVisible = false;
			this.pnlImport.Items.Add(this.rbnBtnEplanImport);
			this.pnlImport.Items.Add(this.ribbonButtonE3);
			this.pnlImport.Items.Add(this.ribbonButtonWSCAD);
			this.pnlImport.Items.Add(this.ribbonButtonCSV);
			resources.ApplyResources(this.pnlImport, "pnlImport");
			// 
			// rbnBtnEplanImport
			// 
			this.rbnBtnEplanImport.DropDownItems.Add(this.ribbonButton19);
			this.rbnBtnEplanImport.Image = ((System.Drawing.Image)(resources.GetObject("rbnBtnEplanImport.Image")));
			this.rbnBtnEplanImport.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbnBtnEplanImport.SmallImage")));
			resources.ApplyResources(this.rbnBtnEplanImport, "rbnBtnEplanImport");
			this.rbnBtnEplanImport.Click += new System.EventHandler(this.RbnBtnEplanImport_Click);
			// 
			// ribbonButton19
			// 
			this.ribbonButton19.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton19.Image")));
			this.ribbonButton19.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton19.SmallImage")));
			resources.ApplyResources(this.ribbonButton19, "ribbonButton19");
			// 
			// ribbonButtonE3
			// 
			this.ribbonButtonE3.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonE3.Image")));
			this.ribbonButtonE3.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonE3.SmallImage")));
			resources.ApplyResources(this.ribbonButtonE3, "ribbonButtonE3");
			this.ribbonButtonE3.Click += new System.EventHandler(this.RbbReadE3WPCFile_Click);
			// 
			// ribbonButtonWSCAD
			// 
			this.ribbonButtonWSCAD.Image = global::WPC.Properties.Resources.Import1;
			this.ribbonButtonWSCAD.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonWSCAD.SmallImage")));
			resources.ApplyResources(this.ribbonButtonWSCAD, "ribbonButtonWSCAD");
			this.ribbonButtonWSCAD.Click += new System.EventHandler(this.RbbReadCSVFile_Click);
			// 
			// ribbonButtonCSV
			// 
			this.ribbonButtonCSV.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCSV.Image")));
			this.ribbonButtonCSV.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonCSV.SmallImage")));
			resources.ApplyResources(this.ribbonButtonCSV, "ribbonButtonCSV");
			this.ribbonButtonCSV.Click += new System.EventHandler(this.RbbReadCSVFile_Click);
			// 
			// rbnExport
			// 
			this.rbnExport.ButtonMoreVisible = false;
			this.rbnExport.Items.Add(this.rbnBtnMPPExport);
			resources.ApplyResources(this.rbnExport, "rbnExport");
			// 
			// rbnBtnMPPExport
			// 
			this.rbnBtnMPPExport.Image = ((System.Drawing.Image)(resources.GetObject("rbnBtnMPPExport.Image")));
			this.rbnBtnMPPExport.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbnBtnMPPExport.SmallImage")));
			resources.ApplyResources(this.rbnBtnMPPExport, "rbnBtnMPPExport");
			this.rbnBtnMPPExport.Click += new System.EventHandler(this.RbbBtnMPPExport_Click);
			// 
			// rbnTabDaten
			// 
			this.rbnTabDaten.ButtonMoreVisible = false;
			this.rbnTabDaten.Items.Add(this.rbbUebertragen);
			this.rbnTabDaten.Items.Add(this.rbbShowProcessList);
			resources.ApplyResources(this.rbnTabDaten, "rbnTabDaten");
			// 
			// rbbUebertragen
			// 
			this.rbbUebertragen.DropDownItems.Add(this.ribbonButton7);
			this.rbbUebertragen.DropDownItems.Add(this.ribbonButton9);
			this.rbbUebertragen.DropDownItems.Add(this.ribbonButton10);
			this.rbbUebertragen.DropDownItems.Add(this.ribbonButton11);
			this.rbbUebertragen.DropDownItems.Add(this.ribbonButton12);
			this.rbbUebertragen.DropDownItems.Add(this.ribbonButton13);
			this.rbbUebertragen.DropDownItems.Add(this.ribbonButton14);
			this.rbbUebertragen.Image = ((System.Drawing.Image)(resources.GetObject("rbbUebertragen.Image")));
			this.rbbUebertragen.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbbUebertragen.SmallImage")));
			resources.ApplyResources(this.rbbUebertragen, "rbbUebertragen");
			this.rbbUebertragen.Click += new System.EventHandler(this.RbbUebertragen_Click);
			// 
			// ribbonButton7
			// 
			this.ribbonButton7.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton7.Image")));
			this.ribbonButton7.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton7.SmallImage")));
			// 
			// ribbonButton9
			// 
			this.ribbonButton9.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton9.Image")));
			this.ribbonButton9.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton9.SmallImage")));
			resources.ApplyResources(this.ribbonButton9, "ribbonButton9");
			// 
			// ribbonButton10
			// 
			this.ribbonButton10.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton10.Image")));
			this.ribbonButton10.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton10.SmallImage")));
			resources.ApplyResources(this.ribbonButton10, "ribbonButton10");
			// 
			// ribbonButton11
			// 
			this.ribbonButton11.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton11.Image")));
			this.ribbonButton11.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton11.SmallImage")));
			resources.ApplyResources(this.ribbonButton11, "ribbonButton11");
			// 
			// ribbonButton12
			// 
			this.ribbonButton12.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton12.Image")));
			this.ribbonButton12.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton12.SmallImage")));
			resources.ApplyResources(this.ribbonButton12, "ribbonButton12");
			// 
			// ribbonButton13
			// 
			this.ribbonButton13.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton13.Image")));
			this.ribbonButton13.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton13.SmallImage")));
			resources.ApplyResources(this.ribbonButton13, "ribbonButton13");
			// 
			// ribbonButton14
			// 
			this.ribbonButton14.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton14.Image")));
			this.ribbonButton14.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton14.SmallImage")));
			resources.ApplyResources(this.ribbonButton14, "ribbonButton14");
			// 
			// rbbShowProcessList
			// 
			this.rbbShowProcessList.Image = ((System.Drawing.Image)(resources.GetObject("rbbShowProcessList.Image")));
			this.rbbShowProcessList.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbbShowProcessList.SmallImage")));
			resources.ApplyResources(this.rbbShowProcessList, "rbbShowProcessList");
			this.rbbShowProcessList.Click += new System.EventHandler(this.RbbShowProcessList_Click);
			// 
			// rbnDatenEdit
			// 
			this.rbnDatenEdit.ButtonMoreVisible = false;
			this.rbnDatenEdit.Items.Add(this.rbbEndbearbeitung);
			this.rbnDatenEdit.Items.Add(this.rbbSetStdMarker);
			this.rbnDatenEdit.Items.Add(this.rbbAdjustWireLength);
			this.rbnDatenEdit.Items.Add(this.rbbQuantity);
			this.rbnDatenEdit.Items.Add(this.rbbMMavg);
			this.rbnDatenEdit.Items.Add(this.rbbColor);
			this.rbnDatenEdit.Items.Add(this.rbbCrimpLength);
			resources.ApplyResources(this.rbnDatenEdit, "rbnDatenEdit");
			// 
			// rbbEndbearbeitung
			// 
			this.rbbEndbearbeitung.DropDownItems.Add(this.ribbonButton17);
			this.rbbEndbearbeitung.Image = global::WPC.Properties.Resources.endbearbeitung32;
			this.rbbEndbearbeitung.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbbEndbearbeitung.SmallImage")));
			resources.ApplyResources(this.rbbEndbearbeitung, "rbbEndbearbeitung");
			this.rbbEndbearbeitung.Click += new System.EventHandler(this.RbbEndbearbeitung_Click);
			// 
			// ribbonButton17
			// 
			this.ribbonButton17.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton17.Image")));
			this.ribbonButton17.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton17.SmallImage")));
			resources.ApplyResources(this.ribbonButton17, "ribbonButton17");
			// 
			// rbbSetStdMarker
			// 
			this.rbbSetStdMarker.DropDownItems.Add(this.ribbonButton18);
			this.rbbSetStdMarker.Image = ((System.Drawing.Image)(resources.GetObject("rbbSetStdMarker.Image")));
			this.rbbSetStdMarker.MaximumSize = new System.Drawing.Size(64, 64);
			this.rbbSetStdMarker.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbbSetStdMarker.SmallImage")));
			resources.ApplyResources(this.rbbSetStdMarker, "rbbSetStdMarker");
			this.rbbSetStdMarker.Click += new System.EventHandler(this.RbbSetStdMarker_Click);
			// 
			// ribbonButton18
			// 
			this.ribbonButton18.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton18.Image")));
			this.ribbonButton18.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton18.SmallImage")));
			resources.ApplyResources(this.ribbonButton18, "ribbonButton18");
			// 
			// rbbAdjustWireLength
			// 
			this.rbbAdjustWireLength.Image = ((System.Drawing.Image)(resources.GetObject("rbbAdjustWireLength.Image")));
			this.rbbAdjustWireLength.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbbAdjustWireLength.SmallImage")));
			resources.ApplyResources(this.rbbAdjustWireLength, "rbbAdjustWireLength");
			this.rbbAdjustWireLength.Click += new System.EventHandler(this.RbbAdjustWireLength_Click);
			// 
			// rbbQuantity
			// 
			this.rbbQuantity.Image = ((System.Drawing.Image)(resources.GetObject("rbbQuantity.Image")));
			this.rbbQuantity.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbbQuantity.SmallImage")));
			resources.ApplyResources(this.rbbQuantity, "rbbQuantity");
			this.rbbQuantity.Click += new System.EventHandler(this.RbbQuantity_Click);
			// 
			// rbbMMavg
			// 
			this.rbbMMavg.Image = global::WPC.Properties.Resources.laenge32;
			this.rbbMMavg.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbbMMavg.SmallImage")));
			resources.ApplyResources(this.rbbMMavg, "rbbMMavg");
			this.rbbMMavg.Click += new System.EventHandler(this.RbbMMavg_Click);
			// 
			// rbbColor
			// 
			this.rbbColor.Image = ((System.Drawing.Image)(resources.GetObject("rbbColor.Image")));
			this.rbbColor.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbbColor.SmallImage")));
			resources.ApplyResources(this.rbbColor, "rbbColor");
			this.rbbColor.Click += new System.EventHandler(this.RbbColor_Click);
			// 
			// rbbCrimpLength
			// 
			this.rbbCrimpLength.Image = ((System.Drawing.Image)(resources.GetObject("rbbCrimpLength.Image")));
			this.rbbCrimpLength.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbbCrimpLength.SmallImage")));
			resources.ApplyResources(this.rbbCrimpLength, "rbbCrimpLength");
			this.rbbCrimpLength.Visible = false;
			this.rbbCrimpLength.Click += new System.EventHandler(this.RbbCrimpLength_Click);
			// 
			// ribbonPanel1
			// 
			this.ribbonPanel1.Items.Add(this.rbbEndTreatment);
			resources.ApplyResources(this.ribbonPanel1, "ribbonPanel1");
			// 
			// rbbEndTreatment
			// 
			this.rbbEndTreatment.Image = ((System.Drawing.Image)(resources.GetObject("rbbEndTreatment.Image")));
			this.rbbEndTreatment.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbbEndTreatment.SmallImage")));
			resources.ApplyResources(this.rbbEndTreatment, "rbbEndTreatment");
			this.rbbEndTreatment.Click += new System.EventHandler(this.RbbEndTreatment_Click);
			// 
			// rbnTabSystem
			// 
			this.rbnTabSystem.Panels.Add(pnlSettings);
			this.rbnTabSystem.Panels.Add(this.rbnInfo);
			resources.ApplyResources(this.rbnTabSystem, "rbnTabSystem");
			// 
			// rbnInfo
			// 
			this.rbnInfo.ButtonMoreEnabled = false;
			this.rbnInfo.ButtonMoreVisible = false;
			this.rbnInfo.Items.Add(this.rbbInfo);
			resources.ApplyResources(this.rbnInfo, "rbnInfo");
			// 
			// rbbInfo
			// 
			this.rbbInfo.Image = ((System.Drawing.Image)(resources.GetObject("rbbInfo.Image")));
			this.rbbInfo.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbbInfo.SmallImage")));
			resources.ApplyResources(this.rbbInfo, "rbbInfo");
			this.rbbInfo.Click += new System.EventHandler(this.RbbInfo_Click);
			this.rbbInfo.CanvasChanged += new System.EventHandler(this.RbbInfo_Click);
			// 
			// rbnDataTransfer
			// 
			resources.ApplyResources(this.rbnDataTransfer, "rbnDataTransfer");
			// 
			// rbbUpdateTool
			// 
			this.rbbUpdateTool.Image = ((System.Drawing.Image)(resources.GetObject("rbbUpdateTool.Image")));
			this.rbbUpdateTool.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbbUpdateTool.SmallImage")));
			// 
			// rbbWPCDevice
			// 
			this.rbbWPCDevice.Image = ((System.Drawing.Image)(resources.GetObject("rbbWPCDevice.Image")));
			this.rbbWPCDevice.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbbWPCDevice.SmallImage")));
			// 
			// WPCRibbon
			// 
			resources.ApplyResources(this.WPCRibbon, "WPCRibbon");
			this.WPCRibbon.BackColor = System.Drawing.Color.WhiteSmoke;
			this.WPCRibbon.CaptionBarVisible = false;
			this.WPCRibbon.CausesValidation = false;
			this.WPCRibbon.ForeColor = System.Drawing.Color.White;
			this.WPCRibbon.Minimized = false;
			this.WPCRibbon.Name = "WPCRibbon";
			// 
			// WPCRibbon.OrbDropDown
			// 
			this.WPCRibbon.OrbDropDown.BorderRoundness = 8;
			this.WPCRibbon.OrbDropDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("WPCRibbon.OrbDropDown.Dock")));
			this.WPCRibbon.OrbDropDown.Location = ((System.Drawing.Point)(resources.GetObject("WPCRibbon.OrbDropDown.Location")));
			this.WPCRibbon.OrbDropDown.Name = "";
			this.WPCRibbon.OrbDropDown.Size = ((System.Drawing.Size)(resources.GetObject("WPCRibbon.OrbDropDown.Size")));
			this.WPCRibbon.OrbDropDown.TabIndex = ((int)(resources.GetObject("WPCRibbon.OrbDropDown.TabIndex")));
			this.WPCRibbon.OrbImage = null;
			this.WPCRibbon.OrbStyle = System.Windows.Forms.RibbonOrbStyle.Office_2013;
			this.WPCRibbon.OrbText = "";
			this.WPCRibbon.OrbVisible = false;
			this.WPCRibbon.QuickAcessToolbar.Visible = false;
			this.WPCRibbon.RibbonTabFont = new System.Drawing.Font("Trebuchet MS", 9F);
			this.WPCRibbon.Tabs.Add(this.rbnTabProjekt);
			this.WPCRibbon.Tabs.Add(this.rbnTabSystem);
			this.WPCRibbon.TabsMargin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.WPCRibbon.ThemeColor = System.Windows.Forms.RibbonTheme.Blue;
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.picBMin);
			this.panel1.Controls.Add(this.picBoxMax);
			this.panel1.Controls.Add(this.picBoxClose);
			this.panel1.Name = "panel1";
			// 
			// picBMin
			// 
			resources.ApplyResources(this.picBMin, "picBMin");
			this.picBMin.Name = "picBMin";
			this.picBMin.TabStop = false;
			this.picBMin.Click += new System.EventHandler(this.PicBMin_Click);
			// 
			// picBoxMax
			// 
			resources.ApplyResources(this.picBoxMax, "picBoxMax");
			this.picBoxMax.Name = "picBoxMax";
			this.picBoxMax.TabStop = false;
			this.picBoxMax.Click += new System.EventHandler(this.PicBoxMax_Click);
			// 
			// picBoxClose
			// 
			resources.ApplyResources(this.picBoxClose, "picBoxClose");
			this.picBoxClose.Name = "picBoxClose";
			this.picBoxClose.TabStop = false;
			this.picBoxClose.Click += new System.EventHandler(this.PicBoxClose_Click);
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Controls.Add(this.btnRedo);
			this.panel2.Controls.Add(this.btnUndo);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.cmbUserFilter);
			this.panel2.Controls.Add(this.btnPdfFile);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.txtBPdfFile);
			this.panel2.Controls.Add(this.btnSelectAll);
			this.panel2.Controls.Add(this.pnlProcessView);
			this.panel2.Controls.Add(this.btnEdit);
			this.panel2.Controls.Add(this.lblProjektName);
			this.panel2.Controls.Add(this.txtBProjectName);
			this.panel2.Controls.Add(this.btnAutoSort);
			this.panel2.Controls.Add(this.btnDown);
			this.panel2.Controls.Add(this.btnUp);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.btnDeleteWire);
			this.panel2.Controls.Add(this.btnReplaceWire);
			this.panel2.Controls.Add(this.btnAddWire);
			this.panel2.Controls.Add(this.dataGridView);
			this.panel2.Name = "panel2";
			this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel2_Paint);
			// 
			// btnRedo
			// 
			resources.ApplyResources(this.btnRedo, "btnRedo");
			this.btnRedo.Image = global::WPC.Properties.Resources.redo_Icon;
			this.btnRedo.Name = "btnRedo";
			this.btnRedo.UseVisualStyleBackColor = true;
			this.btnRedo.Click += new System.EventHandler(this.BtnRedo_Click);
			// 
			// btnUndo
			// 
			resources.ApplyResources(this.btnUndo, "btnUndo");
			this.btnUndo.Image = global::WPC.Properties.Resources.undoIcon;
			this.btnUndo.Name = "btnUndo";
			this.btnUndo.UseVisualStyleBackColor = true;
			this.btnUndo.Click += new System.EventHandler(this.BtnUndo_Click);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// cmbUserFilter
			// 
			this.cmbUserFilter.FormattingEnabled = true;
			this.cmbUserFilter.Items.AddRange(new object[] {
            resources.GetString("cmbUserFilter.Items"),
            resources.GetString("cmbUserFilter.Items1"),
            resources.GetString("cmbUserFilter.Items2"),
            resources.GetString("cmbUserFilter.Items3"),
            resources.GetString("cmbUserFilter.Items4"),
            resources.GetString("cmbUserFilter.Items5")});
			resources.ApplyResources(this.cmbUserFilter, "cmbUserFilter");
			this.cmbUserFilter.Name = "cmbUserFilter";
			// 
			// btnPdfFile
			// 
			resources.ApplyResources(this.btnPdfFile, "btnPdfFile");
			this.btnPdfFile.Name = "btnPdfFile";
			this.btnPdfFile.UseVisualStyleBackColor = true;
			this.btnPdfFile.Click += new System.EventHandler(this.BtnPdfFile_Click);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// txtBPdfFile
			// 
			resources.ApplyResources(this.txtBPdfFile, "txtBPdfFile");
			this.txtBPdfFile.Name = "txtBPdfFile";
			this.txtBPdfFile.TextChanged += new System.EventHandler(this.TxtBPdfFile_TextChanged);
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.UseVisualStyleBackColor = false;
			this.btnSelectAll.Click += new System.EventHandler(this.BtnSelectAll_Click);
			// 
			// pnlProcessView
			// 
			this.pnlProcessView.Controls.Add(this.progressBar1);
			resources.ApplyResources(this.pnlProcessView, "pnlProcessView");
			this.pnlProcessView.Name = "pnlProcessView";
			// 
			// progressBar1
			// 
			resources.ApplyResources(this.progressBar1, "progressBar1");
			this.progressBar1.Name = "progressBar1";
			// 
			// btnEdit
			// 
			resources.ApplyResources(this.btnEdit, "btnEdit");
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new System.EventHandler(this.BtnReplace_Click);
			// 
			// lblProjektName
			// 
			resources.ApplyResources(this.lblProjektName, "lblProjektName");
			this.lblProjektName.Name = "lblProjektName";
			// 
			// txtBProjectName
			// 
			resources.ApplyResources(this.txtBProjectName, "txtBProjectName");
			this.txtBProjectName.Name = "txtBProjectName";
			this.txtBProjectName.TextChanged += new System.EventHandler(this.TxtBProjectName_TextChanged);
			this.txtBProjectName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtBProjectName_KeyPress);
			this.txtBProjectName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtBProjectName_KeyUp);
			// 
			// btnAutoSort
			// 
			resources.ApplyResources(this.btnAutoSort, "btnAutoSort");
			this.btnAutoSort.Name = "btnAutoSort";
			this.btnAutoSort.UseVisualStyleBackColor = true;
			this.btnAutoSort.Click += new System.EventHandler(this.BtnAutoSort_Click);
			// 
			// btnDown
			// 
			resources.ApplyResources(this.btnDown, "btnDown");
			this.btnDown.Name = "btnDown";
			this.btnDown.UseVisualStyleBackColor = true;
			this.btnDown.Click += new System.EventHandler(this.BtnUpDown_Click);
			// 
			// btnUp
			// 
			resources.ApplyResources(this.btnUp, "btnUp");
			this.btnUp.Name = "btnUp";
			this.btnUp.UseVisualStyleBackColor = true;
			this.btnUp.Click += new System.EventHandler(this.BtnUpDown_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// btnDeleteWire
			// 
			resources.ApplyResources(this.btnDeleteWire, "btnDeleteWire");
			this.btnDeleteWire.Name = "btnDeleteWire";
			this.btnDeleteWire.UseVisualStyleBackColor = true;
			this.btnDeleteWire.Click += new System.EventHandler(this.BtnDelete_Click);
			// 
			// btnReplaceWire
			// 
			resources.ApplyResources(this.btnReplaceWire, "btnReplaceWire");
			this.btnReplaceWire.Name = "btnReplaceWire";
			this.btnReplaceWire.UseVisualStyleBackColor = true;
			this.btnReplaceWire.Click += new System.EventHandler(this.BtnReplace_Click);
			// 
			// btnAddWire
			// 
			resources.ApplyResources(this.btnAddWire, "btnAddWire");
			this.btnAddWire.Name = "btnAddWire";
			this.btnAddWire.UseVisualStyleBackColor = true;
			this.btnAddWire.Click += new System.EventHandler(this.BtnAdd_Click);
			// 
			// dataGridView
			// 
			this.dataGridView.AllowUserToDeleteRows = false;
			resources.ApplyResources(this.dataGridView, "dataGridView");
			this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColFunktionaleZuordnung,
            this.ColAnlage,
            this.ColAufstellungsort,
            this.ColEinbauort,
            this.ColBMK,
            this.ColUntergeordnetesBMK,
            this.ColWireLength,
            this.ColWireCount,
            this.ColDiameter,
            this.ColWireColor,
            this.ColNameAnschlussQ,
            this.ColText,
            this.ColFunktionaleZuordnungZiel,
            this.ColAufstellungsortZiel,
            this.ColAnlageZiel,
            this.ColEinbauortZiel,
            this.ColBMKZiel,
            this.ColUntergeordnetesBMKZiel,
            this.ColAnschlussname,
            this.ColBeschriftungstextZiel,
            this.ColMarkerTyp,
            this.ColTextPosition,
            this.ColMarkerCount,
            this.ColStrippingLength,
            this.ColWireProcessingSource,
            this.ColWireProcessingEnd,
            this.ColAEHColor,
            this.ColAEHLength,
            this.ColDiameterAWG,
            this.ColWireLengthinZoll,
            this.ColLeiterIDE3,
            this.ColSignalName,
            this.ColInternalBMKSource,
            this.ColInternalBMKTarget,
            this.ColBuendelInfo,
            this.Colindividueller_Parameter_1,
            this.Colindividueller_Parameter_2,
            this.Colindividueller_Parameter_3,
            this.Colindividueller_Parameter_4,
            this.Colindividueller_Parameter_5,
            this.Colindividueller_Parameter_6,
            this.Colindividueller_Parameter_7,
            this.Colindividueller_Parameter_8,
            this.Colindividueller_Parameter_9,
            this.Colindividueller_Parameter_10,
            this.sAbisolierLaengeZiel,
            this.sLaengeAderendHuelseZiel,
            this.Dimension,
            this.Dimension_Ziel});
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.ReadOnly = true;
			this.dataGridView.RowHeadersVisible = false;
			this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView.TabStop = false;
			this.dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellContentClick);
			this.dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellDoubleClick);
			this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellEnter);
			this.dataGridView.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.DataGridView_SortCompare);
			this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataGridView_KeyDown);
			this.dataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragDataGrid_MouseDown);
			this.dataGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DragDataGrid_MouseMove);
			this.dataGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DragDataGrid_MouseUp);
			// 
			// ColFunktionaleZuordnung
			// 
			this.ColFunktionaleZuordnung.DataPropertyName = "sFunktionaleZuordnung";
			resources.ApplyResources(this.ColFunktionaleZuordnung, "ColFunktionaleZuordnung");
			this.ColFunktionaleZuordnung.Name = "ColFunktionaleZuordnung";
			this.ColFunktionaleZuordnung.ReadOnly = true;
			// 
			// ColAnlage
			// 
			this.ColAnlage.DataPropertyName = "sAnlage";
			resources.ApplyResources(this.ColAnlage, "ColAnlage");
			this.ColAnlage.Name = "ColAnlage";
			this.ColAnlage.ReadOnly = true;
			// 
			// ColAufstellungsort
			// 
			this.ColAufstellungsort.DataPropertyName = "sAufstellungsort";
			resources.ApplyResources(this.ColAufstellungsort, "ColAufstellungsort");
			this.ColAufstellungsort.Name = "ColAufstellungsort";
			this.ColAufstellungsort.ReadOnly = true;
			// 
			// ColEinbauort
			// 
			this.ColEinbauort.DataPropertyName = "sEinbauort";
			resources.ApplyResources(this.ColEinbauort, "ColEinbauort");
			this.ColEinbauort.Name = "ColEinbauort";
			this.ColEinbauort.ReadOnly = true;
			// 
			// ColBMK
			// 
			this.ColBMK.DataPropertyName = "sBMK";
			resources.ApplyResources(this.ColBMK, "ColBMK");
			this.ColBMK.Name = "ColBMK";
			this.ColBMK.ReadOnly = true;
			// 
			// ColUntergeordnetesBMK
			// 
			this.ColUntergeordnetesBMK.DataPropertyName = "sBMKUntergeodnet";
			resources.ApplyResources(this.ColUntergeordnetesBMK, "ColUntergeordnetesBMK");
			this.ColUntergeordnetesBMK.Name = "ColUntergeordnetesBMK";
			this.ColUntergeordnetesBMK.ReadOnly = true;
			// 
			// ColWireLength
			// 
			this.ColWireLength.DataPropertyName = "skabellaenge_mm";
			resources.ApplyResources(this.ColWireLength, "ColWireLength");
			this.ColWireLength.Name = "ColWireLength";
			this.ColWireLength.ReadOnly = true;
			// 
			// ColWireCount
			// 
			this.ColWireCount.DataPropertyName = "sAnzahlKabel";
			resources.ApplyResources(this.ColWireCount, "ColWireCount");
			this.ColWireCount.Name = "ColWireCount";
			this.ColWireCount.ReadOnly = true;
			// 
			// ColDiameter
			// 
			this.ColDiameter.DataPropertyName = "sQuerschnitt";
			resources.ApplyResources(this.ColDiameter, "ColDiameter");
			this.ColDiameter.Name = "ColDiameter";
			this.ColDiameter.ReadOnly = true;
			// 
			// ColWireColor
			// 
			this.ColWireColor.DataPropertyName = "sFarbe";
			resources.ApplyResources(this.ColWireColor, "ColWireColor");
			this.ColWireColor.Name = "ColWireColor";
			this.ColWireColor.ReadOnly = true;
			this.ColWireColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// ColNameAnschlussQ
			// 
			this.ColNameAnschlussQ.DataPropertyName = "sNameZielanschluss";
			resources.ApplyResources(this.ColNameAnschlussQ, "ColNameAnschlussQ");
			this.ColNameAnschlussQ.Name = "ColNameAnschlussQ";
			this.ColNameAnschlussQ.ReadOnly = true;
			// 
			// ColText
			// 
			this.ColText.DataPropertyName = "sQuelleBeschriftung";
			resources.ApplyResources(this.ColText, "ColText");
			this.ColText.Name = "ColText";
			this.ColText.ReadOnly = true;
			// 
			// ColFunktionaleZuordnungZiel
			// 
			this.ColFunktionaleZuordnungZiel.DataPropertyName = "sFunktionaleZuordnungZiel";
			resources.ApplyResources(this.ColFunktionaleZuordnungZiel, "ColFunktionaleZuordnungZiel");
			this.ColFunktionaleZuordnungZiel.Name = "ColFunktionaleZuordnungZiel";
			this.ColFunktionaleZuordnungZiel.ReadOnly = true;
			// 
			// ColAufstellungsortZiel
			// 
			this.ColAufstellungsortZiel.DataPropertyName = "sAufstellungsortZiel";
			resources.ApplyResources(this.ColAufstellungsortZiel, "ColAufstellungsortZiel");
			this.ColAufstellungsortZiel.Name = "ColAufstellungsortZiel";
			this.ColAufstellungsortZiel.ReadOnly = true;
			// 
			// ColAnlageZiel
			// 
			this.ColAnlageZiel.DataPropertyName = "sAnlageZiel";
			resources.ApplyResources(this.ColAnlageZiel, "ColAnlageZiel");
			this.ColAnlageZiel.Name = "ColAnlageZiel";
			this.ColAnlageZiel.ReadOnly = true;
			// 
			// ColEinbauortZiel
			// 
			this.ColEinbauortZiel.DataPropertyName = "sEinbauortZiel";
			resources.ApplyResources(this.ColEinbauortZiel, "ColEinbauortZiel");
			this.ColEinbauortZiel.Name = "ColEinbauortZiel";
			this.ColEinbauortZiel.ReadOnly = true;
			// 
			// ColBMKZiel
			// 
			this.ColBMKZiel.DataPropertyName = "sBMKZiel";
			resources.ApplyResources(this.ColBMKZiel, "ColBMKZiel");
			this.ColBMKZiel.Name = "ColBMKZiel";
			this.ColBMKZiel.ReadOnly = true;
			// 
			// ColUntergeordnetesBMKZiel
			// 
			this.ColUntergeordnetesBMKZiel.DataPropertyName = "sBMKUntergeodnetZiel";
			resources.ApplyResources(this.ColUntergeordnetesBMKZiel, "ColUntergeordnetesBMKZiel");
			this.ColUntergeordnetesBMKZiel.Name = "ColUntergeordnetesBMKZiel";
			this.ColUntergeordnetesBMKZiel.ReadOnly = true;
			// 
			// ColAnschlussname
			// 
			this.ColAnschlussname.DataPropertyName = "sNameZielanschlussZiel";
			resources.ApplyResources(this.ColAnschlussname, "ColAnschlussname");
			this.ColAnschlussname.Name = "ColAnschlussname";
			this.ColAnschlussname.ReadOnly = true;
			// 
			// ColBeschriftungstextZiel
			// 
			this.ColBeschriftungstextZiel.DataPropertyName = "sZielBeschriftung";
			resources.ApplyResources(this.ColBeschriftungstextZiel, "ColBeschriftungstextZiel");
			this.ColBeschriftungstextZiel.Name = "ColBeschriftungstextZiel";
			this.ColBeschriftungstextZiel.ReadOnly = true;
			// 
			// ColMarkerTyp
			// 
			this.ColMarkerTyp.DataPropertyName = "sMarkerTyp";
			resources.ApplyResources(this.ColMarkerTyp, "ColMarkerTyp");
			this.ColMarkerTyp.Name = "ColMarkerTyp";
			this.ColMarkerTyp.ReadOnly = true;
			this.ColMarkerTyp.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// ColTextPosition
			// 
			this.ColTextPosition.DataPropertyName = "sBeschriftungsPos";
			resources.ApplyResources(this.ColTextPosition, "ColTextPosition");
			this.ColTextPosition.Name = "ColTextPosition";
			this.ColTextPosition.ReadOnly = true;
			this.ColTextPosition.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// ColMarkerCount
			// 
			this.ColMarkerCount.DataPropertyName = "sAnzahlMarker";
			resources.ApplyResources(this.ColMarkerCount, "ColMarkerCount");
			this.ColMarkerCount.Name = "ColMarkerCount";
			this.ColMarkerCount.ReadOnly = true;
			// 
			// ColStrippingLength
			// 
			this.ColStrippingLength.DataPropertyName = "sAbisolierLaenge";
			resources.ApplyResources(this.ColStrippingLength, "ColStrippingLength");
			this.ColStrippingLength.Name = "ColStrippingLength";
			this.ColStrippingLength.ReadOnly = true;
			// 
			// ColWireProcessingSource
			// 
			this.ColWireProcessingSource.DataPropertyName = "sLeiterEndBearbeitung_Quelle";
			resources.ApplyResources(this.ColWireProcessingSource, "ColWireProcessingSource");
			this.ColWireProcessingSource.Name = "ColWireProcessingSource";
			this.ColWireProcessingSource.ReadOnly = true;
			this.ColWireProcessingSource.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// ColWireProcessingEnd
			// 
			this.ColWireProcessingEnd.DataPropertyName = "sLeiterEndBearbeitung_Ziel";
			resources.ApplyResources(this.ColWireProcessingEnd, "ColWireProcessingEnd");
			this.ColWireProcessingEnd.Name = "ColWireProcessingEnd";
			this.ColWireProcessingEnd.ReadOnly = true;
			// 
			// ColAEHColor
			// 
			this.ColAEHColor.DataPropertyName = "sFarbAderendHuelse";
			resources.ApplyResources(this.ColAEHColor, "ColAEHColor");
			this.ColAEHColor.Name = "ColAEHColor";
			this.ColAEHColor.ReadOnly = true;
			this.ColAEHColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// ColAEHLength
			// 
			this.ColAEHLength.DataPropertyName = "sLaengeAderendHuelse";
			resources.ApplyResources(this.ColAEHLength, "ColAEHLength");
			this.ColAEHLength.Name = "ColAEHLength";
			this.ColAEHLength.ReadOnly = true;
			// 
			// ColDiameterAWG
			// 
			this.ColDiameterAWG.DataPropertyName = "sQuerschnitt_AWG";
			resources.ApplyResources(this.ColDiameterAWG, "ColDiameterAWG");
			this.ColDiameterAWG.Name = "ColDiameterAWG";
			this.ColDiameterAWG.ReadOnly = true;
			// 
			// ColWireLengthinZoll
			// 
			this.ColWireLengthinZoll.DataPropertyName = "skabellaenge_Zoll";
			resources.ApplyResources(this.ColWireLengthinZoll, "ColWireLengthinZoll");
			this.ColWireLengthinZoll.Name = "ColWireLengthinZoll";
			this.ColWireLengthinZoll.ReadOnly = true;
			// 
			// ColLeiterIDE3
			// 
			resources.ApplyResources(this.ColLeiterIDE3, "ColLeiterIDE3");
			this.ColLeiterIDE3.Name = "ColLeiterIDE3";
			this.ColLeiterIDE3.ReadOnly = true;
			// 
			// ColSignalName
			// 
			resources.ApplyResources(this.ColSignalName, "ColSignalName");
			this.ColSignalName.Name = "ColSignalName";
			this.ColSignalName.ReadOnly = true;
			// 
			// ColInternalBMKSource
			// 
			resources.ApplyResources(this.ColInternalBMKSource, "ColInternalBMKSource");
			this.ColInternalBMKSource.Name = "ColInternalBMKSource";
			this.ColInternalBMKSource.ReadOnly = true;
			// 
			// ColInternalBMKTarget
			// 
			resources.ApplyResources(this.ColInternalBMKTarget, "ColInternalBMKTarget");
			this.ColInternalBMKTarget.Name = "ColInternalBMKTarget";
			this.ColInternalBMKTarget.ReadOnly = true;
			// 
			// ColBuendelInfo
			// 
			resources.ApplyResources(this.ColBuendelInfo, "ColBuendelInfo");
			this.ColBuendelInfo.Name = "ColBuendelInfo";
			this.ColBuendelInfo.ReadOnly = true;
			// 
			// Colindividueller_Parameter_1
			// 
			resources.ApplyResources(this.Colindividueller_Parameter_1, "Colindividueller_Parameter_1");
			this.Colindividueller_Parameter_1.Name = "Colindividueller_Parameter_1";
			this.Colindividueller_Parameter_1.ReadOnly = true;
			// 
			// Colindividueller_Parameter_2
			// 
			resources.ApplyResources(this.Colindividueller_Parameter_2, "Colindividueller_Parameter_2");
			this.Colindividueller_Parameter_2.Name = "Colindividueller_Parameter_2";
			this.Colindividueller_Parameter_2.ReadOnly = true;
			// 
			// Colindividueller_Parameter_3
			// 
			resources.ApplyResources(this.Colindividueller_Parameter_3, "Colindividueller_Parameter_3");
			this.Colindividueller_Parameter_3.Name = "Colindividueller_Parameter_3";
			this.Colindividueller_Parameter_3.ReadOnly = true;
			// 
			// Colindividueller_Parameter_4
			// 
			resources.ApplyResources(this.Colindividueller_Parameter_4, "Colindividueller_Parameter_4");
			this.Colindividueller_Parameter_4.Name = "Colindividueller_Parameter_4";
			this.Colindividueller_Parameter_4.ReadOnly = true;
			// 
			// Colindividueller_Parameter_5
			// 
			resources.ApplyResources(this.Colindividueller_Parameter_5, "Colindividueller_Parameter_5");
			this.Colindividueller_Parameter_5.Name = "Colindividueller_Parameter_5";
			this.Colindividueller_Parameter_5.ReadOnly = true;
			// 
			// Colindividueller_Parameter_6
			// 
			resources.ApplyResources(this.Colindividueller_Parameter_6, "Colindividueller_Parameter_6");
			this.Colindividueller_Parameter_6.Name = "Colindividueller_Parameter_6";
			this.Colindividueller_Parameter_6.ReadOnly = true;
			// 
			// Colindividueller_Parameter_7
			// 
			resources.ApplyResources(this.Colindividueller_Parameter_7, "Colindividueller_Parameter_7");
			this.Colindividueller_Parameter_7.Name = "Colindividueller_Parameter_7";
			this.Colindividueller_Parameter_7.ReadOnly = true;
			// 
			// Colindividueller_Parameter_8
			// 
			resources.ApplyResources(this.Colindividueller_Parameter_8, "Colindividueller_Parameter_8");
			this.Colindividueller_Parameter_8.Name = "Colindividueller_Parameter_8";
			this.Colindividueller_Parameter_8.ReadOnly = true;
			// 
			// Colindividueller_Parameter_9
			// 
			resources.ApplyResources(this.Colindividueller_Parameter_9, "Colindividueller_Parameter_9");
			this.Colindividueller_Parameter_9.Name = "Colindividueller_Parameter_9";
			this.Colindividueller_Parameter_9.ReadOnly = true;
			// 
			// Colindividueller_Parameter_10
			// 
			resources.ApplyResources(this.Colindividueller_Parameter_10, "Colindividueller_Parameter_10");
			this.Colindividueller_Parameter_10.Name = "Colindividueller_Parameter_10";
			this.Colindividueller_Parameter_10.ReadOnly = true;
			// 
			// sAbisolierLaengeZiel
			// 
			resources.ApplyResources(this.sAbisolierLaengeZiel, "sAbisolierLaengeZiel");
			this.sAbisolierLaengeZiel.Name = "sAbisolierLaengeZiel";
			this.sAbisolierLaengeZiel.ReadOnly = true;
			// 
			// sLaengeAderendHuelseZiel
			// 
			resources.ApplyResources(this.sLaengeAderendHuelseZiel, "sLaengeAderendHuelseZiel");
			this.sLaengeAderendHuelseZiel.Name = "sLaengeAderendHuelseZiel";
			this.sLaengeAderendHuelseZiel.ReadOnly = true;
			// 
			// Dimension
			// 
			resources.ApplyResources(this.Dimension, "Dimension");
			this.Dimension.Name = "Dimension";
			this.Dimension.ReadOnly = true;
			// 
			// Dimension_Ziel
			// 
			resources.ApplyResources(this.Dimension_Ziel, "Dimension_Ziel");
			this.Dimension_Ziel.Name = "Dimension_Ziel";
			this.Dimension_Ziel.ReadOnly = true;
			// 
			// saveFileDialogWPC
			// 
			this.saveFileDialogWPC.DefaultExt = "wpc";
			resources.ApplyResources(this.saveFileDialogWPC, "saveFileDialogWPC");
			this.saveFileDialogWPC.RestoreDirectory = true;
			// 
			// openFileDialogWPC
			// 
			this.openFileDialogWPC.DefaultExt = "wpc";
			resources.ApplyResources(this.openFileDialogWPC, "openFileDialogWPC");
			// 
			// ribbonButton3
			// 
			this.ribbonButton3.DropDownItems.Add(this.ribbonButton7);
			this.ribbonButton3.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton3.Image")));
			this.ribbonButton3.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton3.SmallImage")));
			resources.ApplyResources(this.ribbonButton3, "ribbonButton3");
			// 
			// ribbonButton8
			// 
			this.ribbonButton8.DropDownItems.Add(this.ribbonButton7);
			this.ribbonButton8.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton8.Image")));
			this.ribbonButton8.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton8.SmallImage")));
			resources.ApplyResources(this.ribbonButton8, "ribbonButton8");
			// 
			// ribbonButton20
			// 
			this.ribbonButton20.DropDownItems.Add(this.ribbonButton19);
			this.ribbonButton20.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton20.Image")));
			this.ribbonButton20.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton20.SmallImage")));
			resources.ApplyResources(this.ribbonButton20, "ribbonButton20");
			// 
			// openFileDialogPdfFile
			// 
			this.openFileDialogPdfFile.DefaultExt = "pdf";
			resources.ApplyResources(this.openFileDialogPdfFile, "openFileDialogPdfFile");
			// 
			// openFileDialogEPLAN
			// 
			this.openFileDialogEPLAN.DefaultExt = "txt";
			resources.ApplyResources(this.openFileDialogEPLAN, "openFileDialogEPLAN");
			// 
			// ribbonTab1
			// 
			resources.ApplyResources(this.ribbonTab1, "ribbonTab1");
			// 
			// eplanMerkmaleBindingSource
			// 
			this.eplanMerkmaleBindingSource.DataSource = typeof(WPC.Merkmale);
			// 
			// WPCMainFrm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.WPCRibbon);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "WPCMainFrm";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WPCMainFrm_FormClosed);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picBMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxClose)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.pnlProcessView.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eplanMerkmaleBindingSource)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
