/*
 * Code-behind for the About page; its Page_Load handler does nothing.
 */
using System;
using System.Web.UI;

namespace DrillDownDemo
{
    public partial class About : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
