<%@ Page Language="C#" AutoEventWireup="true" CodeFile="AdminLogin.aspx.cs" Inherits="Admin_AdminLogin" %>
<html>
<head runat="server"><title>Admin</title></head>
<body>
<form id="form1" runat="server">
<h1><asp:Label ID="lbluser" runat="server" /></h1>
<asp:Button ID="Button1" runat="server" Text="Logout" OnClick="Button1_Click" />
<ul>
<li><a href="AddCity.aspx">Cities</a></li>
<li><a href="Area.aspx">Areas</a></li>
<li><a href="Connection.aspx">Connections</a></li>
<li><a href="Complaint.aspx">Complaints</a></li>
<li><a href="Updatestatus.aspx">Status</a></li>
<li><a href="User.aspx">Residents and employees</a></li>
</ul>
</form>
</body>
</html>
