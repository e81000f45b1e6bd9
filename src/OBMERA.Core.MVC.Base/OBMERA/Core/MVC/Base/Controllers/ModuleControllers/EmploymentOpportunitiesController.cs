/*
 * Runs the public job-openings pages and a two-step application: first an applicant form, then an
 * application for one job post that needs a completed applicant. State moves between GET and POST
 * through Session. Each POST checks ModelState, stores the model (and any errors via
 * am_StoreModelStateErrors), then redirects to its GET. The GET then restores the errors and
 * renders the form. Uploaded files go to temp folders, their paths are gathered in a session list,
 * and that list is passed to SaveApplicant; virtual email hooks and upload filters let subclasses
 * change behaviour.
 */
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using OBMERA.Core.MVC.Base.Models;
using OBMERA.Core.MVC.Base.Models.ModuleModels.EmploymentOpportunities;
using OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobApplicationViewModel;
using OBMERA.JA.NORSAVAN.JA_JobPostDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobPostViewModel;
using OBMERA.JA.NORSAVAN.JA_JobDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobViewModel;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Mime;
using System.Web;
using System.Web.Mvc;
using OBMERA.Core.MVC.Base.Infrastructure.Attributes.Action;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.JA.NORSAVAN.JA_ApplicantDataEntity;
using OBMERA.Core.NORSAVAN.Base;


namespace OBMERA.Core.MVC.Base.Controllers.ModuleControllers
{
    public class EmploymentOpportunitiesController : AB_StaticWebContentController
    {
        /// <summary>
        /// Keys for Session and TempData shared by several actions; the applicant model and
        /// attachment list keys tie the form actions to Upload, Delete and DeleteTemp.
        /// </summary>
        public const string APPLICANT_MODEL = "ApplicantModel";
        public const string JOB_APPLICATION_MODEL = "JobApplicationModel";
        public const string JOB_APPLICATION_CONFIRMATION = "JobApplicationConfirmation";
        public const string APPLICANT_ATTACHMENTS = "ApplicantAttachments";

        /// <summary>
        /// False for anonymous requests; true only for an authenticated user in the "Employee"
        /// role. Most actions copy it into ViewBag.
        /// </summary>
        protected bool IsInternal
        {
            get { return User != null && User.IsInRole("Employee"); }
        }
        /// <summary>
        /// When null or whitespace, ApplicantForm leaves the upload control's default label in
        /// place.
        /// </summary>
        protected virtual string UploadControlLabel { get; set; }

        /// <summary>
        /// Puts the openings model in ViewBag before delegating, so the view rendered by the base
        /// Index can read it.
        /// </summary>
        public override ActionResult Index(int? modulenum, string style)
        {
            var model = new JobOpeningsModel
            {
                ap_ModuleNumber = modulenum,
                ap_Style = style,
                IsInternal = IsInternal
            };

            ViewBag.JobOpenings = model;

            return base.Index(modulenum, style);
        }

        /// <summary>
        /// A string that is not a GUID yields null, so callers treat a malformed id the same as a
        /// missing post.
        /// </summary>
        protected JA_JobPostEntity LoadJobPost(string jobPostId)
        {
            Guid jobPostGuid;
            if (!Guid.TryParse(jobPostId, out jobPostGuid))
                return null;

            return LoadJobPost(jobPostGuid);
        }

        /// <summary>
        /// Any return code other than OK gives null, as does an output entity that is not a
        /// JA_JobPostEntity.
        /// </summary>
        protected JA_JobPostEntity LoadJobPost(Guid jobPostId)
        {
            var jobPost = new JA_JobPostVM()
                .am_Fetch(new AB_FetchInputArgs<JA_JobPostEntity>(new JA_JobPostEntity
                {
                    JobPostId = jobPostId
                }));

            if (jobPost.ap_ReturnCode != AB_ReturnCodes.OK.ToString())
                return null;

            return jobPost.ap_OutputEntity as JA_JobPostEntity;
        }
        /// <summary>
        /// Same fetch-and-check pattern as LoadJobPost, for the job behind a post.
        /// </summary>
        protected JA_JobEntity LoadJob(Guid jobId)
        {
            var job = new JA_JobVM()
             .am_Fetch(new AB_FetchInputArgs<JA_JobEntity>(new JA_JobEntity
             {
                 JobId = jobId
             }));

            if (job.ap_ReturnCode != AB_ReturnCodes.OK.ToString())
                return null;

            return job.ap_OutputEntity as JA_JobEntity;
        }

        [HttpGet]
        public virtual ActionResult Job(string id)
        {
            // Returns 404 for a blank id, an unknown or malformed post id, a post with no JobId,
            // or a job that cannot be loaded.
            if (string.IsNullOrWhiteSpace(id))
                return HttpNotFound();

            var jobPost = LoadJobPost(id);
            if (jobPost == null || !jobPost.JobId.HasValue)
                return HttpNotFound();

            var job = LoadJob(jobPost.JobId.Value);
            if (job == null)
                return HttpNotFound();

            ViewBag.IsInternal = IsInternal;
            ViewBag.JobPost = jobPost;

            // Set by the JobApplication POST after a successful save; reading TempData marks it
            // for removal, so the confirmation appears once.
            ViewBag.JobApplicationConfirmation = TempData[JOB_APPLICATION_CONFIRMATION];

            return View(job);
        }

        [HttpGet]
        [AB_RequestThrottle]
        public ActionResult ApplicantForm(string id, string jobPostId)
        {
            // Any non-blank "reset" parameter discards the session model and ignores id, so a
            // fresh blank form is built below.
            if (!string.IsNullOrWhiteSpace(Request.Params["reset"]))
            {
                Session[APPLICANT_MODEL] = null;
                id = null;
            }

            var model = Session[APPLICANT_MODEL] as ApplicantModel;
            if (model == null)
            {
                model = new ApplicantModel();
            }
            else
            {
                // A model already in Session usually means a redirect from the POST, so the errors
                // it stored are restored here.
                am_RestoreModelStateErrors();

                if (!ModelState.IsValid && string.IsNullOrWhiteSpace(model.ap_ErrorMessage))
                {
                    model.ap_ErrorMessage = "Please check the form for errors and resubmit.";
                }
            }

            // Cleared on every request so the return-to-post link reflects only the jobPostId of
            // this request, not an earlier one.
            model.ReturnToJobPostId = null;
            model.JobPostTitle = null;
            // Created once and then kept on the session model, so its settings survive later round
            // trips.
            if (model.UploadControl == null)
            {
                model.UploadControl = new AB_FileUploadControl
                {
                    UploadController = "EmploymentOpportunities",
                    UploadAction = "Upload",
                    DeleteAction = "Delete",
                };
                if (!string.IsNullOrWhiteSpace(UploadControlLabel))
                {
                    model.UploadControl.ControlLabel = UploadControlLabel;
                }
            }

            if (!string.IsNullOrWhiteSpace(jobPostId))
            {
                var jobPost = LoadJobPost(jobPostId);
                if (jobPost != null)
                {
                    model.ReturnToJobPostId = jobPost.JobPostId;
                    model.JobPostTitle = jobPost.JobTitle;
                }
            }

            if (!String.IsNullOrWhiteSpace(id))
            {
                // Loads an existing applicant by id; this runs after the job post lookup and
                // before the blank fallback.
                model.Initialize(id);
            }

            if (model.Applicant == null)
            {
                // Only when nothing was loaded. BlankApplication makes the same call with 3, 3, 3.
                model.am_InitializeBlankApplicantModel( 9, 9, 9);
            }
            // Messages go to ViewBag and are then cleared on the model, so they show once and the
            // saved session copy no longer carries them.
            ViewBag.ConfirmationMessage = model.ap_ConfirmationMessage;
            ViewBag.ErrorMessage = model.ap_ErrorMessage;
            model.ap_ConfirmationMessage = model.ap_ErrorMessage = null;

            // Saved back so the POST and Delete work on this same instance.
            Session[APPLICANT_MODEL] = model;

            ViewBag.IsInternal = IsInternal;

            return View(model);
        }

        [HttpPost]
        [AB_RequestThrottle]
        public ActionResult ApplicantForm(ApplicantModel model)
        {
            // remove validation errors for checking out a transient applicant ID
            ModelState.Where(kv => kv.Key.Contains("].ApplicantId")).Select(kv => kv.Key).ToList().ForEach(key => ModelState.Remove(key));
            // Also drops any entry whose errors mention "mm/dd/yyyy", so date-format binding
            // errors do not block the save.
            ModelState.Where(kv => kv.Value.Errors.Any(er => er.ErrorMessage.Contains("mm/dd/yyyy"))).Select(kv => kv.Key).ToList().ForEach(key => ModelState.Remove(key));

            // Temp paths gathered by Upload during this session; null if nothing was uploaded.
            var attachments = Session[APPLICANT_ATTACHMENTS] as List<string>;

            // On invalid input, the posted model and its errors go into Session and the GET
            // re-renders them.
            if (!ModelState.IsValid)
            {
                Session[APPLICANT_MODEL] = model;

                am_StoreModelStateErrors();

                return RedirectToAction("ApplicantForm", new {jobPostId = model.ReturnToJobPostId});
            }

            // Receives the temp paths plus two callbacks. ReportUploadErrors is null unless a
            // subclass or caller has set it.
            model.SaveApplicant(attachments, SendApplicantUpdateEmail, ReportUploadErrors);

            Session[APPLICANT_MODEL] = model;

            // The temp list is kept when saving reported an error, so the files can go with a
            // retry; it is cleared only on success.
            if (model.ap_ErrorMessage == null)
                Session.Remove(APPLICANT_ATTACHMENTS);

            return RedirectToAction("ApplicantForm", new { jobPostId = model.ReturnToJobPostId });
        }

        /// <summary>
        /// Passed into both SaveApplicant and SaveApplication; null by default.
        /// </summary>
        public virtual Action<AB_FrameworkHelper.AttachDocumentReturnArgs, string, int, int, string, string> ReportUploadErrors
        {
           get; set;
        }

        /// <summary>
        /// Compared with the lower-cased content type, so entries must be lower case to match.
        /// </summary>
        public virtual List<string> AllowedContentTypes
        {
            get; set;
        }

        /// <summary>
        /// Entries are given without a dot and in lower case; a file passes when its lower-cased
        /// name ends with "." plus an entry.
        /// </summary>
        public virtual List<string> AllowedExtensions
        {
            get; set;
        }
        
        [HttpPost]
        [AB_RequestThrottle]
        public JsonResult Upload()
        {
            if (Request.Files.Count == 0)
                return this.AB_JsonErrorResult("No Files");

            // With no configured path, a new random folder under the system temp path is used for
            // this request.
            var directory = ConfigurationManager.AppSettings["FileUpload.TempStoragePath"];
            if (string.IsNullOrWhiteSpace(directory))
            {
                directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            }
            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);

            // Checked again after creation so a folder that could not be made gives a 500 rather
            // than failing at SaveAs.
            if (!Directory.Exists(directory))
                throw new HttpException(500, @"Cannot upload files to temp folder");

            // The existing list is extended, so several upload calls add up in one session.
            var attachments = Session[APPLICANT_ATTACHMENTS] as List<string> ?? new List<string>();
           
            var results = new List<AB_FileUploadControlResponseItem>();
            for (int i = 0; i < Request.Files.Count; ++i)
            {
                var file = Request.Files[i];
                if (file == null)
                    continue;

                // An empty file gets an error item in the response and does not stop the other
                // files.
                if (file.ContentLength == 0)
                {
                    results.Add(new AB_FileUploadControlResponseItem
                    {
                        name = Path.GetFileName(file.FileName),
                        error = "Empty file"
                    });
                    continue;
                }

                // With both lists null every file is allowed; otherwise a match in either list is
                // enough. Example: AllowedContentTypes ["application/pdf"] and AllowedExtensions
                // ["docx"] accept "cv.DOCX" sent as any type and "cv.bin" sent as application/pdf,
                // but reject "cv.txt" sent as text/plain.
                bool allowed = false;
                if (AllowedContentTypes == null && AllowedExtensions == null)
                {
                    allowed = true; 
                }
                else
                {
                    if (AllowedContentTypes != null)
                    {
                        if (AllowedContentTypes.Contains(file.ContentType.ToLowerInvariant()))
                        {
                            allowed = true;
                        }
                    }
                    if (AllowedExtensions != null)
                    {
                        var fname = file.FileName.ToLowerInvariant();
                        foreach (var ext in AllowedExtensions)
                        {
                            if (fname.EndsWith("." + ext))
                            {
                                allowed = true;
                                break;
                            }
                        }
                    }

                }

                if (!allowed)
                {
                    results.Add(new AB_FileUploadControlResponseItem
                    {
                        name = Path.GetFileName(file.FileName),
                        error = "File type not allowed"
                    });
                    continue;
                }

                var name = Path.GetFileName(file.FileName);
                // Each file gets its own random subfolder, so two uploads with the same name do
                // not overwrite each other and the original name can be kept.
                var fileDirectory = Path.Combine(directory, Path.GetRandomFileName());
                Directory.CreateDirectory(fileDirectory);
                var path = Path.Combine(fileDirectory, name ?? "");
                file.SaveAs(path);

                // Registers the saved file for deletion when the session ends.
                HttpContext.ApplicationInstance.ap_MvcApp().am_DeleteTempFileWhenSessionEnds(path);

                // The session list holds full paths, while the deleteUrl refers to DeleteTemp by
                // bare file name only.
                attachments.Add(path);
                results.Add(new AB_FileUploadControlResponseItem
                {
                    name = name,
                    size = file.ContentLength,
                    deleteUrl = Url.Action("DeleteTemp",
                        new
                        {
                            fileName = name
                        })
                });
            }

            Session[APPLICANT_ATTACHMENTS] = attachments;

            // Responds with an object whose "files" array holds one item per non-null file, each
            // carrying either an error or its size and delete URL.
            return new JsonResult
            {
                JsonRequestBehavior = JsonRequestBehavior.AllowGet,
                Data = new 
                {
                    files = results.ToArray()
                }
            };
        }

        [HttpPost]
        [AB_RequestThrottle]
        public JsonResult Delete(int attachmentID)
        {
            // Deletes an attachment that was already saved, found by ID on the session applicant
            // model. It answers "Not found" when there is no model, no attachment list or no
            // match.
            var model = Session[APPLICANT_MODEL] as ApplicantModel;

            if (model == null)
                return this.AB_JsonErrorResult("Not found");

            var attachments = model.Attachments;
            if (attachments == null || !attachments.Any(att => att.AttachmentID == attachmentID) )
                return this.AB_JsonErrorResult("Not found");

            var attachment = attachments.FirstOrDefault(att => att.AttachmentID == attachmentID);
            if (attachment == null)
                return this.AB_JsonErrorResult("Not found");

            var deleteResult = model.DeleteAttachment(attachment);

            // The attachment leaves the in-memory list only when DeleteAttachment returns OK.
            // Otherwise the first message text is returned, or "Delete failed".
            if (deleteResult != null && deleteResult.ap_ReturnCode == AB_ReturnCodes.OK.ToString())
            {
                attachments.Remove(attachment);
                return this.AB_JsonResult("OK");
            }

            var firstMessage = deleteResult != null ? deleteResult.ap_Messages.FirstOrDefault() : null;
            return this.AB_JsonErrorResult(firstMessage != null ? firstMessage.Text : "Delete failed");
        }

        [HttpPost]
        [AB_RequestThrottle]
        public JsonResult DeleteTemp(string fileName)
        {

            // Removes every session path whose file name equals fileName, so same-named files in
            // different random folders all go. Files on disk are not touched here. The result is
            // "OK" even when nothing matched.
            var attachments = Session[APPLICANT_ATTACHMENTS] as List<string> ?? new List<string>();

            attachments = attachments.Where(path => Path.GetFileName(path) != fileName).ToList();
            Session[APPLICANT_ATTACHMENTS] = attachments;

            return this.AB_JsonResult("OK");
        }

        [HttpGet]
        public ActionResult JobApplication(string id)
        {
            var applicant = Session[APPLICANT_MODEL] as ApplicantModel;
            // Without a completed applicant in Session, stale errors are cleared and the user is
            // sent to the applicant form with this post id.
            if (applicant == null || !applicant.IsCompleted)
            {
                am_ClearModelStateErrors();
                return RedirectToAction("ApplicantForm", new {jobPostId = id});
            }

            var model = Session[JOB_APPLICATION_MODEL] as JobApplicationModel;
            // The session model is reused only when it belongs to the same post, matched as a
            // string against id; otherwise a fresh model is initialized.
            if (model == null || model.JobPostID.ToString() != id)
            {
                model = new JobApplicationModel();
                model.Initialize(id);
            }
            else
            {
                am_RestoreModelStateErrors();

                // The error text is set on the applicant model because the view receives that
                // model through ViewBag.
                if (!ModelState.IsValid && string.IsNullOrWhiteSpace(applicant.ap_ErrorMessage))
                {
                    applicant.ap_ErrorMessage = "Please check the form for errors and resubmit.";
                }
            }

            // An unknown post after Initialize gives a 404.
            if (model.JobPost == null)
                return HttpNotFound();

            ViewBag.ApplicantModel = applicant;

            ViewBag.IsInternal = IsInternal;

            return View(model);
        }

        [HttpPost]
        [AB_RequestThrottle]
        public ActionResult JobApplication(JobApplicationModel model)
        {
            // Drops validation for keys ending in "Id" or ".JobTitle" before the validity check.
            ModelState.Where(kv => kv.Key.EndsWith("Id") || kv.Key.EndsWith(".JobTitle"))
            .Select(kv => kv.Key).ToList().ForEach(key => ModelState.Remove(key));

            if (!ModelState.IsValid)
            {
                Session[JOB_APPLICATION_MODEL] = model;

                am_StoreModelStateErrors();

                return RedirectToAction("JobApplication", new { id = model.JobPostID });
            }

            // The applicant may have left Session between pages, in which case the user starts
            // again at the applicant form.
            var applicant = Session[APPLICANT_MODEL] as ApplicantModel;
            if (applicant == null)
            {
                return RedirectToAction("ApplicantForm", new { jobPostId = model.JobPostID });
            }

            // Passes this controller and both email hooks; the PDF callback argument is null here.
            model.SaveApplication(applicant, this, SendApplicantConfirmationEmail, SendInternalContactEmail, null, ReportUploadErrors);

            // On failure the model is kept and the GET shows it again. On success the confirmation
            // goes through TempData to the Job page.
            if (model.ap_ErrorMessage != null)
            {
                Session[JOB_APPLICATION_MODEL] = model;
                return RedirectToAction("JobApplication", new { id = model.JobPostID });
            }

            TempData[JOB_APPLICATION_CONFIRMATION] = model.ap_ConfirmationMessage;
            return RedirectToAction("Job", new { id = model.JobPostID });
        }

        [HttpGet]
        public ActionResult BlankApplication()
        { 
            var model = new JobApplicationModel();
            model.Initialize(Guid.NewGuid().ToString());

            var applicant = new ApplicantModel();
            applicant.am_InitializeBlankApplicantModel(3, 3, 3);


            var tempPath = ConfigurationManager.AppSettings["FileUpload.TempStoragePath"];
            if (string.IsNullOrWhiteSpace(tempPath))
            {
                tempPath = Path.GetTempPath();
            }
            if (!Directory.Exists(tempPath))
                Directory.CreateDirectory(tempPath);

            if (!Directory.Exists(tempPath))
                throw new HttpException(500, @"Cannot create temp folder");

            var serveFromPath = "";
            // The callback copies the produced PDF into the temp folder, overwriting any file of
            // the same name. It records the copy's path and registers it for deletion when the
            // session ends.
            model.SaveApplication(applicant, this, null, null, pdfPath =>
            {
                serveFromPath = Path.Combine(tempPath, Path.GetFileName(pdfPath));
                System.IO.File.Copy(pdfPath, serveFromPath, true);
                HttpContext.ApplicationInstance.ap_MvcApp().am_DeleteTempFileWhenSessionEnds(serveFromPath);
            }, null);

            // prompt the user to download the file rather than open it,
            // using the passed in filename
            var cd = new ContentDisposition
            {
                FileName = Path.GetFileName(serveFromPath),
                Inline = false
            };
            
            //response is of type HttpResponseBase
            Response.AppendHeader("Content-Disposition", cd.ToString());
            // Serves the copy from disk; the Content-Disposition header above makes the browser
            // download it as an attachment.
            return File(serveFromPath, "application/pdf");
        }

        

        /// <summary>
        /// Empty hooks that do nothing here; subclasses override them to send the emails passed
        /// into the save methods.
        /// </summary>
        protected virtual void SendApplicantUpdateEmail(ApplicantModel applicant)
        {}

        protected virtual void SendApplicantConfirmationEmail(ApplicantModel applicant, JobApplicationModel jobApplication)
        {}

        protected virtual void SendInternalContactEmail(ApplicantModel applicant, JobApplicationModel jobApplication, List<string> attachments)
        {}

        [HttpGet]
        public ActionResult CompletedJobApplication()
        {
            // Returns 404 when the session holds no full application model; otherwise the print
            // view is rendered.
            var model = Session["FullJobApplicationModel"] as FullJobApplicationModel;
            if (model == null)
                return HttpNotFound();

            ViewBag.IsInternal = IsInternal;

            return View("FullJobApplication_Print", model);
        }
    }
}
