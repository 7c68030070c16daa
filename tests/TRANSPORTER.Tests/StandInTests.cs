/*
 * Checks how a database error surfaces through SqlClient. A trigger makes MariaDB refuse one
 * GATEPASS insert, and the screen must show the SqlException text and still save the next challan.
 * A bad query on the program's own connection must raise a SqlException with SQL Server's number
 * and class, yet leave the connection usable. The trigger is created before the try and dropped in
 * its finally, together with both challan rows.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static TRANSPORTER.Tests.DataEntryKit;

namespace TRANSPORTER.Tests
{
    /// <summary>
    /// The SQL Server stand-in (stubs/SqlServer) as the program meets it through Mono's SqlClient:
    /// its errors reach the screens as SqlException.
    /// </summary>
    public class StandInTests
    {
        [Fact]
        public void A_statement_MariaDB_refuses_reaches_GATEPASS_as_a_SqlException_and_the_next_save_goes_through()
        {
            string tag = NewTag("S9");
            // The trigger name carries the tag so that it cannot clash with a trigger left by
            // another run.
            string refused = tag + "E", saved = tag + "F", trigger = "refuse_" + tag;
            // MariaDB refuses the insert of this one note (a wrong date in a strict column).
            Exec("CREATE TRIGGER " + trigger + " BEFORE INSERT ON TELRONO_GATEPASS FOR EACH ROW SET NEW.DateChallan = IF(NEW.ChallanNo = '" + refused + "', 'REFUSED BY THE TEST', NEW.DateChallan)");
            try
            {
                Ui.Run(() =>
                {
                    try
                    {
                        using (MessageBoxAnswerer boxes = new MessageBoxAnswerer("OK"))
                        {
                            LOGIN login;
                            GATEPASS f = Open<GATEPASS>(out login, l => l.btnGATEPASS);
                            foreach (string number in new[] { refused, saved })
                            {
                                Box(f, "txtCHALLAN").Text = number;
                                TypeInto(f, "txtPARTICULAR", "UREA");
                                TypeInto(f, "txtBAG", "10");
                                Ui.Click(Get<Button>(f, "btnSAVE"));
                            }
                            // GATEPASS shows the SqlException's message, which carries MariaDB's.
                            Assert.Equal(2, boxes.Texts.Count);
                            Assert.Contains("Incorrect datetime value: 'REFUSED BY THE TEST'", boxes.Texts[0]);
                            Assert.Equal("CHALLAN SAVED SUCCESSFULLY", boxes.Texts[1]);
                        }
                    }
                    finally
                    {
                        Ui.CloseAllForms();
                    }
                });
                // Exactly one of the two challans reached PCSNP_GATEPASS, so the refused insert
                // left nothing behind.
                Assert.Equal(1, Rows("select ChallanNo from PCSNP_GATEPASS where ChallanNo in (@p0,@p1)", refused, saved).Rows.Count);

                // On the program's own connection: SQL Server's number and class, and the session goes on.
                DataLAccess dlac = new DataLAccess();
                dlac.CreateConnection();
                using (SqlConnection con = dlac.SqlCon)
                {
                    con.Open();
                    SqlException e = Assert.Throws<SqlException>(() => new SqlCommand("select ChallanNo from NO_SUCH_TABLE_" + tag, con).ExecuteScalar());
                    // 208 is SQL Server's invalid-object-name error number, and 16 is its severity
                    // class.
                    Assert.Equal(208, e.Number);
                    Assert.Equal(16, e.Class);
                    // A working query after the error shows that the connection survived it.
                    Assert.Equal(1, Convert.ToInt32(new SqlCommand("select 1", con).ExecuteScalar()));
                }
            }
            finally
            {
                // Dropping the trigger here keeps later inserts into TELRONO_GATEPASS from passing
                // through it.
                Exec("DROP TRIGGER IF EXISTS " + trigger);
                Exec("delete from PCSNP_GATEPASS where ChallanNo in (@p0,@p1)", refused, saved);
            }
        }
    }
}
