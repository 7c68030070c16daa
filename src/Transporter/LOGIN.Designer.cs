namespace TRANSPORTER
{
    partial class LOGIN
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
            this.grpSESSION = new System.Windows.Forms.GroupBox();
            this.lblSESSION = new System.Windows.Forms.Label();
            this.txtSESSION = new System.Windows.Forms.TextBox();
            this.btnSETSESSION = new System.Windows.Forms.Button();
            this.lblWORKINGSESSION = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.grpENTRY = new System.Windows.Forms.GroupBox();
            this.flpENTRY = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCHALLAN = new System.Windows.Forms.Button();
            this.btnGATEPASS = new System.Windows.Forms.Button();
            this.btnGATEPASSWOCHALLAN = new System.Windows.Forms.Button();
            this.btnGENERATEBILL = new System.Windows.Forms.Button();
            this.btnMARKETPAYMENT = new System.Windows.Forms.Button();
            this.btnRACKRRENTRY = new System.Windows.Forms.Button();
            this.grpSETUP = new System.Windows.Forms.GroupBox();
            this.lblDRIVE = new System.Windows.Forms.Label();
            this.cmbDRIVE = new System.Windows.Forms.ComboBox();
            this.btnREGISTEREDORGANIZATION = new System.Windows.Forms.Button();
            this.grpREPORT = new System.Windows.Forms.GroupBox();
            this.pnlCRITERIA = new System.Windows.Forms.Panel();
            this.lblFROM = new System.Windows.Forms.Label();
            this.lblTO = new System.Windows.Forms.Label();
            this.lblRRTYPE = new System.Windows.Forms.Label();
            this.lblFROMDATE = new System.Windows.Forms.Label();
            this.lblTODATE = new System.Windows.Forms.Label();
            this.lblENTRYTYPE = new System.Windows.Forms.Label();
            this.lblSTATUS = new System.Windows.Forms.Label();
            this.lblSEARCHBY = new System.Windows.Forms.Label();
            this.txtFROM = new System.Windows.Forms.TextBox();
            this.txtTO = new System.Windows.Forms.TextBox();
            this.dtpFROM = new System.Windows.Forms.DateTimePicker();
            this.dtpTO = new System.Windows.Forms.DateTimePicker();
            this.chkWOD = new System.Windows.Forms.CheckBox();
            this.cmbRRTYPE = new System.Windows.Forms.ComboBox();
            this.cmbENTRYTYPE = new System.Windows.Forms.ComboBox();
            this.cmbSTATUS = new System.Windows.Forms.ComboBox();
            this.cmbSEARCHBY = new System.Windows.Forms.ComboBox();
            this.flpREPORT = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCHALLANBILLFORM = new System.Windows.Forms.Button();
            this.btnCHALLANSUBMITFORM = new System.Windows.Forms.Button();
            this.btnMKTPMTSAVEREPORT = new System.Windows.Forms.Button();
            this.btnRACKRRENTRYFORM = new System.Windows.Forms.Button();
            this.btnRECEIVEDUNRECEIVEDCHALLANFORM = new System.Windows.Forms.Button();
            this.btnRRLABOURENTRYFORM = new System.Windows.Forms.Button();
            this.btnSEFORM = new System.Windows.Forms.Button();
            this.btnTIOREPORT = new System.Windows.Forms.Button();
            this.btnTRANSPORTATIONFORM = new System.Windows.Forms.Button();
            this.btnENTRYFORM = new System.Windows.Forms.Button();
            this.grpSESSION.SuspendLayout();
            this.grpENTRY.SuspendLayout();
            this.flpENTRY.SuspendLayout();
            this.grpSETUP.SuspendLayout();
            this.grpREPORT.SuspendLayout();
            this.pnlCRITERIA.SuspendLayout();
            this.flpREPORT.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSESSION
            // 
            this.grpSESSION.Controls.Add(this.lblSESSION);
            this.grpSESSION.Controls.Add(this.txtSESSION);
            this.grpSESSION.Controls.Add(this.btnSETSESSION);
            this.grpSESSION.Controls.Add(this.lblWORKINGSESSION);
            this.grpSESSION.Controls.Add(this.label13);
            this.grpSESSION.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpSESSION.Location = new System.Drawing.Point(0, 0);
            this.grpSESSION.Name = "grpSESSION";
            this.grpSESSION.Size = new System.Drawing.Size(784, 64);
            this.grpSESSION.TabIndex = 0;
            this.grpSESSION.TabStop = false;
            this.grpSESSION.Text = "SESSION";
            // 
            // lblSESSION
            // 
            this.lblSESSION.AutoSize = true;
            this.lblSESSION.Location = new System.Drawing.Point(12, 29);
            this.lblSESSION.Name = "lblSESSION";
            this.lblSESSION.Size = new System.Drawing.Size(60, 13);
            this.lblSESSION.TabIndex = 0;
            this.lblSESSION.Text = "SESSION";
            // 
            // txtSESSION
            // 
            this.txtSESSION.Location = new System.Drawing.Point(84, 26);
            this.txtSESSION.MaxLength = 20;
            this.txtSESSION.Name = "txtSESSION";
            this.txtSESSION.Size = new System.Drawing.Size(120, 20);
            this.txtSESSION.TabIndex = 1;
            // 
            // btnSETSESSION
            // 
            this.btnSETSESSION.Location = new System.Drawing.Point(216, 23);
            this.btnSETSESSION.Name = "btnSETSESSION";
            this.btnSETSESSION.Size = new System.Drawing.Size(110, 26);
            this.btnSETSESSION.TabIndex = 2;
            this.btnSETSESSION.Text = "SET SESSION";
            this.btnSETSESSION.UseVisualStyleBackColor = true;
            this.btnSETSESSION.Click += new System.EventHandler(this.btnSETSESSION_Click);
            // 
            // lblWORKINGSESSION
            // 
            this.lblWORKINGSESSION.AutoSize = true;
            this.lblWORKINGSESSION.Location = new System.Drawing.Point(352, 29);
            this.lblWORKINGSESSION.Name = "lblWORKINGSESSION";
            this.lblWORKINGSESSION.Size = new System.Drawing.Size(120, 13);
            this.lblWORKINGSESSION.TabIndex = 3;
            this.lblWORKINGSESSION.Text = "WORKING SESSION :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(484, 29);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(0, 13);
            this.label13.TabIndex = 4;
            // 
            // grpENTRY
            // 
            this.grpENTRY.Controls.Add(this.flpENTRY);
            this.grpENTRY.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpENTRY.Location = new System.Drawing.Point(0, 64);
            this.grpENTRY.Name = "grpENTRY";
            this.grpENTRY.Size = new System.Drawing.Size(784, 104);
            this.grpENTRY.TabIndex = 1;
            this.grpENTRY.TabStop = false;
            this.grpENTRY.Text = "ENTRY";
            // 
            // flpENTRY
            // 
            this.flpENTRY.Controls.Add(this.btnCHALLAN);
            this.flpENTRY.Controls.Add(this.btnGATEPASS);
            this.flpENTRY.Controls.Add(this.btnGATEPASSWOCHALLAN);
            this.flpENTRY.Controls.Add(this.btnGENERATEBILL);
            this.flpENTRY.Controls.Add(this.btnMARKETPAYMENT);
            this.flpENTRY.Controls.Add(this.btnRACKRRENTRY);
            this.flpENTRY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpENTRY.Location = new System.Drawing.Point(3, 16);
            this.flpENTRY.Name = "flpENTRY";
            this.flpENTRY.Padding = new System.Windows.Forms.Padding(6);
            this.flpENTRY.Size = new System.Drawing.Size(778, 85);
            this.flpENTRY.TabIndex = 0;
            // 
            // btnCHALLAN
            // 
            this.btnCHALLAN.Name = "btnCHALLAN";
            this.btnCHALLAN.Size = new System.Drawing.Size(180, 30);
            this.btnCHALLAN.TabIndex = 0;
            this.btnCHALLAN.Text = "CHALLAN BILL";
            this.btnCHALLAN.UseVisualStyleBackColor = true;
            this.btnCHALLAN.Click += new System.EventHandler(this.btnCHALLAN_Click);
            // 
            // btnGATEPASS
            // 
            this.btnGATEPASS.Name = "btnGATEPASS";
            this.btnGATEPASS.Size = new System.Drawing.Size(180, 30);
            this.btnGATEPASS.TabIndex = 1;
            this.btnGATEPASS.Text = "GATE PASS";
            this.btnGATEPASS.UseVisualStyleBackColor = true;
            this.btnGATEPASS.Click += new System.EventHandler(this.btnGATEPASS_Click);
            // 
            // btnGATEPASSWOCHALLAN
            // 
            this.btnGATEPASSWOCHALLAN.Name = "btnGATEPASSWOCHALLAN";
            this.btnGATEPASSWOCHALLAN.Size = new System.Drawing.Size(180, 30);
            this.btnGATEPASSWOCHALLAN.TabIndex = 2;
            this.btnGATEPASSWOCHALLAN.Text = "GATE PASS W/O CHALLAN";
            this.btnGATEPASSWOCHALLAN.UseVisualStyleBackColor = true;
            this.btnGATEPASSWOCHALLAN.Click += new System.EventHandler(this.btnGATEPASSWOCHALLAN_Click);
            // 
            // btnGENERATEBILL
            // 
            this.btnGENERATEBILL.Name = "btnGENERATEBILL";
            this.btnGENERATEBILL.Size = new System.Drawing.Size(180, 30);
            this.btnGENERATEBILL.TabIndex = 3;
            this.btnGENERATEBILL.Text = "RACK BILL";
            this.btnGENERATEBILL.UseVisualStyleBackColor = true;
            this.btnGENERATEBILL.Click += new System.EventHandler(this.btnGENERATEBILL_Click);
            // 
            // btnMARKETPAYMENT
            // 
            this.btnMARKETPAYMENT.Name = "btnMARKETPAYMENT";
            this.btnMARKETPAYMENT.Size = new System.Drawing.Size(180, 30);
            this.btnMARKETPAYMENT.TabIndex = 4;
            this.btnMARKETPAYMENT.Text = "MARKET PAYMENT";
            this.btnMARKETPAYMENT.UseVisualStyleBackColor = true;
            this.btnMARKETPAYMENT.Click += new System.EventHandler(this.btnMARKETPAYMENT_Click);
            // 
            // btnRACKRRENTRY
            // 
            this.btnRACKRRENTRY.Name = "btnRACKRRENTRY";
            this.btnRACKRRENTRY.Size = new System.Drawing.Size(180, 30);
            this.btnRACKRRENTRY.TabIndex = 5;
            this.btnRACKRRENTRY.Text = "RACK RR ENTRY";
            this.btnRACKRRENTRY.UseVisualStyleBackColor = true;
            this.btnRACKRRENTRY.Click += new System.EventHandler(this.btnRACKRRENTRY_Click);
            // 
            // grpSETUP
            // 
            this.grpSETUP.Controls.Add(this.lblDRIVE);
            this.grpSETUP.Controls.Add(this.cmbDRIVE);
            this.grpSETUP.Controls.Add(this.btnREGISTEREDORGANIZATION);
            this.grpSETUP.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpSETUP.Location = new System.Drawing.Point(0, 168);
            this.grpSETUP.Name = "grpSETUP";
            this.grpSETUP.Size = new System.Drawing.Size(784, 64);
            this.grpSETUP.TabIndex = 2;
            this.grpSETUP.TabStop = false;
            this.grpSETUP.Text = "FIRST-RUN SETUP";
            // 
            // lblDRIVE
            // 
            this.lblDRIVE.AutoSize = true;
            this.lblDRIVE.Location = new System.Drawing.Point(12, 29);
            this.lblDRIVE.Name = "lblDRIVE";
            this.lblDRIVE.Size = new System.Drawing.Size(44, 13);
            this.lblDRIVE.TabIndex = 0;
            this.lblDRIVE.Text = "DRIVE";
            // 
            // cmbDRIVE
            // 
            this.cmbDRIVE.FormattingEnabled = true;
            this.cmbDRIVE.Location = new System.Drawing.Point(84, 26);
            this.cmbDRIVE.MaxLength = 12;
            this.cmbDRIVE.Name = "cmbDRIVE";
            this.cmbDRIVE.Size = new System.Drawing.Size(120, 21);
            this.cmbDRIVE.TabIndex = 1;
            // 
            // btnREGISTEREDORGANIZATION
            // 
            this.btnREGISTEREDORGANIZATION.Location = new System.Drawing.Point(216, 23);
            this.btnREGISTEREDORGANIZATION.Name = "btnREGISTEREDORGANIZATION";
            this.btnREGISTEREDORGANIZATION.Size = new System.Drawing.Size(180, 26);
            this.btnREGISTEREDORGANIZATION.TabIndex = 2;
            this.btnREGISTEREDORGANIZATION.Text = "REGISTER ORGANIZATION";
            this.btnREGISTEREDORGANIZATION.UseVisualStyleBackColor = true;
            this.btnREGISTEREDORGANIZATION.Click += new System.EventHandler(this.btnREGISTEREDORGANIZATION_Click);
            // 
            // grpREPORT
            // 
            this.grpREPORT.Controls.Add(this.flpREPORT);
            this.grpREPORT.Controls.Add(this.pnlCRITERIA);
            this.grpREPORT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpREPORT.Location = new System.Drawing.Point(0, 232);
            this.grpREPORT.Name = "grpREPORT";
            this.grpREPORT.Size = new System.Drawing.Size(784, 269);
            this.grpREPORT.TabIndex = 3;
            this.grpREPORT.TabStop = false;
            this.grpREPORT.Text = "REPORTS";
            // 
            // pnlCRITERIA
            // 
            this.pnlCRITERIA.Controls.Add(this.lblFROM);
            this.pnlCRITERIA.Controls.Add(this.txtFROM);
            this.pnlCRITERIA.Controls.Add(this.lblTO);
            this.pnlCRITERIA.Controls.Add(this.txtTO);
            this.pnlCRITERIA.Controls.Add(this.lblRRTYPE);
            this.pnlCRITERIA.Controls.Add(this.cmbRRTYPE);
            this.pnlCRITERIA.Controls.Add(this.lblFROMDATE);
            this.pnlCRITERIA.Controls.Add(this.dtpFROM);
            this.pnlCRITERIA.Controls.Add(this.lblTODATE);
            this.pnlCRITERIA.Controls.Add(this.dtpTO);
            this.pnlCRITERIA.Controls.Add(this.chkWOD);
            this.pnlCRITERIA.Controls.Add(this.lblENTRYTYPE);
            this.pnlCRITERIA.Controls.Add(this.cmbENTRYTYPE);
            this.pnlCRITERIA.Controls.Add(this.lblSTATUS);
            this.pnlCRITERIA.Controls.Add(this.cmbSTATUS);
            this.pnlCRITERIA.Controls.Add(this.lblSEARCHBY);
            this.pnlCRITERIA.Controls.Add(this.cmbSEARCHBY);
            this.pnlCRITERIA.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCRITERIA.Location = new System.Drawing.Point(3, 16);
            this.pnlCRITERIA.Name = "pnlCRITERIA";
            this.pnlCRITERIA.Size = new System.Drawing.Size(778, 112);
            this.pnlCRITERIA.TabIndex = 0;
            // 
            // lblFROM
            // 
            this.lblFROM.AutoSize = true;
            this.lblFROM.Location = new System.Drawing.Point(12, 27);
            this.lblFROM.Name = "lblFROM";
            this.lblFROM.Size = new System.Drawing.Size(36, 13);
            this.lblFROM.TabIndex = 0;
            this.lblFROM.Text = "FROM";
            // 
            // lblTO
            // 
            this.lblTO.AutoSize = true;
            this.lblTO.Location = new System.Drawing.Point(240, 27);
            this.lblTO.Name = "lblTO";
            this.lblTO.Size = new System.Drawing.Size(22, 13);
            this.lblTO.TabIndex = 2;
            this.lblTO.Text = "TO";
            // 
            // lblRRTYPE
            // 
            this.lblRRTYPE.AutoSize = true;
            this.lblRRTYPE.Location = new System.Drawing.Point(450, 27);
            this.lblRRTYPE.Name = "lblRRTYPE";
            this.lblRRTYPE.Size = new System.Drawing.Size(52, 13);
            this.lblRRTYPE.TabIndex = 4;
            this.lblRRTYPE.Text = "RR TYPE";
            // 
            // lblFROMDATE
            // 
            this.lblFROMDATE.AutoSize = true;
            this.lblFROMDATE.Location = new System.Drawing.Point(12, 55);
            this.lblFROMDATE.Name = "lblFROMDATE";
            this.lblFROMDATE.Size = new System.Drawing.Size(66, 13);
            this.lblFROMDATE.TabIndex = 6;
            this.lblFROMDATE.Text = "FROM DATE";
            // 
            // lblTODATE
            // 
            this.lblTODATE.AutoSize = true;
            this.lblTODATE.Location = new System.Drawing.Point(240, 55);
            this.lblTODATE.Name = "lblTODATE";
            this.lblTODATE.Size = new System.Drawing.Size(52, 13);
            this.lblTODATE.TabIndex = 8;
            this.lblTODATE.Text = "TO DATE";
            // 
            // lblENTRYTYPE
            // 
            this.lblENTRYTYPE.AutoSize = true;
            this.lblENTRYTYPE.Location = new System.Drawing.Point(12, 83);
            this.lblENTRYTYPE.Name = "lblENTRYTYPE";
            this.lblENTRYTYPE.Size = new System.Drawing.Size(70, 13);
            this.lblENTRYTYPE.TabIndex = 11;
            this.lblENTRYTYPE.Text = "ENTRY TYPE";
            // 
            // lblSTATUS
            // 
            this.lblSTATUS.AutoSize = true;
            this.lblSTATUS.Location = new System.Drawing.Point(240, 83);
            this.lblSTATUS.Name = "lblSTATUS";
            this.lblSTATUS.Size = new System.Drawing.Size(48, 13);
            this.lblSTATUS.TabIndex = 13;
            this.lblSTATUS.Text = "STATUS";
            // 
            // lblSEARCHBY
            // 
            this.lblSEARCHBY.AutoSize = true;
            this.lblSEARCHBY.Location = new System.Drawing.Point(450, 83);
            this.lblSEARCHBY.Name = "lblSEARCHBY";
            this.lblSEARCHBY.Size = new System.Drawing.Size(64, 13);
            this.lblSEARCHBY.TabIndex = 15;
            this.lblSEARCHBY.Text = "SEARCH BY";
            // 
            // txtFROM
            // 
            this.txtFROM.Location = new System.Drawing.Point(96, 24);
            this.txtFROM.Name = "txtFROM";
            this.txtFROM.Size = new System.Drawing.Size(120, 20);
            this.txtFROM.TabIndex = 1;
            // 
            // txtTO
            // 
            this.txtTO.Location = new System.Drawing.Point(310, 24);
            this.txtTO.Name = "txtTO";
            this.txtTO.Size = new System.Drawing.Size(120, 20);
            this.txtTO.TabIndex = 3;
            // 
            // cmbRRTYPE
            // 
            this.cmbRRTYPE.FormattingEnabled = true;
            this.cmbRRTYPE.Items.AddRange(new object[] {
            "",
            "PCF",
            "IFFCO"});
            this.cmbRRTYPE.Location = new System.Drawing.Point(520, 24);
            this.cmbRRTYPE.Name = "cmbRRTYPE";
            this.cmbRRTYPE.Size = new System.Drawing.Size(120, 21);
            this.cmbRRTYPE.TabIndex = 5;
            // 
            // dtpFROM
            // 
            this.dtpFROM.CustomFormat = "dd MMMM yyyy";
            this.dtpFROM.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFROM.Location = new System.Drawing.Point(96, 52);
            this.dtpFROM.Name = "dtpFROM";
            this.dtpFROM.Size = new System.Drawing.Size(120, 20);
            this.dtpFROM.TabIndex = 7;
            // 
            // dtpTO
            // 
            this.dtpTO.CustomFormat = "dd MMMM yyyy";
            this.dtpTO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTO.Location = new System.Drawing.Point(310, 52);
            this.dtpTO.Name = "dtpTO";
            this.dtpTO.Size = new System.Drawing.Size(120, 20);
            this.dtpTO.TabIndex = 9;
            // 
            // chkWOD
            // 
            this.chkWOD.AutoSize = true;
            this.chkWOD.Location = new System.Drawing.Point(520, 54);
            this.chkWOD.Name = "chkWOD";
            this.chkWOD.Size = new System.Drawing.Size(100, 17);
            this.chkWOD.TabIndex = 10;
            this.chkWOD.Text = "WITHOUT DATE";
            this.chkWOD.UseVisualStyleBackColor = true;
            // 
            // cmbENTRYTYPE
            // 
            this.cmbENTRYTYPE.FormattingEnabled = true;
            this.cmbENTRYTYPE.Items.AddRange(new object[] {
            "ALL",
            "RACK ENTRY",
            "GODOWN ENTRY",
            "DIRECT RACK ENTRY",
            "IFFCO ENTRY",
            "OTHER ENTRY",
            "LOADING ENTRY",
            "TBILL",
            "IFBILL",
            "OBILL",
            "LBILL",
            "BBILL",
            "WBILL"});
            this.cmbENTRYTYPE.Location = new System.Drawing.Point(96, 80);
            this.cmbENTRYTYPE.Name = "cmbENTRYTYPE";
            this.cmbENTRYTYPE.Size = new System.Drawing.Size(120, 21);
            this.cmbENTRYTYPE.TabIndex = 12;
            this.cmbENTRYTYPE.Text = "ALL";
            // 
            // cmbSTATUS
            // 
            this.cmbSTATUS.FormattingEnabled = true;
            this.cmbSTATUS.Items.AddRange(new object[] {
            "ALL",
            "SC",
            "NSC",
            "Paid",
            "UnPaid",
            "Received",
            "UnReceived"});
            this.cmbSTATUS.Location = new System.Drawing.Point(310, 80);
            this.cmbSTATUS.Name = "cmbSTATUS";
            this.cmbSTATUS.Size = new System.Drawing.Size(120, 21);
            this.cmbSTATUS.TabIndex = 14;
            this.cmbSTATUS.Text = "ALL";
            // 
            // cmbSEARCHBY
            // 
            this.cmbSEARCHBY.FormattingEnabled = true;
            this.cmbSEARCHBY.Items.AddRange(new object[] {
            "VEHICLE",
            "CHALLAN",
            "DATE",
            "VOWNER",
            "LOCATION",
            "RR",
            "RR WISE",
            "PARTY WISE",
            "MPW"});
            this.cmbSEARCHBY.Location = new System.Drawing.Point(520, 80);
            this.cmbSEARCHBY.Name = "cmbSEARCHBY";
            this.cmbSEARCHBY.Size = new System.Drawing.Size(120, 21);
            this.cmbSEARCHBY.TabIndex = 16;
            this.cmbSEARCHBY.Text = "VEHICLE";
            // 
            // flpREPORT
            // 
            this.flpREPORT.Controls.Add(this.btnCHALLANBILLFORM);
            this.flpREPORT.Controls.Add(this.btnCHALLANSUBMITFORM);
            this.flpREPORT.Controls.Add(this.btnMKTPMTSAVEREPORT);
            this.flpREPORT.Controls.Add(this.btnRACKRRENTRYFORM);
            this.flpREPORT.Controls.Add(this.btnRECEIVEDUNRECEIVEDCHALLANFORM);
            this.flpREPORT.Controls.Add(this.btnRRLABOURENTRYFORM);
            this.flpREPORT.Controls.Add(this.btnSEFORM);
            this.flpREPORT.Controls.Add(this.btnTIOREPORT);
            this.flpREPORT.Controls.Add(this.btnTRANSPORTATIONFORM);
            this.flpREPORT.Controls.Add(this.btnENTRYFORM);
            this.flpREPORT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpREPORT.Location = new System.Drawing.Point(3, 128);
            this.flpREPORT.Name = "flpREPORT";
            this.flpREPORT.Padding = new System.Windows.Forms.Padding(6);
            this.flpREPORT.Size = new System.Drawing.Size(778, 138);
            this.flpREPORT.TabIndex = 1;
            // 
            // btnCHALLANBILLFORM
            // 
            this.btnCHALLANBILLFORM.Name = "btnCHALLANBILLFORM";
            this.btnCHALLANBILLFORM.Size = new System.Drawing.Size(180, 30);
            this.btnCHALLANBILLFORM.TabIndex = 0;
            this.btnCHALLANBILLFORM.Text = "CHALLAN BILL REPORT";
            this.btnCHALLANBILLFORM.UseVisualStyleBackColor = true;
            this.btnCHALLANBILLFORM.Click += new System.EventHandler(this.btnCHALLANBILLFORM_Click);
            // 
            // btnCHALLANSUBMITFORM
            // 
            this.btnCHALLANSUBMITFORM.Name = "btnCHALLANSUBMITFORM";
            this.btnCHALLANSUBMITFORM.Size = new System.Drawing.Size(180, 30);
            this.btnCHALLANSUBMITFORM.TabIndex = 1;
            this.btnCHALLANSUBMITFORM.Text = "CHALLAN SUBMIT REPORT";
            this.btnCHALLANSUBMITFORM.UseVisualStyleBackColor = true;
            this.btnCHALLANSUBMITFORM.Click += new System.EventHandler(this.btnCHALLANSUBMITFORM_Click);
            // 
            // btnMKTPMTSAVEREPORT
            // 
            this.btnMKTPMTSAVEREPORT.Name = "btnMKTPMTSAVEREPORT";
            this.btnMKTPMTSAVEREPORT.Size = new System.Drawing.Size(180, 30);
            this.btnMKTPMTSAVEREPORT.TabIndex = 2;
            this.btnMKTPMTSAVEREPORT.Text = "MARKET PAYMENT REPORT";
            this.btnMKTPMTSAVEREPORT.UseVisualStyleBackColor = true;
            this.btnMKTPMTSAVEREPORT.Click += new System.EventHandler(this.btnMKTPMTSAVEREPORT_Click);
            // 
            // btnRACKRRENTRYFORM
            // 
            this.btnRACKRRENTRYFORM.Name = "btnRACKRRENTRYFORM";
            this.btnRACKRRENTRYFORM.Size = new System.Drawing.Size(180, 30);
            this.btnRACKRRENTRYFORM.TabIndex = 3;
            this.btnRACKRRENTRYFORM.Text = "RACK RR ENTRY REPORT";
            this.btnRACKRRENTRYFORM.UseVisualStyleBackColor = true;
            this.btnRACKRRENTRYFORM.Click += new System.EventHandler(this.btnRACKRRENTRYFORM_Click);
            // 
            // btnRECEIVEDUNRECEIVEDCHALLANFORM
            // 
            this.btnRECEIVEDUNRECEIVEDCHALLANFORM.Name = "btnRECEIVEDUNRECEIVEDCHALLANFORM";
            this.btnRECEIVEDUNRECEIVEDCHALLANFORM.Size = new System.Drawing.Size(180, 30);
            this.btnRECEIVEDUNRECEIVEDCHALLANFORM.TabIndex = 4;
            this.btnRECEIVEDUNRECEIVEDCHALLANFORM.Text = "RECEIVED/UNRECEIVED CHALLAN";
            this.btnRECEIVEDUNRECEIVEDCHALLANFORM.UseVisualStyleBackColor = true;
            this.btnRECEIVEDUNRECEIVEDCHALLANFORM.Click += new System.EventHandler(this.btnRECEIVEDUNRECEIVEDCHALLANFORM_Click);
            // 
            // btnRRLABOURENTRYFORM
            // 
            this.btnRRLABOURENTRYFORM.Name = "btnRRLABOURENTRYFORM";
            this.btnRRLABOURENTRYFORM.Size = new System.Drawing.Size(180, 30);
            this.btnRRLABOURENTRYFORM.TabIndex = 5;
            this.btnRRLABOURENTRYFORM.Text = "RR LABOUR ENTRY REPORT";
            this.btnRRLABOURENTRYFORM.UseVisualStyleBackColor = true;
            this.btnRRLABOURENTRYFORM.Click += new System.EventHandler(this.btnRRLABOURENTRYFORM_Click);
            // 
            // btnSEFORM
            // 
            this.btnSEFORM.Name = "btnSEFORM";
            this.btnSEFORM.Size = new System.Drawing.Size(180, 30);
            this.btnSEFORM.TabIndex = 6;
            this.btnSEFORM.Text = "RR ENTRY REPORT";
            this.btnSEFORM.UseVisualStyleBackColor = true;
            this.btnSEFORM.Click += new System.EventHandler(this.btnSEFORM_Click);
            // 
            // btnTIOREPORT
            // 
            this.btnTIOREPORT.Name = "btnTIOREPORT";
            this.btnTIOREPORT.Size = new System.Drawing.Size(180, 30);
            this.btnTIOREPORT.TabIndex = 7;
            this.btnTIOREPORT.Text = "T/I/O/L BILL REPORT";
            this.btnTIOREPORT.UseVisualStyleBackColor = true;
            this.btnTIOREPORT.Click += new System.EventHandler(this.btnTIOREPORT_Click);
            // 
            // btnTRANSPORTATIONFORM
            // 
            this.btnTRANSPORTATIONFORM.Name = "btnTRANSPORTATIONFORM";
            this.btnTRANSPORTATIONFORM.Size = new System.Drawing.Size(180, 30);
            this.btnTRANSPORTATIONFORM.TabIndex = 8;
            this.btnTRANSPORTATIONFORM.Text = "TRANSPORTATION BILL DETAIL";
            this.btnTRANSPORTATIONFORM.UseVisualStyleBackColor = true;
            this.btnTRANSPORTATIONFORM.Click += new System.EventHandler(this.btnTRANSPORTATIONFORM_Click);
            // 
            // btnENTRYFORM
            // 
            this.btnENTRYFORM.Name = "btnENTRYFORM";
            this.btnENTRYFORM.Size = new System.Drawing.Size(180, 30);
            this.btnENTRYFORM.TabIndex = 9;
            this.btnENTRYFORM.Text = "ENTRY REPORT";
            this.btnENTRYFORM.UseVisualStyleBackColor = true;
            this.btnENTRYFORM.Click += new System.EventHandler(this.btnENTRYFORM_Click);
            // 
            // LOGIN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 501);
            this.Controls.Add(this.grpREPORT);
            this.Controls.Add(this.grpSETUP);
            this.Controls.Add(this.grpENTRY);
            this.Controls.Add(this.grpSESSION);
            this.Name = "LOGIN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TRANSPORTER";
            this.grpSESSION.ResumeLayout(false);
            this.grpSESSION.PerformLayout();
            this.grpENTRY.ResumeLayout(false);
            this.flpENTRY.ResumeLayout(false);
            this.grpSETUP.ResumeLayout(false);
            this.grpSETUP.PerformLayout();
            this.grpREPORT.ResumeLayout(false);
            this.pnlCRITERIA.ResumeLayout(false);
            this.pnlCRITERIA.PerformLayout();
            this.flpREPORT.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grpSESSION;
        private System.Windows.Forms.Label lblSESSION;
        internal System.Windows.Forms.TextBox txtSESSION;
        internal System.Windows.Forms.Button btnSETSESSION;
        private System.Windows.Forms.Label lblWORKINGSESSION;
        public System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox grpENTRY;
        private System.Windows.Forms.FlowLayoutPanel flpENTRY;
        internal System.Windows.Forms.Button btnCHALLAN;
        internal System.Windows.Forms.Button btnGATEPASS;
        internal System.Windows.Forms.Button btnGATEPASSWOCHALLAN;
        internal System.Windows.Forms.Button btnGENERATEBILL;
        internal System.Windows.Forms.Button btnMARKETPAYMENT;
        internal System.Windows.Forms.Button btnRACKRRENTRY;
        private System.Windows.Forms.GroupBox grpSETUP;
        private System.Windows.Forms.Label lblDRIVE;
        internal System.Windows.Forms.ComboBox cmbDRIVE;
        internal System.Windows.Forms.Button btnREGISTEREDORGANIZATION;
        private System.Windows.Forms.GroupBox grpREPORT;
        private System.Windows.Forms.Panel pnlCRITERIA;
        private System.Windows.Forms.Label lblFROM;
        private System.Windows.Forms.Label lblTO;
        private System.Windows.Forms.Label lblRRTYPE;
        private System.Windows.Forms.Label lblFROMDATE;
        private System.Windows.Forms.Label lblTODATE;
        private System.Windows.Forms.Label lblENTRYTYPE;
        private System.Windows.Forms.Label lblSTATUS;
        private System.Windows.Forms.Label lblSEARCHBY;
        internal System.Windows.Forms.TextBox txtFROM;
        internal System.Windows.Forms.TextBox txtTO;
        internal System.Windows.Forms.DateTimePicker dtpFROM;
        internal System.Windows.Forms.DateTimePicker dtpTO;
        internal System.Windows.Forms.CheckBox chkWOD;
        internal System.Windows.Forms.ComboBox cmbRRTYPE;
        internal System.Windows.Forms.ComboBox cmbENTRYTYPE;
        internal System.Windows.Forms.ComboBox cmbSTATUS;
        internal System.Windows.Forms.ComboBox cmbSEARCHBY;
        private System.Windows.Forms.FlowLayoutPanel flpREPORT;
        internal System.Windows.Forms.Button btnCHALLANBILLFORM;
        internal System.Windows.Forms.Button btnCHALLANSUBMITFORM;
        internal System.Windows.Forms.Button btnMKTPMTSAVEREPORT;
        internal System.Windows.Forms.Button btnRACKRRENTRYFORM;
        internal System.Windows.Forms.Button btnRECEIVEDUNRECEIVEDCHALLANFORM;
        internal System.Windows.Forms.Button btnRRLABOURENTRYFORM;
        internal System.Windows.Forms.Button btnSEFORM;
        internal System.Windows.Forms.Button btnTIOREPORT;
        internal System.Windows.Forms.Button btnTRANSPORTATIONFORM;
        internal System.Windows.Forms.Button btnENTRYFORM;
    }
}
