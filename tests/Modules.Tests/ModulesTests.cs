using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using SqlServerStandIn;
using Xunit;

namespace Modules.Tests
{
    /// <summary>
    /// The SQL Server stand-in in-process on a free port with the project's schema; the ConnectionParms.config
    /// beside the assemblies is pointed at that port.
    /// </summary>
    public class SqlServerFixture : IDisposable
    {
        public TdsServer Server { get; }
        public static int Port { get; private set; }

        public SqlServerFixture()
        {
            string binDirectory = Path.GetDirectoryName(typeof(AB_DataPropertyController).Assembly.Location);
            Server = new TdsServer(0, Path.Combine(Path.GetTempPath(), "ModulesTests-" + Guid.NewGuid().ToString("N") + ".db"));
            Server.Start(Path.Combine(binDirectory, "Accelerator.sql"));
            Port = Server.Port;

            string config = Path.Combine(binDirectory, "ConnectionParms.config");
            File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), @"(key=""DataSource"" value=""[^,""]+),\d+", "${1}," + Server.Port));
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    /// <summary>
    /// Each business module through its own view model in process (Local): XVM -> XBP -> XDALForSQL -> the stand-in.
    /// A record with values in its keys and required fields is inserted, then fetched back by its keys.
    /// </summary>
    [Collection(nameof(SqlServerFixture))] // one stand-in (one port, one ConnectionParms.config) for every test class here
    public class ModulesTests
    {
        public ModulesTests(SqlServerFixture fixture)
        {
        }

        // The modules from A to F. No view model: ApplicationWinExt, CommandExtension, Folders.
        public static IEnumerable<object[]> ModulesAToF => _Rows(
            typeof(NORSAVAN.ApplicationMViewModel.ApplicationMViewModel),
            typeof(NORSAVAN.AssemblyExtensionViewModel.AssemblyExtensionVM),
            typeof(NORSAVAN.AssignmentRefViewModel.AssignmentRefViewModel),
            typeof(NORSAVAN.AttachmentViewModel.AttachmentVM),
            typeof(NORSAVAN.ClassViewModel.ClassViewModel),
            typeof(NORSAVAN.CommandViewModel.CommandViewModel),
            typeof(NORSAVAN.CommandBarViewModel.CommandBarViewModel),
            typeof(NORSAVAN.CommandBarElementsViewModel.CommandBarElementsViewModel),
            typeof(NORSAVAN.ComponentViewModel.ComponentViewModel),
            typeof(NORSAVAN.EnvironmentSettingsViewModel.EnvironmentSettingsViewModel),
            typeof(NORSAVAN.EventLogViewModel.EventLogVM),
            typeof(NORSAVAN.ExcludeSystemReferenceViewModel.ExcludeSystemReferenceVM),
            typeof(NORSAVAN.FrameworkAuthViewModel.FrameworkAuthViewModel));

        // The modules from G to O. No view model: GroupUsers, History, HotList, InitSetting, Licensing, ModuleWindowsExt, NetAssemblyExt.
        public static IEnumerable<object[]> ModulesGToO => _Rows(
            typeof(NORSAVAN.GroupOptionViewModel.GroupOptionVM),
            typeof(NORSAVAN.JobsViewModel.JobsVM),
            typeof(NORSAVAN.ListingViewModel.ListingVM),
            typeof(NORSAVAN.MExtViewModel.MExtViewModel),
            typeof(NORSAVAN.MSG_MessageViewModel.MSG_MessageVM),
            typeof(NORSAVAN.MSG_MessageRecipientViewModel.MSG_MessageRecipientVM),
            typeof(NORSAVAN.ModuleExplorerViewModel.ModuleExplorerViewModel),
            typeof(NORSAVAN.ModuleMViewModel.ModuleMViewModel),
            typeof(NORSAVAN.MonitorsViewModel.MonitorsVM),
            typeof(NORSAVAN.NextIDNumberViewModel.NextIDNumberViewModel),
            typeof(NORSAVAN.ObjectViewModel.ObjectViewModel),
            typeof(NORSAVAN.OptionViewModel.OptionViewModel),
            typeof(NORSAVAN.OptionRefViewModel.OptionRefViewModel),
            typeof(NORSAVAN.OptionTabViewModel.OptionTabViewModel),
            typeof(NORSAVAN.OptionUserValueViewModel.OptionUserValueViewModel),
            typeof(NORSAVAN.OptionValueViewModel.OptionValueViewModel));

        // The modules from P to V. No view model: PasswordSecurity, SystemAppMod, SystemApplication, SystemWinExt.
        public static IEnumerable<object[]> ModulesPToV => _Rows(
            typeof(NORSAVAN.PropCodeTableViewModel.PropCodeTableViewModel),
            typeof(NORSAVAN.PropCodeValueViewModel.PropCodeValueViewModel),
            typeof(NORSAVAN.PropTypeViewModel.PropTypeViewModel),
            typeof(NORSAVAN.QueryViewModel.QueryVM),
            typeof(NORSAVAN.QueryConditionViewModel.QueryConditionVM),
            typeof(NORSAVAN.QueryGroupViewModel.QueryGroupVM),
            typeof(NORSAVAN.QueryViewFieldViewModel.QueryViewFieldVM),
            typeof(NORSAVAN.RemarkViewModel.RemarkViewModel),
            typeof(NORSAVAN.RemarkNotesViewModel.RemarkNotesVM),
            typeof(NORSAVAN.RemarkTypeViewModel.RemarkTypeViewModel),
            typeof(NORSAVAN.SBInterfaceViewModel.SBInterfaceViewModel),
            typeof(NORSAVAN.SecurityQuestionViewModel.SecurityQuestionVM),
            typeof(NORSAVAN.SpooledFileDetailViewModel.SpooledFileDetailVM),
            typeof(NORSAVAN.SpooledFileListViewModel.SpooledFileListVM),
            typeof(NORSAVAN.StandardRemarkViewModel.StandardRemarkViewModel),
            typeof(NORSAVAN.StandardRemarkNotesViewModel.StandardRemarkNotesVM),
            typeof(NORSAVAN.StaticWebContentViewModel.StaticWebContentVM),
            typeof(NORSAVAN.SystemMViewModel.SystemMViewModel),
            typeof(NORSAVAN.TypeReferenceViewModel.TypeReferenceViewModel),
            typeof(NORSAVAN.UserGroupsViewModel.UserGroupsViewModel),
            typeof(NORSAVAN.UserJobLogViewModel.UserJobLogViewModel),
            typeof(NORSAVAN.UserRecordLockViewModel.UserRecordLockViewModel),
            typeof(NORSAVAN.UserSecurityQuestionViewModel.UserSecurityQuestionVM),
            typeof(NORSAVAN.UsersViewModel.UsersViewModel),
            typeof(NORSAVAN.ViewColumnsViewModel.ViewColumnsViewModel),
            typeof(NORSAVAN.ViewReferencesViewModel.ViewReferencesViewModel),
            typeof(NORSAVAN.ViewsViewModel.ViewsViewModel));

        private static IEnumerable<object[]> _Rows(params Type[] viewModels) => viewModels.Select(vm => new object[] { vm });

        [Theory, MemberData(nameof(ModulesAToF))]
        public void Module_A_to_F_record_round_trips_through_its_view_model(Type viewModel) => _RoundTrip(viewModel);

        [Theory, MemberData(nameof(ModulesGToO))]
        public void Module_G_to_O_record_round_trips_through_its_view_model(Type viewModel) => _RoundTrip(viewModel);

        [Theory, MemberData(nameof(ModulesPToV))]
        public void Module_P_to_V_record_round_trips_through_its_view_model(Type viewModel) => _RoundTrip(viewModel);

        /// <summary>The records a module's record joins to: inserted first through their own view models, their keys copied to its same-named fields.</summary>
        private static readonly Dictionary<Type, Type[]> _Parents = new Dictionary<Type, Type[]>
        {
            [typeof(NORSAVAN.GroupOptionViewModel.GroupOptionVM)] = new[] { typeof(NORSAVAN.OptionTabViewModel.OptionTabViewModel), typeof(NORSAVAN.OptionViewModel.OptionViewModel) },
            [typeof(NORSAVAN.OptionRefViewModel.OptionRefViewModel)] = new[] { typeof(NORSAVAN.OptionTabViewModel.OptionTabViewModel) },
            [typeof(NORSAVAN.OptionValueViewModel.OptionValueViewModel)] = new[] { typeof(NORSAVAN.OptionViewModel.OptionViewModel) },
            [typeof(NORSAVAN.PropCodeValueViewModel.PropCodeValueViewModel)] = new[] { typeof(NORSAVAN.PropCodeTableViewModel.PropCodeTableViewModel) },
            [typeof(NORSAVAN.TypeReferenceViewModel.TypeReferenceViewModel)] = new[] { typeof(NORSAVAN.RemarkTypeViewModel.RemarkTypeViewModel) },
            [typeof(NORSAVAN.ViewReferencesViewModel.ViewReferencesViewModel)] = new[] { typeof(NORSAVAN.ViewsViewModel.ViewsViewModel) },
        };

        /// <summary>Rows a module's record joins to in tables no module writes.</summary>
        private static readonly Dictionary<Type, Action<AB_BusinessObjectEntityBase>> _Seeds = new Dictionary<Type, Action<AB_BusinessObjectEntityBase>>
        {
            [typeof(NORSAVAN.ViewReferencesViewModel.ViewReferencesViewModel)] = e => _Execute("INSERT INTO FWMX (FWMXRFTY, FWMXRFKS) VALUES ('VIEW', @p0)", ((AB_ViewReferenceEntity)e).ViewName),
        };

        /// <summary>Values a module's program needs beyond keys and required fields.</summary>
        private static readonly Dictionary<Type, Dictionary<string, object>> _Values = new Dictionary<Type, Dictionary<string, object>>
        {
            [typeof(NORSAVAN.MSG_MessageViewModel.MSG_MessageVM)] = new Dictionary<string, object> { ["RecipientUsernames"] = new List<string> { "ADMIN" } },
            [typeof(NORSAVAN.QueryViewModel.QueryVM)] = new Dictionary<string, object>
            {
                ["QueryConditions"] = new ObservableCollection<AB_QueryConditionEntity>(), ["ViewFields"] = new ObservableCollection<AB_QueryViewFieldEntity>()
            },
            [typeof(NORSAVAN.QueryConditionViewModel.QueryConditionVM)] = new Dictionary<string, object> { ["QueryGroups"] = new ObservableCollection<AB_QueryGroupEntity>() },
            [typeof(NORSAVAN.UsersViewModel.UsersViewModel)] = new Dictionary<string, object>
            {
                ["HashType"] = "A1", ["UserGuid"] = Guid.NewGuid(), ["UserSecurityQuestion"] = "First pet?", ["UserSecurityAnswer"] = "Rex"
            },
            [typeof(NORSAVAN.RemarkViewModel.RemarkViewModel)] = new Dictionary<string, object> { ["RemarkNotesRaw"] = "Called the applicant." },
            [typeof(NORSAVAN.StandardRemarkViewModel.StandardRemarkViewModel)] = new Dictionary<string, object> { ["RemarkNotesRaw"] = "Thank you for applying." },
        };

        private static int _Next = 101;

        public static void _RoundTrip(Type viewModel) // Services.Tests runs it in Service mode
        {
            var vm = (AB_ViewModel)Activator.CreateInstance(viewModel);
            AB_BusinessObjectEntityBase inserted = _Insert(vm);

            AB_FetchReturnArgs fetched = vm.am_Fetch((AB_FetchInputArgs)Activator.CreateInstance(typeof(AB_FetchInputArgs<>).MakeGenericType(inserted.GetType()), inserted));
            _AssertOK(fetched);
            Assert.NotNull(fetched.ap_OutputEntity);
            foreach (AB_PropertyInfoHolder key in inserted.am_GetPrimaryKeys())
            {
                Assert.Equal(key.ap_PropertyInfo.GetValue(inserted), key.ap_PropertyInfo.GetValue(fetched.ap_OutputEntity));
            }
        }

        private static AB_BusinessObjectEntityBase _Insert(AB_ViewModel vm)
        {
            var entity = _Fill((AB_BusinessObjectEntityBase)Activator.CreateInstance(vm.GetType().BaseType.GetGenericArguments()[0]));
            foreach (Type parentViewModel in _Parents.TryGetValue(vm.GetType(), out Type[] parents) ? parents : Type.EmptyTypes)
            {
                AB_BusinessObjectEntityBase parent = _Insert((AB_ViewModel)Activator.CreateInstance(parentViewModel));
                foreach (AB_PropertyInfoHolder key in parent.am_GetPrimaryKeys())
                {
                    entity.GetType().GetProperty(key.ap_PropertyInfo.Name)?.SetValue(entity, key.ap_PropertyInfo.GetValue(parent));
                }
            }
            if (_Seeds.TryGetValue(vm.GetType(), out var seed)) seed(entity);
            foreach (KeyValuePair<string, object> value in _Values.TryGetValue(vm.GetType(), out var values) ? values : new Dictionary<string, object>())
            {
                entity.GetType().GetProperty(value.Key).SetValue(entity, value.Value);
            }

            // as the user the schema seeds (a message's sender must be a user)
            AB_InsertReturnArgs inserted = vm.am_Insert((AB_InsertInputArgs)Activator.CreateInstance(typeof(AB_InsertInputArgs<>).MakeGenericType(entity.GetType()), entity, "ADMIN", "", ""));
            _AssertOK(inserted);
            return inserted.ap_OutputEntity ?? entity; // EventLog's DAL inserts without giving the record back
        }

        /// <summary>A value of its type and length in each key and required field of the entity.</summary>
        private static AB_BusinessObjectEntityBase _Fill(AB_BusinessObjectEntityBase entity)
        {
            foreach (PropertyInfo property in entity.am_GetPrimaryKeys().Select(k => k.ap_PropertyInfo).Union(entity.ap_EntityInfo.ap_AllProperties.Values.Where(p =>
                p.IsDefined(typeof(AB_RequiredField), true) || p.IsDefined(typeof(AB_FieldInErrorForMessage), true))).Where(p => p.CanWrite))
            {
                int length = property.GetCustomAttribute<AB_Length>()?.ap_MaxLength ?? 9;
                int number = _Next++ % (int)Math.Pow(10, Math.Min(length, 9));
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                object value = type == typeof(string) ? ("T" + number).Substring(0, Math.Min(length, ("T" + number).Length))
                    : type == typeof(Guid) ? Guid.NewGuid()
                    : type == typeof(bool) ? true
                    : type == typeof(DateTime) ? new DateTime(2024, 3, 1)
                    : type == typeof(TimeSpan) ? new TimeSpan(10, 30, 0)
                    : type.IsPrimitive || type == typeof(decimal) ? Convert.ChangeType(number, type)
                    : null;
                if (value != null)
                {
                    property.SetValue(entity, value);
                }
            }
            return entity;
        }

        [Fact]
        public void User_inserted_as_a_copy_gets_the_groups_of_the_user_it_copies()
        {
            var entity = (NORSAVAN.UsersDataEntity.UsersEntity)_Fill(new NORSAVAN.UsersDataEntity.UsersEntity());
            foreach (KeyValuePair<string, object> value in _Values[typeof(NORSAVAN.UsersViewModel.UsersViewModel)])
            {
                entity.GetType().GetProperty(value.Key).SetValue(entity, value.Value);
            }
            entity.CopyFromUserIDID = 1; // ADMIN, in the administrators group

            AB_InsertReturnArgs inserted = new NORSAVAN.UsersViewModel.UsersViewModel().am_Insert(new AB_InsertInputArgs<NORSAVAN.UsersDataEntity.UsersEntity>(entity, "ADMIN", "", ""));
            _AssertOK(inserted);
            using (var connection = new SqlConnection("Data Source=127.0.0.1," + SqlServerFixture.Port + ";Initial Catalog=Accelerator;User ID=sa;Password=x"))
            using (var command = new SqlCommand("SELECT FWGUUGID FROM FWGU WHERE FWGUUSID = @p0", connection))
            {
                command.Parameters.AddWithValue("@p0", ((NORSAVAN.UsersDataEntity.UsersEntity)inserted.ap_OutputEntity).UserIDID);
                connection.Open();
                Assert.Equal(90000000, Convert.ToInt32(command.ExecuteScalar()));
            }
        }

        [Fact]
        public void User_without_a_security_question_is_fetched()
        {
            AB_FetchReturnArgs fetched = new NORSAVAN.UsersViewModel.UsersViewModel().am_Fetch(new AB_FetchInputArgs<NORSAVAN.UsersDataEntity.UsersEntity>(new NORSAVAN.UsersDataEntity.UsersEntity { UserIDID = 1 }));
            _AssertOK(fetched);
            Assert.Equal("ADMIN", ((NORSAVAN.UsersDataEntity.UsersEntity)fetched.ap_OutputEntity).UserID); // the seeded ADMIN has no FWUQ row
        }

        [Fact]
        public void System_deleted_through_its_view_model_leaves_no_application_or_module_link()
        {
            // the seed's system 3 (job monitor): one application link (FWSA), two module links (FWSM: Jobs, Monitors)
            _AssertOK(new NORSAVAN.SystemMViewModel.SystemMViewModel().am_Delete(new AB_PermDeleteInputArgs<AB_SystemEntity>(new AB_SystemEntity { SystemNumber = 3 }, "ADMIN", "", "")));
            Assert.Equal(0, Convert.ToInt32(_Execute("SELECT (SELECT COUNT(*) FROM FWSA WHERE FWSASYNO = @p0) + (SELECT COUNT(*) FROM FWSM WHERE FWSMSYNO = @p0)", 3)));
        }

        [Fact]
        public void Module_numbers_of_an_application_with_two_modules_are_listed()
        {
            // the seed's system 1, application 1: modules 1 (Jobs) and 90000336 (Monitors)
            List<int> modules = new NORSAVAN.ModuleMViewModel.ModuleMViewModel().GetModuleNumersForSystemAndApp(1, 1);
            Assert.Contains(1, modules);
            Assert.Contains(AB_FrameworkModules.Monitors, modules);
        }

        [Fact]
        public void Clear_orphans_deletes_the_authorisations_whose_parent_is_gone()
        {
            _Execute("INSERT INTO FWFA (FWFAID, FWFAUGID, FWFALV, FWFAPID) VALUES (@p0, 90000001, 3, 990000)", 990001);
            _Execute("INSERT INTO FWFA (FWFAID, FWFAUGID, FWFALV, FWFAPID) VALUES (@p0, 90000001, 4, 990001)", 990002);
            _AssertOK(new NORSAVAN.FrameworkAuthViewModel.FrameworkAuthViewModel().am_ProcessRequest(AB_ProcessRequestInputArgs.am_CreateGenericProcessInputRequestArgs(
                "CLEAR_ORPHANS", null, false, false, 0, 0, typeof(NORSAVAN.FrameworkAuthDataEntity.FrameworkAuthEntity))));
            Assert.Equal(0, Convert.ToInt32(_Execute("SELECT COUNT(*) FROM FWFA WHERE FWFAID IN (@p0, 990002)", 990001)));
            Assert.Equal(1, Convert.ToInt32(_Execute("SELECT COUNT(*) FROM FWFA WHERE FWFAID = @p0", 1))); // the seeded system record, under its root, stays
        }

        [Fact]
        public void Deleting_a_view_reference_records_the_last_change_of_the_view_references()
        {
            _Execute("UPDATE FWIN SET FWINLCDT = 20240101 WHERE FWINNM = @p0", "FWRW"); // other tests here may have stamped it today
            _Execute("INSERT INTO FWVW (FWVWNM) VALUES (@p0)", "G4AVIEW");
            _Execute("INSERT INTO FWMX (FWMXRFTY, FWMXRFKS) VALUES ('VIEW', @p0)", "G4AVIEW");
            _Execute("INSERT INTO FWRW (FWRWRFID, FWRWRFEX, FWRWVWNM, FWRWSQNO, FWRWDFVW) VALUES ('G4AREF', 'G4AEXT', @p0, 5, '1')", "G4AVIEW");

            AB_PermDeleteReturnArgs deleted = new NORSAVAN.ViewReferencesViewModel.ViewReferencesViewModel().am_Delete(new AB_PermDeleteInputArgs<AB_ViewReferenceEntity>(
                new AB_ViewReferenceEntity { ReferenceID = "G4AREF", ReferenceExtension = "G4AEXT", ViewName = "G4AVIEW" }, "ADMIN", "", ""));

            _AssertOK(deleted);
            Assert.Equal(0, Convert.ToInt32(_Execute("SELECT COUNT(*) FROM FWRW WHERE FWRWVWNM = @p0", "G4AVIEW")));
            // the FWIN row FWRW of system 1 moves from 20240101 to today
            Assert.Equal(int.Parse(DateTime.Now.ToString("yyyyMMdd")), Convert.ToInt32(_Execute("SELECT FWINLCDT FROM FWIN WHERE FWINNM = @p0 AND FWINSYNO = 1", "FWRW")));
        }

        [Fact]
        public void View_reference_detail_opened_to_add_a_record_is_enabled_with_the_next_sequence()
        {
            _Execute("INSERT INTO FWVW (FWVWNM) VALUES (@p0)", "G5V1");
            _Execute("INSERT INTO FWMX (FWMXRFTY, FWMXRFKS) VALUES ('VIEW', @p0)", "G5V1");
            _Execute("INSERT INTO FWRW (FWRWRFID, FWRWRFEX, FWRWVWNM, FWRWSQNO) VALUES (@p0, 'X', 'G5V1', 10)", "G5REF");
            var viewModel = new NORSAVAN.ViewReferencesViewModel.ViewReferencesViewModel();
            var added = new AB_ViewReferenceEntity { ReferenceID = "G5REF", ReferenceExtension = "X" };
            viewModel.am_SetUpVisualModelForDetail(new AB_VisualModelInitArgs(AB_ComponentRole.Container, AB_ComponentLocation.Detail, AB_RecordMode.Add, null), added);
            Assert.True(viewModel.IsEnabled);
            Assert.Equal(15, added.SequenceNumber);
        }

        [Fact]
        public void Copying_the_columns_of_a_view_reports_a_column_the_new_view_has_already()
        {
            _Execute("INSERT INTO FWVW (FWVWNM) VALUES (@p0)", "G5OLD");
            _Execute("INSERT INTO FWVW (FWVWNM) VALUES (@p0)", "G5NEW");
            _Execute("INSERT INTO FWSV (FWSVVWNM, FWSVFDNM, FWSVUS) VALUES (@p0, 'CUSTNO', '')", "G5OLD");
            _Execute("INSERT INTO FWSV (FWSVVWNM, FWSVFDNM, FWSVUS) VALUES (@p0, 'CUSTNM', '')", "G5OLD");
            _Execute("INSERT INTO FWSV (FWSVVWNM, FWSVFDNM, FWSVUS) VALUES (@p0, 'CUSTNM', '')", "G5NEW");

            // as the views detail does after saving a copy of view G5OLD as G5NEW
            AB_ProcessRequestReturnArgs copied = new NORSAVAN.ViewsViewModel.ViewsViewModel().am_ProcessRequest(new AB_ProcessRequestInputArgs<AB_ModuleExplorerViewEntity>(
                "CopyViewColumns", new AB_ModuleExplorerViewEntity { ViewName = "G5NEW" }, false, false) { ap_MiscellaneousInput = "G5OLD" });

            Assert.Equal("ER", copied.ap_ReturnCode);
            Assert.Equal(2, Convert.ToInt32(_Execute("SELECT COUNT(*) FROM FWSV WHERE FWSVVWNM = @p0", "G5NEW"))); // CUSTNO is copied all the same
        }

        [Fact]
        public void Last_login_of_a_user_is_the_latest_log_on_also_when_one_that_day_was_before_ten()
        {
            // two log-ons of ADMIN on one day: 09:59:59 (five-digit time) and 10:10:10
            _Execute("INSERT INTO FWJL (FWJLUSID, FWJLJBNO, FWJLJBNM, FWJLONDT, FWJLONTM, FWJLSYNO) VALUES (1, '1', 'JOB', 29991231, @p0, 1)", 95959);
            _Execute("INSERT INTO FWJL (FWJLUSID, FWJLJBNO, FWJLJBNM, FWJLONDT, FWJLONTM, FWJLSYNO) VALUES (1, '1', 'JOB', 29991231, @p0, 1)", 101010);

            AB_FetchReturnArgs fetched = new NORSAVAN.UsersViewModel.UsersViewModel().am_Fetch(new AB_FetchInputArgs<NORSAVAN.UsersDataEntity.UsersEntity>(new NORSAVAN.UsersDataEntity.UsersEntity { UserIDID = 1 }));
            _AssertOK(fetched);
            Assert.Equal(new DateTime(2999, 12, 31, 10, 10, 10), ((NORSAVAN.UsersDataEntity.UsersEntity)fetched.ap_OutputEntity).LastLoginDate);
        }

        [Fact]
        public void Option_dialog_opens_when_a_referenced_group_is_also_the_child_of_another()
        {
            _Execute("INSERT INTO FWOG (FWOGID, FWOGNM) VALUES (@p0, 'Parent')", 990101);
            _Execute("INSERT INTO FWOG (FWOGID, FWOGNM, FWOGOGID) VALUES (@p0, 'Child', 990101)", 990102);
            _Execute("INSERT INTO FWOR (FWORRFTY, FWORRFEX, FWORRFID, FWOROGID) VALUES ('Module', '', 990100, @p0)", 990101);
            _Execute("INSERT INTO FWOR (FWORRFTY, FWORRFEX, FWORRFID, FWOROGID) VALUES ('Module', '', 990100, @p0)", 990102);

            var dialog = new NORSAVAN.OptionTabViewModel.OptionTabViewModel().GetOptionDialog("Module", 990100, 1);

            Assert.NotNull(dialog);
            _AssertOK(dialog);
            Assert.Equal(new int?[] { 990101, 990102 }, dialog.ap_OutputRecords.Cast<AB_OptionTabEntity>().Select(t => t.OptionGroupID).OrderBy(i => i).ToArray());
        }

        [Fact]
        public void Option_read_for_a_user_gets_that_users_value()
        {
            var option = (AB_OptionEntity)_Insert(new NORSAVAN.OptionViewModel.OptionViewModel());
            _Execute("INSERT INTO FWOU (FWOUID, FWOUUSID, FWOUOPID, FWOUOPTG, FWOUVL) VALUES (990201, 2, @p0, '" + option.OptionTag + "', 'other')", option.OptionID);
            _Execute("INSERT INTO FWOU (FWOUID, FWOUUSID, FWOUOPID, FWOUOPTG, FWOUVL) VALUES (990202, 1, @p0, '" + option.OptionTag + "', 'mine')", option.OptionID);

            var read = new NORSAVAN.OptionViewModel.OptionViewModel().am_GetOption(option.OptionTag, 1, null, null);

            _AssertOK(read);
            Assert.Equal("mine", ((AB_OptionEntity)read.ap_OutputRecords[0]).OptionUserValue);
        }

        private static object _Execute(string sql, object p0)
        {
            using (var connection = new SqlConnection("Data Source=127.0.0.1," + SqlServerFixture.Port + ";Initial Catalog=Accelerator;User ID=sa;Password=x"))
            using (var command = new SqlCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@p0", p0);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        private static void _AssertOK(AB_ReturnArgsBase result)
        {
            Assert.True(result.ap_ReturnCode == "OK", string.Join(Environment.NewLine, result.ap_Messages?.Select(m => m.Text) ?? new string[0]));
        }
    }
}
