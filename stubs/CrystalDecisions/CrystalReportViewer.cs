// A plain stand-in for Crystal Reports' Windows Forms viewer (CrystalDecisions.Windows.Forms), which can't be had here.
// Written from the callers in src/Transporter (the REPORT forms and their designers): only the members they use.
// Given a ReportDocument as ReportSource, it shows the report's name and parameter values above a grid of the
// bound rows, and a grid for each subreport's rows below. The shown name, parameters and grids are readable.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType
    {
        None
    }

    public class CrystalReportViewer : UserControl
    {
        private readonly Label header;
        private readonly DataGridView rowsGrid;
        private readonly List<DataGridView> subreportGrids = new List<DataGridView>();
        private readonly Dictionary<string, string> shownParameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private string shownReportName;
        private object reportSource;

        public CrystalReportViewer()
        {
            rowsGrid = NewGrid();
            rowsGrid.Name = "rowsGrid";
            rowsGrid.Dock = DockStyle.Fill;
            header = new Label();
            header.Name = "header";
            header.AutoSize = false;
            header.Dock = DockStyle.Top;
            header.Padding = new Padding(4);
            header.Height = 0;
            // The fill control goes in first so that the docked header and subreport grids are laid out before it.
            Controls.Add(rowsGrid);
            Controls.Add(header);
        }

        public int ActiveViewIndex { get; set; }

        public bool ShowCloseButton { get; set; }

        public bool ShowLogo { get; set; }

        public bool ShowRefreshButton { get; set; }

        public ToolPanelViewType ToolPanelView { get; set; }

        // The report is read when it is assigned: set its data and parameters first, as the callers do.
        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                if (value != null && !(value is ReportDocument))
                {
                    throw new NotSupportedException("This Crystal Reports stand-in shows a ReportDocument only, not " + value.GetType().FullName + ".");
                }
                reportSource = value;
                ShowReport((ReportDocument)value);
            }
        }

        public string ShownReportName
        {
            get { return shownReportName; }
        }

        public IDictionary<string, string> ShownParameters
        {
            get { return new ReadOnlyDictionary<string, string>(shownParameters); }
        }

        public DataGridView RowsGrid
        {
            get { return rowsGrid; }
        }

        public IList<DataGridView> SubreportGrids
        {
            get { return subreportGrids.AsReadOnly(); }
        }

        private void ShowReport(ReportDocument doc)
        {
            SuspendLayout();
            foreach (DataGridView grid in subreportGrids)
            {
                Controls.Remove(grid);
                grid.Dispose();
            }
            subreportGrids.Clear();
            shownParameters.Clear();
            shownReportName = null;
            header.Text = "";
            header.Height = 0;
            Fill(rowsGrid, null);
            if (doc != null)
            {
                shownReportName = doc.ReportName;
                foreach (KeyValuePair<string, object> p in doc.ParameterValues)
                {
                    shownParameters[p.Key] = ReportText.Cell(p.Value);
                }
                List<string> lines = ReportText.HeaderLines(doc);
                header.Text = string.Join(Environment.NewLine, lines.ToArray());
                header.Height = lines.Count * header.Font.Height + header.Padding.Vertical + 4;
                Fill(rowsGrid, doc.Data);
                IList<ReportDocument> subs = doc.LoadedSubreports;
                for (int i = 0; i < subs.Count; i++)
                {
                    DataGridView grid = NewGrid();
                    grid.Name = "subreportGrid" + i;
                    grid.Dock = DockStyle.Bottom;
                    grid.Height = Math.Max(80, Height / 3);
                    Fill(grid, subs[i].Data);
                    subreportGrids.Add(grid);
                    Controls.Add(grid);
                }
            }
            ResumeLayout(true);
        }

        private static DataGridView NewGrid()
        {
            DataGridView grid = new DataGridView();
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.BackgroundColor = Color.White;
            return grid;
        }

        // The cells hold the same text the printed report shows.
        private static void Fill(DataGridView grid, DataTable table)
        {
            grid.Rows.Clear();
            grid.Columns.Clear();
            if (table == null || table.Columns.Count == 0)
            {
                return;
            }
            foreach (DataColumn column in table.Columns)
            {
                grid.Columns.Add(column.ColumnName, column.ColumnName);
            }
            foreach (DataRow row in table.Rows)
            {
                object[] cells = new object[table.Columns.Count];
                for (int c = 0; c < cells.Length; c++)
                {
                    cells[c] = ReportText.Cell(row[c]);
                }
                grid.Rows.Add(cells);
            }
            grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }
    }
}
