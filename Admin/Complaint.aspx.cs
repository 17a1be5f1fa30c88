/*
 * Shows the complaint records returned by fillgdcmp in the gdadcmp grid for a signed-in admin. A
 * row can be deleted, opened in Details2.aspx, or sent for a status change. For a status change,
 * the grid's edit command is used only to pack the row's order number, user name and status into
 * Session["status"] and redirect to Updatestatus.aspx, which splits that string back apart.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Complaint : System.Web.UI.Page
{
    DataTable dt;
    DAL d = new DAL();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Admin"] != null)
        {
            if (!IsPostBack)
            {
                dt = d.fillgdcmp();
                // With no rows, only the message is shown and the grid is left unbound.
                if (dt.Rows.Count == 0)
                {
                    lblnodata.Text = "NO DATA TO SHOW";
                }
                else
                {
                    gdadcmp.DataSource = dt;
                    gdadcmp.DataBind();
                }
            }
        }
        else
        {
            Session["page"] = "Complaint.aspx";
            Response.Redirect("~/Admin/LoginReq.aspx");
        }
    }
    protected void gdadcmp_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // Deletion is keyed by the order number shown in the row's lblono label, and the grid is
        // then rebound from a fresh fillgdcmp.
        Label lono = (Label)gdadcmp.Rows[e.RowIndex].FindControl("lblono");
        string ono = lono.Text;
        d.delgdcmp(ono);
        gdadcmp.DataSource = d.fillgdcmp();
        gdadcmp.DataBind();
    }
    protected void gdadcmp_RowEditing(object sender, GridViewEditEventArgs e)
    {
        string res = gdadcmp.DataKeys[e.NewEditIndex].Value.ToString();
        Label unm = (Label)gdadcmp.Rows[e.NewEditIndex].FindControl("lblunm");
        string username = unm.Text;
        Label stat = (Label)gdadcmp.Rows[e.NewEditIndex].FindControl("lblstatus");
        string status = stat.Text;

        // The three values are joined by single spaces, e.g. key "5", user "abc", status "Waiting"
        // give "5 abc Waiting"; the page query value tells Updatestatus which update to run.
        Session["status"] = res + " " + username + " " + status;
        Response.Redirect("~/Admin/Updatestatus.aspx?page=Complaint");
    }
    protected void btndetails_Click(object sender, EventArgs e)
    {
        Button btnname = (Button)sender;
        // The details button sits inside a template, so its NamingContainer is the GridViewRow,
        // which gives the index used to find that row's order number.
        GridViewRow rw = (GridViewRow)btnname.NamingContainer;
        int row = rw.RowIndex;
        Label lblono = (Label)gdadcmp.Rows[row].FindControl("lblono");
        string ono = lblono.Text;
        Response.Redirect("~/Admin/Details2.aspx?ono=" + ono);
    }
    protected void btnlgout_Click(object sender, EventArgs e)
    {
        Session.Abandon();
        Response.Redirect("~/Admin/AdminLogin.aspx");
    }
}
