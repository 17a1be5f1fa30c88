/*
 * Lists cities in the gdct grid and lets a signed-in admin add, rename and delete them. Each
 * change goes to a d method and then through fillgd, which rebinds the grid from selectcity so the
 * page shows the stored rows. Without Session["Admin"], the page stores its own name in
 * Session["page"] and redirects to LoginReq.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_AddCity : System.Web.UI.Page
{
    CITY_BAL ctb = new CITY_BAL();
    DAL d = new DAL();
   
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Admin"] != null)
        {
            // The grid is bound only on the first request, so postbacks keep its state; each
            // handler rebinds after its change.
            if (!IsPostBack)
            {
                fillgd();
            }
        }
        else
        {
            Session["page"] = "AddCity.aspx";
            Response.Redirect("~/Admin/LoginReq.aspx");
        }
    }
    protected void btaddct_Click(object sender, EventArgs e)
    {
        ctb.citynm = txtaddct.Text;
        d.addcity(ctb);
        txtaddct.Text = "";
        fillgd();
    }
    public void fillgd()
    {
        gdct.DataSource = d.selectcity();
        gdct.DataBind();
    }
    protected void gdct_RowEditing(object sender, GridViewEditEventArgs e)
    {
        
        // Setting EditIndex alone does not redraw the grid; the rebind renders the chosen row with
        // its edit template.
        gdct.EditIndex = e.NewEditIndex;
        
        fillgd();
    }
    protected void gdct_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        // The row's DataKeys value is the city id, and the new name comes from the txtctnm textbox
        // in the edit template.
        int ctid = Convert.ToInt32(gdct.DataKeys[e.RowIndex].Value.ToString());
        TextBox txt = (TextBox)gdct.Rows[e.RowIndex].FindControl("txtctnm");
        string city = txt.Text;
        d.updtcity(city, ctid);
        gdct.EditIndex = -1;
        fillgd();
    }
    protected void gdct_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        gdct.EditIndex = -1;
        fillgd();
    }
    protected void gdct_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {

         int ctid = Convert.ToInt32(gdct.DataKeys[e.RowIndex].Value.ToString());
        d.delcity(ctid);
        fillgd();
    }
    protected void btnlgout_Click(object sender, EventArgs e)
    {
        Session.Abandon();
        Response.Redirect("~/Admin/AdminLogin.aspx");
    }
}
