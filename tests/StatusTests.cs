/*
 * Seeds Complaint requests with chosen statuses, start dates, documents and employees, then checks
 * what Updatestatus.aspx shows and does: due dates, finished and refused labels, a one-time
 * reminder, the employee timer, and status changes. Arrange writes the rows directly to the
 * database, and Due formats a date the way the page is expected to print it.
 */
using System.Globalization;
using Xunit;

public class StatusTests
{
    /// <summary>
    /// startDays moves the start date away from today, and a negative value puts it in the past.
    /// </summary>
    static void Arrange(string ono, string status, int startDays, string employee = "emp", string document = "ID card")
    {
        Site.Sql("INSERT INTO service VALUES (@p0, 'Complaint', 'res', 'a leak', @p1, @p2, @p3, @p4)",
            ono, document, DateTime.Today.AddDays(startDays), status, employee);
    }
    static string Due(int days)
    {
        // InvariantCulture gives the fixed MM/dd/yyyy HH:mm:ss form, so the match does not depend
        // on the machine's culture.
        return DateTime.Today.AddDays(days).ToString(CultureInfo.InvariantCulture);
    }

    [Fact]
    public async Task TheOverviewShowsDueDatesAndCompletedAndRefusedOrders()
    {
        string ono = Site.Unique("S");
        Arrange(ono + "W", "Waiting", 10);
        Arrange(ono + "A", "Approved", 10);
        Arrange(ono + "U", "Under-Progress", 10);
        Arrange(ono + "C", "Complete", 10);
        Arrange(ono + "N", "Waiting", 10, "emp", "Not Applicable");
        Arrange(ono + "X", "Complete", 10, "emp", "Not Applicable");
        Site site = new Site();
        await site.SignIn();
        await site.Get("Updatestatus.aspx");
        // Each status adds its own offset to a start 10 days ahead: Waiting shows the start
        // itself, Due(10); Approved shows 3 days more, Due(13); Under-Progress shows 4 days more,
        // Due(14).
        Assert.Contains(Due(10), site.Row(ono + "W"));
        Assert.Contains(Due(13), site.Row(ono + "A"));
        Assert.Contains(Due(14), site.Row(ono + "U"));
        Assert.Contains("FINISHED", site.Row(ono + "C"));
        Assert.Contains("WORKE DONE!", site.Row(ono + "C"));
        // A document of Not Applicable marks the request as refused unless it is already Complete,
        // in which case it still shows WORKE DONE!.
        Assert.Contains("Not Accepted.", site.Row(ono + "N"));
        Assert.Contains("WORKE DONE!", site.Row(ono + "X"));
    }

    [Fact]
    public async Task AReminderIsSentOnceTheDayBeforeTheDueDate()
    {
        string ono = Site.Unique("R");
        // The request started two days ago as Approved, so its due date, start plus 3, is
        // tomorrow, and that is when the Reminder button appears.
        Arrange(ono, "Approved", -2);
        Site site = new Site();
        await site.SignIn();
        await site.Get("Updatestatus.aspx");
        Assert.Contains("value=\"Reminder\" id=", site.Row(ono));
        await site.Click("action", ono);
        // The reminder inserts a timer row of length 86400, as many seconds as a day has.
        Assert.Equal(86400L, Site.Sql("SELECT t_len FROM timer WHERE sev_ono=@p0", ono));
        await site.Get("Updatestatus.aspx");
        // After one send the button is rendered disabled.
        Assert.Contains("value=\"Reminder\" disabled", site.Row(ono));
    }

    [Fact]
    public async Task ActionOnTheDueDateStopsTheEmployeesTimer()
    {
        string ono = Site.Unique("T"), timed = Site.Unique("timed"), untimed = Site.Unique("untimed");
        // Both requests start today as Waiting, so today is their due date, and only the first
        // employee already has a timer row.
        Arrange(ono + "1", "Waiting", 0, timed);
        Arrange(ono + "2", "Waiting", 0, untimed);
        Site.Sql("INSERT INTO timer (Emp_unm, t_time, sev_ono, t_len) VALUES (@p0, 'then', 'other', 86400)", timed);
        Site site = new Site();
        await site.SignIn();
        await site.Get("Updatestatus.aspx");
        await site.Click("action", ono + "1");
        await site.Click("action", ono + "2");
        // Every row of timed, including the one for another order, drops to 0, and no second row
        // is added.
        Assert.Equal("0", Site.Sql("SELECT GROUP_CONCAT(t_len) FROM timer WHERE Emp_unm=@p0", timed));
        // An employee without a timer gets a new row of length 0 for this order.
        Assert.Equal(0L, Site.Sql("SELECT t_len FROM timer WHERE Emp_unm=@p0 AND sev_ono=@p1", untimed, ono + "2"));
    }

    [Fact]
    public async Task AStatusIsChangedFromTheOverview()
    {
        string ono = Site.Unique("E");
        Arrange(ono, "Waiting", 10);
        Site site = new Site();
        await site.SignIn();
        await site.Get("Updatestatus.aspx");
        await site.Link("Edit", ono);
        Assert.Contains("<span id=\"lblono\">" + ono + "</span>", site.Page);
        // A fresh Site has no cookies, so it posts the same edit form without a session, and the
        // status must stay Waiting.
        Site signedOut = new Site { Page = site.Page, Url = site.Url };
        await signedOut.Click("Button1", "", "ddlupdtstatus", "Complete");
        Assert.Equal("Waiting", Site.Sql("SELECT sev_status FROM service WHERE sev_ono=@p0", ono));
        await site.Click("Button1", "", "ddlupdtstatus", "Under-Progress");
        Assert.Contains("Status Changed Successfully", site.Page);
        Assert.Equal("Under-Progress", Site.Sql("SELECT sev_status FROM service WHERE sev_ono=@p0", ono));
    }
}
