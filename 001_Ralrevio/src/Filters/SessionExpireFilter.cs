/*
 * Two MVC action filters turn away requests that have no sign-in in their session. Each runs
 * before the action, and when its session slot is null it sets a redirect as the result, so the
 * action never runs.
 */
using System.Web.Mvc;
using System.Web.Routing;
using Ralrevio.Models.Helper;

namespace Ralrevio.Filters
{
    /// <summary>Sends a request with no signed-in user to Home/Home.</summary>
    public class SessionExpireFilterAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // The slot is read under the SessionVariables.UserID key, and any non-null value lets
            // the action run.
            if (filterContext.HttpContext.Session[SessionVariables.UserID] == null)
                filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary(new { controller = "Home", action = "Home" }));
        }
    }

    /// <summary>Sends a request with no signed-in admin to Admin/Login; Admin/Login and Admin/Index pass.</summary>
    public class AdminSessionExpireFilterAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            string action = filterContext.ActionDescriptor.ActionName;
            // The exemption checks only the action name, so actions with these names pass in any
            // controller the filter is put on.
            if (action == "Login" || action == "Index")
                return;
            if (filterContext.HttpContext.Session["username"] == null)
                filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary(new { controller = "Admin", action = "Login" }));
        }
    }
}
