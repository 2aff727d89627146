//------------------------------------------------------------------------------
// The controls that frmMyInfo.aspx declares, as the code-behind sees them.
//------------------------------------------------------------------------------

namespace FT.EndUserDetails
{
    public partial class MyInfo
    {
        protected global::System.Web.UI.WebControls.Menu MnuMyInfo;
        protected global::System.Web.UI.WebControls.MultiView MViewMyInfo;
        protected global::System.Web.UI.WebControls.Label lblClientId;
        protected global::System.Web.UI.WebControls.Label lblGroupId;
        protected global::System.Web.UI.WebControls.Label lblFName;
        protected global::System.Web.UI.WebControls.Label lblLName;
        protected global::System.Web.UI.WebControls.Label lblPAN;
        protected global::System.Web.UI.WebControls.Label lblOccupation;
        protected global::System.Web.UI.WebControls.Label lblDOB;
        protected global::System.Web.UI.WebControls.Label lbl1stAppFrm60;
        protected global::System.Web.UI.WebControls.Label lblKYCFlag;
        protected global::System.Web.UI.WebControls.Label lbl2ndAppFName;
        protected global::System.Web.UI.WebControls.Label lbl2ndAppLName;
        protected global::System.Web.UI.WebControls.Label lbl2ndAppPAN;
        protected global::System.Web.UI.WebControls.Label lbl2ndAppFrm60;
        protected global::System.Web.UI.WebControls.Label lbl3rdAppFName;
        protected global::System.Web.UI.WebControls.Label lbl3rdAppLName;
        protected global::System.Web.UI.WebControls.Label lbl3rdAppPAN;
        protected global::System.Web.UI.WebControls.Label lbl3rdAppFrm60;
        protected global::System.Web.UI.WebControls.Label lblGuardianFName;
        protected global::System.Web.UI.WebControls.Label lblGuardianLName;
        protected global::System.Web.UI.WebControls.Label lblGuardianPAN;
        protected global::System.Web.UI.WebControls.Label lblGuardianDOB;
        protected global::System.Web.UI.WebControls.Label lblGuardianAddress;
        protected global::System.Web.UI.WebControls.Label lblGuardianFrm60;
        protected global::System.Web.UI.WebControls.HiddenField hidSoleAppId;
        protected global::System.Web.UI.WebControls.HiddenField hid2ndAppId;
        protected global::System.Web.UI.WebControls.HiddenField hid3rdAppId;
        protected global::FTWebControl.ucContact usrContact;
        protected global::System.Web.UI.HtmlControls.HtmlTable tbMFDetails;
        protected global::System.Web.UI.WebControls.GridView gvMFDetails;
        protected global::System.Web.UI.WebControls.GridView gvBankDetails;
        protected global::System.Web.UI.WebControls.Label lblNomineeFName;
        protected global::System.Web.UI.WebControls.Label lblNomineeLName;
        protected global::System.Web.UI.WebControls.Label lblNomineeRelation;
        protected global::System.Web.UI.WebControls.Label lblNomineeDOB;
        protected global::System.Web.UI.WebControls.Label lblNomineeAddress;
        protected global::System.Web.UI.WebControls.Label lblPaymentMech;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblPayMechCode;
        protected global::System.Web.UI.WebControls.Label lblPayMechCodeVal;
        protected global::System.Web.UI.WebControls.Label lblUserCAMSPayMech;
    }
}
