/*
 * Checks that User.aspx lists residents first, switches to employees with the adce button, and
 * deletes from both lists, with each removal confirmed in the database.
 */
using Xunit;

public class UserTests
{
    [Fact]
    public async Task ResidentsAndEmployeesAreListedAndDeleted()
    {
        string resident = Site.Unique("res"), employee = Site.Unique("emp");
        Site.Sql("INSERT INTO resident (cr_unm, cr_nm, cr_mob) VALUES (@p0, 'Resident', '1')", resident);
        Site.Sql("INSERT INTO employee (ce_unm, ce_nm, ce_mob) VALUES (@p0, 'Employee', '2')", employee);
        Site site = new Site();
        await site.SignIn();
        await site.Get("User.aspx");
        // Employees stay hidden until adce is pressed.
        Assert.DoesNotContain(employee, site.Page);
        await site.Link("Delete", resident);
        Assert.DoesNotContain(resident, site.Page);
        await site.Click("adce");
        await site.Link("Delete", employee);
        Assert.DoesNotContain(employee, site.Page);
        // MySqlConnector returns COUNT as a long, hence 0L.
        Assert.Equal(0L, Site.Sql("SELECT COUNT(*) FROM resident WHERE cr_unm=@p0", resident));
        Assert.Equal(0L, Site.Sql("SELECT COUNT(*) FROM employee WHERE ce_unm=@p0", employee));
    }
}
