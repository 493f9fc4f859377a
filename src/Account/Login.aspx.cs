/*
 * Points the register link at Register.aspx with the login page's ReturnUrl, URL-encoded so it
 * stays a single query value.
 */
using System;
using System.Web;
using System.Web.UI;

namespace DrillDownDemo.Account
{
    public partial class Login : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            RegisterHyperLink.NavigateUrl = "Register.aspx?ReturnUrl=" + HttpUtility.UrlEncode(Request.QueryString["ReturnUrl"]);
        }
    }
}
