/*
 * Binds the service request whose number arrives as the ono query value to dvdetails for a
 * signed-in admin, and sends anyone else to the sign-in form.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Admin_Details : System.Web.UI.Page
{
    DAL d = new DAL();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Admin"] != null)
        {
            dvdetails.DataSource = d.details(Request.QueryString["ono"]);
            dvdetails.DataBind();
        }
        else
        {
            // LoginReq returns to the Connection list after sign-in, not to this details page.
            Session["page"] = "Connection.aspx";
            Response.Redirect("~/Admin/LoginReq.aspx");
        }
    }
    protected void btnlgout_Click(object sender, EventArgs e)
    {
        Session.Abandon();
        Response.Redirect("~/Admin/AdminLogin.aspx");
    }
}
