/*
 * Hooks the ASP.NET application and session lifecycle events. Every handler body is empty, so no
 * startup, error or session work runs.
 */
using System;

namespace DrillDownDemo
{
    public class Global : System.Web.HttpApplication
    {

        private void Application_Start(object sender, EventArgs e)
        {

        }

        private void Application_End(object sender, EventArgs e)
        {
        }

        private void Application_Error(object sender, EventArgs e)
        {

        }

        private void Session_Start(object sender, EventArgs e)
        {

        }

        private void Session_End(object sender, EventArgs e)
        {

        }
    }
}
