/*
 * Reads two appSettings switches from Web.config as bools, again on each get.
 */
using System;
using System.Configuration;

namespace FT.GenericBL
{
    /// <summary>
    /// Module switches read from the appSettings of Web.config.
    /// </summary>
    public class GenericConfigManager
    {
        #region Properties
        public static bool MF_ACTIVE_STATUS
        {
            get
            {
                // Convert.ToBoolean gives false for a missing key, ignores case and surrounding
                // spaces, and throws FormatException for any other text.
                return Convert.ToBoolean(ConfigurationManager.AppSettings["MF_ACTIVE_STATUS"]);
            }
        }

        public static bool IPO_ACTIVE_STATUS
        {
            get
            {
                return Convert.ToBoolean(ConfigurationManager.AppSettings["IPO_ACTIVE_STATUS"]);
            }
        }
        #endregion
    }
}
