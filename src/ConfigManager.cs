/*
 * Exposes two appSettings values from Web.config as raw strings, read again on each get. A missing
 * key yields null, and callers do any parsing.
 */
using System.Configuration;

namespace FT.iNetNet
{
    /// <summary>
    /// Site settings read from the appSettings of Web.config.
    /// </summary>
    public class ConfigManager
    {
        #region Properties
        public static string IS_LEGACY_WEBADMIN
        {
            get
            {
                return ConfigurationManager.AppSettings["IS_LEGACY_WEBADMIN"];
            }
        }

        public static string UD_VIEW_BANKDETAILS
        {
            get
            {
                return ConfigurationManager.AppSettings["UD_VIEW_BANKDETAILS"];
            }
        }
        #endregion
    }
}
