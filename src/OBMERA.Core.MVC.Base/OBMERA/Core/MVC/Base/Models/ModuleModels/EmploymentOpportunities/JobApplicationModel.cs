/*
 * Holds one job application and turns it into a stored record, an optional EEO log entry and a PDF
 * attached to that record. Initialize sets up empty entities for a job post ID; SaveApplication
 * then inserts the rows, renders the print view to HTML, converts it to PDF in a temporary folder,
 * attaches the PDF and copies the applicant's existing documents onto the application record. With
 * the pdfOnly callback it skips all database work and only hands over a blank form's PDF. Outcomes
 * surface through ap_ErrorMessage or ap_ConfirmationMessage and the optional callbacks.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.PDFGenerator;
using OBMERA.JA.NORSAVAN.JA_ApplicantDataEntity;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataEntity;
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataEntity;
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceViewModel;
using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobApplicationViewModel;
using OBMERA.JA.NORSAVAN.JA_JobPostDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobPostViewModel;
using OBMERA.JA.NORSAVAN.JA_ApplicantViewModel;
using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceViewModel;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationViewModel;
using OBMERA.JA.NORSAVAN.JA_EEOLogDataEntity;
using OBMERA.JA.NORSAVAN.JA_EEOLogViewModel;
using OBMERA.Core.NORSAVAN.ValidationAttributes;
using System.Web;
using System.IO;
using OBMERA.Core.NORSAVAN.Office;
using OBMERA.Core.MVC.Base.Controllers.ModuleControllers;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Configuration;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;

namespace OBMERA.Core.MVC.Base.Models.ModuleModels.EmploymentOpportunities
{
    public class JobApplicationModel
    {
        /// <summary>
        /// Cache for JobPost; filled on first access from JobPostID.
        /// </summary>
        private JA_JobPostEntity _jobPost;

        public string ap_ErrorMessage { get; set; }

        public string ap_ConfirmationMessage { get; set; }

        public JA_JobApplicationEntity JobApplication { get; set; }

        public JA_EEOLogEntity EEOLog { get; set; }

        /// <summary>
        /// Compared against "Y" in SaveApplication; Initialize sets "N".
        /// </summary>
        public string IsEEOFilledOut { get; set; }

        [HiddenInput]
        public Guid JobPostID { get; set; }

        // Reloads fresh copy of post to verify; client passed post info may have been altered
        public JA_JobPostEntity JobPost
        {
            get
            {
                // A failed fetch leaves the cache null, so the next access tries the fetch again.
                if (_jobPost == null)
                {
                    _jobPost = _LoadJobPost(JobPostID);
                }
                return _jobPost;
            }
        }

        /// <summary>
        /// Initializes the application for the given job post.
        /// </summary>
        /// <param name="jobPostID">The job post Id.</param>
        public void Initialize(string jobPostID)
        {
            Guid jobPostIdGuid;
            // An unparsable ID leaves the model untouched, so JobApplication stays unset and
            // SaveApplication, which writes to it first, needs a valid ID to have been passed
            // here.
            if (!Guid.TryParse(jobPostID, out jobPostIdGuid)) return;

            JobPostID = jobPostIdGuid;
            JobApplication = new JA_JobApplicationEntity();
            EEOLog = new JA_EEOLogEntity();
            IsEEOFilledOut = "N";
        }

        private JA_JobPostEntity _LoadJobPost(Guid jobPostId)
        {
            var retArgs = new JA_JobPostVM().am_Fetch(new AB_FetchInputArgs<JA_JobPostEntity>(
                new JA_JobPostEntity { JobPostId = jobPostId }));
     
            // The return code is compared as text with the enum name; any other code gives null.
            if (retArgs.ap_ReturnCode == AB_ReturnCodes.Success.ToString())
            {
                return retArgs.ap_OutputEntity as JA_JobPostEntity;
            }
            return null;
        }

        /// <summary>
        /// Processes the application.
        /// </summary>
        public void SaveApplication(
            ApplicantModel applicant, EmploymentOpportunitiesController controller, 
            Action<ApplicantModel, JobApplicationModel> sendApplicantConfirmationEmail = null,
            Action<ApplicantModel, JobApplicationModel, System.Collections.Generic.List<string>> sendInternalContactEmail = null,
            Action<string> pdfOnly = null, Action<AB_FrameworkHelper.AttachDocumentReturnArgs, string, int, int, string, string> reportUploadErrors = null)
        {
            // Each call makes a new application ID and ties the record to the applicant and job
            // post, even in pdfOnly mode where nothing is inserted.
            JobApplication.ApplicationId = Guid.NewGuid();
            JobApplication.ApplicantId = applicant.Applicant.ApplicantId;
            JobApplication.JobPostId = JobPostID;
            
            JobApplication.IsDeleted = "N";
            // Both messages are cleared so only this call's outcome is left on the model.
            ap_ConfirmationMessage = null;
            ap_ErrorMessage = null;

            // Helper used later to attach the PDF and to copy the applicant's documents.
            var frameWorkHelper = HttpContext.Current.ApplicationInstance.ap_FrameworkHelper();

            // Create Sterilized temp directory
            string journalDirectory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString().Replace('-', '_'));
            // The virtual root (such as "/") and its mapped physical folder are both passed to the
            // PDF converter with the HTML.
            string virtualPathAbsPath = VirtualPathUtility.ToAbsolute("~/");
            string virtualAbsMapped = HttpContext.Current.Server.MapPath(virtualPathAbsPath);
            
            // Any exception, including a missing or non-numeric attachment setting or a failed
            // insert, is caught below, turned into ap_ErrorMessage and logged.
            try
            {
                DirectoryInfo di = Directory.CreateDirectory(journalDirectory);
                if (!di.Exists)
                    throw new ApplicationException("Can't create " + journalDirectory);
                
                // Module numbers for attachments
                var jobApplicationFilesModule = int.Parse(ConfigurationManager.AppSettings["EmploymentOpportunities.JobApplication.AttachmentSystemNumber"]);
                // Two number pairs are read: one for the job application record and one for the
                // applicant record whose documents get copied.
                var jobApplicationFilesSubmodule = int.Parse(ConfigurationManager.AppSettings["EmploymentOpportunities.JobApplication.AttachmentModuleNumber"]);
                var jobApplicationId = JobApplication.ap_UniqueKey;

                var applicationFilesModule = int.Parse(ConfigurationManager.AppSettings["EmploymentOpportunities.Applicant.AttachmentSystemNumber"]);
                var applicationFilesSubmodule = int.Parse(ConfigurationManager.AppSettings["EmploymentOpportunities.Applicant.AttachmentModuleNumber"]);
                var applicationId = applicant.Applicant.ap_UniqueKey;
                    
                // Without pdfOnly this is a real submission: the application row is inserted, and
                // an EEO row as well when filled out.
                if (pdfOnly == null)
                {
                    var jobApplicationRetArgs =
                        new JA_JobApplicationVM().am_Insert(
                        new AB_InsertInputArgs<JA_JobApplicationEntity>(JobApplication));

                    // A failed insert throws into the catch block, so nothing is rendered or
                    // attached.
                    AB_ServiceMethodException.ThrowIfError(jobApplicationRetArgs);

                    // The EEO entry gets a fresh ID, links to the application and applicant, and
                    // takes JobId and JobTitle from the reloaded job post; if its insert fails,
                    // the application row inserted above stays in place.
                    if (IsEEOFilledOut == "Y")
                    {
                        EEOLog.EEOLogId = Guid.NewGuid();
                        EEOLog.ApplicationId = JobApplication.ApplicationId;
                        EEOLog.ApplicantId = JobApplication.ApplicantId;
                        EEOLog.JobId = JobPost.JobId;
                        EEOLog.JobTitle = JobPost.JobTitle;
                        EEOLog.IsDeleted = "N";
                        var eeoLogRetArgs =
                        new JA_EEOLogVM().am_Insert(
                        new AB_InsertInputArgs<JA_EEOLogEntity>(EEOLog));

                        AB_ServiceMethodException.ThrowIfError(eeoLogRetArgs);
                    }
                }

                // Convert To PDF
                var converter = new AB_PDFGenerator<FullJobApplicationModel>();
                // Options are set as name and value pairs; the footer text is wrapped in quotes so
                // its spaces stay one value.
                converter["--print-media-type"] = "";
                converter["--footer-right"] = "\"Page [page] of [toPage]\"";

                // Render Print ViewToString
                var model = new FullJobApplicationModel { JobApplication = this, Applicant = applicant };

                // Store in session for partial views
                HttpContext.Current.Session["FullJobApplicationModel"] = model;
                // The print view gets IsBlankApplication true only in pdfOnly mode; the model is
                // also stored in session under FullJobApplicationModel, replacing any earlier one.
                controller.ViewData["IsBlankApplication"] = pdfOnly != null;
                var printableHtml = controller.am_RenderView("~/Views/EmploymentOpportunities/FullJobApplication_Print.cshtml", model);
                var writePath = Path.Combine(journalDirectory, "Application_Source.html");
                // The rendered HTML is written to the temporary folder as the converter's input
                // file.
                File.WriteAllText(writePath, printableHtml);

                // Export application to PDF file
                string filename;
                // A blank form always gets the same file name; a submission's name is built from
                // applicant, post and date.
                if (pdfOnly != null) //generate blank file use
                {
                    filename = "BlankJobApplication.pdf";
                }
                else
                {
                    // First name A, blank middle name and last name B give "A B Title Location
                    // yyyy MM dd.pdf"; a middle name Q gives "A Q B ..." with the spaces kept.
                    filename = string.Format("{0} {1} {2} {3}.pdf",
                          applicant.Applicant.FirstName + " " + (string.IsNullOrWhiteSpace(applicant.Applicant.MiddleName) ? "" : (applicant.Applicant.MiddleName + " ")) + applicant.Applicant.LastName,
                          JobPost.JobTitle, JobPost.Location, DateTime.Now.ToString("yyyy MM dd"));
                }

                // Every character invalid in file names is dropped, so a title such as
                // "Teacher/Coach" becomes "TeacherCoach".
                foreach(char c in System.IO.Path.GetInvalidFileNameChars()) {
                    filename = filename.Replace(c.ToString(System.Globalization.CultureInfo.InvariantCulture), string.Empty);
                }
                
                var savePath = Path.Combine(journalDirectory, filename);
                converter.am_CreatePDFFile(writePath, savePath, virtualAbsMapped, virtualPathAbsPath);
                // The PDF's presence on disk is the only success check on the conversion.
                if (!File.Exists(savePath))
                {
                    ap_ErrorMessage = "System Error; could not submit application.";
                    HttpContext.Current.ApplicationInstance.ap_Logger()
                        .am_WriteLog(GetType().Name, AB_LogLevel.Error, "SaveApplication",
                            "Job Application in " + journalDirectory + " did not convert to pdf");
                    // The finally block still deletes the temporary folder; in submission mode the
                    // rows inserted above stay stored.
                    return;
                }

                // Save the Application in output folder
                if (pdfOnly != null)
                {
                    // The callback gets the PDF path inside the temporary folder, which is deleted
                    // once this method ends, so it must use the file before returning.
                    pdfOnly(savePath);
                }
                else
                {
                    // Despite its name, this list gathers error texts, one per failed upload or
                    // copy.
                    var attachmentsForEmail = new System.Collections.Generic.List<string>();

                    // The generated PDF is the only file uploaded; the same list is later handed
                    // to the internal contact email callback.
                    var sourceFiles = new System.Collections.Generic.List<string>
                    {
                        savePath
                    };

                    foreach (var sourceFile in sourceFiles)
                    {
                        var uploadResult =
                            frameWorkHelper.AttachDocumentToRecord(sourceFile, jobApplicationFilesModule, 
                            jobApplicationFilesSubmodule, jobApplicationId, JobApplication.ap_Title);
                        // An upload error is reported through its exception message when there is
                        // one, else as its insert messages joined with "; ".
                        if (uploadResult.IsError)
                        {
                            attachmentsForEmail.Add(uploadResult.Error != null
                                ? uploadResult.Error.Message
                                : string.Join("; ", uploadResult.InsertReturnArgs.ap_Messages.Select(m => m.Text)));
                        }
                        else if (uploadResult.IsCancelled)
                        {
                            attachmentsForEmail.Add("Upload was cancelled");
                        }
                        // reportUploadErrors runs for each file, successful or not, so callers can
                        // log every result.
                        if (reportUploadErrors != null)
                        {
                            reportUploadErrors(uploadResult, sourceFile, jobApplicationFilesModule, jobApplicationFilesSubmodule, jobApplicationId, JobApplication.ap_Title);
                        }
                    }

                    // These helpers take the submodule number before the record key and the module
                    // number last, unlike AttachDocumentToRecord above.
                    var copySource = frameWorkHelper.ap_ViewModel.GetDocumentsForRecord(applicationFilesSubmodule, applicationId, applicationFilesModule);
                    // Each document on the applicant record is copied onto the job application
                    // record.
                    foreach (AB_AttachmentEntity sourceFile in copySource.ap_OutputRecords)
                    {
                        var result = frameWorkHelper.ap_ViewModel.CopyDocumentToRecord(sourceFile, jobApplicationFilesSubmodule, jobApplicationId,
                            jobApplicationFilesModule);
                        if (result.ap_ReturnCode != AB_ReturnCodes.Success.ToString())
                        {
                            attachmentsForEmail.Add(string.Join("; ", result.ap_Messages.Select(m => m.Text)));
                        }
                        if (reportUploadErrors != null)
                        {
                            // Copies are reported in the upload format, with IsError derived from
                            // the return code and the title prefixed with "COPY ".
                            reportUploadErrors(new AB_FrameworkHelper.AttachDocumentReturnArgs{ InsertReturnArgs = result, IsError = result.ap_ReturnCode != AB_ReturnCodes.Success.ToString() }, sourceFile.AttachmentURL, jobApplicationFilesModule, jobApplicationFilesSubmodule, jobApplicationId, "COPY " + sourceFile.Title);
                        }
                    }

                    // One failed upload or copy is enough to report an error instead of the
                    // confirmation.
                    if (attachmentsForEmail.Count > 0)
                    {
                        ap_ErrorMessage = String.Join("; ", attachmentsForEmail);
                    }
                    else
                    {
                        ap_ConfirmationMessage = "Thank your for your application.";
                    }
                    // Both email callbacks run whether or not uploads failed, with this model's
                    // messages already set.
                    if (sendApplicantConfirmationEmail != null)
                    {
                        sendApplicantConfirmationEmail(applicant, this);
                    }

                    if (sendInternalContactEmail != null)
                    {
                        // The file paths passed here point into the temporary folder, which is
                        // deleted after this method returns.
                        sendInternalContactEmail(applicant, this, sourceFiles);
                    }
                } 

            }
            catch (Exception ex)
            {
                // Only the exception message reaches the model; the full exception text goes to
                // the log.
                ap_ErrorMessage = ex.Message;
                HttpContext.Current.ApplicationInstance.ap_Logger()
                    .am_WriteLog(GetType().Name, AB_LogLevel.Error, "SaveApplication", ex.ToString());
            }
            finally
            {
                // Recursive delete removes the rendered HTML and the PDF on every path, success,
                // early return or failure.
                Directory.Delete(journalDirectory, true);
            }
        }
    }
}
