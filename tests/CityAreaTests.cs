/*
 * Drives the city and area pages and the sign-in guard through Site, a cookie-keeping HTTP client,
 * against the running site and its database. Names come from Site.Unique so that rows left by
 * earlier runs don't match.
 */
using Xunit;

public class CityAreaTests
{
    [Fact]
    public async Task CitiesAreAddedRenamedAndDeleted()
    {
        // Unique appends the current tick count modulo 10^12, so each name is a prefix followed by
        // up to twelve digits.
        string kept = Site.Unique("Kept"), renamed = Site.Unique("Renamed"), gone = Site.Unique("Gone");
        Site site = new Site();
        await site.SignIn();
        await site.Get("AddCity.aspx");
        // With an empty row, Click posts txtaddct together with the button's own name and value,
        // as a browser submit would.
        await site.Click("btaddct", "", "txtaddct", kept);
        await site.Click("btaddct", "", "txtaddct", gone);
        Assert.Contains(gone, site.Page);
        // Edit puts the grid row showing kept into edit mode, and Update then posts txtctnm from
        // that same row.
        await site.Link("Edit", kept);
        await site.Link("Update", kept, "txtctnm", renamed);
        await site.Link("Delete", gone);
        Assert.Contains(renamed, site.Page);
        Assert.DoesNotContain(kept, site.Page);
        Assert.DoesNotContain(gone, site.Page);
        // Reloading the page proves the rename is stored and not just shown in the postback
        // response.
        await site.Get("AddCity.aspx");
        Assert.Contains(renamed, site.Page);
    }

    [Fact]
    public async Task AreasAreAddedRenamedAndDeleted()
    {
        // The pin is a unique digit string, so it can be found in the page and still parses as a
        // long.
        string area = Site.Unique("Area"), renamed = Site.Unique("Renamed"), pin = Site.Unique("4");
        Site site = new Site();
        await site.SignIn();
        await site.Get("Area.aspx");
        await site.Click("btaddar", "", "txtaddar", area, "txtpinar", pin);
        Assert.Contains(pin, site.Page);
        await site.Link("Edit", area);
        await site.Link("Update", area, "txtarnm", renamed);
        // Adjacent cells show that the pin survived the rename.
        Assert.Contains(renamed + "</td><td>" + pin, site.Page);
        await site.Link("Delete", renamed);
        Assert.DoesNotContain(renamed, site.Page);
    }

    /// <summary>
    /// Each case opens a guarded page while signed out, expects the form it lands on, signs in
    /// there and expects the page that follows; the details pages lead back to their lists, and
    /// Updatestatus uses the Adminhome form, which leads to AdminLogin.aspx.
    /// </summary>
    [Theory]
    [InlineData("AddCity.aspx", "LoginReq.aspx", "AddCity.aspx")]
    [InlineData("Area.aspx", "LoginReq.aspx", "Area.aspx")]
    [InlineData("Connection.aspx", "LoginReq.aspx", "Connection.aspx")]
    [InlineData("Complaint.aspx", "LoginReq.aspx", "Complaint.aspx")]
    [InlineData("Details.aspx?ono=1", "LoginReq.aspx", "Connection.aspx")]
    [InlineData("Details2.aspx?ono=1", "LoginReq.aspx", "Complaint.aspx")]
    [InlineData("User.aspx", "LoginReq.aspx", "User.aspx")]
    [InlineData("Updatestatus.aspx", "Adminhome.aspx", "AdminLogin.aspx")]
    public async Task APageOpenedWithoutSessionAsksForSignIn(string page, string form, string after)
    {
        Site site = new Site();
        await site.Get(page);
        Assert.EndsWith(form, site.Url);
        // Url holds the final address after HttpClient has followed the redirects.
        await site.Click("btnlogin", "", "txtunm", "admin", "txtpass", "admin");
        Assert.EndsWith(after, site.Url);
    }
}
