/*
 * Drives GATEPASSWOCHALLAN through one session on the UI thread: a new entry saved under the
 * number the screen showed, a second entry after the counter advances, lookups and a delete in
 * Modify, and checks of keystrokes and the tooltip. The expected number comes from the Prefix and
 * Reference_No of the session's ENTRY(W/O CHALLAN) row in TELRONO_TRANSACTION_TYPE. Each save is
 * checked through Entry against TELRONO_GATEPASS rows with EntryType 'REWOC'. The steps depend on
 * their order: the second entry reuses the form left by the first, and the delete needs the first
 * entry saved.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;
using static TRANSPORTER.Tests.DataEntryKit;
using static TRANSPORTER.Tests.SlipChecks;

namespace TRANSPORTER.Tests
{
    /// <summary>
    /// The GATEPASSWOCHALLAN entry job: numbered by the procedures GETRACKENTRYWOCSERIES (the number
    /// shown) and GETCURRRACKENTRYWOCSERIES (the number saved, then advanced), looked up and deleted
    /// in Modify.
    /// </summary>
    public class GatePassWocTests
    {
        [Fact]
        public void GATEPASSWOCHALLAN_entry_is_saved_under_the_number_shown_and_the_next_number_follows()
        {
            string tag = NewTag("W9");
            // Declared outside Ui.Run so the outer finally can delete whatever entries were
            // numbered, even when an assert fails midway.
            string first = null, second = null;
            try
            {
                Ui.Run(() =>
                {
                    // Every message box is answered OK and its text recorded; boxes.Texts is
                    // compared after the first save and again after the delete.
                    using (MessageBoxAnswerer boxes = new MessageBoxAnswerer("OK"))
                    try
                    {
                        LOGIN login;
                        GATEPASSWOCHALLAN f = Open<GATEPASSWOCHALLAN>(out login, l => l.btnGATEPASSWOCHALLAN);
                        // Rows[0] throws if the session has no such counter row, which fails the
                        // test before any entry is typed.
                        DataRow counter = Rows("select Prefix,Reference_No from TELRONO_TRANSACTION_TYPE where Transaction_Description='ENTRY(W/O CHALLAN)' and Session=@p0", Session).Rows[0];
                        string prefix = counter["Prefix"].ToString(), no = counter["Reference_No"].ToString();
                        first = Box(f, "txtENTRYNO").Text;
                        Assert.Equal(prefix + no, first);

                        TypeInto(f, "txtPARTICULAR", "UREA");
                        TypeInto(f, "txtVEHICLENO", "MP09" + tag);
                        TypeInto(f, "txtFROM", "RAKE POINT");
                        TypeInto(f, "txtTO", "GODOWN");
                        TypeInto(f, "txtBKG", "50");
                        TypeInto(f, "txtBAG", "80");
                        TypeInto(f, "txtTAMT", "1000");
                        TypeInto(f, "txtADAMT", "250");
                        Leave(Box(f, "txtPAMT"));
                        TypeInto(f, "txtOTHEREXPENSES", "75");
                        Get<ComboBox>(f, "cmbEXTRAAL2").Text = "-";
                        Box(f, "txtCHALLANREMARK").Text = "REMARK " + tag;
                        Ui.Click(Get<Button>(f, "btnSAVE"));
                        Assert.Equal(new[] { "ENTRY SAVED SUCCESSFULLY" }, boxes.Texts);

                        DataRow row = Entry(first);
                        Assert.Equal(DateTime.Today, ((DateTime)row["DateChallan"]).Date);
                        Assert.Equal("REMARK " + tag, row["ChallanRemark"]);
                        // The expected figures agree with the typed values: 80 bags of 50 kg are
                        // 4000 kg, stored as 4.00 MT, and a total of 1000 less an advance of 250
                        // leaves 750.00.
                        Assert.Equal("4.00", row["MT"]);
                        Assert.Equal("750.00", row["BAMT"]);
                        Assert.Equal("75", row["OtherExpenses"]);
                        Assert.Equal("CALVALIX", row["RRTYPE"]);
                        // The counter moved on, and the screen shows the next number.
                        second = prefix + (long.Parse(no) + 1).ToString(new string('0', no.Length));
                        Assert.Equal(second, Box(f, "txtENTRYNO").Text);

                        // Modify: the entry looked up by its number shows what was saved.
                        Get<RadioButton>(f, "rbtnModify").Checked = true;
                        Box(f, "txtENTRYNO").Text = first;
                        Assert.Equal(DateTime.Today, Get<DateTimePicker>(f, "dateCHALLAN").Value.Date);
                        Assert.Equal("UREA", Box(f, "txtPARTICULAR").Text);
                        Assert.Equal("80", Box(f, "txtBAG").Text);
                        Assert.Equal("750.00", Box(f, "txtBAMT").Text);
                        Assert.Equal("75", Box(f, "txtOTHEREXPENSES").Text);
                        Assert.Equal("-", Get<ComboBox>(f, "cmbEXTRAAL2").Text);
                        // An unknown number clears other expenses with the rest.
                        Box(f, "txtENTRYNO").Text = first + "X";
                        Assert.Equal("", Box(f, "txtOTHEREXPENSES").Text);
                        // Restoring the real number shows that the lookup fills the boxes again
                        // after they were cleared.
                        Box(f, "txtENTRYNO").Text = first;
                        Assert.Equal("75", Box(f, "txtOTHEREXPENSES").Text);

                        // Back in New, the next entry starts with no other expenses and an extra allowance of "+".
                        Get<RadioButton>(f, "rbtnNew").Checked = true;
                        // Switching back to New brings back the next number instead of keeping the
                        // number the Modify lookup used.
                        Assert.Equal(second, Box(f, "txtENTRYNO").Text);
                        Assert.Equal("", Box(f, "txtOTHEREXPENSES").Text);
                        Assert.Equal("+", Get<ComboBox>(f, "cmbEXTRAAL2").Text);
                        // Paid typed while the total is still blank: no balance, no error.
                        TypeInto(f, "txtPAMT", "100");
                        Assert.Equal("0.00", Box(f, "txtBAMT").Text);
                        TypeInto(f, "txtPARTICULAR", "DAP");
                        TypeInto(f, "txtBKG", "50");
                        TypeInto(f, "txtBAG", "20");
                        Ui.Click(Get<Button>(f, "btnSAVE"));
                        Assert.Equal("DAP", Entry(second)["Particular"]);
                        // OtherExpenses is stored as an empty string, not as a database null, when
                        // the box is left blank.
                        Assert.Equal("", Entry(second)["OtherExpenses"]);
                        Assert.Equal("+", Entry(second)["ExtraALTwo"]);

                        // The advance box takes digits only; a click on STATUS hides its tip.
                        Assert.True(KeyRefused(Box(f, "txtADAMT"), 'x'), "the advance box took a letter");
                        Assert.False(KeyRefused(Box(f, "txtADAMT"), '7'));
                        Get<ComboBox>(f, "cmbSTATUS").Text = "";
                        // With STATUS emptied, the save shows a tooltip and adds no message box,
                        // as the list of three texts at the end confirms.
                        Ui.Click(Get<Button>(f, "btnSAVE"));
                        Assert.True(TipShown(f));
                        MouseClick(Get<ComboBox>(f, "cmbSTATUS"));
                        Assert.False(TipShown(f), "a click on STATUS left its tip");

                        // Modify: DELETE removes the entry.
                        Get<RadioButton>(f, "rbtnModify").Checked = true;
                        Box(f, "txtENTRYNO").Text = first;
                        Ui.Click(Get<Button>(f, "btnDELETE"));
                        Assert.Null(Entry(first));
                        Assert.Equal(new[] { "ENTRY SAVED SUCCESSFULLY", "ENTRY SAVED SUCCESSFULLY", "ENTRY DELETED SUCCESSFULLY" }, boxes.Texts);
                    }
                    finally
                    {
                        // Runs on the UI thread even after a failed assert, so no form outlives
                        // the test.
                        Ui.CloseAllForms();
                    }
                });
            }
            finally
            {
                // A number that was never read becomes an empty string, so no parameter is null;
                // the session and EntryType limit the delete to this job's rows.
                Exec("delete from TELRONO_GATEPASS where ChallanNo in (@p0,@p1) and Session=@p2 and EntryType='REWOC'", first ?? "", second ?? "", Session);
            }
        }

        /// <summary>The rack entry w/o challan of that number in the session, or null.</summary>
        private static DataRow Entry(string number)
        {
            DataTable t = Rows("select * from TELRONO_GATEPASS where ChallanNo=@p0 and Session=@p1 and EntryType='REWOC'", number, Session);
            // A duplicate entry number within the session fails here instead of returning an
            // arbitrary row.
            Assert.True(t.Rows.Count <= 1);
            return t.Rows.Count == 1 ? t.Rows[0] : null;
        }
    }
}
