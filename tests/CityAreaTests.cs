using Xunit;

public class CityAreaTests
{
    [Fact]
    public async Task CitiesAreAddedRenamedAndDeleted()
    {
        string kept = Site.Unique("Kept"), renamed = Site.Unique("Renamed"), gone = Site.Unique("Gone");
        Site site = new Site();
        await site.SignIn();
        await site.Get("AddCity.aspx");
        await site.Click("btaddct", "", "txtaddct", kept);
        await site.Click("btaddct", "", "txtaddct", gone);
        Assert.Contains(gone, site.Page);
        await site.Link("Edit", kept);
        await site.Link("Update", kept, "txtctnm", renamed);
        await site.Link("Delete", gone);
        Assert.Contains(renamed, site.Page);
        Assert.DoesNotContain(kept, site.Page);
        Assert.DoesNotContain(gone, site.Page);
        await site.Get("AddCity.aspx");
        Assert.Contains(renamed, site.Page);
    }

    [Fact]
    public async Task AreasAreAddedRenamedAndDeleted()
    {
        string area = Site.Unique("Area"), renamed = Site.Unique("Renamed"), pin = Site.Unique("4");
        Site site = new Site();
        await site.SignIn();
        await site.Get("Area.aspx");
        await site.Click("btaddar", "", "txtaddar", area, "txtpinar", pin);
        Assert.Contains(pin, site.Page);
        await site.Link("Edit", area);
        await site.Link("Update", area, "txtarnm", renamed);
        Assert.Contains(renamed + "</td><td>" + pin, site.Page);
        await site.Link("Delete", renamed);
        Assert.DoesNotContain(renamed, site.Page);
    }

    [Fact]
    public async Task APageOpenedWithoutSessionReturnsAfterSignIn()
    {
        Site site = new Site();
        await site.Get("AddCity.aspx");
        Assert.EndsWith("LoginReq.aspx", site.Url);
        await site.Click("btnlogin", "", "txtunm", "admin", "txtpass", "admin");
        Assert.EndsWith("AddCity.aspx", site.Url);
        Assert.Contains("txtaddct", site.Page);
    }
}
