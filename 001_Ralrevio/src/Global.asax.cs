/*
 * Sets up the MVC application when it starts. It registers the default route, then brings the
 * database up in two steps: first through RalrevioEntity's own initializer, then through
 * migrations for IxranorDbContext.
 */
using System.Data.Entity;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Ralrevio.DataManager;
using Ralrevio.Models;

namespace Ralrevio
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Home", action = "Home", id = UrlParameter.Optional });

            // RalrevioEntity makes the database with its lookup rows; the migrations then add IxranorDbContext's tables to it.
            using (var db = new RalrevioEntity())
                db.Database.Initialize(false);
            // The initializer is set before IxranorDbContext is first used, so the Initialize call
            // below runs the migrations.
            Database.SetInitializer(new MigrateDatabaseToLatestVersion<IxranorDbContext, Migrations.Configuration>());
            using (var db = new IxranorDbContext())
                db.Database.Initialize(false);
        }
    }
}
