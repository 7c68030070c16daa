using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace TRANSPORTER.REPORT
{
    /// <summary>
    /// A loaded report holds a report engine job and its temporary files until it is closed and
    /// disposed. A report form releases the report its viewer shows when the form closes.
    /// </summary>
    public static class ShownReport
    {
        public static void ReleaseOnClose(Form form, CrystalReportViewer viewer)
        {
            form.FormClosed += (s, e) =>
            {
                ReportDocument report = viewer.ReportSource as ReportDocument;
                viewer.ReportSource = null;
                if (report != null)
                {
                    report.Close();
                    report.Dispose();
                }
            };
        }
    }
}
