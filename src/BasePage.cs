using System.Web.UI;

namespace FT.EndUserDetails
{
    /// <summary>
    /// Base class of the end user pages.
    /// </summary>
    public class BasePage : Page
    {
    }
}
