// A plain stand-in for Crystal Reports' engine (CrystalDecisions.CrystalReports.Engine), which can't be had here.
// Written from the callers in src/Transporter: only the types and members they name. A report keeps the name of
// the file given to Load (the file itself is not read), the bound rows and the parameter values; the viewer shows
// them and PrintToPrinter writes them as text into the spool folder (see ReportSpool).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private string fileName;
        private DataTable dataSource;
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> parameterOrder = new List<string>();
        private Subreports subreports;
        private readonly PrintOptions printOptions = new PrintOptions();
        private ReportDefinition reportDefinition;
        private DataDefinition dataDefinition;

        public ReportDocument()
        {
        }

        // The layout file is not read: only its path (and so the report's name) is kept.
        public virtual void Load(string filename)
        {
            fileName = filename;
        }

        public virtual void SetDataSource(DataTable dataTable)
        {
            dataSource = dataTable;
        }

        public virtual void SetParameterValue(string name, object val)
        {
            if (!parameters.ContainsKey(name))
            {
                parameterOrder.Add(name);
            }
            parameters[name] = val;
        }

        public Subreports Subreports
        {
            get
            {
                if (subreports == null)
                {
                    subreports = new Subreports();
                }
                return subreports;
            }
        }

        public PrintOptions PrintOptions
        {
            get { return printOptions; }
        }

        public ReportDefinition ReportDefinition
        {
            get
            {
                if (reportDefinition == null)
                {
                    reportDefinition = new ReportDefinition();
                }
                return reportDefinition;
            }
        }

        public DataDefinition DataDefinition
        {
            get
            {
                if (dataDefinition == null)
                {
                    dataDefinition = new DataDefinition();
                }
                return dataDefinition;
            }
        }

        // Writes one print job (the report's text) into the spool folder.
        public virtual void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            ReportSpool.Write(this, nCopies, collated, startPageN, endPageN);
        }

        // Unloads the report: the data and parameter values are dropped.
        public virtual void Close()
        {
            fileName = null;
            dataSource = null;
            parameters.Clear();
            parameterOrder.Clear();
            subreports = null;
        }

        // The report's name: the loaded file's name without folder and extension
        // (either slash, since the callers give Windows paths), else the class name.
        internal string ReportName
        {
            get
            {
                if (string.IsNullOrEmpty(fileName))
                {
                    return GetType().Name;
                }
                string name = fileName.Substring(Math.Max(fileName.LastIndexOf('\\'), fileName.LastIndexOf('/')) + 1);
                if (name.EndsWith(".rpt", StringComparison.OrdinalIgnoreCase))
                {
                    name = name.Substring(0, name.Length - 4);
                }
                return name;
            }
        }

        internal DataTable Data
        {
            get { return dataSource; }
        }

        internal IList<KeyValuePair<string, object>> ParameterValues
        {
            get
            {
                List<KeyValuePair<string, object>> list = new List<KeyValuePair<string, object>>();
                foreach (string name in parameterOrder)
                {
                    list.Add(new KeyValuePair<string, object>(name, parameters[name]));
                }
                return list;
            }
        }

        internal IList<ReportDocument> LoadedSubreports
        {
            get { return subreports == null ? new List<ReportDocument>() : subreports.Loaded; }
        }
    }

    public class ReportClass : ReportDocument
    {
        private string resourceName;
        private bool newGenerator;
        private string fullResourceName;

        public virtual string ResourceName
        {
            get { return resourceName; }
            set { resourceName = value; }
        }

        public virtual bool NewGenerator
        {
            get { return newGenerator; }
            set { newGenerator = value; }
        }

        public virtual string FullResourceName
        {
            get { return fullResourceName; }
            set { fullResourceName = value; }
        }
    }

    // There is no layout to say how many subreports a report holds, so each index asked for is one.
    public class Subreports
    {
        private readonly List<ReportDocument> items = new List<ReportDocument>();

        public ReportDocument this[int index]
        {
            get
            {
                if (index < 0)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                while (items.Count <= index)
                {
                    items.Add(new ReportDocument());
                }
                return items[index];
            }
        }

        internal IList<ReportDocument> Loaded
        {
            get { return items; }
        }
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; }
    }

    public class ReportDefinition
    {
        private readonly Sections sections = new Sections();

        public Sections Sections
        {
            get { return sections; }
        }
    }

    public class Sections
    {
        private readonly List<Section> items = new List<Section>();

        public Section this[int index]
        {
            get
            {
                if (index < 0)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                while (items.Count <= index)
                {
                    items.Add(new Section());
                }
                return items[index];
            }
        }
    }

    public class Section
    {
    }

    public class DataDefinition
    {
        private readonly ParameterFieldDefinitions parameterFields = new ParameterFieldDefinitions();

        public ParameterFieldDefinitions ParameterFields
        {
            get { return parameterFields; }
        }
    }

    public class ParameterFieldDefinitions
    {
        private readonly List<ParameterFieldDefinition> items = new List<ParameterFieldDefinition>();

        public ParameterFieldDefinition this[int index]
        {
            get
            {
                if (index < 0)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                while (items.Count <= index)
                {
                    items.Add(new ParameterFieldDefinition());
                }
                return items[index];
            }
        }
    }

    public class ParameterFieldDefinition : CrystalDecisions.Shared.IParameterField
    {
    }
}
