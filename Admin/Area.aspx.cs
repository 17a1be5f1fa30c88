/*
 * Lists areas in the gdar grid and lets a signed-in admin add an area with a pin, rename an area
 * and delete one. Each change is passed to a d method and followed by fillgd, which rebinds the
 * grid from selectarea. Without Session["Admin"], the page records "Area.aspx" in Session["page"]
 * and redirects to LoginReq.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Area : System.Web.UI.Page
{
    DAL d = new DAL();
    AREA_BAL arb = new AREA_BAL();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Admin"] != null)
        {
            // The grid is bound only on the first request; later postbacks rely on view state
            // until a handler rebinds.
            if (!IsPostBack)
            {
                fillgd();
            }
        }
        else
        {
            Session["page"] = "Area.aspx";
            Response.Redirect("~/Admin/LoginReq.aspx");
        }
    }

    protected void btaddar_Click(object sender, EventArgs e)
    {
        // Convert.ToInt64 throws a FormatException when the pin box is empty or not numeric, so
        // nothing is added in that case.
        arb.pin = Convert.ToInt64(txtpinar.Text);
        arb.arnm = txtaddar.Text;
        d.addarea(arb);
        fillgd();
    }
    public void fillgd()
    {
        gdar.DataSource = d.selectarea();
        gdar.DataBind();

    }
    protected void gdar_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // The rebind after setting EditIndex is what shows the row's edit template.
        gdar.EditIndex = e.NewEditIndex;
        fillgd();
    }
    protected void gdar_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        
        // The row's DataKeys value is the area id; the new name is read from the txtarnm textbox
        // in the edit template.
        long arid = Convert.ToInt64(gdar.DataKeys[e.RowIndex].Value.ToString());
        TextBox txt = (TextBox)gdar.Rows[e.RowIndex].FindControl("txtarnm");
        string ar = txt.Text;
        d.updtarea(arid, ar);
        // EditIndex -1 returns every row to display mode before the rebind.
        gdar.EditIndex = -1;
        fillgd();
        
    }
    protected void gdar_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        gdar.EditIndex = -1;
        fillgd();
    }
    protected void gdar_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        long arid = Convert.ToInt32(gdar.DataKeys[e.RowIndex].Value.ToString());
        d.delarea(arid);
        fillgd();
       
    }
    protected void btnlgout_Click(object sender, EventArgs e)
    {
        Session.Abandon();
        Response.Redirect("~/Admin/AdminLogin.aspx");
    }
    }
