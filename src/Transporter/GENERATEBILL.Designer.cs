namespace TRANSPORTER
{
    partial class GENERATEBILL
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
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle fromStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle toStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle bkgStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle bagStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle mtStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle kmStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle freightStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBILLNO = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPARTICULAR = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtFROM = new System.Windows.Forms.TextBox();
            this.txtTO = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtBAG = new System.Windows.Forms.TextBox();
            this.txtMT = new System.Windows.Forms.TextBox();
            this.txtDISTANCE = new System.Windows.Forms.TextBox();
            this.txtAMT = new System.Windows.Forms.TextBox();
            this.txtGAMT = new System.Windows.Forms.TextBox();
            this.txtTDSPER = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtTAMT = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.dateBILL = new System.Windows.Forms.DateTimePicker();
            this.txtTDSAMT = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbOPERATION = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtRRNO = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtBKG = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.dgvRACKBILL = new System.Windows.Forms.DataGridView();
            this.btnADD = new System.Windows.Forms.Button();
            this.Column7 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRACKBILL)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(191, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "BILL NO.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(191, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "DATE";
            // 
            // txtBILLNO
            // 
            this.txtBILLNO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBILLNO.Location = new System.Drawing.Point(195, 55);
            this.txtBILLNO.MaxLength = 20;
            this.txtBILLNO.Name = "txtBILLNO";
            this.txtBILLNO.Size = new System.Drawing.Size(183, 27);
            this.txtBILLNO.TabIndex = 2;
            this.txtBILLNO.TextChanged += new System.EventHandler(this.txtBILLNO_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 153);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 19);
            this.label3.TabIndex = 4;
            this.label3.Text = "PARTICULAR";
            // 
            // txtPARTICULAR
            // 
            this.txtPARTICULAR.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPARTICULAR.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPARTICULAR.Location = new System.Drawing.Point(10, 175);
            this.txtPARTICULAR.MaxLength = 45;
            this.txtPARTICULAR.Name = "txtPARTICULAR";
            this.txtPARTICULAR.Size = new System.Drawing.Size(271, 26);
            this.txtPARTICULAR.TabIndex = 5;
            this.txtPARTICULAR.Leave += new System.EventHandler(this.txtPARTICULAR_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(6, 204);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 19);
            this.label4.TabIndex = 6;
            this.label4.Text = "FROM";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(163, 204);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 19);
            this.label5.TabIndex = 7;
            this.label5.Text = "TO";
            // 
            // txtFROM
            // 
            this.txtFROM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFROM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFROM.Location = new System.Drawing.Point(10, 226);
            this.txtFROM.MaxLength = 45;
            this.txtFROM.Name = "txtFROM";
            this.txtFROM.Size = new System.Drawing.Size(155, 26);
            this.txtFROM.TabIndex = 6;
            this.txtFROM.TextChanged += new System.EventHandler(this.txtFROM_TextChanged);
            // 
            // txtTO
            // 
            this.txtTO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTO.Location = new System.Drawing.Point(167, 226);
            this.txtTO.MaxLength = 45;
            this.txtTO.Name = "txtTO";
            this.txtTO.Size = new System.Drawing.Size(155, 26);
            this.txtTO.TabIndex = 7;
            this.txtTO.TextChanged += new System.EventHandler(this.txtTO_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(79, 255);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 19);
            this.label6.TabIndex = 10;
            this.label6.Text = "BAGS";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(200, 255);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(39, 19);
            this.label7.TabIndex = 11;
            this.label7.Text = "M.T.";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(289, 255);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(34, 19);
            this.label8.TabIndex = 12;
            this.label8.Text = "KM";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(378, 255);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(76, 19);
            this.label9.TabIndex = 13;
            this.label9.Text = "FREIGHT";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(679, 333);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(128, 19);
            this.label10.TabIndex = 14;
            this.label10.Text = "GROSS AMOUNT";
            // 
            // txtBAG
            // 
            this.txtBAG.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBAG.Location = new System.Drawing.Point(10, 277);
            this.txtBAG.MaxLength = 25;
            this.txtBAG.Name = "txtBAG";
            this.txtBAG.Size = new System.Drawing.Size(116, 26);
            this.txtBAG.TabIndex = 9;
            this.txtBAG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBAG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBAG_KeyPress);
            this.txtBAG.Leave += new System.EventHandler(this.txtBAG_Leave);
            // 
            // txtMT
            // 
            this.txtMT.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMT.Location = new System.Drawing.Point(128, 277);
            this.txtMT.MaxLength = 25;
            this.txtMT.Name = "txtMT";
            this.txtMT.Size = new System.Drawing.Size(111, 26);
            this.txtMT.TabIndex = 10;
            this.txtMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMT_KeyPress);
            // 
            // txtDISTANCE
            // 
            this.txtDISTANCE.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDISTANCE.Location = new System.Drawing.Point(241, 277);
            this.txtDISTANCE.MaxLength = 20;
            this.txtDISTANCE.Name = "txtDISTANCE";
            this.txtDISTANCE.Size = new System.Drawing.Size(82, 26);
            this.txtDISTANCE.TabIndex = 11;
            this.txtDISTANCE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDISTANCE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDISTANCE_KeyPress);
            this.txtDISTANCE.Leave += new System.EventHandler(this.txtDISTANCE_Leave);
            // 
            // txtAMT
            // 
            this.txtAMT.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAMT.Location = new System.Drawing.Point(325, 277);
            this.txtAMT.MaxLength = 25;
            this.txtAMT.Name = "txtAMT";
            this.txtAMT.Size = new System.Drawing.Size(129, 26);
            this.txtAMT.TabIndex = 12;
            this.txtAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAMT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAMT_KeyPress);
            this.txtAMT.Leave += new System.EventHandler(this.txtAMT_Leave);
            // 
            // txtGAMT
            // 
            this.txtGAMT.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGAMT.Location = new System.Drawing.Point(810, 330);
            this.txtGAMT.MaxLength = 25;
            this.txtGAMT.Name = "txtGAMT";
            this.txtGAMT.Size = new System.Drawing.Size(138, 26);
            this.txtGAMT.TabIndex = 15;
            this.txtGAMT.TabStop = false;
            this.txtGAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTDSPER
            // 
            this.txtTDSPER.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTDSPER.Location = new System.Drawing.Point(843, 358);
            this.txtTDSPER.MaxLength = 25;
            this.txtTDSPER.Name = "txtTDSPER";
            this.txtTDSPER.Size = new System.Drawing.Size(105, 26);
            this.txtTDSPER.TabIndex = 16;
            this.txtTDSPER.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTDSPER.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTDSPER_KeyPress);
            this.txtTDSPER.Leave += new System.EventHandler(this.txtTDSPER_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(737, 361);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 19);
            this.label11.TabIndex = 20;
            this.label11.Text = "TDS(%)";
            // 
            // txtTAMT
            // 
            this.txtTAMT.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTAMT.Location = new System.Drawing.Point(810, 414);
            this.txtTAMT.MaxLength = 25;
            this.txtTAMT.Name = "txtTAMT";
            this.txtTAMT.Size = new System.Drawing.Size(138, 26);
            this.txtTAMT.TabIndex = 18;
            this.txtTAMT.TabStop = false;
            this.txtTAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTAMT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTAMT_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(679, 417);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(128, 19);
            this.label12.TabIndex = 22;
            this.label12.Text = "TOTAL AMOUNT";
            // 
            // dateBILL
            // 
            this.dateBILL.CustomFormat = "dd MMMM yyyy";
            this.dateBILL.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateBILL.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateBILL.Location = new System.Drawing.Point(195, 105);
            this.dateBILL.Name = "dateBILL";
            this.dateBILL.Size = new System.Drawing.Size(183, 27);
            this.dateBILL.TabIndex = 4;
            // 
            // txtTDSAMT
            // 
            this.txtTDSAMT.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTDSAMT.Location = new System.Drawing.Point(810, 386);
            this.txtTDSAMT.MaxLength = 25;
            this.txtTDSAMT.Name = "txtTDSAMT";
            this.txtTDSAMT.Size = new System.Drawing.Size(138, 26);
            this.txtTDSAMT.TabIndex = 17;
            this.txtTDSAMT.TabStop = false;
            this.txtTDSAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTDSAMT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTDSAMT_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(698, 389);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(109, 19);
            this.label13.TabIndex = 25;
            this.label13.Text = "TDS AMOUNT";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.panel1.Location = new System.Drawing.Point(2, 139);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(570, 6);
            this.panel1.TabIndex = 27;
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSAVE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::TRANSPORTER.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(611, 457);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnSAVE.TabIndex = 19;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRESET.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRESET.Image = global::TRANSPORTER.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRESET.Location = new System.Drawing.Point(695, 457);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(85, 45);
            this.btnRESET.TabIndex = 20;
            this.btnRESET.Text = "RESET";
            this.btnRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDELETE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDELETE.Image = global::TRANSPORTER.Properties.Resources.delete;
            this.btnDELETE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDELETE.Location = new System.Drawing.Point(779, 457);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new System.Drawing.Size(85, 45);
            this.btnDELETE.TabIndex = 21;
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDELETE.UseVisualStyleBackColor = false;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTER.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(863, 457);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 22;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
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
            this.toolStrip1.Size = new System.Drawing.Size(952, 25);
            this.toolStrip1.TabIndex = 32;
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
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::TRANSPORTER.Properties.Resources.new_icon;
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "RESET";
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
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(6, 33);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(97, 19);
            this.label14.TabIndex = 33;
            this.label14.Text = "OPERATION";
            // 
            // cmbOPERATION
            // 
            this.cmbOPERATION.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOPERATION.FormattingEnabled = true;
            this.cmbOPERATION.Items.AddRange(new object[] {
            "NEW",
            "MODIFY"});
            this.cmbOPERATION.Location = new System.Drawing.Point(9, 55);
            this.cmbOPERATION.Name = "cmbOPERATION";
            this.cmbOPERATION.Size = new System.Drawing.Size(184, 27);
            this.cmbOPERATION.TabIndex = 1;
            this.cmbOPERATION.Text = "NEW";
            this.cmbOPERATION.TextChanged += new System.EventHandler(this.cmbOPERATION_TextChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.panel2.Location = new System.Drawing.Point(660, 315);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(5, 138);
            this.panel2.TabIndex = 35;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.panel3.Location = new System.Drawing.Point(655, 443);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(293, 5);
            this.panel3.TabIndex = 36;
            // 
            // txtRRNO
            // 
            this.txtRRNO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRRNO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRRNO.Location = new System.Drawing.Point(10, 105);
            this.txtRRNO.MaxLength = 40;
            this.txtRRNO.Name = "txtRRNO";
            this.txtRRNO.Size = new System.Drawing.Size(183, 27);
            this.txtRRNO.TabIndex = 3;
            this.txtRRNO.Leave += new System.EventHandler(this.txtRRNO_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(6, 83);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(61, 19);
            this.label15.TabIndex = 37;
            this.label15.Text = "RR NO.";
            // 
            // txtBKG
            // 
            this.txtBKG.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBKG.Location = new System.Drawing.Point(324, 226);
            this.txtBKG.MaxLength = 25;
            this.txtBKG.Name = "txtBKG";
            this.txtBKG.Size = new System.Drawing.Size(130, 26);
            this.txtBKG.TabIndex = 8;
            this.txtBKG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBKG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBKG_KeyPress);
            this.txtBKG.Leave += new System.EventHandler(this.txtBKG_Leave);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(388, 204);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(68, 19);
            this.label26.TabIndex = 70;
            this.label26.Text = "BAG/KG";
            // 
            // dgvRACKBILL
            // 
            this.dgvRACKBILL.AllowUserToAddRows = false;
            this.dgvRACKBILL.AllowUserToDeleteRows = false;
            this.dgvRACKBILL.BackgroundColor = System.Drawing.Color.LavenderBlush;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.Color.DarkOliveGreen;
            headerStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = System.Drawing.Color.Yellow;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRACKBILL.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvRACKBILL.ColumnHeadersHeight = 25;
            this.dgvRACKBILL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRACKBILL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column7,
            this.Column1,
            this.Column2,
            this.Column8,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column9});
            this.dgvRACKBILL.EnableHeadersVisualStyles = false;
            this.dgvRACKBILL.Location = new System.Drawing.Point(9, 312);
            this.dgvRACKBILL.Name = "dgvRACKBILL";
            this.dgvRACKBILL.RowHeadersWidth = 20;
            this.dgvRACKBILL.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.dgvRACKBILL.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvRACKBILL.RowTemplate.Height = 30;
            this.dgvRACKBILL.Size = new System.Drawing.Size(596, 190);
            this.dgvRACKBILL.TabIndex = 14;
            this.dgvRACKBILL.TabStop = false;
            this.dgvRACKBILL.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRACKBILL_CellClick);
            this.dgvRACKBILL.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvRACKBILL_DataBindingComplete);
            // 
            // btnADD
            // 
            this.btnADD.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnADD.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnADD.Image = global::TRANSPORTER.Properties.Resources.add;
            this.btnADD.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnADD.Location = new System.Drawing.Point(520, 265);
            this.btnADD.Name = "btnADD";
            this.btnADD.Size = new System.Drawing.Size(85, 44);
            this.btnADD.TabIndex = 13;
            this.btnADD.Text = "ADD";
            this.btnADD.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnADD.UseVisualStyleBackColor = false;
            this.btnADD.Click += new System.EventHandler(this.btnADD_Click);
            // 
            // Column7
            // 
            this.Column7.Frozen = true;
            this.Column7.HeaderText = "";
            this.Column7.Image = global::TRANSPORTER.Properties.Resources.delete_dgv_icon;
            this.Column7.Name = "Column7";
            this.Column7.Width = 45;
            // 
            // Column1
            // 
            fromStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            fromStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.DefaultCellStyle = fromStyle;
            this.Column1.Frozen = true;
            this.Column1.HeaderText = "FROM";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 120;
            // 
            // Column2
            // 
            toStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            toStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.DefaultCellStyle = toStyle;
            this.Column2.Frozen = true;
            this.Column2.HeaderText = "TO";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 120;
            // 
            // Column8
            // 
            bkgStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column8.DefaultCellStyle = bkgStyle;
            this.Column8.Frozen = true;
            this.Column8.HeaderText = "BAG/KG";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 70;
            // 
            // Column3
            // 
            bagStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column3.DefaultCellStyle = bagStyle;
            this.Column3.Frozen = true;
            this.Column3.HeaderText = "BAGS";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 70;
            // 
            // Column4
            // 
            mtStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column4.DefaultCellStyle = mtStyle;
            this.Column4.HeaderText = "M.T.";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 60;
            // 
            // Column5
            // 
            kmStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column5.DefaultCellStyle = kmStyle;
            this.Column5.HeaderText = "KM";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 60;
            // 
            // Column6
            // 
            freightStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column6.DefaultCellStyle = freightStyle;
            this.Column6.HeaderText = "FREIGHT";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "AMOUNT";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // GENERATEBILL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Beige;
            this.ClientSize = new System.Drawing.Size(952, 509);
            this.Controls.Add(this.btnADD);
            this.Controls.Add(this.dgvRACKBILL);
            this.Controls.Add(this.txtBKG);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.txtRRNO);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.cmbOPERATION);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtTDSAMT);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.dateBILL);
            this.Controls.Add(this.txtTAMT);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtTDSPER);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtGAMT);
            this.Controls.Add(this.txtAMT);
            this.Controls.Add(this.txtDISTANCE);
            this.Controls.Add(this.txtMT);
            this.Controls.Add(this.txtBAG);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtTO);
            this.Controls.Add(this.txtFROM);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtPARTICULAR);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtBILLNO);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "GENERATEBILL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GENERATE BILL";
            this.Load += new System.EventHandler(this.GENERATEBILL_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GENERATEBILL_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRACKBILL)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBILLNO;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPARTICULAR;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtFROM;
        private System.Windows.Forms.TextBox txtTO;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtBAG;
        private System.Windows.Forms.TextBox txtMT;
        private System.Windows.Forms.TextBox txtDISTANCE;
        private System.Windows.Forms.TextBox txtAMT;
        private System.Windows.Forms.TextBox txtGAMT;
        private System.Windows.Forms.TextBox txtTDSPER;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtTAMT;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DateTimePicker dateBILL;
        private System.Windows.Forms.TextBox txtTDSAMT;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnDELETE;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmbOPERATION;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtRRNO;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtBKG;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.DataGridView dgvRACKBILL;
        private System.Windows.Forms.Button btnADD;
        private System.Windows.Forms.DataGridViewImageColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
    }
}
