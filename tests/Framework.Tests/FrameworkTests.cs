using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Text.RegularExpressions;
using NORSAVAN.AcceleratorShared.Properties;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkBusinessProcess;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using SqlServerStandIn;
using Xunit;

namespace Framework.Tests
{
    /// <summary>
    /// The SQL Server stand-in in-process on a free port with the project's schema and seed rows; the shipped
    /// ConnectionParms.config beside the assemblies is pointed at that port.
    /// </summary>
    public class SqlServerFixture : IDisposable
    {
        public TdsServer Server { get; }

        public SqlServerFixture()
        {
            string binDirectory = Path.GetDirectoryName(typeof(AB_DataPropertyController).Assembly.Location);
            Server = new TdsServer(0, Path.Combine(Path.GetTempPath(), "FrameworkTests-" + Guid.NewGuid().ToString("N") + ".db"));
            Server.Start(Path.Combine(binDirectory, "Accelerator.sql"));

            string config = Path.Combine(binDirectory, "ConnectionParms.config");
            File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), @"(key=""DataSource"" value=""[^,""]+),\d+", "${1}," + Server.Port));
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    public class FrameworkTests : IClassFixture<SqlServerFixture>
    {
        public FrameworkTests(SqlServerFixture fixture)
        {
        }

        [Fact]
        public void Logon_with_the_seeded_user_returns_the_system()
        {
            AB_ValidateUserReturnArgs result = new AB_FrameworkDataBP().am_ValidateUserAndGetSysEntityService(new AB_ValidateUserInputArgs(1, "admin", "admin"));

            Assert.Equal("OK", result.ap_ReturnCode);
            Assert.Equal(1, result.ap_SystemEntity.SystemNumber);
            Assert.Equal("ADMIN", result.ap_UserEntity.UserID);
            Assert.Equal(1, result.ap_UserIDID);
            Assert.Contains(90000000, result.ap_EnrolledUserGroups);
        }

        [Fact]
        public void Logon_with_a_wrong_password_is_refused()
        {
            AB_ValidateUserReturnArgs result = new AB_FrameworkDataBP().am_ValidateUserAndGetSysEntityService(new AB_ValidateUserInputArgs(1, "ADMIN", "wrong"));

            Assert.Equal("ER", result.ap_ReturnCode);
            Assert.Null(result.ap_SystemEntity);
            Assert.Equal(MessageResource.InvalidUsernameOrPassword, result.ap_Messages[0].Text);
        }

        // Asking without an answer shows the user's question; the stored answer must not come back with it.
        [Fact]
        public void Recovery_asked_without_an_answer_does_not_return_the_stored_answer()
        {
            var user = new NORSAVAN.UsersDataEntity.UsersEntity { UserID = "RECOVER1", PasswordEncrypted = "Secret123", FirstName = "Jane", LastName = "Roe", UserSecurityQuestion = "Pet?", UserSecurityAnswer = "Rex" };
            Assert.Equal("OK", new AB_FrameworkDataBP().am_RegisterUserService(new AB_RegisterUserInputArgs(1, user)).ap_ReturnCode);

            AB_CanRecoverUserAccountReturnArgs asked = new AB_FrameworkDataBP().am_CanRecoverUserAccountService(new AB_CanRecoverUserAccountInputArgs(userid: "RECOVER1"));
            Assert.Equal("OK", asked.ap_ReturnCode);
            Assert.Equal("Pet?", asked.ap_UserEntity.UserSecurityQuestion);

            AB_CanRecoverUserAccountReturnArgs answered = new AB_FrameworkDataBP().am_CanRecoverUserAccountService(new AB_CanRecoverUserAccountInputArgs(userid: "RECOVER1", answer: asked.ap_UserEntity.UserSecurityAnswer));
            Assert.False(answered.ap_IsRecoverable);
        }

        // A site opens a job log entry at each log-on, as AB_ValidatedUser does, with its process id as job number:
        // two log-ons of one user in the same second each get theirs (of three in a row, two fall in one second).
        [Fact]
        public void Two_log_ons_of_one_user_in_one_second_each_open_a_job_log_entry()
        {
            for (int i = 0; i < 3; i++)
            {
                AB_UserJobLogReturnArgs result = new OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe.AB_FrameworkViewModel().am_CreateUserJobLog("WEB", true, "127.0.0.1", 1, 1);

                Assert.Equal("OK", result.ap_ReturnCode);
                Assert.Single(result.ap_RecordSet);
            }
        }

        [Fact]
        public void Applications_and_modules_of_the_system_are_read()
        {
            AB_SelectAppsAndModsReturnArgs result = new AB_FrameworkDataBP().am_SelectApplicationAndModulesforNavService(new AB_SelectAppsAndModsInputArgs(1) { ap_UserID = "ADMIN" });

            Assert.Equal("OK", result.ap_ReturnCode);
            var application = result.ap_RecordSet.First();
            Assert.Equal(1, application.ApplicationNumber);
            var module = application.Modules.First();
            Assert.Equal(1, module.ModuleNumber);
            Assert.Equal("Jobs", module.ModuleName);
        }

        // The desktop client's start (WPF.Accelerator, system 1 of its App.config) as Logon and AB_Browser call the
        // framework view model: log-on, the navigator, each module's screens in the dlls beside the exe and its command
        // bars, then the history, hot list and favorites panes.
        [Fact]
        public void Desktop_client_logs_on_and_reaches_every_module_screen_with_its_command_bars_and_task_panes()
        {
            AB_FrameworkViewModel viewModel = new AB_FrameworkViewModel();
            AB_DataPropertyController.ap_Username = "admin";
            Assert.Equal("OK", viewModel.am_ValidateUserAndGetSysEntity(new AB_ValidateUserInputArgs(AB_DataPropertyController.ap_SystemNumber, "admin", "admin") { ap_ClientType = "WPF" }).ap_ReturnCode);
            var applications = viewModel.am_SelectApplicationAndModulesforNav(new AB_SelectAppsAndModsInputArgs(AB_DataPropertyController.ap_SystemNumber)).ap_RecordSet;
            Assert.Equal(9, applications.Count);
            // AB_Navigator.LoadAppsAndModules leaves out modules not shown in the navigator or not enabled for Windows (web page 30)
            var listed = applications.SelectMany(o => o.Modules).Where(o => o.ShowInNavigatorForApp == true && o.EnableForWindows != false).ToList();
            Assert.Equal(64, listed.Count);
            Assert.DoesNotContain(listed, o => o.ModuleNumber == 30);

            string exeDirectory = Path.Combine(Path.GetDirectoryName(typeof(AB_DataPropertyController).Assembly.Location), "../../../../../src/WPF.Accelerator/bin/WPF.Accelerator/Debug");
            // the screens' references: beside the exe, else the WPF reference assemblies of the build (Mono has no WPF)
            string wpfReferences = Path.Combine(Environment.GetEnvironmentVariable("NUGET_PACKAGES") ?? Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".nuget/packages"), "microsoft.netframework.referenceassemblies.net48/1.0.3/build/.NETFramework/v4.8");
            AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve += (sender, e) =>
            {
                string name = new AssemblyName(e.Name).Name + ".dll";
                string file = new[] { exeDirectory, wpfReferences }.Select(o => Path.Combine(o, name)).FirstOrDefault(File.Exists);
                return file != null ? Assembly.ReflectionOnlyLoadFrom(file) : Assembly.ReflectionOnlyLoad(e.Name);
            };
            foreach (AB_ModuleEntity module in listed)
            {
                // AB_SystemPropertyMethods.am_GetNonCrypticComponentName: "WPF." before names that lack it
                Func<string, string> wpf = name => name.Contains("WPF.") ? name : "WPF." + name;
                Assembly screens = Assembly.ReflectionOnlyLoadFrom(Path.Combine(exeDirectory, wpf(module.AssemblyName) + ".dll"));
                AB_ModuleExplorerEntity explorer = Assert.Single(module.ModuleExplorers);
                // AB_ModuleExplorerBase.am_CreateChildren: the framework's plain component by name, else the screen type of that name
                foreach (var (component, plain) in new[] { (explorer.ExplorerBarComponent, "AB_ExplorerBarBase"), (explorer.ContentWindowComponent, "AB_ContentWindowBase") })
                {
                    Type type = component == plain ? null : screens.GetType(wpf(module.Namespace) + "." + component);
                    while (type != null && type.Name != plain) type = type.BaseType;
                    Assert.True(component == plain || type != null, module.ModuleName + ": " + component);
                }

                var bars = viewModel.am_SelectModuleCommandBars(new AB_SelectModuleCommandBarsInputArgs(module, 1, module.ApplicationNumber, module.ModuleNumber, "SYSTEM") { ap_SelectCommandBarsForAllLocations = true });
                Assert.True(bars.ap_RecordSet.Any(o => o.CommandBarElements.Any(e => e.Command.CommandID == "NEW")), module.ModuleName);
                Assert.Contains(bars.ap_RecordSet, o => o.CommandBarLocation == "DETAIL" && o.CommandBarElements.Any(e => e.Command.CommandID == "SAVE"));
            }
            // a sub-browser's command bar, shown in the location combo and written back, keeps its location
            var subModuleBar = new AB_CommandBarEntity { ReferenceTypeExtension = "SUB-MODULE" };
            subModuleBar.ComboReferenceTypeExtension = subModuleBar.ComboReferenceTypeExtension;
            Assert.Equal("SUB-MODULE", subModuleBar.ReferenceTypeExtension);

            // each screen's InitializeComponent loads its BAML by "/Assembly;component/page.xaml" (a ldstr, token 0x70......):
            // Application.LoadComponent takes it from the screen's own assembly, beside the exe
            foreach (Assembly screens in Directory.GetFiles(exeDirectory, "WPF.*.dll").Select(Assembly.ReflectionOnlyLoadFrom))
                foreach (MethodInfo init in screens.GetTypes().Where(o => o.GetInterface("System.Windows.Markup.IComponentConnector") != null)
                    .Select(o => o.GetMethod("InitializeComponent", BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)).Where(o => o != null)) // a screen's subclass has none
                {
                    byte[] il = init.GetMethodBody().GetILAsByteArray();
                    string uri = Enumerable.Range(0, il.Length - 4).Where(i => il[i] == 0x72 && il[i + 4] == 0x70)
                        .Select(i => screens.ManifestModule.ResolveString(BitConverter.ToInt32(il, i + 1))).Single(o => o.Contains(";component/"));
                    Assert.StartsWith("/" + screens.GetName().Name + ";component/", uri);
                    using (var resources = new System.Resources.ResourceReader(screens.GetManifestResourceStream(screens.GetName().Name + ".g.resources")))
                        Assert.True(resources.Cast<System.Collections.DictionaryEntry>().Any(o => (string)o.Key == uri.Substring(uri.IndexOf("component/") + 10).Replace(".xaml", ".baml")), init.DeclaringType + ": " + uri);
                }

            AB_HistoryEntity visit = new AB_HistoryEntity { UserName = "ADMIN", SystemNumber = 1, ApplicationNumber = 1, ModuleNumber = 1, FileObjectName = "FWJM", FileObjectKey = "1", Title = "Job 1", LastVisitedDate = DateTime.Today, LastVisitedTime = DateTime.Now.TimeOfDay };
            Assert.Equal("OK", viewModel.am_InsertHistoryService(new AB_InsertInputArgs<AB_HistoryEntity>(visit, 0, 0)).ap_ReturnCode);
            var history = viewModel.am_SelectHistoryService(new AB_SelectInputArgs<AB_HistoryEntity>("FWHSV01_LOAD", AB_SearchMethods.EqualTo, new AB_HistoryEntity { UserName = "ADMIN", SystemNumber = 1 }, int.MaxValue, false, 0, 0) { ap_MiscellaneousInput = "30" });
            Assert.Equal("Job 1", Assert.Single(history.ap_RecordSet).Title);

            AB_HotListEntity hot = new AB_HotListEntity { UserName = "ADMIN", SystemNumber = 1, ApplicationNumber = 1, ModuleNumber = 1, FileObjectName = "FWJM", FileObjectKey = "1", Title = "Job 1" };
            Assert.NotNull(viewModel.am_InsertHotListService(new AB_InsertInputArgs<AB_HotListEntity>(hot, 0, 0)).ap_OutputEntity);
            var hotList = viewModel.am_SelectHotListService(new AB_SelectInputArgs<AB_HotListEntity>("FWHLV01", AB_SearchMethods.EqualTo, new AB_HotListEntity { UserName = "ADMIN", SystemNumber = 1 }, int.MaxValue, true, 0, 0));
            Assert.Equal("Job 1", Assert.Single(hotList.ap_RecordSet).Title);

            AB_SelectFavoritesCompletedEventArgs favorites = null;
            ManualResetEventSlim answered = new ManualResetEventSlim();
            viewModel.ae_SelectFavoritesCompleted += (sender, e) => { favorites = e; answered.Set(); };
            viewModel.am_SelectFavoritesAsync();
            Assert.True(answered.Wait(30000));
            Assert.NotEqual(0, favorites.ParentFolderFavID);
            AB_FoldersFavoritesEntity favorite = new AB_FoldersFavoritesEntity { SystemNumber = 1, UserName = "ADMIN", ParentFolderID = favorites.ParentFolderFavID, FolderType = "FAVORITE", FolderName = "Job 1", ApplicationNumber = 1, ModuleNumber = 1 };
            Assert.Equal("OK", viewModel.am_InsertFoldersFavsService(new AB_InsertInputArgs<AB_FoldersFavoritesEntity>(favorite)).ap_ReturnCode);
            answered.Reset();
            viewModel.am_SelectFavoritesAsync();
            Assert.True(answered.Wait(30000));
            Assert.Equal("Job 1", Assert.Single(favorites.SelectReturnArgs.ap_OutputRecords.Cast<AB_FoldersFavoritesEntity>()).FolderName);
        }

        [Fact]
        public void Module_parameters_set_anew_are_read_back_as_the_new_attributes()
        {
            AB_ModuleEntity module = new AB_ModuleEntity { ModuleParameters = "{\"Fragment\":\"first\"}" };
            Assert.Equal("first", module.ap_ModuleParametersAttributes.Fragment);

            module.ModuleParameters = "{\"Fragment\":\"second\"}";

            Assert.Equal("second", module.ap_ModuleParametersAttributes.Fragment);
        }
    }
}
