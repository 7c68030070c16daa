/*
 * Drives the GATEPASS screen through LOGIN in one test. A note is saved and looked up by typing
 * its number, then a second note is entered after the lookup, and the first is updated and
 * deleted. Each step is checked against the screen's boxes and this session's PCSNP_GATEPASS row.
 * Every message box is answered OK and its text kept, so the final assertion lists all boxes
 * shown, in order. The finally deletes both numbers in the session even after a failure.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static TRANSPORTER.Tests.DataEntryKit;
using static TRANSPORTER.Tests.SlipChecks;

namespace TRANSPORTER.Tests
{
    /// <summary>The GATEPASS entry job (save, look up by number, update, delete).</summary>
    public class GatePassTests
    {
        [Fact]
        public void GATEPASS_note_is_saved_looked_up_by_its_number_updated_and_deleted()
        {
            string tag = NewTag("G9");
            // Two numbers from one tag, so the cleanup can name them exactly.
            string first = tag + "A", second = tag + "B";
            try
            {
                Ui.Run(() =>
                {
                    // Every box is answered OK, and the texts are compared as one ordered list at
                    // the end.
                    using (MessageBoxAnswerer boxes = new MessageBoxAnswerer("OK"))
                    try
                    {
                        LOGIN login;
                        GATEPASS f = Open<GATEPASS>(out login, l => l.btnGATEPASS);
                        // Setting the number's text alone is what looks a note up, as below, so it
                        // is set without Leave.
                        Box(f, "txtCHALLAN").Text = first;
                        TypeInto(f, "txtRRNO", "RR" + tag);
                        TypeInto(f, "txtPARTICULAR", "UREA");
                        TypeInto(f, "txtVEHICLENO", "MP09" + tag);
                        TypeInto(f, "txtFROM", "RAKE POINT");
                        TypeInto(f, "txtTO", "GODOWN");
                        // 120 bags at 50 kg give the 6.00 MT saved: 120 × 50 / 1000.
                        TypeInto(f, "txtBKG", "50");
                        TypeInto(f, "txtBAG", "120");
                        TypeInto(f, "txtTAMT", "1500");
                        TypeInto(f, "txtADAMT", "600");
                        // The paid box is left untouched. The row is saved with PAMT 600, the
                        // advance typed, and BAMT 1500 − 600 = 900.00.
                        Leave(Box(f, "txtPAMT"));
                        TypeInto(f, "txtEXPENSES", "10");
                        TypeInto(f, "txtOTHEREXPENSES", "75");
                        // The allowance sign is set to minus so the lookup can show it came back.
                        Get<ComboBox>(f, "cmbEXTRAAL1").Text = "-";
                        Get<CheckBox>(f, "chkUCLAIM").Checked = true;
                        Box(f, "txtCHALLANREMARK").Text = "REMARK " + tag;
                        Ui.Click(Get<Button>(f, "btnSAVE"));
                        Assert.Equal(new[] { "CHALLAN SAVED SUCCESSFULLY" }, boxes.Texts);

                        DataRow row = Note(first);
                        Assert.Equal(DateTime.Today, ((DateTime)row["DateChallan"]).Date);
                        // Values are compared column by column, in the order of the name list.
                        Assert.Equal(new object[] { "RR" + tag, "UREA", "120", "6.00", "1500", "600", "900.00", "75", "UnPaid", "Y", "N", "N" },
                            new[] { "RRNO", "Particular", "BAG", "MT", "TAMT", "PAMT", "BAMT", "OtherExpenses", "Status", "UCLAIM", "ChallanSubmit", "ChallanBill" }.Select(c => row[c]));
                        // A successful save clears the number box.
                        Assert.Equal("", Box(f, "txtCHALLAN").Text);

                        // Looked up by its number, the note shows what was saved.
                        Box(f, "txtCHALLAN").Text = first;
                        Assert.Equal(DateTime.Today, Get<DateTimePicker>(f, "dateCHALLAN").Value.Date);
                        Assert.Equal("UREA", Box(f, "txtPARTICULAR").Text);
                        Assert.Equal("120", Box(f, "txtBAG").Text);
                        Assert.Equal("900.00", Box(f, "txtBAMT").Text);
                        Assert.Equal("75", Box(f, "txtOTHEREXPENSES").Text);
                        Assert.Equal("REMARK " + tag, Box(f, "txtCHALLANREMARK").Text);
                        Assert.True(Get<CheckBox>(f, "chkUCLAIM").Checked);
                        Assert.Equal("-", Get<ComboBox>(f, "cmbEXTRAAL1").Text);

                        // A new number after the lookup starts with no other expenses and an extra allowance of "+".
                        Box(f, "txtCHALLAN").Text = second;
                        Assert.Equal("", Box(f, "txtBAG").Text);
                        Assert.Equal("", Box(f, "txtOTHEREXPENSES").Text);
                        Assert.Equal("+", Get<ComboBox>(f, "cmbEXTRAAL1").Text);
                        // Paid typed while the total is still blank: no balance, no error.
                        TypeInto(f, "txtPAMT", "100");
                        Assert.Equal("0.00", Box(f, "txtBAMT").Text);
                        TypeInto(f, "txtPARTICULAR", "DAP");
                        TypeInto(f, "txtBKG", "50");
                        TypeInto(f, "txtBAG", "40");
                        Ui.Click(Get<Button>(f, "btnSAVE"));
                        // 40 bags × 50 kg = 2.00 MT.
                        Assert.Equal("2.00", Note(second)["MT"]);
                        Assert.Equal("", Note(second)["OtherExpenses"]);
                        Assert.Equal("+", Note(second)["ExtraALOne"]);

                        // The advance box takes digits and one point only.
                        TextBox advance = Box(f, "txtADAMT");
                        // A letter is refused and a digit taken; once the box holds one point, a
                        // second point is refused.
                        Assert.True(KeyRefused(advance, 'a'), "the advance box took a letter");
                        Assert.False(KeyRefused(advance, '5'));
                        advance.Text = "5.";
                        Assert.True(KeyRefused(advance, '.'), "the advance box took a second point");
                        advance.Text = "";

                        // An edit of the looked-up note is an update of it.
                        Box(f, "txtCHALLAN").Text = first;
                        // Updates the first note: 130 × 50 / 1000 = 6.50 MT, while other expenses
                        // keep the 75 stored earlier.
                        TypeInto(f, "txtBAG", "130");
                        Ui.Click(Get<Button>(f, "btnSAVE"));
                        Assert.Equal("6.50", Note(first)["MT"]);
                        Assert.Equal("75", Note(first)["OtherExpenses"]);

                        // An empty STATUS shows its tip; a click on STATUS hides it.
                        Box(f, "txtCHALLAN").Text = first;
                        // With STATUS emptied, SAVE shows a tip and adds no message box.
                        Get<ComboBox>(f, "cmbSTATUS").Text = "";
                        Ui.Click(Get<Button>(f, "btnSAVE"));
                        Assert.True(TipShown(f));
                        // The tip must disappear on a click on the STATUS combo itself.
                        MouseClick(Get<ComboBox>(f, "cmbSTATUS"));
                        Assert.False(TipShown(f), "a click on STATUS left its tip");

                        // The delete acts on the note loaded by the lookup just before.
                        Ui.Click(Get<Button>(f, "btnDELETE"));
                        Assert.Null(Note(first));
                        // Two saves, one update and one delete; the attempt with STATUS empty
                        // added no box.
                        Assert.Equal(new[] { "CHALLAN SAVED SUCCESSFULLY", "CHALLAN SAVED SUCCESSFULLY", "CHALLAN UPDATED SUCCESSFULLY", "CHALLAN DELETED SUCCESSFULLY" }, boxes.Texts);
                    }
                    finally
                    {
                        Ui.CloseAllForms();
                    }
                });
            }
            finally
            {
                // Runs after the forms are closed and removes both notes, whether or not the test
                // reached its delete.
                Exec("delete from PCSNP_GATEPASS where ChallanNo in (@p0,@p1) and Session=@p2", first, second, Session);
            }
        }

        /// <summary>The rack-entry note of that number in the session, or null.</summary>
        private static DataRow Note(string challan)
        {
            DataTable t = Rows("select * from PCSNP_GATEPASS where ChallanNo=@p0 and Session=@p1 and EntryType='RE'", challan, Session);
            // More than one row for a number, session and type fails the test; no row gives null,
            // which the check after the delete relies on.
            Assert.True(t.Rows.Count <= 1);
            return t.Rows.Count == 1 ? t.Rows[0] : null;
        }
    }
}
