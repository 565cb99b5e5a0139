/*
 * Support actions for the project edit form. Each New... action renders a partial view for one
 * empty row, carrying the project id in that row's own id field. The Add... helpers insert a named
 * stakeholder, persona or milestone through a context passed in by the caller. The objEntity field
 * is the context that the other partial files of this controller use for their queries and saves.
 */
using System;
using System.Web.Mvc;
using Ralrevio.DataManager;
using Ralrevio.Filters;
using Ralrevio.Models;
using Ralrevio.Models.Helper;
using Ralrevio.Models.Partial;
using Ralrevio.Models.Tables;
using PS.Helpers;
using Ralrevio.Models.Common;
using Ralrevio.Web;

namespace Ralrevio.Controllers
{
    public partial class AdminController : Controller
    {
        private IxranorDbContext _dbConnection = new IxranorDbContext();

        public ActionResult NewTeamMember(int ID)
        {
            Login objLogin = new Login();
            objLogin.UserID = ID; //UserID coming as project ID. hence this
            return View("NewTeamMember",objLogin);
        }		

        #region ADD NEW SPRINTS

        /// <summary>
        /// The row model carries the project id in MilestoneID, so the new row starts with that
        /// value rather than 0.
        /// </summary>
        public ActionResult NewMilestone(int ID)
        {
            Milestone milestone = new Milestone();
            milestone.MilestoneID = ID;//Passing Project ID
            return View("Partial/NewMilestone", milestone);
        }

        public ActionResult NewPersona(int ID)
        {
            Persona prn = new Persona();
            prn.PersonaID = ID; //Passing Project ID
            return View("Partial/NewPersona", prn);
        }

        public ActionResult NewStakeholder(int ID)
        {
            KeyStakeholder kstr = new KeyStakeholder();
            kstr.KeyStakeholderID = ID; //Passing Project ID
            return View("Partial/NewKeyStakeholder", kstr);
        }

        /// <summary>
        /// Created with the controller instance and used by EditProject, Dashboard, DeleteProject
        /// and ChangePassword.
        /// </summary>
        private RalrevioEntity objEntity = new RalrevioEntity();

        
        /// <summary>
        /// The objEntity parameter hides the field of the same name, so the insert goes into the
        /// caller's context; EditProjectmid passes its own.
        /// </summary>
        private void AddKeyStakeholder(RalrevioEntity objEntity, Models.Tables.KeyStakeholder keys, int ProjectID, int CreatedBy)
        {
            // Null, empty or whitespace-only names are skipped, which is how blank id-0 rows from
            // the form are ignored; a named row is saved at once.
            if (keys.Name != null && !string.IsNullOrEmpty(keys.Name.Trim()))
            {
                var objStakeholder = new tbl_Project_StakeHolders()
                {
                    ProjectID = ProjectID,
                    CreatedBy = CreatedBy,
                    CreatedOn = DateTime.Now,
                    IsActive = true,
                    StakeHolderName = keys.Name
                };

                objEntity.tbl_Project_StakeHolders.Add(objStakeholder);
                objEntity.SaveChanges();
            }
        }

        private void AddPersona(RalrevioEntity objEntity, Models.Tables.Persona persona, int ProjectID, int CreatedBy)
        {

            // Same blank-name rule as AddKeyStakeholder.
            if (persona.Name != null && !string.IsNullOrEmpty(persona.Name.Trim()))
            {
                var objtblPersona = new tbl_Project_Persona()
                {
                    ProjectID = ProjectID,
                    CreatedBy = CreatedBy,
                    CreatedOn = DateTime.Now,
                    PersonaName = persona.Name,
                    IsActive = true
                };
                objEntity.tbl_Project_Persona.Add(objtblPersona);
                objEntity.SaveChanges();
            }
        }



        private void AddMilestone(RalrevioEntity objEntity, Models.Tables.Milestone mileStone, int ProjectID, int CreatedBy)
        {
            // Same blank-name rule. The posted date is stored as is; SaveProject and
            // EditProjectmid compare it with the project start before this is reached.
            if (mileStone.Name != null && !string.IsNullOrEmpty(mileStone.Name.Trim()))
            {
                var objtbl_Project_MileStone = new tbl_Project_MileStone()
                {
                    ProjectID = ProjectID,
                    MileStoneName = mileStone.Name,
                    MileStoneDate = mileStone.MilestoneDate,
                    IsActive = true,
                    CreatedBy = CreatedBy,
                    CreatedOn = DateTime.Now
                };

                objEntity.tbl_Project_MileStone.Add(objtbl_Project_MileStone);
                objEntity.SaveChanges();

            }
        }
        #endregion

    }
}
