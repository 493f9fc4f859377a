/*
 * Code-behind for the student view page; its Page_Load does nothing.
 */
using System;
using System.Web.UI;

namespace DrillDownDemo
{
    public partial class StudentView : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
