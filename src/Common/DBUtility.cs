using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// Runs the ERP's queries on SQL Server, connected as LabelCreator.ini beside the program says.
    /// Values go in as parameters, never as text in the SQL. A failure puts its message in sError
    /// and gives an empty result.
    /// </summary>
    public static class DBUtility
    {
        /// <summary>
        /// The first column of each row, with @LastID and @ErpUser.
        /// </summary>
        public static List<string> RunSearchQuery(string sLastID, string sQuery, ref string sError, string sDBName, string sErpUser)
        {
            return Query(sDBName, sQuery, ref sError, "@LastID", sLastID, "@ErpUser", sErpUser).Select(row => row[0]).ToList();
        }

        /// <summary>
        /// The first column of the first row, with @LastID; "" when there is none.
        /// </summary>
        public static string RunDataQuery(string sLastID, string sQuery, ref string sError, string sDBName)
        {
            List<string[]> rows = Query(sDBName, sQuery, ref sError, "@LastID", sLastID);
            return rows.Count > 0 ? rows[0][0] : "";
        }

        /// <summary>
        /// The rows joined by '|' and their columns by ','; sVars, split on '|', gives @Var1 to
        /// @VarN.
        /// </summary>
        public static string RunRecoverQuery(string sDBName, string sQuery, string sVars, ref string sError)
        {
            string[] vars = sVars.Split('|');
            string[] parameters = new string[vars.Length * 2];
            for (int i = 0; i < vars.Length; i++)
            {
                parameters[i * 2] = "@Var" + (i + 1);
                parameters[i * 2 + 1] = vars[i];
            }
            return string.Join("|", Query(sDBName, sQuery, ref sError, parameters).Select(row => string.Join(",", row)));
        }

        public static bool CheckDatabaseExists(string sConnectionString)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(sConnectionString))
                {
                    con.Open();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// With no user name the connection uses Windows authentication.
        /// </summary>
        public static bool CheckDatabaseExists(string sServer, string sDBName, string sInstance, string sUser, string sPassword)
        {
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
            csb.DataSource = sInstance.Length > 0 ? sServer + "\\" + sInstance : sServer;
            csb.InitialCatalog = sDBName;
            csb.IntegratedSecurity = sUser.Length == 0;
            csb.UserID = sUser;
            csb.Password = sPassword;
            return CheckDatabaseExists(csb.ConnectionString);
        }

        /// <summary>
        /// A company's database name, when given, replaces the Initial Catalog of the settings.
        /// </summary>
        private static string GetConnectionString(string sDBName)
        {
            Configure config = new Configure(Application.StartupPath + "\\LabelCreator.ini");
            SqlConnectionStringBuilder csb;
            if (config._Settings == "1")
            {
                csb = new SqlConnectionStringBuilder();
                csb.DataSource = config._Instance.Length > 0 ? config._ServerName + "\\" + config._Instance : config._ServerName;
                csb.InitialCatalog = config._DBName;
                csb.IntegratedSecurity = config._Authentication == "Windows";
                if (config._Authentication == "SQL Server")
                {
                    csb.UserID = config._DBUser;
                    csb.Password = CryptUtility.Decrypt(config._DBPassword, "<encryption-key>");
                }
            }
            else
                csb = new SqlConnectionStringBuilder(config._ConnectionString);
            if (!string.IsNullOrEmpty(sDBName))
                csb.InitialCatalog = sDBName;
            return csb.ConnectionString;
        }

        /// <summary>
        /// Every row as text, a NULL as ""; parameters come as name, value pairs.
        /// </summary>
        private static List<string[]> Query(string sDBName, string sQuery, ref string sError, params string[] parameters)
        {
            List<string[]> rows = new List<string[]>();
            try
            {
                using (SqlConnection con = new SqlConnection(GetConnectionString(sDBName)))
                using (SqlCommand cmd = new SqlCommand(sQuery, con))
                {
                    for (int i = 0; i < parameters.Length; i += 2)
                        cmd.Parameters.AddWithValue(parameters[i], parameters[i + 1]);
                    con.Open();
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            string[] row = new string[rdr.FieldCount];
                            for (int i = 0; i < row.Length; i++)
                                row[i] = Convert.ToString(rdr.GetValue(i));
                            rows.Add(row);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                sError = ex.Message;
                rows.Clear();
            }
            return rows;
        }
    }
}
