using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTER
{
    /// <summary>
    /// Search window opened by MARKETPAYMENT (the search picture box and F6). It lists the challans
    /// of one vehicle number or one vehicle owner, dated within the search range, that are still
    /// to be paid, and hands the chosen one back through MARKETPAYMENT.PASSCTMP. CTBDATA must be
    /// called before the form is shown, because Load queries with the values it stores.
    /// </summary>
    public partial class SEARCHMPCHALLAN : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        MARKETPAYMENT mktpmt;
        string vehicleno = "", vehicleowner = "", searchby = "", session = "";
        DateTime fromdate, todate;

        public SEARCHMPCHALLAN(MARKETPAYMENT mp)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            mktpmt = mp;
        }

        #region CHALLAN SEARCH DATA FROM MARKET PAYMENT

        /// <summary>
        /// Matches MARKETPAYMENT.delPASSCTBDATA. Reads the boxes and pickers once, at this call.
        /// searchby is "VehicleNo" or "VehicleOwner"; ssn is the session.
        /// </summary>
        public void CTBDATA(TextBox txtvehicleno, TextBox txtvehicleowner, DateTimePicker datefrom, DateTimePicker dateto, string searchby, string ssn)
        {
            this.vehicleno = txtvehicleno.Text.Trim();
            this.vehicleowner = txtvehicleowner.Text.Trim();
            this.fromdate = datefrom.Value.Date;
            this.todate = dateto.Value.Date;
            this.searchby = searchby;
            this.session = ssn;
        }

        #endregion

        private void SEARCHMPCHALLAN_Load(object sender, EventArgs e)
        {
            BINDCHALLAN();
        }

        /// <summary>
        /// Lists the UnPaid challans of this session for the vehicle number (or owner) whose
        /// challan date falls within the range, both days included. As in MARKETPAYMENT, W/O
        /// challan entries are left out, and so are challans already saved under a market payment
        /// number of this session. The advance and payment date handed back are the ones stored by
        /// an earlier payment when present, otherwise the gate pass advance and today.
        /// </summary>
        private void BINDCHALLAN()
        {
            try
            {
                string sql;
                string searchvalue;
                if (searchby.Equals("VehicleOwner"))
                {
                    sql = "select ChallanNo,DateChallan,VehicleNo,VehicleOwner,FromLocation,ToLocation,BAG,MT,CHFAIRAMT,CHUNLOADINGAMT,ADVAMOUNT,CHADVANCEAMT,CHPMTDATE,Status from TELRONO_GATEPASS where VehicleOwner=@SEARCHVALUE and DateChallan>=@FROMDATE and DateChallan<@TODATE and Session=@Session and (EntryType NOT LIKE '%WOC%') and Status=@Status and not exists (select CHALLANNO from TELRONO_MARKETPAYMENT where TELRONO_MARKETPAYMENT.CHALLANNO=TELRONO_GATEPASS.ChallanNo and TELRONO_MARKETPAYMENT.SESSION=TELRONO_GATEPASS.Session) order by DateChallan,ChallanNo";
                    searchvalue = vehicleowner;
                    lblSEARCH.Text = "CHALLANS OF VEHICLE OWNER : " + vehicleowner + "   FROM " + fromdate.ToString("dd/MM/yyyy") + " TO " + todate.ToString("dd/MM/yyyy");
                }
                else
                {
                    sql = "select ChallanNo,DateChallan,VehicleNo,VehicleOwner,FromLocation,ToLocation,BAG,MT,CHFAIRAMT,CHUNLOADINGAMT,ADVAMOUNT,CHADVANCEAMT,CHPMTDATE,Status from TELRONO_GATEPASS where VehicleNo=@SEARCHVALUE and DateChallan>=@FROMDATE and DateChallan<@TODATE and Session=@Session and (EntryType NOT LIKE '%WOC%') and Status=@Status and not exists (select CHALLANNO from TELRONO_MARKETPAYMENT where TELRONO_MARKETPAYMENT.CHALLANNO=TELRONO_GATEPASS.ChallanNo and TELRONO_MARKETPAYMENT.SESSION=TELRONO_GATEPASS.Session) order by DateChallan,ChallanNo";
                    searchvalue = vehicleno;
                    lblSEARCH.Text = "CHALLANS OF VEHICLE NO. : " + vehicleno + "   FROM " + fromdate.ToString("dd/MM/yyyy") + " TO " + todate.ToString("dd/MM/yyyy");
                }
                SqlCommand cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@SEARCHVALUE", searchvalue);
                cmd.Parameters.AddWithValue("@FROMDATE", fromdate);
                // The day after the last day, so challans dated on the last day are included.
                cmd.Parameters.AddWithValue("@TODATE", todate.AddDays(1));
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Status", "UnPaid");
                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);

                dt.Columns.Add("ADVANCE", typeof(string));
                dt.Columns.Add("PMTDATE", typeof(string));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string chadvance = dt.Rows[i]["CHADVANCEAMT"].ToString();
                    dt.Rows[i]["ADVANCE"] = string.IsNullOrEmpty(chadvance.Trim()) ? dt.Rows[i]["ADVAMOUNT"].ToString() : chadvance;
                    if (dt.Rows[i]["CHPMTDATE"] == DBNull.Value)
                    {
                        dt.Rows[i]["PMTDATE"] = DateTime.Now.ToString("dd MMMM yyyy");
                    }
                    else
                    {
                        dt.Rows[i]["PMTDATE"] = Convert.ToDateTime(dt.Rows[i]["CHPMTDATE"]).ToString("dd MMMM yyyy");
                    }
                }

                // The designer columns carry the DataPropertyName of each query column; the column
                // order is the one SELECTCHALLAN reads.
                dgvSEARCHCHALLAN.AutoGenerateColumns = false;
                dgvSEARCHCHALLAN.DataSource = dt;
                lblTOTAL.Text = "TOTAL CHALLAN : " + dt.Rows.Count.ToString();
                if (dgvSEARCHCHALLAN.Rows.Count > 0)
                {
                    dgvSEARCHCHALLAN.Rows[0].Selected = true;
                    dgvSEARCHCHALLAN.CurrentCell = dgvSEARCHCHALLAN.Rows[0].Cells[0];
                }
                this.ActiveControl = dgvSEARCHCHALLAN;
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Hands the current row to MARKETPAYMENT, which adds it to its payment grid, and closes.
        /// With no row nothing happens.
        /// </summary>
        private void SELECTCHALLAN()
        {
            try
            {
                if (dgvSEARCHCHALLAN.CurrentCell == null || dgvSEARCHCHALLAN.CurrentCell.RowIndex < 0)
                {
                    return;
                }
                int rows = dgvSEARCHCHALLAN.CurrentCell.RowIndex;
                // Grid columns: 0 challan, 1 challan date, 2 vehicle, 3 owner, 4 from, 5 to, 6 bag,
                // 7 MT, 8 fair rate, 9 unloading rate, 10 advance, 11 payment date (hidden), 12
                // status.
                mktpmt.PASSCTMP(dgvSEARCHCHALLAN.Rows[rows].Cells[0].FormattedValue.ToString(),
                    Convert.ToDateTime(dgvSEARCHCHALLAN.Rows[rows].Cells[1].Value).ToString("dd MMMM yyyy"),
                    dgvSEARCHCHALLAN.Rows[rows].Cells[2].FormattedValue.ToString(),
                    dgvSEARCHCHALLAN.Rows[rows].Cells[3].FormattedValue.ToString(),
                    dgvSEARCHCHALLAN.Rows[rows].Cells[4].FormattedValue.ToString(),
                    dgvSEARCHCHALLAN.Rows[rows].Cells[5].FormattedValue.ToString(),
                    dgvSEARCHCHALLAN.Rows[rows].Cells[6].FormattedValue.ToString(),
                    dgvSEARCHCHALLAN.Rows[rows].Cells[7].FormattedValue.ToString(),
                    dgvSEARCHCHALLAN.Rows[rows].Cells[8].FormattedValue.ToString(),
                    dgvSEARCHCHALLAN.Rows[rows].Cells[9].FormattedValue.ToString(),
                    dgvSEARCHCHALLAN.Rows[rows].Cells[10].FormattedValue.ToString(),
                    dgvSEARCHCHALLAN.Rows[rows].Cells[11].FormattedValue.ToString(),
                    dgvSEARCHCHALLAN.Rows[rows].Cells[12].FormattedValue.ToString());
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void dgvSEARCHCHALLAN_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                SELECTCHALLAN();
            }
        }

        /// <summary>
        /// Enter picks the current row instead of moving to the next one.
        /// </summary>
        private void dgvSEARCHCHALLAN_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                SELECTCHALLAN();
            }
        }

        private void btnSELECT_Click(object sender, EventArgs e)
        {
            SELECTCHALLAN();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the window from any control.
        /// </summary>
        private void SEARCHMPCHALLAN_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
