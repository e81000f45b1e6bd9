/*
 * Backs an employment application form: it loads one applicant record by its password together
 * with education, experience and reference rows and stored document attachments, pads the row
 * lists with blank entries for the form, and writes everything back. Initialize or
 * am_InitializeBlankApplicantModel prepares the model for display; SaveApplicant then inserts or
 * updates the applicant row and, only if that write succeeded, saves each child list and uploads
 * files. The child saves and attachment calls read Applicant.ApplicantId or
 * Applicant.ap_UniqueKey, so they depend on Applicant having been loaded or saved first.
 * ap_ErrorMessage and ap_ConfirmationMessage are shared status fields that each load and save
 * overwrites.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Numerics;
using System.Security.Cryptography;
using System.Configuration;
using System.IO;
using System.Web;
using System.Web.Mvc;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.JA.NORSAVAN.JA_ApplicantDataEntity;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataEntity;
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataEntity;
using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity;
using OBMERA.JA.NORSAVAN.JA_ApplicantViewModel;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationViewModel;
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceViewModel;
using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceViewModel;
using static OBMERA.Core.NORSAVAN.Base.AB_ServiceMethodException;

namespace OBMERA.Core.MVC.Base.Models.ModuleModels.EmploymentOpportunities
{
	public class ApplicantModel
    {
        public ApplicantModel()
        {
            // Builds 40 quarter-hour options from 9:00 AM to 6:45 PM. Text is 12-hour for display
            // while Value is 24-hour without a leading zero, e.g. 1:30 PM has Value "13:30", which
            // is the form that TimeSpan.ToString(@"h\:mm") produces in Initialize and
            // TimeSpan.TryParseExact reads in SaveApplicant, so values must keep that format for
            // selection and parsing to match.
            ContactTimeOptions = new List<SelectListItem>
                {
                    new SelectListItem { Text = "9:00 AM", Value = "9:00" },
                    new SelectListItem { Text = "9:15 AM", Value = "9:15" },
                    new SelectListItem { Text = "9:30 AM", Value = "9:30" },
                    new SelectListItem { Text = "9:45 AM", Value = "9:45" },
                    new SelectListItem { Text = "10:00 AM", Value = "10:00" },
                    new SelectListItem { Text = "10:15 AM", Value = "10:15" },
                    new SelectListItem { Text = "10:30 AM", Value = "10:30" },
                    new SelectListItem { Text = "10:45 AM", Value = "10:45" },
                    new SelectListItem { Text = "11:00 AM", Value = "11:00" },
                    new SelectListItem { Text = "11:15 AM", Value = "11:15" },
                    new SelectListItem { Text = "11:30 AM", Value = "11:30" },
                    new SelectListItem { Text = "11:45 AM", Value = "11:45" },
                    new SelectListItem { Text = "12:00 PM", Value = "12:00" },
                    new SelectListItem { Text = "12:15 PM", Value = "12:15" },
                    new SelectListItem { Text = "12:30 PM", Value = "12:30" },
                    new SelectListItem { Text = "12:45 PM", Value = "12:45" },
                    new SelectListItem { Text = "1:00 PM", Value = "13:00" },
                    new SelectListItem { Text = "1:15 PM", Value = "13:15" },
                    new SelectListItem { Text = "1:30 PM", Value = "13:30" },
                    new SelectListItem { Text = "1:45 PM", Value = "13:45" },
                    new SelectListItem { Text = "2:00 PM", Value = "14:00" },
                    new SelectListItem { Text = "2:15 PM", Value = "14:15" },
                    new SelectListItem { Text = "2:30 PM", Value = "14:30" },
                    new SelectListItem { Text = "2:45 PM", Value = "14:45" },
                    new SelectListItem { Text = "3:00 PM", Value = "15:00" },
                    new SelectListItem { Text = "3:15 PM", Value = "15:15" },
                    new SelectListItem { Text = "3:30 PM", Value = "15:30" },
                    new SelectListItem { Text = "3:45 PM", Value = "15:45" },
                    new SelectListItem { Text = "4:00 PM", Value = "16:00" },
                    new SelectListItem { Text = "4:15 PM", Value = "16:15" },
                    new SelectListItem { Text = "4:30 PM", Value = "16:30" },
                    new SelectListItem { Text = "4:45 PM", Value = "16:45" },
                    new SelectListItem { Text = "5:00 PM", Value = "17:00" },
                    new SelectListItem { Text = "5:15 PM", Value = "17:15" },
                    new SelectListItem { Text = "5:30 PM", Value = "17:30" },
                    new SelectListItem { Text = "5:45 PM", Value = "17:45" },
                    new SelectListItem { Text = "6:00 PM", Value = "18:00" },
                    new SelectListItem { Text = "6:15 PM", Value = "18:15" },
                    new SelectListItem { Text = "6:30 PM", Value = "18:30" },
                    new SelectListItem { Text = "6:45 PM", Value = "18:45" }
                };
        }

        /// <summary>
        /// Loads the applicant whose ApplicantPassword equals password and fills the row lists. An
        /// unmatched password leaves Applicant null with empty lists and the error message set by
        /// _LoadApplicant; a match loads stored rows and then appends five blank rows to each of
        /// education, experience and references, so an applicant with two stored education rows
        /// shows seven.
        /// </summary>
        public void Initialize(string password)
        {
            Applicant = _LoadApplicant(password);
            if (Applicant == null)
            {
                Education = new List<JA_ApplicantEducationEntity>();
                Experience = new List<JA_ApplicantExperienceEntity>();
                References = new List<JA_ApplicantReferenceEntity>();
                Attachments = new List<AB_AttachmentEntity>();
            }
            else
            {
                // Stored rows come back in Sequence order; the ?? guards against a null list so
                // AddRange below has a list to extend.
                Education = _LoadEducation(Applicant.ApplicantId.Value) ?? new List<JA_ApplicantEducationEntity>();
                Experience = _LoadExperience(Applicant.ApplicantId.Value) ?? new List<JA_ApplicantExperienceEntity>();
                References = _LoadReferences(Applicant.ApplicantId.Value) ?? new List<JA_ApplicantReferenceEntity>();
                Attachments = _LoadAttachments() ?? new List<AB_AttachmentEntity>();

                // Blank rows have no id and an empty key field (EducationType, Company or
                // FullName), so the matching save method skips them unless the user fills them in.
                Education.AddRange(
                    new List<JA_ApplicantEducationEntity>
                    {
                        new JA_ApplicantEducationEntity(),
                        new JA_ApplicantEducationEntity(),
                        new JA_ApplicantEducationEntity(),
                        new JA_ApplicantEducationEntity(),
                        new JA_ApplicantEducationEntity()
                    });

                Experience.AddRange(
                    new List<JA_ApplicantExperienceEntity>
                    {
                        new JA_ApplicantExperienceEntity(),
                        new JA_ApplicantExperienceEntity(),
                        new JA_ApplicantExperienceEntity(),
                        new JA_ApplicantExperienceEntity(),
                        new JA_ApplicantExperienceEntity()
                    });

                References.AddRange(
                    new List<JA_ApplicantReferenceEntity>
                    {
                        new JA_ApplicantReferenceEntity(),
                        new JA_ApplicantReferenceEntity(),
                        new JA_ApplicantReferenceEntity(),
                        new JA_ApplicantReferenceEntity(),
                        new JA_ApplicantReferenceEntity()
                    });
            }

            // A stored time of 13:30 becomes "13:30" and 9:00 becomes "9:00"; with no applicant or
            // no stored time the first option, "9:00", is used.
            BestContactTime = Applicant?.BestContactTime is TimeSpan time
                ? time.ToString(@"h\:mm")
                : ContactTimeOptions.First().Value;
            // Marks the option whose Value equals BestContactTime as selected; a stored time
            // outside the list, such as 8:00, leaves every option unselected.
            ContactTimeOptions.ForEach(sli => sli.Selected = sli.Value == BestContactTime);
        }

        /// <summary>
        /// Each load and save sets one of these two messages and clears the other; SaveApplicant
        /// treats a non-null confirmation as the sign that the applicant write succeeded.
        /// </summary>
        public string ap_ErrorMessage { get; set; }
        public string ap_ConfirmationMessage { get; set; }
        public JA_ApplicantEntity Applicant { get; set; }
        public List<JA_ApplicantEducationEntity> Education { get; set; }
        public List<JA_ApplicantExperienceEntity> Experience { get; set; }
        public List<JA_ApplicantReferenceEntity> References { get; set; }

        /// <summary>
        /// Backing field for lazy loading; while it is null, each get of Attachments queries
        /// storage again.
        /// </summary>
        private List<AB_AttachmentEntity> _attachments;
        public List<AB_AttachmentEntity> Attachments {
            // When Applicant is set the getter calls _LoadAttachments, which returns null for a
            // blank ap_UniqueKey or a failed query; that null leaves the field null, so the query
            // repeats on each later get until a list is assigned.
            get { return _attachments ?? (_attachments = Applicant == null ? new List<AB_AttachmentEntity>() : _LoadAttachments()); }
            set { _attachments = value; }
        }
        public Guid? ReturnToJobPostId { get; set; }
        public string JobPostTitle { get; set; }

        /// <summary>
        /// True only for an applicant read from the database and not changed since; SaveApplicant
        /// reloads Applicant after a successful write, so this reflects the stored state.
        /// </summary>
        public bool IsCompleted => Applicant != null && Applicant.ap_IsFromDB && !Applicant.ap_IsModified;

        public AB_FileUploadControl UploadControl { get; set; }

        /// <summary>
        /// Selects applicants matching the password and not soft-deleted, returning the first
        /// match. It also sets the shared messages: success clears the error and sets a loaded
        /// confirmation; a non-OK return or zero rows sets the first service message, or a
        /// not-found text when there is none, and clears the confirmation.
        /// </summary>
        private JA_ApplicantEntity _LoadApplicant(string password)
        {

            // Get existing record by applicant password
            var selectInputArgs = new AB_SelectInputArgs<JA_ApplicantEntity>(
                    new JA_ApplicantEntity { ApplicantPassword = password }
                );
            selectInputArgs.ap_Query = selectInputArgs.ap_InputEntity.am_BuildDefaultQuery();
            // The two clauses joined by OR accept IsDeleted that is null or "N", so rows marked
            // "Y" are excluded.
            selectInputArgs.ap_Query.am_AddWhereClause("OR", new List<AB_QueryWhereClause>
                    {
                        new AB_QueryWhereClause(JA_ApplicantEntity.IsDeletedProperty, "IS", null,true),
                        new AB_QueryWhereClause(JA_ApplicantEntity.IsDeletedProperty, "=", "N", true)
                    });
            var selectReturnArgs = new JA_ApplicantVM().am_Select(selectInputArgs);
            if (selectReturnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString() && selectReturnArgs.ap_RecordCount > 0)
            {
                ap_ErrorMessage = null;
                ap_ConfirmationMessage = "Applicant Information Loaded.";
                return selectReturnArgs.ap_OutputRecords[0] as JA_ApplicantEntity;
            }
            ap_ErrorMessage = selectReturnArgs.ap_Messages.Count > 0 ? selectReturnArgs.ap_Messages.First().Text : "Applicant Information Not Found.";
            ap_ConfirmationMessage = null;
            return null;
        }

        /// <summary>
        /// Returns the applicant's non-deleted education rows in Sequence order, or an empty list
        /// when the select is not OK; _LoadExperience and _LoadReferences follow the same pattern
        /// for their own entities.
        /// </summary>
        private List<JA_ApplicantEducationEntity> _LoadEducation(Guid applicantID)
        {

            var selectInputArgs = new AB_SelectInputArgs<JA_ApplicantEducationEntity>(
                    new JA_ApplicantEducationEntity { ApplicantId = applicantID }
                );
            selectInputArgs.ap_Query = selectInputArgs.ap_InputEntity.am_BuildDefaultQuery();
            selectInputArgs.ap_Query.am_AddWhereClause("OR", new List<AB_QueryWhereClause>
                 {
                        new AB_QueryWhereClause(JA_ApplicantEducationEntity.IsDeletedProperty, "IS", null,true),
                        new AB_QueryWhereClause(JA_ApplicantEducationEntity.IsDeletedProperty, "=", "N", true)

                 });
            selectInputArgs.ap_Query.am_AddOrderBy(JA_ApplicantEducationEntity.SequenceProperty);
            var selectReturnArgs = new JA_ApplicantEducationVM().am_Select(selectInputArgs);
            if (selectReturnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString())
                return (selectReturnArgs.ap_OutputRecords as ObservableCollection<JA_ApplicantEducationEntity>).ToList();
            return new List<JA_ApplicantEducationEntity>();
        }

        /// <summary>
        /// Same query shape as _LoadEducation, for experience rows.
        /// </summary>
        private List<JA_ApplicantExperienceEntity> _LoadExperience(Guid applicantID)
        {

            var selectInputArgs = new AB_SelectInputArgs<JA_ApplicantExperienceEntity>(
                    new JA_ApplicantExperienceEntity { ApplicantId = applicantID }
                );
            selectInputArgs.ap_Query = selectInputArgs.ap_InputEntity.am_BuildDefaultQuery();
            selectInputArgs.ap_Query.am_AddWhereClause("OR", new List<AB_QueryWhereClause>
                 {
                        new AB_QueryWhereClause(JA_ApplicantExperienceEntity.IsDeletedProperty, "IS", null,true),
                        new AB_QueryWhereClause(JA_ApplicantExperienceEntity.IsDeletedProperty, "=", "N", true)

                 });
            selectInputArgs.ap_Query.am_AddOrderBy(JA_ApplicantExperienceEntity.SequenceProperty);
            var selectReturnArgs = new JA_ApplicantExperienceVM().am_Select(selectInputArgs);
            if (selectReturnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString())
                return (selectReturnArgs.ap_OutputRecords as ObservableCollection<JA_ApplicantExperienceEntity>).ToList();
            return new List<JA_ApplicantExperienceEntity>();
        }

        /// <summary>
        /// Same query shape as _LoadEducation, for reference rows.
        /// </summary>
        private List<JA_ApplicantReferenceEntity> _LoadReferences(Guid applicantID)
        {

            var selectInputArgs = new AB_SelectInputArgs<JA_ApplicantReferenceEntity>(
                    new JA_ApplicantReferenceEntity { ApplicantId = applicantID }
                );
            selectInputArgs.ap_Query = selectInputArgs.ap_InputEntity.am_BuildDefaultQuery();
            selectInputArgs.ap_Query.am_AddWhereClause("OR", new List<AB_QueryWhereClause>
                 {
                        new AB_QueryWhereClause(JA_ApplicantReferenceEntity.IsDeletedProperty, "IS", null,true),
                        new AB_QueryWhereClause(JA_ApplicantReferenceEntity.IsDeletedProperty, "=", "N", true)

                 });
            selectInputArgs.ap_Query.am_AddOrderBy(JA_ApplicantReferenceEntity.SequenceProperty);
            var selectReturnArgs = new JA_ApplicantReferenceVM().am_Select(selectInputArgs);
            if (selectReturnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString())
                return (selectReturnArgs.ap_OutputRecords as ObservableCollection<JA_ApplicantReferenceEntity>).ToList();
            return new List<JA_ApplicantReferenceEntity>();
        }

        /// <summary>
        /// Writes each education row. Rows with an id are updated, and if EducationType is now
        /// blank they are soft-deleted by setting IsDeleted to "Y" with a timestamp. Rows without
        /// an id are inserted with a new id and the applicant's id only when EducationType is
        /// filled in, and skipped otherwise. Inserts read Applicant.ApplicantId, which is why
        /// SaveApplicant runs this after the applicant write.
        /// </summary>
        public void SaveEducation()
        {
            if (Education == null) return;
            var vm = new JA_ApplicantEducationVM();
            foreach (var education in Education)
            {
                // Cleared on every row before the branch below, so a filled-in row is written as
                // live and only a blank row with an id gets "Y".
                education.IsDeleted = "N";
                if (education.ApplicantEducationId != null) // try to update
                {
                    if (string.IsNullOrWhiteSpace(education.EducationType))
                    {
                        education.IsDeleted = "Y";
                        education.DeletedDateTime = DateTime.Now;
                    }
                    // The result goes to ThrowIfError rather than to the status messages.
                    var updateReturnArgs = vm.am_Update(new AB_UpdateInputArgs<JA_ApplicantEducationEntity>(education,"",""));
                    updateReturnArgs.ThrowIfError();
                }
                else if (!string.IsNullOrWhiteSpace(education.EducationType)) // try to insert
                {
                    // The id is generated here, and assigning it means a second save of the same
                    // model updates this row instead of inserting it again.
                    education.ApplicantEducationId = Guid.NewGuid();
                    education.ApplicantId = Applicant.ApplicantId;
                    var insertReturnArgs = vm.am_Insert(new AB_InsertInputArgs<JA_ApplicantEducationEntity>(education, "", ""));
                    insertReturnArgs.ThrowIfError();
                }
            }
        }

        /// <summary>
        /// Same rules as SaveEducation, with Company as the field that decides insert, skip or
        /// soft-delete.
        /// </summary>
        public void SaveExperience()
        {
            if (Experience == null) return;
            var vm = new JA_ApplicantExperienceVM();
            foreach (var experience in Experience)
            {
                experience.IsDeleted = "N";
                if (experience.ApplicantExperienceId != null) // try to update
                {
                    if (string.IsNullOrWhiteSpace(experience.Company))
                    {
                        experience.IsDeleted = "Y";
                        experience.DeletedDateTime = DateTime.Now;
                    }
                    var updateReturnArgs = vm.am_Update(new AB_UpdateInputArgs<JA_ApplicantExperienceEntity>(experience,"",""));
                    updateReturnArgs.ThrowIfError();
                }
                else if (!string.IsNullOrWhiteSpace(experience.Company)) // try to insert
                {
                    experience.ApplicantExperienceId = Guid.NewGuid();
                    experience.ApplicantId = Applicant.ApplicantId;
                    var insertReturnArgs = vm.am_Insert(new AB_InsertInputArgs<JA_ApplicantExperienceEntity>(experience, "", ""));
                    insertReturnArgs.ThrowIfError();
                }
            }
        }

        /// <summary>
        /// Same rules as SaveEducation, with FullName as the field that decides insert, skip or
        /// soft-delete.
        /// </summary>
        public void SaveReferences()
        {
            if (References == null) return;
            var vm = new JA_ApplicantReferenceVM();
            foreach (var reference in References)
            {
                reference.IsDeleted = "N";
                if (reference.ApplicantReferenceId != null) // try to update
                {
                    if (string.IsNullOrWhiteSpace(reference.FullName))
                    {
                        reference.IsDeleted = "Y";
                        reference.DeletedDateTime = DateTime.Now;
                    }
                    var updateReturnArgs = vm.am_Update(new AB_UpdateInputArgs<JA_ApplicantReferenceEntity>(reference,"",""));
                    updateReturnArgs.ThrowIfError();
                }
                else if (!string.IsNullOrWhiteSpace(reference.FullName)) // try to insert
                {
                    reference.ApplicantReferenceId = Guid.NewGuid();
                    reference.ApplicantId = Applicant.ApplicantId;
                    var insertReturnArgs = vm.am_Insert(new AB_InsertInputArgs<JA_ApplicantReferenceEntity>(reference, "", ""));
                    insertReturnArgs.ThrowIfError();
                }
            }
        }

        public List<SelectListItem> ContactTimeOptions { get; set; }
        /// <summary>
        /// Holds the selected Value in "h:mm" form; SaveApplicant parses it and stores null when it
        /// does not parse, e.g. an empty string.
        /// </summary>
        public string BestContactTime { get; set; }

        /// <summary>
        /// Prepares a new, unsaved applicant with blank rows for the form. Existing lists are kept
        /// and extended: three preset education rows are appended, then each list is padded with
        /// blank rows up to its count. With the defaults and empty lists, education ends with the
        /// three presets plus six blank rows, and experience and references with nine blank rows
        /// each; a list already longer than its count is not trimmed.
        /// </summary>
        public void am_InitializeBlankApplicantModel(int numEducation = 9, int numExperience = 9, int numReference = 9)
        {
            Applicant = new JA_ApplicantEntity();

            Education = Education ?? new List<JA_ApplicantEducationEntity>();
            Experience = Experience ?? new List<JA_ApplicantExperienceEntity>();
            References = References ?? new List<JA_ApplicantReferenceEntity>();
            // Reading Attachments here runs its getter with the new Applicant, which calls
            // _LoadAttachments; if that returns null the ?? supplies an empty list.
            Attachments = Attachments ?? new List<AB_AttachmentEntity>();

            // The presets are appended even when Education already has rows, and they count toward
            // numEducation.
            Education.AddRange(
                new List<JA_ApplicantEducationEntity>
                {
                    new JA_ApplicantEducationEntity { EducationType = "High School" },
                    new JA_ApplicantEducationEntity { EducationType = "Undergraduate College" },
                    new JA_ApplicantEducationEntity { EducationType = "Professional or Graduate School" }
                });

            while (Education.Count < numEducation)
            {
                Education.Add(new JA_ApplicantEducationEntity());
            }

            while (Experience.Count < numExperience)
            {
                Experience.Add(new JA_ApplicantExperienceEntity());
            }

            while (References.Count < numReference)
            {
                References.Add(new JA_ApplicantReferenceEntity());
            }
        }

        /// <summary>
        /// Attaches each uploaded file path to the applicant's record in document storage, using
        /// system and module numbers from appSettings and Applicant.ap_UniqueKey as the record id.
        /// int.Parse throws if either setting is missing or not numeric. A failing file is passed
        /// to reportUploadError, when given, with the same arguments used for the attach call, and
        /// the loop goes on to the next file.
        /// </summary>
        public void SaveAttachments(List<string> uploadList, Action<AB_FrameworkHelper.AttachDocumentReturnArgs, string, int, int, string, string> reportUploadError = null)
        {
            if (uploadList == null) return;
            // Separate handling of attachments due to limitations in existing document storage solution
            var frameworkHelper = HttpContext.Current.ApplicationInstance.ap_FrameworkHelper();
            var attachmentSystemNumber = int.Parse(ConfigurationManager.AppSettings["EmploymentOpportunities.Applicant.AttachmentSystemNumber"]);
            var attachmentModuleNumber = int.Parse(ConfigurationManager.AppSettings["EmploymentOpportunities.Applicant.AttachmentModuleNumber"]);
            var recordId = Applicant.ap_UniqueKey;

            foreach (var filePath in uploadList)
            {
                var returnArgs = frameworkHelper.AttachDocumentToRecord(filePath, attachmentSystemNumber, attachmentModuleNumber, recordId, Path.GetFileName(filePath));
                if (reportUploadError != null && returnArgs.IsError)
                {
                    reportUploadError(returnArgs, filePath, attachmentSystemNumber, attachmentModuleNumber, recordId, Path.GetFileName(filePath));
                }
            }
        }

        /// <summary>
        /// Removes the given attachment through the framework view model and returns its result for
        /// the caller to inspect.
        /// </summary>
        public AB_PermDeleteReturnArgs DeleteAttachment(AB_AttachmentEntity entity)
        {
            // Separate handling of attachments due to limitations in existing document storage solution
            var frameworkHelper = HttpContext.Current.ApplicationInstance.ap_FrameworkHelper();
            var attachmentSystemNumber = int.Parse(ConfigurationManager.AppSettings["EmploymentOpportunities.Applicant.AttachmentSystemNumber"]);
            var attachmentModuleNumber = int.Parse(ConfigurationManager.AppSettings["EmploymentOpportunities.Applicant.AttachmentModuleNumber"]);
            var recordId = Applicant.ap_UniqueKey;
            var returnArgs = frameworkHelper.ap_ViewModel.RemoveDocument(entity);
            return returnArgs;
        }

        /// <summary>
        /// Queries storage for documents attached to Applicant.ap_UniqueKey under the configured
        /// module and system numbers. Returns null, not an empty list, when the key is blank or the
        /// query is not OK; Initialize turns that into an empty list and the Attachments getter
        /// retries on its next get.
        /// </summary>
        private List<AB_AttachmentEntity> _LoadAttachments()
        {
            var frameworkHelper = HttpContext.Current.ApplicationInstance.ap_FrameworkHelper();
            var attachmentSystemNumber = int.Parse(ConfigurationManager.AppSettings["EmploymentOpportunities.Applicant.AttachmentSystemNumber"]);
            var attachmentModuleNumber = int.Parse(ConfigurationManager.AppSettings["EmploymentOpportunities.Applicant.AttachmentModuleNumber"]);
            var recordId = Applicant.ap_UniqueKey;
            if (!string.IsNullOrWhiteSpace(recordId))
            {
                var attachmentsReturnArgs = frameworkHelper.ap_ViewModel.GetDocumentsForRecord(attachmentModuleNumber, recordId, attachmentSystemNumber);
                if (attachmentsReturnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString())
                    return (attachmentsReturnArgs.ap_OutputRecords as ObservableCollection<AB_AttachmentEntity>).ToList();
            }
            return null;
        }

        /// <summary>
        /// Inserts or updates the applicant, then saves rows and files and notifies. A non-blank
        /// ApplicantPassword that matches a stored, non-deleted applicant selects the update path;
        /// a blank or unmatched password selects insert. Child rows, attachments and the
        /// sendApplicantUpdateEmail callback run only when ap_ConfirmationMessage is set after the
        /// write.
        /// </summary>
        public void SaveApplicant(List<string> uploadList, Action<ApplicantModel> sendApplicantUpdateEmail, Action<AB_FrameworkHelper.AttachDocumentReturnArgs, string, int, int, string, string> reportUploadError)
        {
            JA_ApplicantEntity existingApplicant = null;
            if (!string.IsNullOrWhiteSpace(Applicant.ApplicantPassword))
            {
                // This lookup also sets the shared messages, but every branch below overwrites
                // them.
                existingApplicant = _LoadApplicant(Applicant.ApplicantPassword);
            }
            Applicant.IsDeleted = "N";
            // "13:30" parses to 13 hours 30 minutes and "9:00" to 9 hours; a value that fails to
            // parse clears the stored time instead of keeping the old one.
            if (TimeSpan.TryParseExact(BestContactTime, @"h\:mm", null, out TimeSpan time))
            {
                Applicant.BestContactTime = time;
            }
            else
            {
                Applicant.BestContactTime = null;
            }
            // On insert this timestamp is copied to the create time, so a new record has equal
            // create and last-change times.
            Applicant.ApplicantLastChangeDateTIme = DateTime.Now;

            if (existingApplicant == null) // Insert new applicant
            {
                Applicant.ApplicantId = Guid.NewGuid();
                // Ten random bytes, 80 bits, become the new password in base 36; ToBase36String
                // reads them as a signed number of at most 2^79 in magnitude, so the result has at
                // most 16 characters.
                var codeBytes = new byte[10];
                using (var rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(codeBytes);
                }
                Applicant.ApplicantPassword = ToBase36String(codeBytes);
                Applicant.ApplicantCreateDateTime = Applicant.ApplicantLastChangeDateTIme.Value;
                var insertReturnArgs = new JA_ApplicantVM().am_Insert(new AB_InsertInputArgs<JA_ApplicantEntity>(Applicant, "", ""));
                if (insertReturnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString())
                {
                    // Reloading by the new password replaces Applicant with the stored record, so
                    // the child saves that follow read the stored ApplicantId and key.
                    Applicant = _LoadApplicant(Applicant.ApplicantPassword);
                    ap_ErrorMessage = null;
                    // The confirmation shows the generated password, the value _LoadApplicant
                    // matches on when the applicant reloads later.
                    ap_ConfirmationMessage = "Applicant Information Saved. Your password is " + Applicant.ApplicantPassword + ". Please write this down so you can reload your information in the future.";
                }
                else
                {
                    ap_ErrorMessage = insertReturnArgs.ap_Messages.First().Text;
                    ap_ConfirmationMessage = null;
                }
            }
            else // Update existing Applicant
            {
                var updateReturnArgs = new JA_ApplicantVM().am_Update(new AB_UpdateInputArgs<JA_ApplicantEntity>(Applicant,"",""));
                if (updateReturnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString())
                {
                    Applicant = _LoadApplicant(Applicant.ApplicantPassword);
                    ap_ErrorMessage = null;
                    ap_ConfirmationMessage = "Applicant Information Updated.";
                }
                else
                {
                    ap_ErrorMessage = updateReturnArgs.ap_Messages.First().Text;
                    ap_ConfirmationMessage = null;
                }
            }
            // The order puts the applicant write before the rows and files that refer to its id
            // and key.
            if (ap_ConfirmationMessage != null)
            {
                SaveEducation();
                SaveExperience();
                SaveReferences();
                SaveAttachments(uploadList, reportUploadError);
                sendApplicantUpdateEmail?.Invoke(this);
            }
        }

        /// <summary>
        /// Convert any amount of bytes to Base36 string
        /// </summary>
        /// <param name="toConvert"></param>
        /// <param name="bigEndian">
        ///     Set true if first byte should be treated as most significant
        /// </param>
        /// <returns></returns>
        protected string ToBase36String(byte[] toConvert, bool bigEndian = false)
        {
            // Reversal happens in place, so the caller's array is changed; BigInteger's byte-array
            // constructor reads the least significant byte first, which is why reversing makes the
            // first byte most significant.
            if (bigEndian)
                Array.Reverse(toConvert);

            // The bytes are read as two's complement, so a last byte of 0x80 or higher gives a
            // negative value.
            BigInteger bigint = new BigInteger(toConvert);
            StringBuilder builder = new StringBuilder();

            while (bigint != 0)
            {
                // Each step divides by 36 and prepends the remainder's digit, so the most
                // significant digit ends up first; for example 100 gives remainder 28 ("S") and
                // then 2, producing "2S".
                bigint = BigInteger.DivRem(bigint, 36, out var remainder);
                // DivRem truncates toward zero, so a negative value yields remainders from -35 to
                // 0; taking the absolute value keeps the index in range, and the digits are those
                // of the magnitude.
                builder.Insert(0, "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ"[(int)BigInteger.Abs(remainder)]);
            }

            return builder.ToString();
        }
    }

}
