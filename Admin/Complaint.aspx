<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Complaint.aspx.cs" Inherits="Admin_Complaint" %>
<html>
<head runat="server"><title>Complaints</title></head>
<body>
<form id="form1" runat="server">
<a href="AdminLogin.aspx">Admin</a> <asp:Button ID="btnlgout" runat="server" Text="Logout" OnClick="btnlgout_Click" />
<h1>Complaints</h1>
<asp:Label ID="lblnodata" runat="server" />
<asp:GridView ID="gdadcmp" runat="server" AutoGenerateColumns="false" DataKeyNames="sev_ono" OnRowEditing="gdadcmp_RowEditing"
    OnRowDeleting="gdadcmp_RowDeleting">
    <Columns>
        <asp:TemplateField HeaderText="Order"><ItemTemplate><asp:Label ID="lblono" runat="server" Text='<%# Eval("sev_ono") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Resident"><ItemTemplate><asp:Label ID="lblunm" runat="server" Text='<%# Eval("cr_unm") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Status"><ItemTemplate><asp:Label ID="lblstatus" runat="server" Text='<%# Eval("sev_status") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Button ID="btndetails" runat="server" Text="Details" OnClick="btndetails_Click" /></ItemTemplate></asp:TemplateField>
        <asp:CommandField ShowEditButton="true" EditText="Change status" ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
</form>
</body>
</html>
