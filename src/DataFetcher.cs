/*
 * Wraps one MariaDB connection, which ExecuteDataSet opens on first use and CloseConnection
 * closes. Each result comes back as a DataSet, and failures are reported through the ref arguments
 * rather than thrown.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace GenericDBManipulation
{
    /// <summary>
    /// Runs the pages' T-SQL procedure calls on MariaDB. "Exec stp_Name 'a','b'" is sent as
    /// "CALL stp_Name('a','b')", and the session keeps T-SQL's quoting (NO_BACKSLASH_ESCAPES).
    /// </summary>
    public class DataFetcher
    {
        private MySqlConnection objCon;

        public DataFetcher(string strConString)
        {
            objCon = new MySqlConnection(strConString);
        }

        #region Methods
        public DataSet ExecuteDataSet(string strSQL, ref int iError, ref string strErrDesc)
        {
            DataSet DS = new DataSet();
            try
            {
                if (objCon.State != ConnectionState.Open)
                {
                    objCon.Open();
                    // This runs only right after opening, so a reopened connection gets the mode
                    // again; appending keeps the server's other modes.
                    new MySqlCommand("SET SESSION sql_mode = CONCAT(@@sql_mode, ',NO_BACKSLASH_ESCAPES')", objCon).ExecuteNonQuery();
                }
                // For example, "Exec stp_Get 'a','b'" becomes "CALL stp_Get('a','b')" and "Exec
                // stp_X" becomes "CALL stp_X()"; other text is sent unchanged.
                strSQL = Regex.Replace(strSQL, @"^\s*Exec(?:ute)?\s+(\w+)\s*(.*?)\s*$", "CALL $1($2)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                new MySqlDataAdapter(strSQL, objCon).Fill(DS);
                iError = 0;
            }
            catch (Exception ex)
            {
                // On failure the returned DataSet may be empty or partly filled.
                iError = -1;
                strErrDesc = ex.Message;
            }
            return DS;
        }

        public void CloseConnection()
        {
            objCon.Close();
        }
        #endregion
    }
}
