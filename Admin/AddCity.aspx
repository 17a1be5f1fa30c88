<%@ Page Language="C#" AutoEventWireup="true" CodeFile="AddCity.aspx.cs" Inherits="Admin_AddCity" %>
<html>
<head runat="server"><title>Cities</title></head>
<body>
<form id="form1" runat="server">
<a href="AdminLogin.aspx">Admin</a> <asp:Button ID="btnlgout" runat="server" Text="Logout" OnClick="btnlgout_Click" />
<h1>Cities</h1>
<p>City <asp:TextBox ID="txtaddct" runat="server" /> <asp:Button ID="btaddct" runat="server" Text="Add" OnClick="btaddct_Click" /></p>
<asp:GridView ID="gdct" runat="server" AutoGenerateColumns="false" DataKeyNames="ct_id" OnRowEditing="gdct_RowEditing"
    OnRowUpdating="gdct_RowUpdating" OnRowCancelingEdit="gdct_RowCancelingEdit" OnRowDeleting="gdct_RowDeleting">
    <Columns>
        <asp:TemplateField HeaderText="City">
            <ItemTemplate><%# Eval("ct_nm") %></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="txtctnm" runat="server" Text='<%# Eval("ct_nm") %>' /></EditItemTemplate>
        </asp:TemplateField>
        <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
</form>
</body>
</html>
