/*
 * Code-behind for the default page; Page_Load has no body.
 */
using System;
using System.Web.UI;

namespace DrillDownDemo
{
    public partial class _Default : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
