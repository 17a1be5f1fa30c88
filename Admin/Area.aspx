<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Area.aspx.cs" Inherits="Admin_Area" %>
<html>
<head runat="server"><title>Areas</title></head>
<body>
<form id="form1" runat="server">
<a href="AdminLogin.aspx">Admin</a> <asp:Button ID="btnlgout" runat="server" Text="Logout" OnClick="btnlgout_Click" />
<h1>Areas</h1>
<p>Area <asp:TextBox ID="txtaddar" runat="server" /> Pin <asp:TextBox ID="txtpinar" runat="server" />
<asp:Button ID="btaddar" runat="server" Text="Add" OnClick="btaddar_Click" /></p>
<asp:GridView ID="gdar" runat="server" AutoGenerateColumns="false" DataKeyNames="ar_id" OnRowEditing="gdar_RowEditing"
    OnRowUpdating="gdar_RowUpdating" OnRowCancelingEdit="gdar_RowCancelingEdit" OnRowDeleting="gdar_RowDeleting">
    <Columns>
        <asp:TemplateField HeaderText="Area">
            <ItemTemplate><%# Eval("ar_nm") %></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="txtarnm" runat="server" Text='<%# Eval("ar_nm") %>' /></EditItemTemplate>
        </asp:TemplateField>
        <asp:BoundField DataField="ar_pin" HeaderText="Pin" ReadOnly="true" />
        <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
</form>
</body>
</html>
