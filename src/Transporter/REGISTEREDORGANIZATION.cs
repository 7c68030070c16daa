/*
 * A Windows form that, on load, creates a SQL Server database in a folder on a chosen drive, fills
 * it with setup tables, and then loads city, state and country drop-downs from those tables. The
 * constructor takes a connection string from DataLAccess; the load handler splits it with
 * SqlConnectionStringBuilder into server, database name, user and password. Those values drive
 * both the CREATE DATABASE run against master and the later connection to the new database.
 * GETDRIVE must run before the form loads, because the load handler reads the drive it stores. If
 * database creation fails the form closes at once, and later failures show an error box while the
 * form stays open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Net.NetworkInformation;
using System.Net;

namespace TRANSPORTER
{
    public partial class REGISTEREDORGANIZATION : System.Windows.Forms.Form
    {
        private SqlCommand cmd;
        private SqlDataAdapter da;
        private DataSet ds;
        private String encryptenroll;
        private String getencrypt;
        private String set;
        private String set1;
        private String mpid;
        private String hdid;
        private String pid, padd, pcname;
        private String server;
        private String ipaddress;
        /// <summary>
        /// Copied from the DataLAccess connection in the constructor, and split into server,
        /// database, user and password by the load handler.
        /// </summary>
        private String connectionstring;
        /// <summary>
        /// The database name and server come from the connection string, and mdf and ldf are the
        /// data and log file paths built under the drive folder.
        /// </summary>
        private String db, datasource, mdf, ldf;
        private String uid, pwd;
        /// <summary>
        /// The drive text is set by GETDRIVE, and the load handler puts the database folder under
        /// it.
        /// </summary>
        private String drive, strHostName;
        private String encryptpwd;
        private String adminpwd;
        private String pip;
        private String dnsaddress;
        private String enroll;
        private String mscheck;
        private String unienroll;
        private string mname;

        private IContainer components;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label13;
        private Label label14;
        private TextBox txtFirm;
        private TextBox textBox3;
        private TextBox textBox4;
        private ComboBox cmbCITY;
        private TextBox textBox6;
        private TextBox textBox10;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox16;
        private TextBox textBox17;
        private Button button5;
        private Button button6;
        private Label label19;
        private Label label20;
        private Label label18;
        private Label label17;
        private GroupBox groupBox1;
        private Label label21;
        private Label label16;
        private TextBox textBox20;
        private TextBox textBox19;
        private TextBox txtCONTACTPERSON;
        private Label label15;
        private ComboBox cmbCountry;
        private ComboBox cmbState;
        private Label label23;
        private Label label22;
        private TextBox txtCST;
        private Label label24;
        private TextBox txtTIN;
        private Label label1;
        private TextBox txtSession;
        private Label label26;
        private TextBox txtLOCATION;
        private Label label6;

        /// <summary>
        /// Both connections are replaced in the constructor with ones built from the access
        /// objects' connection strings.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlConnection oconn = new SqlConnection();
        
        DataLAccess dlac = new DataLAccess();
        DataGAccess dgac = new DataGAccess();
      
            ToolTip tooltip = new ToolTip();

        public REGISTEREDORGANIZATION()
        {
            // Connection strings are prepared before the controls are set up, so that
            // connectionstring is ready by the time the load handler reads it.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            dgac.CreateConnection();
            oconn  = new SqlConnection(dgac.SqlCon.ConnectionString); ;
            connectionstring = dlac.SqlCon.ConnectionString;
            
            InitializeComponent();
        }

        /// <summary>
        /// Swallows the system "move" command, so the user cannot drag the window, while every
        /// other message goes on to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int WM_SYSCOMMAND = 0x0112;
            int SC_MOVE = 0xF010;

            switch (m.Msg)
            {
                case 0x0112:
                    // The low four bits of wParam are masked off before the comparison, so any
                    // SC_MOVE variant (0xF012 masks to 0xF010) is caught as well.
                    if (((m.WParam.ToInt32() & 0xFFF0) == SC_MOVE))
                        return;
                    break;
            }
            base.WndProc(ref m);
        }
        public void PdData(String get)
        {
            // Calling ToString on a null argument throws a NullReferenceException, so callers must
            // pass a non-null string.
            set1 = get.ToString();
        }
        /// <summary>
        /// Stores the combo box's current text as the drive root, so this has to run before the
        /// form loads. For example, a text of "D:\" puts the database folder at
        /// "D:\PCSNP_DATABASE".
        /// </summary>
        public void GETDRIVE(ComboBox getdrive, String MS)
        {
            this.drive = getdrive.Text;
            mscheck = MS;
        }
      /// <summary>
      /// Resolves a host by pinging it and returns the address from the reply. Any status other
      /// than Success gives null, which the load handler turns into a null ipaddress.
      /// </summary>
      public  static IPAddress GetIPAddress(string hostName)
        {
            Ping p = new Ping();
            PingReply r = p.Send(hostName);
            if (r.Status == IPStatus.Success)
            {
                return r.Address;
            }
            return null;
        }
        private void REGISTEREDORGANIZATION_Load(object sender, EventArgs e)
        {


            // Reads machine identity, and parses the shared connection string into its parts for
            // the SQL built below.
            mname = Environment.MachineName;

            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
            csb.ConnectionString = connectionstring;
            datasource = csb.DataSource;
            db = csb.InitialCatalog;
            
            uid = csb.UserID;
            pwd = csb.Password;
           

            pcname = System.Windows.Forms.SystemInformation.ComputerName;
            
         IPAddress localip = GetIPAddress(Dns.GetHostName());
         ipaddress = localip != null ? localip.ToString() : null;
            // Builds a TCP address on port 1433 from the computer name, for example
            // "tcp:OFFICEPC,1433".
            server = "tcp:" + pcname + ",1433"; 
            
            
            
            try
            {
                // A null drive concatenates as an empty string, which makes the folder path
                // relative to the working directory. With drive "D:\" and database "TRANS", the
                // data file becomes "D:\PCSNP_DATABASE\TRANS.mdf".
                String fol = drive + "PCSNP_DATABASE";
                Directory.CreateDirectory(fol);
                mdf = fol + "\\" + db + ".mdf";
                ldf = fol + "\\" + db + ".ldf";
                DirectoryInfo fStore = new DirectoryInfo(fol);
               
                 
                
                // This connection targets master, because the database being created does not
                // exist yet and cannot be the initial catalog.
                SqlConnection dcon = new SqlConnection("Server='" + datasource + "';uid='" + uid + "';pwd='" + pwd + "';Integrated Security=SSPI;database=master");

                if (fStore.Exists == false)
                {
                    fStore.Delete();
                }
                // fStore is built after CreateDirectory has run, so Exists reflects the folder
                // just created.
                if (fStore.Exists == true)
                {
                    // Identifiers are bracket-quoted with any "]" doubled, and file paths are
                    // quoted with any "'" doubled. For example, a name of "A]B" becomes [A]]B].
                    // Both files start at 10MB, grow by 10% and stop at 700MB.
                    SqlCommand dcmd = new SqlCommand(" CREATE DATABASE  [" + db.Replace("]", "]]") + "]  ON PRIMARY (NAME = [" + db.Replace("]", "]]") + "_Data], FILENAME = '" + mdf.Replace("'", "''") + "', SIZE = 10MB, MAXSIZE = 700MB, FILEGROWTH = 10%) LOG ON (NAME = [" + db.Replace("]", "]]") + "_Log], FILENAME = '" + ldf.Replace("'", "''") + "', SIZE = 10MB, MAXSIZE = 700MB, FILEGROWTH = 10%)", dcon);

                    try
                    {
                        dcon.Open();
                        dcmd.ExecuteNonQuery();
                        MessageBox.Show("DataBase is Created Successfully", "Database Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception v)
                    {
                        // Any failure here, including a database that already exists, closes the
                        // form and returns. None of the tables below are created in that case.
                        MessageBox.Show(v.Message.ToString());
                        MessageBox.Show("Something wrong or Database Already Exist or You are Client ", "Database Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                        return;
                    }
                    finally
                    {
                        // Closes the master connection whether or not creation succeeded, but only
                        // if it got as far as opening.
                        if (dcon.State == ConnectionState.Open)
                        {
                            dcon.Close();
                        }
                    }

                }
                // This connection names the new database, so every table created below lands
                // inside it and not in master.
                SqlConnection dbcon = new SqlConnection("Server='" + datasource + "';database='" + db + "';uid='" + uid + "';pwd='" + pwd + "';Integrated Security=SSPI");
                cmd = new SqlCommand("create table PCSNP_DRIVE(Drive nvarchar(12))", dbcon);
              
                // The city inserts fill only the City column, which leaves State and Country null
                // in those rows.
                SqlCommand myCommcity4 = new SqlCommand("create table PCSNP_CITY(City nvarchar(120),State nvarchar(120),Country nvarchar(120))", dbcon);
                SqlCommand myCommcity = new SqlCommand("insert into PCSNP_CITY(City)values('Kanpur')", dbcon);
                SqlCommand myCommcity1 = new SqlCommand("insert into PCSNP_CITY(City)values('Dehradun')", dbcon);
                SqlCommand myCommcity2 = new SqlCommand("insert into PCSNP_CITY(City)values('Lucknow')", dbcon);
                SqlCommand myCommcity3 = new SqlCommand("insert into PCSNP_CITY(City)values('Merrut')", dbcon);
                SqlCommand myCommcity5 = new SqlCommand("insert into PCSNP_CITY(City)values('Moradabad')", dbcon);
                SqlCommand myCommcity6 = new SqlCommand("insert into PCSNP_CITY(City)values('Etawah')", dbcon);
                SqlCommand myCommcity7 = new SqlCommand("insert into PCSNP_CITY(City)values('Ramnagar')", dbcon);
                SqlCommand myCommcity8 = new SqlCommand("insert into PCSNP_CITY(City)values('Bareilly')", dbcon);
                SqlCommand myCommcity9 = new SqlCommand("insert into PCSNP_CITY(City)values('Gurgaon')", dbcon);
                SqlCommand myCommcity10 = new SqlCommand("insert into PCSNP_CITY(City)values('Faridabad')", dbcon);
                SqlCommand myCommcity11 = new SqlCommand("insert into PCSNP_CITY(City)values('Bijnor')", dbcon);
                SqlCommand myCommcity12 = new SqlCommand("insert into PCSNP_CITY(City)values('Haldwani')", dbcon);
                SqlCommand myCommcity13 = new SqlCommand("insert into PCSNP_CITY(City)values('Haridwar')", dbcon);
                SqlCommand myCommcity14 = new SqlCommand("insert into PCSNP_CITY(City)values('Rudrapur')", dbcon);
                SqlCommand myCommcity15 = new SqlCommand("insert into PCSNP_CITY(City)values('Ghaziabad')", dbcon);
                // Bijnor is inserted twice, so the table holds 20 rows. The "select distinct"
                // query further down collapses these to 19 combo entries.
                SqlCommand myCommcity16 = new SqlCommand("insert into PCSNP_CITY(City)values('Bijnor')", dbcon);
                SqlCommand myCommcity17 = new SqlCommand("insert into PCSNP_CITY(City)values('Gandhinagar')", dbcon);
                SqlCommand myCommcity18 = new SqlCommand("insert into PCSNP_CITY(City)values('Varansi')", dbcon);
                SqlCommand myCommcity19 = new SqlCommand("insert into PCSNP_CITY(City)values('Pune')", dbcon);
                SqlCommand myCommcity20 = new SqlCommand("insert into PCSNP_CITY(City)values('Bhopal')", dbcon);


                SqlCommand myComstate6 = new SqlCommand("create table PCSNP_STATE(Country nvarchar(120),State nvarchar(120))", dbcon);
                SqlCommand myComstate = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Uttar Pradesh')", dbcon);
                SqlCommand myComstate1 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Delhi')", dbcon);
                SqlCommand myComstate2 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Uttarakhand')", dbcon);
                SqlCommand myComstate3 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Punjab')", dbcon);
                SqlCommand myComstate4 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Hariyana')", dbcon);
                SqlCommand myComstate5 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Maharashtra')", dbcon);
                SqlCommand myComstate7 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Rajsthan')", dbcon);
                SqlCommand myComstate8 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Gujrat')", dbcon);
                SqlCommand myComstate9 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','West Bengal')", dbcon);
                SqlCommand myComstate10 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Bihar')", dbcon);
                SqlCommand myComstate11 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Jharkhand')", dbcon);
                SqlCommand myComstate12 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Goa')", dbcon);
                SqlCommand myComstate13 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Chattisgarh')", dbcon);
                SqlCommand myComstate14 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Orissa')", dbcon);
                SqlCommand myComstate15 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Karnatka')", dbcon);
                SqlCommand myComstate16 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Andhra Pradesh')", dbcon);
                SqlCommand myComstate17 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Chennai')", dbcon);
                SqlCommand myComstate18 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Arunanchal Pradesh')", dbcon);
                SqlCommand myComstate19 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Jammu & Kashmir')", dbcon);
                SqlCommand myComstate20 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Meghalya')", dbcon);
                SqlCommand myComstate21 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Sikkim')", dbcon);
                SqlCommand myComstate22 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Andman & Nicobar')", dbcon);
                SqlCommand myComstate23 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Nagaland')", dbcon);
                SqlCommand myComstate24 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('India','Madhya Pradesh')", dbcon);
                SqlCommand myComstate25 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('Nepal','Kathmandu')", dbcon);
                // The state inserts produce 26 rows under three countries, India, Nepal and China.
                // The distinct country query later yields three entries.
                SqlCommand myComstate26 = new SqlCommand("insert into PCSNP_STATE(Country,State)values('China','Bizing')", dbcon);

                
                SqlCommand cmdlist = new SqlCommand("create table PCSNP_CONNECTION(Server_Name nvarchar(200),Database_Name nvarchar(200),UserId nvarchar(20),Password nvarchar(100),Security nvarchar(100),Firm nvarchar(200),Session nvarchar(20))", dbcon);
                // Parameters carry the parsed connection values, with null replaced by an empty
                // string. Security is a fixed literal, and Firm and Session stay null.
                SqlCommand cmdlist1 = new SqlCommand("insert into PCSNP_CONNECTION(Server_Name,Database_Name,UserId,Password,Security)values(@Server_Name,@Database_Name,@UserId,@Password,'Integrated Security=true')", dbcon);
                cmdlist1.Parameters.AddWithValue("@Server_Name", datasource ?? "");
                cmdlist1.Parameters.AddWithValue("@Database_Name", db ?? "");
                cmdlist1.Parameters.AddWithValue("@UserId", uid ?? "");
                cmdlist1.Parameters.AddWithValue("@Password", pwd ?? "");
                SqlCommand cmdlist2 = new SqlCommand("insert into PCSNP_DRIVE(Drive)values(@Drive)", dbcon);
                cmdlist2.Parameters.AddWithValue("@Drive", drive ?? "");
                SqlCommand cmdrptformat = new SqlCommand("create table PCSNP_RPTFMT(Report_Format nvarchar(17))", dbcon);
                SqlCommand cmdrptpath = new SqlCommand("create table PCSNP_RPTPATH(Drive nvarchar(15),Type nvarchar(15),Folder_Name nvarchar(50))", dbcon);
                // Every statement runs in sequence on one open connection with no transaction. A
                // failure part way through leaves the earlier tables and rows in place and jumps
                // to the catch blocks.
                dbcon.Open();
                // Each create-table statement has to run before the inserts into that table, which
                // is why the execution order differs from the order in which the commands were
                // built.
                myCommcity4.ExecuteNonQuery();//City
                myCommcity.ExecuteNonQuery();//City
                myCommcity1.ExecuteNonQuery();
                myCommcity2.ExecuteNonQuery();
                myCommcity3.ExecuteNonQuery();
                myCommcity5.ExecuteNonQuery();
                myCommcity6.ExecuteNonQuery();
                myCommcity7.ExecuteNonQuery();
                myCommcity8.ExecuteNonQuery();
                myCommcity9.ExecuteNonQuery();
                myCommcity10.ExecuteNonQuery();
                myCommcity11.ExecuteNonQuery();
                myCommcity12.ExecuteNonQuery();
                myCommcity13.ExecuteNonQuery();
                myCommcity14.ExecuteNonQuery();
                myCommcity15.ExecuteNonQuery();
                myCommcity16.ExecuteNonQuery();
                myCommcity17.ExecuteNonQuery();
                myCommcity18.ExecuteNonQuery();
                myCommcity19.ExecuteNonQuery();
                myCommcity20.ExecuteNonQuery();
                myComstate6.ExecuteNonQuery();//State
                myComstate.ExecuteNonQuery();
                myComstate1.ExecuteNonQuery();
                myComstate2.ExecuteNonQuery();
                myComstate3.ExecuteNonQuery();
                myComstate4.ExecuteNonQuery();
                myComstate5.ExecuteNonQuery();
                myComstate7.ExecuteNonQuery();
                myComstate8.ExecuteNonQuery();
                myComstate9.ExecuteNonQuery();
                myComstate10.ExecuteNonQuery();
                myComstate11.ExecuteNonQuery();
                myComstate12.ExecuteNonQuery();
                myComstate13.ExecuteNonQuery();
                myComstate14.ExecuteNonQuery();
                myComstate15.ExecuteNonQuery();
                myComstate16.ExecuteNonQuery();
                myComstate17.ExecuteNonQuery();
                myComstate18.ExecuteNonQuery();
                myComstate19.ExecuteNonQuery();
                myComstate20.ExecuteNonQuery();
                myComstate21.ExecuteNonQuery();
                myComstate22.ExecuteNonQuery();
                myComstate23.ExecuteNonQuery();
                myComstate24.ExecuteNonQuery();
                myComstate25.ExecuteNonQuery();
                myComstate26.ExecuteNonQuery();
                cmdlist.ExecuteNonQuery();
                cmdlist1.ExecuteNonQuery();
                cmdrptformat.ExecuteNonQuery();
                cmdrptpath.ExecuteNonQuery();
                // cmd creates PCSNP_DRIVE, and it must execute before cmdlist2 inserts the chosen
                // drive into it.
                cmd.ExecuteNonQuery();
                cmdlist2.ExecuteNonQuery();


          






                // The connection is closed before filling, because a SqlDataAdapter opens a closed
                // connection itself for Fill and closes it again afterwards.
                dbcon.Close();
                String stateCity = "select distinct City from PCSNP_CITY";
                da = new SqlDataAdapter(stateCity, dbcon);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_CITY");

                // The combo box is bound only when rows came back. Setting SelectedIndex to -1
                // makes it start blank instead of showing the first city.
                if (ds.Tables["PCSNP_CITY"].Rows.Count > 0)
                {
                    cmbCITY.DataSource = ds.Tables["PCSNP_CITY"];
                    cmbCITY.DisplayMember = "City";
                    cmbCITY.SelectedIndex = -1;
                }
                
                

                
                String stateCate = "select distinct State from PCSNP_STATE";
                da = new SqlDataAdapter(stateCate, dbcon);
                // Each query gets a fresh DataSet, so reusing the table name "PCSNP_STATE" for the
                // country query does not clash with the state results.
                ds = new DataSet();
                da.Fill(ds, "PCSNP_STATE");

                if (ds.Tables["PCSNP_STATE"].Rows.Count > 0)
                {
                    cmbState.DataSource = ds.Tables["PCSNP_STATE"];
                    cmbState.DisplayMember = "State";
                    cmbState.SelectedIndex = -1;
                }
                String Country = "select distinct Country from PCSNP_STATE";
                da = new SqlDataAdapter(Country, dbcon);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_STATE");

                if (ds.Tables["PCSNP_STATE"].Rows.Count > 0)
                {
                    cmbCountry.DataSource = ds.Tables["PCSNP_STATE"];
                    cmbCountry.DisplayMember = "Country";
                    cmbCountry.SelectedIndex = -1;
                }
               
            }
            catch (SqlException v)
            {
                v.ToString();
                MessageBox.Show("Drive doesn't Exist or Bad Database Name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("Drive doesn't Exist or Bad Database Name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the connection built in the constructor on every path. Calling Close on a
                // SqlConnection that is already closed has no effect.
                con.Close();
            }
        }

        private void CreateCompany_FormClosed(object sender, FormClosedEventArgs e)
        {

        }
        private void button6_Click(object sender, EventArgs e)
        {
            // Closes the form without creating anything further, since all the database work
            // happens in the load handler.
            this.Close();
        }

    }
}
