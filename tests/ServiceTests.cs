/*
 * Follows a request inserted straight into service through the Connection or Complaint list: it is
 * opened on its details page, its status is changed on Updatestatus.aspx, and it is deleted.
 */
using Xunit;

public class ServiceTests
{
    [Theory]
    [InlineData("Connection", "Details.aspx")]
    [InlineData("Complaint", "Details2.aspx")]
    public async Task RequestsAreShownChangedAndDeleted(string service, string details)
    {
        string ono = Site.Unique("O"), resident = Site.Unique("r");
        // The values are positional, so they must match the table's column order: number, service
        // kind, resident, text, document, date, status and employee.
        Site.Sql("INSERT INTO service VALUES (@p0, @p1, @p2, 'a new pipe', 'ID card', CURDATE(), 'Waiting', 'emp')", ono, service, resident);
        Site site = new Site();
        await site.SignIn();
        await site.Get(service + ".aspx");
        await site.Click("btndetails", ono);
        Assert.EndsWith(details + "?ono=" + ono, site.Url);
        Assert.Contains("a new pipe", site.Page);
        await site.Get(service + ".aspx");
        await site.Link("Change status", ono);
        Assert.EndsWith("Updatestatus.aspx?page=" + service, site.Url);
        Assert.Contains(">" + ono + "</span> of <span id=\"lblunm\">" + resident + "</span>: <span id=\"lblstatus\">Waiting<", site.Page);
        await site.Click("Button1", "", "ddlupdtstatus", "Approved");
        Assert.Contains("Status Changed Successfully", site.Page);
        // Reading the database directly makes the check independent of what the page shows.
        Assert.Equal("Approved", Site.Sql("SELECT sev_status FROM service WHERE sev_ono=@p0", ono));
        await site.Get(service + ".aspx");
        await site.Link("Delete", ono);
        Assert.DoesNotContain(ono, site.Page);
        // ExecuteScalar gives null when no row matches, which proves the row is gone.
        Assert.Null(Site.Sql("SELECT sev_status FROM service WHERE sev_ono=@p0", ono));
    }
}
