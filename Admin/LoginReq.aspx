<%@ Page Language="C#" AutoEventWireup="true" CodeFile="LoginReq.aspx.cs" Inherits="Admin_LoginReq" %>
<html>
<head runat="server"><title>Sign-in required</title></head>
<body>
<form id="form1" runat="server">
<h1>Please sign in to go on</h1>
<p>Username <asp:TextBox ID="txtunm" runat="server" /></p>
<p>Password <asp:TextBox ID="txtpass" runat="server" TextMode="Password" /></p>
<asp:Button ID="btnlogin" runat="server" Text="Login" OnClick="btnlogin_Click" />
<asp:Label ID="lbllogin" runat="server" Visible="false" />
</form>
</body>
</html>
