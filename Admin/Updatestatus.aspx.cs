/*
 * Lets a signed-in admin change the status of one connection or complaint order and watch due
 * dates of all orders. It loads one order in one of two ways. Arriving from Connection or
 * Complaint, it reads the order from Session["status"] and the kind from the page query value.
 * Otherwise it lists adverifystatus rows, and editing a row loads that order into Panel1. In both
 * cases ViewState "i" and "ser" tell Button1_Click which update to run. RowDataBound works out
 * each row's due date from its status, colours rows that are due, and controls the button whose
 * clicks write timer rows.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Drawing;

public partial class Admin_Updatestatus : System.Web.UI.Page
{
    private DataTable dt = new DataTable();
    DAL d = new DAL();
  protected void Page_Load(object sender, EventArgs e)
    {
        // Hidden on every request, so the success or error text shows only on the request that
        // sets it.
        lblsuccess.Visible = false;
        if (!IsPostBack)
        {
           // A pending Session["status"] takes precedence over the listing, so an order handed
           // over by another page is shown first.
           if (Session["Admin"]!=null && Session["status"]!=null)
            {
            string[] stat;
            string str = Session["status"].ToString();
            // The string holds three space-separated parts: order number, user name and status.
            // For example, "5 abc Waiting" gives stat[0]="5", stat[1]="abc", stat[2]="Waiting".
            stat = str.Split(' ');
            lblono.Text = stat[0];
            lblunm.Text = stat[1];
            lblstatus.Text = stat[2];
            if(Request.QueryString["page"]!=null)
            {
            gdpanel.Visible = false;
            Panel1.Visible = true;
            // ViewState carries the loaded order's mode across the postback to Button1_Click: i=1
            // marks an order as loaded, and ser picks the update method.
            ViewState["i"] = 1;
            ViewState["ser"] = Request.QueryString["page"];
            }
            }
          else if (Session["Admin"] != null)
            {
                dt=d.adverifystatus();
                if(dt.Rows.Count==0)
                {
                    lblnodata.Text = "NO DATA TO SHOW";
                }
                else
                {
                gdadviewstatus.DataSource = d.adverifystatus();
                gdadviewstatus.DataBind();
                Panel1.Visible = false;
                }
            }
          else
          {
              Response.Redirect("~/Admin/Adminhome.aspx");
          }
           
           
        }
        else if (Session["Admin"] == null)
        {
            Response.Redirect("~/Admin/Adminhome.aspx");
        }
    }
 
 protected void Button1_Click(object sender, EventArgs e)
      {
         int i = Convert.ToInt32(ViewState["i"].ToString());
        
          // Only i==1 runs an update; any other value shows the error message.
          if (i == 1)
          {
              string ser = ViewState["ser"].ToString();
              // ser must equal "Connection" or "Complaint" exactly; any other value updates
              // nothing and shows no message.
              if (ser == "Connection")
              {
                  d.updatestatuscon(lblono.Text, ddlupdtstatus.SelectedItem.Text);
                  lblsuccess.Visible = true;
                  lblsuccess.Text = "Status Changed Successfully";
                  if (Session["status"] != null)
                  {
                      // Removing Session["status"] lets a later fresh visit fall through to the
                      // listing instead of reopening this order.
                      Session.Remove("status");
                  }
              }
              else if (ser == "Complaint")
              {
                  d.updatestatuscmp(lblono.Text, ddlupdtstatus.SelectedItem.Text);
                  lblsuccess.Visible = true;
                  lblsuccess.Text = "Status Changed Successfully!!!..";
                  if (Session["status"] != null)
                  {
                      Session.Remove("status");
                  }
              }
           
          }
          
          else
          {
              lblsuccess.Visible = true;
              lblsuccess.Text = "Error Occurred,please try again";
          }
         // The grid is rebound after every click so the changed status and its due date show at
         // once.
         gdadviewstatus.DataSource = d.adverifystatus();
         gdadviewstatus.DataBind();
      }
      

 protected void gdadviewstatus_RowEditing(object sender, GridViewEditEventArgs e)
      {
          // Unlike the Connection and Complaint pages, editing here loads the row into Panel1 on
          // the same page. It builds the same space-joined Session["status"] string and reads the
          // order kind from the row's lblverser label, so Button1_Click handles it the same way.
          string res = gdadviewstatus.DataKeys[e.NewEditIndex].Value.ToString();
          Label unm = (Label)gdadviewstatus.Rows[e.NewEditIndex].FindControl("lblverunm");
          string username = unm.Text;
          ViewState["user"] = username;
          Label stat = (Label)gdadviewstatus.Rows[e.NewEditIndex].FindControl("lblverstatus");
          string status = stat.Text;

          Session["status"] = res + " " + username + " " + status;
          Label ser = (Label)gdadviewstatus.Rows[e.NewEditIndex].FindControl("lblverser");
          string seva = ser.Text;
          ViewState["ser"] = seva;
          ViewState["i"] = 1;
          Panel1.Visible = true;
          string str = Session["status"].ToString();
          string[] stat1 = str.Split(' ');
          lblono.Text = stat1[0];
          lblunm.Text = stat1[1];
          lblstatus.Text = stat1[2];
      // The rebind leaves EditIndex unchanged, so no row switches to an edit template.
      gdadviewstatus.DataSource = d.adverifystatus();
      gdadviewstatus.DataBind();
      }
protected void gdadviewstatus_RowDataBound(object sender, GridViewRowEventArgs e)
      {
          // Only data rows hold these controls; header and footer rows are skipped.
          if (e.Row.RowType == DataControlRowType.DataRow)
          {
              Button reminder = (Button)e.Row.FindControl("action");
              // The reminder/action button starts disabled; only the due-date checks below enable
              // it.
              reminder.Enabled = false;
              // The edit button is taken to be the first control of the tenth cell.
              Button edit = (Button)e.Row.Cells[9].Controls[0];
              Label ver = (Label)e.Row.FindControl("lblverdoc");
              // A row whose document is "Not Applicable" gets the label "Not Accepted." in place
              // of its edit button.
              if (ver.Text == "Not Applicable")
              {
                  e.Row.Cells[9].Controls.Remove(edit);
                  Label lbl = new Label();
                  e.Row.Cells[9].Controls.Add(lbl);
                  lbl.Text = "Not Accepted.";
              }
              Label stat = (Label)e.Row.FindControl("lblverstatus");
              
             // Due date is the start date plus a number of days that depends on the status:
             // Waiting +0, Approved +3, Under-Progress +4. For example, an Approved row starting
             // on the 10th is due on the 13th. Any other status keeps the bound text, which must
             // then parse as a date below.
             if(stat.Text=="Waiting")
              {
              Label cmpdt = (Label)e.Row.FindControl("lblvercpltn");
              Label strtdt = (Label)e.Row.FindControl("lblverstart");
              DateTime date=Convert.ToDateTime(strtdt.Text);
              cmpdt.Text = date.AddDays(0).ToString();
              }
              else if (stat.Text == "Approved")
              {
                  Label cmpdt = (Label)e.Row.FindControl("lblvercpltn");
                  Label strtdt = (Label)e.Row.FindControl("lblverstart");
                  DateTime date = Convert.ToDateTime(strtdt.Text);
                  cmpdt.Text = date.AddDays(3).ToString();
              }
              else if (stat.Text == "Under-Progress")
              {
                  Label cmpdt = (Label)e.Row.FindControl("lblvercpltn");
                  Label strtdt = (Label)e.Row.FindControl("lblverstart");
                  DateTime date = Convert.ToDateTime(strtdt.Text);
                  cmpdt.Text = date.AddDays(4).ToString();
              }
              else if (stat.Text == "Complete")
              {
                  Label cmpdt = (Label)e.Row.FindControl("lblvercpltn");
                  cmpdt.Text = "FINISHED";
                  Label strtdt = (Label)e.Row.FindControl("lblverstart");
                  DateTime date = Convert.ToDateTime(strtdt.Text);
                  e.Row.Cells[9].Controls.Remove(edit);
                  Label lblcmp = new Label();
                  e.Row.Cells[9].Controls.Add(lblcmp);
                  lblcmp.Text = "WORKE DONE!";
                  lblcmp.ForeColor = Color.Green;
                  // A completed row has no due date, so it skips the reminder colouring.
                  return;
              }
              //'''''''''''''''''' For Reminder color''''''''''''''''
              Label compldt = (Label)e.Row.FindControl("lblvercpltn");
              DateTime cmpldt = Convert.ToDateTime(compldt.Text);
              DateTime today = DateTime.Today;

             // One day before the due date the row turns orange and the button becomes "Reminder".
             // It stays enabled unless gettimerdata already holds a row whose sev_ono equals this
             // order number. For example, due on the 13th means today is the 12th. Both equality
             // checks match only when the due date's time part is midnight.
             if (cmpldt.AddDays(-1) == today)
              {
                  e.Row.BackColor = Color.Orange;
                  reminder.Text = "Reminder";
                  reminder.Enabled = true;
                  dt = d.gettimerdata();
                  Label onol = (Label)e.Row.FindControl("lblverono");
                  string ono1 = onol.Text;
                  for (int i = 0; i < dt.Rows.Count; i++)
                  {
                      if (ono1 == dt.Rows[i]["sev_ono"].ToString())
                      {
                          reminder.Enabled = false;
                      }
                  }
              }

              // On the due date itself the row turns red and the button is enabled with its
              // existing text, without checking timer rows. That text decides which branch
              // action_Click takes.
              if(cmpldt==today)
              {
                  e.Row.BackColor = Color.Red;
                  reminder.Enabled=true;
              }
             

          }
      }
protected void btnlgout_Click(object sender, EventArgs e)
      {
          Session.Abandon();
          Response.Redirect("~/Admin/AdminLogin.aspx");
      }
 protected void action_Click(object sender, EventArgs e)
      {
          
          Button btn = (Button)sender;
          // The clicked button's NamingContainer is its row, which locates that row's user name
          // and order number labels.
          GridViewRow gvr = (GridViewRow)btn.NamingContainer;
          int rindx = gvr.RowIndex;
         
              if (btn.Text == "Reminder")
              {
                  Label unm = (Label)gdadviewstatus.Rows[rindx].FindControl("lblverceunm");
                  string unm1=unm.Text;
                  Label ono = (Label)gdadviewstatus.Rows[rindx].FindControl("lblverono");
                  string ono1 = ono.Text;
                  string time = System.DateTime.Now.ToString();
                  // 86400 is the number of seconds in a day (24 × 60 × 60); it is stored with the
                  // user, the current time and the order number through Timerdata.
                  const Int64 dayInSeconds = 86400;
                  d.Timerdata(unm1, time, ono1, dayInSeconds);
                  btn.Enabled = false;
              }
              else if (btn.Text == "Action")
              {
                  Label unm = (Label)gdadviewstatus.Rows[rindx].FindControl("lblverceunm");
                  string unm1 = unm.Text;
                  Label ono = (Label)gdadviewstatus.Rows[rindx].FindControl("lblverono");
                  string ono1 = ono.Text;
                  string time = System.DateTime.Now.ToString();
                  const Int64 stoptimer = 0;
                  dt = d.gettimerdata();
                  bool found = false;
                  for (int i = 0; i < dt.Rows.Count; i++)
                  {
                      if (unm1 == dt.Rows[i]["Emp_unm"].ToString())
                      {
                          found = true;
                      }
                  }
                  if (found)
                  {
                      d.updttimer(unm1, time, stoptimer);
                  }
                  else
                  {
                      d.Timerdata(unm1, time, ono1, stoptimer);
                  }
                  btn.Enabled = false;
              }
      }
}
