/*
 * Declares the form's controls and its disposal, and InitializeComponent lays them out and wires
 * their events to the handlers in GATEPASSWOCHALLAN.Designer.cs. Those handlers read and write
 * these fields directly, so renaming a control here means renaming every use there. The
 * constructor opens the connection before InitializeComponent, and Load runs only after these
 * controls exist.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Collections.Generic;

namespace TRANSPORTER
{
    partial class GATEPASSWOCHALLAN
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
            // components stays null unless the designer added container-held components; disposing
            // is false on the finalizer path, where managed objects must not be touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths; the base Form disposes the controls added to Controls.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPARTICULAR = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dateCHALLAN = new System.Windows.Forms.DateTimePicker();
            this.txtTAMT = new System.Windows.Forms.TextBox();
            this.txtPAMT = new System.Windows.Forms.TextBox();
            this.cmbSTATUS = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtBAMT = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtFROM = new System.Windows.Forms.TextBox();
            this.txtTO = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbtnRENTRY = new System.Windows.Forms.RadioButton();
            this.rbtnGENTRY = new System.Windows.Forms.RadioButton();
            this.rbtnDRENTRY = new System.Windows.Forms.RadioButton();
            this.rbtnOENTRY = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.txtADAMT = new System.Windows.Forms.TextBox();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.txtVOWNER = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtEXPHEAD = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtEXPENSES = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtLBRPAYMENT = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtADVDSL = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.rbtnIFENTRY = new System.Windows.Forms.RadioButton();
            this.txtMT = new System.Windows.Forms.TextBox();
            this.txtBAG = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.rbtnLENTRY = new System.Windows.Forms.RadioButton();
            this.rbtnWBILL = new System.Windows.Forms.RadioButton();
            this.rbtnBUILTY = new System.Windows.Forms.RadioButton();
            this.txtBKG = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.rbtnSENTRY = new System.Windows.Forms.RadioButton();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbCHALLANSTATUS = new System.Windows.Forms.ComboBox();
            this.txtCHALLANREMARK = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.chkUCLAIM = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbRRTYPE = new System.Windows.Forms.ComboBox();
            this.txtDALA = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtFOODING = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtEXTRAVAL1 = new System.Windows.Forms.TextBox();
            this.cmbEXTRAAL1 = new System.Windows.Forms.ComboBox();
            this.txtEXTRALABEL1 = new System.Windows.Forms.TextBox();
            this.txtEXTRALABEL2 = new System.Windows.Forms.TextBox();
            this.cmbEXTRAAL2 = new System.Windows.Forms.ComboBox();
            this.txtEXTRAVAL2 = new System.Windows.Forms.TextBox();
            this.txtOTHEREXPENSES = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtENTRYNO = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbChoose = new System.Windows.Forms.GroupBox();
            this.rbtnModify = new System.Windows.Forms.RadioButton();
            this.rbtnNew = new System.Windows.Forms.RadioButton();
            this.toolStrip1.SuspendLayout();
            this.gbChoose.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(37, 170);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "PARTICULAR";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(36, 273);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(134, 19);
            this.label3.TabIndex = 2;
            this.label3.Text = "FROM LOCATION";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(508, 383);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(128, 19);
            this.label4.TabIndex = 3;
            this.label4.Text = "TOTAL AMOUNT";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(36, 324);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 19);
            this.label5.TabIndex = 4;
            this.label5.Text = "TO LOCATION";
            // 
            // txtPARTICULAR
            // 
            this.txtPARTICULAR.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPARTICULAR.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPARTICULAR.Location = new System.Drawing.Point(40, 192);
            this.txtPARTICULAR.MaxLength = 45;
            this.txtPARTICULAR.Name = "txtPARTICULAR";
            this.txtPARTICULAR.Size = new System.Drawing.Size(325, 26);
            this.txtPARTICULAR.TabIndex = 4;
            this.txtPARTICULAR.Leave += new System.EventHandler(this.txtPARTICULAR_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(239, 107);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 19);
            this.label6.TabIndex = 7;
            this.label6.Text = "DATE";
            // 
            // dateCHALLAN
            // 
            this.dateCHALLAN.CustomFormat = "dd MMMM yyyy";
            this.dateCHALLAN.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateCHALLAN.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateCHALLAN.Location = new System.Drawing.Point(243, 129);
            this.dateCHALLAN.Name = "dateCHALLAN";
            this.dateCHALLAN.Size = new System.Drawing.Size(200, 26);
            this.dateCHALLAN.TabIndex = 2;
            // 
            // txtTAMT
            // 
            this.txtTAMT.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTAMT.Location = new System.Drawing.Point(654, 380);
            this.txtTAMT.MaxLength = 25;
            this.txtTAMT.Name = "txtTAMT";
            this.txtTAMT.Size = new System.Drawing.Size(139, 26);
            this.txtTAMT.TabIndex = 25;
            this.txtTAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTAMT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTAMT_KeyPress);
            this.txtTAMT.Leave += new System.EventHandler(this.txtTAMT_Leave);
            // 
            // txtPAMT
            // 
            this.txtPAMT.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPAMT.Location = new System.Drawing.Point(654, 434);
            this.txtPAMT.MaxLength = 25;
            this.txtPAMT.Name = "txtPAMT";
            this.txtPAMT.Size = new System.Drawing.Size(139, 26);
            this.txtPAMT.TabIndex = 27;
            this.txtPAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPAMT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPAMT_KeyPress);
            this.txtPAMT.Leave += new System.EventHandler(this.txtPAMT_Leave);
            // 
            // cmbSTATUS
            // 
            this.cmbSTATUS.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSTATUS.FormattingEnabled = true;
            this.cmbSTATUS.Items.AddRange(new object[] {
            "UnPaid",
            "Paid"});
            this.cmbSTATUS.Location = new System.Drawing.Point(654, 488);
            this.cmbSTATUS.Name = "cmbSTATUS";
            this.cmbSTATUS.Size = new System.Drawing.Size(140, 27);
            this.cmbSTATUS.TabIndex = 29;
            this.cmbSTATUS.Text = "UnPaid";
            this.cmbSTATUS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSTATUS_KeyDown);
            this.cmbSTATUS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSTATUS_KeyPress);
            this.cmbSTATUS.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbSTATUS_MouseClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(520, 437);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(116, 19);
            this.label7.TabIndex = 14;
            this.label7.Text = "PAID AMOUNT";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(573, 491);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 19);
            this.label8.TabIndex = 15;
            this.label8.Text = "STATUS";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.panel1.Location = new System.Drawing.Point(26, 161);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 4);
            this.panel1.TabIndex = 16;
            // 
            // txtBAMT
            // 
            this.txtBAMT.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBAMT.Location = new System.Drawing.Point(654, 461);
            this.txtBAMT.MaxLength = 25;
            this.txtBAMT.Name = "txtBAMT";
            this.txtBAMT.Size = new System.Drawing.Size(139, 26);
            this.txtBAMT.TabIndex = 28;
            this.txtBAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBAMT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBAMT_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(523, 464);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(113, 19);
            this.label9.TabIndex = 18;
            this.label9.Text = "BAL. AMOUNT";
            // 
            // txtFROM
            // 
            this.txtFROM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFROM.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFROM.Location = new System.Drawing.Point(39, 294);
            this.txtFROM.MaxLength = 45;
            this.txtFROM.Name = "txtFROM";
            this.txtFROM.Size = new System.Drawing.Size(161, 26);
            this.txtFROM.TabIndex = 7;
            // 
            // txtTO
            // 
            this.txtTO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTO.Location = new System.Drawing.Point(39, 345);
            this.txtTO.MaxLength = 45;
            this.txtTO.Name = "txtTO";
            this.txtTO.Size = new System.Drawing.Size(161, 26);
            this.txtTO.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(35, 221);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(103, 19);
            this.label10.TabIndex = 23;
            this.label10.Text = "VEHICLE NO.";
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVEHICLENO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVEHICLENO.Location = new System.Drawing.Point(39, 243);
            this.txtVEHICLENO.MaxLength = 35;
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.Size = new System.Drawing.Size(161, 26);
            this.txtVEHICLENO.TabIndex = 5;
            this.txtVEHICLENO.Leave += new System.EventHandler(this.txtVEHICLENO_Leave);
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
            this.toolStrip1.Size = new System.Drawing.Size(942, 25);
            this.toolStrip1.TabIndex = 25;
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
            this.toolStripPrint.Image = global::TRANSPORTER.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "PRINT";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.panel2.Location = new System.Drawing.Point(480, 171);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(4, 415);
            this.panel2.TabIndex = 26;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Navy;
            this.panel3.Location = new System.Drawing.Point(474, 578);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(319, 4);
            this.panel3.TabIndex = 27;
            // 
            // rbtnRENTRY
            // 
            this.rbtnRENTRY.AutoSize = true;
            this.rbtnRENTRY.Checked = true;
            this.rbtnRENTRY.Font = new System.Drawing.Font("Cambria", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnRENTRY.ForeColor = System.Drawing.Color.MidnightBlue;
            this.rbtnRENTRY.Location = new System.Drawing.Point(10, 35);
            this.rbtnRENTRY.Name = "rbtnRENTRY";
            this.rbtnRENTRY.Size = new System.Drawing.Size(128, 24);
            this.rbtnRENTRY.TabIndex = 28;
            this.rbtnRENTRY.TabStop = true;
            this.rbtnRENTRY.Text = "RACK ENTRY";
            this.rbtnRENTRY.UseVisualStyleBackColor = true;
            this.rbtnRENTRY.CheckedChanged += new System.EventHandler(this.rbtnRENTRY_CheckedChanged);
            // 
            // rbtnGENTRY
            // 
            this.rbtnGENTRY.AutoSize = true;
            this.rbtnGENTRY.Font = new System.Drawing.Font("Cambria", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnGENTRY.ForeColor = System.Drawing.Color.MidnightBlue;
            this.rbtnGENTRY.Location = new System.Drawing.Point(141, 35);
            this.rbtnGENTRY.Name = "rbtnGENTRY";
            this.rbtnGENTRY.Size = new System.Drawing.Size(159, 24);
            this.rbtnGENTRY.TabIndex = 29;
            this.rbtnGENTRY.Text = "GODOWN ENTRY";
            this.rbtnGENTRY.UseVisualStyleBackColor = true;
            this.rbtnGENTRY.CheckedChanged += new System.EventHandler(this.rbtnGENTRY_CheckedChanged);
            // 
            // rbtnDRENTRY
            // 
            this.rbtnDRENTRY.AutoSize = true;
            this.rbtnDRENTRY.Font = new System.Drawing.Font("Cambria", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnDRENTRY.ForeColor = System.Drawing.Color.MidnightBlue;
            this.rbtnDRENTRY.Location = new System.Drawing.Point(305, 35);
            this.rbtnDRENTRY.Name = "rbtnDRENTRY";
            this.rbtnDRENTRY.Size = new System.Drawing.Size(192, 24);
            this.rbtnDRENTRY.TabIndex = 30;
            this.rbtnDRENTRY.Text = "DIRECT RACK ENTRY";
            this.rbtnDRENTRY.UseVisualStyleBackColor = true;
            this.rbtnDRENTRY.CheckedChanged += new System.EventHandler(this.rbtnDRENTRY_CheckedChanged);
            // 
            // rbtnOENTRY
            // 
            this.rbtnOENTRY.AutoSize = true;
            this.rbtnOENTRY.Font = new System.Drawing.Font("Cambria", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnOENTRY.ForeColor = System.Drawing.Color.MidnightBlue;
            this.rbtnOENTRY.Location = new System.Drawing.Point(637, 35);
            this.rbtnOENTRY.Name = "rbtnOENTRY";
            this.rbtnOENTRY.Size = new System.Drawing.Size(140, 24);
            this.rbtnOENTRY.TabIndex = 31;
            this.rbtnOENTRY.Text = "OTHER ENTRY";
            this.rbtnOENTRY.UseVisualStyleBackColor = true;
            this.rbtnOENTRY.CheckedChanged += new System.EventHandler(this.rbtnOENTRY_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Purple;
            this.panel4.Location = new System.Drawing.Point(10, 94);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(922, 5);
            this.panel4.TabIndex = 32;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(487, 410);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(149, 19);
            this.label11.TabIndex = 34;
            this.label11.Text = "ADVANCE AMOUNT";
            // 
            // txtADAMT
            // 
            this.txtADAMT.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtADAMT.Location = new System.Drawing.Point(654, 407);
            this.txtADAMT.MaxLength = 25;
            this.txtADAMT.Name = "txtADAMT";
            this.txtADAMT.Size = new System.Drawing.Size(139, 26);
            this.txtADAMT.TabIndex = 26;
            this.txtADAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtADAMT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtADAMT_KeyPress);
            this.txtADAMT.Leave += new System.EventHandler(this.txtADAMT_Leave);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTER.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(715, 587);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(85, 45);
            this.btnCLOSE.TabIndex = 37;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnDELETE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDELETE.Image = global::TRANSPORTER.Properties.Resources.delete;
            this.btnDELETE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDELETE.Location = new System.Drawing.Point(631, 587);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new System.Drawing.Size(85, 45);
            this.btnDELETE.TabIndex = 36;
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDELETE.UseVisualStyleBackColor = false;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnRESET.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRESET.Image = global::TRANSPORTER.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRESET.Location = new System.Drawing.Point(547, 587);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(85, 45);
            this.btnRESET.TabIndex = 35;
            this.btnRESET.Text = "RESET";
            this.btnRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSAVE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::TRANSPORTER.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(463, 587);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(85, 45);
            this.btnSAVE.TabIndex = 34;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // txtVOWNER
            // 
            this.txtVOWNER.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVOWNER.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVOWNER.Location = new System.Drawing.Point(201, 243);
            this.txtVOWNER.MaxLength = 35;
            this.txtVOWNER.Name = "txtVOWNER";
            this.txtVOWNER.Size = new System.Drawing.Size(164, 26);
            this.txtVOWNER.TabIndex = 6;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(197, 221);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(134, 19);
            this.label12.TabIndex = 36;
            this.label12.Text = "VEHICLE OWNER";
            // 
            // txtEXPHEAD
            // 
            this.txtEXPHEAD.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEXPHEAD.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEXPHEAD.Location = new System.Drawing.Point(491, 192);
            this.txtEXPHEAD.MaxLength = 110;
            this.txtEXPHEAD.Name = "txtEXPHEAD";
            this.txtEXPHEAD.Size = new System.Drawing.Size(161, 26);
            this.txtEXPHEAD.TabIndex = 12;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(488, 171);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(129, 19);
            this.label13.TabIndex = 37;
            this.label13.Text = "EXPENSES HEAD";
            // 
            // txtEXPENSES
            // 
            this.txtEXPENSES.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEXPENSES.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEXPENSES.Location = new System.Drawing.Point(654, 192);
            this.txtEXPENSES.MaxLength = 15;
            this.txtEXPENSES.Name = "txtEXPENSES";
            this.txtEXPENSES.Size = new System.Drawing.Size(139, 26);
            this.txtEXPENSES.TabIndex = 13;
            this.txtEXPENSES.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEXPENSES.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEXPENSES_KeyPress);
            this.txtEXPENSES.Leave += new System.EventHandler(this.txtEXPENSES_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(651, 171);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(83, 19);
            this.label14.TabIndex = 39;
            this.label14.Text = "EXPENSES";
            // 
            // txtLBRPAYMENT
            // 
            this.txtLBRPAYMENT.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLBRPAYMENT.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLBRPAYMENT.Location = new System.Drawing.Point(492, 243);
            this.txtLBRPAYMENT.MaxLength = 15;
            this.txtLBRPAYMENT.Name = "txtLBRPAYMENT";
            this.txtLBRPAYMENT.Size = new System.Drawing.Size(160, 26);
            this.txtLBRPAYMENT.TabIndex = 14;
            this.txtLBRPAYMENT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLBRPAYMENT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLBRPAYMENT_KeyPress);
            this.txtLBRPAYMENT.Leave += new System.EventHandler(this.txtLBRPAYMENT_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(488, 222);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(147, 19);
            this.label15.TabIndex = 41;
            this.label15.Text = "LABOUR PAYMENT";
            // 
            // txtADVDSL
            // 
            this.txtADVDSL.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtADVDSL.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtADVDSL.Location = new System.Drawing.Point(655, 243);
            this.txtADVDSL.MaxLength = 15;
            this.txtADVDSL.Name = "txtADVDSL";
            this.txtADVDSL.Size = new System.Drawing.Size(138, 26);
            this.txtADVDSL.TabIndex = 15;
            this.txtADVDSL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtADVDSL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtADVDSL_KeyPress);
            this.txtADVDSL.Leave += new System.EventHandler(this.txtADVDSL_Leave);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(652, 222);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(134, 19);
            this.label16.TabIndex = 43;
            this.label16.Text = "ADVANCE DIESEL";
            // 
            // rbtnIFENTRY
            // 
            this.rbtnIFENTRY.AutoSize = true;
            this.rbtnIFENTRY.Font = new System.Drawing.Font("Cambria", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnIFENTRY.ForeColor = System.Drawing.Color.MidnightBlue;
            this.rbtnIFENTRY.Location = new System.Drawing.Point(503, 35);
            this.rbtnIFENTRY.Name = "rbtnIFENTRY";
            this.rbtnIFENTRY.Size = new System.Drawing.Size(130, 24);
            this.rbtnIFENTRY.TabIndex = 44;
            this.rbtnIFENTRY.Text = "PELROTOR ENTRY";
            this.rbtnIFENTRY.UseVisualStyleBackColor = true;
            this.rbtnIFENTRY.CheckedChanged += new System.EventHandler(this.rbtnIFENTRY_CheckedChanged);
            // 
            // txtMT
            // 
            this.txtMT.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMT.Location = new System.Drawing.Point(201, 392);
            this.txtMT.MaxLength = 25;
            this.txtMT.Name = "txtMT";
            this.txtMT.Size = new System.Drawing.Size(164, 26);
            this.txtMT.TabIndex = 11;
            this.txtMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMT_KeyPress);
            // 
            // txtBAG
            // 
            this.txtBAG.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBAG.Location = new System.Drawing.Point(40, 392);
            this.txtBAG.MaxLength = 25;
            this.txtBAG.Name = "txtBAG";
            this.txtBAG.Size = new System.Drawing.Size(160, 26);
            this.txtBAG.TabIndex = 10;
            this.txtBAG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBAG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBAG_KeyPress);
            this.txtBAG.Leave += new System.EventHandler(this.txtBAG_Leave);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(153, 371);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(39, 19);
            this.label18.TabIndex = 48;
            this.label18.Text = "BAG";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(322, 370);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(39, 19);
            this.label19.TabIndex = 49;
            this.label19.Text = "M.T.";
            // 
            // rbtnLENTRY
            // 
            this.rbtnLENTRY.AutoSize = true;
            this.rbtnLENTRY.Font = new System.Drawing.Font("Cambria", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnLENTRY.ForeColor = System.Drawing.Color.MidnightBlue;
            this.rbtnLENTRY.Location = new System.Drawing.Point(781, 35);
            this.rbtnLENTRY.Name = "rbtnLENTRY";
            this.rbtnLENTRY.Size = new System.Drawing.Size(156, 24);
            this.rbtnLENTRY.TabIndex = 50;
            this.rbtnLENTRY.Text = "LOADING ENTRY";
            this.rbtnLENTRY.UseVisualStyleBackColor = true;
            this.rbtnLENTRY.CheckedChanged += new System.EventHandler(this.rbtnLENTRY_CheckedChanged);
            // 
            // rbtnWBILL
            // 
            this.rbtnWBILL.AutoSize = true;
            this.rbtnWBILL.Font = new System.Drawing.Font("Cambria", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnWBILL.ForeColor = System.Drawing.Color.MidnightBlue;
            this.rbtnWBILL.Location = new System.Drawing.Point(389, 64);
            this.rbtnWBILL.Name = "rbtnWBILL";
            this.rbtnWBILL.Size = new System.Drawing.Size(125, 24);
            this.rbtnWBILL.TabIndex = 52;
            this.rbtnWBILL.Text = "WHEAT BILL";
            this.rbtnWBILL.UseVisualStyleBackColor = true;
            this.rbtnWBILL.CheckedChanged += new System.EventHandler(this.rbtnWBILL_CheckedChanged);
            // 
            // rbtnBUILTY
            // 
            this.rbtnBUILTY.AutoSize = true;
            this.rbtnBUILTY.Font = new System.Drawing.Font("Cambria", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnBUILTY.ForeColor = System.Drawing.Color.MidnightBlue;
            this.rbtnBUILTY.Location = new System.Drawing.Point(245, 64);
            this.rbtnBUILTY.Name = "rbtnBUILTY";
            this.rbtnBUILTY.Size = new System.Drawing.Size(72, 24);
            this.rbtnBUILTY.TabIndex = 51;
            this.rbtnBUILTY.Text = "BILTY";
            this.rbtnBUILTY.UseVisualStyleBackColor = true;
            this.rbtnBUILTY.CheckedChanged += new System.EventHandler(this.rbtnBUILTY_CheckedChanged);
            // 
            // txtBKG
            // 
            this.txtBKG.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBKG.Location = new System.Drawing.Point(201, 345);
            this.txtBKG.MaxLength = 25;
            this.txtBKG.Name = "txtBKG";
            this.txtBKG.Size = new System.Drawing.Size(164, 26);
            this.txtBKG.TabIndex = 9;
            this.txtBKG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBKG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBKG_KeyPress);
            this.txtBKG.Leave += new System.EventHandler(this.txtBKG_Leave);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(290, 323);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(68, 19);
            this.label20.TabIndex = 54;
            this.label20.Text = "BAG/KG";
            // 
            // rbtnSENTRY
            // 
            this.rbtnSENTRY.AutoSize = true;
            this.rbtnSENTRY.Font = new System.Drawing.Font("Cambria", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnSENTRY.ForeColor = System.Drawing.Color.MidnightBlue;
            this.rbtnSENTRY.Location = new System.Drawing.Point(559, 65);
            this.rbtnSENTRY.Name = "rbtnSENTRY";
            this.rbtnSENTRY.Size = new System.Drawing.Size(127, 24);
            this.rbtnSENTRY.TabIndex = 55;
            this.rbtnSENTRY.Text = "SODA ENTRY";
            this.rbtnSENTRY.UseVisualStyleBackColor = true;
            this.rbtnSENTRY.CheckedChanged += new System.EventHandler(this.rbtnSENTRY_CheckedChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(498, 519);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(137, 19);
            this.label21.TabIndex = 56;
            this.label21.Text = "CHALLAN STATUS";
            // 
            // cmbCHALLANSTATUS
            // 
            this.cmbCHALLANSTATUS.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCHALLANSTATUS.FormattingEnabled = true;
            this.cmbCHALLANSTATUS.Items.AddRange(new object[] {
            "UnReceived",
            "Received"});
            this.cmbCHALLANSTATUS.Location = new System.Drawing.Point(654, 516);
            this.cmbCHALLANSTATUS.Name = "cmbCHALLANSTATUS";
            this.cmbCHALLANSTATUS.Size = new System.Drawing.Size(139, 27);
            this.cmbCHALLANSTATUS.TabIndex = 31;
            this.cmbCHALLANSTATUS.Text = "UnReceived";
            this.cmbCHALLANSTATUS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCHALLANSTATUS_KeyDown);
            this.cmbCHALLANSTATUS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCHALLANSTATUS_KeyPress);
            // 
            // txtCHALLANREMARK
            // 
            this.txtCHALLANREMARK.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCHALLANREMARK.Location = new System.Drawing.Point(654, 544);
            this.txtCHALLANREMARK.MaxLength = 80;
            this.txtCHALLANREMARK.Name = "txtCHALLANREMARK";
            this.txtCHALLANREMARK.Size = new System.Drawing.Size(278, 26);
            this.txtCHALLANREMARK.TabIndex = 33;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(486, 547);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(149, 19);
            this.label22.TabIndex = 58;
            this.label22.Text = "CHALLAN REMARK";
            // 
            // chkUCLAIM
            // 
            this.chkUCLAIM.AutoSize = true;
            this.chkUCLAIM.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUCLAIM.Location = new System.Drawing.Point(797, 518);
            this.chkUCLAIM.Name = "chkUCLAIM";
            this.chkUCLAIM.Size = new System.Drawing.Size(92, 23);
            this.chkUCLAIM.TabIndex = 32;
            this.chkUCLAIM.Text = "UNCLAIM";
            this.chkUCLAIM.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(793, 466);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(74, 19);
            this.label24.TabIndex = 89;
            this.label24.Text = "RR TYPE";
            // 
            // cmbRRTYPE
            // 
            this.cmbRRTYPE.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRRTYPE.FormattingEnabled = true;
            this.cmbRRTYPE.Items.AddRange(new object[] {
            "CALVALIX",
            "PELROTOR"});
            this.cmbRRTYPE.Location = new System.Drawing.Point(795, 488);
            this.cmbRRTYPE.Name = "cmbRRTYPE";
            this.cmbRRTYPE.Size = new System.Drawing.Size(72, 27);
            this.cmbRRTYPE.TabIndex = 30;
            this.cmbRRTYPE.Text = "CALVALIX";
            this.cmbRRTYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbRRTYPE_KeyDown);
            this.cmbRRTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbRRTYPE_KeyPress);
            // 
            // txtDALA
            // 
            this.txtDALA.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDALA.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDALA.Location = new System.Drawing.Point(655, 270);
            this.txtDALA.MaxLength = 15;
            this.txtDALA.Name = "txtDALA";
            this.txtDALA.Size = new System.Drawing.Size(138, 26);
            this.txtDALA.TabIndex = 16;
            this.txtDALA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDALA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDALA_KeyPress);
            this.txtDALA.Leave += new System.EventHandler(this.txtDALA_Leave);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(584, 273);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(48, 19);
            this.label23.TabIndex = 91;
            this.label23.Text = "DALA";
            // 
            // txtFOODING
            // 
            this.txtFOODING.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFOODING.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFOODING.Location = new System.Drawing.Point(655, 297);
            this.txtFOODING.MaxLength = 15;
            this.txtFOODING.Name = "txtFOODING";
            this.txtFOODING.Size = new System.Drawing.Size(138, 26);
            this.txtFOODING.TabIndex = 17;
            this.txtFOODING.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFOODING.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFOODING_KeyPress);
            this.txtFOODING.Leave += new System.EventHandler(this.txtFOODING_Leave);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(554, 300);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(78, 19);
            this.label25.TabIndex = 93;
            this.label25.Text = "FOODING";
            // 
            // txtEXTRAVAL1
            // 
            this.txtEXTRAVAL1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEXTRAVAL1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEXTRAVAL1.Location = new System.Drawing.Point(688, 324);
            this.txtEXTRAVAL1.MaxLength = 15;
            this.txtEXTRAVAL1.Name = "txtEXTRAVAL1";
            this.txtEXTRAVAL1.Size = new System.Drawing.Size(105, 26);
            this.txtEXTRAVAL1.TabIndex = 20;
            this.txtEXTRAVAL1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEXTRAVAL1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEXTRAVAL1_KeyPress);
            this.txtEXTRAVAL1.Leave += new System.EventHandler(this.txtEXTRAVAL1_Leave);
            // 
            // cmbEXTRAAL1
            // 
            this.cmbEXTRAAL1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEXTRAAL1.FormattingEnabled = true;
            this.cmbEXTRAAL1.Items.AddRange(new object[] {
            "+",
            "-"});
            this.cmbEXTRAAL1.Location = new System.Drawing.Point(654, 324);
            this.cmbEXTRAAL1.Name = "cmbEXTRAAL1";
            this.cmbEXTRAAL1.Size = new System.Drawing.Size(32, 27);
            this.cmbEXTRAAL1.TabIndex = 19;
            this.cmbEXTRAAL1.Text = "+";
            this.cmbEXTRAAL1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbEXTRAAL1_KeyDown);
            this.cmbEXTRAAL1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbEXTRAAL1_KeyPress);
            // 
            // txtEXTRALABEL1
            // 
            this.txtEXTRALABEL1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEXTRALABEL1.Location = new System.Drawing.Point(492, 324);
            this.txtEXTRALABEL1.MaxLength = 45;
            this.txtEXTRALABEL1.Name = "txtEXTRALABEL1";
            this.txtEXTRALABEL1.Size = new System.Drawing.Size(160, 26);
            this.txtEXTRALABEL1.TabIndex = 18;
            // 
            // txtEXTRALABEL2
            // 
            this.txtEXTRALABEL2.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEXTRALABEL2.Location = new System.Drawing.Point(492, 352);
            this.txtEXTRALABEL2.MaxLength = 45;
            this.txtEXTRALABEL2.Name = "txtEXTRALABEL2";
            this.txtEXTRALABEL2.Size = new System.Drawing.Size(160, 26);
            this.txtEXTRALABEL2.TabIndex = 21;
            // 
            // cmbEXTRAAL2
            // 
            this.cmbEXTRAAL2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEXTRAAL2.FormattingEnabled = true;
            this.cmbEXTRAAL2.Items.AddRange(new object[] {
            "+",
            "-"});
            this.cmbEXTRAAL2.Location = new System.Drawing.Point(654, 352);
            this.cmbEXTRAAL2.Name = "cmbEXTRAAL2";
            this.cmbEXTRAAL2.Size = new System.Drawing.Size(32, 27);
            this.cmbEXTRAAL2.TabIndex = 22;
            this.cmbEXTRAAL2.Text = "+";
            this.cmbEXTRAAL2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbEXTRAAL2_KeyDown);
            this.cmbEXTRAAL2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbEXTRAAL2_KeyPress);
            // 
            // txtEXTRAVAL2
            // 
            this.txtEXTRAVAL2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEXTRAVAL2.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEXTRAVAL2.Location = new System.Drawing.Point(688, 352);
            this.txtEXTRAVAL2.MaxLength = 15;
            this.txtEXTRAVAL2.Name = "txtEXTRAVAL2";
            this.txtEXTRAVAL2.Size = new System.Drawing.Size(105, 26);
            this.txtEXTRAVAL2.TabIndex = 23;
            this.txtEXTRAVAL2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEXTRAVAL2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEXTRAVAL2_KeyPress);
            this.txtEXTRAVAL2.Leave += new System.EventHandler(this.txtEXTRAVAL2_Leave);
            // 
            // txtOTHEREXPENSES
            // 
            this.txtOTHEREXPENSES.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOTHEREXPENSES.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOTHEREXPENSES.Location = new System.Drawing.Point(796, 352);
            this.txtOTHEREXPENSES.MaxLength = 15;
            this.txtOTHEREXPENSES.Name = "txtOTHEREXPENSES";
            this.txtOTHEREXPENSES.Size = new System.Drawing.Size(139, 26);
            this.txtOTHEREXPENSES.TabIndex = 24;
            this.txtOTHEREXPENSES.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOTHEREXPENSES.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOTHEREXPENSES_KeyPress);
            this.txtOTHEREXPENSES.Leave += new System.EventHandler(this.txtOTHEREXPENSES_Leave);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(793, 331);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(140, 19);
            this.label26.TabIndex = 95;
            this.label26.Text = "OTHER EXPENSES";
            // 
            // txtENTRYNO
            // 
            this.txtENTRYNO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtENTRYNO.Enabled = false;
            this.txtENTRYNO.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtENTRYNO.Location = new System.Drawing.Point(39, 129);
            this.txtENTRYNO.MaxLength = 45;
            this.txtENTRYNO.Name = "txtENTRYNO";
            this.txtENTRYNO.Size = new System.Drawing.Size(201, 26);
            this.txtENTRYNO.TabIndex = 97;
            this.txtENTRYNO.TextChanged += new System.EventHandler(this.txtENTRYNO_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(36, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 19);
            this.label1.TabIndex = 96;
            this.label1.Text = "ENTRY NO.";
            // 
            // gbChoose
            // 
            this.gbChoose.Controls.Add(this.rbtnModify);
            this.gbChoose.Controls.Add(this.rbtnNew);
            this.gbChoose.Font = new System.Drawing.Font("Century Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbChoose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.gbChoose.Location = new System.Drawing.Point(452, 103);
            this.gbChoose.Name = "gbChoose";
            this.gbChoose.Size = new System.Drawing.Size(234, 54);
            this.gbChoose.TabIndex = 98;
            this.gbChoose.TabStop = false;
            this.gbChoose.Text = "Choose";
            // 
            // rbtnModify
            // 
            this.rbtnModify.AutoSize = true;
            this.rbtnModify.Location = new System.Drawing.Point(132, 22);
            this.rbtnModify.Name = "rbtnModify";
            this.rbtnModify.Size = new System.Drawing.Size(77, 22);
            this.rbtnModify.TabIndex = 1;
            this.rbtnModify.Text = "&Modify";
            this.rbtnModify.UseVisualStyleBackColor = true;
            this.rbtnModify.CheckedChanged += new System.EventHandler(this.rbtnModify_CheckedChanged);
            // 
            // rbtnNew
            // 
            this.rbtnNew.AutoSize = true;
            this.rbtnNew.Checked = true;
            this.rbtnNew.Location = new System.Drawing.Point(33, 22);
            this.rbtnNew.Name = "rbtnNew";
            this.rbtnNew.Size = new System.Drawing.Size(59, 22);
            this.rbtnNew.TabIndex = 0;
            this.rbtnNew.TabStop = true;
            this.rbtnNew.Text = "&New";
            this.rbtnNew.UseVisualStyleBackColor = true;
            this.rbtnNew.CheckedChanged += new System.EventHandler(this.rbtnNew_CheckedChanged);
            // 
            // GATEPASSWOCHALLAN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FloralWhite;
            this.ClientSize = new System.Drawing.Size(942, 636);
            this.Controls.Add(this.gbChoose);
            this.Controls.Add(this.txtENTRYNO);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtOTHEREXPENSES);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.txtEXTRALABEL2);
            this.Controls.Add(this.cmbEXTRAAL2);
            this.Controls.Add(this.txtEXTRAVAL2);
            this.Controls.Add(this.txtEXTRALABEL1);
            this.Controls.Add(this.cmbEXTRAAL1);
            this.Controls.Add(this.txtEXTRAVAL1);
            this.Controls.Add(this.txtFOODING);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.txtDALA);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.cmbRRTYPE);
            this.Controls.Add(this.chkUCLAIM);
            this.Controls.Add(this.txtCHALLANREMARK);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.cmbCHALLANSTATUS);
            this.Controls.Add(this.rbtnSENTRY);
            this.Controls.Add(this.txtBKG);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.rbtnWBILL);
            this.Controls.Add(this.rbtnBUILTY);
            this.Controls.Add(this.rbtnLENTRY);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtMT);
            this.Controls.Add(this.txtBAG);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.rbtnIFENTRY);
            this.Controls.Add(this.txtADVDSL);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtLBRPAYMENT);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtEXPENSES);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtEXPHEAD);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtVOWNER);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtADAMT);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.rbtnOENTRY);
            this.Controls.Add(this.rbtnDRENTRY);
            this.Controls.Add(this.rbtnGENTRY);
            this.Controls.Add(this.rbtnRENTRY);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtBAMT);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbSTATUS);
            this.Controls.Add(this.txtPAMT);
            this.Controls.Add(this.txtTAMT);
            this.Controls.Add(this.txtTO);
            this.Controls.Add(this.txtFROM);
            this.Controls.Add(this.dateCHALLAN);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtPARTICULAR);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "GATEPASSWOCHALLAN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RACK ENTRY W/O CHALLAN";
            this.Load += new System.EventHandler(this.GATEPASS_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GATEPASS_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbChoose.ResumeLayout(false);
            this.gbChoose.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox txtPARTICULAR;
        private Label label6;
        /// <summary>
        /// Uses the custom format dd MMMM yyyy, the same pattern the reset code writes into Text
        /// and that Convert.ToDateTime reads back on save.
        /// </summary>
        private DateTimePicker dateCHALLAN;
        private TextBox txtTAMT;
        /// <summary>
        /// Leaving it sets the balance to total minus paid when total is larger, e.g. 1000 and 400
        /// give 600.00; otherwise the balance becomes 0.00.
        /// </summary>
        private TextBox txtPAMT;
        private ComboBox cmbSTATUS;
        private Label label7;
        private Label label8;
        private Panel panel1;
        private TextBox txtBAMT;
        private Label label9;
        private TextBox txtFROM;
        private TextBox txtTO;
        private Button btnSAVE;
        private Button btnRESET;
        private Button btnDELETE;
        private Button btnCLOSE;
        private Label label10;
        private TextBox txtVEHICLENO;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Panel panel2;
        private Panel panel3;
        private RadioButton rbtnRENTRY;
        private RadioButton rbtnGENTRY;
        private RadioButton rbtnDRENTRY;
        private RadioButton rbtnOENTRY;
        private Panel panel4;
        private Label label11;
        private TextBox txtADAMT;
        private TextBox txtVOWNER;
        private Label label12;
        private TextBox txtEXPHEAD;
        private Label label13;
        private TextBox txtEXPENSES;
        private Label label14;
        private TextBox txtLBRPAYMENT;
        private Label label15;
        private TextBox txtADVDSL;
        private Label label16;
        private RadioButton rbtnIFENTRY;
        private TextBox txtMT;
        /// <summary>
        /// Leaving it sets M.T. to bags times kg per bag over 1000, defaulting kg to 50: 200 bags
        /// give 10.00.
        /// </summary>
        private TextBox txtBAG;
        private Label label18;
        private Label label19;
        private RadioButton rbtnLENTRY;
        private RadioButton rbtnWBILL;
        private RadioButton rbtnBUILTY;
        private TextBox txtBKG;
        private Label label20;
        /// <summary>
        /// Has no branch of its own in the entry-type chains; it is the fallback that yields
        /// SDEWOC.
        /// </summary>
        private RadioButton rbtnSENTRY;
        private Label label21;
        private ComboBox cmbCHALLANSTATUS;
        private TextBox txtCHALLANREMARK;
        private Label label22;
        private CheckBox chkUCLAIM;
        private Label label24;
        private ComboBox cmbRRTYPE;
        private TextBox txtDALA;
        private Label label23;
        private TextBox txtFOODING;
        private Label label25;
        private TextBox txtEXTRAVAL1;
        private ComboBox cmbEXTRAAL1;
        private TextBox txtEXTRALABEL1;
        private TextBox txtEXTRALABEL2;
        private ComboBox cmbEXTRAAL2;
        private TextBox txtEXTRAVAL2;
        private TextBox txtOTHEREXPENSES;
        private Label label26;
        /// <summary>
        /// Starts disabled; New fills it from the series procedure, Modify enables typing, and in
        /// Modify each text change reloads the matching record.
        /// </summary>
        private TextBox txtENTRYNO;
        private Label label1;
        private GroupBox gbChoose;
        private RadioButton rbtnModify;
        /// <summary>
        /// Starts checked, so the form opens in New mode.
        /// </summary>
        private RadioButton rbtnNew;
    }
}
