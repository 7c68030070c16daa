namespace TRANSPORTER
{
    partial class RACKRRENTRY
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.btnADD = new System.Windows.Forms.Button();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtRACKRRENTRYNO = new System.Windows.Forms.TextBox();
            this.txtRRNO = new System.Windows.Forms.TextBox();
            this.cmbOPERATION = new System.Windows.Forms.ComboBox();
            this.dateRACKRRENTRY = new System.Windows.Forms.DateTimePicker();
            this.txtPARTICULAR = new System.Windows.Forms.TextBox();
            this.txtFROM = new System.Windows.Forms.TextBox();
            this.txtTO = new System.Windows.Forms.TextBox();
            this.txtBKG = new System.Windows.Forms.TextBox();
            this.txtBAG = new System.Windows.Forms.TextBox();
            this.txtMT = new System.Windows.Forms.TextBox();
            this.txtADVANCEAMT = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvRACKENTRY = new System.Windows.Forms.DataGridView();
            this.txtTOTRRBAG = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtREMRRBAG = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtTOTBAG = new System.Windows.Forms.TextBox();
            this.btnRESET = new System.Windows.Forms.Button();
            this.txtCHALLAN = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtVOWNER = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtTOTMT = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.txtPARTYNAME = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.chkUCLAIM = new System.Windows.Forms.CheckBox();
            this.cmbCHALLANSTATUS = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtCHALLANREMARK = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbSTATUS = new System.Windows.Forms.ComboBox();
            this.cmbRRTYPE = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtFOODING = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtDALA = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtADVDSL = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtLBRPAYMENT = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtEXPENSES = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtEXTRALABEL1 = new System.Windows.Forms.TextBox();
            this.cmbEXTRAAL1 = new System.Windows.Forms.ComboBox();
            this.txtEXTRAVAL1 = new System.Windows.Forms.TextBox();
            this.txtEXTRALABEL2 = new System.Windows.Forms.TextBox();
            this.cmbEXTRAAL2 = new System.Windows.Forms.ComboBox();
            this.txtEXTRAVAL2 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txtOTHEREXPENSES = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtEXPHEAD = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRACKENTRY)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1295, 25);
            this.toolStrip1.TabIndex = 33;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::TRANSPORTER.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "CLOSE";
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::TRANSPORTER.Properties.Resources.new_icon;
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "RESET";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::TRANSPORTER.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripAlert.Text = "ALERT";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::TRANSPORTER.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "PRINT";
            this.toolStripPrint.Click += new System.EventHandler(this.toolStripPrint_Click);
            // 
            // btnADD
            // 
            this.btnADD.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnADD.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnADD.Image = global::TRANSPORTER.Properties.Resources.add;
            this.btnADD.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnADD.Location = new System.Drawing.Point(1027, 279);
            this.btnADD.Name = "btnADD";
            this.btnADD.Size = new System.Drawing.Size(75, 45);
            this.btnADD.TabIndex = 34;
            this.btnADD.Text = "ADD";
            this.btnADD.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnADD.UseVisualStyleBackColor = false;
            this.btnADD.Click += new System.EventHandler(this.btnADD_Click);
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSAVE.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::TRANSPORTER.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(1203, 145);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(80, 45);
            this.btnSAVE.TabIndex = 41;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDELETE.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDELETE.Image = global::TRANSPORTER.Properties.Resources.delete;
            this.btnDELETE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDELETE.Location = new System.Drawing.Point(1203, 233);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new System.Drawing.Size(80, 45);
            this.btnDELETE.TabIndex = 43;
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDELETE.UseVisualStyleBackColor = false;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTER.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(1203, 277);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(80, 45);
            this.btnCLOSE.TabIndex = 44;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 19);
            this.label1.TabIndex = 38;
            this.label1.Text = "OPERATION";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(131, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 19);
            this.label2.TabIndex = 39;
            this.label2.Text = "RACK RR ENTRY NO.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(474, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 19);
            this.label3.TabIndex = 40;
            this.label3.Text = "RR NO.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(292, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 19);
            this.label4.TabIndex = 41;
            this.label4.Text = "DATE";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(175, 91);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 19);
            this.label5.TabIndex = 42;
            this.label5.Text = "PARTICULAR";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(212, 142);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 19);
            this.label6.TabIndex = 43;
            this.label6.Text = "FROM";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(434, 142);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 19);
            this.label7.TabIndex = 44;
            this.label7.Text = "TO";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(9, 194);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 19);
            this.label8.TabIndex = 45;
            this.label8.Text = "BAG/KG";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(160, 194);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 19);
            this.label9.TabIndex = 46;
            this.label9.Text = "BAG";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(294, 194);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(33, 19);
            this.label10.TabIndex = 47;
            this.label10.Text = "MT";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(424, 194);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(113, 19);
            this.label11.TabIndex = 48;
            this.label11.Text = "ADV. AMOUNT";
            // 
            // txtRACKRRENTRYNO
            // 
            this.txtRACKRRENTRYNO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRACKRRENTRYNO.Location = new System.Drawing.Point(135, 51);
            this.txtRACKRRENTRYNO.MaxLength = 15;
            this.txtRACKRRENTRYNO.Name = "txtRACKRRENTRYNO";
            this.txtRACKRRENTRYNO.Size = new System.Drawing.Size(160, 27);
            this.txtRACKRRENTRYNO.TabIndex = 2;
            this.txtRACKRRENTRYNO.TextChanged += new System.EventHandler(this.txtRACKRRENTRYNO_TextChanged);
            this.txtRACKRRENTRYNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRACKRRENTRYNO_KeyPress);
            this.txtRACKRRENTRYNO.Leave += new System.EventHandler(this.txtRACKRRENTRYNO_Leave);
            // 
            // txtRRNO
            // 
            this.txtRRNO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRRNO.Location = new System.Drawing.Point(478, 51);
            this.txtRRNO.MaxLength = 45;
            this.txtRRNO.Name = "txtRRNO";
            this.txtRRNO.Size = new System.Drawing.Size(181, 26);
            this.txtRRNO.TabIndex = 4;
            this.txtRRNO.Leave += new System.EventHandler(this.txtRRNO_Leave);
            // 
            // cmbOPERATION
            // 
            this.cmbOPERATION.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOPERATION.FormattingEnabled = true;
            this.cmbOPERATION.Items.AddRange(new object[] {
            "NEW",
            "MODIFY"});
            this.cmbOPERATION.Location = new System.Drawing.Point(13, 51);
            this.cmbOPERATION.Name = "cmbOPERATION";
            this.cmbOPERATION.Size = new System.Drawing.Size(121, 27);
            this.cmbOPERATION.TabIndex = 1;
            this.cmbOPERATION.Text = "NEW";
            this.cmbOPERATION.TextChanged += new System.EventHandler(this.cmbOPERATION_TextChanged);
            this.cmbOPERATION.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbOPERATION_KeyDown);
            this.cmbOPERATION.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbOPERATION_KeyPress);
            // 
            // dateRACKRRENTRY
            // 
            this.dateRACKRRENTRY.CustomFormat = "dd MMMM yyyy";
            this.dateRACKRRENTRY.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateRACKRRENTRY.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateRACKRRENTRY.Location = new System.Drawing.Point(296, 51);
            this.dateRACKRRENTRY.Name = "dateRACKRRENTRY";
            this.dateRACKRRENTRY.Size = new System.Drawing.Size(181, 27);
            this.dateRACKRRENTRY.TabIndex = 3;
            // 
            // txtPARTICULAR
            // 
            this.txtPARTICULAR.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPARTICULAR.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPARTICULAR.Location = new System.Drawing.Point(179, 113);
            this.txtPARTICULAR.MaxLength = 45;
            this.txtPARTICULAR.Name = "txtPARTICULAR";
            this.txtPARTICULAR.Size = new System.Drawing.Size(200, 26);
            this.txtPARTICULAR.TabIndex = 6;
            this.txtPARTICULAR.Leave += new System.EventHandler(this.txtPARTICULAR_Leave);
            // 
            // txtFROM
            // 
            this.txtFROM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFROM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFROM.Location = new System.Drawing.Point(216, 164);
            this.txtFROM.MaxLength = 45;
            this.txtFROM.Name = "txtFROM";
            this.txtFROM.Size = new System.Drawing.Size(221, 26);
            this.txtFROM.TabIndex = 10;
            // 
            // txtTO
            // 
            this.txtTO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTO.Location = new System.Drawing.Point(438, 164);
            this.txtTO.MaxLength = 45;
            this.txtTO.Name = "txtTO";
            this.txtTO.Size = new System.Drawing.Size(221, 26);
            this.txtTO.TabIndex = 11;
            // 
            // txtBKG
            // 
            this.txtBKG.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBKG.Location = new System.Drawing.Point(87, 191);
            this.txtBKG.MaxLength = 25;
            this.txtBKG.Name = "txtBKG";
            this.txtBKG.Size = new System.Drawing.Size(68, 26);
            this.txtBKG.TabIndex = 12;
            this.txtBKG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBKG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBKG_KeyPress);
            // 
            // txtBAG
            // 
            this.txtBAG.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBAG.Location = new System.Drawing.Point(208, 191);
            this.txtBAG.MaxLength = 25;
            this.txtBAG.Name = "txtBAG";
            this.txtBAG.Size = new System.Drawing.Size(77, 26);
            this.txtBAG.TabIndex = 13;
            this.txtBAG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBAG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBAG_KeyPress);
            this.txtBAG.Leave += new System.EventHandler(this.txtBAG_Leave);
            // 
            // txtMT
            // 
            this.txtMT.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMT.Location = new System.Drawing.Point(339, 191);
            this.txtMT.MaxLength = 25;
            this.txtMT.Name = "txtMT";
            this.txtMT.Size = new System.Drawing.Size(78, 26);
            this.txtMT.TabIndex = 14;
            this.txtMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMT_KeyPress);
            // 
            // txtADVANCEAMT
            // 
            this.txtADVANCEAMT.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtADVANCEAMT.Location = new System.Drawing.Point(543, 191);
            this.txtADVANCEAMT.MaxLength = 25;
            this.txtADVANCEAMT.Name = "txtADVANCEAMT";
            this.txtADVANCEAMT.Size = new System.Drawing.Size(116, 26);
            this.txtADVANCEAMT.TabIndex = 15;
            this.txtADVANCEAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtADVANCEAMT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtADVANCEAMT_KeyPress);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.panel1.Location = new System.Drawing.Point(16, 83);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(655, 4);
            this.panel1.TabIndex = 60;
            // 
            // dgvRACKENTRY
            // 
            this.dgvRACKENTRY.AllowUserToAddRows = false;
            this.dgvRACKENTRY.AllowUserToDeleteRows = false;
            this.dgvRACKENTRY.AllowUserToResizeRows = false;
            this.dgvRACKENTRY.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRACKENTRY.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRACKENTRY.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRACKENTRY.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.Column3,
            this.Column1,
            this.Column4,
            this.Column13,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column14,
            this.Column15,
            this.Column17,
            this.Column18,
            this.Column16,
            this.Column31,
            this.Column19,
            this.Column20,
            this.Column21,
            this.Column22,
            this.Column23,
            this.Column24,
            this.Column25,
            this.Column26,
            this.Column27,
            this.Column28,
            this.Column29,
            this.Column30});
            this.dgvRACKENTRY.EnableHeadersVisualStyles = false;
            this.dgvRACKENTRY.Location = new System.Drawing.Point(11, 326);
            this.dgvRACKENTRY.Name = "dgvRACKENTRY";
            this.dgvRACKENTRY.Size = new System.Drawing.Size(1272, 361);
            this.dgvRACKENTRY.TabIndex = 61;
            this.dgvRACKENTRY.MouseClick += TRANSPORTER.CLASS.GridRow.HeaderClick(this.dgvRACKENTRY_RowHeaderMouseClick);
            // 
            // txtTOTRRBAG
            // 
            this.txtTOTRRBAG.Enabled = false;
            this.txtTOTRRBAG.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTOTRRBAG.Location = new System.Drawing.Point(1086, 32);
            this.txtTOTRRBAG.Name = "txtTOTRRBAG";
            this.txtTOTRRBAG.Size = new System.Drawing.Size(111, 27);
            this.txtTOTRRBAG.TabIndex = 36;
            this.txtTOTRRBAG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(963, 36);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(117, 19);
            this.label12.TabIndex = 63;
            this.label12.Text = "TOTAL RR BAG";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(963, 64);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(107, 19);
            this.label13.TabIndex = 65;
            this.label13.Text = "REM. RR BAG";
            // 
            // txtREMRRBAG
            // 
            this.txtREMRRBAG.Enabled = false;
            this.txtREMRRBAG.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtREMRRBAG.Location = new System.Drawing.Point(1086, 60);
            this.txtREMRRBAG.Name = "txtREMRRBAG";
            this.txtREMRRBAG.Size = new System.Drawing.Size(111, 27);
            this.txtREMRRBAG.TabIndex = 37;
            this.txtREMRRBAG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(963, 97);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(91, 19);
            this.label14.TabIndex = 67;
            this.label14.Text = "TOTAL BAG";
            // 
            // txtTOTBAG
            // 
            this.txtTOTBAG.Enabled = false;
            this.txtTOTBAG.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTOTBAG.Location = new System.Drawing.Point(1086, 93);
            this.txtTOTBAG.Name = "txtTOTBAG";
            this.txtTOTBAG.Size = new System.Drawing.Size(111, 27);
            this.txtTOTBAG.TabIndex = 38;
            this.txtTOTBAG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRESET.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRESET.Image = global::TRANSPORTER.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRESET.Location = new System.Drawing.Point(1203, 189);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(80, 45);
            this.btnRESET.TabIndex = 42;
            this.btnRESET.Text = "RESET";
            this.btnRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // txtCHALLAN
            // 
            this.txtCHALLAN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCHALLAN.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCHALLAN.Location = new System.Drawing.Point(13, 113);
            this.txtCHALLAN.MaxLength = 45;
            this.txtCHALLAN.Name = "txtCHALLAN";
            this.txtCHALLAN.Size = new System.Drawing.Size(165, 26);
            this.txtCHALLAN.TabIndex = 5;
            this.txtCHALLAN.Leave += new System.EventHandler(this.txtCHALLAN_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(10, 91);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(109, 19);
            this.label15.TabIndex = 68;
            this.label15.Text = "CHALLAN NO.";
            // 
            // txtVOWNER
            // 
            this.txtVOWNER.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVOWNER.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVOWNER.Location = new System.Drawing.Point(524, 113);
            this.txtVOWNER.MaxLength = 35;
            this.txtVOWNER.Name = "txtVOWNER";
            this.txtVOWNER.Size = new System.Drawing.Size(135, 26);
            this.txtVOWNER.TabIndex = 8;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(520, 91);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(134, 19);
            this.label16.TabIndex = 73;
            this.label16.Text = "VEHICLE OWNER";
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVEHICLENO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHICLENO.Location = new System.Drawing.Point(380, 113);
            this.txtVEHICLENO.MaxLength = 35;
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.Size = new System.Drawing.Size(143, 26);
            this.txtVEHICLENO.TabIndex = 7;
            this.txtVEHICLENO.Leave += new System.EventHandler(this.txtVEHICLENO_Leave);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(376, 91);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(103, 19);
            this.label17.TabIndex = 72;
            this.label17.Text = "VEHICLE NO.";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(963, 125);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(85, 19);
            this.label18.TabIndex = 75;
            this.label18.Text = "TOTAL MT";
            // 
            // txtTOTMT
            // 
            this.txtTOTMT.Enabled = false;
            this.txtTOTMT.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTOTMT.Location = new System.Drawing.Point(1086, 121);
            this.txtTOTMT.Name = "txtTOTMT";
            this.txtTOTMT.Size = new System.Drawing.Size(111, 27);
            this.txtTOTMT.TabIndex = 39;
            this.txtTOTMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.panel3.Location = new System.Drawing.Point(671, 29);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(3, 186);
            this.panel3.TabIndex = 76;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(798, 165);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(75, 19);
            this.label19.TabIndex = 78;
            this.label19.Text = "REMARK";
            // 
            // txtREMARK
            // 
            this.txtREMARK.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtREMARK.Location = new System.Drawing.Point(877, 161);
            this.txtREMARK.MaxLength = 80;
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.Size = new System.Drawing.Size(320, 27);
            this.txtREMARK.TabIndex = 40;
            // 
            // txtPARTYNAME
            // 
            this.txtPARTYNAME.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPARTYNAME.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPARTYNAME.Location = new System.Drawing.Point(14, 164);
            this.txtPARTYNAME.MaxLength = 80;
            this.txtPARTYNAME.Name = "txtPARTYNAME";
            this.txtPARTYNAME.Size = new System.Drawing.Size(201, 26);
            this.txtPARTYNAME.TabIndex = 9;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(10, 142);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(106, 19);
            this.label20.TabIndex = 80;
            this.label20.Text = "PARTY NAME";
            // 
            // chkUCLAIM
            // 
            this.chkUCLAIM.AutoSize = true;
            this.chkUCLAIM.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUCLAIM.Location = new System.Drawing.Point(936, 298);
            this.chkUCLAIM.Name = "chkUCLAIM";
            this.chkUCLAIM.Size = new System.Drawing.Size(92, 23);
            this.chkUCLAIM.TabIndex = 33;
            this.chkUCLAIM.Text = "UNCLAIM";
            this.chkUCLAIM.UseVisualStyleBackColor = true;
            // 
            // cmbCHALLANSTATUS
            // 
            this.cmbCHALLANSTATUS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCHALLANSTATUS.FormattingEnabled = true;
            this.cmbCHALLANSTATUS.Items.AddRange(new object[] {
            "Received",
            "UnReceived"});
            this.cmbCHALLANSTATUS.Location = new System.Drawing.Point(454, 295);
            this.cmbCHALLANSTATUS.Name = "cmbCHALLANSTATUS";
            this.cmbCHALLANSTATUS.Size = new System.Drawing.Size(105, 27);
            this.cmbCHALLANSTATUS.TabIndex = 29;
            this.cmbCHALLANSTATUS.Text = "UnReceived";
            this.cmbCHALLANSTATUS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCHALLANSTATUS_KeyDown);
            this.cmbCHALLANSTATUS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCHALLANSTATUS_KeyPress);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(452, 273);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(102, 19);
            this.label21.TabIndex = 82;
            this.label21.Text = "CHA. STATUS";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(706, 273);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(149, 19);
            this.label22.TabIndex = 83;
            this.label22.Text = "CHALLAN REMARK";
            // 
            // txtCHALLANREMARK
            // 
            this.txtCHALLANREMARK.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCHALLANREMARK.Location = new System.Drawing.Point(708, 295);
            this.txtCHALLANREMARK.MaxLength = 80;
            this.txtCHALLANREMARK.Name = "txtCHALLANREMARK";
            this.txtCHALLANREMARK.Size = new System.Drawing.Size(225, 27);
            this.txtCHALLANREMARK.TabIndex = 32;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(558, 273);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(63, 19);
            this.label23.TabIndex = 84;
            this.label23.Text = "STATUS";
            // 
            // cmbSTATUS
            // 
            this.cmbSTATUS.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSTATUS.FormattingEnabled = true;
            this.cmbSTATUS.Items.AddRange(new object[] {
            "UnPaid",
            "Paid"});
            this.cmbSTATUS.Location = new System.Drawing.Point(560, 295);
            this.cmbSTATUS.Name = "cmbSTATUS";
            this.cmbSTATUS.Size = new System.Drawing.Size(74, 27);
            this.cmbSTATUS.TabIndex = 30;
            this.cmbSTATUS.Text = "UnPaid";
            this.cmbSTATUS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSTATUS_KeyDown);
            this.cmbSTATUS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSTATUS_KeyPress);
            // 
            // cmbRRTYPE
            // 
            this.cmbRRTYPE.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRRTYPE.FormattingEnabled = true;
            this.cmbRRTYPE.Items.AddRange(new object[] {
            "PCF",
            "IFFCO"});
            this.cmbRRTYPE.Location = new System.Drawing.Point(635, 295);
            this.cmbRRTYPE.Name = "cmbRRTYPE";
            this.cmbRRTYPE.Size = new System.Drawing.Size(72, 27);
            this.cmbRRTYPE.TabIndex = 31;
            this.cmbRRTYPE.Text = "PCF";
            this.cmbRRTYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbRRTYPE_KeyDown);
            this.cmbRRTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbRRTYPE_KeyPress);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(631, 273);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(74, 19);
            this.label24.TabIndex = 87;
            this.label24.Text = "RR TYPE";
            // 
            // txtFOODING
            // 
            this.txtFOODING.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFOODING.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFOODING.Location = new System.Drawing.Point(619, 244);
            this.txtFOODING.MaxLength = 15;
            this.txtFOODING.Name = "txtFOODING";
            this.txtFOODING.Size = new System.Drawing.Size(93, 26);
            this.txtFOODING.TabIndex = 21;
            this.txtFOODING.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFOODING.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFOODING_KeyPress);
            this.txtFOODING.Leave += new System.EventHandler(this.txtFOODING_Leave);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(615, 222);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(78, 19);
            this.label25.TabIndex = 103;
            this.label25.Text = "FOODING";
            // 
            // txtDALA
            // 
            this.txtDALA.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDALA.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDALA.Location = new System.Drawing.Point(550, 244);
            this.txtDALA.MaxLength = 15;
            this.txtDALA.Name = "txtDALA";
            this.txtDALA.Size = new System.Drawing.Size(68, 26);
            this.txtDALA.TabIndex = 20;
            this.txtDALA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDALA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDALA_KeyPress);
            this.txtDALA.Leave += new System.EventHandler(this.txtDALA_Leave);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(546, 222);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(48, 19);
            this.label26.TabIndex = 101;
            this.label26.Text = "DALA";
            // 
            // txtADVDSL
            // 
            this.txtADVDSL.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtADVDSL.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtADVDSL.Location = new System.Drawing.Point(420, 244);
            this.txtADVDSL.MaxLength = 15;
            this.txtADVDSL.Name = "txtADVDSL";
            this.txtADVDSL.Size = new System.Drawing.Size(129, 26);
            this.txtADVDSL.TabIndex = 19;
            this.txtADVDSL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtADVDSL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtADVDSL_KeyPress);
            this.txtADVDSL.Leave += new System.EventHandler(this.txtADVDSL_Leave);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(416, 222);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(134, 19);
            this.label27.TabIndex = 99;
            this.label27.Text = "ADVANCE DIESEL";
            // 
            // txtLBRPAYMENT
            // 
            this.txtLBRPAYMENT.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLBRPAYMENT.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLBRPAYMENT.Location = new System.Drawing.Point(276, 244);
            this.txtLBRPAYMENT.MaxLength = 15;
            this.txtLBRPAYMENT.Name = "txtLBRPAYMENT";
            this.txtLBRPAYMENT.Size = new System.Drawing.Size(143, 26);
            this.txtLBRPAYMENT.TabIndex = 18;
            this.txtLBRPAYMENT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLBRPAYMENT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLBRPAYMENT_KeyPress);
            this.txtLBRPAYMENT.Leave += new System.EventHandler(this.txtLBRPAYMENT_Leave);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(272, 222);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(147, 19);
            this.label28.TabIndex = 98;
            this.label28.Text = "LABOUR PAYMENT";
            // 
            // txtEXPENSES
            // 
            this.txtEXPENSES.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEXPENSES.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEXPENSES.Location = new System.Drawing.Point(177, 244);
            this.txtEXPENSES.MaxLength = 15;
            this.txtEXPENSES.Name = "txtEXPENSES";
            this.txtEXPENSES.Size = new System.Drawing.Size(98, 26);
            this.txtEXPENSES.TabIndex = 17;
            this.txtEXPENSES.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEXPENSES.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEXPENSES_KeyPress);
            this.txtEXPENSES.Leave += new System.EventHandler(this.txtEXPENSES_Leave);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(174, 222);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(83, 19);
            this.label29.TabIndex = 97;
            this.label29.Text = "EXPENSES";
            // 
            // txtEXTRALABEL1
            // 
            this.txtEXTRALABEL1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEXTRALABEL1.Location = new System.Drawing.Point(713, 244);
            this.txtEXTRALABEL1.MaxLength = 45;
            this.txtEXTRALABEL1.Name = "txtEXTRALABEL1";
            this.txtEXTRALABEL1.Size = new System.Drawing.Size(160, 26);
            this.txtEXTRALABEL1.TabIndex = 22;
            // 
            // cmbEXTRAAL1
            // 
            this.cmbEXTRAAL1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEXTRAAL1.FormattingEnabled = true;
            this.cmbEXTRAAL1.Items.AddRange(new object[] {
            "+",
            "-"});
            this.cmbEXTRAAL1.Location = new System.Drawing.Point(874, 244);
            this.cmbEXTRAAL1.Name = "cmbEXTRAAL1";
            this.cmbEXTRAAL1.Size = new System.Drawing.Size(32, 27);
            this.cmbEXTRAAL1.TabIndex = 23;
            this.cmbEXTRAAL1.Text = "+";
            this.cmbEXTRAAL1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbEXTRAAL1_KeyDown);
            this.cmbEXTRAAL1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbEXTRAAL1_KeyPress);
            // 
            // txtEXTRAVAL1
            // 
            this.txtEXTRAVAL1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEXTRAVAL1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEXTRAVAL1.Location = new System.Drawing.Point(907, 244);
            this.txtEXTRAVAL1.MaxLength = 15;
            this.txtEXTRAVAL1.Name = "txtEXTRAVAL1";
            this.txtEXTRAVAL1.Size = new System.Drawing.Size(105, 26);
            this.txtEXTRAVAL1.TabIndex = 24;
            this.txtEXTRAVAL1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEXTRAVAL1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEXTRAVAL1_KeyPress);
            this.txtEXTRAVAL1.Leave += new System.EventHandler(this.txtEXTRAVAL1_Leave);
            // 
            // txtEXTRALABEL2
            // 
            this.txtEXTRALABEL2.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEXTRALABEL2.Location = new System.Drawing.Point(13, 295);
            this.txtEXTRALABEL2.MaxLength = 45;
            this.txtEXTRALABEL2.Name = "txtEXTRALABEL2";
            this.txtEXTRALABEL2.Size = new System.Drawing.Size(160, 26);
            this.txtEXTRALABEL2.TabIndex = 25;
            // 
            // cmbEXTRAAL2
            // 
            this.cmbEXTRAAL2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEXTRAAL2.FormattingEnabled = true;
            this.cmbEXTRAAL2.Items.AddRange(new object[] {
            "+",
            "-"});
            this.cmbEXTRAAL2.Location = new System.Drawing.Point(174, 295);
            this.cmbEXTRAAL2.Name = "cmbEXTRAAL2";
            this.cmbEXTRAAL2.Size = new System.Drawing.Size(32, 27);
            this.cmbEXTRAAL2.TabIndex = 26;
            this.cmbEXTRAAL2.Text = "+";
            this.cmbEXTRAAL2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbEXTRAAL2_KeyDown);
            this.cmbEXTRAAL2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbEXTRAAL2_KeyPress);
            // 
            // txtEXTRAVAL2
            // 
            this.txtEXTRAVAL2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEXTRAVAL2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEXTRAVAL2.Location = new System.Drawing.Point(207, 295);
            this.txtEXTRAVAL2.MaxLength = 15;
            this.txtEXTRAVAL2.Name = "txtEXTRAVAL2";
            this.txtEXTRAVAL2.Size = new System.Drawing.Size(105, 26);
            this.txtEXTRAVAL2.TabIndex = 27;
            this.txtEXTRAVAL2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEXTRAVAL2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEXTRAVAL2_KeyPress);
            this.txtEXTRAVAL2.Leave += new System.EventHandler(this.txtEXTRAVAL2_Leave);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(709, 222);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(107, 19);
            this.label30.TabIndex = 110;
            this.label30.Text = "OTHER(ONE)";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(9, 273);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(112, 19);
            this.label31.TabIndex = 111;
            this.label31.Text = "OTHER(TWO)";
            // 
            // txtOTHEREXPENSES
            // 
            this.txtOTHEREXPENSES.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOTHEREXPENSES.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOTHEREXPENSES.Location = new System.Drawing.Point(314, 295);
            this.txtOTHEREXPENSES.MaxLength = 15;
            this.txtOTHEREXPENSES.Name = "txtOTHEREXPENSES";
            this.txtOTHEREXPENSES.Size = new System.Drawing.Size(139, 26);
            this.txtOTHEREXPENSES.TabIndex = 28;
            this.txtOTHEREXPENSES.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOTHEREXPENSES.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOTHEREXPENSES_KeyPress);
            this.txtOTHEREXPENSES.Leave += new System.EventHandler(this.txtOTHEREXPENSES_Leave);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(311, 274);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(140, 19);
            this.label32.TabIndex = 113;
            this.label32.Text = "OTHER EXPENSES";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Navy;
            this.panel2.Location = new System.Drawing.Point(671, 215);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(444, 4);
            this.panel2.TabIndex = 114;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Navy;
            this.panel4.Location = new System.Drawing.Point(1115, 215);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(4, 108);
            this.panel4.TabIndex = 115;
            // 
            // txtEXPHEAD
            // 
            this.txtEXPHEAD.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEXPHEAD.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEXPHEAD.Location = new System.Drawing.Point(13, 244);
            this.txtEXPHEAD.MaxLength = 110;
            this.txtEXPHEAD.Name = "txtEXPHEAD";
            this.txtEXPHEAD.Size = new System.Drawing.Size(163, 26);
            this.txtEXPHEAD.TabIndex = 16;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(10, 223);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(129, 19);
            this.label33.TabIndex = 117;
            this.label33.Text = "EXPENSES HEAD";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "DATE";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 80;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "RR NO.";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 95;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "CHALLAN NO.";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 90;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "PARTICUALR";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 145;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "PARTY NAME";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.Width = 150;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "FROM ";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 150;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "TO";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 150;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "BAG/KG";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 55;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "BAG";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 60;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "MT";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 75;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "ADV. AMT.";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Width = 80;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "VEHICLE NO.";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "VEHICLE OWNER";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "CLAIM";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            this.Column14.Width = 50;
            // 
            // Column15
            // 
            this.Column15.HeaderText = "CHALLAN STATUS";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            this.Column15.Width = 80;
            // 
            // Column17
            // 
            this.Column17.HeaderText = "Status";
            this.Column17.Name = "Column17";
            this.Column17.ReadOnly = true;
            this.Column17.Width = 60;
            // 
            // Column18
            // 
            this.Column18.HeaderText = "RR Type";
            this.Column18.Name = "Column18";
            this.Column18.ReadOnly = true;
            this.Column18.Width = 70;
            // 
            // Column16
            // 
            this.Column16.HeaderText = "CHALLAN REMARK";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            this.Column16.Width = 150;
            // 
            // Column31
            // 
            this.Column31.HeaderText = "EXPENSES HEAD";
            this.Column31.Name = "Column31";
            this.Column31.ReadOnly = true;
            // 
            // Column19
            // 
            this.Column19.HeaderText = "EXEPENSES";
            this.Column19.Name = "Column19";
            this.Column19.ReadOnly = true;
            // 
            // Column20
            // 
            this.Column20.HeaderText = "LABOUR PAYMENT";
            this.Column20.Name = "Column20";
            this.Column20.ReadOnly = true;
            // 
            // Column21
            // 
            this.Column21.HeaderText = "ADV. DIESEL";
            this.Column21.Name = "Column21";
            this.Column21.ReadOnly = true;
            // 
            // Column22
            // 
            this.Column22.HeaderText = "DALA";
            this.Column22.Name = "Column22";
            this.Column22.ReadOnly = true;
            // 
            // Column23
            // 
            this.Column23.HeaderText = "FOODING";
            this.Column23.Name = "Column23";
            this.Column23.ReadOnly = true;
            // 
            // Column24
            // 
            this.Column24.HeaderText = "EXTRA LABEL-1";
            this.Column24.Name = "Column24";
            this.Column24.ReadOnly = true;
            // 
            // Column25
            // 
            this.Column25.HeaderText = "EXTRA AL-1";
            this.Column25.Name = "Column25";
            this.Column25.ReadOnly = true;
            // 
            // Column26
            // 
            this.Column26.HeaderText = "EXTRA VAL.-1";
            this.Column26.Name = "Column26";
            this.Column26.ReadOnly = true;
            // 
            // Column27
            // 
            this.Column27.HeaderText = "EXTRA LABEL-2";
            this.Column27.Name = "Column27";
            this.Column27.ReadOnly = true;
            // 
            // Column28
            // 
            this.Column28.HeaderText = "EXTRA AL-2";
            this.Column28.Name = "Column28";
            this.Column28.ReadOnly = true;
            // 
            // Column29
            // 
            this.Column29.HeaderText = "EXTRA VAL.-2";
            this.Column29.Name = "Column29";
            this.Column29.ReadOnly = true;
            // 
            // Column30
            // 
            this.Column30.HeaderText = "OTHER EXPENSES";
            this.Column30.Name = "Column30";
            this.Column30.ReadOnly = true;
            // 
            // RACKRRENTRY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1295, 691);
            this.Controls.Add(this.txtEXPHEAD);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.txtOTHEREXPENSES);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.txtEXTRALABEL2);
            this.Controls.Add(this.cmbEXTRAAL2);
            this.Controls.Add(this.txtEXTRAVAL2);
            this.Controls.Add(this.txtEXTRALABEL1);
            this.Controls.Add(this.cmbEXTRAAL1);
            this.Controls.Add(this.txtEXTRAVAL1);
            this.Controls.Add(this.txtFOODING);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.txtDALA);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.txtADVDSL);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.txtLBRPAYMENT);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.txtEXPENSES);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.cmbRRTYPE);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.cmbSTATUS);
            this.Controls.Add(this.txtCHALLANREMARK);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.cmbCHALLANSTATUS);
            this.Controls.Add(this.chkUCLAIM);
            this.Controls.Add(this.txtPARTYNAME);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtTOTMT);
            this.Controls.Add(this.txtVOWNER);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtCHALLAN);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtTOTBAG);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtREMRRBAG);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtTOTRRBAG);
            this.Controls.Add(this.dgvRACKENTRY);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtADVANCEAMT);
            this.Controls.Add(this.txtMT);
            this.Controls.Add(this.txtBAG);
            this.Controls.Add(this.txtBKG);
            this.Controls.Add(this.txtTO);
            this.Controls.Add(this.txtFROM);
            this.Controls.Add(this.txtPARTICULAR);
            this.Controls.Add(this.dateRACKRRENTRY);
            this.Controls.Add(this.cmbOPERATION);
            this.Controls.Add(this.txtRRNO);
            this.Controls.Add(this.txtRACKRRENTRYNO);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.btnADD);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "RACKRRENTRY";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RACK RR ENTRY";
            this.Load += new System.EventHandler(this.RACKRRENTRY_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RACKRRENTRY_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRACKENTRY)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.Button btnADD;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnDELETE;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtRACKRRENTRYNO;
        private System.Windows.Forms.TextBox txtRRNO;
        private System.Windows.Forms.ComboBox cmbOPERATION;
        private System.Windows.Forms.DateTimePicker dateRACKRRENTRY;
        private System.Windows.Forms.TextBox txtPARTICULAR;
        private System.Windows.Forms.TextBox txtFROM;
        private System.Windows.Forms.TextBox txtTO;
        private System.Windows.Forms.TextBox txtBKG;
        private System.Windows.Forms.TextBox txtBAG;
        private System.Windows.Forms.TextBox txtMT;
        private System.Windows.Forms.TextBox txtADVANCEAMT;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dgvRACKENTRY;
        private System.Windows.Forms.TextBox txtTOTRRBAG;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtREMRRBAG;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtTOTBAG;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.TextBox txtCHALLAN;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtVOWNER;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtVEHICLENO;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtTOTMT;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtREMARK;
        private System.Windows.Forms.TextBox txtPARTYNAME;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox chkUCLAIM;
        private System.Windows.Forms.ComboBox cmbCHALLANSTATUS;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtCHALLANREMARK;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cmbSTATUS;
        private System.Windows.Forms.ComboBox cmbRRTYPE;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtFOODING;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtDALA;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtADVDSL;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtLBRPAYMENT;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtEXPENSES;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtEXTRALABEL1;
        private System.Windows.Forms.ComboBox cmbEXTRAAL1;
        private System.Windows.Forms.TextBox txtEXTRAVAL1;
        private System.Windows.Forms.TextBox txtEXTRALABEL2;
        private System.Windows.Forms.ComboBox cmbEXTRAAL2;
        private System.Windows.Forms.TextBox txtEXTRAVAL2;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtOTHEREXPENSES;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column31;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column23;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column24;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column25;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column26;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column27;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column28;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column29;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column30;
        private System.Windows.Forms.TextBox txtEXPHEAD;
        private System.Windows.Forms.Label label33;
    }
}
