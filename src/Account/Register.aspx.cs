/*
 * Runs user registration. Page_Load passes a query-string ReturnUrl to the CreateUserWizard as its
 * continue destination only when IsLocalUrl accepts it. Once the account exists,
 * RegisterUser_CreatedUser signs the user in and redirects to that destination, checking it again
 * first.
 */
using System;
using System.Web.Security;
using System.Web.UI;

namespace DrillDownDemo.Account
{
    public partial class Register : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string returnUrl = Request.QueryString["ReturnUrl"];
            if (IsLocalUrl(returnUrl))
            {
                RegisterUser.ContinueDestinationPageUrl = returnUrl;
            }
        }

        /// <summary>
        /// Accepts only app-relative paths, meaning a leading '/' or '~/' that is not followed by
        /// another slash or backslash.
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            if (String.IsNullOrEmpty(url))
            {
                return false;
            }
            if (url[0] == '/')
            {
                // For example, "/" and "/Account" pass, but "//host" and "/\host" fail because
                // browsers read them as another host.
                return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
            }
            return url.Length > 1 && url[0] == '~' && url[1] == '/' &&
                (url.Length == 2 || (url[2] != '/' && url[2] != '\\'));
        }

        protected void RegisterUser_CreatedUser(object sender, EventArgs e)
        {
            // The cookie is not persistent, so the sign-in lasts only for the browser session.
            FormsAuthentication.SetAuthCookie(RegisterUser.UserName, false /* createPersistentCookie */);

            string continueUrl = RegisterUser.ContinueDestinationPageUrl;
            if (!IsLocalUrl(continueUrl))
            {
                // The destination is checked again here because it may hold a value that Page_Load
                // did not set.
                continueUrl = "~/";
            }
            Response.Redirect(continueUrl);
        }
    }
}
