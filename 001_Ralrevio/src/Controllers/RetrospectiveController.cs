/*
 * Manages retrospective notes for the project whose id is held in session. It lists the active
 * notes of one sprint, opens a form to add or edit a note, saves that form, and deletes a note by
 * clearing its active flag. Every note query also matches ProjectId from session, so a note id
 * from another project is treated as not found. The list action encrypts the sprint id for links,
 * and the GET form action decrypts the sprint and note ids. Actions that change data end by
 * redirecting to Retrospective, with the outcome message kept in TempData for that next request.
 */
using Ralrevio.Models;
using Ralrevio.Models.Helper;
using Ralrevio.Web;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Data;
using System.Transactions;
using Ralrevio.Models.Partial;
using System.Web;
using Ralrevio.Filters;
using System.Web.SessionState;
using Ralrevio.DataManager;
using System.Web.Mvc;

namespace Ralrevio.Controllers
{
    [SessionState(SessionStateBehavior.Required)]
    [SessionExpireFilter]
    public class RetrospectiveController : Controller
    {
        #region Properties
        /// <summary>
        /// Get the Project
        /// </summary>
        public int ProjectId
        {
            // Returns 0 when the session holds no project id; otherwise the stored value is
            // converted to an int.
            get { return (Session["ProjectID"] != null) ? Convert.ToInt32(Session["ProjectID"]) : 0; }
        }
        #endregion


        #region Instances

        private IxranorDbContext dbConnection = new IxranorDbContext();

        #endregion

        #region Actions


        /// <summary>
        /// To add / View/ Edit Retrospective Notes
        /// </summary>
        [HttpPost]
        public ActionResult Note(string StatusID, Ralrevio.Models.Partial.Retrospective model, string Command)
        {
            // Stays true unless the Save validation below fails, and decides between redisplaying
            // the form and writing to the database.
            var isValid = true;
            model.project = GetProjectName(); // Get the project name

            // Sprint and status lists are rebuilt on each post because a SelectList is not posted
            // back with the form.
            model.Sprints = LoadSprints(); //Load the sprints
            ViewBag.Status = LoadStatus();
            // Only the Save command writes; a missing or other command goes straight back to the
            // list without touching the database.
            if (!string.IsNullOrEmpty(Command) && Command.Equals("Save"))
            {
                if (model != null)
                {
                    // StatusID is nullable, so null, zero and negative values all count as no
                    // status chosen, and a null Note is rejected as well.
                    if (model.StatusID == null || model.StatusID <= 0 || model.Note == null)
                    {
                        isValid = false;
                        // The error is keyed to StatusID so the view shows it beside the status
                        // field.
                        this.ModelState.AddModelError("StatusID", "Status and Note are required.");
                    }
                }
                if (!isValid)
                {
                    model.Status = LoadStatus(); // Load Status.
                    model.project = GetProjectName(); // Get the project name

                    // Matches the posted SprintID against the list item Value, which holds
                    // SprintID as text; for example, SprintID 7 picks the item whose Value is "7".
                    model.SprintName = LoadSprints().Where(id => id.Value.Equals(model.SprintID.ToString())).FirstOrDefault().Text;
                    return View("Note", model);
                }

                else
                {
                    using (RalrevioEntity db = new RalrevioEntity())
                    {
                        tbl_Retrospect retrospect = null;
                        // A positive RetrospectiveNoteID means an edit, and 0 means a new note.
                        if (model.RetrospectiveNoteID > 0)
                        {
                            // Edit the retrospective notes
                            int projectId = ProjectId;
                            // The lookup also requires IsActive and the session project, so
                            // deleted notes and notes of other projects cannot be edited.
                            retrospect = db.tbl_Retrospect.Where(retro => retro.IsActive == true && retro.RetrospectID == model.RetrospectiveNoteID && retro.ProjectID == projectId).FirstOrDefault();
                            if (retrospect == null)
                            {
                                TempData[SessionVariables.RetrospectiveMessage] = "No matching Note found";
                                return RedirectToAction("Retrospective", "Retrospective");
                            }
                        }
                        else
                        {
                            // Add new Retrospective notes
                            retrospect = new tbl_Retrospect();
                            // Project, sprint, creator and creation time are set only for new
                            // notes, so an edit keeps the original sprint and creator.
                            retrospect.ProjectID = ProjectId;
                            retrospect.SprintID = model.SprintID;
                            retrospect.StatusID = model.StatusID;
                            retrospect.CreatedBy = Convert.ToInt32(Session["UserID"]);
                            // Timestamps are stored as text in the server's current culture
                            // format.
                            retrospect.CreatedOn = DateTime.Now.ToString();
                            retrospect.IsActive = true;
                        }
                        // These fields are written for both new and edited notes.
                        retrospect.StatusID = model.StatusID;
                        retrospect.Note = model.Note;
                        // Convert.ToInt32 of a missing session UserID gives 0.
                        retrospect.ModifiedBy = Convert.ToInt32(Session["UserID"]);
                        retrospect.ModifiedOn = DateTime.Now.ToString();
                        // Only a new entity needs Add; an edited one was loaded by this context
                        // and is already tracked, so SaveChanges writes its changes.
                        if (model.RetrospectiveNoteID.Equals(0))
                            db.tbl_Retrospect.Add(retrospect);

                        db.SaveChanges();
                        if (!string.IsNullOrEmpty(Command) && Command.Equals("Cancel"))
                        {
                            return RedirectToAction("Retrospective", "Retrospective");
                        }
                        if (!model.StatusID.HasValue && model.Status == null)
                        {
                            TempData[SessionVariables.RetrospectiveMessage] = "Can not Create Note";
                        }
                        else
                        {
                            // The message depends on whether the posted model carried an existing
                            // note id.
                            if (model.RetrospectiveNoteID > 0)
                            {
                                TempData[SessionVariables.RetrospectiveMessage] = "Note Updated Successfully.";
                            }
                            else
                            {
                                TempData[SessionVariables.RetrospectiveMessage] = "Note Created Successfully.";
                            }
                        }
                        // Redirecting after the post keeps a browser refresh from resubmitting,
                        // and the message survives the redirect in TempData.
                        return RedirectToAction("Retrospective", "Retrospective");
                    }
                }
            }
            else
            {
                return RedirectToAction("Retrospective", "Retrospective");
            }
        }

        [HttpGet]
        public ActionResult Note(string retrospectiveId, string sprint, Ralrevio.Models.Partial.Retrospective model)
        {
            // Clears the errors from binding the query string into the model, so the form opens
            // without validation messages.
            ModelState.Clear();
            int sprintId = 0;

            // The TryParse result is ignored, so a decrypted value that is not a number leaves
            // sprintId at 0.
            int.TryParse(UrlEncryptDecrypt.UrlDecrypt(sprint), out sprintId);

            int retroId = 0;

            int.TryParse(UrlEncryptDecrypt.UrlDecrypt(retrospectiveId), out retroId);

            model.SprintID = sprintId;
            model.project = GetProjectName();
            // Same Value-to-SprintID match as on save, used for the form heading.
            model.SprintName = LoadSprints().Where(id => id.Value.Equals(sprintId.ToString())).FirstOrDefault().Text;
            model.Status = LoadStatus();
            model.RetrospectiveNoteID = retroId;
            // With retroId 0 the view shows an empty form for a new note in the chosen sprint.
            if (retroId > 0)
            {
                using (RalrevioEntity db = new RalrevioEntity())
                {
                    int projectId = ProjectId;
                    // Uses the same active and project filter as the save path, so the form never
                    // loads a deleted note or another project's note.
                    tbl_Retrospect retrospective = db.tbl_Retrospect.Where(retro => retro.IsActive == true && retro.RetrospectID == retroId && retro.ProjectID == projectId).FirstOrDefault();
                    if (retrospective == null)
                    {
                        TempData[SessionVariables.RetrospectiveMessage] = "No matching Note found";
                        return RedirectToAction("Retrospective");
                    }
                    model.Note = retrospective.Note;
                    model.StatusID = retrospective.StatusID;
                }

            }


            return View(model);
        }

        /// <summary>
        /// To Delete the Retrospective notes
        /// </summary>
        [HttpPost]
        public ActionResult DeleteRetrospective(string ID)
        {
            // Convert.ToInt32 turns a null ID into 0, which takes the not-found branch;
            // non-numeric text throws.
            int NoteID = Convert.ToInt32(ID);
            if (NoteID != 0)
            {
                using (RalrevioEntity db = new RalrevioEntity())
                {
                    int projectId = ProjectId;
                    // SingleOrDefault expects at most one row for this note id and project.
                    tbl_Retrospect retrospect = db.tbl_Retrospect.SingleOrDefault(c => c.RetrospectID == NoteID && c.ProjectID == projectId);
                    if (retrospect == null)
                    {
                        TempData[SessionVariables.RetrospectiveMessage] = "No matching Note found";
                        return RedirectToAction("Retrospective");
                    }
                    // Soft delete: the row stays in the table, and the list query leaves it out
                    // through IsActive.
                    retrospect.IsActive = false;
                    retrospect.ModifiedBy = Convert.ToInt32(Session["UserID"]);
                    retrospect.ModifiedOn = DateTime.Now.ToString();
                    db.SaveChanges();
                    TempData[SessionVariables.RetrospectiveMessage] = "Note Deleted Successfully.";
                    return RedirectToAction("Retrospective", "Retrospective");
                }
            }
            else
            {
                TempData[SessionVariables.RetrospectiveMessage] = "No matching Note found";
                return RedirectToAction("Retrospective");
            }
        }

        /// <summary>
        /// The active notes of a sprint of the project (the first sprint when none is chosen) with their status
        /// </summary>
        public ActionResult Retrospective(int SprintId = 0)
        {
            var model = new Ralrevio.Models.Partial.Retrospective();
            model.project = GetProjectName();
            model.Sprints = LoadSprints();
            // Without a positive SprintId the first sprint in the list is used; if the project has
            // no sprints, FirstOrDefault gives 0.
            model.SprintID = SprintId > 0 ? SprintId : model.Sprints.Select(s => Convert.ToInt32(s.Value)).FirstOrDefault();
            // SprintName stays null when no sprint matches the chosen id.
            model.SprintName = model.Sprints.Where(s => s.Value == model.SprintID.ToString()).Select(s => s.Text).FirstOrDefault();
            // The encrypted sprint id is what the Note GET action expects to decrypt.
            model.EncryptedSprint = UrlEncryptDecrypt.UrlEncrypt(model.SprintID.ToString());
            using (RalrevioEntity db = new RalrevioEntity())
            {
                int projectId = ProjectId;
                // Status text comes through the tbl_Master navigation, and a null StatusID is
                // shown as 0.
                model.RetrospectiveDetails = db.tbl_Retrospect.Where(retro => retro.IsActive && retro.ProjectID == projectId && retro.SprintID == model.SprintID)
                    .Select(retro => new RetrospectiveDetails { ID = retro.RetrospectID, Note = retro.Note, StatusID = retro.StatusID ?? 0, Status = retro.tbl_Master.MasterName, SprintID = retro.SprintID })
                    .ToList();
            }
            return View(model);
        }

        #endregion

        #region Common Methods

        /// <summary>
        /// To get the project name
        /// </summary>
        private string GetProjectName()
        {
            using (RalrevioEntity db = new RalrevioEntity())
            {
                // The name comes only from an active project whose id equals the session
                // ProjectId.
                return db.tbl_Project.Where(project => project.IsActive == true && project.ProjectID == this.ProjectId).FirstOrDefault().ProjectName;
            }
        }

        /// <summary>
        /// To Load the sprints of the project
        /// </summary>
        private SelectList LoadSprints()
        {
            using (RalrevioEntity db = new RalrevioEntity())
            {
                // ToList runs the query before the context is disposed; the list uses SprintID as
                // value and SprintName as text, which is why other methods compare Value with
                // SprintID.ToString().
                return new SelectList(db.tbl_Project_Sprints.Where(Sprintobj => Sprintobj.IsActive == true && Sprintobj.ProjectID == ProjectId).ToList(), "SprintID", "SprintName");
            }
        }

        /// <summary>
        /// TO load the Status
        /// </summary>
        private SelectList LoadStatus()
        {
            using (RalrevioEntity db = new RalrevioEntity())
            {
                // Statuses are the active tbl_Master rows of master type 14, with MasterID as
                // value and MasterName as text, read into a list before the context closes.
                return new SelectList(db.tbl_Master.Where(status => status.IsActive == true && status.MasterTypeID == 14).ToList(), "MasterID", "MasterName");
            }
        }
        #endregion
    }
}
