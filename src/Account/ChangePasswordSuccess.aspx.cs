/*
 * Code-behind for the password-change confirmation page; Page_Load does nothing.
 */
using System;
using System.Web.UI;

namespace DrillDownDemo.Account
{
    public partial class ChangePasswordSuccess : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
