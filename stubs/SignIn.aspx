<%-- Stand-in for the product's sign-in service, which is not rebuilt: it puts the typed
     User ID and Group ID into the session keys that the My Info page reads. --%>
<%@ Page Language="C#" %>
<script runat="server">
    protected void btnSignIn_Click(object sender, EventArgs e)
    {
        Session["UserID"] = txtUserID.Text;
        Session["GroupId"] = txtGroupID.Text;
        Response.Redirect("~/src/frmMyInfo.aspx");
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Sign in</title>
</head>
<body>
    <form id="frmSignIn" runat="server">
        User ID <asp:TextBox ID="txtUserID" runat="server" />
        Group ID <asp:TextBox ID="txtGroupID" runat="server" />
        <asp:Button ID="btnSignIn" runat="server" Text="Sign in" OnClick="btnSignIn_Click" />
    </form>
</body>
</html>
