/*
 * Manages two user lists for a signed-in admin through a MultiView. View 0 shows the gdmvcr grid
 * filled from fillgdcr, and view 1 shows the gdmvce grid filled from fillgdce. The adcr and adce
 * buttons switch between the views and mark the active one with a white background, setting the
 * other to transparent. Deleting a row passes its DataKeys id to delresident or delemp and rebinds
 * that grid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_User : System.Web.UI.Page
{
    DAL d = new DAL();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Admin"] != null)
        {
            if (!IsPostBack)
            {
                mvadmin.ActiveViewIndex = 0;
                gdmvcr.DataSource = d.fillgdcr();
                gdmvcr.DataBind();
                // View 0 is active on first load, so its button starts highlighted.
                adcr.BackColor = System.Drawing.Color.White;
            }
        }
        else
        {
            Session["page"] = "User.aspx";
            Response.Redirect("~/Admin/LoginReq.aspx");
        }
    }
    protected void gdmvcr_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int crID = Convert.ToInt32(gdmvcr.DataKeys[e.RowIndex].Value.ToString());
        d.delresident(crID);
        gdmvcr.DataSource = d.fillgdcr();
        gdmvcr.DataBind();
    }
    protected void gdmvce_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int ceID = Convert.ToInt32(gdmvce.DataKeys[e.RowIndex].Value.ToString());
        d.delemp(ceID);
        gdmvce.DataSource = d.fillgdce();
        gdmvce.DataBind();
    }
    protected void adcr_Click(object sender, EventArgs e)
    {
        adcr.BackColor = System.Drawing.Color.White;
        adce.BackColor = System.Drawing.Color.Transparent;
        // gdmvcr is not rebound here; it keeps the rows from its last binding through view state.
        mvadmin.ActiveViewIndex = 0;
    }

    protected void adce_Click(object sender, EventArgs e)
    {
        adce.BackColor = System.Drawing.Color.White;
        adcr.BackColor = System.Drawing.Color.Transparent;
        mvadmin.ActiveViewIndex = 1;
        // gdmvce is filled only when its view is selected, so it stays empty until the first adce
        // click.
        gdmvce.DataSource = d.fillgdce();
        gdmvce.DataBind();
    }
    protected void btnlgout_Click(object sender, EventArgs e)
    {
        Session.Abandon();
        Response.Redirect("~/Admin/AdminLogin.aspx");
    }
}
