using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.JA.NORSAVAN.JA_ApplicantViewModel;
using OBMERA.JA.NORSAVAN.JA_ApplicantDataEntity;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationViewModel;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataEntity;
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceViewModel;
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataEntity;
using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceViewModel;
using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity;
using OBMERA.JA.NORSAVAN.JA_EEOLogViewModel;
using OBMERA.JA.NORSAVAN.JA_EEOLogDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobApplicationViewModel;
using OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobViewModel;
using OBMERA.JA.NORSAVAN.JA_JobCategoryViewModel;
using OBMERA.JA.NORSAVAN.JA_JobCategoryDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobPostViewModel;
using OBMERA.JA.NORSAVAN.JA_JobPostDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobPostLocationViewModel;
using OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity;
using SqlServerStandIn;
using Xunit;

namespace JobApplications.Tests
{
    /// <summary>
    /// The SQL Server stand-in in-process on a free port with the project's schema; the ConnectionParms.config
    /// beside the assemblies is pointed at that port.
    /// </summary>
    public class SqlServerFixture : IDisposable
    {
        public TdsServer Server { get; }

        public SqlServerFixture()
        {
            string binDirectory = Path.GetDirectoryName(typeof(AB_DataPropertyController).Assembly.Location);
            Server = new TdsServer(0, Path.Combine(Path.GetTempPath(), "JobApplicationsTests-" + Guid.NewGuid().ToString("N") + ".db"));
            Server.Start(Path.Combine(binDirectory, "Accelerator.sql"));

            string config = Path.Combine(binDirectory, "ConnectionParms.config");
            File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), @"(key=""DataSource"" value=""[^,""]+),\d+", "${1}," + Server.Port));
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    public class JobApplicationsTests : IClassFixture<SqlServerFixture>
    {
        public JobApplicationsTests(SqlServerFixture fixture)
        {
        }

        private static void _AssertOK(AB_ReturnArgsBase result)
        {
            Assert.True(result.ap_ReturnCode == "OK", string.Join(Environment.NewLine, result.ap_Messages?.Select(m => m.Text) ?? new string[0]));
        }

        private static JA_JobCategoryEntity _Fetch(Guid? id)
        {
            var fetched = new JA_JobCategoryVM().am_Fetch(new AB_FetchInputArgs<JA_JobCategoryEntity>(new JA_JobCategoryEntity { JobCategoryId = id })) as AB_FetchReturnArgs<JA_JobCategoryEntity>;
            // a record that does not exist answers ER (record not found) with no entity
            if (fetched.ap_FetchedEntity != null || fetched.ap_ReturnCode != "ER") _AssertOK(fetched);
            return fetched.ap_FetchedEntity;
        }

        [Fact]
        public void A_job_category_is_created_found_changed_and_deleted_through_its_view_model()
        {
            // The key is AB_Key(ap_AutoGenerateNewGuid = true): left empty, the insert gives it a new GUID.
            var created = _Create<JA_JobCategoryEntity, JA_JobCategoryVM>(new JA_JobCategoryEntity { Category = "Nursing", Description = "Registered nurses" });
            Assert.NotNull(created.JobCategoryId);

            var query = new AB_Query().am_AddWhereClause(JA_JobCategoryEntity.CategoryProperty.ap_PropertyName, "=", "Nursing");
            var found = new JA_JobCategoryVM().am_Select(new AB_SelectInputArgs<JA_JobCategoryEntity>(query)) as AB_SelectReturnArgs<JA_JobCategoryEntity>;
            _AssertOK(found);
            Assert.Equal(created.JobCategoryId, Assert.Single(found.ap_RecordSet).JobCategoryId);

            JA_JobCategoryEntity fetched = _Fetch(created.JobCategoryId);
            Assert.Equal("Registered nurses", fetched.Description);
            Assert.Equal("tester", fetched.CreateUser);
            fetched.Description = "Registered and practical nurses";
            AB_UpdateReturnArgs updated = new JA_JobCategoryVM().am_Update(new AB_UpdateInputArgs<JA_JobCategoryEntity>(fetched, "changer"));
            _AssertOK(updated);
            Assert.Equal("Registered and practical nurses", _Fetch(created.JobCategoryId).Description);

            AB_PermDeleteReturnArgs deleted = new JA_JobCategoryVM().am_Delete(new AB_PermDeleteInputArgs<JA_JobCategoryEntity>(new JA_JobCategoryEntity { JobCategoryId = created.JobCategoryId }));
            _AssertOK(deleted);
            Assert.Null(_Fetch(created.JobCategoryId));
        }

        [Fact]
        public void A_second_job_category_with_the_same_key_comes_back_as_an_error()
        {
            Guid? id = _Create<JA_JobCategoryEntity, JA_JobCategoryVM>(new JA_JobCategoryEntity { Category = "Clerical", Description = "Office" }).JobCategoryId;

            AB_InsertReturnArgs again = new JA_JobCategoryVM().am_Insert(new AB_InsertInputArgs<JA_JobCategoryEntity>(new JA_JobCategoryEntity { JobCategoryId = id, Category = "Clerical", Description = "Office again" }, "tester"));

            Assert.Equal("ER", again.ap_ReturnCode);
            Assert.Contains("PRIMARY KEY", Assert.Single(again.ap_Messages).Text);
            Assert.Equal("Office", _Fetch(id).Description);
        }

        // As a detail screen saves a new record: the entity is validated, then inserted with its key left empty.
        private static T _Create<T, TVM>(T entity) where T : AB_BusinessObjectEntityBase where TVM : AB_ViewModel<T>, new()
        {
            ObservableCollection<AB_Message> messages;
            Assert.True(entity.am_ValidateEntity(out messages), string.Join(Environment.NewLine, messages.Select(m => m.Text)));
            AB_InsertReturnArgs result = new TVM().am_Insert(new AB_InsertInputArgs<T>(entity, "tester"));
            _AssertOK(result);
            return (T)result.ap_OutputEntity;
        }

        private static T _Read<T, TVM>(T keys) where T : AB_BusinessObjectEntityBase where TVM : AB_ViewModel<T>, new()
        {
            var result = new TVM().am_Fetch(new AB_FetchInputArgs<T>(keys)) as AB_FetchReturnArgs<T>;
            if (result.ap_FetchedEntity != null || result.ap_ReturnCode != "ER") _AssertOK(result);
            return result.ap_FetchedEntity;
        }

        private static T _Change<T, TVM>(T entity, Action<T> change) where T : AB_BusinessObjectEntityBase where TVM : AB_ViewModel<T>, new()
        {
            change(entity);
            _AssertOK(new TVM().am_Update(new AB_UpdateInputArgs<T>(entity, "changer")));
            return _Read<T, TVM>(entity);
        }

        private static void _Delete<T, TVM>(T entity) where T : AB_BusinessObjectEntityBase where TVM : AB_ViewModel<T>, new()
        {
            _AssertOK(new TVM().am_Delete(new AB_PermDeleteInputArgs<T>(entity)));
            Assert.Null(_Read<T, TVM>(entity));
        }

        [Fact]
        public void An_applicant_applies_to_a_posted_job_and_each_record_is_created_read_changed_and_deleted_through_its_view_model()
        {
            // The job side, each key left empty: a category, two jobs in it, a location and a post of the job there.
            var category = _Create<JA_JobCategoryEntity, JA_JobCategoryVM>(new JA_JobCategoryEntity { Category = "Health", Description = "Care staff" });
            var job = _Create<JA_JobEntity, JA_JobVM>(new JA_JobEntity { JobCategoryId = category.JobCategoryId, Title = "Nurse", Department = "Ward 3" });
            var porter = _Create<JA_JobEntity, JA_JobVM>(new JA_JobEntity { JobCategoryId = category.JobCategoryId, Title = "Porter", Department = "Ward 3" });
            Assert.NotEqual(job.JobId, porter.JobId);
            var location = _Create<JA_JobPostLocationEntity, JA_JobPostLocationVM>(new JA_JobPostLocationEntity { Location = "Denver", LocationAddress = "1 Main St" });
            var post = _Create<JA_JobPostEntity, JA_JobPostVM>(new JA_JobPostEntity { JobId = job.JobId, JobPostLocationId = location.JobPostLocationId, InternalPostDateTime = new DateTime(2024, 3, 1), ExternalPostDateTime = new DateTime(2024, 3, 2) });

            // The applicant side: the applicant, an education, an experience and a reference of theirs, their application and its EEO record.
            var applicant = _Create<JA_ApplicantEntity, JA_ApplicantVM>(new JA_ApplicantEntity
            {
                FirstName = "Ada", LastName = "Byron", AddressLine1 = "2 Elm St", City = "Denver", State = "CO", ZipCode = "80202",
                PhoneNumber = "555-0100", EmailAddress = "ada@example.org", EmploymentType = "Full time", IsPreviousEmployee = false, IsAbleToTravel = true
            });
            var education = _Create<JA_ApplicantEducationEntity, JA_ApplicantEducationVM>(new JA_ApplicantEducationEntity { ApplicantId = applicant.ApplicantId, EducationType = "College", Name = "State University", Location = "Denver", YearsCompleted = 4 });
            var experience = _Create<JA_ApplicantExperienceEntity, JA_ApplicantExperienceVM>(new JA_ApplicantExperienceEntity { ApplicantId = applicant.ApplicantId, Company = "General Hospital", JobTitle = "Aide", IsCurrentEmployer = true });
            var reference = _Create<JA_ApplicantReferenceEntity, JA_ApplicantReferenceVM>(new JA_ApplicantReferenceEntity { ApplicantId = applicant.ApplicantId, FullName = "Charles Babbage", Relationship = "Mentor" });
            var application = _Create<JA_JobApplicationEntity, JA_JobApplicationVM>(new JA_JobApplicationEntity { ApplicantId = applicant.ApplicantId, JobPostId = post.JobPostId, HasAppliedPreviously = false, Signature = "A. Byron", SignatureDate = new DateTime(2024, 3, 5) });
            var eeo = _Create<JA_EEOLogEntity, JA_EEOLogVM>(new JA_EEOLogEntity { ApplicationId = application.ApplicationId, ApplicantId = applicant.ApplicantId, JobId = job.JobId, JobTitle = "Nurse", IsDisabledVeteran = false });

            // Read back, with the fields the maps join from the other tables.
            Assert.Equal("Health", _Read<JA_JobEntity, JA_JobVM>(job).JobCategory);
            JA_JobPostEntity readPost = _Read<JA_JobPostEntity, JA_JobPostVM>(post);
            Assert.Equal(new[] { "Nurse", "Denver", "1 Main St" }, new[] { readPost.JobTitle, readPost.Location, readPost.LocationAddress });
            Assert.Equal("ada@example.org", _Read<JA_ApplicantEntity, JA_ApplicantVM>(applicant).EmailAddress);
            Assert.Equal(4, _Read<JA_ApplicantEducationEntity, JA_ApplicantEducationVM>(education).YearsCompleted);
            Assert.Equal(true, _Read<JA_ApplicantExperienceEntity, JA_ApplicantExperienceVM>(experience).IsCurrentEmployer);
            Assert.Equal("Mentor", _Read<JA_ApplicantReferenceEntity, JA_ApplicantReferenceVM>(reference).Relationship);
            JA_JobApplicationEntity readApplication = _Read<JA_JobApplicationEntity, JA_JobApplicationVM>(application);
            Assert.Equal(new[] { "Nurse", "Denver", "Byron" }, new[] { readApplication.JobTitle, readApplication.Location, readApplication.LastName });
            Assert.Equal(job.JobId, readApplication.JobId);
            JA_EEOLogEntity readEeo = _Read<JA_EEOLogEntity, JA_EEOLogVM>(eeo);
            Assert.Equal(false, readEeo.IsDisabledVeteran);
            Assert.Equal(post.JobPostId, readEeo.JobPostId);

            // Change one field of each.
            Assert.Equal("Nursing", _Change<JA_JobCategoryEntity, JA_JobCategoryVM>(category, c => c.Category = "Nursing").Category);
            Assert.Equal("Head nurse", _Change<JA_JobEntity, JA_JobVM>(job, j => j.Title = "Head nurse").Title);
            Assert.Equal("Boulder", _Change<JA_JobPostLocationEntity, JA_JobPostLocationVM>(location, l => l.Location = "Boulder").Location);
            Assert.Equal(new DateTime(2024, 4, 30), _Change<JA_JobPostEntity, JA_JobPostVM>(post, p => p.PostEndDateTime = new DateTime(2024, 4, 30)).PostEndDateTime);
            Assert.Equal("Boulder", _Change<JA_ApplicantEntity, JA_ApplicantVM>(applicant, a => a.City = "Boulder").City);
            Assert.Equal("BSN", _Change<JA_ApplicantEducationEntity, JA_ApplicantEducationVM>(education, e => e.Degree = "BSN").Degree);
            Assert.Equal("Moved", _Change<JA_ApplicantExperienceEntity, JA_ApplicantExperienceVM>(experience, e => e.ReasonForLeaving = "Moved").ReasonForLeaving);
            Assert.Equal("555-0199", _Change<JA_ApplicantReferenceEntity, JA_ApplicantReferenceVM>(reference, r => r.Phone = "555-0199").Phone);
            Assert.Equal("60000", _Change<JA_JobApplicationEntity, JA_JobApplicationVM>(application, a => a.DesiredSalary = "60000").DesiredSalary);
            Assert.Equal("F", _Change<JA_EEOLogEntity, JA_EEOLogVM>(eeo, e => e.Gender = "F").Gender);

            // And delete them, the dependent records first.
            _Delete<JA_EEOLogEntity, JA_EEOLogVM>(eeo);
            _Delete<JA_JobApplicationEntity, JA_JobApplicationVM>(application);
            _Delete<JA_ApplicantReferenceEntity, JA_ApplicantReferenceVM>(reference);
            _Delete<JA_ApplicantExperienceEntity, JA_ApplicantExperienceVM>(experience);
            _Delete<JA_ApplicantEducationEntity, JA_ApplicantEducationVM>(education);
            _Delete<JA_ApplicantEntity, JA_ApplicantVM>(applicant);
            _Delete<JA_JobPostEntity, JA_JobPostVM>(post);
            _Delete<JA_JobPostLocationEntity, JA_JobPostLocationVM>(location);
            _Delete<JA_JobEntity, JA_JobVM>(job);
            _Delete<JA_JobEntity, JA_JobVM>(porter);
            _Delete<JA_JobCategoryEntity, JA_JobCategoryVM>(category);
        }
    }

    public class RequiredIfTests
    {
        private class Package
        {
            public int? DeclaredValueIndicator { get; set; }
            public string DeclaredValueMomentaryIndicator { get; set; }

            [OBMERA.Core.NORSAVAN.ValidationAttributes.AB_RequiredIf(nameof(DeclaredValueIndicator), OtherPropertyValue = 100)]
            [OBMERA.Core.NORSAVAN.ValidationAttributes.AB_RequiredIf(nameof(DeclaredValueMomentaryIndicator), OtherPropertyValue = "Y")]
            [OBMERA.Core.NORSAVAN.ValidationAttributes.AB_RequiredIfBoth(nameof(DeclaredValueIndicator), nameof(DeclaredValueMomentaryIndicator), OtherPropertyValue = 300, ThirdPropertyValue = "NATDOR")]
            [OBMERA.Core.NORSAVAN.ValidationAttributes.AB_RequiredIfBoth(nameof(DeclaredValueIndicator), nameof(DeclaredValueMomentaryIndicator), OtherPropertyValue = 300, ThirdPropertyValue = "CUSTDL")]
            public decimal? DeclaredValue { get; set; }
        }

        [Fact]
        public void Two_required_if_conditions_on_one_property_render_as_client_rules()
        {
            // as a form's editor for the property asks for its unobtrusive validation attributes
            System.Web.Mvc.ModelMetadata metadata = System.Web.Mvc.ModelMetadataProviders.Current.GetMetadataForProperty(null, typeof(Package), nameof(Package.DeclaredValue));
            var rules = System.Web.Mvc.ModelValidatorProviders.Providers.GetValidators(metadata, new System.Web.Mvc.ControllerContext()).SelectMany(validator => validator.GetClientValidationRules()).ToList();
            var attributes = new System.Collections.Generic.Dictionary<string, object>();
            System.Web.Mvc.UnobtrusiveValidationAttributesGenerator.GetValidationAttributes(rules, attributes);

            Assert.Equal("DeclaredValueIndicator", attributes["data-val-requiredif-otherpropertyname"]);
            Assert.Equal("DeclaredValueMomentaryIndicator", attributes["data-val-requiredifa-otherpropertyname"]);
            Assert.Equal("NATDOR", attributes["data-val-requiredifboth-thirdpropertyvalue"]);
            Assert.Equal("CUSTDL", attributes["data-val-requiredifbotha-thirdpropertyvalue"]);
        }
    }
}
