/*
 * Code-behind for the change-password page, with an empty Page_Load handler.
 */
using System;
using System.Web.UI;

namespace DrillDownDemo.Account
{
    public partial class ChangePassword : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
