//------------------------------------------------------------------------------
// The controls that ucContact.ascx declares, as the code-behind sees them.
//------------------------------------------------------------------------------

namespace FTWebControl
{
    public partial class ucContact
    {
        protected global::System.Web.UI.WebControls.Label lblAdd1;
        protected global::System.Web.UI.WebControls.Label lblAdd2;
        protected global::System.Web.UI.WebControls.Label lblAdd3;
        protected global::System.Web.UI.WebControls.Label lblCountry;
        protected global::System.Web.UI.WebControls.Label lblState;
        protected global::System.Web.UI.WebControls.Label lblCity;
        protected global::System.Web.UI.WebControls.Label lblPin;
        protected global::System.Web.UI.WebControls.Label lblPhone;
        protected global::System.Web.UI.WebControls.Label lblPhoneOff;
        protected global::System.Web.UI.WebControls.Label lblMobile;
        protected global::System.Web.UI.WebControls.Label lblFax;
        protected global::System.Web.UI.WebControls.Label lblFaxOff;
        protected global::System.Web.UI.WebControls.Label lblEmail;
    }
}
