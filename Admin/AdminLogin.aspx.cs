/*
 * Shows a welcome label built from Session["Admin"], or sends a visitor without it to
 * Adminhome.aspx; the button abandons the session and also returns to Adminhome.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_AdminLogin : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Admin"] != null)
        {
            lbluser.Text = "Welcome  " + Session["Admin"].ToString();
        }
        else
        {
            Response.Redirect("~/Admin/Adminhome.aspx");
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Session.Abandon();
        Response.Redirect("~/Admin/Adminhome.aspx");
    }
}
