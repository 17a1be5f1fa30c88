/*
 * Handles admin sign-in by sending the typed name and password to adminlogin and showing its reply
 * in lbllogin.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Admin_Adminhome : System.Web.UI.Page
{
    DAL d = new DAL();
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    protected void btnlogin_Click(object sender, EventArgs e)
    {
        string u = txtunm.Text;
        string p = txtpass.Text;
       
        string res = d.adminlogin(u, p);
  
        lbllogin.Visible = true;
        lbllogin.Text = res;
        string rs = "welcome  " + txtunm.Text;
        // Sign-in succeeds only when the reply is exactly "welcome  " (two spaces) plus the typed
        // name, e.g. "welcome  admin"; any other reply just stays visible as the message.
        if (res == rs)
        {
            Session["Admin"] = txtunm.Text;
            Response.Redirect("~/Admin/AdminLogin.aspx");
        }
    }
}
