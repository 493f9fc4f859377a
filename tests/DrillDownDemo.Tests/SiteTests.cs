/*
 * Drives the running site end to end through Browser: pages, the student and course lists,
 * registration, login, password change and log out. Every test takes fresh Browser instances so
 * sign-in cookies never carry over between visitors, and fresh user names from NewUserName so
 * registrations made by different tests do not clash. Register and LogIn first fetch an account
 * page with an escaped ReturnUrl, then post it back, naming controls by their last name part and
 * their submit button with a null value. Assertions check the rendered HTML and the final URL
 * after redirects.
 */
using Xunit;

namespace DrillDownDemo.Tests
{
    [Collection("Site")]
    public class SiteTests
    {
        /// <summary>
        /// Registration and login use this password; the password-change test moves its own user to
        /// "secret2".
        /// </summary>
        private const string Password = "secret1";

        private readonly Site _site;

        public SiteTests(Site site)
        {
            _site = site;
        }

        private static string NewUserName()
        {
            // The "N" format gives 32 hex digits without hyphens; keeping 12 yields names like
            // "user3f2a9c1b0d4e".
            return "user" + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        private async Task<(Browser Browser, Page Page)> Register(string userName, string returnUrl)
        {
            var browser = new Browser(_site);
            var form = await browser.Get("Account/Register.aspx?ReturnUrl=" + Uri.EscapeDataString(returnUrl));
            // A successful registration redirects to ReturnUrl, so the returned page shows where
            // the new user landed.
            var page = await browser.Post(form, ("UserName", userName), ("Password", Password), ("ConfirmPassword", Password), ("StepNextButtonButton", null));
            return (browser, page);
        }

        private static async Task<Page> LogIn(Browser browser, string returnUrl, string userName, string password)
        {
            var form = await browser.Get("Account/Login.aspx?ReturnUrl=" + Uri.EscapeDataString(returnUrl));
            // Each call fetches the login page again, so the form posted always carries that
            // page's current hidden fields.
            return await browser.Post(form, ("UserName", userName), ("Password", password), ("LoginButton", null));
        }

        [Theory]
        [InlineData("", "Welcome to DrillDownDemo")]
        [InlineData("About.aspx", "A student list that drills down")]
        public async Task PagesComeThroughTheMasterPage(string url, string content)
        {
            var page = await new Browser(_site).Get(url);

            Assert.Contains(content, page.Html);
            Assert.Contains("href=\"Default.aspx\">Home</a>", page.Html);
            Assert.Contains("href=\"StudentView.aspx\">Students</a>", page.Html);
            Assert.Contains("href=\"About.aspx\">About</a>", page.Html);
            Assert.Contains("href=\"Account/Login.aspx\">Log In</a>", page.Html);
        }

        [Fact]
        public async Task StudentListLinksEachStudentToItsCourses()
        {
            var page = await new Browser(_site).Get("StudentView.aspx");

            // Each student's name must appear in a cell, and a link must carry that student's id.
            foreach (var (id, name) in new[] { (1, "Alex"), (2, "Robin"), (3, "Casey") })
            {
                Assert.Contains("<td>" + name + "</td>", page.Html);
                Assert.Contains("href=\"CourseView.aspx?StudentID=" + id + "\"", page.Html);
            }
        }

        [Fact]
        public async Task CourseViewShowsOnlyThatStudentsCourses()
        {
            // Only the courses listed below should show for student 2; the DoesNotContain checks
            // catch courses belonging to other students.
            var page = await new Browser(_site).Get("CourseView.aspx?StudentID=2");

            foreach (var course in new[] { "CS 205", "MATH 206", "ENG 207", "EE 208" })
            {
                Assert.Contains("<td>" + course + "</td>", page.Html);
            }
            Assert.DoesNotContain("CS 101", page.Html);
            Assert.DoesNotContain("CS 301", page.Html);
        }

        [Fact]
        public async Task RegisterSignsInAndReturnsOnlyToLocalUrls()
        {
            string userName = NewUserName();
            var (_, local) = await Register(userName, "/About.aspx");
            // "//other.example/" is protocol-relative and points off the site, so the expected
            // landing page is the site root instead.
            var (_, other) = await Register(NewUserName(), "//other.example/");

            Assert.Equal(new Uri(_site.Root, "About.aspx"), local.Url);
            Assert.Contains("HeadLoginName\">" + userName + "</span>", local.Html);
            Assert.Equal(_site.Root, other.Url);
        }

        [Fact]
        public async Task RegisterRefusesTakenAndEmptyUserNames()
        {
            string userName = NewUserName();
            await Register(userName, "/");
            var (_, taken) = await Register(userName, "/");
            // An empty user name must leave the visitor on Register.aspx and not signed in.
            var (_, empty) = await Register("", "/");

            Assert.Contains("Please enter a different user name.", taken.Html);
            Assert.EndsWith("Register.aspx", empty.Url.AbsolutePath);
            Assert.DoesNotContain("Welcome <span", empty.Html);
        }

        [Fact]
        public async Task LogInChecksThePasswordAndReturns()
        {
            string userName = NewUserName();
            await Register(userName, "/");
            var browser = new Browser(_site);
            // The "&" and "=" in this ReturnUrl check that the register link on the login page
            // re-escapes the whole value, as the lowercase escapes asserted below show.
            var link = await browser.Get("Account/Login.aspx?ReturnUrl=" + Uri.EscapeDataString("/StudentView.aspx?a=1&b=2"));
            // The same Browser makes both attempts, so a correct password still works after a
            // failed one.
            var wrong = await LogIn(browser, "/StudentView.aspx", userName, "wrong1");
            var right = await LogIn(browser, "/StudentView.aspx", userName, Password);

            Assert.Contains("href=\"Register.aspx?ReturnUrl=%2fStudentView.aspx%3fa%3d1%26b%3d2\"", link.Html);
            Assert.Contains("Your login attempt was not successful.", wrong.Html);
            // This ReturnUrl has no query, so the final address is just StudentView.aspx.
            Assert.Equal(new Uri(_site.Root, "StudentView.aspx"), right.Url);
            Assert.Contains("Welcome <span", right.Html);
        }

        [Fact]
        public async Task ChangePasswordNeedsSignInAndReplacesThePassword()
        {
            // Without a sign-in cookie the site should redirect to the login page, with ReturnUrl
            // pointing back here.
            var anonymous = await new Browser(_site).Get("Account/ChangePassword.aspx");
            string userName = NewUserName();
            var (browser, _) = await Register(userName, "/");
            var form = await browser.Get("Account/ChangePassword.aspx");
            var changed = await browser.Post(form, ("CurrentPassword", Password), ("NewPassword", "secret2"), ("ConfirmNewPassword", "secret2"), ("ChangePasswordPushButton", null));
            // The page after the change holds a Continue button, and pressing it is what leads to
            // ChangePasswordSuccess.aspx.
            var success = await browser.Post(changed, ("ContinuePushButton", null));
            // New Browsers with no cookies make sure each login really checks the stored password.
            var oldPassword = await LogIn(new Browser(_site), "/", userName, Password);
            var newPassword = await LogIn(new Browser(_site), "/", userName, "secret2");

            Assert.Equal("/Account/Login.aspx", anonymous.Url.AbsolutePath);
            Assert.Contains("ReturnUrl=%2fAccount%2fChangePassword.aspx", anonymous.Url.Query);
            Assert.Equal("/Account/ChangePasswordSuccess.aspx", success.Url.AbsolutePath);
            Assert.Contains("Your login attempt was not successful.", oldPassword.Html);
            Assert.Contains("Welcome <span", newPassword.Html);
        }

        [Fact]
        public async Task LogOutLeavesTheVisitorAnonymous()
        {
            var (browser, page) = await Register(NewUserName(), "/");
            // Posting __EVENTTARGET with the login status control's name does what the Log Out
            // link's postback does.
            var loggedOut = await browser.Post(page, ("__EVENTTARGET", "ctl00$HeadLoginView$HeadLoginStatus$ctl00"));
            var again = await browser.Get("Account/ChangePassword.aspx");

            Assert.Contains(">Log In</a>", loggedOut.Html);
            Assert.DoesNotContain("Welcome <span", loggedOut.Html);
            // Once signed out, the protected page must send the visitor back to login.
            Assert.Equal("/Account/Login.aspx", again.Url.AbsolutePath);
        }
    }
}
