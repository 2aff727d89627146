<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="frmMyInfo.aspx.cs" Inherits="FT.EndUserDetails.MyInfo" %>
<%@ Register TagPrefix="uc" TagName="Contact" Src="~/src/ucContact.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>My Info</title>
</head>
<body>
    <form id="frmMyInfo" runat="server">
        <asp:Menu ID="MnuMyInfo" runat="server" Orientation="Horizontal" Width="750px" OnMenuItemClick="MnuMyInfo_MenuItemClick">
            <Items>
                <asp:MenuItem Text="Personal Details" Value="0" />
                <asp:MenuItem Text="Contact Details" Value="1" />
                <asp:MenuItem Text="Bank Details" Value="2" />
                <asp:MenuItem Text="Nominee Details" Value="3" />
                <asp:MenuItem Text="Payment Details" Value="4" />
            </Items>
        </asp:Menu>
        <asp:MultiView ID="MViewMyInfo" runat="server">
            <asp:View ID="vwPersonal" runat="server">
                <table>
                    <tr><td>Client Id</td><td><asp:Label ID="lblClientId" runat="server" /></td></tr>
                    <tr><td>Group Id</td><td><asp:Label ID="lblGroupId" runat="server" /></td></tr>
                    <tr><td>First Name</td><td><asp:Label ID="lblFName" runat="server" /></td></tr>
                    <tr><td>Last Name</td><td><asp:Label ID="lblLName" runat="server" /></td></tr>
                    <tr><td>PAN</td><td><asp:Label ID="lblPAN" runat="server" /></td></tr>
                    <tr><td>Occupation</td><td><asp:Label ID="lblOccupation" runat="server" /></td></tr>
                    <tr><td>Date of Birth</td><td><asp:Label ID="lblDOB" runat="server" /></td></tr>
                    <tr><td>Form 60</td><td><asp:Label ID="lbl1stAppFrm60" runat="server" /></td></tr>
                    <tr><td>KYC</td><td><asp:Label ID="lblKYCFlag" runat="server" /></td></tr>
                    <tr><td>Second Applicant First Name</td><td><asp:Label ID="lbl2ndAppFName" runat="server" /></td></tr>
                    <tr><td>Second Applicant Last Name</td><td><asp:Label ID="lbl2ndAppLName" runat="server" /></td></tr>
                    <tr><td>Second Applicant PAN</td><td><asp:Label ID="lbl2ndAppPAN" runat="server" /></td></tr>
                    <tr><td>Second Applicant Form 60</td><td><asp:Label ID="lbl2ndAppFrm60" runat="server" /></td></tr>
                    <tr><td>Third Applicant First Name</td><td><asp:Label ID="lbl3rdAppFName" runat="server" /></td></tr>
                    <tr><td>Third Applicant Last Name</td><td><asp:Label ID="lbl3rdAppLName" runat="server" /></td></tr>
                    <tr><td>Third Applicant PAN</td><td><asp:Label ID="lbl3rdAppPAN" runat="server" /></td></tr>
                    <tr><td>Third Applicant Form 60</td><td><asp:Label ID="lbl3rdAppFrm60" runat="server" /></td></tr>
                    <tr><td>Guardian First Name</td><td><asp:Label ID="lblGuardianFName" runat="server" /></td></tr>
                    <tr><td>Guardian Last Name</td><td><asp:Label ID="lblGuardianLName" runat="server" /></td></tr>
                    <tr><td>Guardian PAN</td><td><asp:Label ID="lblGuardianPAN" runat="server" /></td></tr>
                    <tr><td>Guardian Date of Birth</td><td><asp:Label ID="lblGuardianDOB" runat="server" /></td></tr>
                    <tr><td>Guardian Address</td><td><asp:Label ID="lblGuardianAddress" runat="server" /></td></tr>
                    <tr><td>Guardian Form 60</td><td><asp:Label ID="lblGuardianFrm60" runat="server" /></td></tr>
                </table>
                <asp:HiddenField ID="hidSoleAppId" runat="server" />
                <asp:HiddenField ID="hid2ndAppId" runat="server" />
                <asp:HiddenField ID="hid3rdAppId" runat="server" />
            </asp:View>
            <asp:View ID="vwContact" runat="server">
                <uc:Contact ID="usrContact" runat="server" />
                <table id="tbMFDetails" runat="server">
                    <tr>
                        <td>
                            <asp:GridView ID="gvMFDetails" runat="server" AutoGenerateColumns="false">
                                <Columns>
                                    <asp:BoundField DataField="sAMC" HeaderText="AMC" />
                                    <asp:BoundField DataField="sFolioNo" HeaderText="Folio No" />
                                    <asp:BoundField DataField="sEmail" HeaderText="E-mail" />
                                    <asp:BoundField DataField="sMobile" HeaderText="Mobile" />
                                </Columns>
                            </asp:GridView>
                        </td>
                    </tr>
                </table>
            </asp:View>
            <asp:View ID="vwBank" runat="server">
                <asp:GridView ID="gvBankDetails" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvBankDetails_RowDataBound">
                    <Columns>
                        <asp:BoundField DataField="sBankName" HeaderText="Bank Name" />
                        <asp:BoundField DataField="sAccountNo" HeaderText="Account No" />
                        <asp:BoundField DataField="sAccountType" HeaderText="Account Type" />
                        <asp:BoundField DataField="sBranch" HeaderText="Branch" />
                        <asp:BoundField DataField="sCity" HeaderText="City" />
                        <asp:BoundField DataField="sIFSCCode" HeaderText="IFSC Code" />
                        <asp:BoundField DataField="sMICRCode" HeaderText="MICR Code" />
                        <asp:BoundField DataField="sDefaultAccount" HeaderText="Default Account" />
                    </Columns>
                </asp:GridView>
            </asp:View>
            <asp:View ID="vwNominee" runat="server">
                <table>
                    <tr><td>Nominee First Name</td><td><asp:Label ID="lblNomineeFName" runat="server" /></td></tr>
                    <tr><td>Nominee Last Name</td><td><asp:Label ID="lblNomineeLName" runat="server" /></td></tr>
                    <tr><td>Nominee Relation</td><td><asp:Label ID="lblNomineeRelation" runat="server" /></td></tr>
                    <tr><td>Nominee Date of Birth</td><td><asp:Label ID="lblNomineeDOB" runat="server" /></td></tr>
                    <tr><td>Nominee Address</td><td><asp:Label ID="lblNomineeAddress" runat="server" /></td></tr>
                </table>
            </asp:View>
            <asp:View ID="vwPayment" runat="server">
                <table>
                    <tr><td>Payment Mechanism</td><td><asp:Label ID="lblPaymentMech" runat="server" /></td></tr>
                    <tr><td><span id="lblPayMechCode" runat="server">Code</span></td><td><asp:Label ID="lblPayMechCodeVal" runat="server" /></td></tr>
                    <tr><td>CAMS Payment Mechanism</td><td><asp:Label ID="lblUserCAMSPayMech" runat="server" /></td></tr>
                </table>
            </asp:View>
        </asp:MultiView>
    </form>
</body>
</html>
