namespace TRANSPORTER
{
    partial class SEARCHMPCHALLAN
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblSEARCH = new System.Windows.Forms.Label();
            this.dgvSEARCHCHALLAN = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTOTAL = new System.Windows.Forms.Label();
            this.btnSELECT = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSEARCHCHALLAN)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSEARCH
            // 
            this.lblSEARCH.AutoSize = true;
            this.lblSEARCH.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSEARCH.ForeColor = System.Drawing.Color.Crimson;
            this.lblSEARCH.Location = new System.Drawing.Point(9, 9);
            this.lblSEARCH.Name = "lblSEARCH";
            this.lblSEARCH.Size = new System.Drawing.Size(0, 16);
            this.lblSEARCH.TabIndex = 0;
            // 
            // dgvSEARCHCHALLAN
            // 
            this.dgvSEARCHCHALLAN.AllowUserToAddRows = false;
            this.dgvSEARCHCHALLAN.AllowUserToDeleteRows = false;
            this.dgvSEARCHCHALLAN.AllowUserToResizeRows = false;
            this.dgvSEARCHCHALLAN.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dgvSEARCHCHALLAN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSEARCHCHALLAN.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column13});
            this.dgvSEARCHCHALLAN.Location = new System.Drawing.Point(12, 33);
            this.dgvSEARCHCHALLAN.MultiSelect = false;
            this.dgvSEARCHCHALLAN.Name = "dgvSEARCHCHALLAN";
            this.dgvSEARCHCHALLAN.ReadOnly = true;
            this.dgvSEARCHCHALLAN.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSEARCHCHALLAN.Size = new System.Drawing.Size(960, 380);
            this.dgvSEARCHCHALLAN.TabIndex = 1;
            this.dgvSEARCHCHALLAN.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSEARCHCHALLAN_CellDoubleClick);
            this.dgvSEARCHCHALLAN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSEARCHCHALLAN_KeyDown);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "ChallanNo";
            this.Column1.HeaderText = "CHALLAN NO.";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "DateChallan";
            dataGridViewCellStyle1.Format = "dd/MM/yyyy";
            this.Column2.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column2.HeaderText = "DATE";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 80;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "VehicleNo";
            this.Column3.HeaderText = "VEHICLE NO.";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "VehicleOwner";
            this.Column4.HeaderText = "VEHICLE OWNER";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 120;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "FromLocation";
            this.Column5.HeaderText = "FROM";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "ToLocation";
            this.Column6.HeaderText = "TO";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "BAG";
            this.Column7.HeaderText = "BAG";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 60;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "MT";
            this.Column8.HeaderText = "M.T.";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 60;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "CHFAIRAMT";
            this.Column9.HeaderText = "FAIR RATE";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 70;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "CHUNLOADINGAMT";
            this.Column10.HeaderText = "UNLOADING RATE";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Width = 80;
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "ADVANCE";
            this.Column11.HeaderText = "ADVANCE";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Width = 70;
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "PMTDATE";
            this.Column12.HeaderText = "PAYMENT DATE";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Visible = false;
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "Status";
            this.Column13.HeaderText = "STATUS";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.Width = 70;
            // 
            // lblTOTAL
            // 
            this.lblTOTAL.AutoSize = true;
            this.lblTOTAL.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTOTAL.Location = new System.Drawing.Point(9, 428);
            this.lblTOTAL.Name = "lblTOTAL";
            this.lblTOTAL.Size = new System.Drawing.Size(0, 16);
            this.lblTOTAL.TabIndex = 4;
            // 
            // btnSELECT
            // 
            this.btnSELECT.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSELECT.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSELECT.Location = new System.Drawing.Point(816, 419);
            this.btnSELECT.Name = "btnSELECT";
            this.btnSELECT.Size = new System.Drawing.Size(75, 34);
            this.btnSELECT.TabIndex = 2;
            this.btnSELECT.Text = "SELECT";
            this.btnSELECT.UseVisualStyleBackColor = false;
            this.btnSELECT.Click += new System.EventHandler(this.btnSELECT_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Location = new System.Drawing.Point(897, 419);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(75, 34);
            this.btnCLOSE.TabIndex = 3;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // SEARCHMPCHALLAN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(984, 461);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnSELECT);
            this.Controls.Add(this.lblTOTAL);
            this.Controls.Add(this.dgvSEARCHCHALLAN);
            this.Controls.Add(this.lblSEARCH);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SEARCHMPCHALLAN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SEARCH CHALLAN";
            this.Load += new System.EventHandler(this.SEARCHMPCHALLAN_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SEARCHMPCHALLAN_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSEARCHCHALLAN)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSEARCH;
        private System.Windows.Forms.DataGridView dgvSEARCHCHALLAN;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.Label lblTOTAL;
        private System.Windows.Forms.Button btnSELECT;
        private System.Windows.Forms.Button btnCLOSE;
    }
}
