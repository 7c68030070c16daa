using System;
using System.Data;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Linq;

namespace TRANSPORTER
{
    public partial class GATEPASSWOCHALLAN : Form
    {
        string seriesprefix = "";

        public GATEPASSWOCHALLAN()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            InitializeComponent();
        }
        #region Declaration
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        SqlCommand cmd;
        DataSet ds;
        DataSet dsPBKG;
        DataTable dt;
        SqlDataReader reader;

        DataLAccess dlac = new DataLAccess();
        string et;
        string session;
        string firm;
        string uclaim = "N";
        ToolTip tooltip = new ToolTip();
        #endregion

        #region Method
        private void GATEPASS_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN frm = (LOGIN)Owner;
                session = frm.label13.Text;

                string getOrg = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(getOrg, con);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");

                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    firm = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                else
                {
                    firm = "";
                }

                BINDENTRYNO();
                BINDCHALLAN();
                BINDPARTICULAR();
                BINDFROM();
                BINDTO();
                BINDVEHICLE();
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString());
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return;
            }
            finally
            {
                con.Close();
            }
        }
        private void BINDENTRYNO()
        {
            try
            {
                cmd = new SqlCommand("GETRACKENTRYWOCSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "ENTRY(W/O CHALLAN)");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", firm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                txtENTRYNO.Text = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        //Method for Bind Gatepass Challan Number
        void BINDCHALLAN()
        {
            try
            {
                if (rbtnRENTRY.Checked)
                {
                    et = "REWOC";
                }
                else if (rbtnGENTRY.Checked)
                {
                    et = "GEWOC";
                }
                else if (rbtnDRENTRY.Checked)
                {
                    et = "DREWOC";
                }
                else if (rbtnIFENTRY.Checked)
                {
                    et = "IFEWOC";
                }
                else if (rbtnOENTRY.Checked)
                {
                    et = "OEWOC";
                }
                else if (rbtnLENTRY.Checked)
                {
                    et = "LEWOC";
                }
                else if (rbtnBUILTY.Checked)
                {
                    et = "BTEWOC";
                }
                else if (rbtnWBILL.Checked)
                {
                    et = "WBEWOC";
                }
                else
                {
                    et = "SDEWOC";
                }

                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                string sqlquery = "select distinct ChallanNo from TELRONO_GATEPASS where ENTRYTYPE=@ENTRYTYPE and Session=@Session order by ChallanNo";
                da = new SqlDataAdapter(sqlquery, con);
                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", et);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    col.Add(dt.Rows[i][0].ToString());
                }
                txtENTRYNO.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtENTRYNO.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtENTRYNO.AutoCompleteCustomSource = col;

            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString());
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return;
            }
            finally
            {
                con.Close();
            }
        }
        //Method for Bind Particular
        void BINDPARTICULAR()
        {
            try
            {
                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                string sqlquery = "select distinct Particular from TELRONO_PARTICULAR order by Particular";
                da = new SqlDataAdapter(sqlquery, con);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    col.Add(dt.Rows[i][0].ToString());
                }
                txtPARTICULAR.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtPARTICULAR.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtPARTICULAR.AutoCompleteCustomSource = col;

            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString());
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return;
            }
            finally
            {
                con.Close();
            }
        }

        //Method for Bind From Location
        void BINDFROM()
        {
            try
            {
                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                string sqlquery = "select distinct Location from TELRONO_LOCATION order by Location";
                da = new SqlDataAdapter(sqlquery, con);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    col.Add(dt.Rows[i][0].ToString());
                }
                txtFROM.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtFROM.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtFROM.AutoCompleteCustomSource = col;

            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString());
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return;
            }
            finally
            {
                con.Close();
            }
        }

        //Method for Bind To Location
        void BINDTO()
        {
            try
            {
                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                string sqlquery = "select distinct Location from TELRONO_LOCATION order by Location";
                da = new SqlDataAdapter(sqlquery, con);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    col.Add(dt.Rows[i][0].ToString());
                }
                txtTO.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtTO.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtTO.AutoCompleteCustomSource = col;

            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString());
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return;
            }
            finally
            {
                con.Close();
            }
        }

        //Method for Bind Vehicle No
        void BINDVEHICLE()
        {
            try
            {
                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                string sqlquery = "select distinct VehicleNo from TELRONO_GATEPASS";
                da = new SqlDataAdapter(sqlquery, con);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    col.Add(dt.Rows[i][0].ToString());
                }
                txtVEHICLENO.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtVEHICLENO.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtVEHICLENO.AutoCompleteCustomSource = col;

            }
            catch (SqlException se)
            {
                se.ToString();
                return;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return;
            }
            finally
            {
                con.Close();
            }
        }
        
        private void GETCURRRACKENTRYWOCSERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRRACKENTRYWOCSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "ENTRY(W/O CHALLAN)");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", firm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtENTRYNO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        #endregion

        #region Buttons
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnRENTRY.Checked)
                {
                    et = "REWOC";
                }
                else if (rbtnGENTRY.Checked)
                {
                    et = "GEWOC";
                }
                else if (rbtnDRENTRY.Checked)
                {
                    et = "DREWOC";
                }
                else if (rbtnIFENTRY.Checked)
                {
                    et = "IFEWOC";
                }
                else if (rbtnOENTRY.Checked)
                {
                    et = "OEWOC";
                }
                else if (rbtnLENTRY.Checked)
                {
                    et = "LEWOC";
                }
                else if (rbtnBUILTY.Checked)
                {
                    et = "BTEWOC";
                }
                else if (rbtnWBILL.Checked)
                {
                    et = "WBEWOC";
                }
                else
                {
                    et = "SDEWOC";
                }
                if (string.IsNullOrEmpty(txtENTRYNO.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("ENTRY NO. SHOULDN'T EMPTY", txtENTRYNO);
                    txtENTRYNO.Focus();
                }
                else if (string.IsNullOrEmpty(cmbSTATUS.Text.Trim()) || cmbSTATUS.Text.Trim().Equals("--SELECT--"))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("STATUS SHOULDN'T EMPTY", cmbSTATUS);
                    cmbSTATUS.Focus();
                }
                else
                {
                    uclaim = chkUCLAIM.Checked ? "Y" : "N";
                    if (rbtnModify.Checked)
                    {
                        con.Open();
                        string queryselect = "select Particular from TELRONO_GATEPASS where ChallanNo=@ChallanNo and Session=@Session and EntryType=@EntryType";
                        cmd = new SqlCommand(queryselect, con);
                        cmd.Parameters.AddWithValue("@ChallanNo", txtENTRYNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@EntryType", et);
                        reader = cmd.ExecuteReader();
                        bool hasrow = reader != null && reader.HasRows;
                        con.Close();
                        if (hasrow)
                        {
                            string queryupdate = "update TELRONO_GATEPASS set DateChallan=@DateChallan,RRNO=@RRNO,Particular=@Particular,VehicleNo=@VehicleNo,FromLocation=@FromLocation,ToLocation=@ToLocation,BKG=@BKG,BAG=@BAG,MT=@MT,ADVAMOUNT=@ADVAMOUNT,TAMT=@TAMT,PAMT=@PAMT,BAMT=@BAMT,Status=@Status,RRTYPE=@RRTYPE,ChallanStatus=@ChallanStatus,UCLAIM=@UCLAIM,ChallanRemark=@ChallanRemark,VehicleOwner=@VehicleOwner,Expenseshead=@Expenseshead,Expenses=@Expenses,LabourPayment=@LabourPayment,AdvanceDiesel=@AdvanceDiesel,Dala=@Dala,Fooding=@Fooding,ExtraLabelOne=@ExtraLabelOne,ExtraALOne=@ExtraALOne,ExtraValOne=@ExtraValOne,ExtraLabelTwo=@ExtraLabelTwo,ExtraALTwo=@ExtraALTwo,ExtraValTwo=@ExtraValTwo,OtherExpenses=@OtherExpenses where ChallanNo=@ChallanNo and Session=@Session and EntryType=@EntryType";
                            cmd = new SqlCommand(queryupdate, con);
                            cmd.Parameters.AddWithValue("@ChallanNo", txtENTRYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@DateChallan", Convert.ToDateTime(dateCHALLAN.Text));
                            cmd.Parameters.AddWithValue("@RRNO", "");
                            cmd.Parameters.AddWithValue("@Particular", txtPARTICULAR.Text.Trim());
                            cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@FromLocation", txtFROM.Text.Trim());
                            cmd.Parameters.AddWithValue("@ToLocation", txtTO.Text.Trim());
                            cmd.Parameters.AddWithValue("@BKG", txtBKG.Text.Trim());
                            cmd.Parameters.AddWithValue("@BAG", txtBAG.Text.Trim());
                            cmd.Parameters.AddWithValue("@MT", txtMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@ADVAMOUNT", txtADAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TAMT", txtTAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@PAMT", txtPAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@BAMT", txtBAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@Status", cmbSTATUS.Text.Trim());
                            cmd.Parameters.AddWithValue("@RRTYPE", cmbRRTYPE.Text.Trim());
                            cmd.Parameters.AddWithValue("@ChallanStatus", cmbCHALLANSTATUS.Text.Trim());
                            cmd.Parameters.AddWithValue("@UCLAIM", uclaim);
                            cmd.Parameters.AddWithValue("@ChallanRemark", txtCHALLANREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@EntryType", et);
                            cmd.Parameters.AddWithValue("@VehicleOwner", txtVOWNER.Text.Trim());
                            cmd.Parameters.AddWithValue("@Expenseshead", txtEXPHEAD.Text.Trim());
                            cmd.Parameters.AddWithValue("@Expenses", txtEXPENSES.Text.Trim());
                            cmd.Parameters.AddWithValue("@LabourPayment", txtLBRPAYMENT.Text.Trim());
                            cmd.Parameters.AddWithValue("@AdvanceDiesel", txtADVDSL.Text.Trim());
                            cmd.Parameters.AddWithValue("@Dala", txtDALA.Text.Trim());
                            cmd.Parameters.AddWithValue("@Fooding", txtFOODING.Text.Trim());
                            cmd.Parameters.AddWithValue("@ExtraLabelOne", txtEXTRALABEL1.Text.Trim());
                            cmd.Parameters.AddWithValue("@ExtraALOne", cmbEXTRAAL1.Text.Trim());
                            cmd.Parameters.AddWithValue("@ExtraValOne", txtEXTRAVAL1.Text.Trim());
                            cmd.Parameters.AddWithValue("@ExtraLabelTwo", txtEXTRALABEL2.Text.Trim());
                            cmd.Parameters.AddWithValue("@ExtraALTwo", cmbEXTRAAL2.Text.Trim());
                            cmd.Parameters.AddWithValue("@ExtraValTwo", txtEXTRAVAL2.Text.Trim());
                            cmd.Parameters.AddWithValue("@OtherExpenses", txtOTHEREXPENSES.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            MessageBox.Show("ENTRY UPDATED SUCCESSFULLY");
                            GETRESET();
                        }
                        else
                        {
                            MessageBox.Show("ENTRY NO. DOESN'T EXIST");
                            GETRESET();
                        }
                    }
                    else
                    {
                        GETCURRRACKENTRYWOCSERIESBIND();
                        string queryinsert = "insert into TELRONO_GATEPASS(ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,BKG,BAG,MT,ADVAMOUNT,TAMT,PAMT,BAMT,Status,RRTYPE,ChallanStatus,UCLAIM,ChallanRemark,Session,EntryType,VehicleOwner,Expenseshead,Expenses,LabourPayment,AdvanceDiesel,Dala,Fooding,ExtraLabelOne,ExtraALOne,ExtraValOne,ExtraLabelTwo,ExtraALTwo,ExtraValTwo,OtherExpenses,ChallanSubmit,ChallanBill)values(@ChallanNo,@DateChallan,@RRNO,@Particular,@VehicleNo,@FromLocation,@ToLocation,@BKG,@BAG,@MT,@ADVAMOUNT,@TAMT,@PAMT,@BAMT,@Status,@RRTYPE,@ChallanStatus,@UCLAIM,@ChallanRemark,@Session,@EntryType,@VehicleOwner,@Expenseshead,@Expenses,@LabourPayment,@AdvanceDiesel,@Dala,@Fooding,@ExtraLabelOne,@ExtraALOne,@ExtraValOne,@ExtraLabelTwo,@ExtraALTwo,@ExtraValTwo,@OtherExpenses,@ChallanSubmit,@ChallanBill)";
                        cmd = new SqlCommand(queryinsert, con);
                        cmd.Parameters.AddWithValue("@ChallanNo", txtENTRYNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@DateChallan", Convert.ToDateTime(dateCHALLAN.Text));
                        cmd.Parameters.AddWithValue("@RRNO", "");
                        cmd.Parameters.AddWithValue("@Particular", txtPARTICULAR.Text.Trim());
                        cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@FromLocation", txtFROM.Text.Trim());
                        cmd.Parameters.AddWithValue("@ToLocation", txtTO.Text.Trim());
                        cmd.Parameters.AddWithValue("@BKG", txtBKG.Text.Trim());
                        cmd.Parameters.AddWithValue("@BAG", txtBAG.Text.Trim());
                        cmd.Parameters.AddWithValue("@MT", txtMT.Text.Trim());
                        cmd.Parameters.AddWithValue("@ADVAMOUNT", txtADAMT.Text.Trim());
                        cmd.Parameters.AddWithValue("@TAMT", txtTAMT.Text.Trim());
                        cmd.Parameters.AddWithValue("@PAMT", txtPAMT.Text.Trim());
                        cmd.Parameters.AddWithValue("@BAMT", txtBAMT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Status", cmbSTATUS.Text.Trim());
                        cmd.Parameters.AddWithValue("@RRTYPE", cmbRRTYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChallanStatus", cmbCHALLANSTATUS.Text.Trim());
                        cmd.Parameters.AddWithValue("@UCLAIM", uclaim);
                        cmd.Parameters.AddWithValue("@ChallanRemark", txtCHALLANREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@EntryType", et);
                        cmd.Parameters.AddWithValue("@VehicleOwner", txtVOWNER.Text.Trim());
                        cmd.Parameters.AddWithValue("@Expenseshead", txtEXPHEAD.Text.Trim());
                        cmd.Parameters.AddWithValue("@Expenses", txtEXPENSES.Text.Trim());
                        cmd.Parameters.AddWithValue("@LabourPayment", txtLBRPAYMENT.Text.Trim());
                        cmd.Parameters.AddWithValue("@AdvanceDiesel", txtADVDSL.Text.Trim());
                        cmd.Parameters.AddWithValue("@Dala", txtDALA.Text.Trim());
                        cmd.Parameters.AddWithValue("@Fooding", txtFOODING.Text.Trim());
                        cmd.Parameters.AddWithValue("@ExtraLabelOne", txtEXTRALABEL1.Text.Trim());
                        cmd.Parameters.AddWithValue("@ExtraALOne", cmbEXTRAAL1.Text.Trim());
                        cmd.Parameters.AddWithValue("@ExtraValOne", txtEXTRAVAL1.Text.Trim());
                        cmd.Parameters.AddWithValue("@ExtraLabelTwo", txtEXTRALABEL2.Text.Trim());
                        cmd.Parameters.AddWithValue("@ExtraALTwo", cmbEXTRAAL2.Text.Trim());
                        cmd.Parameters.AddWithValue("@ExtraValTwo", txtEXTRAVAL2.Text.Trim());
                        cmd.Parameters.AddWithValue("@OtherExpenses", txtOTHEREXPENSES.Text.Trim());
                        cmd.Parameters.AddWithValue("@ChallanSubmit", "N");
                        cmd.Parameters.AddWithValue("@ChallanBill", "N");
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("ENTRY SAVED SUCCESSFULLY");
                        GETRESET();
                    }
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString());
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return;
            }
            finally
            {
                con.Close();
            }
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        void GETRESET()
        {
            txtENTRYNO.Text = "";
            dateCHALLAN.Text = DateTime.Now.ToString("dd MMMM yyyy");
            txtPARTICULAR.Text = "";
            txtVEHICLENO.Text = "";
            txtFROM.Text = "";
            txtADAMT.Text = "";
            txtTO.Text = "";
            txtBKG.Text = "";
            txtBAG.Text = "";
            txtMT.Text = "";
            txtTAMT.Text = "";
            txtBAMT.Text = "";
            txtPAMT.Text = "";
            txtVOWNER.Text = "";
            txtEXPHEAD.Text = "";
            txtEXPENSES.Text = "";
            txtLBRPAYMENT.Text = "";
            txtADVDSL.Text = "";
            txtDALA.Text = "";
            txtFOODING.Text = "";
            txtEXTRALABEL1.Text = "";
            txtEXTRAVAL1.Text = "";
            txtEXTRALABEL2.Text = "";
            txtEXTRAVAL2.Text = "";
            txtOTHEREXPENSES.Text = "";

            cmbSTATUS.Text = "UnPaid";
            cmbRRTYPE.Text = "CALVALIX";
            chkUCLAIM.Checked = false;
            cmbCHALLANSTATUS.Text = "UnReceived";
            txtCHALLANREMARK.Text = "";

            BINDCHALLAN();
            BINDPARTICULAR();
            BINDFROM();
            BINDTO();
            if (rbtnNew.Checked)
            {
                BINDENTRYNO();
                dateCHALLAN.Focus();
            }
            else
            {
                txtENTRYNO.Focus();
            }
        }

        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnRENTRY.Checked)
                {
                    et = "REWOC";
                }
                else if (rbtnGENTRY.Checked)
                {
                    et = "GEWOC";
                }
                else if (rbtnDRENTRY.Checked)
                {
                    et = "DREWOC";
                }
                else if (rbtnIFENTRY.Checked)
                {
                    et = "IFEWOC";
                }
                else if (rbtnOENTRY.Checked)
                {
                    et = "OEWOC";
                }
                else if (rbtnLENTRY.Checked)
                {
                    et = "LEWOC";
                }
                else if (rbtnBUILTY.Checked)
                {
                    et = "BTEWOC";
                }
                else if (rbtnWBILL.Checked)
                {
                    et = "WBEWOC";
                }
                else
                {
                    et = "SDEWOC";
                }

                if (string.IsNullOrEmpty(txtENTRYNO.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("ENTRY NO. SHOULDN'T EMPTY", txtENTRYNO);
                    txtENTRYNO.Focus();
                }
                else if (rbtnModify.Checked)
                {
                    con.Open();
                    string queryselect = "select Particular from TELRONO_GATEPASS where ChallanNo=@ChallanNo and Session=@Session and EntryType=@EntryType";
                    cmd = new SqlCommand(queryselect, con);
                    cmd.Parameters.AddWithValue("@ChallanNo", txtENTRYNO.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@EntryType", et);
                    reader = cmd.ExecuteReader();
                    bool hasrow = reader != null && reader.HasRows;
                    con.Close();
                    if (hasrow)
                    {
                        string queryupdate = "delete from TELRONO_GATEPASS where ChallanNo=@ChallanNo and Session=@Session and EntryType=@EntryType";
                        cmd = new SqlCommand(queryupdate, con);
                        cmd.Parameters.AddWithValue("@ChallanNo", txtENTRYNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@EntryType", et);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        MessageBox.Show("ENTRY DELETED SUCCESSFULLY");
                        GETRESET();
                    }
                    else
                    {
                        tooltip.ToolTipTitle = "WRONG INPUT";
                        tooltip.Show("ENTRY NO. DOESN'T EXIST", txtENTRYNO);
                        txtENTRYNO.Focus();
                    }
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString());
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return;
            }
            finally
            {
                con.Close();
            }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?",
              "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?",
              "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }
        #endregion

        #region KeyPressEvents
        private void GATEPASS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                //goes to the next control 
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult result = MessageBox.Show("Do You want to Close ?",
                    "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (result == DialogResult.OK)
                {
                    Close();
                }
                if (result == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.F12)
            {
                GETRESET();
            }
            if (e.KeyCode == Keys.F1)
            {
                rbtnRENTRY.Checked = true;
                txtENTRYNO.Focus();
            }
            if (e.KeyCode == Keys.F2)
            {
                rbtnGENTRY.Checked = true;
                txtENTRYNO.Focus();
            }
            if (e.KeyCode == Keys.F3)
            {
                rbtnDRENTRY.Checked = true;
                txtENTRYNO.Focus();
            }
            if (e.KeyCode == Keys.F4)
            {
                rbtnIFENTRY.Checked = true;
                txtENTRYNO.Focus();
            }
            if (e.KeyCode == Keys.F5)
            {
                rbtnOENTRY.Checked = true;
                txtENTRYNO.Focus();
            }
            if (e.KeyCode == Keys.F6)
            {
                rbtnLENTRY.Checked = true;
                txtENTRYNO.Focus();
            }
            if (e.KeyCode == Keys.F7)
            {
                rbtnBUILTY.Checked = true;
                txtENTRYNO.Focus();
            }
            if (e.KeyCode == Keys.F8)
            {
                rbtnWBILL.Checked = true;
                txtENTRYNO.Focus();
            }
            if (e.KeyCode == Keys.F9)
            {
                rbtnSENTRY.Checked = true;
                txtENTRYNO.Focus();
            }
        }
        private void txtTAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.') //allow one decimal point
            {
                if (txtTAMT.Text.Contains(".")) { e.Handled = true; return; }

            }//allow digits and control characters 
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }
        private void txtPAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.') //allow one decimal point
            {
                if (txtPAMT.Text.Contains(".")) { e.Handled = true; return; }

            }//allow digits and control characters 
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }
        private void txtBAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.') //allow one decimal point
            {
                if (txtBAMT.Text.Contains(".")) { e.Handled = true; return; }
            }//allow digits and control characters 
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }

        private void txtTAMT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTAMT.Text.Trim()))
            {
                txtTAMT.Text = "0.00";
            }
        }
        private void txtPAMT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPAMT.Text.Trim()))
            {
                txtPAMT.Text = "0.00";
            }
            else if (double.TryParse(txtTAMT.Text.Trim(), out double total) && total > Convert.ToDouble(txtPAMT.Text.Trim()))
            {
                txtBAMT.Text = (Convert.ToDouble(txtTAMT.Text.Trim())
                                - Convert.ToDouble(txtPAMT.Text.Trim())).ToString("0.00");
            }
            else
            {
                txtBAMT.Text = "0.00";
            }
        }

        private void txtCHALLAN_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string selQuery = "select DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,BKG,BAG,MT,ADVAMOUNT,TAMT,PAMT,BAMT,Status,RRTYPE,ChallanStatus,UCLAIM,ChallanRemark,VehicleOwner,Expenseshead,Expenses,LabourPayment,AdvanceDiesel,Dala,Fooding,ExtraLabelOne,ExtraALOne,ExtraValOne,ExtraLabelTwo,ExtraALTwo,ExtraValTwo,OtherExpenses from TELRONO_GATEPASS where ChallanNo=@ChallanNo and Session=@Session and EntryType=@EntryType";
                da = new SqlDataAdapter(selQuery, con);
                da.SelectCommand.Parameters.AddWithValue("@ChallanNo", txtENTRYNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@EntryType", et);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_GATEPASS");
                if (ds.Tables["TELRONO_GATEPASS"].Rows.Count > 0)
                {
                    dateCHALLAN.Value = Convert.ToDateTime(ds.Tables["TELRONO_GATEPASS"].Rows[0]["DateChallan"].ToString());
                    txtPARTICULAR.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["Particular"].ToString();
                    txtVEHICLENO.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["VehicleNo"].ToString();
                    txtFROM.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["FromLocation"].ToString();
                    txtADAMT.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ADVAMOUNT"].ToString();
                    txtTO.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ToLocation"].ToString();
                    txtBKG.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["BKG"].ToString();
                    txtBAG.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["BAG"].ToString();
                    txtMT.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["MT"].ToString();
                    txtTAMT.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["TAMT"].ToString();
                    txtPAMT.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["PAMT"].ToString();
                    txtBAMT.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["BAMT"].ToString();
                    txtVOWNER.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["VehicleOwner"].ToString();
                    txtEXPHEAD.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["Expenseshead"].ToString();
                    txtEXPENSES.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["Expenses"].ToString();
                    txtLBRPAYMENT.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["LabourPayment"].ToString();
                    txtADVDSL.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["AdvanceDiesel"].ToString();
                    txtDALA.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["Dala"].ToString();
                    txtFOODING.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["Fooding"].ToString();
                    txtEXTRALABEL1.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ExtraLabelOne"].ToString();
                    cmbEXTRAAL1.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ExtraALOne"].ToString();
                    txtEXTRAVAL1.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ExtraValOne"].ToString();
                    txtEXTRALABEL2.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ExtraLabelTwo"].ToString();
                    cmbEXTRAAL2.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ExtraALTwo"].ToString();
                    txtEXTRAVAL2.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ExtraValTwo"].ToString();
                    txtOTHEREXPENSES.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["OtherExpenses"].ToString();
                    cmbSTATUS.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["Status"].ToString();
                    cmbRRTYPE.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["RRTYPE"].ToString();
                    if (string.IsNullOrEmpty(ds.Tables["TELRONO_GATEPASS"].Rows[0]["ChallanStatus"].ToString()))
                    {
                        cmbCHALLANSTATUS.Text = "UnReceived";
                    }
                    else
                    {
                        cmbCHALLANSTATUS.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ChallanStatus"].ToString();
                    }
                    if (ds.Tables["TELRONO_GATEPASS"].Rows[0]["UCLAIM"].ToString().Equals("Y"))
                    {
                        chkUCLAIM.Checked = true;
                    }
                    else
                    {
                        chkUCLAIM.Checked = false;
                    }
                    txtCHALLANREMARK.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ChallanRemark"].ToString();
                }
                else
                {
                    dateCHALLAN.Text = DateTime.Now.ToString("dd MMMM yyyy");
                    txtPARTICULAR.Text = "";
                    txtVEHICLENO.Text = "";
                    txtFROM.Text = "";
                    txtTO.Text = "";
                    txtBKG.Text = "";
                    txtBAG.Text = "";
                    txtMT.Text = "";
                    txtADAMT.Text = "";
                    txtTAMT.Text = "";
                    txtPAMT.Text = "";
                    txtBAMT.Text = "";
                    txtVOWNER.Text = "";
                    txtEXPHEAD.Text = "";
                    txtEXPENSES.Text = "";
                    txtLBRPAYMENT.Text = "";
                    txtADVDSL.Text = "";
                    txtDALA.Text = "";
                    txtFOODING.Text = "";
                    txtEXTRALABEL1.Text = "";
                    txtEXTRAVAL1.Text = "";
                    txtEXTRALABEL2.Text = "";
                    txtEXTRAVAL2.Text = "";
                    txtOTHEREXPENSES.Text = "";
                    cmbSTATUS.Text = "UnPaid";
                    cmbRRTYPE.Text = "CALVALIX";
                    chkUCLAIM.Checked = false;
                    cmbCHALLANSTATUS.Text = "UnReceived";
                    txtCHALLANREMARK.Text = "";
                }
            }
            catch (SqlException se)
            {
                se.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        private void rbtnIFENTRY_CheckedChanged(object sender, EventArgs e)
        {
            GETRESET();
            et = "IFEWOC";
            txtENTRYNO.Focus();
        }
        private void txtADAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.') //allow one decimal point
            {
                if (txtADAMT.Text.Contains(".")) { e.Handled = true; return; }

            }//allow digits and control characters 
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }
        private void cmbSTATUS_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbSTATUS);
        }

        private void txtBAG_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtBAG.Text.Trim()))
            {
                txtBAG.Text = "0";
                txtMT.Text = "0";
            }
            else
            {
                if (string.IsNullOrEmpty(txtBKG.Text.Trim()))
                {
                    txtBKG.Text = "50";
                }
                txtMT.Text = ((Convert.ToDouble(txtBAG.Text.Trim())
                            * Convert.ToDouble(txtBKG.Text.Trim()))
                            / 1000).ToString("0.00");
            }
        }

        private void txtADAMT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtADAMT.Text.Trim()))
            {
                txtADAMT.Text = "0.00";
                txtPAMT.Text = "0.00";
            }
            else
            {
                txtPAMT.Text = txtADAMT.Text.Trim();
            }
        }

        private void rbtnRENTRY_CheckedChanged(object sender, EventArgs e)
        {
            GETRESET();
            et = "REWOC";
            txtENTRYNO.Focus();
        }

        private void rbtnGENTRY_CheckedChanged(object sender, EventArgs e)
        {
            GETRESET();
            et = "GEWOC";
            txtENTRYNO.Focus();
        }

        private void rbtnDRENTRY_CheckedChanged(object sender, EventArgs e)
        {
            GETRESET();
            et = "DREWOC";
            txtENTRYNO.Focus();
        }

        private void rbtnOENTRY_CheckedChanged(object sender, EventArgs e)
        {
            GETRESET();
            et = "OEWOC";
            txtENTRYNO.Focus();
        }

        private void rbtnLENTRY_CheckedChanged(object sender, EventArgs e)
        {
            GETRESET();
            et = "LEWOC";
            txtENTRYNO.Focus();
        }

        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            try
            {
                string selQueryVownerLast = "select VehicleOwner from TELRONO_GATEPASS as GP1 where DateChallan=(select max(DateChallan) from TELRONO_GATEPASS as GP2 where GP1.VehicleNo=GP2.VehicleNo) and VehicleNo=@VehicleNo";
                da = new SqlDataAdapter(selQueryVownerLast, con);
                da.SelectCommand.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtVOWNER.Text = ds.Tables[0].Rows[0]["VehicleOwner"].ToString();
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString());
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

        private void rbtnBUILTY_CheckedChanged(object sender, EventArgs e)
        {
            GETRESET();
            et = "BTEWOC";
            txtENTRYNO.Focus();
        }

        private void rbtnWBILL_CheckedChanged(object sender, EventArgs e)
        {
            GETRESET();
            et = "WBEWOC";
            txtENTRYNO.Focus();
        }

        private void txtBAG_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtBAG);
            if (e.KeyChar == '.') //allow one decimal point
            {
                if (txtBAG.Text.Contains(".")) { e.Handled = true; return; }

            }//allow digits and control characters 
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }

        private void txtMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.') //allow one decimal point
            {
                if (txtMT.Text.Contains(".")) { e.Handled = true; return; }

            }//allow digits and control characters 
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }

        private void txtBKG_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.') //allow one decimal point
            {
                if (txtBKG.Text.Contains(".")) { e.Handled = true; return; }

            }//allow digits and control characters 
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }

        private void txtBKG_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtBKG.Text.Trim()))
            {
                txtBKG.Text = "50";
            }
        }

        private void cmbSTATUS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbSTATUS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbCHALLANSTATUS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbRRTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbRRTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtEXPENSES_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.') //allow one decimal point
            {
                if (txtEXPENSES.Text.Contains(".")) { e.Handled = true; return; }

            }//allow digits and control characters 
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }
        private void txtEXPENSES_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtEXPENSES.Text.Trim()))
            {
                txtEXPENSES.Text = "0";
            }
        }

        private void txtLBRPAYMENT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.') //allow one decimal point
            {
                if (txtLBRPAYMENT.Text.Contains(".")) { e.Handled = true; return; }

            }//allow digits and control characters 
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }
        private void txtLBRPAYMENT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtLBRPAYMENT.Text.Trim()))
            {
                txtLBRPAYMENT.Text = "0";
            }
        }

        private void txtADVDSL_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.') //allow one decimal point
            {
                if (txtADVDSL.Text.Contains(".")) { e.Handled = true; return; }

            }//allow digits and control characters 
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }
        private void txtADVDSL_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtADVDSL.Text.Trim()))
            {
                txtADVDSL.Text = "0";
            }
        }

        private void txtDALA_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.') //allow one decimal point
            {
                if (txtDALA.Text.Contains(".")) { e.Handled = true; return; }

            }//allow digits and control characters 
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }
        private void txtDALA_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtDALA.Text.Trim()))
            {
                txtDALA.Text = "0";
            }
        }

        private void txtFOODING_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.') //allow one decimal point
            {
                if (txtFOODING.Text.Contains(".")) { e.Handled = true; return; }

            }//allow digits and control characters 
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }
        private void txtFOODING_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFOODING.Text.Trim()))
            {
                txtFOODING.Text = "0";
            }
        }

        private void txtEXTRAVAL1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.') //allow one decimal point
            {
                if (txtEXTRAVAL1.Text.Contains(".")) { e.Handled = true; return; }

            }//allow digits and control characters 
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }
        private void txtEXTRAVAL1_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtEXTRAVAL1.Text.Trim()))
            {
                txtEXTRAVAL1.Text = "0";
            }
        }

        private void txtEXTRAVAL2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.') //allow one decimal point
            {
                if (txtEXTRAVAL2.Text.Contains(".")) { e.Handled = true; return; }

            }//allow digits and control characters 
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }
        private void txtEXTRAVAL2_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtEXTRAVAL2.Text.Trim()))
            {
                txtEXTRAVAL2.Text = "0";
            }
        }

        private void cmbEXTRAAL1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbEXTRAAL1_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbEXTRAAL2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbEXTRAAL2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtOTHEREXPENSES_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.') //allow one decimal point
            {
                if (txtOTHEREXPENSES.Text.Contains(".")) { e.Handled = true; return; }

            }//allow digits and control characters 
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }
        private void txtOTHEREXPENSES_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtOTHEREXPENSES.Text.Trim()))
            {
                txtOTHEREXPENSES.Text = "0";
            }
        }

        private void rbtnNew_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNew.Checked)
            {
                GETMRESET();
                txtENTRYNO.Enabled = false;
                BINDENTRYNO();
                dateCHALLAN.Focus();
            }
        }

        private void rbtnModify_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnModify.Checked)
            {
                GETMRESET();
                txtENTRYNO.Text = "";
                txtENTRYNO.Enabled = true;
                txtENTRYNO.Focus();
            }
        }
        void GETMRESET()
        {
            dateCHALLAN.Text = DateTime.Now.ToString("dd MMMM yyyy");
            txtPARTICULAR.Text = "";
            txtVEHICLENO.Text = "";
            txtFROM.Text = "";
            txtTO.Text = "";
            txtBKG.Text = "";
            txtBAG.Text = "";
            txtMT.Text = "";
            txtADAMT.Text = "";
            txtTAMT.Text = "";
            txtBAMT.Text = "";
            txtPAMT.Text = "";
            txtVOWNER.Text = "";
            txtEXPHEAD.Text = "";
            txtEXPENSES.Text = "";
            txtLBRPAYMENT.Text = "";
            txtADVDSL.Text = "";
            txtDALA.Text = "";
            txtFOODING.Text = "";
            txtEXTRALABEL1.Text = "";
            txtEXTRAVAL1.Text = "";
            txtEXTRALABEL2.Text = "";
            txtEXTRAVAL2.Text = "";
            txtOTHEREXPENSES.Text = "";
            cmbEXTRAAL1.Text = "+";
            cmbEXTRAAL2.Text = "+";
            cmbSTATUS.Text = "UnPaid";
            cmbRRTYPE.Text = "CALVALIX";
            chkUCLAIM.Checked = false;
            cmbCHALLANSTATUS.Text = "UnReceived";
            txtCHALLANREMARK.Text = "";
        }

        private void cmbCHALLANSTATUS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtPARTICULAR_Leave(object sender, EventArgs e)
        {
            try
            {
                string seldateqry = "select PBKG from TELRONO_PARTICULAR where Particular=@Particular";
                da = new SqlDataAdapter(seldateqry, con);
                da.SelectCommand.Parameters.AddWithValue("@Particular", txtPARTICULAR.Text.Trim());
                dsPBKG = new DataSet();
                da.Fill(dsPBKG, "TELRONO_PARTICULAR");
                if (dsPBKG.Tables["TELRONO_PARTICULAR"].Rows.Count > 0)
                {
                    txtBKG.Text = dsPBKG.Tables["TELRONO_PARTICULAR"].Rows[0]["PBKG"].ToString();
                }
                else
                {
                    txtBKG.Text = "0";
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message.ToString());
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

        private void rbtnSENTRY_CheckedChanged(object sender, EventArgs e)
        {
            GETRESET();
            et = "SDEWOC";
            txtENTRYNO.Focus();
        }

        private void txtENTRYNO_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnModify.Checked)
                {
                    string selQuery = "select DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,BKG,BAG,MT,ADVAMOUNT,TAMT,PAMT,BAMT,Status,RRTYPE,ChallanStatus,UCLAIM,ChallanRemark,VehicleOwner,Expenseshead,Expenses,LabourPayment,AdvanceDiesel,Dala,Fooding,ExtraLabelOne,ExtraALOne,ExtraValOne,ExtraLabelTwo,ExtraALTwo,ExtraValTwo,OtherExpenses from TELRONO_GATEPASS where ChallanNo=@ChallanNo and Session=@Session and EntryType=@EntryType";
                    da = new SqlDataAdapter(selQuery, con);
                    da.SelectCommand.Parameters.AddWithValue("@ChallanNo", txtENTRYNO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@EntryType", et);
                    ds = new DataSet();
                    da.Fill(ds, "TELRONO_GATEPASS");
                    if (ds.Tables["TELRONO_GATEPASS"].Rows.Count > 0)
                    {
                        dateCHALLAN.Value = Convert.ToDateTime(ds.Tables["TELRONO_GATEPASS"].Rows[0]["DateChallan"].ToString());
                        txtPARTICULAR.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["Particular"].ToString();
                        txtVEHICLENO.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["VehicleNo"].ToString();
                        txtFROM.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["FromLocation"].ToString();
                        txtADAMT.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ADVAMOUNT"].ToString();
                        txtTO.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ToLocation"].ToString();
                        txtBKG.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["BKG"].ToString();
                        txtBAG.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["BAG"].ToString();
                        txtMT.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["MT"].ToString();
                        txtTAMT.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["TAMT"].ToString();
                        txtPAMT.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["PAMT"].ToString();
                        txtBAMT.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["BAMT"].ToString();
                        txtVOWNER.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["VehicleOwner"].ToString();
                        txtEXPHEAD.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["Expenseshead"].ToString();
                        txtEXPENSES.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["Expenses"].ToString();
                        txtLBRPAYMENT.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["LabourPayment"].ToString();
                        txtADVDSL.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["AdvanceDiesel"].ToString();
                        txtDALA.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["Dala"].ToString();
                        txtFOODING.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["Fooding"].ToString();
                        txtEXTRALABEL1.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ExtraLabelOne"].ToString();
                        cmbEXTRAAL1.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ExtraALOne"].ToString();
                        txtEXTRAVAL1.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ExtraValOne"].ToString();
                        txtEXTRALABEL2.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ExtraLabelTwo"].ToString();
                        cmbEXTRAAL2.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ExtraALTwo"].ToString();
                        txtEXTRAVAL2.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ExtraValTwo"].ToString();
                        txtOTHEREXPENSES.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["OtherExpenses"].ToString();
                        cmbSTATUS.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["Status"].ToString();
                        cmbRRTYPE.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["RRTYPE"].ToString();
                        if (string.IsNullOrEmpty(ds.Tables["TELRONO_GATEPASS"].Rows[0]["ChallanStatus"].ToString()))
                        {
                            cmbCHALLANSTATUS.Text = "UnReceived";
                        }
                        else
                        {
                            cmbCHALLANSTATUS.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ChallanStatus"].ToString();
                        }
                        if (ds.Tables["TELRONO_GATEPASS"].Rows[0]["UCLAIM"].ToString().Equals("Y"))
                        {
                            chkUCLAIM.Checked = true;
                        }
                        else
                        {
                            chkUCLAIM.Checked = false;
                        }
                        txtCHALLANREMARK.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ChallanRemark"].ToString();
                    }
                    else
                    {
                        dateCHALLAN.Text = DateTime.Now.ToString("dd MMMM yyyy");
                        txtPARTICULAR.Text = "";
                        txtVEHICLENO.Text = "";
                        txtFROM.Text = "";
                        txtTO.Text = "";
                        txtBKG.Text = "";
                        txtBAG.Text = "";
                        txtMT.Text = "";
                        txtADAMT.Text = "";
                        txtTAMT.Text = "";
                        txtPAMT.Text = "";
                        txtBAMT.Text = "";
                        txtVOWNER.Text = "";
                        txtEXPHEAD.Text = "";
                        txtEXPENSES.Text = "";
                        txtLBRPAYMENT.Text = "";
                        txtADVDSL.Text = "";
                        txtDALA.Text = "";
                        txtFOODING.Text = "";
                        txtEXTRALABEL1.Text = "";
                        txtEXTRAVAL1.Text = "";
                        txtEXTRALABEL2.Text = "";
                        txtEXTRAVAL2.Text = "";
                        txtOTHEREXPENSES.Text = "";
                        cmbSTATUS.Text = "UnPaid";
                        cmbRRTYPE.Text = "CALVALIX";
                        chkUCLAIM.Checked = false;
                        cmbCHALLANSTATUS.Text = "UnReceived";
                        txtCHALLANREMARK.Text = "";
                    }
                }
            }
            catch (SqlException se)
            {
                se.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        #endregion
    }
}
