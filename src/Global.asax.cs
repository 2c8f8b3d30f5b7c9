/*
 * At application start, registers Web API configuration, then global MVC filters, then MVC routes
 * on the shared route table.
 */
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;

namespace onlineCinemaTicketBooking
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            GlobalConfiguration.Configure(WebApiConfig.Register);
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }
    }
}
