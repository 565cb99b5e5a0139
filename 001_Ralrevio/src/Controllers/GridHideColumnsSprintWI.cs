/*
 * Plain data holder with no logic of its own: a column list, fifteen independent boolean flags, a
 * list of MVC select items with a chosen integer id, and two message strings.
 */
using PS.Helpers;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace Ralrevio.Controllers
{
    public class GridHideColumnsSprintWI
    {
        /// <summary>
        /// Starts as null, not empty, so callers must assign it before enumerating.
        /// </summary>
        public List<Column> columns { get; set; }

        /// <summary>
        /// Each flag defaults to false until set.
        /// </summary>
        public bool ShowFood { get; set; }
        public bool ShowLocation { get; set; }
        public bool ShowDate { get; set; }
        public bool ShowSprintid { get; set; }
        public bool ShowSprintName { get; set; }
        public bool ShowIterat { get; set; }
        public bool ShowAccCri { get; set; }
        public bool ShowOwner { get; set; }
        public bool ShowAssignto { get; set; }
        public bool ShowSPoint { get; set; }
        public bool ShowTShtsz { get; set; }
        public bool ShowBusiPrior { get; set; }
        public bool ShowRisk { get; set; }
        public bool ShowStatus { get; set; }
        public bool ShowDesc { get; set; }


        /// <summary>
        /// Null until assigned.
        /// </summary>
        public List<SelectListItem> Sprints { get; set; }

        /// <summary>
        /// Defaults to 0; nothing here checks it against the list above.
        /// </summary>
        public int SprintId { get; set; }

        /// <summary>
        /// Both messages default to null, and nothing stops both being set at once.
        /// </summary>
        public string ErrResult { get; set; }
        public string SuccessResult { get; set; }
    }
}
