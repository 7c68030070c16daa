using System;
using System.Configuration;
using System.Data.SqlClient;

namespace TRANSPORTER
{
    /// <summary>
    /// Connection to the server's master database. The connection string is "DataGAccess" in
    /// App.config (connectionStrings). Callers call CreateConnection and then read
    /// SqlCon.ConnectionString.
    /// </summary>
    public class DataGAccess
    {
        public SqlConnection SqlCon { get; private set; }

        public void CreateConnection()
        {
            ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings["DataGAccess"];
            if (cs == null)
            {
                throw new ConfigurationErrorsException("Connection string DataGAccess is missing from the configuration file.");
            }
            SqlCon = new SqlConnection(cs.ConnectionString);
        }
    }
}
