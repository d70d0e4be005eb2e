/*
 * Registers one route at application start that maps two-segment URLs to a controller and an
 * action.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace MVCWizard.Web.Example
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}");
        }
    }
}
