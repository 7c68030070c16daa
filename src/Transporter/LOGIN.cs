using System;
using System.IO;
using System.Windows.Forms;

namespace TRANSPORTER
{
    /// <summary>
    /// The main window. label13 shows the working session; every screen reads it through
    /// ((LOGIN)Owner).label13.Text, so each screen is opened with this form as its Owner.
    /// </summary>
    public partial class LOGIN : Form
    {
        public LOGIN()
        {
            InitializeComponent();
            txtSESSION.Text = DefaultSession(DateTime.Today);
            label13.Text = txtSESSION.Text;
            BINDDRIVE();
        }

        /// <summary>
        /// The financial-year session that holds the given day, e.g. "2026-2027" from April 2026
        /// to March 2027.
        /// </summary>
        public static string DefaultSession(DateTime day)
        {
            int first = day.Month >= 4 ? day.Year : day.Year - 1;
            return first + "-" + (first + 1);
        }

        /// <summary>
        /// Fills the drive box that REGISTEREDORGANIZATION receives through GETDRIVE. It makes
        /// DRIVE + "PCSNP_DATABASE", so each entry ends with a separator: the fixed drives on
        /// Windows ("C:\"), the temporary folder elsewhere ("/tmp/").
        /// </summary>
        private void BINDDRIVE()
        {
            cmbDRIVE.Items.Clear();
            if (Path.DirectorySeparatorChar == '\\')
            {
                foreach (DriveInfo d in DriveInfo.GetDrives())
                {
                    if (d.DriveType == DriveType.Fixed)
                    {
                        cmbDRIVE.Items.Add(d.Name);
                    }
                }
            }
            else
            {
                string temp = Path.GetTempPath();
                if (!temp.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    temp += Path.DirectorySeparatorChar;
                }
                cmbDRIVE.Items.Add(temp);
            }
            if (cmbDRIVE.Items.Count > 0)
            {
                cmbDRIVE.SelectedIndex = 0;
            }
        }

        private void btnSETSESSION_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtSESSION.Text.Trim()))
            {
                MessageBox.Show("SESSION SHOULDN'T EMPTY", "Session", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtSESSION.Focus();
                return;
            }
            label13.Text = txtSESSION.Text.Trim();
        }

        private void OPENSCREEN(Func<Form> create)
        {
            try
            {
                Form f = create();
                f.Show(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void btnCHALLAN_Click(object sender, EventArgs e)
        {
            OPENSCREEN(() => new CHALLAN());
        }

        private void btnGATEPASS_Click(object sender, EventArgs e)
        {
            OPENSCREEN(() => new GATEPASS());
        }

        private void btnGATEPASSWOCHALLAN_Click(object sender, EventArgs e)
        {
            OPENSCREEN(() => new GATEPASSWOCHALLAN());
        }

        private void btnGENERATEBILL_Click(object sender, EventArgs e)
        {
            OPENSCREEN(() => new GENERATEBILL());
        }

        private void btnMARKETPAYMENT_Click(object sender, EventArgs e)
        {
            OPENSCREEN(() => new MARKETPAYMENT());
        }

        private void btnRACKRRENTRY_Click(object sender, EventArgs e)
        {
            OPENSCREEN(() => new RACKRRENTRY());
        }

        private void btnREGISTEREDORGANIZATION_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbDRIVE.Text.Trim()))
            {
                MessageBox.Show("DRIVE SHOULDN'T EMPTY", "Drive", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cmbDRIVE.Focus();
                return;
            }
            OPENSCREEN(() =>
            {
                // Load makes DRIVE + "PCSNP_DATABASE", so the drive is handed over before Show.
                REGISTEREDORGANIZATION ro = new REGISTEREDORGANIZATION();
                ro.GETDRIVE(cmbDRIVE, "MS");
                return ro;
            });
        }

        // ---------------------------------------------------------------------------------------
        // Reports. Each button hands the criteria boxes to its report's entry method, with the
        // working session, before Show, since the report's Load reads them. The boxes hold the
        // values the reports check for: FROM/TO (vehicle, challan, bill, RR or party numbers;
        // for CHALLAN BILL, TO is the destination), the dates, ENTRY TYPE (gate-pass entry
        // names, which RECEIVED/UNRECEIVED reads itself, and bill types), STATUS, SEARCH BY,
        // RR TYPE and WITHOUT DATE.
        // ---------------------------------------------------------------------------------------

        /// <summary>
        /// The gate-pass entry-type code of the ENTRY TYPE choice (the mapping
        /// RECEIVEDUNRECEIVEDCHALLANFORM.DATA makes); any other choice (ALL, a bill type) as it is.
        /// </summary>
        private string ENTRYCODE()
        {
            switch (cmbENTRYTYPE.Text.Trim())
            {
                case "RACK ENTRY": return "RE";
                case "GODOWN ENTRY": return "GE";
                case "DIRECT RACK ENTRY": return "DRE";
                case "IFFCO ENTRY": return "IFE";
                case "OTHER ENTRY": return "OE";
                case "LOADING ENTRY": return "LE";
                default: return cmbENTRYTYPE.Text.Trim();
            }
        }

        private void btnCHALLANBILLFORM_Click(object sender, EventArgs e)
        {
            OPENSCREEN(() =>
            {
                TRANSPORTER.REPORT.CHALLANBILLFORM f = new TRANSPORTER.REPORT.CHALLANBILLFORM();
                f.DATA(dtpFROM.Text, dtpTO.Text, cmbSTATUS.Text.Trim(), ENTRYCODE(), cmbRRTYPE, txtTO, label13.Text);
                return f;
            });
        }

        private void btnCHALLANSUBMITFORM_Click(object sender, EventArgs e)
        {
            OPENSCREEN(() =>
            {
                TRANSPORTER.REPORT.CHALLANSUBMITFORM f = new TRANSPORTER.REPORT.CHALLANSUBMITFORM();
                f.DATA(dtpFROM.Text, dtpTO.Text, cmbSTATUS.Text.Trim(), label13.Text);
                return f;
            });
        }

        private void btnMKTPMTSAVEREPORT_Click(object sender, EventArgs e)
        {
            OPENSCREEN(() =>
            {
                TRANSPORTER.REPORT.MKTPMTSAVEREPORT f = new TRANSPORTER.REPORT.MKTPMTSAVEREPORT();
                f.DATA(txtFROM.Text.Trim(), txtTO.Text.Trim(), dtpFROM.Text, dtpTO.Text, cmbSEARCHBY.Text.Trim(), cmbSTATUS.Text.Trim(), label13.Text);
                return f;
            });
        }

        private void btnRACKRRENTRYFORM_Click(object sender, EventArgs e)
        {
            OPENSCREEN(() =>
            {
                TRANSPORTER.REPORT.RACKRRENTRYFORM f = new TRANSPORTER.REPORT.RACKRRENTRYFORM();
                f.RRREDATA(txtFROM, txtTO, dtpFROM.Text, dtpTO.Text, cmbSEARCHBY.Text.Trim(), label13.Text);
                return f;
            });
        }

        private void btnRECEIVEDUNRECEIVEDCHALLANFORM_Click(object sender, EventArgs e)
        {
            OPENSCREEN(() =>
            {
                TRANSPORTER.REPORT.RECEIVEDUNRECEIVEDCHALLANFORM f = new TRANSPORTER.REPORT.RECEIVEDUNRECEIVEDCHALLANFORM();
                f.DATA(cmbENTRYTYPE, cmbSTATUS, dtpFROM.Text, dtpTO.Text, label13.Text);
                return f;
            });
        }

        private void btnRRLABOURENTRYFORM_Click(object sender, EventArgs e)
        {
            OPENSCREEN(() =>
            {
                TRANSPORTER.REPORT.RRLABOURENTRYFORM f = new TRANSPORTER.REPORT.RRLABOURENTRYFORM();
                f.DATA(txtFROM, txtTO, label13.Text);
                return f;
            });
        }

        private void btnSEFORM_Click(object sender, EventArgs e)
        {
            OPENSCREEN(() =>
            {
                // SEARCH BY "RR" ranges over RR numbers, anything else over the dates.
                TRANSPORTER.REPORT.SEFORM f = new TRANSPORTER.REPORT.SEFORM();
                if (cmbSEARCHBY.Text.Trim().Equals("RR"))
                {
                    f.DATA(txtFROM.Text.Trim(), txtTO.Text.Trim(), "RR", label13.Text);
                }
                else
                {
                    f.DATA(dtpFROM.Text, dtpTO.Text, cmbSEARCHBY.Text.Trim(), label13.Text);
                }
                return f;
            });
        }

        private void btnTIOREPORT_Click(object sender, EventArgs e)
        {
            OPENSCREEN(() =>
            {
                TRANSPORTER.REPORT.TIOREPORT f = new TRANSPORTER.REPORT.TIOREPORT();
                f.DATA(cmbENTRYTYPE.Text.Trim(), dtpFROM.Text, dtpTO.Text, label13.Text);
                return f;
            });
        }

        private void btnTRANSPORTATIONFORM_Click(object sender, EventArgs e)
        {
            OPENSCREEN(() =>
            {
                TRANSPORTER.REPORT.TRANSPORTATIONFORM f = new TRANSPORTER.REPORT.TRANSPORTATIONFORM();
                f.DATA(chkWOD.Checked ? "WOD" : "", cmbSEARCHBY.Text.Trim(), cmbENTRYTYPE.Text.Trim(), txtFROM.Text.Trim(), txtTO.Text.Trim(), dtpFROM.Text, dtpTO.Text, label13.Text);
                return f;
            });
        }

        private void btnENTRYFORM_Click(object sender, EventArgs e)
        {
            OPENSCREEN(() =>
            {
                // SEARCH BY "DATE" ranges over the dates, anything else over FROM/TO.
                TRANSPORTER.REPORT.ENTRYFORM f = new TRANSPORTER.REPORT.ENTRYFORM();
                if (cmbSEARCHBY.Text.Trim().Equals("DATE"))
                {
                    f.DATA(dtpFROM.Text, dtpTO.Text, "DATE", ENTRYCODE(), label13.Text);
                }
                else
                {
                    f.DATA(txtFROM.Text.Trim(), txtTO.Text.Trim(), cmbSEARCHBY.Text.Trim(), ENTRYCODE(), label13.Text);
                }
                return f;
            });
        }
    }
}
