namespace WPC
{
    partial class FormBeschriftung
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBeschriftung));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAbbruch = new System.Windows.Forms.Button();
            this.tbcSettings = new System.Windows.Forms.TabControl();
            this.tbpMarker = new System.Windows.Forms.TabPage();
            this.gbxMarkerPosion = new System.Windows.Forms.GroupBox();
            this.ckbZiel = new System.Windows.Forms.CheckBox();
            this.ckbQuelle = new System.Windows.Forms.CheckBox();
            this.grpbDefaultMarker = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbMarkerTyp6_00Wire = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbMarkerTyp4_00Wire = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbMarkerTyp50_00Wire = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbMarkerTyp35_00Wire = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbMarkerTyp25_00Wire = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbMarkerTyp16_00Wire = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbMarkerTyp10_00Wire = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbMarkerTyp0_34Wire = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbMarkerTyp0_25Wire = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbMarkerTyp0_14Wire = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbMarkerTyp0_08Wire = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbMarkerTyp2_50Wire = new System.Windows.Forms.ComboBox();
            this.lblMarkerTyp2_50Wire = new System.Windows.Forms.Label();
            this.cmbMarkerTyp1_50Wire = new System.Windows.Forms.ComboBox();
            this.lblMarkerTyp1_50Wire = new System.Windows.Forms.Label();
            this.cmbMarkerTyp1_00Wire = new System.Windows.Forms.ComboBox();
            this.lblMarkerTyp1_00Wire = new System.Windows.Forms.Label();
            this.cmbMarkerTyp0_75Wire = new System.Windows.Forms.ComboBox();
            this.lblMarkerTyp0_75Wire = new System.Windows.Forms.Label();
            this.cmbMarkerTyp0_50Wire = new System.Windows.Forms.ComboBox();
            this.lblMarkerTyp0_50Wire = new System.Windows.Forms.Label();
            this.tbpProcessOrder = new System.Windows.Forms.TabPage();
            this.grbSort = new System.Windows.Forms.GroupBox();
            this.rdbZiel = new System.Windows.Forms.RadioButton();
            this.rdbQuelle = new System.Windows.Forms.RadioButton();
            this.btnMinusSort = new System.Windows.Forms.Button();
            this.btnAddSort = new System.Windows.Forms.Button();
            this.lblSortierReihenFolgeAusgewaehlt = new System.Windows.Forms.Label();
            this.lblSortierReihenFolgeVerfuegbar = new System.Windows.Forms.Label();
            this.lstBSortierReihenFolgeAusgewaehlt = new System.Windows.Forms.ListBox();
            this.lstBSortierReihenFolgeVerfuegbar = new System.Windows.Forms.ListBox();
            this.tbpEplan = new System.Windows.Forms.TabPage();
            this.btnDelMerkmal = new System.Windows.Forms.Button();
            this.btnAddMerkmal = new System.Windows.Forms.Button();
            this.txtBTrennzeichen = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblAusgewaehlteMerkmale = new System.Windows.Forms.Label();
            this.lblVerfuegbareMerkmale = new System.Windows.Forms.Label();
            this.lstBAusgewaehlteMerkmale = new System.Windows.Forms.ListBox();
            this.lstBVerfuegbareMerkmale = new System.Windows.Forms.ListBox();
            this.tbpE3 = new System.Windows.Forms.TabPage();
            this.btnMinus = new System.Windows.Forms.Button();
            this.btnPlus = new System.Windows.Forms.Button();
            this.txtBTrennzeichenE3 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lstBAusgewaehlteMerkmaleE3 = new System.Windows.Forms.ListBox();
            this.lstBVerfuegbareMerkmaleE3 = new System.Windows.Forms.ListBox();
            this.tbpSicht = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbZoll = new System.Windows.Forms.RadioButton();
            this.rdbmm = new System.Windows.Forms.RadioButton();
            this.pnlView = new System.Windows.Forms.Panel();
            this.lblViewCaption = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnProgramPath = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMPPPath = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialogMPP = new System.Windows.Forms.OpenFileDialog();
            this.tbcSettings.SuspendLayout();
            this.tbpMarker.SuspendLayout();
            this.gbxMarkerPosion.SuspendLayout();
            this.grpbDefaultMarker.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tbpProcessOrder.SuspendLayout();
            this.grbSort.SuspendLayout();
            this.tbpEplan.SuspendLayout();
            this.tbpE3.SuspendLayout();
            this.tbpSicht.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlView.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnAbbruch
            // 
            this.btnAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnAbbruch, "btnAbbruch");
            this.btnAbbruch.Name = "btnAbbruch";
            this.btnAbbruch.UseVisualStyleBackColor = true;
            // 
            // tbcSettings
            // 
            this.tbcSettings.Controls.Add(this.tbpMarker);
            this.tbcSettings.Controls.Add(this.tbpProcessOrder);
            this.tbcSettings.Controls.Add(this.tbpEplan);
            this.tbcSettings.Controls.Add(this.tbpE3);
            this.tbcSettings.Controls.Add(this.tbpSicht);
            this.tbcSettings.Controls.Add(this.tabPage1);
            resources.ApplyResources(this.tbcSettings, "tbcSettings");
            this.tbcSettings.Name = "tbcSettings";
            this.tbcSettings.SelectedIndex = 0;
            // 
            // tbpMarker
            // 
            this.tbpMarker.Controls.Add(this.gbxMarkerPosion);
            this.tbpMarker.Controls.Add(this.grpbDefaultMarker);
            resources.ApplyResources(this.tbpMarker, "tbpMarker");
            this.tbpMarker.Name = "tbpMarker";
            this.tbpMarker.UseVisualStyleBackColor = true;
            // 
            // gbxMarkerPosion
            // 
            this.gbxMarkerPosion.Controls.Add(this.ckbZiel);
            this.gbxMarkerPosion.Controls.Add(this.ckbQuelle);
            resources.ApplyResources(this.gbxMarkerPosion, "gbxMarkerPosion");
            this.gbxMarkerPosion.Name = "gbxMarkerPosion";
            this.gbxMarkerPosion.TabStop = false;
            // 
            // ckbZiel
            // 
            resources.ApplyResources(this.ckbZiel, "ckbZiel");
            this.ckbZiel.Name = "ckbZiel";
            this.ckbZiel.UseVisualStyleBackColor = true;
            // 
            // ckbQuelle
            // 
            resources.ApplyResources(this.ckbQuelle, "ckbQuelle");
            this.ckbQuelle.Name = "ckbQuelle";
            this.ckbQuelle.UseVisualStyleBackColor = true;
            // 
            // grpbDefaultMarker
            // 
            this.grpbDefaultMarker.Controls.Add(this.panel1);
            resources.ApplyResources(this.grpbDefaultMarker, "grpbDefaultMarker");
            this.grpbDefaultMarker.Name = "grpbDefaultMarker";
            this.grpbDefaultMarker.TabStop = false;
            this.grpbDefaultMarker.Enter += new System.EventHandler(this.GrpbDefaultMarker_Enter);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.cmbMarkerTyp6_00Wire);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.cmbMarkerTyp4_00Wire);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.cmbMarkerTyp50_00Wire);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.cmbMarkerTyp35_00Wire);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.cmbMarkerTyp25_00Wire);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.cmbMarkerTyp16_00Wire);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.cmbMarkerTyp10_00Wire);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.cmbMarkerTyp0_34Wire);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.cmbMarkerTyp0_25Wire);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.cmbMarkerTyp0_14Wire);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.cmbMarkerTyp0_08Wire);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.cmbMarkerTyp2_50Wire);
            this.panel1.Controls.Add(this.lblMarkerTyp2_50Wire);
            this.panel1.Controls.Add(this.cmbMarkerTyp1_50Wire);
            this.panel1.Controls.Add(this.lblMarkerTyp1_50Wire);
            this.panel1.Controls.Add(this.cmbMarkerTyp1_00Wire);
            this.panel1.Controls.Add(this.lblMarkerTyp1_00Wire);
            this.panel1.Controls.Add(this.cmbMarkerTyp0_75Wire);
            this.panel1.Controls.Add(this.lblMarkerTyp0_75Wire);
            this.panel1.Controls.Add(this.cmbMarkerTyp0_50Wire);
            this.panel1.Controls.Add(this.lblMarkerTyp0_50Wire);
            this.panel1.Name = "panel1";
            // 
            // cmbMarkerTyp6_00Wire
            // 
            this.cmbMarkerTyp6_00Wire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarkerTyp6_00Wire.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMarkerTyp6_00Wire, "cmbMarkerTyp6_00Wire");
            this.cmbMarkerTyp6_00Wire.Name = "cmbMarkerTyp6_00Wire";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cmbMarkerTyp4_00Wire
            // 
            this.cmbMarkerTyp4_00Wire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarkerTyp4_00Wire.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMarkerTyp4_00Wire, "cmbMarkerTyp4_00Wire");
            this.cmbMarkerTyp4_00Wire.Name = "cmbMarkerTyp4_00Wire";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // cmbMarkerTyp50_00Wire
            // 
            this.cmbMarkerTyp50_00Wire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarkerTyp50_00Wire.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMarkerTyp50_00Wire, "cmbMarkerTyp50_00Wire");
            this.cmbMarkerTyp50_00Wire.Name = "cmbMarkerTyp50_00Wire";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // cmbMarkerTyp35_00Wire
            // 
            this.cmbMarkerTyp35_00Wire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarkerTyp35_00Wire.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMarkerTyp35_00Wire, "cmbMarkerTyp35_00Wire");
            this.cmbMarkerTyp35_00Wire.Name = "cmbMarkerTyp35_00Wire";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // cmbMarkerTyp25_00Wire
            // 
            this.cmbMarkerTyp25_00Wire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarkerTyp25_00Wire.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMarkerTyp25_00Wire, "cmbMarkerTyp25_00Wire");
            this.cmbMarkerTyp25_00Wire.Name = "cmbMarkerTyp25_00Wire";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // cmbMarkerTyp16_00Wire
            // 
            this.cmbMarkerTyp16_00Wire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarkerTyp16_00Wire.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMarkerTyp16_00Wire, "cmbMarkerTyp16_00Wire");
            this.cmbMarkerTyp16_00Wire.Name = "cmbMarkerTyp16_00Wire";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // cmbMarkerTyp10_00Wire
            // 
            this.cmbMarkerTyp10_00Wire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarkerTyp10_00Wire.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMarkerTyp10_00Wire, "cmbMarkerTyp10_00Wire");
            this.cmbMarkerTyp10_00Wire.Name = "cmbMarkerTyp10_00Wire";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // cmbMarkerTyp0_34Wire
            // 
            this.cmbMarkerTyp0_34Wire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarkerTyp0_34Wire.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMarkerTyp0_34Wire, "cmbMarkerTyp0_34Wire");
            this.cmbMarkerTyp0_34Wire.Name = "cmbMarkerTyp0_34Wire";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cmbMarkerTyp0_25Wire
            // 
            this.cmbMarkerTyp0_25Wire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarkerTyp0_25Wire.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMarkerTyp0_25Wire, "cmbMarkerTyp0_25Wire");
            this.cmbMarkerTyp0_25Wire.Name = "cmbMarkerTyp0_25Wire";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cmbMarkerTyp0_14Wire
            // 
            this.cmbMarkerTyp0_14Wire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarkerTyp0_14Wire.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMarkerTyp0_14Wire, "cmbMarkerTyp0_14Wire");
            this.cmbMarkerTyp0_14Wire.Name = "cmbMarkerTyp0_14Wire";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cmbMarkerTyp0_08Wire
            // 
            this.cmbMarkerTyp0_08Wire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarkerTyp0_08Wire.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMarkerTyp0_08Wire, "cmbMarkerTyp0_08Wire");
            this.cmbMarkerTyp0_08Wire.Name = "cmbMarkerTyp0_08Wire";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmbMarkerTyp2_50Wire
            // 
            this.cmbMarkerTyp2_50Wire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarkerTyp2_50Wire.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMarkerTyp2_50Wire, "cmbMarkerTyp2_50Wire");
            this.cmbMarkerTyp2_50Wire.Name = "cmbMarkerTyp2_50Wire";
            // 
            // lblMarkerTyp2_50Wire
            // 
            resources.ApplyResources(this.lblMarkerTyp2_50Wire, "lblMarkerTyp2_50Wire");
            this.lblMarkerTyp2_50Wire.Name = "lblMarkerTyp2_50Wire";
            // 
            // cmbMarkerTyp1_50Wire
            // 
            this.cmbMarkerTyp1_50Wire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarkerTyp1_50Wire.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMarkerTyp1_50Wire, "cmbMarkerTyp1_50Wire");
            this.cmbMarkerTyp1_50Wire.Name = "cmbMarkerTyp1_50Wire";
            // 
            // lblMarkerTyp1_50Wire
            // 
            resources.ApplyResources(this.lblMarkerTyp1_50Wire, "lblMarkerTyp1_50Wire");
            this.lblMarkerTyp1_50Wire.Name = "lblMarkerTyp1_50Wire";
            // 
            // cmbMarkerTyp1_00Wire
            // 
            this.cmbMarkerTyp1_00Wire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarkerTyp1_00Wire.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMarkerTyp1_00Wire, "cmbMarkerTyp1_00Wire");
            this.cmbMarkerTyp1_00Wire.Name = "cmbMarkerTyp1_00Wire";
            // 
            // lblMarkerTyp1_00Wire
            // 
            resources.ApplyResources(this.lblMarkerTyp1_00Wire, "lblMarkerTyp1_00Wire");
            this.lblMarkerTyp1_00Wire.Name = "lblMarkerTyp1_00Wire";
            // 
            // cmbMarkerTyp0_75Wire
            // 
            this.cmbMarkerTyp0_75Wire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarkerTyp0_75Wire.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMarkerTyp0_75Wire, "cmbMarkerTyp0_75Wire");
            this.cmbMarkerTyp0_75Wire.Name = "cmbMarkerTyp0_75Wire";
            // 
            // lblMarkerTyp0_75Wire
            // 
            resources.ApplyResources(this.lblMarkerTyp0_75Wire, "lblMarkerTyp0_75Wire");
            this.lblMarkerTyp0_75Wire.Name = "lblMarkerTyp0_75Wire";
            // 
            // cmbMarkerTyp0_50Wire
            // 
            this.cmbMarkerTyp0_50Wire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarkerTyp0_50Wire.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMarkerTyp0_50Wire, "cmbMarkerTyp0_50Wire");
            this.cmbMarkerTyp0_50Wire.Name = "cmbMarkerTyp0_50Wire";
            // 
            // lblMarkerTyp0_50Wire
            // 
            resources.ApplyResources(this.lblMarkerTyp0_50Wire, "lblMarkerTyp0_50Wire");
            this.lblMarkerTyp0_50Wire.Name = "lblMarkerTyp0_50Wire";
            // 
            // tbpProcessOrder
            // 
            this.tbpProcessOrder.Controls.Add(this.grbSort);
            this.tbpProcessOrder.Controls.Add(this.btnMinusSort);
            this.tbpProcessOrder.Controls.Add(this.btnAddSort);
            this.tbpProcessOrder.Controls.Add(this.lblSortierReihenFolgeAusgewaehlt);
            this.tbpProcessOrder.Controls.Add(this.lblSortierReihenFolgeVerfuegbar);
            this.tbpProcessOrder.Controls.Add(this.lstBSortierReihenFolgeAusgewaehlt);
            this.tbpProcessOrder.Controls.Add(this.lstBSortierReihenFolgeVerfuegbar);
            resources.ApplyResources(this.tbpProcessOrder, "tbpProcessOrder");
            this.tbpProcessOrder.Name = "tbpProcessOrder";
            this.tbpProcessOrder.UseVisualStyleBackColor = true;
            // 
            // grbSort
            // 
            this.grbSort.Controls.Add(this.rdbZiel);
            this.grbSort.Controls.Add(this.rdbQuelle);
            resources.ApplyResources(this.grbSort, "grbSort");
            this.grbSort.Name = "grbSort";
            this.grbSort.TabStop = false;
            // 
            // rdbZiel
            // 
            resources.ApplyResources(this.rdbZiel, "rdbZiel");
            this.rdbZiel.Name = "rdbZiel";
            this.rdbZiel.UseVisualStyleBackColor = true;
            // 
            // rdbQuelle
            // 
            resources.ApplyResources(this.rdbQuelle, "rdbQuelle");
            this.rdbQuelle.Checked = true;
            this.rdbQuelle.Name = "rdbQuelle";
            this.rdbQuelle.TabStop = true;
            this.rdbQuelle.UseVisualStyleBackColor = true;
            // 
            // btnMinusSort
            // 
            resources.ApplyResources(this.btnMinusSort, "btnMinusSort");
            this.btnMinusSort.Name = "btnMinusSort";
            this.btnMinusSort.UseVisualStyleBackColor = true;
            this.btnMinusSort.Click += new System.EventHandler(this.BtnMinusSort_Click);
            // 
            // btnAddSort
            // 
            resources.ApplyResources(this.btnAddSort, "btnAddSort");
            this.btnAddSort.Name = "btnAddSort";
            this.btnAddSort.UseVisualStyleBackColor = true;
            this.btnAddSort.Click += new System.EventHandler(this.BtnAddSort_Click);
            // 
            // lblSortierReihenFolgeAusgewaehlt
            // 
            resources.ApplyResources(this.lblSortierReihenFolgeAusgewaehlt, "lblSortierReihenFolgeAusgewaehlt");
            this.lblSortierReihenFolgeAusgewaehlt.Name = "lblSortierReihenFolgeAusgewaehlt";
            // 
            // lblSortierReihenFolgeVerfuegbar
            // 
            resources.ApplyResources(this.lblSortierReihenFolgeVerfuegbar, "lblSortierReihenFolgeVerfuegbar");
            this.lblSortierReihenFolgeVerfuegbar.Name = "lblSortierReihenFolgeVerfuegbar";
            // 
            // lstBSortierReihenFolgeAusgewaehlt
            // 
            this.lstBSortierReihenFolgeAusgewaehlt.FormattingEnabled = true;
            resources.ApplyResources(this.lstBSortierReihenFolgeAusgewaehlt, "lstBSortierReihenFolgeAusgewaehlt");
            this.lstBSortierReihenFolgeAusgewaehlt.Name = "lstBSortierReihenFolgeAusgewaehlt";
            this.lstBSortierReihenFolgeAusgewaehlt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LstBSortierReihenFolgeAusgewaehlt_KeyDown);
            // 
            // lstBSortierReihenFolgeVerfuegbar
            // 
            this.lstBSortierReihenFolgeVerfuegbar.FormattingEnabled = true;
            resources.ApplyResources(this.lstBSortierReihenFolgeVerfuegbar, "lstBSortierReihenFolgeVerfuegbar");
            this.lstBSortierReihenFolgeVerfuegbar.Name = "lstBSortierReihenFolgeVerfuegbar";
            this.lstBSortierReihenFolgeVerfuegbar.DoubleClick += new System.EventHandler(this.BtnAddSort_Click);
            // 
            // tbpEplan
            // 
            this.tbpEplan.Controls.Add(this.btnDelMerkmal);
            this.tbpEplan.Controls.Add(this.btnAddMerkmal);
            this.tbpEplan.Controls.Add(this.txtBTrennzeichen);
            this.tbpEplan.Controls.Add(this.label1);
            this.tbpEplan.Controls.Add(this.lblAusgewaehlteMerkmale);
            this.tbpEplan.Controls.Add(this.lblVerfuegbareMerkmale);
            this.tbpEplan.Controls.Add(this.lstBAusgewaehlteMerkmale);
            this.tbpEplan.Controls.Add(this.lstBVerfuegbareMerkmale);
            resources.ApplyResources(this.tbpEplan, "tbpEplan");
            this.tbpEplan.Name = "tbpEplan";
            this.tbpEplan.UseVisualStyleBackColor = true;
            // 
            // btnDelMerkmal
            // 
            resources.ApplyResources(this.btnDelMerkmal, "btnDelMerkmal");
            this.btnDelMerkmal.Name = "btnDelMerkmal";
            this.btnDelMerkmal.UseVisualStyleBackColor = true;
            this.btnDelMerkmal.Click += new System.EventHandler(this.BtnDel_Click);
            // 
            // btnAddMerkmal
            // 
            resources.ApplyResources(this.btnAddMerkmal, "btnAddMerkmal");
            this.btnAddMerkmal.Name = "btnAddMerkmal";
            this.btnAddMerkmal.UseVisualStyleBackColor = true;
            this.btnAddMerkmal.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // txtBTrennzeichen
            // 
            resources.ApplyResources(this.txtBTrennzeichen, "txtBTrennzeichen");
            this.txtBTrennzeichen.Name = "txtBTrennzeichen";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblAusgewaehlteMerkmale
            // 
            resources.ApplyResources(this.lblAusgewaehlteMerkmale, "lblAusgewaehlteMerkmale");
            this.lblAusgewaehlteMerkmale.Name = "lblAusgewaehlteMerkmale";
            // 
            // lblVerfuegbareMerkmale
            // 
            resources.ApplyResources(this.lblVerfuegbareMerkmale, "lblVerfuegbareMerkmale");
            this.lblVerfuegbareMerkmale.Name = "lblVerfuegbareMerkmale";
            // 
            // lstBAusgewaehlteMerkmale
            // 
            this.lstBAusgewaehlteMerkmale.FormattingEnabled = true;
            resources.ApplyResources(this.lstBAusgewaehlteMerkmale, "lstBAusgewaehlteMerkmale");
            this.lstBAusgewaehlteMerkmale.Name = "lstBAusgewaehlteMerkmale";
            this.lstBAusgewaehlteMerkmale.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LstBAusgewaehlteMerkmale_KeyUp);
            // 
            // lstBVerfuegbareMerkmale
            // 
            this.lstBVerfuegbareMerkmale.FormattingEnabled = true;
            resources.ApplyResources(this.lstBVerfuegbareMerkmale, "lstBVerfuegbareMerkmale");
            this.lstBVerfuegbareMerkmale.Items.AddRange(new object[] {
            resources.GetString("lstBVerfuegbareMerkmale.Items"),
            resources.GetString("lstBVerfuegbareMerkmale.Items1"),
            resources.GetString("lstBVerfuegbareMerkmale.Items2"),
            resources.GetString("lstBVerfuegbareMerkmale.Items3"),
            resources.GetString("lstBVerfuegbareMerkmale.Items4"),
            resources.GetString("lstBVerfuegbareMerkmale.Items5"),
            resources.GetString("lstBVerfuegbareMerkmale.Items6"),
            resources.GetString("lstBVerfuegbareMerkmale.Items7"),
            resources.GetString("lstBVerfuegbareMerkmale.Items8")});
            this.lstBVerfuegbareMerkmale.Name = "lstBVerfuegbareMerkmale";
            this.lstBVerfuegbareMerkmale.DoubleClick += new System.EventHandler(this.BtnAdd_Click);
            // 
            // tbpE3
            // 
            this.tbpE3.Controls.Add(this.btnMinus);
            this.tbpE3.Controls.Add(this.btnPlus);
            this.tbpE3.Controls.Add(this.txtBTrennzeichenE3);
            this.tbpE3.Controls.Add(this.label2);
            this.tbpE3.Controls.Add(this.label3);
            this.tbpE3.Controls.Add(this.label4);
            this.tbpE3.Controls.Add(this.lstBAusgewaehlteMerkmaleE3);
            this.tbpE3.Controls.Add(this.lstBVerfuegbareMerkmaleE3);
            resources.ApplyResources(this.tbpE3, "tbpE3");
            this.tbpE3.Name = "tbpE3";
            this.tbpE3.UseVisualStyleBackColor = true;
            // 
            // btnMinus
            // 
            resources.ApplyResources(this.btnMinus, "btnMinus");
            this.btnMinus.Name = "btnMinus";
            this.btnMinus.UseVisualStyleBackColor = true;
            this.btnMinus.Click += new System.EventHandler(this.BtnDelE3_Click);
            // 
            // btnPlus
            // 
            resources.ApplyResources(this.btnPlus, "btnPlus");
            this.btnPlus.Name = "btnPlus";
            this.btnPlus.UseVisualStyleBackColor = true;
            this.btnPlus.Click += new System.EventHandler(this.BtnAddE3_Click);
            // 
            // txtBTrennzeichenE3
            // 
            resources.ApplyResources(this.txtBTrennzeichenE3, "txtBTrennzeichenE3");
            this.txtBTrennzeichenE3.Name = "txtBTrennzeichenE3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lstBAusgewaehlteMerkmaleE3
            // 
            this.lstBAusgewaehlteMerkmaleE3.FormattingEnabled = true;
            resources.ApplyResources(this.lstBAusgewaehlteMerkmaleE3, "lstBAusgewaehlteMerkmaleE3");
            this.lstBAusgewaehlteMerkmaleE3.Name = "lstBAusgewaehlteMerkmaleE3";
            // 
            // lstBVerfuegbareMerkmaleE3
            // 
            this.lstBVerfuegbareMerkmaleE3.FormattingEnabled = true;
            resources.ApplyResources(this.lstBVerfuegbareMerkmaleE3, "lstBVerfuegbareMerkmaleE3");
            this.lstBVerfuegbareMerkmaleE3.Items.AddRange(new object[] {
            resources.GetString("lstBVerfuegbareMerkmaleE3.Items"),
            resources.GetString("lstBVerfuegbareMerkmaleE3.Items1"),
            resources.GetString("lstBVerfuegbareMerkmaleE3.Items2"),
            resources.GetString("lstBVerfuegbareMerkmaleE3.Items3"),
            resources.GetString("lstBVerfuegbareMerkmaleE3.Items4"),
            resources.GetString("lstBVerfuegbareMerkmaleE3.Items5"),
            resources.GetString("lstBVerfuegbareMerkmaleE3.Items6")});
            this.lstBVerfuegbareMerkmaleE3.Name = "lstBVerfuegbareMerkmaleE3";
            this.lstBVerfuegbareMerkmaleE3.DoubleClick += new System.EventHandler(this.BtnAddE3_Click);
            // 
            // tbpSicht
            // 
            this.tbpSicht.Controls.Add(this.groupBox1);
            this.tbpSicht.Controls.Add(this.pnlView);
            resources.ApplyResources(this.tbpSicht, "tbpSicht");
            this.tbpSicht.Name = "tbpSicht";
            this.tbpSicht.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbZoll);
            this.groupBox1.Controls.Add(this.rdbmm);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdbZoll
            // 
            resources.ApplyResources(this.rdbZoll, "rdbZoll");
            this.rdbZoll.Name = "rdbZoll";
            this.rdbZoll.TabStop = true;
            this.rdbZoll.UseVisualStyleBackColor = true;
            // 
            // rdbmm
            // 
            resources.ApplyResources(this.rdbmm, "rdbmm");
            this.rdbmm.Name = "rdbmm";
            this.rdbmm.TabStop = true;
            this.rdbmm.UseVisualStyleBackColor = true;
            this.rdbmm.CheckedChanged += new System.EventHandler(this.Rdbmm_CheckedChanged);
            // 
            // pnlView
            // 
            resources.ApplyResources(this.pnlView, "pnlView");
            this.pnlView.Controls.Add(this.lblViewCaption);
            this.pnlView.Name = "pnlView";
            // 
            // lblViewCaption
            // 
            resources.ApplyResources(this.lblViewCaption, "lblViewCaption");
            this.lblViewCaption.Name = "lblViewCaption";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnProgramPath);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.txtMPPPath);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnProgramPath
            // 
            resources.ApplyResources(this.btnProgramPath, "btnProgramPath");
            this.btnProgramPath.Name = "btnProgramPath";
            this.btnProgramPath.UseVisualStyleBackColor = true;
            this.btnProgramPath.Click += new System.EventHandler(this.BtnProgramPath_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtMPPPath
            // 
            resources.ApplyResources(this.txtMPPPath, "txtMPPPath");
            this.txtMPPPath.Name = "txtMPPPath";
            this.txtMPPPath.ReadOnly = true;
            // 
            // openFileDialogMPP
            // 
            resources.ApplyResources(this.openFileDialogMPP, "openFileDialogMPP");
            // 
            // FormBeschriftung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAbbruch;
            this.Controls.Add(this.tbcSettings);
            this.Controls.Add(this.btnAbbruch);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormBeschriftung";
            this.Load += new System.EventHandler(this.FormBeschriftung_Load);
            this.tbcSettings.ResumeLayout(false);
            this.tbpMarker.ResumeLayout(false);
            this.gbxMarkerPosion.ResumeLayout(false);
            this.gbxMarkerPosion.PerformLayout();
            this.grpbDefaultMarker.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tbpProcessOrder.ResumeLayout(false);
            this.tbpProcessOrder.PerformLayout();
            this.grbSort.ResumeLayout(false);
            this.grbSort.PerformLayout();
            this.tbpEplan.ResumeLayout(false);
            this.tbpEplan.PerformLayout();
            this.tbpE3.ResumeLayout(false);
            this.tbpE3.PerformLayout();
            this.tbpSicht.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlView.ResumeLayout(false);
            this.pnlView.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAbbruch;
        private System.Windows.Forms.TabControl tbcSettings;
        private System.Windows.Forms.TabPage tbpEplan;
        private System.Windows.Forms.TextBox txtBTrennzeichen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblAusgewaehlteMerkmale;
        private System.Windows.Forms.Label lblVerfuegbareMerkmale;
        private System.Windows.Forms.ListBox lstBAusgewaehlteMerkmale;
        private System.Windows.Forms.ListBox lstBVerfuegbareMerkmale;
        private System.Windows.Forms.TabPage tbpE3;
        private System.Windows.Forms.TabPage tbpProcessOrder;
        private System.Windows.Forms.Label lblSortierReihenFolgeAusgewaehlt;
        private System.Windows.Forms.Label lblSortierReihenFolgeVerfuegbar;
        private System.Windows.Forms.ListBox lstBSortierReihenFolgeAusgewaehlt;
        private System.Windows.Forms.ListBox lstBSortierReihenFolgeVerfuegbar;
        private System.Windows.Forms.Button btnAddMerkmal;
        private System.Windows.Forms.Button btnDelMerkmal;
        private System.Windows.Forms.Button btnMinusSort;
        private System.Windows.Forms.Button btnAddSort;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox grbSort;
        private System.Windows.Forms.RadioButton rdbZiel;
        private System.Windows.Forms.RadioButton rdbQuelle;
        private System.Windows.Forms.TabPage tbpSicht;
        private System.Windows.Forms.Panel pnlView;
        private System.Windows.Forms.Label lblViewCaption;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbZoll;
        private System.Windows.Forms.RadioButton rdbmm;
        private System.Windows.Forms.TabPage tbpMarker;
        private System.Windows.Forms.Button btnMinus;
        private System.Windows.Forms.Button btnPlus;
        private System.Windows.Forms.TextBox txtBTrennzeichenE3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox lstBAusgewaehlteMerkmaleE3;
        private System.Windows.Forms.ListBox lstBVerfuegbareMerkmaleE3;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnProgramPath;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtMPPPath;
        private System.Windows.Forms.OpenFileDialog openFileDialogMPP;
        private System.Windows.Forms.GroupBox grpbDefaultMarker;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmbMarkerTyp0_08Wire;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbMarkerTyp2_50Wire;
        private System.Windows.Forms.Label lblMarkerTyp2_50Wire;
        private System.Windows.Forms.ComboBox cmbMarkerTyp1_50Wire;
        private System.Windows.Forms.Label lblMarkerTyp1_50Wire;
        private System.Windows.Forms.ComboBox cmbMarkerTyp1_00Wire;
        private System.Windows.Forms.Label lblMarkerTyp1_00Wire;
        private System.Windows.Forms.ComboBox cmbMarkerTyp0_75Wire;
        private System.Windows.Forms.Label lblMarkerTyp0_75Wire;
        private System.Windows.Forms.ComboBox cmbMarkerTyp0_50Wire;
        private System.Windows.Forms.Label lblMarkerTyp0_50Wire;
        private System.Windows.Forms.ComboBox cmbMarkerTyp0_25Wire;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbMarkerTyp0_14Wire;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbMarkerTyp6_00Wire;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbMarkerTyp4_00Wire;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbMarkerTyp50_00Wire;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbMarkerTyp35_00Wire;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbMarkerTyp25_00Wire;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmbMarkerTyp16_00Wire;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbMarkerTyp10_00Wire;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cmbMarkerTyp0_34Wire;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox gbxMarkerPosion;
        private System.Windows.Forms.CheckBox ckbZiel;
        private System.Windows.Forms.CheckBox ckbQuelle;
    }
}
