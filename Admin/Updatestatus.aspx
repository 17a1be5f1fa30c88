<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Updatestatus.aspx.cs" Inherits="Admin_Updatestatus" %>
<html>
<head runat="server"><title>Status</title></head>
<body>
<form id="form1" runat="server">
<a href="AdminLogin.aspx">Admin</a> <asp:Button ID="btnlgout" runat="server" Text="Logout" OnClick="btnlgout_Click" />
<h1>Status</h1>
<asp:Label ID="lblsuccess" runat="server" /> <asp:Label ID="lblnodata" runat="server" />
<asp:Panel ID="gdpanel" runat="server">
<asp:GridView ID="gdadviewstatus" runat="server" AutoGenerateColumns="false" DataKeyNames="sev_ono"
    OnRowEditing="gdadviewstatus_RowEditing" OnRowDataBound="gdadviewstatus_RowDataBound">
    <Columns>
        <asp:TemplateField HeaderText="Order"><ItemTemplate><asp:Label ID="lblverono" runat="server" Text='<%# Eval("sev_ono") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Resident"><ItemTemplate><asp:Label ID="lblverunm" runat="server" Text='<%# Eval("cr_unm") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Service"><ItemTemplate><asp:Label ID="lblverser" runat="server" Text='<%# Eval("sev_ser") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Document"><ItemTemplate><asp:Label ID="lblverdoc" runat="server" Text='<%# Eval("sev_doc") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Start"><ItemTemplate><asp:Label ID="lblverstart" runat="server" Text='<%# Eval("sev_start") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Due"><ItemTemplate><asp:Label ID="lblvercpltn" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Status"><ItemTemplate><asp:Label ID="lblverstatus" runat="server" Text='<%# Eval("sev_status") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Employee"><ItemTemplate><asp:Label ID="lblverceunm" runat="server" Text='<%# Eval("ce_unm") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Button ID="action" runat="server" Text="Action" OnClick="action_Click" /></ItemTemplate></asp:TemplateField>
        <asp:CommandField ShowEditButton="true" ButtonType="Button" />
    </Columns>
</asp:GridView>
</asp:Panel>
<asp:Panel ID="Panel1" runat="server" Visible="false">
<p>Order <asp:Label ID="lblono" runat="server" /> of <asp:Label ID="lblunm" runat="server" />: <asp:Label ID="lblstatus" runat="server" /></p>
<asp:DropDownList ID="ddlupdtstatus" runat="server">
    <asp:ListItem>Waiting</asp:ListItem>
    <asp:ListItem>Approved</asp:ListItem>
    <asp:ListItem>Under-Progress</asp:ListItem>
    <asp:ListItem>Complete</asp:ListItem>
</asp:DropDownList>
<asp:Button ID="Button1" runat="server" Text="Update" OnClick="Button1_Click" />
</asp:Panel>
</form>
</body>
</html>
