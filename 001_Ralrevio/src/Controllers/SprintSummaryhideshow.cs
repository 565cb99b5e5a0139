/*
 * Carries the data for a sprint summary screen: the summary rows, the chosen project and sprint
 * id, a sprint picker list, result messages, and one boolean per summary field. It holds no logic,
 * so whatever builds it decides which flags are set and what the lists hold.
 */
using PS.Helpers;
using System.Web;
using System.Web.Mvc;
using System.Security.Claims;
using Ralrevio.Models;
using Ralrevio.Models.Tables;
using Ralrevio;
using System.Collections.Generic;
using Ralrevio.Utilities;
using Microsoft.Owin;
using log4net;
using System.Data.SqlClient;
using System.Data.Entity;
using Ralrevio.Controllers;
using Ralrevio.Models.Partial;

namespace Ralrevio.Controllers
{
    public class SprintSummaryhideshow
    {
        public List<Sprintsumm> sprtsumm { get; set; }
        public string project { get; set; }
        public int SprintId { get; set; }

        public bool Showproject { get; set; }
        public bool ShowSprintName { get; set; }
        public bool ShowEncryptedSprint { get; set; }
        public bool ShowStartDate { get; set; }
        public bool ShowEndDate { get; set; }
        public bool ShowTeamMembers { get; set; }
        public bool ShowStoriesCompleted { get; set; }

        public bool ShowStoriesNotCompleted { get; set; }

        public bool ShowSprintVelocity { get; set; }

        public bool ShowAverageVelocity { get; set; }


        public bool ShowMajorMileStones { get; set; }

        public bool Showreasons { get; set; }

        public bool ShowWorkItemsCount { get; set; }
        public List<Column> columns { get; set; }
        /// <summary>
        /// SelectListItem entries, the MVC type for drop-down options, listing sprints to pick
        /// from.
        /// </summary>
        public List<SelectListItem> Sprints { get; set; }
        public string ErrResult { get; set; }
        public string SuccessResult { get; set; }
    }

}
