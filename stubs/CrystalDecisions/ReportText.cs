// A plain stand-in for Crystal Reports' rendering and printing, which can't be had here.
// A report is shown and printed as its name, its parameter values and its bound rows (then each subreport's rows).
// PrintToPrinter writes that text as one new file per print job into the spool folder named by the
// appSettings key "CrystalSpoolFolder" of the running program's config (a relative folder is taken from the current
// folder; default: <temp>/CrystalSpool).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>
    /// Turns a report into plain text and files it as a print job. ReportSpool.Write puts a header
    /// (printer, copies, pages, time) above ReportText.Render's text, which is the name, the
    /// parameters and each table. It then creates the file under a new name, with a fresh counter
    /// value on every try.
    /// </summary>
    internal static class ReportText
    {
        // The report's name, then one "NAME: value" line per parameter, in the order they were first set.
        internal static List<string> HeaderLines(ReportDocument doc)
        {
            List<string> lines = new List<string>();
            lines.Add(doc.ReportName);
            foreach (KeyValuePair<string, object> p in doc.ParameterValues)
            {
                lines.Add(p.Key + ": " + Cell(p.Value));
            }
            return lines;
        }

        internal static string Cell(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return "";
            }
            if (value is DateTime)
            {
                DateTime d = (DateTime)value;
                return d.TimeOfDay == TimeSpan.Zero ? d.ToString("d", CultureInfo.CurrentCulture) : d.ToString(CultureInfo.CurrentCulture);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        internal static string Render(ReportDocument doc)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string line in HeaderLines(doc))
            {
                sb.AppendLine(line);
            }
            sb.AppendLine();
            AppendTable(sb, doc.Data);
            IList<ReportDocument> subs = doc.LoadedSubreports;
            for (int i = 0; i < subs.Count; i++)
            {
                sb.AppendLine();
                sb.AppendLine("Subreport " + i);
                AppendTable(sb, subs[i].Data);
            }
            return sb.ToString();
        }

        // Columns left-aligned to their widest cell, two spaces apart.
        private static void AppendTable(StringBuilder sb, DataTable table)
        {
            if (table == null)
            {
                sb.AppendLine("(no data)");
                return;
            }
            int n = table.Columns.Count;
            string[][] cells = new string[table.Rows.Count + 1][];
            int[] width = new int[n];
            cells[0] = new string[n];
            for (int c = 0; c < n; c++)
            {
                cells[0][c] = table.Columns[c].ColumnName;
                width[c] = cells[0][c].Length;
            }
            for (int r = 0; r < table.Rows.Count; r++)
            {
                cells[r + 1] = new string[n];
                for (int c = 0; c < n; c++)
                {
                    string s = Cell(table.Rows[r][c]);
                    cells[r + 1][c] = s;
                    width[c] = Math.Max(width[c], s.Length);
                }
            }
            for (int r = 0; r < cells.Length; r++)
            {
                StringBuilder line = new StringBuilder();
                for (int c = 0; c < n; c++)
                {
                    line.Append(c < n - 1 ? cells[r][c].PadRight(width[c] + 2) : cells[r][c]);
                }
                sb.AppendLine(line.ToString().TrimEnd());
                if (r == 0)
                {
                    line.Length = 0;
                    for (int c = 0; c < n; c++)
                    {
                        line.Append(new string('-', width[c])).Append(c < n - 1 ? "  " : "");
                    }
                    sb.AppendLine(line.ToString());
                }
            }
            sb.AppendLine("(" + table.Rows.Count + (table.Rows.Count == 1 ? " row)" : " rows)"));
        }
    }

    internal static class ReportSpool
    {
        internal const string FolderSetting = "CrystalSpoolFolder";

        private static int jobCounter;

        // The setting's folder (a relative one is taken from the current folder, the program's run folder), else <temp>/CrystalSpool.
        internal static string Folder
        {
            get
            {
                string folder = ConfigurationManager.AppSettings[FolderSetting];
                if (string.IsNullOrEmpty(folder))
                {
                    return Path.Combine(Path.GetTempPath(), "CrystalSpool");
                }
                folder = Environment.ExpandEnvironmentVariables(folder);
                return Path.GetFullPath(folder);
            }
        }

        internal static string Write(ReportDocument doc, int nCopies, bool collated, int startPageN, int endPageN)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Printer: " + (string.IsNullOrEmpty(doc.PrintOptions.PrinterName) ? "(default)" : doc.PrintOptions.PrinterName));
            // Crystal Reports prints the requested number of copies and only the requested pages.
            // Here the job is written once and whole, and the copy count and page range only
            // appear in the header.
            sb.AppendLine("Copies: " + nCopies + (collated ? " (collated)" : ""));
            sb.AppendLine("Pages: " + (startPageN == 0 && endPageN == 0 ? "all" : startPageN + "-" + endPageN));
            sb.AppendLine("Printed: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            sb.AppendLine();
            sb.Append(ReportText.Render(doc));

            string folder = Folder;
            Directory.CreateDirectory(folder);
            string name = doc.ReportName;
            foreach (char ch in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(ch, '_');
            }
            byte[] bytes = new UTF8Encoding(false).GetBytes(sb.ToString());
            while (true)
            {
                string path = Path.Combine(folder, string.Format(CultureInfo.InvariantCulture, "{0:yyyyMMdd-HHmmss-fff}-{1}-{2}-{3}.txt",
                    DateTime.Now, System.Diagnostics.Process.GetCurrentProcess().Id, Interlocked.Increment(ref jobCounter), name));
                try
                {
                    using (FileStream fs = new FileStream(path, FileMode.CreateNew, FileAccess.Write))
                    {
                        fs.Write(bytes, 0, bytes.Length);
                    }
                    return path;
                }
                catch (IOException)
                {
                    if (!File.Exists(path))
                    {
                        throw;
                    }
                }
            }
        }
    }
}
