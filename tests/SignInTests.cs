/*
 * Tests the Adminhome.aspx sign-in form with a wrong and then a right password, and checks that
 * signing out ends the session.
 */
using Xunit;

public class SignInTests
{
    [Fact]
    public async Task SignInNeedsTheRightPassword()
    {
        Site site = new Site();
        await site.Get("Adminhome.aspx");
        await site.Click("btnlogin", "", "txtunm", "admin", "txtpass", "wrong");
        Assert.EndsWith("Adminhome.aspx", site.Url);
        Assert.Contains("Invalid Username or Password", site.Page);
        await site.Click("btnlogin", "", "txtunm", "admin", "txtpass", "admin");
        // A correct password lands on AdminLogin.aspx showing the greeting.
        Assert.EndsWith("AdminLogin.aspx", site.Url);
        Assert.Contains("Welcome  admin", site.Page);
    }

    [Fact]
    public async Task SignOutSendsTheLandingPageToTheSignInForm()
    {
        Site site = new Site();
        await site.SignIn();
        // Button1 signs out, and AdminLogin.aspx then bounces back to the form, which proves the
        // session has ended.
        await site.Click("Button1");
        Assert.EndsWith("Adminhome.aspx", site.Url);
        await site.Get("AdminLogin.aspx");
        Assert.EndsWith("Adminhome.aspx", site.Url);
    }
}
