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
            this.grpSESSION.SuspendLayout();
            this.grpENTRY.SuspendLayout();
            this.flpENTRY.SuspendLayout();
            this.grpSETUP.SuspendLayout();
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
            // LOGIN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 441);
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
    }
}
