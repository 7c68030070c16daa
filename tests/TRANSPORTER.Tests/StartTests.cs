using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;

namespace TRANSPORTER.Tests
{
    /// <summary>The start job: Program's main window LOGIN holds the session and opens the screens.</summary>
    public class StartTests
    {
        private readonly ITestOutputHelper output;

        public StartTests(ITestOutputHelper output)
        {
            this.output = output;
        }

        [Fact]
        public void LOGIN_opens_CHALLAN_as_its_owner_and_CHALLAN_takes_the_session()
        {
            Ui.Run(() =>
            {
                try
                {
                    // Until the database answers, CHALLAN's Load shows its connection errors in
                    // message boxes: they are answered OK and checked below.
                    using (MessageBoxAnswerer boxes = new MessageBoxAnswerer("OK"))
                    {
                        LOGIN login = new LOGIN();
                        login.Show();
                        Assert.Equal(LOGIN.DefaultSession(DateTime.Today), login.label13.Text);

                        login.txtSESSION.Text = "2031-2032";
                        Ui.Click(login.btnSETSESSION);
                        Assert.Equal("2031-2032", login.label13.Text);

                        Ui.Click(login.btnCHALLAN);
                        CHALLAN challan = Ui.OpenForms<CHALLAN>().Single();
                        Assert.Same(login, challan.Owner);
                        Assert.True(challan.Visible);
                        Assert.Equal("2031-2032", Ui.GetField<string>(challan, "session"));
                        // The bill heading comes from C:\TRANSPORTREPORTS\SETTING.ini: scripts/test.sh
                        // lays it out beside the test assembly (the runner's current folder) as
                        // scripts/start-transporter.sh does in the program's run folder.
                        Assert.Equal("TRANSPORTATION BILL", Ui.GetField<string>(challan, "tbilltext"));

                        // Only database errors may have been shown; a failed Owner cast or a
                        // missing setting would show up here.
                        foreach (string text in boxes.Texts)
                        {
                            output.WriteLine("message box: " + text);
                            Assert.DoesNotContain("cast", text, StringComparison.OrdinalIgnoreCase);
                            Assert.DoesNotContain("Object reference", text, StringComparison.OrdinalIgnoreCase);
                            Assert.DoesNotContain("MessageBoxAnswerer failed", text);
                        }
                        Assert.Equal(boxes.Texts.Count, boxes.Answers.Count(a => a == "OK"));

                        challan.Close();
                        login.Close();
                    }
                }
                finally
                {
                    Ui.CloseAllForms();
                }
            });
        }
    }
}
