/*
 * Sets up the web application at startup by registering the Web API configuration, the global MVC
 * filters and the default route, and stops dependency injection when the application ends.
 */
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;

namespace MobileEra
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            GlobalConfiguration.Configure(WebApiConfig.Register);
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }

        protected void Application_End()
        {
            App_Start.NinjectWebCommon.Stop();
        }
    }
}
