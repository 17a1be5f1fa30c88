<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Details2.aspx.cs" Inherits="Admin_Details2" %>
<html>
<head runat="server"><title>Details</title></head>
<body>
<form id="form1" runat="server">
<a href="AdminLogin.aspx">Admin</a> <a href="Complaint.aspx">Complaints</a>
<asp:Button ID="btnlgout" runat="server" Text="Logout" OnClick="btnlgout_Click" />
<asp:DetailsView ID="dvdetails" runat="server" />
</form>
</body>
</html>
