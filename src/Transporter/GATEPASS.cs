/*
 * Drives a single data-entry form that creates, loads, updates and deletes rows of PCSNP_GATEPASS,
 * each row keyed by challan number, the login session and the entry-type code held in et. The
 * radio buttons, or F1 to F9, pick the entry type, and each switch clears the form through
 * GETRESET, which also reloads the autocomplete lists for challan numbers, particulars and
 * locations. Typing a challan number runs a lookup that fills every field from a matching row or
 * blanks them when none matches; Save then updates that row or inserts a new one. Numeric boxes
 * filter keystrokes and, on leaving, fill defaults and derive weight, paid and balance figures
 * from what was entered. All queries share one SqlConnection field, opened only around explicit
 * reader and write calls and closed again in the finally blocks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;


namespace TRANSPORTER
{
    public partial class GATEPASS : Form
    {
        /// <summary>
        /// Shared by every query in the form. It is built from the connection string that dlac
        /// exposes after CreateConnection and is left closed between operations.
        /// SqlDataAdapter.Fill opens and closes a closed connection by itself, so only the
        /// ExecuteReader and ExecuteNonQuery paths call Open explicitly.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Written to the UCLAIM column. btnSAVE_Click sets it to "Y" or "N" from chkUCLAIM just
        /// before the write, and txtCHALLAN_TextChanged ticks the box again when it reads back an
        /// exact "Y".
        /// </summary>
        string uclaim = "N";
        /// <summary>
        /// The adapter, command, data sets, table and reader are fields reused by every method, so
        /// each call overwrites what the previous one left and none of them carries meaning from
        /// one handler to the next.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        DataSet ds;
        DataSet dsPBKG;
        DataTable dt;
        SqlDataReader reader;
        /// <summary>
        /// et holds the code written to and matched against the EntryType column: "RE", "GE",
        /// "DRE", "IFE", "OE", "LE", "BTE", "WBE" or "SDE". session is the owner's label13 text and
        /// scopes every challan query. Both must be set before txtCHALLAN_TextChanged runs, because
        /// that lookup reads them without recomputing.
        /// </summary>
        string et,session;
        /// <summary>
        /// One tooltip serves all validation messages. Its title is set before each Show, and the
        /// BAG box and STATUS combo hide it again once the user starts correcting the input.
        /// </summary>
        ToolTip tooltip = new ToolTip();
        public GATEPASS()
        {
            // con copies its connection string from dlac here, before InitializeComponent wires
            // the handlers that query through it.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form is shown. It reads the session first, because BINDCHALLAN
        /// filters on it, and then fills the five autocomplete lists.
        /// </summary>
        private void GATEPASS_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner must be the LOGIN form. A null or differently typed Owner throws here,
                // the generic catch shows the message, none of the lists below get loaded, and
                // session stays null.
                LOGIN f = (LOGIN)this.Owner;
                session = f.label13.Text;
                // Besides filling the challan suggestions, BINDCHALLAN sets et from the checked
                // radio button, and the challan lookup depends on that. With the designer's
                // default of rbtnRENTRY checked, et starts as "RE".
                BINDCHALLAN();
                BINDPARTICULAR();
                BINDFROM();
                BINDTO();
                BINDVEHICLE();
            }
            catch (SqlException dba)
            {
                MessageBox.Show(dba.Message.ToString());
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
        /// Rebuilds the challan-number suggestions for the current entry type and session, and sets
        /// et as a side effect. It is called at load and from GETRESET.
        /// </summary>
        private void BINDCHALLAN()
        {
            try
            {

                // Maps the checked radio button to its entry-type code, testing the buttons in a
                // fixed order. The final else covers rbtnSENTRY and also the case where no button
                // is checked; both give "SDE". The same chain appears in btnSAVE_Click and
                // btnDELETE_Click, so a new entry type needs a branch in all three, plus its own
                // CheckedChanged handler and F-key.
                if (rbtnRENTRY.Checked)
                {
                    et = "RE";
                }else if(rbtnGENTRY.Checked)
                {
                    et = "GE";
                }
                else if(rbtnDRENTRY.Checked)
                {
                    et = "DRE";
                }
                else if (rbtnIFENTRY.Checked)
                {
                    et = "IFE";
                }
                else if (rbtnOENTRY.Checked)
                {
                    et = "OE";
                }
                else if (rbtnLENTRY.Checked)
                {
                    et = "LE";
                }else if(rbtnBUILTY.Checked)
                {
                    et = "BTE";
                }else if(rbtnWBILL.Checked)
                {
                    et = "WBE";
                }
                else
                {
                    et = "SDE";
                }
                AutoCompleteStringCollection coll1 = new AutoCompleteStringCollection();
                // Suggestions are limited to the current entry type and session. A challan number
                // saved under another type or session is not offered here, even though the same
                // number may exist in the table.
                string query = "select distinct ChallanNo from PCSNP_GATEPASS where ENTRYTYPE=@ENTRYTYPE and Session=@Session order by ChallanNo";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", et);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                dt = new DataTable();
                da.Fill(dt);
           
                // Each distinct value becomes one suggestion. An empty result gives an empty list,
                // and the box then behaves as a plain text field.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    coll1.Add(dt.Rows[i][0].ToString());

                }
                //Text Enter Area or Writing Area

                txtCHALLAN.AutoCompleteMode = AutoCompleteMode.Suggest;
                // A new collection replaces the old one on every call, so numbers saved since the
                // last call appear once GETRESET runs this method again.
                txtCHALLAN.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtCHALLAN.AutoCompleteCustomSource = coll1;
            }
            catch (SqlException dba)
            {
                MessageBox.Show(dba.Message.ToString());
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
        /// Fills the PARTICULAR suggestions. The same table also supplies the per-bag weight that
        /// txtPARTICULAR_Leave looks up once a particular is chosen.
        /// </summary>
        private void BINDPARTICULAR()
        {
            try
            {
                AutoCompleteStringCollection coll1 = new AutoCompleteStringCollection();
                string query = "select distinct Particular from PCSNP_PARTICULAR order by Particular";
                da = new SqlDataAdapter(query, con);


                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    coll1.Add(dt.Rows[i][0].ToString());

                }
                //Text Enter Area or Writing Area

                txtPARTICULAR.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtPARTICULAR.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtPARTICULAR.AutoCompleteCustomSource = coll1;
            }
            catch (SqlException dba)
            {
                MessageBox.Show(dba.Message.ToString());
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
        /// BINDFROM and BINDTO run the same query, so both location boxes offer an identical list
        /// drawn from PCSNP_LOCATION.
        /// </summary>
        private void BINDFROM()
        {
            try
            {
                AutoCompleteStringCollection coll1 = new AutoCompleteStringCollection();
                string query = "select distinct Location from PCSNP_LOCATION order by Location";
                da = new SqlDataAdapter(query, con);


                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    coll1.Add(dt.Rows[i][0].ToString());

                }
                //Text Enter Area or Writing Area

                txtFROM.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtFROM.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtFROM.AutoCompleteCustomSource = coll1;
            }
            catch (SqlException dba)
            {
                MessageBox.Show(dba.Message.ToString());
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
        private void BINDTO()
        {
            try
            {
                AutoCompleteStringCollection coll1 = new AutoCompleteStringCollection();
                // Each box gets its own collection object, so the location query runs a second
                // time here instead of sharing the list built by BINDFROM.
                string query = "select distinct Location from PCSNP_LOCATION order by Location";
                da = new SqlDataAdapter(query, con);


                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    coll1.Add(dt.Rows[i][0].ToString());

                }
                //Text Enter Area or Writing Area

                txtTO.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtTO.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtTO.AutoCompleteCustomSource = coll1;

              
            }
            catch (SqlException dba)
            {
                MessageBox.Show(dba.Message.ToString());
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
        /// Fills the vehicle-number suggestions, and this is the only list not rebuilt by GETRESET.
        /// </summary>
        private void BINDVEHICLE()
        {
            try
            {
                AutoCompleteStringCollection coll1 = new AutoCompleteStringCollection();
                // Vehicle numbers come from saved gate passes of every session and entry type,
                // without ordering, so any vehicle ever entered is suggested.
                string query = "select distinct VehicleNo from PCSNP_GATEPASS";
                da = new SqlDataAdapter(query, con);


                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    coll1.Add(dt.Rows[i][0].ToString());

                }
                //Text Enter Area or Writing Area

                txtVEHICLENO.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtVEHICLENO.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtVEHICLENO.AutoCompleteCustomSource = coll1;
                

            }
            catch (SqlException dba)
            {
                // Unlike the other loaders, this one catches failures and drops them without a
                // message, so the vehicle box simply has no suggestions.
                dba.ToString();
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
        /// <summary>
        /// Validates the form, then updates the row with the same challan number, session and entry
        /// type, or inserts a new row when none exists.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // et is recomputed from the radio buttons here rather than taken from the last
                // handler, so the row written always matches the button checked at the moment of
                // saving.
                if (rbtnRENTRY.Checked)
                {
                    et = "RE";
                }
                else if (rbtnGENTRY.Checked)
                {
                    et = "GE";
                }
                else if (rbtnDRENTRY.Checked)
                {
                    et = "DRE";
                }
                else if (rbtnIFENTRY.Checked)
                {
                    et = "IFE";
                }
                else if (rbtnOENTRY.Checked)
                {
                    et = "OE";
                }
                else if (rbtnLENTRY.Checked)
                {
                    et = "LE";
                }
                else if (rbtnBUILTY.Checked)
                {
                    et = "BTE";
                }
                else if (rbtnWBILL.Checked)
                {
                    et = "WBE";
                }
                else
                {
                    et = "SDE";
                }

                // Checks run in order and stop at the first failure: challan number, particular,
                // bag, then status. Each failure shows the tooltip on that control and moves focus
                // to it, and nothing is written.
                if (string.IsNullOrEmpty(txtCHALLAN.Text.Trim())) {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("CHALLAN NO. SHOULDN'T EMPTY", txtCHALLAN);
                    txtCHALLAN.Focus();   
                }
                else if (string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("PARTICULAR SHOULDN'T EMPTY", txtPARTICULAR);
                    txtPARTICULAR.Focus();
                }
                else if(string.IsNullOrEmpty(txtBAG.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("BAG SHOULDN'T EMPTY", txtBAG);
                    txtBAG.Focus();
                }
                else if (string.IsNullOrEmpty(cmbSTATUS.Text.Trim()) || cmbSTATUS.Text.Trim().Equals("--SELECT--"))
                {
                    // STATUS fails when it is blank or reads "--SELECT--". The designer default
                    // "UnPaid" and the combo's key filters normally keep it at one of its two list
                    // items.
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("STATUS SHOULDN'T EMPTY", cmbSTATUS);
                    cmbSTATUS.Focus();
                }
                else
                {
                   
                    if (chkUCLAIM.Checked)
                    {
                        uclaim = "Y";
                    }
                    else
                    {
                        uclaim = "N";
                    }
                    // The existence check opens the connection explicitly because ExecuteReader,
                    // unlike Fill, needs it open. Closing the connection straight after reading
                    // HasRows also closes the reader, so the write that follows can reuse con.
                    con.Open();
                    string query1 = "select Particular from PCSNP_GATEPASS where ChallanNo=@ChallanNo and Session=@Session and EntryType=@EntryType";
                    cmd = new SqlCommand(query1, con);
                    cmd.Parameters.AddWithValue("@ChallanNo", txtCHALLAN.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session",session);
                    cmd.Parameters.AddWithValue("@EntryType", et);
                    reader = cmd.ExecuteReader();
                    // A row with the same challan number, session and entry type means update; no
                    // such row means insert. For example, challan 101 saved under "RE" and then
                    // entered again under "GE" creates a second, separate row.
                    bool b = reader != null && reader.HasRows;
                    con.Close();
                    if (b)
                    {
                        // The update rewrites every field shown on the form but not ChallanSubmit
                        // or ChallanBill, so values held in those columns survive an edit. Its
                        // WHERE clause uses the same three keys as the check, so every matching
                        // row is changed.
                        string query2 = "update PCSNP_GATEPASS set DateChallan=@DateChallan,RRNO=@RRNO,Particular=@Particular,VehicleNo=@VehicleNo,FromLocation=@FromLocation,ToLocation=@ToLocation,BKG=@BKG,BAG=@BAG,MT=@MT,ADVAMOUNT=@ADVAMOUNT,TAMT=@TAMT,PAMT=@PAMT,BAMT=@BAMT,Status=@Status,RRTYPE=@RRTYPE,ChallanStatus=@ChallanStatus,UCLAIM=@UCLAIM,ChallanRemark=@ChallanRemark,VehicleOwner=@VehicleOwner,Expenseshead=@Expenseshead,Expenses=@Expenses,LabourPayment=@LabourPayment,AdvanceDiesel=@AdvanceDiesel,Dala=@Dala,Fooding=@Fooding,ExtraLabelOne=@ExtraLabelOne,ExtraALOne=@ExtraALOne,ExtraValOne=@ExtraValOne,ExtraLabelTwo=@ExtraLabelTwo,ExtraALTwo=@ExtraALTwo,ExtraValTwo=@ExtraValTwo,OtherExpenses=@OtherExpenses where ChallanNo=@ChallanNo and Session=@Session and EntryType=@EntryType";
                        cmd = new SqlCommand(query2, con);
                        cmd.Parameters.AddWithValue("@ChallanNo", txtCHALLAN.Text.Trim());
                        // The picker's text is in its custom "dd MMMM yyyy" format and is parsed
                        // back into a DateTime. GETRESET writes the same format, so the two stay
                        // compatible.
                        cmd.Parameters.AddWithValue("@DateChallan", Convert.ToDateTime(dateCHALLAN.Text));
                        cmd.Parameters.AddWithValue("@RRNO", txtRRNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@Particular", txtPARTICULAR.Text.Trim());
                        cmd.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@FromLocation", txtFROM.Text.Trim());
                        cmd.Parameters.AddWithValue("@ToLocation", txtTO.Text.Trim());
                        // Numeric fields are sent as trimmed strings, exactly as typed or as
                        // defaulted by the Leave handlers, such as "0.00" or "50". The column
                        // types in the database decide how they are stored.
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
                        cmd.Parameters.AddWithValue("@EntryType",et);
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
                        MessageBox.Show("CHALLAN UPDATED SUCCESSFULLY");
                        // GETRESET clears the form and rebuilds the challan suggestions, so the
                        // number just saved is offered the next time.
                        GETRESET();
                    }
                    else
                    {
                        
                        // The insert lists the same columns as the update plus Session and
                        // EntryType as stored values, and ChallanSubmit and ChallanBill, which
                        // always start as "N" for a new row.
                        string query2 = "insert into PCSNP_GATEPASS(ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,BKG,BAG,MT,ADVAMOUNT,TAMT,PAMT,BAMT,Status,RRTYPE,ChallanStatus,UCLAIM,ChallanRemark,Session,EntryType,VehicleOwner,Expenseshead,Expenses,LabourPayment,AdvanceDiesel,Dala,Fooding,ExtraLabelOne,ExtraALOne,ExtraValOne,ExtraLabelTwo,ExtraALTwo,ExtraValTwo,OtherExpenses,ChallanSubmit,ChallanBill)values(@ChallanNo,@DateChallan,@RRNO,@Particular,@VehicleNo,@FromLocation,@ToLocation,@BKG,@BAG,@MT,@ADVAMOUNT,@TAMT,@PAMT,@BAMT,@Status,@RRTYPE,@ChallanStatus,@UCLAIM,@ChallanRemark,@Session,@EntryType,@VehicleOwner,@Expenseshead,@Expenses,@LabourPayment,@AdvanceDiesel,@Dala,@Fooding,@ExtraLabelOne,@ExtraALOne,@ExtraValOne,@ExtraLabelTwo,@ExtraALTwo,@ExtraValTwo,@OtherExpenses,@ChallanSubmit,@ChallanBill)";
                        cmd = new SqlCommand(query2, con);
                        cmd.Parameters.AddWithValue("@ChallanNo", txtCHALLAN.Text.Trim());
                        cmd.Parameters.AddWithValue("@DateChallan", Convert.ToDateTime(dateCHALLAN.Text));
                        cmd.Parameters.AddWithValue("@RRNO", txtRRNO.Text.Trim());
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
                        MessageBox.Show("CHALLAN SAVED SUCCESSFULLY");
                        GETRESET();

                    }
                }
            }
            catch (SqlException dba)
            {
                MessageBox.Show(dba.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // This Close runs on every path, including an exception between Open and Close, so
                // the next Fill or Open starts from a closed connection.
                con.Close();
            }
        }

        /// <summary>
        /// The RESET button, the toolbar's new button and F12 all lead to the same GETRESET.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }
        /// <summary>
        /// Returns the form to a blank entry for the current type. Text boxes are emptied, the date
        /// is set to today, and STATUS, RR TYPE, CHALLAN STATUS and UNCLAIM go back to their
        /// designer defaults. txtRRNO is left as it is, which is why each radio handler clears it
        /// itself.
        /// </summary>
        private void GETRESET()
        {
            // If the challan box held text, clearing it raises txtCHALLAN_TextChanged. With an
            // empty number that lookup normally finds no row, and its no-match branch resets both
            // +/- combos to "+", which this method does not set directly.
            txtCHALLAN.Text = "";
            // Written in the picker's own custom format so the DateTimePicker can parse it back as
            // today's date.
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
            cmbRRTYPE.Text = "PCF";
            chkUCLAIM.Checked = false;
            cmbCHALLANSTATUS.Text = "UnReceived";
            txtCHALLANREMARK.Text = "";
            // The suggestion lists are rebuilt after every save, delete or type switch.
            // BINDVEHICLE is not called here, so the vehicle list stays as it was loaded with the
            // form.
            BINDCHALLAN();
            BINDPARTICULAR();
            BINDFROM();
            BINDTO();
            txtCHALLAN.Focus();
           
        }

        /// <summary>
        /// Deletes the row for the typed challan number under the current session and the entry
        /// type recomputed from the radio buttons.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnRENTRY.Checked)
                {
                    et = "RE";
                }
                else if (rbtnGENTRY.Checked)
                {
                    et = "GE";
                }
                else if (rbtnDRENTRY.Checked)
                {
                    et = "DRE";
                }
                else if (rbtnIFENTRY.Checked)
                {
                    et = "IFE";
                }
                else if (rbtnOENTRY.Checked)
                {
                    et = "OE";
                }
                else if (rbtnLENTRY.Checked)
                {
                    et = "LE";
                }
                else if (rbtnBUILTY.Checked)
                {
                    et = "BTE";
                }
                else if (rbtnWBILL.Checked)
                {
                    et = "WBE";
                }
                else
                {
                    et = "SDE";
                }
                // A blank challan number is refused with a tooltip before any query runs.
                if (string.IsNullOrEmpty(txtCHALLAN.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("CHALLAN NO. SHOULDN'T EMPTY", txtCHALLAN);
                    txtCHALLAN.Focus();
                }
                else
                {
                    // The same three-key existence check as Save chooses between deleting and
                    // warning. Closing the connection closes the reader before the delete reuses
                    // con.
                    con.Open();
                    string query1 = "select Particular from PCSNP_GATEPASS where ChallanNo=@ChallanNo and Session=@Session and EntryType=@EntryType";
                    cmd = new SqlCommand(query1, con);
                    cmd.Parameters.AddWithValue("@ChallanNo", txtCHALLAN.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@EntryType", et);
                    reader = cmd.ExecuteReader();
                    bool b = reader != null && reader.HasRows;
                    con.Close();
                    if (b)
                    {
                        // Deletes every row that matches challan number, session and entry type.
                        // Rows with the same number under another type or session are kept.
                        string query2 = "delete from PCSNP_GATEPASS where ChallanNo=@ChallanNo and Session=@Session and EntryType=@EntryType";
                        cmd = new SqlCommand(query2, con);
                        cmd.Parameters.AddWithValue("@ChallanNo", txtCHALLAN.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@EntryType", et);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("CHALLAN DELETED SUCCESSFULLY");
                        GETRESET();
                    }
                    else
                    {
                        // With no matching row, nothing is deleted and the tooltip reports the
                        // number as missing, leaving the form as it was for correction.
                        tooltip.ToolTipTitle = "WRONG INPUT";
                        tooltip.Show("CHALLAN NO. DOESN'T EXIST", txtCHALLAN);
                        txtCHALLAN.Focus();
                    }
                }

            }
            catch (SqlException dba)
            {
                MessageBox.Show(dba.Message.ToString());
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

        private void btnCLOSE_Click(object sender, EventArgs e)
        {

            // The form closes only on OK; Cancel leaves it open with any unsaved input untouched.
            // The toolbar close button and Escape ask the same question.
            DialogResult r = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (r == DialogResult.OK)
            {

                Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult r = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (r == DialogResult.OK)
            {

                Close();
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so these shortcuts reach the form before the focused
        /// control handles the key.
        /// </summary>
        private void GATEPASS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // SuppressKeyPress stops the Enter from reaching the focused control.
                // SelectNextControl then moves forward through tab stops, into nested controls,
                // and wraps from the last control to the first.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult r = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (r == DialogResult.OK)
                {

                    Close();
                }
            }
            if (e.KeyCode == Keys.F12)
            {

                GETRESET();
            }
            // F1 to F9 check the entry-type buttons in this order: rbtnRENTRY, rbtnGENTRY,
            // rbtnDRENTRY, rbtnIFENTRY, rbtnOENTRY, rbtnLENTRY, rbtnBUILTY, rbtnWBILL, rbtnSENTRY.
            // CheckedChanged is raised only when the button was not already checked, so pressing
            // the current type's key just puts focus back in the challan box.
            if (e.KeyCode == Keys.F1)
            {
                rbtnRENTRY.Checked = true;
                txtCHALLAN.Focus();
            }
            if (e.KeyCode == Keys.F2)
            {
                rbtnGENTRY.Checked = true;
                txtCHALLAN.Focus();
            }
            if (e.KeyCode == Keys.F3)
            {
                rbtnDRENTRY.Checked = true;
                txtCHALLAN.Focus();
            }
            if (e.KeyCode == Keys.F4)
            {
                rbtnIFENTRY.Checked = true;
                txtCHALLAN.Focus();
            }
            if (e.KeyCode == Keys.F5)
            {
                rbtnOENTRY.Checked = true;
                txtCHALLAN.Focus();
            }
            if (e.KeyCode == Keys.F6)
            {
                rbtnLENTRY.Checked = true;
                txtCHALLAN.Focus();
            }
            if(e.KeyCode==Keys.F7)
            {
                rbtnBUILTY.Checked = true;
                txtCHALLAN.Focus();
            }
            if(e.KeyCode==Keys.F8)
            {
                rbtnWBILL.Checked = true;
                txtCHALLAN.Focus();
            }
            if (e.KeyCode == Keys.F9)
            {
                rbtnSENTRY.Checked = true;
                txtCHALLAN.Focus();
            }
        }

        /// <summary>
        /// Accepts digits, control characters such as Backspace, and a single dot. A '.' typed into
        /// "12.5" is rejected because the text already holds one, and a letter or '-' is always
        /// rejected. Every numeric box below repeats this filter against its own text.
        /// </summary>
        private void txtTAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtTAMT.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
        }

        private void txtPAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPAMT.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
        }

        private void txtBAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtBAMT.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// A blank total becomes "0.00" on leaving. The balance is not recomputed here; that
        /// happens when the paid box is left.
        /// </summary>
        private void txtTAMT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTAMT.Text.Trim()))
            {
                txtTAMT.Text = "0.00";
            }
        }

        /// <summary>
        /// Balance is total minus paid and never goes below zero. A total of 1500 with 600 paid
        /// gives 900.00; paid of 1500 or more, or a total that is blank or no number, gives 0.00.
        /// A blank paid box becomes "0.00" and leaves the balance untouched.
        /// </summary>
        private void txtPAMT_Leave(object sender, EventArgs e)
        {
            // The && short-circuits, so the paid amount is converted only after the total has
            // parsed.
            if (string.IsNullOrEmpty(txtPAMT.Text.Trim()))
            {
                txtPAMT.Text = "0.00";
            }
            else if (double.TryParse(txtTAMT.Text.Trim(), out double total) && total > Convert.ToDouble(txtPAMT.Text.Trim()))
            {
                txtBAMT.Text = (Convert.ToDouble(txtTAMT.Text.Trim()) - Convert.ToDouble(txtPAMT.Text.Trim())).ToString("0.00");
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
                // Runs on every change to the challan box, including each keystroke and the
                // clearing done by GETRESET. It looks up the row for the text so far under the
                // current session and et, so typing 1, 10 and then 101 queries three times and
                // fills the form whenever one of those numbers matches.
                string query1 = "select DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,BKG,BAG,MT,ADVAMOUNT,TAMT,PAMT,BAMT,Status,RRTYPE,ChallanStatus,UCLAIM,ChallanRemark,VehicleOwner,Expenseshead,Expenses,LabourPayment,AdvanceDiesel,Dala,Fooding,ExtraLabelOne,ExtraALOne,ExtraValOne,ExtraLabelTwo,ExtraALTwo,ExtraValTwo,OtherExpenses from PCSNP_GATEPASS where ChallanNo=@ChallanNo and Session=@Session and EntryType=@EntryType";
                da = new SqlDataAdapter(query1, con);
                da.SelectCommand.Parameters.AddWithValue("@ChallanNo", txtCHALLAN.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@EntryType", et);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_GATEPASS");
                // A match copies each column into its control, loading the saved challan for
                // editing, and Save will then take the update path for the same keys.
                if (ds.Tables["PCSNP_GATEPASS"].Rows.Count > 0)
                {
                    // The stored date is turned into text and parsed again before it is assigned
                    // to the picker's Value.
                    dateCHALLAN.Value = Convert.ToDateTime(ds.Tables["PCSNP_GATEPASS"].Rows[0]["DateChallan"].ToString());
                    txtRRNO.Text = ds.Tables["PCSNP_GATEPASS"].Rows[0]["RRNO"].ToString();
                    txtPARTICULAR.Text = ds.Tables["PCSNP_GATEPASS"].Rows[0]["Particular"].ToString();
                    txtVEHICLENO.Text = ds.Tables["PCSNP_GATEPASS"].Rows[0]["VehicleNo"].ToString();
                    txtFROM.Text = ds.Tables["PCSNP_GATEPASS"].Rows[0]["FromLocation"].ToString();
                    txtADAMT.Text= ds.Tables["PCSNP_GATEPASS"].Rows[0]["ADVAMOUNT"].ToString();
                    txtTO.Text = ds.Tables["PCSNP_GATEPASS"].Rows[0]["ToLocation"].ToString();
                    txtBKG.Text = ds.Tables["PCSNP_GATEPASS"].Rows[0]["BKG"].ToString();
                    txtBAG.Text = ds.Tables["PCSNP_GATEPASS"].Rows[0]["BAG"].ToString();
                    txtMT.Text = ds.Tables["PCSNP_GATEPASS"].Rows[0]["MT"].ToString();
                    txtTAMT.Text = ds.Tables["PCSNP_GATEPASS"].Rows[0]["TAMT"].ToString();
                    txtPAMT.Text = ds.Tables["PCSNP_GATEPASS"].Rows[0]["PAMT"].ToString();
                    txtBAMT.Text = ds.Tables["PCSNP_GATEPASS"].Rows[0]["BAMT"].ToString();
                    txtVOWNER.Text = ds.Tables["PCSNP_GATEPASS"].Rows[0]["VehicleOwner"].ToString();
                    txtEXPHEAD.Text= ds.Tables["PCSNP_GATEPASS"].Rows[0]["Expenseshead"].ToString();
                    txtEXPENSES.Text= ds.Tables["PCSNP_GATEPASS"].Rows[0]["Expenses"].ToString();
                    txtLBRPAYMENT.Text= ds.Tables["PCSNP_GATEPASS"].Rows[0]["LabourPayment"].ToString();
                    txtADVDSL.Text= ds.Tables["PCSNP_GATEPASS"].Rows[0]["AdvanceDiesel"].ToString();
                    txtDALA.Text= ds.Tables["PCSNP_GATEPASS"].Rows[0]["Dala"].ToString();
                    txtFOODING.Text= ds.Tables["PCSNP_GATEPASS"].Rows[0]["Fooding"].ToString();
                    txtEXTRALABEL1.Text= ds.Tables["PCSNP_GATEPASS"].Rows[0]["ExtraLabelOne"].ToString();
                    cmbEXTRAAL1.Text= ds.Tables["PCSNP_GATEPASS"].Rows[0]["ExtraALOne"].ToString();
                    txtEXTRAVAL1.Text= ds.Tables["PCSNP_GATEPASS"].Rows[0]["ExtraValOne"].ToString();
                    txtEXTRALABEL2.Text= ds.Tables["PCSNP_GATEPASS"].Rows[0]["ExtraLabelTwo"].ToString();
                    cmbEXTRAAL2.Text= ds.Tables["PCSNP_GATEPASS"].Rows[0]["ExtraALTwo"].ToString();
                    txtEXTRAVAL2.Text= ds.Tables["PCSNP_GATEPASS"].Rows[0]["ExtraValTwo"].ToString();
                    txtOTHEREXPENSES.Text= ds.Tables["PCSNP_GATEPASS"].Rows[0]["OtherExpenses"].ToString();
                    // Setting a combo's Text in code raises no key events, so the KeyPress and
                    // KeyDown locks do not apply and a stored value outside the item list is still
                    // shown.
                    cmbSTATUS.Text = ds.Tables["PCSNP_GATEPASS"].Rows[0]["Status"].ToString();
                    cmbRRTYPE.Text = ds.Tables["PCSNP_GATEPASS"].Rows[0]["RRTYPE"].ToString();
                    // A null or empty ChallanStatus falls back to "UnReceived". DBNull.ToString
                    // gives an empty string, so nulls land here too.
                    if (string.IsNullOrEmpty(ds.Tables["PCSNP_GATEPASS"].Rows[0]["ChallanStatus"].ToString()))
                    {
                        cmbCHALLANSTATUS.Text = "UnReceived";
                    }
                    else
                    {
                        cmbCHALLANSTATUS.Text = ds.Tables["PCSNP_GATEPASS"].Rows[0]["ChallanStatus"].ToString();
                    }

                    // Only an exact "Y" ticks UNCLAIM; any other value, including null, leaves the
                    // box cleared.
                    if (ds.Tables["PCSNP_GATEPASS"].Rows[0]["UCLAIM"].ToString().Equals("Y")) {
                        chkUCLAIM.Checked = true;
                    }
                    else
                    {
                        chkUCLAIM.Checked = false;
                    }
                    txtCHALLANREMARK.Text= ds.Tables["PCSNP_GATEPASS"].Rows[0]["ChallanRemark"].ToString();

                }
                else
                {
                    // With no match, the fields a match would fill are blanked, except txtRRNO,
                    // and the combos return to their defaults. Data from an earlier matching
                    // number therefore does not stay in those fields once the text moves on.
                    dateCHALLAN.Text= DateTime.Now.ToString("dd MMMM yyyy");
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
                    cmbEXTRAAL1.Text = "+";
                    cmbEXTRAAL2.Text = "+";
                    cmbSTATUS.Text = "UnPaid";
                    cmbRRTYPE.Text = "PCF";
                    chkUCLAIM.Checked = false;
                    cmbCHALLANSTATUS.Text= "UnReceived";
                    txtCHALLANREMARK.Text = "";
                }

            }
            catch (SqlException dba)
            {
                // Lookup errors are caught and discarded without a message, leaving the fields as
                // they were.
                dba.ToString();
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

        /// <summary>
        /// The toolbar's new button does exactly what the RESET button does.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Each type handler runs GETRESET, clears txtRRNO and sets et to its own code. Switching
        /// types raises CheckedChanged on both the button being cleared and the one being checked,
        /// so two handlers run for every switch.
        /// </summary>
        private void rbtnIFENTRY_CheckedChanged(object sender, EventArgs e)
        {
            GETRESET();
            txtRRNO.Text = "";
            et = "IFE";
            txtCHALLAN.Focus();
        }

        private void txtADAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtADAMT.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Clicking the STATUS combo hides a validation tooltip left there by Save.
        /// </summary>
        private void cmbSTATUS_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbSTATUS);
        }

        /// <summary>
        /// Derives the MT figure from bags and kilograms per bag. For example, 120 bags at the
        /// default 50 give 120 × 50 / 1000 = 6.00, and 37 bags at 50 give 1.85. A blank bag box
        /// becomes "0" with MT "0". A blank BKG becomes "50" before the calculation, but a BKG of
        /// "0", which txtPARTICULAR_Leave sets for an unknown particular, gives 0.00.
        /// </summary>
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
                txtMT.Text = (Convert.ToDouble(txtBAG.Text.Trim()) * Convert.ToDouble(txtBKG.Text.Trim()) / 1000).ToString("0.00");
            }
        }

        /// <summary>
        /// Copies the advance into the paid box, replacing whatever it held; a blank advance sets
        /// both boxes to "0.00". The paid box comes next in tab order, and leaving it derives the
        /// balance: an advance of 600 on a total of 1500 gives paid 600 and balance 900.00.
        /// </summary>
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

        /// <summary>
        /// By the time et is assigned here, GETRESET's call to BINDCHALLAN has already set it from
        /// the checked buttons.
        /// </summary>
        private void rbtnRENTRY_CheckedChanged(object sender, EventArgs e)
        {
            GETRESET();
            txtRRNO.Text = "";
            et = "RE";
            txtCHALLAN.Focus();
        }

        private void rbtnGENTRY_CheckedChanged(object sender, EventArgs e)
        {
            GETRESET();
            txtRRNO.Text = "";
            et = "GE";
            txtCHALLAN.Focus();
        }

        private void rbtnDRENTRY_CheckedChanged(object sender, EventArgs e)
        {
            GETRESET();
            txtRRNO.Text = "";
            et = "DRE";
            txtCHALLAN.Focus();
        }

        private void rbtnOENTRY_CheckedChanged(object sender, EventArgs e)
        {
            GETRESET();
            txtRRNO.Text = "";
            et = "OE";
            txtCHALLAN.Focus();
        }

        private void rbtnLENTRY_CheckedChanged(object sender, EventArgs e)
        {
            GETRESET();
            txtRRNO.Text = "";
            et = "LE";
            txtCHALLAN.Focus();
        }

        /// <summary>
        /// Fills the owner box from earlier challans when the vehicle box is left.
        /// </summary>
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            try
            {
                // Takes the owner from the most recent challan for this vehicle. The subquery
                // finds the latest DateChallan for the same VehicleNo across every session and
                // entry type. If several rows share that date, the first row returned is used.
                string query1 = "select VehicleOwner from PCSNP_GATEPASS as GP1 where DateChallan=(select max(DateChallan) from PCSNP_GATEPASS as GP2 where GP1.VehicleNo=GP2.VehicleNo) and VehicleNo=@VehicleNo";
                da = new SqlDataAdapter(query1, con);
                da.SelectCommand.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                // When the vehicle has no earlier challan, the owner box keeps its current text,
                // so an owner typed by hand is not wiped.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtVOWNER.Text = ds.Tables[0].Rows[0]["VehicleOwner"].ToString();
                }

                }
            catch (SqlException dba)
            {
                MessageBox.Show(dba.Message.ToString());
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
            txtRRNO.Text = "";
            et = "BTE";
            txtCHALLAN.Focus();
        }

        private void rbtnWBILL_CheckedChanged(object sender, EventArgs e)
        {
            GETRESET();
            txtRRNO.Text = "";
            et = "WBE";
            txtCHALLAN.Focus();
        }

        private void txtBAG_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Hides the empty-bag tooltip from Save validation as soon as typing starts, then
            // applies the usual numeric filter.
            tooltip.Hide(txtBAG);
            if (e.KeyChar == '.')
            {
                if (txtBAG.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
            
        }

        private void txtMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtMT.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
        }

        private void txtBKG_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtBKG.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// A blank BKG becomes the default 50, the same value txtBAG_Leave assumes. Any typed
        /// value, including 0, is kept.
        /// </summary>
        private void txtBKG_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtBKG.Text.Trim()))
            {
                txtBKG.Text = "50";
            }
        }

        /// <summary>
        /// Every character is swallowed, so the status can be changed only by picking an item: it
        /// stays "UnPaid" or "Paid" unless a saved row loads something else.
        /// </summary>
        private void cmbSTATUS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Backspace and Delete are also blocked at KeyDown. Delete never raises KeyPress, so the
        /// KeyPress handler alone would not stop it.
        /// </summary>
        private void cmbSTATUS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back|| e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same lock as STATUS, so the value comes only from the list, either "UnReceived"
        /// or "Received".
        /// </summary>
        private void cmbCHALLANSTATUS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Locked the same way, which limits RR TYPE to "PCF" or "IFFCO" from the list.
        /// </summary>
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
            if (e.KeyChar == '.')
            {
                if (txtEXPENSES.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The expense-type boxes default to "0" rather than the "0.00" used by the amount boxes,
        /// and the text is saved as it stands.
        /// </summary>
        private void txtEXPENSES_Leave(object sender, EventArgs e)
        {
            if(string.IsNullOrEmpty(txtEXPENSES.Text.Trim()))
            {
                txtEXPENSES.Text = "0";
            }
        }

        private void txtLBRPAYMENT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtLBRPAYMENT.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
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
            if (e.KeyChar == '.')
            {
                if (txtADVDSL.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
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
            if (e.KeyChar == '.')
            {
                if (txtDALA.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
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
            if (e.KeyChar == '.')
            {
                if (txtFOODING.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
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
            if (e.KeyChar == '.')
            {
                if (txtEXTRAVAL1.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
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
            if (e.KeyChar == '.')
            {
                if (txtEXTRAVAL2.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
        }

        private void txtEXTRAVAL2_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtEXTRAVAL2.Text.Trim()))
            {
                txtEXTRAVAL2.Text = "0";
            }
        }

        /// <summary>
        /// For the +/- combos only Delete is blocked at KeyDown. Backspace arrives as a KeyPress
        /// character and is swallowed by the KeyPress handler below.
        /// </summary>
        private void cmbEXTRAAL1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode==Keys.Delete)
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
            if (e.KeyChar == '.')
            {
                if (txtOTHEREXPENSES.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
            }
        }

        private void txtOTHEREXPENSES_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtOTHEREXPENSES.Text.Trim()))
            {
                txtOTHEREXPENSES.Text = "0";
            }
        }

        private void cmbCHALLANSTATUS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode==Keys.Back||e.KeyCode==Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtPARTICULAR_Leave(object sender, EventArgs e)
        {
            try
            {
                // Looks up the per-bag weight for the chosen particular. BKG comes before BAG in
                // tab order, so the weight is in place when txtBAG_Leave computes MT.
                string query1 = "select PBKG from PCSNP_PARTICULAR where Particular=@Particular";
                da = new SqlDataAdapter(query1, con);
                da.SelectCommand.Parameters.AddWithValue("@Particular", txtPARTICULAR.Text.Trim());
                dsPBKG = new DataSet();
                da.Fill(dsPBKG, "PCSNP_PARTICULAR");
                if (dsPBKG.Tables["PCSNP_PARTICULAR"].Rows.Count > 0)
                {
                    txtBKG.Text = dsPBKG.Tables["PCSNP_PARTICULAR"].Rows[0]["PBKG"].ToString();
                }
                else
                {
                    // An unknown or blank particular sets BKG to "0" rather than the default 50,
                    // so MT comes out as 0.00 unless BKG is edited.
                    txtBKG.Text = "0";
                }

            }
            catch (SqlException dba)
            {
                MessageBox.Show(dba.Message.ToString());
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
        /// Reached by F9 or a click. It sets "SDE", the same code BINDCHALLAN gives when none of
        /// the earlier buttons is checked.
        /// </summary>
        private void rbtnSENTRY_CheckedChanged(object sender, EventArgs e)
        {
            GETRESET();
            txtRRNO.Text = "";
            et = "SDE";
            txtCHALLAN.Focus();
        }
    }
}
