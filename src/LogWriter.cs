using System;
using System.Configuration;
using System.IO;

namespace FT.GenericBL
{
    /// <summary>
    /// Appends one dated line a call to the log file named by the LogFile setting, relative to the
    /// site's root.
    /// </summary>
    public class LogWriter
    {
        private static readonly object objLock = new object();

        #region Methods
        public static void WriteLog(string strPage, string strMethod, string strMessage)
        {
            string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["LogFile"]);
            string strLine = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " | " + strPage + " | " + strMethod + " | " + strMessage + Environment.NewLine;

            lock (objLock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(strPath));
                File.AppendAllText(strPath, strLine);
            }
        }
        #endregion
    }
}
