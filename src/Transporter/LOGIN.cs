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
    }
}
