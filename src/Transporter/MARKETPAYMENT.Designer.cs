namespace TRANSPORTER
{
    partial class MARKETPAYMENT
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripDropDownButton();
            this.pRINTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sHOWToolStripPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.txtVOWNER = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCHALLANNO = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtBAG = new System.Windows.Forms.TextBox();
            this.txtMT = new System.Windows.Forms.TextBox();
            this.txtFAIRAMT = new System.Windows.Forms.TextBox();
            this.txtFAIRVAL = new System.Windows.Forms.TextBox();
            this.txtUNLOADVAL = new System.Windows.Forms.TextBox();
            this.txtUNLOADAMT = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.datePAYMENT = new System.Windows.Forms.DateTimePicker();
            this.cmbSTATUS = new System.Windows.Forms.ComboBox();
            this.listCHALLANUP = new System.Windows.Forms.ListBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtGROSSAMT = new System.Windows.Forms.TextBox();
            this.dgvMKTPMT = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnADD = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtFAIRTOT = new System.Windows.Forms.TextBox();
            this.txtUNLOADTOT = new System.Windows.Forms.TextBox();
            this.txtTOTAMT = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.txtMPNO = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.dateMP = new System.Windows.Forms.DateTimePicker();
            this.label15 = new System.Windows.Forms.Label();
            this.txtADVAMT = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtFLOCATION = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtTLOCATION = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtSEARCH = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.grpBoxSearch = new System.Windows.Forms.GroupBox();
            this.pbSEARCH = new System.Windows.Forms.PictureBox();
            this.rbtnVEHOWNER = new System.Windows.Forms.RadioButton();
            this.rbtnVEHNO = new System.Windows.Forms.RadioButton();
            this.label23 = new System.Windows.Forms.Label();
            this.dateTO = new System.Windows.Forms.DateTimePicker();
            this.label22 = new System.Windows.Forms.Label();
            this.dateFROM = new System.Windows.Forms.DateTimePicker();
            this.label21 = new System.Windows.Forms.Label();
            this.txtSVNO = new System.Windows.Forms.TextBox();
            this.txtSVOWNER = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMKTPMT)).BeginInit();
            this.grpBoxSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSEARCH)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Green;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1260, 25);
            this.toolStrip1.TabIndex = 26;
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
            this.toolStripPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pRINTToolStripMenuItem,
            this.sHOWToolStripPrint});
            this.toolStripPrint.Image = global::TRANSPORTER.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(29, 22);
            this.toolStripPrint.Text = "toolStripDropDownButton1";
            // 
            // pRINTToolStripMenuItem
            // 
            this.pRINTToolStripMenuItem.Name = "pRINTToolStripMenuItem";
            this.pRINTToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.pRINTToolStripMenuItem.Text = "PRINT";
            this.pRINTToolStripMenuItem.Click += new System.EventHandler(this.pRINTToolStripMenuItem_Click);
            // 
            // sHOWToolStripPrint
            // 
            this.sHOWToolStripPrint.Name = "sHOWToolStripPrint";
            this.sHOWToolStripPrint.Size = new System.Drawing.Size(109, 22);
            this.sHOWToolStripPrint.Text = "SHOW";
            this.sHOWToolStripPrint.Click += new System.EventHandler(this.sHOWToolStripPrint_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(136, 141);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 19);
            this.label1.TabIndex = 27;
            this.label1.Text = "VEHICLE NO.";
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVEHICLENO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHICLENO.Location = new System.Drawing.Point(139, 165);
            this.txtVEHICLENO.MaxLength = 45;
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.Size = new System.Drawing.Size(119, 27);
            this.txtVEHICLENO.TabIndex = 7;
            this.txtVEHICLENO.TextChanged += new System.EventHandler(this.txtVEHICLENO_TextChanged);
            this.txtVEHICLENO.Leave += new System.EventHandler(this.txtVEHICLENO_Leave);
            // 
            // txtVOWNER
            // 
            this.txtVOWNER.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVOWNER.Enabled = false;
            this.txtVOWNER.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVOWNER.Location = new System.Drawing.Point(260, 165);
            this.txtVOWNER.MaxLength = 45;
            this.txtVOWNER.Name = "txtVOWNER";
            this.txtVOWNER.Size = new System.Drawing.Size(170, 27);
            this.txtVOWNER.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(257, 141);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(134, 19);
            this.label2.TabIndex = 30;
            this.label2.Text = "VEHICLE OWNER";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(-1, 141);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 19);
            this.label3.TabIndex = 31;
            this.label3.Text = "CHALLAN NO.";
            // 
            // txtCHALLANNO
            // 
            this.txtCHALLANNO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCHALLANNO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCHALLANNO.Location = new System.Drawing.Point(3, 165);
            this.txtCHALLANNO.Name = "txtCHALLANNO";
            this.txtCHALLANNO.Size = new System.Drawing.Size(134, 27);
            this.txtCHALLANNO.TabIndex = 6;
            this.txtCHALLANNO.TextChanged += new System.EventHandler(this.txtCHALLANNO_TextChanged);
            this.txtCHALLANNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCHALLANNO_KeyPress);
            this.txtCHALLANNO.Leave += new System.EventHandler(this.txtCHALLANNO_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(703, 141);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 19);
            this.label4.TabIndex = 33;
            this.label4.Text = "BAG";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(787, 141);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 19);
            this.label5.TabIndex = 34;
            this.label5.Text = "MT";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(876, 144);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 19);
            this.label6.TabIndex = 35;
            this.label6.Text = "FAIR";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(877, 195);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(136, 19);
            this.label7.TabIndex = 36;
            this.label7.Text = "UNLOADING/BAG";
            // 
            // txtBAG
            // 
            this.txtBAG.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBAG.Enabled = false;
            this.txtBAG.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBAG.Location = new System.Drawing.Point(707, 165);
            this.txtBAG.Name = "txtBAG";
            this.txtBAG.Size = new System.Drawing.Size(82, 27);
            this.txtBAG.TabIndex = 11;
            this.txtBAG.Leave += new System.EventHandler(this.txtBAG_Leave);
            // 
            // txtMT
            // 
            this.txtMT.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMT.Enabled = false;
            this.txtMT.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMT.Location = new System.Drawing.Point(791, 165);
            this.txtMT.Name = "txtMT";
            this.txtMT.Size = new System.Drawing.Size(86, 27);
            this.txtMT.TabIndex = 12;
            this.txtMT.Leave += new System.EventHandler(this.txtMT_Leave);
            // 
            // txtFAIRAMT
            // 
            this.txtFAIRAMT.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFAIRAMT.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFAIRAMT.Location = new System.Drawing.Point(879, 165);
            this.txtFAIRAMT.MaxLength = 10;
            this.txtFAIRAMT.Name = "txtFAIRAMT";
            this.txtFAIRAMT.Size = new System.Drawing.Size(67, 27);
            this.txtFAIRAMT.TabIndex = 13;
            this.txtFAIRAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFAIRAMT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFAIRAMT_KeyPress);
            this.txtFAIRAMT.Leave += new System.EventHandler(this.txtFAIRAMT_Leave);
            // 
            // txtFAIRVAL
            // 
            this.txtFAIRVAL.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFAIRVAL.Enabled = false;
            this.txtFAIRVAL.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFAIRVAL.Location = new System.Drawing.Point(948, 165);
            this.txtFAIRVAL.MaxLength = 22;
            this.txtFAIRVAL.Name = "txtFAIRVAL";
            this.txtFAIRVAL.Size = new System.Drawing.Size(109, 27);
            this.txtFAIRVAL.TabIndex = 14;
            this.txtFAIRVAL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtUNLOADVAL
            // 
            this.txtUNLOADVAL.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUNLOADVAL.Enabled = false;
            this.txtUNLOADVAL.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUNLOADVAL.Location = new System.Drawing.Point(949, 216);
            this.txtUNLOADVAL.MaxLength = 22;
            this.txtUNLOADVAL.Name = "txtUNLOADVAL";
            this.txtUNLOADVAL.Size = new System.Drawing.Size(110, 27);
            this.txtUNLOADVAL.TabIndex = 16;
            this.txtUNLOADVAL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtUNLOADAMT
            // 
            this.txtUNLOADAMT.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUNLOADAMT.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUNLOADAMT.Location = new System.Drawing.Point(880, 216);
            this.txtUNLOADAMT.MaxLength = 10;
            this.txtUNLOADAMT.Name = "txtUNLOADAMT";
            this.txtUNLOADAMT.Size = new System.Drawing.Size(67, 27);
            this.txtUNLOADAMT.TabIndex = 15;
            this.txtUNLOADAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUNLOADAMT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUNLOADAMT_KeyPress);
            this.txtUNLOADAMT.Leave += new System.EventHandler(this.txtUNLOADAMT_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(876, 344);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 19);
            this.label8.TabIndex = 43;
            this.label8.Text = "DATE";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(878, 397);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 19);
            this.label9.TabIndex = 44;
            this.label9.Text = "STATUS";
            // 
            // datePAYMENT
            // 
            this.datePAYMENT.CustomFormat = "dd MMMM yyyy";
            this.datePAYMENT.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.datePAYMENT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePAYMENT.Location = new System.Drawing.Point(881, 367);
            this.datePAYMENT.Name = "datePAYMENT";
            this.datePAYMENT.Size = new System.Drawing.Size(177, 27);
            this.datePAYMENT.TabIndex = 19;
            // 
            // cmbSTATUS
            // 
            this.cmbSTATUS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSTATUS.FormattingEnabled = true;
            this.cmbSTATUS.Items.AddRange(new object[] {
            "Paid",
            "UnPaid"});
            this.cmbSTATUS.Location = new System.Drawing.Point(882, 419);
            this.cmbSTATUS.Name = "cmbSTATUS";
            this.cmbSTATUS.Size = new System.Drawing.Size(153, 27);
            this.cmbSTATUS.TabIndex = 20;
            this.cmbSTATUS.Text = "Paid";
            this.cmbSTATUS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSTATUS_KeyDown);
            this.cmbSTATUS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSTATUS_KeyPress);
            // 
            // listCHALLANUP
            // 
            this.listCHALLANUP.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listCHALLANUP.FormattingEnabled = true;
            this.listCHALLANUP.ItemHeight = 18;
            this.listCHALLANUP.Location = new System.Drawing.Point(1115, 26);
            this.listCHALLANUP.Name = "listCHALLANUP";
            this.listCHALLANUP.Size = new System.Drawing.Size(142, 598);
            this.listCHALLANUP.TabIndex = 48;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(879, 246);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 17);
            this.label10.TabIndex = 49;
            this.label10.Text = "GROSS AMOUNT";
            // 
            // txtGROSSAMT
            // 
            this.txtGROSSAMT.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGROSSAMT.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGROSSAMT.Location = new System.Drawing.Point(881, 266);
            this.txtGROSSAMT.MaxLength = 22;
            this.txtGROSSAMT.Name = "txtGROSSAMT";
            this.txtGROSSAMT.Size = new System.Drawing.Size(133, 26);
            this.txtGROSSAMT.TabIndex = 17;
            this.txtGROSSAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGROSSAMT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGROSSAMT_KeyPress);
            this.txtGROSSAMT.Leave += new System.EventHandler(this.txtGROSSAMT_Leave);
            // 
            // dgvMKTPMT
            // 
            this.dgvMKTPMT.AllowUserToAddRows = false;
            this.dgvMKTPMT.AllowUserToDeleteRows = false;
            this.dgvMKTPMT.AllowUserToOrderColumns = true;
            this.dgvMKTPMT.AllowUserToResizeColumns = false;
            this.dgvMKTPMT.AllowUserToResizeRows = false;
            this.dgvMKTPMT.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dgvMKTPMT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMKTPMT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column10,
            this.Column11,
            this.Column14,
            this.Column15,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column12,
            this.Column13,
            this.Column8,
            this.Column9});
            this.dgvMKTPMT.Location = new System.Drawing.Point(3, 194);
            this.dgvMKTPMT.Name = "dgvMKTPMT";
            this.dgvMKTPMT.Size = new System.Drawing.Size(873, 398);
            this.dgvMKTPMT.TabIndex = 50;
            this.dgvMKTPMT.MouseClick += TRANSPORTER.CLASS.GridRow.HeaderClick(this.dgvMKTPMT_RowHeaderMouseClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "CHALLAN NO.";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "VEHICLE NO.";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "VEHICLE OWNER";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "FROM LOCATION";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            // 
            // Column15
            // 
            this.Column15.HeaderText = "TO LOCATION";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "BAG";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 65;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "MT";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 65;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "FAIR AMT.";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 80;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "FAIR VAL";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 80;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "UNLOADING AMT";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 95;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "UNLOADING VAL";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 95;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "GROSS AMT.";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "ADVANCE AMT.";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "PMT DATE";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "STATUS";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // btnADD
            // 
            this.btnADD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnADD.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnADD.Location = new System.Drawing.Point(881, 449);
            this.btnADD.Name = "btnADD";
            this.btnADD.Size = new System.Drawing.Size(75, 45);
            this.btnADD.TabIndex = 21;
            this.btnADD.Text = "ADD";
            this.btnADD.UseVisualStyleBackColor = false;
            this.btnADD.Click += new System.EventHandler(this.btnADD_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(12, 605);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 19);
            this.label11.TabIndex = 51;
            this.label11.Text = "FAIR";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(262, 605);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(136, 19);
            this.label12.TabIndex = 52;
            this.label12.Text = "UNLOADING/BAG";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(605, 607);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(120, 17);
            this.label13.TabIndex = 53;
            this.label13.Text = "TOTAL AMOUNT";
            // 
            // txtFAIRTOT
            // 
            this.txtFAIRTOT.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFAIRTOT.Enabled = false;
            this.txtFAIRTOT.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFAIRTOT.Location = new System.Drawing.Point(67, 601);
            this.txtFAIRTOT.MaxLength = 10;
            this.txtFAIRTOT.Name = "txtFAIRTOT";
            this.txtFAIRTOT.Size = new System.Drawing.Size(128, 27);
            this.txtFAIRTOT.TabIndex = 22;
            this.txtFAIRTOT.TabStop = false;
            this.txtFAIRTOT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtUNLOADTOT
            // 
            this.txtUNLOADTOT.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUNLOADTOT.Enabled = false;
            this.txtUNLOADTOT.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUNLOADTOT.Location = new System.Drawing.Point(415, 601);
            this.txtUNLOADTOT.MaxLength = 10;
            this.txtUNLOADTOT.Name = "txtUNLOADTOT";
            this.txtUNLOADTOT.Size = new System.Drawing.Size(128, 27);
            this.txtUNLOADTOT.TabIndex = 23;
            this.txtUNLOADTOT.TabStop = false;
            this.txtUNLOADTOT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTOTAMT
            // 
            this.txtTOTAMT.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTOTAMT.Enabled = false;
            this.txtTOTAMT.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTOTAMT.Location = new System.Drawing.Point(748, 601);
            this.txtTOTAMT.MaxLength = 10;
            this.txtTOTAMT.Name = "txtTOTAMT";
            this.txtTOTAMT.Size = new System.Drawing.Size(128, 27);
            this.txtTOTAMT.TabIndex = 24;
            this.txtTOTAMT.TabStop = false;
            this.txtTOTAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.panel1.Location = new System.Drawing.Point(883, 505);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(180, 4);
            this.panel1.TabIndex = 57;
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.AutoSize = true;
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnNEW.ForeColor = System.Drawing.Color.Purple;
            this.rbtnNEW.Location = new System.Drawing.Point(5, 28);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Size = new System.Drawing.Size(62, 23);
            this.rbtnNEW.TabIndex = 1;
            this.rbtnNEW.TabStop = true;
            this.rbtnNEW.Text = "NEW";
            this.rbtnNEW.UseVisualStyleBackColor = true;
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.AutoSize = true;
            this.rbtnMODIFY.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnMODIFY.ForeColor = System.Drawing.Color.Purple;
            this.rbtnMODIFY.Location = new System.Drawing.Point(98, 28);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Size = new System.Drawing.Size(88, 23);
            this.rbtnMODIFY.TabIndex = 2;
            this.rbtnMODIFY.Text = "MODIFY";
            this.rbtnMODIFY.UseVisualStyleBackColor = true;
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // txtMPNO
            // 
            this.txtMPNO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMPNO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMPNO.Location = new System.Drawing.Point(84, 58);
            this.txtMPNO.MaxLength = 20;
            this.txtMPNO.Name = "txtMPNO";
            this.txtMPNO.Size = new System.Drawing.Size(123, 27);
            this.txtMPNO.TabIndex = 3;
            this.txtMPNO.TextChanged += new System.EventHandler(this.txtMPNO_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(13, 62);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(63, 19);
            this.label14.TabIndex = 62;
            this.label14.Text = "MP NO.";
            // 
            // dateMP
            // 
            this.dateMP.CustomFormat = "dd MMMM yyyy";
            this.dateMP.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateMP.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateMP.Location = new System.Drawing.Point(84, 88);
            this.dateMP.Name = "dateMP";
            this.dateMP.Size = new System.Drawing.Size(184, 27);
            this.dateMP.TabIndex = 4;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(1, 92);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(75, 19);
            this.label15.TabIndex = 64;
            this.label15.Text = "MP DATE";
            // 
            // txtADVAMT
            // 
            this.txtADVAMT.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtADVAMT.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtADVAMT.Location = new System.Drawing.Point(881, 315);
            this.txtADVAMT.MaxLength = 22;
            this.txtADVAMT.Name = "txtADVAMT";
            this.txtADVAMT.Size = new System.Drawing.Size(133, 26);
            this.txtADVAMT.TabIndex = 18;
            this.txtADVAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtADVAMT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtADVAMT_KeyPress);
            this.txtADVAMT.Leave += new System.EventHandler(this.txtADVAMT_Leave);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(879, 295);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(142, 17);
            this.label16.TabIndex = 66;
            this.label16.Text = "ADVANCE AMOUNT";
            // 
            // txtFLOCATION
            // 
            this.txtFLOCATION.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFLOCATION.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFLOCATION.Location = new System.Drawing.Point(432, 165);
            this.txtFLOCATION.MaxLength = 45;
            this.txtFLOCATION.Name = "txtFLOCATION";
            this.txtFLOCATION.Size = new System.Drawing.Size(137, 27);
            this.txtFLOCATION.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(429, 140);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(134, 19);
            this.label17.TabIndex = 68;
            this.label17.Text = "FROM LOCATION";
            // 
            // txtTLOCATION
            // 
            this.txtTLOCATION.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTLOCATION.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTLOCATION.Location = new System.Drawing.Point(571, 165);
            this.txtTLOCATION.MaxLength = 45;
            this.txtTLOCATION.Name = "txtTLOCATION";
            this.txtTLOCATION.Size = new System.Drawing.Size(134, 27);
            this.txtTLOCATION.TabIndex = 10;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(568, 140);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(110, 19);
            this.label18.TabIndex = 70;
            this.label18.Text = "TO LOCATION";
            // 
            // txtSEARCH
            // 
            this.txtSEARCH.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSEARCH.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSEARCH.Location = new System.Drawing.Point(832, 48);
            this.txtSEARCH.MaxLength = 45;
            this.txtSEARCH.Name = "txtSEARCH";
            this.txtSEARCH.Size = new System.Drawing.Size(257, 27);
            this.txtSEARCH.TabIndex = 5;
            this.txtSEARCH.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSEARCH_KeyUp);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(828, 26);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(100, 19);
            this.label19.TabIndex = 72;
            this.label19.Text = "SEARCH(F5)";
            // 
            // grpBoxSearch
            // 
            this.grpBoxSearch.Controls.Add(this.pbSEARCH);
            this.grpBoxSearch.Controls.Add(this.rbtnVEHOWNER);
            this.grpBoxSearch.Controls.Add(this.rbtnVEHNO);
            this.grpBoxSearch.Controls.Add(this.label23);
            this.grpBoxSearch.Controls.Add(this.dateTO);
            this.grpBoxSearch.Controls.Add(this.label22);
            this.grpBoxSearch.Controls.Add(this.dateFROM);
            this.grpBoxSearch.Controls.Add(this.label21);
            this.grpBoxSearch.Controls.Add(this.txtSVNO);
            this.grpBoxSearch.Controls.Add(this.txtSVOWNER);
            this.grpBoxSearch.Controls.Add(this.label20);
            this.grpBoxSearch.Location = new System.Drawing.Point(277, 27);
            this.grpBoxSearch.Name = "grpBoxSearch";
            this.grpBoxSearch.Size = new System.Drawing.Size(548, 109);
            this.grpBoxSearch.TabIndex = 36;
            this.grpBoxSearch.TabStop = false;
            this.grpBoxSearch.Text = "Search Challan by Vehicle No./Owner -- F6";
            // 
            // pbSEARCH
            // 
            this.pbSEARCH.Image = global::TRANSPORTER.Properties.Resources.search_icon;
            this.pbSEARCH.Location = new System.Drawing.Point(522, 80);
            this.pbSEARCH.Name = "pbSEARCH";
            this.pbSEARCH.Size = new System.Drawing.Size(20, 21);
            this.pbSEARCH.TabIndex = 79;
            this.pbSEARCH.TabStop = false;
            this.pbSEARCH.Click += new System.EventHandler(this.pbSEARCH_Click);
            // 
            // rbtnVEHOWNER
            // 
            this.rbtnVEHOWNER.AutoSize = true;
            this.rbtnVEHOWNER.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnVEHOWNER.ForeColor = System.Drawing.Color.Crimson;
            this.rbtnVEHOWNER.Location = new System.Drawing.Point(369, 81);
            this.rbtnVEHOWNER.Name = "rbtnVEHOWNER";
            this.rbtnVEHOWNER.Size = new System.Drawing.Size(149, 20);
            this.rbtnVEHOWNER.TabIndex = 41;
            this.rbtnVEHOWNER.Text = "BY VEHICLE OWNER";
            this.rbtnVEHOWNER.UseVisualStyleBackColor = true;
            // 
            // rbtnVEHNO
            // 
            this.rbtnVEHNO.AutoSize = true;
            this.rbtnVEHNO.Checked = true;
            this.rbtnVEHNO.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnVEHNO.ForeColor = System.Drawing.Color.Crimson;
            this.rbtnVEHNO.Location = new System.Drawing.Point(224, 81);
            this.rbtnVEHNO.Name = "rbtnVEHNO";
            this.rbtnVEHNO.Size = new System.Drawing.Size(124, 20);
            this.rbtnVEHNO.TabIndex = 40;
            this.rbtnVEHNO.TabStop = true;
            this.rbtnVEHNO.Text = "BY VECHILE NO.";
            this.rbtnVEHNO.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(347, 52);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(67, 19);
            this.label23.TabIndex = 78;
            this.label23.Text = "TO DATE";
            // 
            // dateTO
            // 
            this.dateTO.CustomFormat = "dd/MM/yyyy";
            this.dateTO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTO.Location = new System.Drawing.Point(422, 47);
            this.dateTO.Name = "dateTO";
            this.dateTO.Size = new System.Drawing.Size(121, 26);
            this.dateTO.TabIndex = 39;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(325, 24);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(89, 19);
            this.label22.TabIndex = 76;
            this.label22.Text = "FROM DATE";
            // 
            // dateFROM
            // 
            this.dateFROM.CustomFormat = "dd/MM/yyyy";
            this.dateFROM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateFROM.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFROM.Location = new System.Drawing.Point(422, 19);
            this.dateFROM.Name = "dateFROM";
            this.dateFROM.Size = new System.Drawing.Size(121, 26);
            this.dateFROM.TabIndex = 38;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(4, 52);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(146, 19);
            this.label21.TabIndex = 75;
            this.label21.Text = "VEHICLE OWNER(F4)";
            // 
            // txtSVNO
            // 
            this.txtSVNO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSVNO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSVNO.Location = new System.Drawing.Point(152, 20);
            this.txtSVNO.MaxLength = 45;
            this.txtSVNO.Name = "txtSVNO";
            this.txtSVNO.Size = new System.Drawing.Size(127, 26);
            this.txtSVNO.TabIndex = 36;
            this.txtSVNO.TextChanged += new System.EventHandler(this.txtSVNO_TextChanged);
            this.txtSVNO.Leave += new System.EventHandler(this.txtSVNO_Leave);
            // 
            // txtSVOWNER
            // 
            this.txtSVOWNER.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSVOWNER.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSVOWNER.Location = new System.Drawing.Point(152, 48);
            this.txtSVOWNER.MaxLength = 45;
            this.txtSVOWNER.Name = "txtSVOWNER";
            this.txtSVOWNER.Size = new System.Drawing.Size(170, 26);
            this.txtSVOWNER.TabIndex = 37;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(4, 24);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(118, 19);
            this.label20.TabIndex = 75;
            this.label20.Text = "VEHICLE NO.(F3)";
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTER.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(1030, 548);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(75, 44);
            this.btnCLOSE.TabIndex = 27;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRESET.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRESET.Image = global::TRANSPORTER.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRESET.Location = new System.Drawing.Point(956, 548);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(75, 44);
            this.btnRESET.TabIndex = 26;
            this.btnRESET.Text = "RESET";
            this.btnRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSAVE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::TRANSPORTER.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(882, 548);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(75, 44);
            this.btnSAVE.TabIndex = 25;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // MARKETPAYMENT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1260, 642);
            this.Controls.Add(this.grpBoxSearch);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtSEARCH);
            this.Controls.Add(this.txtTLOCATION);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtFLOCATION);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtADVAMT);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.dateMP);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtMPNO);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtTOTAMT);
            this.Controls.Add(this.txtUNLOADTOT);
            this.Controls.Add(this.txtFAIRTOT);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.btnADD);
            this.Controls.Add(this.dgvMKTPMT);
            this.Controls.Add(this.txtGROSSAMT);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.listCHALLANUP);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.cmbSTATUS);
            this.Controls.Add(this.datePAYMENT);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtUNLOADVAL);
            this.Controls.Add(this.txtUNLOADAMT);
            this.Controls.Add(this.txtFAIRVAL);
            this.Controls.Add(this.txtFAIRAMT);
            this.Controls.Add(this.txtMT);
            this.Controls.Add(this.txtBAG);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtCHALLANNO);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtVOWNER);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "MARKETPAYMENT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MARKET PAYMENT";
            this.Load += new System.EventHandler(this.MARKETPAYMENT_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MARKETPAYMENT_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMKTPMT)).EndInit();
            this.grpBoxSearch.ResumeLayout(false);
            this.grpBoxSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSEARCH)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtVEHICLENO;
        private System.Windows.Forms.TextBox txtVOWNER;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtCHALLANNO;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtBAG;
        private System.Windows.Forms.TextBox txtMT;
        private System.Windows.Forms.TextBox txtFAIRAMT;
        private System.Windows.Forms.TextBox txtFAIRVAL;
        private System.Windows.Forms.TextBox txtUNLOADVAL;
        private System.Windows.Forms.TextBox txtUNLOADAMT;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker datePAYMENT;
        private System.Windows.Forms.ComboBox cmbSTATUS;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.ListBox listCHALLANUP;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtGROSSAMT;
        private System.Windows.Forms.DataGridView dgvMKTPMT;
        private System.Windows.Forms.Button btnADD;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtFAIRTOT;
        private System.Windows.Forms.TextBox txtUNLOADTOT;
        private System.Windows.Forms.TextBox txtTOTAMT;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbtnNEW;
        private System.Windows.Forms.RadioButton rbtnMODIFY;
        private System.Windows.Forms.TextBox txtMPNO;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DateTimePicker dateMP;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtADVAMT;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtFLOCATION;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtTLOCATION;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtSEARCH;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.ToolStripDropDownButton toolStripPrint;
        private System.Windows.Forms.ToolStripMenuItem pRINTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sHOWToolStripPrint;
        private System.Windows.Forms.GroupBox grpBoxSearch;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtSVNO;
        private System.Windows.Forms.TextBox txtSVOWNER;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.DateTimePicker dateFROM;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.DateTimePicker dateTO;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.RadioButton rbtnVEHOWNER;
        private System.Windows.Forms.RadioButton rbtnVEHNO;
        private System.Windows.Forms.PictureBox pbSEARCH;
    }
}
