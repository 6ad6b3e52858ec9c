/*
 * Runs once at application start, registering all MVC areas and then the routes in the global
 * route table.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace TelerikMvcApplication3
{
    public partial class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();

            RegisterRoutes(RouteTable.Routes);
        }
    }
}
