/*
 * Shows the connection records returned by fillgdcon in the gdadcon grid for a signed-in admin.
 * From a row the admin can delete it, open Details.aspx for its order number, or start a status
 * change. The grid's edit command does not edit in place: it packs the row's key, user name and
 * status into Session["status"] and redirects to Updatestatus.aspx with page=Connection.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Connection : System.Web.UI.Page
{
    DataTable dt;
    DAL d = new DAL();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Admin"] != null)
        {
            if (!IsPostBack)
            {
                dt = d.fillgdcon();
                // An empty result shows "NO DATA TO SHOW" and leaves the grid unbound.
                if (dt.Rows.Count == 0)
                {
                    lblnodata.Text = "NO DATA TO SHOW";
                }
                else
                {
                    gdadcon.DataSource = dt;
                    gdadcon.DataBind();
                }
            }
        }
        else
        {
            Session["page"] = "Connection.aspx";
            Response.Redirect("~/Admin/LoginReq.aspx");
        }
    }
    protected void gdadcon_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // The row's DataKeys value becomes the first of the three space-separated parts that
        // Updatestatus reads back by position.
        string res = gdadcon.DataKeys[e.NewEditIndex].Value.ToString();
        Label unm = (Label)gdadcon.Rows[e.NewEditIndex].FindControl("lblunm");
        string username = unm.Text;
        ViewState["user"] = username;
        Label stat = (Label)gdadcon.Rows[e.NewEditIndex].FindControl("lblstatus");
        string status = stat.Text;
      
        Session["status"] = res + " " + username + " " + status;
        Response.Redirect("~/Admin/Updatestatus.aspx?page=Connection");
  
    
    }
 
    protected void gdadcon_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // Rows are deleted by the order number shown in lblono, and the grid is then rebound so
        // the removed row disappears.
        Label lono = (Label)gdadcon.Rows[e.RowIndex].FindControl("lblono");
        string ono = lono.Text;
        d.delgdcon(ono);
        gdadcon.DataSource = d.fillgdcon();
        gdadcon.DataBind();
    }
    protected void btndetails_Click(object sender, EventArgs e)
    {
        Button btnname = (Button)sender;
        // NamingContainer of a button in a template field is its GridViewRow, which gives the row
        // index for reading lblono.
        GridViewRow rw = (GridViewRow)btnname.NamingContainer;
        int row = rw.RowIndex;
        Label lblono = (Label)gdadcon.Rows[row].FindControl("lblono");
        string ono = lblono.Text;
        Response.Redirect("~/Admin/Details.aspx?ono=" + ono);
    }
    protected void btnlgout_Click(object sender, EventArgs e)
    {
        Session.Abandon();
        Response.Redirect("~/Admin/AdminLogin.aspx");
    }
}
