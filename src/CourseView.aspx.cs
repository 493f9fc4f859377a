/*
 * Code-behind for the course view page; Page_Load is empty.
 */
using System;
using System.Web.UI;

namespace DrillDownDemo
{
    public partial class CourseView : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
