/*
 * Code-behind for the site master page, with an empty Page_Load.
 */
using System;
using System.Web.UI;

namespace DrillDownDemo
{
    public partial class SiteMaster : MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
