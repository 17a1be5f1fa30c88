/*
 * Checks the name and password through DAL.adminlogin and shows its message; on success it stores
 * the name in Session "Admin" and returns to the page the guard recorded.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Admin_LoginReq : System.Web.UI.Page
{
    DAL d = new DAL();
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    protected void btnlogin_Click(object sender, EventArgs e)
    {
        string res = d.adminlogin(txtunm.Text, txtpass.Text);
        lbllogin.Visible = true;
        lbllogin.Text = res;
        // The DAL greeting has two spaces after welcome, so the two texts must stay identical or
        // sign-in never succeeds.
        if (res == "welcome  " + txtunm.Text)
        {
            Session["Admin"] = txtunm.Text;
            // Session "page" is the page that sent the visitor here.
            Response.Redirect("~/Admin/" + Session["page"]);
        }
    }
}
