/*
 * Builds a UserInfo that carries the WEBADMIN connection string from the connectionStrings section
 * of Web.config.
 */
using System.Configuration;

namespace iNetNetAUTH
{
    /// <summary>
    /// What the pages know of the signed-in user.
    /// </summary>
    public class UserInfo
    {
        public string WEBADMINConString;
    }

    public class CommonMethods
    {
        #region Methods
        public static UserInfo SetUserInfo(string strUserID)
        {
            UserInfo objUserInfo = new UserInfo();
            // A new object is built on each call; a missing WEBADMIN entry makes the indexer
            // return null, so this line throws.
            objUserInfo.WEBADMINConString = ConfigurationManager.ConnectionStrings["WEBADMIN"].ConnectionString;
            return objUserInfo;
        }
        #endregion
    }
}
