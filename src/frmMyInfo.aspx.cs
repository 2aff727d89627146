/*
 * Shows the signed-in user's own profile as a read-only, menu-driven set of views. On the first
 * request only, Page_Load reads the user and group IDs from session. If the legacy admin setting
 * is "Y", it fills the page through ViewDetails and trims the menu according to configuration;
 * otherwise it redirects to the create-user page in view mode. ViewDetails runs one stored
 * procedure for the profile row and turns raw codes into display text through FormatDOB and
 * SetForm60Status. It then binds the bank grid and the MF grid, and each of these methods opens
 * its own DataFetcher from the connection string resolved for the session user. Menu clicks switch
 * views by item value, bank rows are reformatted as they bind, and every failure is logged rather
 * than rethrown.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using iNetNetAUTH;
using FT.iNetNet;
using FTWebControl;
using FT.GenericBL;
using System.Data.OleDb;
using GenericDBManipulation;

namespace FT.EndUserDetails
{
    public partial class MyInfo : FT.EndUserDetails.BasePage
    {
        #region Page Events
        /// <summary>
        /// All work happens on the first request; postbacks skip the lookup and rely on the
        /// controls keeping what was set here.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!Page.IsPostBack)
                {
                    // Selecting the first menu item and showing view 0 together keeps the
                    // highlighted tab and the visible panel in step on the first render.
                    MnuMyInfo.Items[0].Selected = true;
                    MViewMyInfo.ActiveViewIndex = 0;

                    string strUId = "";
                    string strGrpId = "";
                    // The portfolio flag starts "OFF" and flips to "ON" only when the MF
                    // configuration switch is true; the menu trimming below depends on it.
                    string strPortfolioFlg = "OFF";
                    string strIPOFlg = "OFF";

                    if (GenericConfigManager.MF_ACTIVE_STATUS == true)
                    {
                        strPortfolioFlg = "ON";
                    }
                    if (GenericConfigManager.IPO_ACTIVE_STATUS == true)
                    {
                        strIPOFlg = "ON";
                    }

                    // Convert.ToString of a missing session entry gives an empty string, so an
                    // absent session passes empty IDs to the stored procedure rather than failing
                    // here.
                    strUId = Convert.ToString(Session["UserID"]);
                    strGrpId = Convert.ToString(Session["GroupId"]);

                    if (ConfigManager.IS_LEGACY_WEBADMIN == "Y")
                    {
                        // Details are loaded before any menu items are removed; the removals below
                        // affect only the menu and the MF table's visibility.
                        ViewDetails(strUId, strGrpId);

                        if (strPortfolioFlg.Trim() == "OFF")
                        {
                            // Index 3 is removed twice because the first removal shifts the list
                            // up: with items 0–5, the first call drops item 3, old item 4 moves to
                            // 3, and the second call drops it. The menu needs at least five items,
                            // or the exception is caught and logged.
                            MnuMyInfo.Items.Remove(MnuMyInfo.Items[3]);
                            MnuMyInfo.Items.Remove(MnuMyInfo.Items[3]);
                            MnuMyInfo.Width = System.Web.UI.WebControls.Unit.Pixel(450);
                            tbMFDetails.Style.Add("display", "none");
                        }
                        if (ConfigManager.UD_VIEW_BANKDETAILS.Trim() == "OFF")
                        {
                            // This runs after any portfolio removals, but those only touched
                            // positions 3 and up, so index 2 is still the original third item
                            // either way.
                            MnuMyInfo.Items.Remove(MnuMyInfo.Items[2]);
                        }
                    }
                    else
                    {
                        // Passing false does not end the response, so no thread-abort exception is
                        // raised inside this try block.
                        Response.Redirect("~/UserInfo/frmCreateUser.aspx?mode=V", false);
                    }
                }
            }
            catch (Exception ex)
            {
                //Log the error
                LogWriter.WriteLog("EndUser/frmMyInfo.aspx", "Page_Load", ex.ToString());
            }
        }
        #endregion

        #region Custom Methods
        //This method is to view the client details
        private void ViewDetails(string strUserID, string strGroupID)
        {
            // The connection string comes from the session user, not from the strUserID parameter,
            // so both must refer to the same user for the result to make sense.
            try
            {
                string strConString = CommonMethods.SetUserInfo(Convert.ToString(Session["UserID"])).WEBADMINConString;
                string strErrDesc = "";
                string strSQL = "";
                int iError = 0;

                DataSet DS = new DataSet();
                DataFetcher objDF = new DataFetcher(strConString);

                // Each value is trimmed and its single quotes doubled so it stays one T-SQL string
                // literal, e.g. O'Neil becomes O''Neil.
                strSQL = "Exec stp_GetUserDetails '" + strUserID.Trim().Replace("'", "''") + "','" + strGroupID.Trim().Replace("'", "''") + "'";
                DS = objDF.ExecuteDataSet(strSQL, ref iError, ref strErrDesc);

                // A non-zero iError means the fetch failed and strErrDesc holds the reason; in
                // that case the labels keep their markup defaults.
                if (iError == 0)
                {
                    // Only the first row is read; with no rows every label stays at its default,
                    // but the MF grid is still bound below.
                    if (DS.Tables[0].Rows.Count > 0)
                    {
                        //ClientID
                        lblClientId.Text = DS.Tables[0].Rows[0]["sUserId"].ToString();
                        lblGroupId.Text = DS.Tables[0].Rows[0]["sGroupId"].ToString();
                        lblFName.Text = DS.Tables[0].Rows[0]["SAFName"].ToString();
                        lblLName.Text = DS.Tables[0].Rows[0]["SALName"].ToString();
                        lblPAN.Text = DS.Tables[0].Rows[0]["SAPAN"].ToString();
                        lblOccupation.Text = DS.Tables[0].Rows[0]["SAOccupation"].ToString();
                        lblDOB.Text = DS.Tables[0].Rows[0]["SADOB"].ToString();
                        // Empty dates skip FormatDOB, which would otherwise fail to find a
                        // separator and return an empty string anyway after logging an error.
                        if (lblDOB.Text.Trim() != "")
                        {
                            lblDOB.Text = FormatDOB(lblDOB.Text.Trim());
                        }

                        usrContact.lblAdd1Text = DS.Tables[0].Rows[0]["sAddress1"].ToString();
                        usrContact.lblAdd2Text = DS.Tables[0].Rows[0]["sAddress2"].ToString();
                        usrContact.lblAdd3Text = DS.Tables[0].Rows[0]["sAddress3"].ToString();
                        usrContact.lblCountryText = DS.Tables[0].Rows[0]["sCountry"].ToString();
                        usrContact.lblStateText = DS.Tables[0].Rows[0]["sState"].ToString();
                        usrContact.lblCityText = DS.Tables[0].Rows[0]["sCity"].ToString();
                        usrContact.lblPinText = DS.Tables[0].Rows[0]["sPIN"].ToString();
                        usrContact.lblPhoneText = DS.Tables[0].Rows[0]["sPhoneNo"].ToString();
                        usrContact.lblPhoneOffText = DS.Tables[0].Rows[0]["sPhoneNoOff"].ToString();
                        usrContact.lblMobileText = DS.Tables[0].Rows[0]["sMobile"].ToString();
                        usrContact.lblFaxText = DS.Tables[0].Rows[0]["sFax"].ToString();
                        usrContact.lblFaxOffText = DS.Tables[0].Rows[0]["sFaxOff"].ToString();
                        usrContact.lblEmailText = DS.Tables[0].Rows[0]["sEmail"].ToString();

                        // The three applicant IDs are kept in hidden fields on the page; only the
                        // sole applicant's ID is used here, to fetch bank rows.
                        hidSoleAppId.Value = DS.Tables[0].Rows[0]["sSoleAppId"].ToString();
                        hid2ndAppId.Value = DS.Tables[0].Rows[0]["s2ndAppId"].ToString();
                        hid3rdAppId.Value = DS.Tables[0].Rows[0]["s3rdAppId"].ToString();

                        // BindBankGrid opens and closes its own connection, so it runs
                        // independently of the DataFetcher still held in this method.
                        BindBankGrid(hidSoleAppId.Value);

                        lbl2ndAppFName.Text = DS.Tables[0].Rows[0]["A2FName"].ToString();
                        lbl2ndAppLName.Text = DS.Tables[0].Rows[0]["A2LName"].ToString();
                        lbl2ndAppPAN.Text = DS.Tables[0].Rows[0]["A2PAN"].ToString();

                        lbl3rdAppFName.Text = DS.Tables[0].Rows[0]["A3FName"].ToString();
                        lbl3rdAppLName.Text = DS.Tables[0].Rows[0]["A3LName"].ToString();
                        lbl3rdAppPAN.Text = DS.Tables[0].Rows[0]["A3PAN"].ToString();

                        lblGuardianFName.Text = DS.Tables[0].Rows[0]["sGuardianFName"].ToString();
                        lblGuardianLName.Text = DS.Tables[0].Rows[0]["sGuardianLName"].ToString();
                        lblGuardianPAN.Text = DS.Tables[0].Rows[0]["sGuardianPAN"].ToString();
                        
                        lblGuardianDOB.Text = DS.Tables[0].Rows[0]["sGuardianDOB"].ToString();
                        if (lblGuardianDOB.Text.Trim() != "")
                        {
                            lblGuardianDOB.Text = FormatDOB(lblGuardianDOB.Text.Trim());
                        }
                        else
                        {
                            // Both branches set the label, so an empty guardian date always ends
                            // up blank.
                            lblGuardianDOB.Text = "";
                        }
                        lblGuardianAddress.Text = DS.Tables[0].Rows[0]["sGuardianAddress"].ToString();
                        // SetForm60Status turns "Y"/"N" into "Yes"/"No"; the KYC flag below reuses
                        // it because it uses the same codes.
                        lblGuardianFrm60.Text = SetForm60Status(DS.Tables[0].Rows[0]["sGuardianForm60"].ToString());

                        lbl1stAppFrm60.Text = SetForm60Status(DS.Tables[0].Rows[0]["s1stAppForm60"].ToString());
                        lbl2ndAppFrm60.Text = SetForm60Status(DS.Tables[0].Rows[0]["s2ndAppForm60"].ToString());
                        lbl3rdAppFrm60.Text = SetForm60Status(DS.Tables[0].Rows[0]["s3rdAppForm60"].ToString());
                        lblKYCFlag.Text = SetForm60Status(DS.Tables[0].Rows[0]["sKYC"].ToString());

                        lblNomineeFName.Text = DS.Tables[0].Rows[0]["sNomineeFName"].ToString();
                        lblNomineeLName.Text = DS.Tables[0].Rows[0]["sNomineeLName"].ToString();
                        lblNomineeRelation.Text = DS.Tables[0].Rows[0]["sNomineeRelation"].ToString();
                        lblNomineeDOB.Text = DS.Tables[0].Rows[0]["sNomineeDOB"].ToString();
                        if (lblNomineeDOB.Text.Trim() != "")
                        {
                            lblNomineeDOB.Text = FormatDOB(lblNomineeDOB.Text.Trim());
                        }
                        lblNomineeAddress.Text = DS.Tables[0].Rows[0]["sNomineeAddress"].ToString();


                        string strPayMechVal = "";
                        // The code is trimmed before matching; an empty value shows "Default", and
                        // a code outside the listed letters leaves the label unchanged.
                        strPayMechVal = DS.Tables[0].Rows[0]["sPAYMEC"].ToString().Trim();
                        if (strPayMechVal == "")
                        {
                            lblPaymentMech.Text = "Default";
                        }
                        else if (strPayMechVal == "C")
                        {
                            lblPaymentMech.Text = "Cheque";
                        }
                        else if (strPayMechVal == "D")
                        {
                            lblPaymentMech.Text = "Direct Credit";
                        }
                        else if (strPayMechVal == "N")
                        {
                            lblPaymentMech.Text = "NEFT";
                        }
                        else if (strPayMechVal == "R")
                        {
                            lblPaymentMech.Text = "RTGS";
                        }
                        else if (strPayMechVal == "E")
                        {
                            lblPaymentMech.Text = "ECS";
                        }

                        // Only "N", "R" and "E" carry an extra code, so only they relabel the
                        // caption and show the value cell.
                        if (strPayMechVal == "N")
                        {
                            lblPayMechCode.InnerHtml = "NEFT Code";
                            // Setting display to an empty string clears the inline hiding so the
                            // element's normal display applies.
                            lblPayMechCode.Style.Add("display", "");
                            lblPayMechCodeVal.Style.Add("display", "");
                            lblPayMechCodeVal.Text = DS.Tables[0].Rows[0]["sPAYMECCode"].ToString();
                        }
                        else if (strPayMechVal == "R")
                        {
                            lblPayMechCode.InnerHtml = "RTGS Code";
                            lblPayMechCode.Style.Add("display", "");
                            lblPayMechCodeVal.Style.Add("display", "");
                            lblPayMechCodeVal.Text = DS.Tables[0].Rows[0]["sPAYMECCode"].ToString();
                        }
                        else if (strPayMechVal == "E")
                        {
                            lblPayMechCode.InnerHtml = "MICR Code";
                            lblPayMechCode.Style.Add("display", "");
                            lblPayMechCodeVal.Style.Add("display", "");
                            lblPayMechCodeVal.Text = DS.Tables[0].Rows[0]["sPAYMECCode"].ToString();
                        }
                        else
                        {
                            // Every other value, including empty, "C" and "D", hides both the
                            // caption and the value and clears the value text.
                            lblPayMechCode.Style.Add("display", "none");
                            lblPayMechCodeVal.Text = "";
                            lblPayMechCodeVal.Style.Add("display", "none");
                        }

                        string strUserCAMSPayMech = "";

                        strUserCAMSPayMech = DS.Tables[0].Rows[0]["sUSERCAMSPAYMEC"].ToString();

                        // The match is exact and case-sensitive with no trim, so anything other
                        // than "CHEQUE", including empty, shows "AutoMapping".
                        if (strUserCAMSPayMech == "CHEQUE")
                        {
                            lblUserCAMSPayMech.Text = "Cheque";
                        }
                        else
                        {
                            lblUserCAMSPayMech.Text = "AutoMapping";
                        }
                    }
                }
                else
                {
                    LogWriter.WriteLog("EndUser/frmMyInfo.aspx", "ViewDetails", strErrDesc.Trim());
                }                

                DS.Dispose();
                objDF.CloseConnection();

                // This call sits outside the iError check, so the MF grid is bound even when the
                // profile fetch failed or returned no rows.
                GetMFDetails(strUserID);
            }
            catch (Exception ex)
            {
                // An exception thrown before the MF call means that grid is not bound on this
                // request.
                LogWriter.WriteLog("EndUser/frmMyInfo.aspx", "ViewDetails", ex.ToString());
            }
        }
        #endregion

        #region Controls Events
        /// <summary>
        /// The item's Value, not its position, picks the view, so removing menu items in Page_Load
        /// does not misalign tabs and views.
        /// </summary>
        protected void MnuMyInfo_MenuItemClick(object sender, MenuEventArgs e)
        {
            try
            {
                // A non-numeric value throws FormatException, which is logged, and the current
                // view stays as it is.
                int iMenuIndex = Convert.ToInt32(e.Item.Value);
                MViewMyInfo.ActiveViewIndex = iMenuIndex;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLog("EndUser/frmMyInfo.aspx", "MnuMyInfo_MenuItemClick", ex.ToString());
            }
        }
        #endregion

        #region Other Functions
        /// <summary>
        /// Turns a day-month-year string into "dd-Mon-yyyy", e.g. "5/3/1980" becomes "05-Mar-1980".
        /// </summary>
        private string FormatDOB(string strDOB)
        {
            string strFormatDOB = "";


            try
            {
                // Slashes become dashes, so "/" and "-" separated dates are split the same way.
                strDOB = strDOB.Replace("/", "-");

                string strDate = "";
                string strMon = "";
                string strYear = "";

                // The day is everything before the first dash, padded to two digits: "5" becomes
                // "05". With no dash, IndexOf is -1 and Substring throws, which leads to an empty
                // result.
                strDate = strDOB.Substring(0, strDOB.IndexOf("-")).PadLeft(2, '0');

                int iMonLength = 0;
                // The month's length is the gap between the first and last dash: for "5-3-1980"
                // that is 3 − (1 + 1) = 1, giving "3", padded to "03". With only one dash the
                // length is negative and Substring throws.
                iMonLength = strDOB.LastIndexOf("-") - (strDOB.IndexOf("-") + 1);
                strMon = strDOB.Substring(strDOB.IndexOf("-") + 1, iMonLength).PadLeft(2, '0');

                // The year is everything after the last dash, so any trailing text, such as a time
                // part, is carried into the result.
                strYear = strDOB.Substring(strDOB.LastIndexOf("-") + 1);

                // Only "01" to "12" are replaced; any other month value passes through in its
                // padded numeric form.
                switch (strMon)
                {
                    case "01":
                        strMon = "Jan";
                        break;
                    case "02":
                        strMon = "Feb";
                        break;
                    case "03":
                        strMon = "Mar";
                        break;
                    case "04":
                        strMon = "Apr";
                        break;
                    case "05":
                        strMon = "May";
                        break;
                    case "06":
                        strMon = "Jun";
                        break;
                    case "07":
                        strMon = "Jul";
                        break;
                    case "08":
                        strMon = "Aug";
                        break;
                    case "09":
                        strMon = "Sep";
                        break;
                    case "10":
                        strMon = "Oct";
                        break;
                    case "11":
                        strMon = "Nov";
                        break;
                    case "12":
                        strMon = "Dec";
                        break;
                }

                strFormatDOB = strDate + "-" + strMon + "-" + strYear;
            }
            catch (Exception ex)
            {
                // Any parse failure yields an empty string, so the caller's label is blanked
                // rather than showing the raw date.
                strFormatDOB = "";
                LogWriter.WriteLog("EndUser/frmMyInfo.aspx", "FormatDOB", ex.ToString());
            }
            return strFormatDOB;
        }
        #endregion

        #region MF PORTFOLIO
        /// <summary>
        /// Binds every row of the first table returned for the user to gvMFDetails; an empty table
        /// still binds and clears the grid.
        /// </summary>
        private void GetMFDetails(string strUserID)
        {
            try
            {
                string strConString = CommonMethods.SetUserInfo(Convert.ToString(Session["UserID"])).WEBADMINConString;
                string strErrDesc = "";
                string strSQL = "";
                int iError = 0;

                DataFetcher objDF = new DataFetcher(strConString);
                DataSet DS = new DataSet();

                // Uses the same trim-and-double-quote quoting as the profile query.
                strSQL = "Exec stp_GetAdditionalContactDetails '" + strUserID.Trim().Replace("'", "''") + "' ";
                DS = objDF.ExecuteDataSet(strSQL, ref iError, ref strErrDesc);

                if (iError == 0)
                {
                    gvMFDetails.DataSource = DS.Tables[0];
                    gvMFDetails.DataBind();
                }
                else
                {
                    LogWriter.WriteLog("ADMIN/frmMyInfo.aspx", "ViewDetails", strErrDesc.Trim());
                }

                // The dataset is disposed only after DataBind, which has already copied the rows
                // into the grid.
                DS.Dispose();
                objDF.CloseConnection();

            }
            catch (Exception ex)
            {
                LogWriter.WriteLog("ADMIN/frmMyInfo.aspx", "GetMFDetails", ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Fills the bank grid for one applicant ID; gvBankDetails_RowDataBound reformats each row
        /// during the DataBind call.
        /// </summary>
        protected void BindBankGrid(string strSoleAppId)
        {
            try
            {
                string strConString = CommonMethods.SetUserInfo(Convert.ToString(Session["UserID"])).WEBADMINConString;
                string strErrDesc = "";
                string strSQL = "";
                int iError = 0;

                DataFetcher objDF = new DataFetcher(strConString);
                DataSet DS = new DataSet();

                // A null ID is treated as empty through ??, and its quotes are doubled; unlike the
                // other queries, the ID is not trimmed.
                strSQL = "Exec stp_GetUserBankDetails '" + (strSoleAppId ?? "").Replace("'", "''") + "'";
                DS = objDF.ExecuteDataSet(strSQL, ref iError, ref strErrDesc);

                if (iError == 0)
                {
                    // All rows of the first table are shown; formatting happens per row in the
                    // RowDataBound handler.
                    gvBankDetails.DataSource = DS.Tables[0];
                    gvBankDetails.DataBind();
                }
                else
                {
                    LogWriter.WriteLog("ADMIN/frmViewDetails.aspx", "BindGrid", strErrDesc.Trim());
                }
                DS.Dispose();
                objDF.CloseConnection();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLog("ADMIN/frmViewDetails.aspx", "BindGrid", ex.ToString().Trim());
            }
        }

        /// <summary>
        /// Maps a trimmed "Y" to "Yes" and "N" to "No"; empty and any other code give an empty
        /// string.
        /// </summary>
        private string SetForm60Status(string strGetStatus)
        {
            try
            {
                string strRetStatus = "";

                // A null argument makes Trim throw, which the catch turns into an empty string.
                // Callers pass DataRow values through ToString, and DBNull gives "" there.
                if (strGetStatus.Trim() == "")
                {
                    strRetStatus = "";
                }
                else if (strGetStatus.Trim() == "Y")
                {
                    strRetStatus = "Yes";
                }
                else if (strGetStatus.Trim() == "N")
                {
                    strRetStatus = "No";
                }

                return strRetStatus;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLog("ADMIN/frmViewDetails.aspx", "SetForm60Status", ex.ToString().Trim());
                return "";
            }
        }

        /// <summary>
        /// Cell positions 3 and 7 depend on the grid's column order in the markup; reordering
        /// columns means these indexes must change too.
        /// </summary>
        protected void gvBankDetails_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // A GridView renders an empty bound cell as "&nbsp;", so both forms are
                    // checked before a dash is put in its place.
                    if (e.Row.Cells[3].Text.Trim() == "" || e.Row.Cells[3].Text.Trim() == "&nbsp;")
                    {
                        // The leading non-breaking space keeps a gap before the dash in the
                        // rendered cell.
                        e.Row.Cells[3].Text = "&nbsp;--";
                    }

                    // Only a trimmed "Y" shows "Yes"; every other value, including empty or
                    // "&nbsp;", shows "No".
                    if (e.Row.Cells[7].Text.Trim() == "Y")
                    {
                        e.Row.Cells[7].Text = "Yes";
                    }
                    else
                    {
                        e.Row.Cells[7].Text = "No";
                    }
                }              
            }
            catch (Exception ex)
            {
                // A row with too few cells throws here. If cell 3 was already replaced, that
                // change stays, and the remaining cell is left as bound.
                LogWriter.WriteLog("frmMyInfo.aspx", "gvBankDetails_RowDataBound", ex.ToString().Trim());
            }
        }
    }
}
