<%@ Page Language="C#" AutoEventWireup="true" CodeFile="User.aspx.cs" Inherits="Admin_User" %>
<html>
<head runat="server"><title>Residents and employees</title></head>
<body>
<form id="form1" runat="server">
<a href="AdminLogin.aspx">Admin</a> <asp:Button ID="btnlgout" runat="server" Text="Logout" OnClick="btnlgout_Click" />
<p><asp:Button ID="adcr" runat="server" Text="Residents" OnClick="adcr_Click" />
<asp:Button ID="adce" runat="server" Text="Employees" OnClick="adce_Click" /></p>
<asp:MultiView ID="mvadmin" runat="server">
    <asp:View runat="server">
        <asp:GridView ID="gdmvcr" runat="server" DataKeyNames="cr_id" OnRowDeleting="gdmvcr_RowDeleting">
            <Columns><asp:CommandField ShowDeleteButton="true" /></Columns>
        </asp:GridView>
    </asp:View>
    <asp:View runat="server">
        <asp:GridView ID="gdmvce" runat="server" DataKeyNames="ce_id" OnRowDeleting="gdmvce_RowDeleting">
            <Columns><asp:CommandField ShowDeleteButton="true" /></Columns>
        </asp:GridView>
    </asp:View>
</asp:MultiView>
</form>
</body>
</html>
