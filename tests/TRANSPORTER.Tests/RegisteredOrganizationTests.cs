using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;

namespace TRANSPORTER.Tests
{
    /// <summary>
    /// The first-run setup job: REGISTEREDORGANIZATION, opened from LOGIN after GETDRIVE, creates the
    /// company database through Integrated Security (the Kerberos ticket of stubs/Kerberos/realm.sh,
    /// which scripts/test.sh sources), creates and seeds its setup tables and fills the city, state
    /// and country pickers; opened again it takes its own "already exists" path.
    /// </summary>
    public class RegisteredOrganizationTests
    {
        private readonly ITestOutputHelper output;

        public RegisteredOrganizationTests(ITestOutputHelper output)
        {
            this.output = output;
        }

        [Fact]
        public void First_run_creates_the_database_seeds_the_pickers_and_then_finds_it_exists()
        {
            // A database of its own, so the shared TRANSPORTER database is neither needed nor dropped.
            string db = "TRANSPORTER_FIRSTRUN_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                Ui.Run(() =>
                {
                    try
                    {
                        using (MessageBoxAnswerer boxes = new MessageBoxAnswerer("OK"))
                        {
                            LOGIN login = new LOGIN();
                            login.Show();

                            REGISTEREDORGANIZATION ro = Open(login, db);
                            foreach (string text in boxes.Texts)
                            {
                                output.WriteLine("first open: " + text);
                            }
                            Assert.Equal(new[] { "DataBase is Created Successfully" }, boxes.Texts);
                            Assert.True(ro.Visible);
                            Assert.True(Directory.Exists(login.cmbDRIVE.Text + "PCSNP_DATABASE"));

                            // Cities: 20 seeded rows, Bijnor twice, listed once each; nothing chosen yet.
                            string[] cities = Items(ro, "cmbCITY");
                            Assert.Equal(19, cities.Length);
                            Assert.Contains("Kanpur", cities);
                            Assert.Contains("Bhopal", cities);
                            string[] states = Items(ro, "cmbState");
                            Assert.Equal(26, states.Length);
                            Assert.Contains("Uttar Pradesh", states);
                            Assert.Contains("Kathmandu", states);
                            Assert.Equal(new[] { "China", "India", "Nepal" }, Items(ro, "cmbCountry").OrderBy(c => c).ToArray());

                            // The setup rows as stored: the connection row names the new database,
                            // the drive row holds LOGIN's drive, the report tables are there and empty.
                            using (SqlConnection con = new SqlConnection(ConnectionTo(db)))
                            {
                                con.Open();
                                Assert.Equal("20", Scalar(con, "select count(*) from PCSNP_CITY"));
                                Assert.Equal(db, Scalar(con, "select Database_Name from PCSNP_CONNECTION"));
                                Assert.Equal(login.cmbDRIVE.Text, Scalar(con, "select Drive from PCSNP_DRIVE"));
                                Assert.Equal("0", Scalar(con, "select count(*) from PCSNP_RPTFMT"));
                                Assert.Equal("0", Scalar(con, "select count(*) from PCSNP_RPTPATH"));
                            }
                            ro.Close();

                            // Opened again: CREATE DATABASE fails, the form says so and closes itself.
                            int before = boxes.Texts.Count;
                            REGISTEREDORGANIZATION again = Open(login, db);
                            string[] texts = boxes.Texts.Skip(before).ToArray();
                            foreach (string text in texts)
                            {
                                output.WriteLine("second open: " + text);
                            }
                            Assert.Equal(2, texts.Length);
                            Assert.Contains("exists", texts[0]);
                            Assert.Equal("Something wrong or Database Already Exist or You are Client ", texts[1]);
                            // Closed from its Load: disposed (Mono may still list it in OpenForms).
                            Assert.True(again.IsDisposed);
                            Assert.False(again.Visible);
                            Assert.Equal(boxes.Texts.Count, boxes.Answers.Count(a => a == "OK"));
                            login.Close();
                        }
                    }
                    finally
                    {
                        Ui.CloseAllForms();
                    }
                });
            }
            finally
            {
                SqlConnection.ClearAllPools();
                DataGAccess dgac = new DataGAccess();
                dgac.CreateConnection();
                using (SqlConnection master = new SqlConnection(dgac.SqlCon.ConnectionString))
                {
                    master.Open();
                    new SqlCommand("DROP DATABASE IF EXISTS [" + db + "]", master).ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Opens the form as LOGIN's button does (new, GETDRIVE with LOGIN's drive box, Show with
        /// LOGIN as Owner), with the company connection string the constructor took from
        /// DataLAccess pointed at the given database.
        /// </summary>
        private static REGISTEREDORGANIZATION Open(LOGIN login, string db)
        {
            REGISTEREDORGANIZATION ro = new REGISTEREDORGANIZATION();
            ro.GETDRIVE(login.cmbDRIVE, "MS");
            FieldInfo field = typeof(REGISTEREDORGANIZATION).GetField("connectionstring", BindingFlags.Instance | BindingFlags.NonPublic);
            field.SetValue(ro, ConnectionTo(db));
            ro.Show(login);
            return ro;
        }

        private static string ConnectionTo(string db)
        {
            DataLAccess dlac = new DataLAccess();
            dlac.CreateConnection();
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(dlac.SqlCon.ConnectionString);
            csb.InitialCatalog = db;
            return csb.ConnectionString;
        }

        private static string[] Items(REGISTEREDORGANIZATION ro, string name)
        {
            ComboBox box = Ui.GetField<ComboBox>(ro, name);
            Assert.Equal(-1, box.SelectedIndex);
            return box.Items.Cast<object>().Select(i => box.GetItemText(i)).ToArray();
        }

        private static string Scalar(SqlConnection con, string sql)
        {
            return Convert.ToString(new SqlCommand(sql, con).ExecuteScalar());
        }
    }
}
