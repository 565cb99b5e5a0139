/*
 * Serves the reports page: the controller requires session state, runs behind SessionExpireFilter,
 * and its one action returns the default view without a model.
 */
using Ralrevio.Models;
using Ralrevio.Models.Helper;
using Ralrevio.Web;
using System.Data.SqlClient;
using System.Transactions;
using Ralrevio.Models.Partial;
using System.Web;
using Ralrevio.Filters;
using System.Web.SessionState;
using System.Web.Mvc;
using Ralrevio.DataManager;

namespace Ralrevio.Controllers
{
    [SessionState(SessionStateBehavior.Required)]
    [SessionExpireFilter]
    public class ReportsController : Controller
    {
        public ActionResult Reports()
        {
            return View();
        }
    }
}
