using System;
using System.Configuration;
using System.Data.SqlClient;

namespace TRANSPORTER
{
    /// <summary>
    /// Connection to the company database. The connection string is "DataLAccess" in App.config
    /// (connectionStrings). Callers call CreateConnection and then read SqlCon.ConnectionString.
    /// </summary>
    public class DataLAccess
    {
        public SqlConnection SqlCon { get; private set; }

        public void CreateConnection()
        {
            ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings["DataLAccess"];
            if (cs == null)
            {
                throw new ConfigurationErrorsException("Connection string DataLAccess is missing from the configuration file.");
            }
            SqlCon = new SqlConnection(cs.ConnectionString);
        }
    }
}
