/*
 * Compares each generated module's entity fields with the columns of its database table, then
 * rewrites the generated source so the two match. LoadModules scans a solution folder in parallel
 * for data-map projects and builds one module entry per project. LoadFieldsForModule loads each
 * module's compiled entity, data-map and data-access assemblies and reads the live columns through
 * the static AB_SchemaDataController, which SetConnectionInfo configures under a shared lock. The
 * Accept, Reset, Ignore and Remove methods only set per-field flags and New* values.
 * UpdateSourceCode later turns those values into regex edits of the entity, data-maps, XAML,
 * dropdown and MVC files, and ignored fields are kept in an XML list inside the solution folder.
 */
using OBMERA.CF.Generator.NORSAVAN;
using OBMERA.CF.Generator.Controller;
using OBMERA.CF.Generator.Core;
using OBMERA.CF.SchemaDataController;
using OBMERA.CF.WizardShared;
using AB_GenerationData = OBMERA.CF.Generator.Core.AB_GenerationData;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace OBMERA.CF.CodeEnhancer
{
	/// <summary>
	/// Raises PropertyChanged for its own bindable properties and also listens to that event
	/// itself, so setting DirectoryToSearch or StandardsConfiguration after construction runs the
	/// matching On...Changed handler.
	/// </summary>
	public class CodeEnhancerController : INotifyPropertyChanged
	{
		/// <summary>
		/// Generation data built for the module name "*", so its name-based members act as wildcard
		/// patterns. They are passed to directory searches and split on '*' to strip the fixed
		/// parts from project names. It is rebuilt each time OnStandardsConfigurationChanged loads
		/// a configuration.
		/// </summary>
		private AB_GenerationDataEntity _starAllModuleEntity;
		public AB_GenerationDataEntity StarAllModuleEntity
		{
			get { return _starAllModuleEntity; }
			set { _starAllModuleEntity = value; }
		}

		#region Member Variables (For Properties)

		/// <summary>
		/// Supplies the GenerationData and GenerationStandards that every path lookup and name
		/// pattern in this class depends on.
		/// </summary>
		private AB_GenerationController _generationController = new AB_GenerationController();

		/// <summary>
		/// Backing field for the lazily created Instance; the constructor is public, so other
		/// instances can exist next to it.
		/// </summary>
		private static CodeEnhancerController _instance;

		/// <summary>
		/// Fixed default standards file that the constructor assigns to StandardsConfiguration.
		/// </summary>
		private const string DefaultStandardsConfiguration = @"C:\Program Files\Accelerator for .NET\Master\CodeFactory\DefaultStandardsConfiguration.xml";
		private string _standardsConfiguration;

		/// <summary>
		/// Modules currently shown; LoadFieldsForSelectedModules replaces it with the user's
		/// selection without going through the setter.
		/// </summary>
		private ObservableCollection<AB_GeneratedModuleEntity> _modules;

		/// <summary>
		/// Full module list saved by LoadFieldsForSelectedModules before Modules is narrowed to the
		/// selection.
		/// </summary>
		private ObservableCollection<AB_GeneratedModuleEntity> _allModules;

		private string _directoryToSearch;

		private AB_GeneratedModuleEntity _currentlySelectedModule;

		private bool _isSystemLoading;
		private bool _noModulesFound;
		private string _systemName;

		/// <summary>
		/// Generation data for the detected system name; LoadModules sets it, and
		/// UpdateDataEntityForModule reads it to locate the shared description resource files.
		/// </summary>
		private AB_GenerationData _systemGenerationData;

		/// <summary>
		/// Static because AB_SchemaDataController keeps its connection settings in static members,
		/// so every instance and every parallel load must share this one lock.
		/// </summary>
		private static readonly object _schemaDataLock = new object();
		#endregion

		#region Regex Constants
		/// <summary>
		/// Each pattern is a format string whose {0} (and {1}) placeholders are filled by
		/// string.Format with a property or column name, inserted into the pattern as-is. In the
		/// am_AddDataMap patterns, a // directly before the leading whitespace blocks the match, so
		/// lines commented out that way are left alone.
		/// </summary>
		private const string DATAMAPS_DBFIELDNAME_REGEX = "(?<=(?<!\\/\\/)\\s+\\w+.am_AddDataMap(.*?)\")(?<DBPropName>{0})";
		private const string DATAMAPS_ENTITYPROPERTYNAME_REGEX = "(?<=(?<!\\/\\/)\\s+\\w+.am_AddDataMap(.*?).)(?<DBPropName>{0})(?=Property)";
		private const string WPF_PROPERTY_REGEX = "\\s+<(?!!--).*?ap_PropertyMetaData=.*?{0}+Property.*?/>";
		private const string WPF_PROPERTYNAME_REGEX = "(?<=\\s+<(?!!--).*?ap_PropertyMetaData=.*?){0}(?=Property.*?/>)";
		private const string ADD_ATTRIBUTE_REGEX = "(?<=(\\s*\\[.*?\\])*)\\s(?=(?:public\\s|private\\s|protected\\s)\\s*(?:readonly\\s+)?(?<type>\\w+\\??)\\s+({0})\\b((.*?)(\\n?))*(public\\s)\\s*(static\\s)\\s*(AB_PropertyMetadata)((.*?)|\\s?)*(;))";
		/// <summary>
		/// Matches one attribute, with optional arguments, in a list that directly precedes the
		/// named property's declaration. Removing the match also removes the whitespace around it.
		/// </summary>
		private const string ATTRIBUTE_REGEX = "\\s\\[(?<attribute>{0})(\\((?<length>.*?)\\))?\\]\\s*(?=(\\s*\\[.*?\\])*\\s*(?:public\\s|private\\s|protected\\s)\\s*(?:readonly\\s+)?(?:\\w+\\??)\\s+(?<property>{1})\\s)";
		private const string ATTRIBUTE_LENGTH_REGEX = "(?<=\\[{0}\\().*?(?=\\)\\](\\s*\\[.*?\\])*\\s*(?:public\\s+|private\\s+|protected\\s+)(?:readonly\\s+)?\\w+\\??\\s+{1}\\s)";
		/// <summary>
		/// Spans a whole entity property, from its leading attributes through the next "public
		/// static AB_PropertyMetadata ...;" statement. Delete, rename and retype all work on this
		/// span.
		/// </summary>
		private const string PROPERTY_REGEX = "(\\s*\\[.*?\\])*\\s*(?:public\\s+|private\\s+|protected\\s+)(?:readonly\\s+)?\\w+\\??\\s+{0}\\b((.*?)(\\n?))*public\\s+static\\s+AB_PropertyMetadata((.*?)|\\s?)*(;)";
		private const string PROPERTY_DESCRIPTION_REGEX = "(?<=public\\s+static\\s+AB_PropertyMetadata.*?{0}.*?Properties.DescriptionResource.)\\w+(?=.*?;)";
		private const string MAPS_PROPERTY_REGEX = "(?<!\\/\\/)\\s+\\w+.am_AddDataMap(.*?)\"(?<DBPropName>{0})\"(.*?);";
		/// <summary>
		/// Matches the newline that follows an AB_PropertyMetadata statement; callers replace only
		/// the last such newline so that new code lands after the last property.
		/// </summary>
		private const string AFTER_ALL_PROPERTIES_REGEX = "(?<=public\\s+static\\s+AB_PropertyMetadata.*?;\\s+)\\n";
		private const string AFTER_ALL_DATAMAPS_REGEX = "(?<=(?<!\\/\\/)\\s+\\w+.am_AddDataMap(.*?);\\s+)\\n";
		/// <summary>
		/// Old-style data-maps anchor: whitespace after a "map = new
		/// AB_DataSourcePropertyReference(...); ... .Add(...);" sequence.
		/// </summary>
		private const string AFTER_ALL_OLD_DATAMAPS_REGEX = "(?<=(?<!\\/\\/)\\s+map\\s*=\\s*new\\s+AB_DataSourcePropertyReference(.*?);(.*?).Add(.*?);)\\s";
		/// <summary>
		/// Captures the variable name assigned a new AB_DataMapsDictionary; on success the newer
		/// am_AddDataMap form is generated.
		/// </summary>
		private const string DATAMAPS_DATAMAPSDICTIONARY = "(?<mapsName>\\w+)(?=\\s*=\\s*new\\s+AB_DataMapsDictionary)";
		private const string DATAMAPS_OLD_DATAMAPSDICTIONARY = "(?<mapsName>\\w+)(?=\\s*=\\s*new\\s+Dictionary\\s*<\\s*string\\s*,\\s*AB_DataSourcePropertyReference\\s*>)";
		/// <summary>
		/// Whole-word match of a property name that is followed by "Property", whitespace or any
		/// non-word character. For the name Code, "CodeProperty" and "Code;" match but "CodeValue"
		/// does not.
		/// </summary>
		private const string DROPDOWN_PROPERTYNAME_REGEX = "(?<!\\w){0}(?=Property|\\s+|[^\\w])";
		private const string DROPDOWN_PROPERTYTYPE_REGEX = "\\w+\\??(?=(?<!DependencyProperty)\\s+{0})";
		private const string DROPDOWN_DEPENDENCYPROPERTY_TYPE_REGEX = "(?<=public\\s+static\\s+(readonly\\s+)?DependencyProperty\\s+{0}Property.*?\\\"{0}\\\"\\s*,\\s*typeof\\s*\\()\\w+\\??";
		private const string DROPDOWN_DEPENDENCYPROPERTY_GETVALUE_TYPE_REGEX = "(?<=\\()\\w+\\??(?=\\)\\s*GetValue\\s*\\(\\s*{0}Property)";
		private const string MVC_DETAIL_PROPERTYNAME_REGEX = "(?<=am_FieldControl\\(model => model.){0}\\b";
		private const string MVC_DETAIL_PROPERTY_REGEX = "\\s*@Html.am_FieldControl\\(model => model.{0}\\b.*";
		private const string MVC_EXPBAR_PROPERTYNAME_REGEX = "(?<=am_FieldControl\\(model => model.){0}\\b";
		private const string MVC_EXPBAR_PROPERTY_REGEX = "\\s*@Html.am_FieldControl\\(model => model.{0}\\b.*";
		private const string MVC_DROPDOWN_PROPERTY_REGEX = "(?<= ViewBag.DisplayMember = \"){0}(?=\";)";
		/// <summary>
		/// Named-argument labels written into generated am_AddDataMap calls by
		/// GetNewDatamapsPropertyFromViewColumn.
		/// </summary>
		private const string IDENTITY_PARAM_NAME = "isIdentityField";
		private const string COMPUTERD_PARAM_NAME = "isComputedField";
		private const string TARGETTABLE_PARAM_NAME = "targetTable";
		private const string ISVIRTUAL_PARAM_NAME = "isVirtual";
		#endregion

		#region Public Props

		public AB_GenerationController GenerationController
		{
			get { return _generationController; }
			set { _generationController = value; }
		}

		/// <summary>
		/// Null when the controller or its generation data is missing, thanks to the
		/// null-conditional chain.
		/// </summary>
		public AB_GenerationStandards GenerationStandards
		{
			get
			{
				return GenerationController?.GenerationData?.GenerationStandards;
			}
		}

		/// <summary>
		/// Creates the shared controller on first access and returns that same object afterwards.
		/// </summary>
		public static CodeEnhancerController Instance
		{
			get { return _instance ?? (_instance = new CodeEnhancerController()); }
		}

		public string StandardsConfiguration
		{
			get { return _standardsConfiguration; }
			set
			{
				if (value == _standardsConfiguration) return;
				_standardsConfiguration = value;
				FirePropertyChanged("StandardsConfiguration");
			}
		}

		/// <summary>
		/// Runs through the PropertyChanged handler whenever StandardsConfiguration changes after
		/// construction. It reloads the configuration and rebuilds the wildcard StarAllModuleEntity
		/// from the new standards. An empty or null path leaves both unchanged.
		/// </summary>
		public void OnStandardsConfigurationChanged()
		{
			if (!string.IsNullOrEmpty(StandardsConfiguration))
			{
				// Loads the configuration first because GenerationStandards, used on the next
				// line, comes from the generation data this call fills in.
				GenerationController.am_LoadConfiguration(StandardsConfiguration);
				StarAllModuleEntity = new AB_GenerationDataEntity("*", GenerationStandards);
			}

		}

		public ObservableCollection<AB_GeneratedModuleEntity> Modules
		{
			get
			{
				return _modules;
			}
			set
			{
				if (value != _modules)
				{
					_modules = value;
					FirePropertyChanged("Modules");
				}
			}
		}

		public ObservableCollection<AB_GeneratedModuleEntity> AllModules
		{
			get
			{
				return _allModules;
			}
			set
			{
				if (value != _allModules)
				{
					_allModules = value;
					FirePropertyChanged("AllModules");
				}
			}
		}

		/// <summary>
		/// Changing the folder clears the cached system name so that SystemName recomputes it on
		/// the next read.
		/// </summary>
		public string DirectoryToSearch
		{
			get
			{
				return _directoryToSearch;
			}
			set
			{
				if (value != _directoryToSearch)
				{
					_directoryToSearch = value;
					_systemName = null;
					FirePropertyChanged("DirectoryToSearch");
				}
			}
		}

		/// <summary>
		/// Adds a new folder to the front of RecentProjects; a folder already in the list keeps its
		/// position. The last selected project is saved to settings straight away.
		/// </summary>
		public void OnDirectoryToSearchChanged()
		{
			if (!RecentProjects.Contains(DirectoryToSearch))
			{
				RecentProjects.Insert(0, DirectoryToSearch);
			}

			Properties.Settings.Default.LastSelectedProject = DirectoryToSearch;
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Null when no folder is chosen; File.Exists(null) returns false, so LoadIgnoredChanges
		/// then does nothing.
		/// </summary>
		public string PathToIgnoreChangesList
		{
			get
			{
				if (string.IsNullOrEmpty(DirectoryToSearch))
				{
					return null;
				}

				return DirectoryToSearch + @"\@GenerationInfo\CodeAnalyzerIgnoreList.xml";
			}
		}

		public AB_GeneratedModuleEntity CurrentlySelectedModule
		{
			get
			{
				return _currentlySelectedModule;
			}
			set
			{
				if (value == _currentlySelectedModule) return;
				_currentlySelectedModule = value;
				FirePropertyChanged("CurrentlySelectedModule");
			}
		}

		public ObservableCollection<string> RecentProjects { get; set; }

		public bool IsSystemLoading
		{
			get { return _isSystemLoading; }
			set
			{
				if (value == _isSystemLoading) return;
				_isSystemLoading = value;
				FirePropertyChanged("IsSystemLoading");
			}
		}

		public bool NoModulesFound
		{
			get { return _noModulesFound; }
			set
			{
				if (value == _noModulesFound) return;
				_noModulesFound = value;
				FirePropertyChanged("NoModulesFound");
			}
		}

		/// <summary>
		/// Computed lazily. Because GetSystemName can return null, the lookup is repeated on every
		/// read until a matching solution file exists.
		/// </summary>
		public string SystemName
		{
			get
			{
				if (string.IsNullOrEmpty(_systemName))
				{
					_systemName = GetSystemName();
				}
				return _systemName;
			}
			set { _systemName = value; }
		}

		public AB_GenerationData SystemGenerationData
		{
			get { return _systemGenerationData; }
			set { _systemGenerationData = value; }
		}

		/// <summary>
		/// Connection parameters keyed by server id, loaded from ConnectionParms.config;
		/// DefaultConnectionParms names the id to use when none is given.
		/// </summary>
		public Dictionary<string, List<AB_ConnectionParam>> ConnectionParms { get; set; }

		public string DefaultConnectionParms { get; set; }

		public IgnoreChangeList IgnoreChangeList { get; set; }
		#endregion

		#region Constructor
		/// <summary>
		/// The order matters: the recent projects, the standards path and the last selected folder
		/// are all set before the PropertyChanged handler is attached. So these assignments do not
		/// run OnStandardsConfigurationChanged or OnDirectoryToSearchChanged; only later changes
		/// do.
		/// </summary>
		public CodeEnhancerController()
		{
			RecentProjects = new ObservableCollection<string>();
			Modules = new ObservableCollection<AB_GeneratedModuleEntity>();
			CurrentlySelectedModule = null;

			StandardsConfiguration = DefaultStandardsConfiguration;
			LoadRecentProjects();

			PropertyChanged += CodeEnhancerController_PropertyChanged;
		}

		/// <summary>
		/// Routes PropertyChanged notifications for the two properties whose changes have side
		/// effects: saving recent projects, or reloading standards.
		/// </summary>
		private void CodeEnhancerController_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "DirectoryToSearch")
			{
				OnDirectoryToSearchChanged();
			}

			if (e.PropertyName == "StandardsConfiguration")
			{
				OnStandardsConfigurationChanged();
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Appends the saved recent projects in their stored order, then restores the last selected
		/// folder through the DirectoryToSearch setter, which also clears the cached system name.
		/// </summary>
		public void LoadRecentProjects()
		{
			if (Properties.Settings.Default.RecentProjects != null && Properties.Settings.Default.RecentProjects.Count > 0)
			{
				foreach (string recentProject in Properties.Settings.Default.RecentProjects)
				{
					RecentProjects.Add(recentProject);
				}
			}

			if (!string.IsNullOrEmpty(Properties.Settings.Default.LastSelectedProject))
			{
				DirectoryToSearch = Properties.Settings.Default.LastSelectedProject;
			}
		}

		/// <summary>
		/// Cap on how many recent projects SaveSettings writes; the in-memory list itself can grow
		/// beyond it.
		/// </summary>
		private const int NumOfRecentProjects = 5;
		public void SaveSettings()
		{
			var stringCollection = new System.Collections.Specialized.StringCollection();
			// Take keeps the first five entries. New folders are inserted at index 0, so these are
			// the most recently added ones.
			stringCollection.AddRange(RecentProjects.Take<string>(NumOfRecentProjects).ToArray<string>());
			Properties.Settings.Default.RecentProjects = stringCollection;
			Properties.Settings.Default.LastSelectedProject = DirectoryToSearch;

			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Copies one server's connection parameters into the static AB_SchemaDataController that
		/// the schema reader uses. A null or empty id falls back to DefaultConnectionParms. An id
		/// missing from ConnectionParms makes the dictionary indexer throw KeyNotFoundException.
		/// _LoadDatabaseFieldsForModule calls this under _schemaDataLock so that concurrent loads
		/// do not overwrite each other's settings.
		/// </summary>
		public void SetConnectionInfo(string serverID = null)
		{
			if (string.IsNullOrEmpty(serverID))
			{
				serverID = DefaultConnectionParms;
			}
			var parms = AB_BusinessObjectDALBaseForSQL<AB_BusinessObjectEntityBase>.am_CreateConnectionParams(ConnectionParms[serverID]);

			AB_SchemaDataController.DataSource = parms.DataSource;
			AB_SchemaDataController.Password = parms.Password;
			AB_SchemaDataController.UserID = parms.UserID;
			// Only SQL Server, OLE DB and MySQL are mapped; any other database type leaves the
			// previous ServerType in place.
			if (parms.DataBaseType == ServerType.SqlServer)
				AB_SchemaDataController.ServerType = AB_ServerTypes.SqlServer;
			else if (parms.DataBaseType == ServerType.OleDb)
				AB_SchemaDataController.ServerType = AB_ServerTypes.AccessOleDb;
			else if (parms.DataBaseType == ServerType.MySQL)
				AB_SchemaDataController.ServerType = AB_ServerTypes.MySQL;

			AB_SchemaDataController.Collection = parms.Collection;
		}

		/// <summary>
		/// Resets ConnectionParms to an empty dictionary and DefaultConnectionParms to null, then
		/// reloads them if a data-access project with a ConnectionParms.config file is found. Every
		/// early return leaves them in that empty state.
		/// </summary>
		public void LoadConnectionParms(string solutionDirectory)
		{
			ConnectionParms = new Dictionary<string, List<AB_ConnectionParam>>();
			DefaultConnectionParms = null;

			var systemGenerationData = new AB_GenerationData(GenerationStandards) { SolutionSystemName = "*" };
			// Looks in the system root folder for top-level directories whose names begin with the
			// SQL project short name and takes the first one whose upper-cased path contains
			// "DAL".
			var directory = Directory.GetDirectories(Path.Combine(solutionDirectory, systemGenerationData.SystemRootFolder),
				systemGenerationData.ProjectSHNameForSQL + "*",
				SearchOption.TopDirectoryOnly).FirstOrDefault(x => x.ToUpper().Contains("DAL"));
			if (directory == null) return;

			var connectionParmsPath = Directory.GetFiles(directory, "ConnectionParms.config", SearchOption.TopDirectoryOnly).FirstOrDefault();
			// FirstOrDefault can yield null here; File.Exists(null) is false, so a missing config
			// file ends the method quietly.
			if (!File.Exists(connectionParmsPath)) return;

			string defaultServer;
			ConnectionParms = AB_CodeEnhancerMethods.am_LoadConnectionParms(connectionParmsPath, out defaultServer);
			DefaultConnectionParms = defaultServer;
		}

		/// <summary>
		/// Rescans the modules without reading any fields; AnalyzeAllModules is the same call with
		/// field loading turned on.
		/// </summary>
		public void LoadModulesOnly()
		{
			GetModulesForPath(DirectoryToSearch, false);
		}

		/// <summary>
		/// Loads fields on to selected modules and adds them to the Modules collection
		/// </summary>
		/// <param name="selectedModules"></param>
		public void LoadFieldsForSelectedModules(ObservableCollection<AB_GeneratedModuleEntity> selectedModules)
		{
			// Keeps the full list in AllModules, then swaps the selection into the backing field
			// so that only one "Modules" notification is raised, after all fields are loaded. For
			// example, with 10 modules loaded and 2 selected, AllModules holds 10, Modules holds
			// 2, and only those 2 get their fields loaded.
			AllModules = Modules;
			_modules = selectedModules;
			foreach (var selectedModule in Modules)
			{
				LoadFieldsForModule(selectedModule);
			}
			FirePropertyChanged("Modules");
		}

		/// <summary>
		/// Updates list of modules with the users "selected modules" and re-loads all modules
		/// </summary>
		/// <remarks>Leave AB_MainFormController.SelectedItems intact</remarks>
		public void UpdateModulesWithSelectedModules(ObservableCollection<AB_GeneratedModuleEntity> selectedModules)
		{
			//Add selected modules that were not previously in the Modules list
			var addedModules = new ObservableCollection<AB_GeneratedModuleEntity>();
			// Adds the newly selected modules and records them; fields are loaded only after
			// removals are done, so the work is limited to modules that are still selected.
			foreach (AB_GeneratedModuleEntity module in selectedModules.Where(mod => !Modules.Contains(mod)))
			{
				Modules.Add(module);
				addedModules.Add(module);
			}

			//Remove modules that are no longer selected.
			foreach (AB_GeneratedModuleEntity module in Modules.Where(x => !selectedModules.Contains(x)).ToList())
			{
				Modules.Remove(module);
			}

			//for each module that was added, put back on fields.
			foreach (AB_GeneratedModuleEntity module in addedModules)
			{
				LoadFieldsForModule(module);
			}
		}

		public void AnalyzeAllModules()
		{
			GetModulesForPath(DirectoryToSearch, true);
		}

		/// <summary>
		/// Clears Modules and sets IsSystemLoading before the background load starts; the
		/// completion handler clears the flag.
		/// </summary>
		public void GetModulesForPath(string directoryToSearch, bool loadFields = false)
		{
			IsSystemLoading = true;
			Modules = new ObservableCollection<AB_GeneratedModuleEntity>();
			LoadModulesAsync(directoryToSearch, loadFields);
		}

		/// <summary>
		/// Runs LoadModules on a BackgroundWorker, passing the folder and flag as an object array
		/// that loadModulesBW_DoWork unpacks. The worker's completion handler replaces Modules and
		/// the loading flags.
		/// </summary>
		public void LoadModulesAsync(string solutionDirectory, bool loadFields = false)
		{
			NoModulesFound = false;
			var loadModulesBW = new BackgroundWorker();
			loadModulesBW.DoWork += loadModulesBW_DoWork;
			loadModulesBW.RunWorkerCompleted += loadModulesBW_RunWorkerCompleted;
			loadModulesBW.RunWorkerAsync(new object[] { solutionDirectory, loadFields });
		}

		/// <summary>
		/// A load error is logged and treated like an empty result. A null result, for example
		/// because the folder does not exist, also sets NoModulesFound, so callers only need to
		/// check that flag.
		/// </summary>
		void loadModulesBW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, "Exception thrown.  Message: " + e.Error.ToString());
			}
			ObservableCollection<AB_GeneratedModuleEntity> modules = e.Error == null ? e.Result as ObservableCollection<AB_GeneratedModuleEntity> : null;

			Modules = modules;
			IsSystemLoading = false;
			if (Modules == null || Modules.Count == 0)
			{
				NoModulesFound = true;
				return;
			}
			NoModulesFound = false;
		}

		/// <summary>
		/// e.Result carries the module collection to the completion handler. An argument that is
		/// not an object array leaves the result null, which is then reported as no modules found.
		/// </summary>
		private void loadModulesBW_DoWork(object sender, DoWorkEventArgs e)
		{
			object[] args = e.Argument as object[];
			if (args != null)
			{
				string solutionDirectory = args[0] as string;
				bool loadFields = (bool)args[1];
				e.Result = LoadModules(solutionDirectory, loadFields);
			}
		}

		/// <summary>
		/// Finds the system solution file under the system root folder by treating
		/// SystemSolutionName as a wildcard pattern. The system name is what is left after every
		/// fixed, non-empty part of that pattern is removed. Returns null when no folder is set or
		/// no solution matches.
		/// </summary>
		public string GetSystemName()
		{
			string systemName = null;
			if (string.IsNullOrEmpty(DirectoryToSearch)) return null;

			var generationData = new AB_GenerationData(GenerationStandards) { SolutionSystemName = "*" };
			var file = Directory.GetFiles(DirectoryToSearch + "/" + generationData.SystemRootFolder + "/", generationData.SystemSolutionName + ".sln",
				SearchOption.TopDirectoryOnly).FirstOrDefault();
			if (file != null)
			{
				var solutionName = Path.GetFileNameWithoutExtension(file);
				// Example: with a pattern of "Pre*Post" and a solution named "PreSalesPost", the
				// pieces "Pre" and "Post" are removed, leaving "Sales". Each piece is removed
				// wherever it occurs in the name, not only at the ends.
				systemName = generationData.SystemSolutionName.Split('*').Aggregate(solutionName, (current, s) => !string.IsNullOrEmpty(s) ? current.Replace(s, string.Empty) : current);
			}

			return systemName;
		}

		/// <summary>
		/// Loads all modules inside the specified directory.  It loads fields first with loadFields flag
		/// </summary>
		/// <param name="solutionDirectory"></param>
		/// <param name="loadFields"></param>
		/// <returns></returns>
		public ObservableCollection<AB_GeneratedModuleEntity> LoadModules(string solutionDirectory, bool loadFields = false)
		{
			// Returns null when the folder or its modules subfolder is missing. Otherwise it
			// returns a new collection sorted by ModuleName. It also refreshes
			// SystemGenerationData, the connection parameters and the ignore list as side effects,
			// and later steps rely on all three.
			if (!Directory.Exists(solutionDirectory))
			{
				return null;
			}

			//Load Generation Data
			SystemGenerationData = new AB_GenerationData(GenerationStandards) { SolutionSystemName = SystemName };

			//1) Load Connection Parms
			//2) Load Ignored Changes
			LoadConnectionParms(solutionDirectory);
			// Must run before any fields are loaded, because LoadFieldsForModule applies the
			// ignore flags from IgnoreChangeList through _SetIgnoreFlags.
			LoadIgnoredChanges();

			// Uses GenerationController.GenerationData, not the SystemGenerationData built above,
			// to find the modules folder name.
			string modulesSolutionDirectory = Path.Combine(solutionDirectory, GenerationController.GenerationData.ModulesSolutionFolderName);
			if (!Directory.Exists(modulesSolutionDirectory))
			{
				return null;
			}

			var modules = new ObservableCollection<AB_GeneratedModuleEntity>();
			var currentDataMapProjects = AB_CodeEnhancerMethods.am_GetDataMapProjectsForModulesDirectory(modulesSolutionDirectory, StarAllModuleEntity);

			var lockObject = new object();

			// Projects are processed in parallel and in no fixed order. Additions to the shared
			// collection are serialized by lockObject, and the final OrderBy restores a stable
			// order. A failure in one project is logged and that project is left out of the
			// result.
			Parallel.ForEach(currentDataMapProjects, proj =>
			{
				try
				{
					var projName = Path.GetFileNameWithoutExtension(proj);
					// Module name = project file name with the fixed parts of DataMapsProjectName
					// removed, using the same '*' pattern stripping as GetSystemName.
					var moduleName = StarAllModuleEntity.DataMapsProjectName.Split('*').Aggregate(projName, (current, s) => !string.IsNullOrEmpty(s) ? current.Replace(s, string.Empty) : current);

					var tableName = AB_CodeEnhancerMethods.am_GetTableNameForDataMapsProject(proj);
					AB_GeneratedModuleEntity projectEntity;
					// A project with no readable table name still appears, flagged with
					// LoadModuleError, so LoadFieldsForModule can report it instead of it
					// disappearing from the list.
					if (string.IsNullOrEmpty(tableName))
					{
						projectEntity = new AB_GeneratedModuleEntity
						{
							ModuleName = moduleName,
							LoadModuleError = true,
							ModuleFolderPath = Directory.GetParent(Path.GetDirectoryName(proj)).FullName,
							DataMapsProjectPath = proj
						};
					}
					else
					{
						string schema = string.Empty;
						// Splits a qualified name on '.' and strips square brackets. For example
						// "[sales].[Orders]" gives schema "sales" and table "Orders". With three
						// parts, only the first two are used.
						if (tableName.Contains("."))
						{
							var tableNameParts = tableName.Split(new char[] { '.' });
							if (tableNameParts.Length > 1)
							{
								schema = tableNameParts[0].Replace("[", string.Empty).Replace("]", string.Empty);
								tableName = tableNameParts[1].Replace("[", string.Empty).Replace("]", string.Empty);
							}
						}
						
						// ModuleFolderPath is the parent of the project's folder: a project at
						// X\Mod\DataMaps\p.csproj gives X\Mod. The DAL and entity project lookups
						// search from that folder.
						projectEntity = new AB_GeneratedModuleEntity
						{
							ModuleName = moduleName,
							TableName = tableName,
							ModuleFolderPath = Directory.GetParent(Path.GetDirectoryName(proj)).FullName,
							DataMapsProjectPath = proj,
							Schema = schema
						};
					}
					
					// Field loading runs inside the parallel loop, so with loadFields true several
					// modules are reflected over at once.
					if (loadFields)
					{
						LoadFieldsForModule(projectEntity);
					}

					lock (lockObject)
					{
						modules.Add(projectEntity);
					}
				}
				catch (Exception ex)
				{
					AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, "Exception thrown.  Message: " + ex.ToString());
				}
			});

			return new ObservableCollection<AB_GeneratedModuleEntity>(modules.OrderBy<AB_GeneratedModuleEntity, string>(x => x.ModuleName));
		}

		/// <summary>
		/// Load all the fields from the database for a specific module
		/// </summary>
		/// <param name="moduleEntity"></param>
		private void _LoadDatabaseFieldsForModule(AB_GeneratedModuleEntity moduleEntity)
		{
			// Runs in parallel with am_LoadEntityFieldsForModule. It loads the module's
			// data-access assembly to learn which connection to use, then reads the table's
			// columns into DatabaseFields. If no DLL path is found, it returns before the loading
			// flag is cleared.
			moduleEntity.IsDatabaseFieldsLoading = true;
			var dalProject = AB_CodeEnhancerMethods.am_GetDALProjectForModule(moduleEntity.ModuleFolderPath, StarAllModuleEntity);
			var dllPath = AB_CodeEnhancerMethods.am_GetDllPathForProject(dalProject);
			if (string.IsNullOrEmpty(dllPath))
			{
				return;
			}

			// Loads the compiled output of the module's project into the current process; the
			// first subclass of AB_BusinessObjectDALBase found is taken as the module's
			// data-access class.
			Assembly loadedDLL = Assembly.LoadFrom(dllPath);
			Type dalBaseType = loadedDLL.GetTypes().FirstOrDefault(x => x.IsSubclassOf(typeof(AB_BusinessObjectDALBase)));
			if (dalBaseType == null)
			{
				AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name,
					"Unable to determine Data Access Layer Class type for: " + moduleEntity.ModuleName);
			}
			
			// Everything from setting the static connection info to reading the columns happens
			// under this lock, so another module cannot switch the connection between these two
			// steps.
			lock (_schemaDataLock)
			{
				if(dalBaseType != null)
				{
					//Set the connection info for this specific DAL.
					var dal = Activator.CreateInstance(dalBaseType);
					// Reads the non-public instance property ap_DataSourceIdentifier through
					// reflection to pick the matching entry in ConnectionParms.
					var identifier = dalBaseType.GetProperty("ap_DataSourceIdentifier", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dal, null) as string;
					SetConnectionInfo(identifier);
				}

				var reader = new OBMERA.CF.SchemaReaderBusinessProcess.AB_SchemaReaderBP();
				ObservableCollection<AB_GenerationViewColumnEntity> databaseFields = null;
				// SQL Server and MySQL pass the connection's Collection as the schema argument,
				// while OLE DB passes the module's own Schema. Any other server type leaves
				// databaseFields null, and DatabaseFields is set to null.
				if (AB_SchemaDataController.ServerType == AB_ServerTypes.SqlServer)
				{
					databaseFields = reader.am_GetColumns(moduleEntity.TableName, AB_SchemaDataController.Collection, true);
				}
				else if (AB_SchemaDataController.ServerType == AB_ServerTypes.MySQL)
				{
					databaseFields = reader.am_GetColumns(moduleEntity.TableName, AB_SchemaDataController.Collection, true);
				}
				else if (AB_SchemaDataController.ServerType == AB_ServerTypes.AccessOleDb)
				{
					databaseFields = reader.am_GetColumns(moduleEntity.TableName, moduleEntity.Schema, true);
				}

				moduleEntity.DatabaseFields = databaseFields;
			}
			moduleEntity.IsDatabaseFieldsLoading = false;
		}

		/// <summary>
		/// Loads the entity field list and database fields list for a module defined by moduleEntity.  Also packages values for IsDirty, Modified, not found etc.
		/// </summary>
		/// <param name="moduleEntity"></param>
		public void LoadFieldsForModule(AB_GeneratedModuleEntity moduleEntity)
		{
			// Does nothing for modules already loaded, which lets UpdateModulesWithSelectedModules
			// and LoadModules call it repeatedly. Both field collections are reset before any
			// loading, so a module with a load error ends up with empty lists.
			if (moduleEntity.IsLoaded) return;

			moduleEntity.EntityFields = new ObservableCollection<AB_GenerationViewColumnEntity>();
			moduleEntity.DatabaseFields = new ObservableCollection<AB_GenerationViewColumnEntity>();
			// Shows a message box and stops, leaving IsLoaded false, so the error appears again
			// each time the module is loaded.
			if (moduleEntity.LoadModuleError)
			{
				MessageBox.Show("Error Loading Module: " + moduleEntity.ModuleName);
				return;
			}
			var entityProj = AB_CodeEnhancerMethods.am_GetEntityProjectForModule(moduleEntity.ModuleFolderPath, StarAllModuleEntity);
			var dllPath = AB_CodeEnhancerMethods.am_GetDllPathForProject(entityProj);
			if (string.IsNullOrEmpty(dllPath))
			{
				return;
			}

			Assembly loadedDLL = Assembly.LoadFrom(dllPath);
			// Takes the first type that derives from AB_BusinessObjectEntityBase; its instance
			// supplies the attributes that am_LoadEntityFieldsForModule reads for keys and
			// lengths.
			var entityBaseType = loadedDLL.GetTypes().FirstOrDefault(x => x.IsSubclassOf(typeof(AB_BusinessObjectEntityBase)));
			if (entityBaseType == null)
			{
				AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, "Unable to determine Data Entity Class type for: " + moduleEntity.ModuleName);
			}

			if (entityBaseType != null)
			{
				var entity = Activator.CreateInstance(entityBaseType) as AB_BusinessObjectEntityBase;
				
				// The two loads run at the same time and write different collections on the same
				// module; the merge below runs only after both have finished.
				Parallel.Invoke(
					() => am_LoadEntityFieldsForModule(moduleEntity, entity),
					() => _LoadDatabaseFieldsForModule(moduleEntity)
				);

				
			}


			// Merging must come before the ignore flags are applied, because _SetIgnoreFlags
			// matches on ViewField across the merged list, including fields that exist only in the
			// database.
			_SetDatabaseFieldValues(moduleEntity);
			_SetIgnoreFlags(moduleEntity);
			moduleEntity.IsLoaded = true;
		}

		/// <summary>
		/// Merges the database columns into EntityFields, matched by ViewField. Matched fields get
		/// the database type, length, decimals and key flag. Virtual and joined fields are always
		/// counted as present in both. Columns without a matching entity field are appended as new
		/// entries with IsFieldInEntity false. Every resulting field is then marked loaded.
		/// </summary>
		private void _SetDatabaseFieldValues(AB_GeneratedModuleEntity moduleEntity)
		{
			foreach (AB_GenerationViewColumnEntity entityField in moduleEntity.EntityFields)
			{
				if (entityField.IsVirtual || entityField.IsJoinedField)
				{
					entityField.IsFieldInDatabase = true;
					entityField.IsFieldInEntity = true;
					continue;
				}
				// Entity fields with no matching column are not changed here, so
				// AcceptChangesForField treats them as missing from the database and marks them
				// for deletion.
				var dbField = moduleEntity.DatabaseFields.FirstOrDefault(x => entityField.ViewField == x.ViewField);
				if (dbField != null)
				{
					entityField.IsFieldInDatabase = true;
					entityField.DatabasePropertyType = dbField.PropertyType;
					entityField.DatabaseFieldLength = dbField.FieldLength;
					entityField.DatabaseFieldDecimals = dbField.FieldDecimals;
					entityField.DatabaseIsKey = dbField.IsKey;
				}
			}

			// The filter runs before the loop adds anything, so each database-only column is
			// appended once. Its property name is derived from the column name with illegal
			// characters removed.
			foreach (AB_GenerationViewColumnEntity databaseField in moduleEntity.DatabaseFields.Where(x => moduleEntity.EntityFields.All(e => e.ViewField != x.ViewField)))
			{
				databaseField.IsFieldInEntity = false;
				databaseField.IsFieldInDatabase = true;
				databaseField.EntityPropertyName = AB_GenerationWizardShared.am_RemoveIllegalCharacters(databaseField.ViewField);
				moduleEntity.EntityFields.Add(databaseField);
			}

			foreach (AB_GenerationViewColumnEntity moduleEntityField in moduleEntity.EntityFields)
			{
				moduleEntityField.IsLoaded = true;
			}
		}

		/// <summary>
		/// Background variant of am_LoadEntityFieldsForModule; DoWork unpacks the module and the
		/// entity instance from an object array.
		/// </summary>
		public void am_LoadEntityFieldsForModuleAsync(AB_GeneratedModuleEntity moduleEntity, AB_BusinessObjectEntityBase entity)
		{
			var loadEntityFieldsBW = new BackgroundWorker();
			loadEntityFieldsBW.DoWork += loadEntityFieldsBW_DoWork;
			loadEntityFieldsBW.RunWorkerCompleted += loadEntityFieldsBW_RunWorkerCompleted;
			loadEntityFieldsBW.RunWorkerAsync(new object[] { moduleEntity, entity });
		}

		private void loadEntityFieldsBW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}

		private void loadEntityFieldsBW_DoWork(object sender, DoWorkEventArgs e)
		{
			object[] args = e.Argument as object[];
			if (args == null)
			{
				return;
			}

			var moduleEntity = args[0] as AB_GeneratedModuleEntity;
			var entity = args[1] as AB_BusinessObjectEntityBase;
			am_LoadEntityFieldsForModule(moduleEntity, entity);
			e.Result = moduleEntity;
		}

		/// <summary>
		/// Loads the entity fields for the module represented by moduleEntity
		/// </summary>
		/// <param name="moduleEntity"></param>
		public void am_LoadEntityFieldsForModule(AB_GeneratedModuleEntity moduleEntity, AB_BusinessObjectEntityBase entity)
		{
			// Builds the entity field list from the module's compiled DataMaps class: one field
			// per map returned by am_LoadFieldMaps. Key and length come from the attributes
			// recorded for each property on the entity instance passed in. A missing DLL path or
			// DataMaps class leaves EntityFields unchanged.
			var dataMapsProject = moduleEntity.DataMapsProjectPath;
			var dllPath = AB_CodeEnhancerMethods.am_GetDllPathForProject(dataMapsProject);
			if (string.IsNullOrEmpty(dllPath))
			{
				return;
			}

			Assembly loadedDLL = Assembly.LoadFrom(dllPath);
			// Takes the first subclass of AB_DataMaps in the assembly; if none exists, this is
			// logged and no fields are produced.
			var dataMapsBase = loadedDLL.GetTypes().FirstOrDefault(x => x.IsSubclassOf(typeof(AB_DataMaps)));
			if (dataMapsBase == null)
			{
				AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name,
					"Unable to determine DataMaps Class for: " + moduleEntity.ModuleName);
			}

			if (dataMapsBase != null)
			{
				var dataMapInstance = Activator.CreateInstance(dataMapsBase) as AB_DataMaps;
				if (dataMapInstance != null)
				{
					// The maps are read with an empty string as the argument; each map holds its
					// database name, property metadata and target table.
					var fieldMaps = dataMapInstance.am_LoadFieldMaps(string.Empty);
					var entityFields = new ObservableCollection<AB_GenerationViewColumnEntity>();
					foreach (var kv in fieldMaps)
					{
						var dataMap = kv.Value;
						//Add Entity Field
						var entityField = new AB_GenerationViewColumnEntity
						{
							ViewField = dataMap.ap_DbName,
							ColumnDescription = dataMap.ap_PropertyMetaData.ap_Description,
							EntityPropertyName = dataMap.ap_PropertyMetaData.ap_PropertyName,
							PropertyType = _GetPropertyTypeForPropertyMetadata(dataMap.ap_PropertyMetaData),
							IsVirtual = string.IsNullOrEmpty(dataMap.ap_TargetFile),
							IsJoinedField = dataMap.ap_TargetFile != dataMapInstance.ap_PrimaryTable
						};

						// Attributes are looked up by property name, so every mapped property must
						// have an entry on the entity instance.
						var entityPropAttributes = (entity.ap_EntityInfo.ap_AttributesForProperties)[dataMap.ap_PropertyMetaData.ap_PropertyName];
						if (entityPropAttributes.Any(x => x is AB_Key))
						{
							entityField.IsKey = true;
						}

						//Length
						var length = entityPropAttributes.FirstOrDefault(x => x is AB_Length) as AB_Length;
						// A decimal length supplies both total length and decimal places, for
						// example length 10 with 2 places. Any other length supplies only the
						// maximum length, and FieldDecimals is left unset.
						if (length != null)
						{
							if (length.ap_IsForDecimal)
							{
								//dec=3.1
								entityField.FieldLength = length.ap_DecimalLength;
								entityField.FieldDecimals = length.ap_DecimalPlaces;
							}
							else
							{
								//Non Dec - Just Length
								entityField.FieldLength = length.ap_MaxLength;
							}
						}

						entityFields.Add(entityField);
					}

					moduleEntity.EntityFields = entityFields;
				}
			}
		}

		/// <summary>
		/// Maps a CLR property type to AB_PropertyTypes, treating nullable and non-nullable forms
		/// alike. Any type not listed, such as long or Guid, falls through to STRING.
		/// </summary>
		private static AB_PropertyTypes _GetPropertyTypeForPropertyMetadata(AB_IPropertyMetadata propertyMetadata)
		{
			AB_PropertyTypes propertyType;

			if (propertyMetadata.ap_PropertyType == typeof(bool?) || propertyMetadata.ap_PropertyType == typeof(bool))
			{
				propertyType = AB_PropertyTypes.BOOL;
			}
			else if (propertyMetadata.ap_PropertyType == typeof(int?) || propertyMetadata.ap_PropertyType == typeof(int))
			{
				propertyType = AB_PropertyTypes.INTEGER;
			}
			else if (propertyMetadata.ap_PropertyType == typeof(decimal?) || propertyMetadata.ap_PropertyType == typeof(decimal))
			{
				propertyType = AB_PropertyTypes.DECIMAL;
			}
			else if (propertyMetadata.ap_PropertyType == typeof(DateTime?) || propertyMetadata.ap_PropertyType == typeof(DateTime))
			{
				propertyType = AB_PropertyTypes.DATE;
			}
			else if (propertyMetadata.ap_PropertyType == typeof(TimeSpan?) || propertyMetadata.ap_PropertyType == typeof(TimeSpan))
			{
				propertyType = AB_PropertyTypes.TIME;
			}
			else
			{
				propertyType = AB_PropertyTypes.STRING;
			}

			return propertyType;
		}

		/// <summary>
		/// Rebuilds the ignore list and overwrites the XML file. Entries for modules not shown in
		/// Modules are kept unchanged. For each shown module, the entries are replaced by its
		/// fields that currently have IgnoreChanges set. So clearing a flag on a shown field
		/// removes its entry.
		/// </summary>
		public void SaveIgnoredChanges()
		{
			var shownModuleNames = Modules.Select(module => module.ModuleName).ToList();
			// Example: the stored list has A.X and B.Y, and only module A is shown with field Z
			// ignored. The new list is B.Y plus A.Z, and A.X is dropped.
			var keptItems = (IgnoreChangeList?.IgnoreChangeItems ?? Enumerable.Empty<IgnoreChangeItem>())
										   .Where(item => !shownModuleNames.Contains(item.ModuleName)).ToList();
			IgnoreChangeList = new IgnoreChangeList
			{
				IgnoreChangeItems = keptItems.Concat(Modules.SelectMany(module => module.EntityFields, (module, field) => new { module, field })
										   .Where(c => c.field.IgnoreChanges)
										   .Select(c => new IgnoreChangeItem(c.module.ModuleName, c.field.ViewField))).ToList()
			};

			var serializer = new XmlSerializer(IgnoreChangeList.GetType());
			// FileMode.Create truncates any existing file. The path comes from
			// PathToIgnoreChangesList, so a folder must be selected before saving.
			var stream = new FileStream(PathToIgnoreChangesList, FileMode.Create);
			serializer.Serialize(stream, IgnoreChangeList);
			stream.Close();
		}

		/// <summary>
		/// Reads the XML ignore list when the file exists. If the file is missing, IgnoreChangeList
		/// keeps its previous value. If deserialization fails, the error is logged, the previous
		/// value is kept and the stream is still closed.
		/// </summary>
		public void LoadIgnoredChanges()
		{
			if (!File.Exists(PathToIgnoreChangesList))
			{
				return;
			}

			var stream = new FileStream(PathToIgnoreChangesList, FileMode.Open);

			try
			{
				var serializer = new XmlSerializer(typeof(IgnoreChangeList));
				IgnoreChangeList = serializer.Deserialize(stream) as IgnoreChangeList;
			}
			catch (Exception ex)
			{
				AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, ex.Message);
			}
			finally
			{
				stream.Close();
			}
		}

		/// <summary>
		/// Only sets IgnoreChanges to true for listed fields and never clears it. Names are matched
		/// exactly on module name and ViewField.
		/// </summary>
		private void _SetIgnoreFlags(AB_GeneratedModuleEntity moduleEntity)
		{
			if (moduleEntity == null) return;
			if (IgnoreChangeList == null) return;
			if (IgnoreChangeList.IgnoreChangeItems == null) return;

			foreach (IgnoreChangeItem ignore in IgnoreChangeList.IgnoreChangeItems.Where(x => x.ModuleName == moduleEntity.ModuleName))
			{
				var entityToIgnore = moduleEntity.EntityFields.FirstOrDefault(x => x.ViewField == ignore.FieldName);
				if (entityToIgnore != null)
				{
					entityToIgnore.IgnoreChanges = true;
				}
			}
		}
		#endregion

		#region accept/reject/undo/ignore functions
		/// <summary>
		/// Applies AcceptChangesForField to every loaded field of every shown module, except fields
		/// whose changes are ignored.
		/// </summary>
		public void AcceptAllChanges()
		{
			if (Modules == null) return;
			foreach (AB_GenerationViewColumnEntity entity in Modules.SelectMany(module => module.EntityFields).Where(x => !x.IgnoreChanges))
			{
				AcceptChangesForField(entity);
			}
		}

		#region Library Functions - Must be implemented for PIA/MVP

		/// <summary>
		/// Set "New Values" for Field Properties to appropriate changes.
		/// </summary>
		/// <param name="entity"></param>
		public void AcceptChangesForField(AB_GenerationViewColumnEntity entity)
		{
			// The checks are ordered: a field missing from the database is marked for deletion,
			// and a field missing from the entity is marked for addition. Only fields present in
			// both have their New* values copied from the database values.
			if (!entity.IsFieldInDatabase)
			{
				entity.DeleteField = true;
				return;
			}

			if (!entity.IsFieldInEntity)
			{
				entity.AddField = true;
				return;
			}

			//Status = Is In Database
			if (entity.FieldLengthChanged)
			{
				// GetValueOrDefault turns a missing database length into 0, and
				// UpdateFieldLengthInEntity reads 0 as "remove the length attributes".
				entity.NewFieldLength = entity.DatabaseFieldLength.GetValueOrDefault();
			}

			if (entity.FieldDecimalsChanged)
			{
				entity.NewFieldDecimals = entity.DatabaseFieldDecimals.GetValueOrDefault();
			}

			//Property Type
			if (entity.PropertyTypeChanged)
			{
				entity.NewPropertyType = entity.DatabasePropertyType;
			}

			//Key
			if (entity.IsKeyChanged)
			{
				entity.NewIsKey = entity.DatabaseIsKey;
			}
		}

		/// <summary>
		/// Undoes changes to the field passed.
		/// </summary>
		/// <param name="entity"></param>
		public void ResetToEntityValuesForField(AB_GenerationViewColumnEntity entity)
		{
			// Cancels pending additions and deletions and copies the original entity values back
			// into every New* value whose Modified flag is set.
			if (entity.AddField)
			{
				entity.AddField = false;
			}

			if (entity.DeleteField)
			{
				entity.DeleteField = false;
			}

			if (entity.EntityPropertyNameModified)
			{
				entity.NewEntityPropertyName = entity.EntityPropertyName;
			}

			if (entity.DatabaseFieldNameModified)
			{
				entity.NewDatabaseFieldName = entity.ViewField;
			}

			if (entity.ColumnDescriptionModified)
			{
				entity.NewColumnDescription = entity.ColumnDescription;
			}

			if (entity.IsKeyModified)
			{
				entity.NewIsKey = entity.IsKey;
			}

			if (entity.PropertyTypeModified)
			{
				entity.NewPropertyType = entity.PropertyType;
			}

			if (entity.FieldLengthModified)
			{
				entity.NewFieldLength = entity.FieldLength;
			}

			if (entity.FieldDecimalsModified)
			{
				entity.NewFieldDecimals = entity.FieldDecimals;
			}
		}

		/// <summary>
		/// Resets every field of every shown module, including ignored ones.
		/// </summary>
		public void ResetAllFieldsToEntityValues()
		{
			foreach (AB_GenerationViewColumnEntity entity in Modules.SelectMany(module => module.EntityFields))
			{
				ResetToEntityValuesForField(entity);
			}
		}

		//Ignore changes for a field
		public void IgnoreChangesForField(AB_GenerationViewColumnEntity entity, bool ignoreAlways)
		{
			// Only sets the flag in memory; the list is written to disk only when ignoreAlways is
			// true.
			entity.IgnoreChanges = true;

			if (ignoreAlways)
			{
				SaveIgnoredChanges();
			}
		}

		/// <summary>
		/// Flags every field first and saves once at the end, instead of once per field.
		/// </summary>
		public void IgnoreChangesForFields(IEnumerable<AB_GenerationViewColumnEntity> entities, bool ignoreAlways)
		{
			foreach (AB_GenerationViewColumnEntity entity in entities)
			{
				IgnoreChangesForField(entity, false);
			}

			if (ignoreAlways)
			{
				SaveIgnoredChanges();
			}
		}

		//Detect Changes - This removes an ignored change.
		public void DetectChangesForField(AB_GenerationViewColumnEntity entity)
		{
			// Always saves, because SaveIgnoredChanges rebuilds the entries of shown modules from
			// the current flags, which drops this field's entry.
			entity.IgnoreChanges = false;

			//Remove an ignored change if it was previously ignored.
			SaveIgnoredChanges();
		}

		public void DetectChangesForFields(IEnumerable<AB_GenerationViewColumnEntity> entities)
		{
			foreach (AB_GenerationViewColumnEntity entity in entities)
			{
				entity.IgnoreChanges = false;
			}

			//Remove an ignored change if it was previously ignored.
			SaveIgnoredChanges();
		}

		/// <summary>
		/// For Fields in Entity Only - When you press the "remove button" it will mark it to be deleted.
		/// Then, when you do "Accept Changes" it will call UpdateSourceCode which will remove the field from the Entity/Datamaps/Etc.
		/// </summary>
		public void RemoveFieldFromEntity(AB_GenerationViewColumnEntity entity)
		{
			// For a database-only field, clearing AddField cancels the pending addition; for a
			// field in the entity, the field is marked for deletion.
			if (!entity.IsFieldInEntity)
			{
				entity.AddField = false;
				return;
			}

			entity.DeleteField = true;
		}

		#endregion

		#region update code functions

		/// <summary>
		/// Updates only modules that report modified fields, then runs the dependency tool, located
		/// beside the running application, against the selected folder. Exceptions from the
		/// per-module update are not caught here.
		/// </summary>
		public void UpdateSourceCode()
		{
			foreach (AB_GeneratedModuleEntity module in Modules.Where(x => x.FieldsModified))
			{
				UpdateSourceCode(module);
			}

			//CALL DEPENDENCY TOOL HERE.
			AB_GenerationController.am_RunDependencyTool(AppDomain.CurrentDomain.BaseDirectory + "OBMERA.CF.DependencyTool.exe", DirectoryToSearch, "NewSystem");
		}

		/// <summary>
		/// Works out each generated file path for the module, asks for confirmation if a field
		/// being deleted also appears in the dropdown, and then edits the files in a fixed order. A
		/// missing entity, data-maps, detailer or explorer-bar file throws and stops the remaining
		/// steps, but files already saved stay changed. The dropdown is skipped when its file does
		/// not exist.
		/// </summary>
		public void UpdateSourceCode(AB_GeneratedModuleEntity moduleToUpdate)
		{
			var pathToEntity = AB_CodeEnhancerMethods.am_GetEntityFileForModule(moduleToUpdate, GenerationStandards);
			var pathToDatamaps = AB_CodeEnhancerMethods.am_GetDataMapsFileForModule(moduleToUpdate, GenerationStandards);
			var pathToDetailer = AB_CodeEnhancerMethods.am_GetDetailXAMLFileForModule(moduleToUpdate, GenerationStandards);
			var pathToExplorerBar = AB_CodeEnhancerMethods.am_GetExpBarXAMLFileForModule(moduleToUpdate, GenerationStandards);
			var pathToDropdown = AB_CodeEnhancerMethods.am_GetDropDownFileForModule(moduleToUpdate, GenerationStandards);

			// Answering No skips every file of this module; other modules in UpdateSourceCode
			// still proceed.
			if (_IsDropdownFieldDeleted(pathToDropdown, moduleToUpdate))
			{
				if (MessageBox.Show(string.Format("One or more Properties to be deleted and are in the dropdown for the module. This might cause issues with the build of the system. The dropdown will need to be updated manually.  Would you like to continue with the changes to module: {0}", moduleToUpdate.ModuleName),
					"Dropdown Issue Detected",
					MessageBoxButton.YesNo) == MessageBoxResult.No)
				{
					return;
				}
			}

			UpdateDataEntityForModule(pathToEntity, moduleToUpdate);
			UpdateDatamapsForModule(pathToDatamaps, moduleToUpdate);
			UpdateDetailerForModule(pathToDetailer, moduleToUpdate);
			UpdateExplorerBarForModule(pathToExplorerBar, moduleToUpdate);
			if (File.Exists(pathToDropdown))
			{
				UpdateDropdownForModule(pathToDropdown, moduleToUpdate);
			}
			UpdateMVCForModule(moduleToUpdate);
		}

		#region Update Datamaps File for module
		/// <summary>
		/// Update a Datamaps file with the changes from module "moduleToUpdate"
		/// </summary>
		/// <param name="pathToDatamaps"></param>
		/// <param name="moduleToUpdate"></param>
		public void UpdateDatamapsForModule(string pathToDatamaps, AB_GeneratedModuleEntity moduleToUpdate)
		{
			// Applies each modified field to the data-maps text in memory: deletion, addition or
			// in-place update. A failed deletion or addition is logged and that field is skipped.
			// The whole text is written once at the end.
			if (!File.Exists(pathToDatamaps))
			{
				throw new ApplicationException("Datamaps File was not found.");
			}

			string datamapsFileText = File.ReadAllText(pathToDatamaps);
			// The entity class name is derived from the module name; generated maps refer to it as
			// EntityClass.NameProperty.
			var generationDataEntity = new AB_GenerationDataEntity(moduleToUpdate.ModuleName, GenerationStandards);
			var entityClassName = generationDataEntity.EntityItemClassName;

			var filteredList = moduleToUpdate.EntityFields.Where((AB_GenerationViewColumnEntity x) => x.IsFieldModified);
			foreach (AB_GenerationViewColumnEntity field in filteredList)
			{
				if (field.DeleteField)
				{
					try
					{
						DeleteFieldFromDatamaps(field, ref datamapsFileText);
						continue;
					}
					catch (Exception ex)
					{
						AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
						continue;
					}
				}

				if (field.AddField)
				{
					try
					{
						AddNewPropertyToDatamaps(field, ref datamapsFileText, entityClassName);
						continue;
					}
					catch (Exception ex)
					{
						AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
						continue;
					}
				}

				// No try block here, because UpdateFieldInDatamaps catches and logs each failure
				// itself.
				UpdateFieldInDatamaps(field, ref datamapsFileText);
			}

			SaveFile(pathToDatamaps, datamapsFileText);
		}

		/// <summary>
		/// Update the field that needs to be updated.
		/// </summary>
		/// <param name="fieldToUpdate"></param>
		/// <param name="datamapsFileText"></param>
		public void UpdateFieldInDatamaps(AB_GenerationViewColumnEntity fieldToUpdate, ref string datamapsFileText)
		{
			// The database-name step finds the map by the old ViewField and the property-name step
			// by the old EntityPropertyName, so either can succeed while the other fails.
			if (fieldToUpdate.DatabaseFieldNameModified)
			{
				try
				{
					UpdateDatabaseFieldNameInDatamaps(fieldToUpdate, ref datamapsFileText);
				}
				catch (Exception ex)
				{
					AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
				}
			}

			if (fieldToUpdate.EntityPropertyNameModified)
			{
				//Change the datamaps which has a specific reference to the EntityPropertyName
				try
				{
					UpdateEntityPropertyNameInDatamapsCode(fieldToUpdate, ref datamapsFileText);
				}
				catch (Exception ex)
				{
					AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
				}
			}
		}

		/// <summary>
		/// Appends one map entry after the last existing one. The newer AB_DataMapsDictionary form
		/// is tried first, then the older Dictionary form. Only one form is tried: once the newer
		/// dictionary is found, the older form is not checked. Throws when no anchor matched,
		/// leaving the text unchanged.
		/// </summary>
		public void AddNewPropertyToDatamaps(AB_GenerationViewColumnEntity fieldToAdd, ref string datamapsFileText, string entityClassName)
		{
			int datamapsCnt = 0;
			
			var datamapsDictionaryMatch = Regex.Match(datamapsFileText, DATAMAPS_DATAMAPSDICTIONARY);
			if (datamapsDictionaryMatch.Success)
			{
				string mapsDictionaryName = datamapsDictionaryMatch.Value;

				string newDatamapsValue = GetNewDatamapsPropertyFromViewColumn(fieldToAdd, mapsDictionaryName, entityClassName, true);
				
				datamapsCnt = 0;
				// The evaluator sees every anchor newline but replaces only the last one with the
				// new statement, so the entry lands after the final am_AddDataMap line.
				datamapsFileText = Regex.Replace(datamapsFileText, AFTER_ALL_DATAMAPS_REGEX, (Match match) =>
				{
					datamapsCnt++;
					// When there is no later match, NextMatch returns Match.Empty, whose Index is
					// 0; a real later match cannot start at 0, so this identifies the last match.
					if (match.NextMatch().Index == 0) //Check if last match
					{
						return newDatamapsValue;
					}

					return match.Value;
				});
			}
			else
			{
				var oldDatamapsDictionaryMatch = Regex.Match(datamapsFileText, DATAMAPS_OLD_DATAMAPSDICTIONARY);
				if (oldDatamapsDictionaryMatch.Success)
				{
					string oldMapsDictionaryName = oldDatamapsDictionaryMatch.Value;

					string newDatamapsValue = GetNewDatamapsPropertyFromViewColumn(fieldToAdd, oldMapsDictionaryName, entityClassName, false);

					datamapsCnt = 0;
					datamapsFileText = Regex.Replace(datamapsFileText, AFTER_ALL_OLD_DATAMAPS_REGEX, (Match match) =>
					{
						datamapsCnt++;
						if (match.NextMatch().Index == 0) //Check if last match
						{
							return newDatamapsValue;
						}

						return match.Value;
					});
				}
			}

			// Still 0 when neither dictionary declaration was found, or when a dictionary was
			// found but had no anchor lines after it.
			if (datamapsCnt == 0)
			{
				throw new ApplicationException(string.Format("Unable to add property to the datamaps for property: {0}", fieldToAdd.EntityPropertyName));
			}
		}

		public void DeleteFieldFromDatamaps(AB_GenerationViewColumnEntity fieldToDelete, ref string datamapsFileText)
		{
			//The Datamaps.am_AddDataMap() method's parameters are string column index (in Collections): fieldToDelete.ViewField
			string deleteRegexString = string.Format(MAPS_PROPERTY_REGEX, fieldToDelete.NewDatabaseFieldName);
			// Removes the whole am_AddDataMap statement for the field's new database name and
			// requires exactly one. The ref text is assigned before the count checks, so even when
			// this throws, the caller keeps and saves the text with the removals made.
			int numOfReplacements;
			datamapsFileText = RegexReplace(datamapsFileText, deleteRegexString, string.Empty, out numOfReplacements);

			//Throw exceptions if more than one match was found, or if count == 0
			if (numOfReplacements == 0)
				throw new ApplicationException(string.Format("No matches found for the Property: {0} to delete in the Datamaps.", fieldToDelete.EntityPropertyName));
			if (numOfReplacements > 1)
				throw new ApplicationException(string.Format("More than one match found for Property: {0} to delete in the Datamaps.", fieldToDelete.EntityPropertyName));
		}

		/// <summary>
		/// Builds one map statement as source text. Example for the newer form with dictionary
		/// maps, column CUST_NM, entity CustomerEntity, property CustomerName and an identity
		/// field: tab-indented maps.am_AddDataMap("CUST_NM", CustomerEntity.CustomerNameProperty,
		/// isIdentityField: true); followed by a blank line.
		/// </summary>
		public string GetNewDatamapsPropertyFromViewColumn(AB_GenerationViewColumnEntity field, string dictionaryName, string entityName, bool useDatamapsDictionary = true)
		{
			//Init
			var code = new StringBuilder();

			if (useDatamapsDictionary)
			{
				//Get Additional Parameters for am_AddDataMap
				var paramsGroup = new Dictionary<string, string>();

				//Join and Virtual Fields
				if (!string.IsNullOrEmpty(field.JoinedFileName))
				{
					// In the newer form, a non-empty JoinedFileName takes precedence, and
					// isVirtual is written only when there is no joined table name.
					string joinedFile = "\"" + field.JoinedFileName + "\"";
					paramsGroup.Add(TARGETTABLE_PARAM_NAME, joinedFile);
				}
				else if (field.IsVirtual)
				{
					paramsGroup.Add(ISVIRTUAL_PARAM_NAME, true.ToString().ToLower());
				}

				//Keys
				if (field.IsIdentity)
				{
					paramsGroup.Add(IDENTITY_PARAM_NAME, true.ToString().ToLower());
				}

				//Computed Columns
				if (field.IsComputedColumn)
				{
					paramsGroup.Add(COMPUTERD_PARAM_NAME, true.ToString().ToLower());
				}

				//Make the params string
				var parms = "";
				if (paramsGroup.Count > 0)
				{
					// Each extra setting becomes ", name: value", so all of them are passed as
					// named arguments after the property reference.
					parms = paramsGroup.Aggregate(parms, (current, kvp) => current + string.Format(", {0}: {1}", kvp.Key, kvp.Value));
				}

				//Create the "Add map" statement.
				code.AppendLine(string.Format("\t\t\t{0}.am_AddDataMap(\"{1}\", {2}.{3}Property{4});", dictionaryName, field.NewDatabaseFieldName, entityName, field.NewEntityPropertyName, parms));
			}
			else
			{
				// The older form begins with an empty line and builds a single line holding the
				// constructor call, the optional property assignments and the Add call.
				code.AppendLine();

				//Get Additional Parameters for the map
				string isKeyValue = string.Empty;
				string isComputedColumn = string.Empty;
				string boolEquivalentValues = string.Empty;

				//Boolean Flag
				if (field.NewPropertyType == AB_PropertyTypes.BOOL)
				{
					// Boolean fields get their database true and false equivalents from the shared
					// description resource.
					boolEquivalentValues = "map.ap_DbTrueEquivalent = SharedSystemProperties.DescriptionResource.TRUEFLAG; map.ap_DbFalseEquivalent = SharedSystemProperties.DescriptionResource.FALSEFLAG;";
				}

				//Keys
				if (field.IsIdentity)
				{
					isKeyValue = "map.ap_IsIdentityField = true;";
				}

				//Computed Columns
				if (field.IsComputedColumn)
				{
					isComputedColumn = "map.ap_IsComputedColumn = true;";
				}

				//Join and Virtual Fields
				string joinedFile = "ap_PrimaryTable";
				// In the older form, the order is reversed: IsVirtual is checked last, so a
				// virtual field gets a null table even if it is also marked as joined. The default
				// is ap_PrimaryTable.
				if (field.IsJoinedField)
				{
					joinedFile = "\"" + field.JoinedFileName + "\"";
				}
				if (field.IsVirtual)
				{
					joinedFile = "null";
				}

				//Add Datamaps Entry
				code.AppendLine(string.Format("\t\t\tmap = new AB_DataSourcePropertyReference(\"{0}\", {1}.{2}Property, new List<string>() {{\"*ALL\"}}, {3}, Qualifier); {4}{5}{6} {7}.Add(map.ap_DbName, map);",
					field.NewDatabaseFieldName,
					entityName,
					field.NewEntityPropertyName,
					joinedFile,
					boolEquivalentValues,
					isKeyValue,
					isComputedColumn,
					dictionaryName
				));
			}

			code.AppendLine();

			return code.ToString();
		}

		/// <summary>
		/// Change value of DbName in "am_AddDataMap" function
		/// </summary>
		/// <param name="datamapsFileText"></param>
		public void UpdateDatabaseFieldNameInDatamaps(AB_GenerationViewColumnEntity fieldToUpdate, ref string datamapsFileText)
		{
			//am_AddDataMap("DATABASEFIELDNAME"
			string datamapsAddMapDBFieldFunctionRegex = string.Format(DATAMAPS_DBFIELDNAME_REGEX, fieldToUpdate.ViewField);
			// Replaces only the quoted column name that follows am_AddDataMap( on a matching line.
			// It searches by the current ViewField and writes NewDatabaseFieldName; exactly one
			// match is required.
			int numOfReplacements;
			datamapsFileText = RegexReplace(datamapsFileText, datamapsAddMapDBFieldFunctionRegex, fieldToUpdate.NewDatabaseFieldName, out numOfReplacements);

			//Throw exceptions if more than one match was found, or if count == 0
			if (numOfReplacements == 0)
				throw new ApplicationException(string.Format("No matches found for the Property: {0} to update Database Field Name in the Datamaps.", fieldToUpdate.EntityPropertyName));
			if (numOfReplacements > 1)
				throw new ApplicationException(string.Format("More than one match found for Property: {0} to update Database Field Name in the Datamaps.", fieldToUpdate.EntityPropertyName));
		}

		/// <summary>
		/// Change value of PropertyOrColumn in "am_AddDataMap" function - Also known as Property Name
		/// </summary>
		/// <param name="datamapsFileText"></param>
		public void UpdateEntityPropertyNameInDatamapsCode(AB_GenerationViewColumnEntity fieldToUpdate, ref string datamapsFileText)
		{
			// Replaces the property name that comes right before "Property" within an
			// am_AddDataMap line, for example CustNameProperty becoming CustomerNameProperty.
			// Exactly one match is required.
			string datamapsAddMapRegex = string.Format(DATAMAPS_ENTITYPROPERTYNAME_REGEX, fieldToUpdate.EntityPropertyName);
			int numOfReplacements;
			datamapsFileText = RegexReplace(datamapsFileText, datamapsAddMapRegex, fieldToUpdate.NewEntityPropertyName, out numOfReplacements);

			//Throw exceptions if no match was found, or if more than one match was found
			if (numOfReplacements == 0)
				throw new ApplicationException(string.Format("No matches found for the Property: {0} to update Proeprty Name the Datamaps.", fieldToUpdate.EntityPropertyName));
			if (numOfReplacements > 1)
				throw new ApplicationException(string.Format("More than one match found for Property: {0} to update Property Name in the Datamaps.", fieldToUpdate.EntityPropertyName));
		}

		#endregion
		#region Update Entity/Entity Object for module
		public void UpdateDataEntityForModule(string pathToEntity, AB_GeneratedModuleEntity moduleToUpdate)
		{
			if (!File.Exists(pathToEntity))
			{
				throw new ApplicationException("Data Entity File was not found.");
			}

			// Entity changes can add description strings, so the shared DescriptionResource .resx
			// and its designer file are loaded as well. Both are passed by ref to the add and
			// update steps. Either file may be missing: the resx content then stays null and the
			// designer text empty.
			string entityFileText = File.ReadAllText(pathToEntity);
			// Depends on SystemGenerationData, which LoadModules sets; before that it is null.
			var systemPropertiesClassName = SystemGenerationData.ProjectSystemSharedResourcesName + ".Properties.DescriptionResource";
			var pathToRESXFile = DirectoryToSearch + @"\" + SystemGenerationData.SystemRootFolder + @"\" + SystemGenerationData.ProjectSystemSharedResourcesName + @"\Properties" + @"\DescriptionResource.resx";
			var pathToRESXDesignerFile = DirectoryToSearch + @"\" + SystemGenerationData.SystemRootFolder + @"\" + SystemGenerationData.ProjectSystemSharedResourcesName + @"\Properties" + @"\DescriptionResource.Designer.cs";

			string resxFileDesignerText = string.Empty;
			XElement resxFileContent = null;

			if (File.Exists(pathToRESXFile))
			{
				resxFileContent = XElement.Load(pathToRESXFile);
			}

			if (File.Exists(pathToRESXDesignerFile))
			{
				resxFileDesignerText = File.ReadAllText(pathToRESXDesignerFile);
			}

			var filteredList = moduleToUpdate.EntityFields.Where((AB_GenerationViewColumnEntity x) => x.IsFieldModified);
			foreach (AB_GenerationViewColumnEntity field in filteredList)
			{
				// Deletions and additions are exclusive per field and each failure is logged
				// separately; every other modified field goes through UpdateFieldInEntity.
				if (field.DeleteField)
				{
					try
					{
						DeleteEntityField(field, ref entityFileText);
						continue;
					}
					catch (Exception ex)
					{
						AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
						continue;
					}
				}

				if (field.AddField)
				{
					try
					{
						AddNewPropertyToEntity(field, ref entityFileText, ref resxFileContent, ref resxFileDesignerText, systemPropertiesClassName);
						continue;
					}
					catch (Exception ex)
					{
						AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
						continue;
					}
				}

				UpdateFieldInEntity(field, ref entityFileText, ref resxFileContent, ref resxFileDesignerText, systemPropertiesClassName);
			}

			//Save Resx
			if (moduleToUpdate.EntityFields.Any<AB_GenerationViewColumnEntity>(x => x.AddField || x.ColumnDescriptionModified))
			{
				// Resources are saved only if some field was added or had its description changed.
				// The designer file is written even when the .resx could not be loaded.
				if (resxFileContent != null)
				{
					resxFileContent.Save(pathToRESXFile);
				}
				SaveFile(pathToRESXDesignerFile, resxFileDesignerText);
			}

			SaveFile(pathToEntity, entityFileText);
		}

		/// <summary>
		/// Update the field that needs to be updated.
		/// </summary>
		/// <param name="fieldToUpdate"></param>
		/// <param name="entityFileText"></param>
		public void UpdateFieldInEntity(AB_GenerationViewColumnEntity fieldToUpdate, ref string entityFileText, ref XElement resxFileContent, ref string resxFileDesignerContent, string systemSharedPropertiesName)
		{
			// Steps run in a fixed order, and each is logged independently on failure. The rename
			// comes last because the description, length, key and type steps all find the property
			// by its old EntityPropertyName.
			if (fieldToUpdate.ColumnDescriptionModified)
			{
				try
				{
					UpdateColumnDescriptionInEntity(fieldToUpdate, ref entityFileText, ref resxFileContent, ref resxFileDesignerContent, systemSharedPropertiesName);
				}
				catch (Exception ex)
				{
					AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
				}
			}

			if (fieldToUpdate.FieldLengthModified || fieldToUpdate.FieldDecimalsModified)
			{
				//Changes to Length, or Decimal length and decimal places constitues a "Field Length Modified"
				try
				{
					UpdateFieldLengthInEntity(fieldToUpdate, ref entityFileText);
				}
				catch (Exception ex)
				{
					AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
				}
			}

			if (fieldToUpdate.IsKeyModified)
			{
				try
				{
					UpdateIsKeyInEntity(fieldToUpdate, ref entityFileText);
				}
				catch (Exception ex)
				{
					AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
				}
			}

			if (fieldToUpdate.PropertyTypeModified)
			{
				//Update Property Type
				try
				{
					UpdatePropertyTypeInEntity(fieldToUpdate, ref entityFileText);
				}
				catch (Exception ex)
				{
					AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
				}
			}

			if (fieldToUpdate.EntityPropertyNameModified)
			{
				//EntityProperty and getter/setter in Entity
				try
				{
					UpdateEntityPropertyNameInEntityCode(fieldToUpdate, ref entityFileText);
				}
				catch (Exception ex)
				{
					AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
				}
			}
		}

		public void AddNewPropertyToEntity(AB_GenerationViewColumnEntity fieldToAdd, ref string entityFileText, ref XElement resxFileContent, ref string resxFileDesignerContent, string systemSharedPropertiesName)
		{
			// The new description is added to the resources first, and its generated id goes into
			// the property's Display attribute and metadata. That resource change stays in the ref
			// values even if inserting the property fails afterwards.
			var columnDescriptionId = AB_NORSAVANCodeGenerator.am_AddPropertyToDescriptionResource(fieldToAdd.NewColumnDescription, ref resxFileContent, ref resxFileDesignerContent);
			if (string.IsNullOrEmpty(columnDescriptionId))
			{
				throw new ApplicationException(string.Format("Unable to add new description for Property: {0} to description resource.", fieldToAdd.EntityPropertyName));
			}

			//Add the Entity Property
			string newEntityProperty = GetNewEntityPropertyFromViewColumn(fieldToAdd, columnDescriptionId, systemSharedPropertiesName);

			int entityCnt = 0;
			// Same last-match approach as the data maps: the newline after the final
			// AB_PropertyMetadata statement is replaced with the whole new property block.
			entityFileText = Regex.Replace(entityFileText, AFTER_ALL_PROPERTIES_REGEX, (Match match) =>
			{
				entityCnt++;
				if (match.NextMatch().Index == 0) //Check if last match
				{
					return newEntityProperty;
				}

				return match.Value;
			});

			if (entityCnt == 0)
			{
				throw new ApplicationException("Property was not added to Entity");
			}
		}

		/// <summary>
		/// Removes the property from its leading attributes through its AB_PropertyMetadata
		/// statement, using PROPERTY_REGEX with the current name. Exactly one match is required;
		/// the text is changed before the count is checked.
		/// </summary>
		public void DeleteEntityField(AB_GenerationViewColumnEntity fieldToDelete, ref string entityFileText)
		{
			//The Entity's property is [AB_ApplyDate] public <TYPE> <PROPNAME> { get { } set {[EntityProperty setter] } } }
			//	am_SetPropertyValue(<TYPE>)(<PROPNAME>Property, value);
			//	public static AB_PropertyMetadata[<TYPE> <PROPNAME>Property = am_CreatePropertyMetaData < <TYPE> >("<PROPNAME>", ResourceFile.<RESXDESC>, dbTrueEquivalent, dbFalseEquivalent);

			//(\s*\[.*?\])*\s*(?:public\s+|private\s+|protected\s+)(?:readonly\s+)?\w+\??\s+FIELDNAME\b((.*?)(\n?))*public\s+static\s+AB_PropertyMetadata((.*?)|\s?)*(;)
			string deleteRegexString = string.Format(PROPERTY_REGEX, fieldToDelete.EntityPropertyName);
			int numOfReplacements;
			entityFileText = RegexReplace(entityFileText, deleteRegexString, string.Empty, out numOfReplacements);

			//Throw exceptions if more than one match was found, or if count == 0
			if (numOfReplacements == 0)
				throw new ApplicationException(string.Format("No matches found for the Property: {0} to delete in the Entity.", fieldToDelete.EntityPropertyName));
			if (numOfReplacements > 1)
				throw new ApplicationException(string.Format("More than one match found for Property: {0} to delete in the Entity.", fieldToDelete.EntityPropertyName));
		}

		/// <summary>
		/// Generates a complete entity property as text. The attributes come first: key, required,
		/// length when not 0, date formatting for date fields shown as dates, then Display and
		/// DataMember. They are followed by the get/set wrapper and the static metadata field that
		/// the accessors use. NewPropertyType must have a value, because .Value on an empty
		/// nullable throws.
		/// </summary>
		public string GetNewEntityPropertyFromViewColumn(AB_GenerationViewColumnEntity field, string resxColumnDescriptionID, string systemSharedPropertiesName)
		{
			//Build Entity Property Text
			var code = new StringBuilder();

			//Keys
			if (field.IsKey)
				code.AppendLine("\t\t[AB_Key]");

			//Required
			if (field.IsRequiredField)
				code.AppendLine("\t\t[AB_RequiredField]");

			//Length
			if (field.NewFieldLength != 0)
				code.AppendLine(string.Format("\t\t[AB_Length({0})]", _GetLengthParameter(field)));

			//Apply Date Format for Date
			if (field.NewPropertyType == AB_PropertyTypes.DATE && field.FieldVisualization == AB_FieldVisualizations.Date)
			{
				// Added only when the new type is DATE and the visualization is Date; a DATE shown
				// in any other way gets no date formatting attributes.
				code.AppendLine("\t\t[AB_ApplyDateFormat]");
				code.AppendLine("\t\t[DataType(DataType.Date)]");
				code.AppendLine("\t\t[DisplayFormat(DataFormatString=\"{0:d}\", ApplyFormatInEditMode=true)]");
			}

			//Set Column Description
			code.AppendLine(string.Format("\t\t[Display(Name=\"{0}\", ResourceType=typeof({1}))]", resxColumnDescriptionID, systemSharedPropertiesName));

			//Set DataMember for Data Contract 
			code.AppendLine("\t\t[DataMember]");

			//Set value for EntityProperty
			string classNameForPropertyType = AB_CodeEnhancerMethods.am_GetDotNetPropertyTypeFromPropertyType(field.NewPropertyType.Value);

			//Entity Property
			code.AppendLine(string.Format("\t\tpublic {0} {1}  //Map Field: {2}",
				classNameForPropertyType,
				field.NewEntityPropertyName,
				field.NewDatabaseFieldName));
			// Example for NewEntityPropertyName CustomerName: the getter calls
			// am_GetPropertyValue(CustomerNameProperty) and the setter calls
			// am_SetPropertyValue(CustomerNameProperty, value).
			code.AppendLine("\t\t{");
			code.AppendLine(string.Format("\t\t\tget {{ return am_GetPropertyValue({0}Property); }}", field.NewEntityPropertyName));
			code.AppendLine(string.Format("\t\t\tset {{ am_SetPropertyValue({0}Property, value); }}", field.NewEntityPropertyName));
			code.AppendLine("\t\t}");

			//Field Name Property
			code.AppendLine(string.Format("\t\tpublic static AB_PropertyMetadata<{0}> {1}Property = am_CreatePropertyMetaData<{0}>(\"{1}\", {2}.{3}, null);",
				classNameForPropertyType,
				field.NewEntityPropertyName,
				systemSharedPropertiesName,
				resxColumnDescriptionID));

			code.AppendLine();
			code.AppendLine();

			return code.ToString();
		}

		/// <summary>
		/// Always adds a new resource entry for NewColumnDescription, then points the property's
		/// metadata at the new id. The resource id is the word after
		/// "Properties.DescriptionResource." in the AB_PropertyMetadata statement that mentions the
		/// property name. Exactly one such statement must match.
		/// </summary>
		public void UpdateColumnDescriptionInEntity(AB_GenerationViewColumnEntity field, ref string entityFileText, ref XElement resxFileContent, ref string resxFileDesignerContent, string systemSharedPropertiesName)
		{
			var columnDescriptionId = AB_NORSAVANCodeGenerator.am_AddPropertyToDescriptionResource(field.NewColumnDescription, ref resxFileContent, ref resxFileDesignerContent);
			if (string.IsNullOrEmpty(columnDescriptionId))
			{
				throw new ApplicationException(string.Format("Unable to add new description for Property: {0} to description resource.", field.EntityPropertyName));
			}

			//The Entity's property is [AB_ApplyDate] public <TYPE> <PROPNAME> { get { } set {[EntityProperty setter] } } }
			//	am_SetPropertyValue(<TYPE>)(<PROPNAME>Property, value);
			//	public static AB_PropertyMetadata[<TYPE> <PROPNAME>Property = am_CreatePropertyMetaData < <TYPE> >("<PROPNAME>", ResourceFile.<RESXDESC>, dbTrueEquivalent, dbFalseEquivalent);

			//(?<=public\s+static\s+AB_PropertyMetadata.*?FIELDNAME.*?Properties.DescriptionResource.)\w+(?=.*?;)
			string deleteRegexString = string.Format(PROPERTY_DESCRIPTION_REGEX, field.EntityPropertyName);
			int numOfReplacements;
			entityFileText = RegexReplace(entityFileText, deleteRegexString, columnDescriptionId, out numOfReplacements);

			//Throw exceptions if more than one match was found, or if count == 0
			if (numOfReplacements == 0)
				throw new ApplicationException(string.Format("No matches found for the Property: {0} to change description in the Entity.", field.EntityPropertyName));
			if (numOfReplacements > 1)
				throw new ApplicationException(string.Format("More than one match found for Property: {0} to change description in the Entity.", field.EntityPropertyName));
		}

		/// <summary>
		/// Finds the property block with PROPERTY_REGEX and rewrites five places inside it, then
		/// replaces the old block with the new one. string.Replace replaces every identical copy of
		/// the block in the file. Throws when the property is not found.
		/// </summary>
		public void UpdateEntityPropertyNameInEntityCode(AB_GenerationViewColumnEntity fieldToUpdate, ref string entityFileText)
		{
			//The Entity's property is [AB_ApplyDate] public <TYPE> <PROPNAME> { get { } set {[EntityProperty setter] } } }
			//	am_SetPropertyValue(<TYPE>)(<PROPNAME>Property, value);
			//	public static AB_PropertyMetadata[<TYPE> <PROPNAME>Property = am_CreatePropertyMetaData < <TYPE> >("<PROPNAME>", ResourceFile.<RESXDESC>, dbTrueEquivalent, dbFalseEquivalent);

			//This regex determines the entity property entirely via regex (An Attribute may be added or modified)
			string regexString = string.Format(PROPERTY_REGEX, fieldToUpdate.EntityPropertyName);

			//Look for the match in the file text
			Match match = Regex.Match(entityFileText, regexString);

			if (match.Success) //A match is found
			{
				//Get the string to replace
				string stringToReplace = match.Value;

				//Replace the property name
				stringToReplace = Regex.Replace(stringToReplace, "(?<=(?:public\\s|private\\s|protected\\s)\\s*(?:readonly\\s+)?((?!static)\\w+)\\s+)\\w+", fieldToUpdate.NewEntityPropertyName);

				// Example renaming CustName to CustomerName: the declaration becomes public string
				// CustomerName, the accessors use CustomerNameProperty, the metadata field is
				// renamed, and the string passed to am_CreatePropertyMetaData becomes
				// "CustomerName".
				stringToReplace = Regex.Replace(stringToReplace, "(?<=am_GetPropertyValue(<\\w+>)?\\()\\w+(?=Property)", fieldToUpdate.NewEntityPropertyName);
				stringToReplace = Regex.Replace(stringToReplace, "(?<=am_SetPropertyValue(<\\w+>)?\\()\\w+(?=Property)", fieldToUpdate.NewEntityPropertyName);

				// The optional <\w+> lets these patterns match generic and non-generic forms, for
				// example AB_PropertyMetadata<int> CustNameProperty.
				stringToReplace = Regex.Replace(stringToReplace, "(?<=AB_PropertyMetadata(<\\w+>)?\\s+)\\w+(?=Property)", fieldToUpdate.NewEntityPropertyName);
				stringToReplace = Regex.Replace(stringToReplace, "(?<=am_CreatePropertyMetaData(<\\w+>)?\\(\")\\w+(?=\")", fieldToUpdate.NewEntityPropertyName);

				//Replace the string
				entityFileText = entityFileText.Replace(match.Value, stringToReplace);
				return;
			}

			throw new ApplicationException(string.Format("No matches found for Property: {0} in the Entity", fieldToUpdate.EntityPropertyName));
		}

		/// <summary>
		/// Changes the property's declared type, removes any explicit type arguments from
		/// am_GetPropertyValue and am_SetPropertyValue, and sets the metadata type arguments to the
		/// new type text. The new type text comes from am_GetDotNetPropertyTypeFromPropertyType. A
		/// null NewPropertyType or a missing property throws.
		/// </summary>
		public void UpdatePropertyTypeInEntity(AB_GenerationViewColumnEntity fieldToUpdate, ref string entityFileText)
		{
			if (fieldToUpdate.NewPropertyType == null)
			{
				throw new ApplicationException("New Property Type is null for field: " + fieldToUpdate.EntityPropertyName);
			}
			//The Entity's property is [AB_ApplyDate] public <TYPE> <PROPNAME> { get { } set {[EntityProperty setter] } } }
			//	am_SetPropertyValue(<TYPE>)(<PROPNAME>Property, value);
			//	public static AB_PropertyMetadata[<TYPE> <PROPNAME>Property = am_CreatePropertyMetaData < <TYPE> >("<PROPNAME>", ResourceFile.<RESXDESC>, dbTrueEquivalent, dbFalseEquivalent);

			//Find the property by name
			//"PROPNAME"
			var propertyType = AB_CodeEnhancerMethods.am_GetDotNetPropertyTypeFromPropertyType(fieldToUpdate.NewPropertyType.Value);
			string regexString = string.Format(PROPERTY_REGEX, fieldToUpdate.EntityPropertyName);
			Match match = Regex.Match(entityFileText, regexString);

			if (match.Success)
			{
				string stringToReplace = match.Value;

				//Replace the Property type with the first non nullable type
				stringToReplace = Regex.Replace(stringToReplace, "(?<=(?:public\\s+|private\\s+|protected\\s+)(?:readonly\\s+)?)((?!static)\\w+\\??)", propertyType);

				//Replace the type in the getter strings
				stringToReplace = Regex.Replace(stringToReplace, "(?<=am_GetPropertyValue)<\\w+.*?>", string.Empty);
				// With the type arguments removed, the accessors are left to infer their type from
				// the metadata field, so only the declaration and metadata need the new type.
				stringToReplace = Regex.Replace(stringToReplace, "(?<=am_SetPropertyValue)<\\w+.*?>", string.Empty);

				//Replace the type in Metadata type parameters
				stringToReplace = Regex.Replace(stringToReplace, "(?<=AB_PropertyMetadata<)\\w+.*?(?=>)", propertyType);
				stringToReplace = Regex.Replace(stringToReplace, "(?<=am_CreatePropertyMetaData<)\\w+.*?(?=>)", propertyType);

				entityFileText = entityFileText.Replace(match.Value, stringToReplace);
				return;
			}

			throw new ApplicationException(string.Format("Unable to find property {0} in Entity", fieldToUpdate.EntityPropertyName));
		}

		public void UpdateIsKeyInEntity(AB_GenerationViewColumnEntity field, ref string entityFileText)
		{
			if (field.NewIsKey)
			{
				//AB_Key
				AddAttributeInCode("AB_Key", field.EntityPropertyName, ref entityFileText);
			}
			else
			{
				//Remove Attributes
				RemoveAttributeInCode("AB_Key", field.EntityPropertyName, ref entityFileText, true);
			}
		}

		/// <summary>
		/// Inserts an attribute line just before the property's access modifier. The single
		/// whitespace character before the modifier is replaced with a tab, the attribute, a
		/// newline and two tabs. Example: two tabs before "public string Name" become two tabs,
		/// [AB_Key], a newline and two tabs, then the declaration. Exactly one match is required.
		/// </summary>
		public void AddAttributeInCode(string attributeName, string propertyName, ref string entityFileText, params string[] attributeParameters)
		{
			string matchRegexEscaped = string.Format(ADD_ATTRIBUTE_REGEX, propertyName);
			string replaceString;
			int numOfReplacements;

			if (attributeParameters.Any())
			{
				var combinedArguments = string.Join(", ", attributeParameters);
				// The parameters are joined with ", ", so a single pre-joined string such as "10,
				// 2" gives [AB_Length(10, 2)].
				replaceString = string.Format("\t[{0}({1})]\n\t\t", attributeName, combinedArguments);
			}
			else
			{
				replaceString = string.Format("\t[{0}]\n\t\t", attributeName);
			}
			entityFileText = RegexReplace(entityFileText, matchRegexEscaped, replaceString, out numOfReplacements);

			//Throw exception if more than 1 match was found, or if count == 0
			if (numOfReplacements == 0)
				throw new ApplicationException(string.Format("No matches found for the Property: {0} to add the Attribute: {1}.", propertyName, attributeName));
			if (numOfReplacements > 1)
				throw new ApplicationException(string.Format("More than one match found for Property: {0} to add the Attribute: {1}.", propertyName, attributeName));
		}

		public void RemoveAttributeInCode(string attributeName, string propertyName, ref string entityFileText, bool errorIfNone = true)
		{
			// Removes [Name] or [Name(args)] when it sits in the attribute list of the named
			// property. With errorIfNone false, a missing attribute is accepted, but more than one
			// match always throws.
			string matchRegexEscaped = string.Format(ATTRIBUTE_REGEX, attributeName, propertyName);
			int numOfReplacements;
			entityFileText = RegexReplace(entityFileText, matchRegexEscaped, string.Empty, out numOfReplacements);

			//Throw exception if more than 1 match was found, or if count == 0
			if (numOfReplacements == 0 && errorIfNone)
				throw new ApplicationException(string.Format("No matches found for the Attribute: {0} to delete in the Entity for Property: {1}.", attributeName, propertyName));
			if (numOfReplacements > 1)
				throw new ApplicationException(string.Format("More than one match found for Attribute: {0} to delete in the Entity for Property: {1}.", attributeName, propertyName));
		}

		/// <summary>
		/// A new length of 0 removes both length attributes if they are present. Otherwise the
		/// arguments of an existing AB_Length are replaced, or the attribute is added, and any
		/// StringLength gets the plain length. Example: length 12 with 0 decimals gives
		/// AB_Length(12) and StringLength(12); 10 with 2 decimals gives AB_Length(10, 2).
		/// </summary>
		public void UpdateFieldLengthInEntity(AB_GenerationViewColumnEntity field, ref string entityFileText)
		{
			//EXAMPLE: CONCURRENCY: [AB_Length(10, 10)] or [StringLength(10)]
			string matchLengthRegex = string.Format(ATTRIBUTE_LENGTH_REGEX, "AB_Length", field.EntityPropertyName);
			string matchStringLengthRegex = string.Format(ATTRIBUTE_LENGTH_REGEX, "StringLength", field.EntityPropertyName);
			if (field.NewFieldLength == 0)
			{
				//Remove Attributes
				RemoveAttributeInCode("AB_Length", field.EntityPropertyName, ref entityFileText, false);
				RemoveAttributeInCode("StringLength", field.EntityPropertyName, ref entityFileText, false);
			}
			else
			{
				// ATTRIBUTE_LENGTH_REGEX matches only the text between the parentheses, so only
				// the arguments are swapped; these Regex.Replace calls do not check how many
				// matches there were.
				if (Regex.IsMatch(entityFileText, matchLengthRegex))
				{
					//Replace the string attribute
					//STRING: [AB_Length(10, 10)] string CONCURRENCY
					//NON-STRING: [AB_Length(10, 10)] int CONCURRENCY
					entityFileText = Regex.Replace(entityFileText, matchLengthRegex, _GetLengthParameter(field));
				}
				else
				{
					//Add new attribute to string or non-string column
					AddAttributeInCode("AB_Length", field.EntityPropertyName, ref entityFileText, _GetLengthParameter(field));
				}

				//Replace the "String Length" attribute length if this is a string column.
				entityFileText = Regex.Replace(entityFileText, matchStringLengthRegex, field.NewFieldLength.ToString());
			}
		}

		/// <summary>
		/// Decimals are appended only when above 0: 10 and 2 give "10, 2", while 10 and 0 give
		/// "10".
		/// </summary>
		private string _GetLengthParameter(AB_GenerationViewColumnEntity field)
		{
			string lengthVal = field.NewFieldLength.ToString();
			if (field.NewFieldDecimals > 0)
			{
				lengthVal = lengthVal + ", " + field.NewFieldDecimals;
			}

			return lengthVal;
		}
		#endregion
		#region Detailer
		/// <summary>
		/// Same per-field dispatch as the entity and data-maps updates, applied to the WPF detail
		/// XAML. Rename failures are logged by UpdateFieldInDetailer, and the file is saved once.
		/// </summary>
		public void UpdateDetailerForModule(string pathToDetailer, AB_GeneratedModuleEntity moduleToUpdate)
		{
			if (!File.Exists(pathToDetailer))
			{
				throw new ApplicationException("Detailer File was not found.");
			}

			string detailerFileText = File.ReadAllText(pathToDetailer);
			var filteredList = moduleToUpdate.EntityFields.Where((AB_GenerationViewColumnEntity x) => x.IsFieldModified);
			foreach (AB_GenerationViewColumnEntity field in filteredList)
			{
				if (field.DeleteField)
				{
					try
					{
						DeleteFieldFromDetailer(field, ref detailerFileText);
						continue;
					}
					catch (Exception ex)
					{
						AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
						continue;
					}
				}

				if (field.AddField)
				{
					try
					{
						AddNewPropertyToDetailer(field, ref detailerFileText);
						continue;
					}
					catch (Exception ex)
					{
						AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
						continue;
					}
				}

				UpdateFieldInDetailer(field, ref detailerFileText);
			}

			SaveFile(pathToDetailer, detailerFileText);
		}

		public void UpdateFieldInDetailer(AB_GenerationViewColumnEntity fieldToUpdate, ref string detailerFileText)
		{
			if (fieldToUpdate.EntityPropertyNameModified)
			{
				//Change the detailer which has a specific reference to the EntityPropertyName
				try
				{
					UpdateEntityPropertyNameInDetailerCode(fieldToUpdate, ref detailerFileText);
				}
				catch (Exception ex)
				{
					AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
				}
			}
		}

		public void AddNewPropertyToDetailer(AB_GenerationViewColumnEntity fieldToAdd, ref string detailerFileText)
		{
		}

		/// <summary>
		/// Removes the uncommented XAML element whose ap_PropertyMetaData refers to NameProperty.
		/// Zero matches are accepted; more than one throws after the text has already been changed.
		/// </summary>
		public void DeleteFieldFromDetailer(AB_GenerationViewColumnEntity fieldToDelete, ref string detailerFileText)
		{
			string deleteRegexString = string.Format(WPF_PROPERTY_REGEX, fieldToDelete.EntityPropertyName);
			int numOfReplacements;
			detailerFileText = RegexReplace(detailerFileText, deleteRegexString, string.Empty, out numOfReplacements);

			//We don't care if there are no replacements- this could just be a hidden field and wouldn't show up anywhere.
			if (numOfReplacements > 1)
				throw new ApplicationException(string.Format("More than one match found for Property: {0} to delete in the Detailer.", fieldToDelete.EntityPropertyName));
		}

		/// <summary>
		/// Replaces the name before "Property" inside an ap_PropertyMetaData element; zero matches
		/// are accepted.
		/// </summary>
		public void UpdateEntityPropertyNameInDetailerCode(AB_GenerationViewColumnEntity fieldToUpdate, ref string detailerFileText)
		{
			string regexString = string.Format(WPF_PROPERTYNAME_REGEX, fieldToUpdate.EntityPropertyName);
			int numOfReplacements;
			detailerFileText = RegexReplace(detailerFileText, regexString, fieldToUpdate.NewEntityPropertyName, out numOfReplacements);

			//Throw exception if more than one match was found
			if (numOfReplacements > 1)
				throw new ApplicationException(string.Format("More than one match found for Property: {0} in the Detailer.", fieldToUpdate.EntityPropertyName));
		}
		#endregion
		#region ExplorerBar
		/// <summary>
		/// Same flow as the detailer, applied to the explorer search bar XAML; a missing file
		/// throws with the module name.
		/// </summary>
		public void UpdateExplorerBarForModule(string pathToExplorerBar, AB_GeneratedModuleEntity moduleToUpdate)
		{
			if (!File.Exists(pathToExplorerBar))
			{
				throw new ApplicationException(string.Format("ExplorerBar File was not found for module: {0}.", moduleToUpdate.ModuleName));
			}

			string expBarFileText = File.ReadAllText(pathToExplorerBar);
			var filteredList = moduleToUpdate.EntityFields.Where((AB_GenerationViewColumnEntity x) => x.IsFieldModified);
			foreach (AB_GenerationViewColumnEntity field in filteredList)
			{
				if (field.DeleteField)
				{
					try
					{
						DeleteFieldFromExplorerBar(field, ref expBarFileText);
						continue;
					}
					catch (Exception ex)
					{
						AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
						continue;
					}
				}

				if (field.AddField)
				{
					try
					{
						AddNewPropertyToExplorerBar(field, ref expBarFileText);
						continue;
					}
					catch (Exception ex)
					{
						AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
						continue;
					}
				}

				UpdateFieldInExplorerBar(field, ref expBarFileText);
			}

			SaveFile(pathToExplorerBar, expBarFileText);
		}

		public void UpdateFieldInExplorerBar(AB_GenerationViewColumnEntity fieldToUpdate, ref string explorerBarFileText)
		{
			if (fieldToUpdate.EntityPropertyNameModified)
			{
				//Change the explorer bar which has a specific reference to the EntityPropertyName
				try
				{
					UpdateEntityPropertyNameInExplorerBarCode(fieldToUpdate, ref explorerBarFileText);
				}
				catch (Exception ex)
				{
					AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
				}
			}
		}

		public void AddNewPropertyToExplorerBar(AB_GenerationViewColumnEntity fieldToAdd, ref string explorerBarFileText)
		{
		}

		/// <summary>
		/// Uses the same XAML element pattern as the detailer, with the same rule: zero matches are
		/// accepted, more than one throws.
		/// </summary>
		public void DeleteFieldFromExplorerBar(AB_GenerationViewColumnEntity fieldToDelete, ref string explorerBarFileText)
		{
			string deleteRegexString = string.Format(WPF_PROPERTY_REGEX, fieldToDelete.EntityPropertyName);
			int numOfReplacements;
			explorerBarFileText = RegexReplace(explorerBarFileText, deleteRegexString, string.Empty, out numOfReplacements);

			//We don't care if there are no replacements- this could just be a hidden field and wouldn't show up anywhere.
			if (numOfReplacements > 1)
				throw new ApplicationException(string.Format("More than one match found for Property: {0} to delete in the Explorer Search Bar.", fieldToDelete.EntityPropertyName));
		}

		public void UpdateEntityPropertyNameInExplorerBarCode(AB_GenerationViewColumnEntity fieldToUpdate, ref string expBarFileText)
		{
			string regexString = string.Format(WPF_PROPERTYNAME_REGEX, fieldToUpdate.EntityPropertyName);
			int numOfReplacements;
			expBarFileText = RegexReplace(expBarFileText, regexString, fieldToUpdate.NewEntityPropertyName, out numOfReplacements);

			//Throw exception if more than one match was found
			if (numOfReplacements > 1)
				throw new ApplicationException(string.Format("More than one match found for Property: {0} in the Explorer Search Bar.", fieldToUpdate.EntityPropertyName));
		}
		#endregion
		#region Dropdown
		/// <summary>
		/// Returns true as soon as any field marked for deletion appears as a whole word in the
		/// dropdown file, using DROPDOWN_PROPERTYNAME_REGEX. A missing file returns false, so no
		/// prompt is shown.
		/// </summary>
		private static bool _IsDropdownFieldDeleted(string pathToDropdown, AB_GeneratedModuleEntity moduleToUpdate)
		{
			if (!File.Exists(pathToDropdown)) return false;

			string dropdownText = File.ReadAllText(pathToDropdown);
			bool deletedFromDropdown = false;
			foreach (var deletedField in moduleToUpdate.EntityFields.Where(x => x.DeleteField))
			{
				var propertyRegex = string.Format(DROPDOWN_PROPERTYNAME_REGEX, deletedField.EntityPropertyName);
				int numMatches = Regex.Matches(dropdownText, propertyRegex).Count;
				if (numMatches > 0)
				{
					deletedFromDropdown = true;
					break;
				}
			}

			return deletedFromDropdown;
		}

		/// <summary>
		/// Deletions are not applied to the dropdown; each one is only logged so it can be removed
		/// by hand, as the confirmation prompt says. Type and name changes are applied and the file
		/// is saved once.
		/// </summary>
		public void UpdateDropdownForModule(string pathToDropdown, AB_GeneratedModuleEntity moduleToUpdate)
		{
			if (!File.Exists(pathToDropdown))
			{
				throw new ApplicationException(string.Format("Dropdown File was not found for module: {0}.", moduleToUpdate.ModuleName));
			}

			string dropdownText = File.ReadAllText(pathToDropdown);
			var filteredList = moduleToUpdate.EntityFields.Where((AB_GenerationViewColumnEntity x) => x.IsFieldModified);
			foreach (AB_GenerationViewColumnEntity field in filteredList)
			{
				if (field.DeleteField)
				{
					AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, string.Format("Property: {0} needs to be removed from the dropdown for module: {1}", field.EntityPropertyName, moduleToUpdate.ModuleName));
					continue;
				}

				if (field.AddField)
				{
					try
					{
						AddNewPropertyToDropdown(field, ref dropdownText);
						continue;
					}
					catch (Exception ex)
					{
						AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
						continue;
					}
				}

				UpdateFieldInDropdown(field, ref dropdownText);
			}

			SaveFile(pathToDropdown, dropdownText);
		}

		/// <summary>
		/// The type is updated before the rename because all three type patterns locate the
		/// property by its old EntityPropertyName.
		/// </summary>
		public void UpdateFieldInDropdown(AB_GenerationViewColumnEntity fieldToUpdate, ref string dropdownText)
		{
			if (fieldToUpdate.PropertyTypeModified)
			{
				try
				{
					UpdatePropertyTypeInDropdownCode(fieldToUpdate, ref dropdownText);
				}
				catch (Exception ex)
				{
					AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
				}
			}
			
			if (fieldToUpdate.EntityPropertyNameModified)
			{
				//Change the dropdown which has a specific reference to the EntityPropertyName
				try
				{
					UpdateEntityPropertyNameInDropdownCode(fieldToUpdate, ref dropdownText);
				}
				catch (Exception ex)
				{
					AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERR, MethodInfo.GetCurrentMethod().Name, ex.Message.ToString());
				}
			}
		}

		public void AddNewPropertyToDropdown(AB_GenerationViewColumnEntity fieldToAdd, ref string explorerBarFileText)
		{
		}

		/// <summary>
		/// Removes every whole-word occurrence of the property name, leaving the surrounding code
		/// in place; more than one match throws after the text has changed.
		/// </summary>
		public void DeleteFieldFromDropdown(AB_GenerationViewColumnEntity fieldToDelete, ref string dropdownText)
		{
			string deleteRegexString = string.Format(DROPDOWN_PROPERTYNAME_REGEX, fieldToDelete.EntityPropertyName);
			int numOfReplacements;
			dropdownText = RegexReplace(dropdownText, deleteRegexString, string.Empty, out numOfReplacements);

			//We don't care if there are no replacements- this could just be a hidden field and wouldn't show up anywhere.
			if (numOfReplacements > 1)
				throw new ApplicationException(string.Format("More than one match found for Property: {0} to delete in the Dropdown.", fieldToDelete.EntityPropertyName));
		}

		/// <summary>
		/// Renames every whole-word occurrence, including NameProperty references, without checking
		/// the count.
		/// </summary>
		public void UpdateEntityPropertyNameInDropdownCode(AB_GenerationViewColumnEntity fieldToUpdate, ref string dropdownText)
		{
			string regexString = string.Format(DROPDOWN_PROPERTYNAME_REGEX, fieldToUpdate.EntityPropertyName);
			int numOfReplacements;
			dropdownText = RegexReplace(dropdownText, regexString, fieldToUpdate.NewEntityPropertyName, out numOfReplacements);
		}

		/// <summary>
		/// Rewrites the type in up to three places: the typeof argument in the DependencyProperty
		/// declaration, the cast in front of GetValue(NameProperty), and the type word before the
		/// property name itself. Each replacement count is ignored, so places that are missing are
		/// skipped.
		/// </summary>
		public void UpdatePropertyTypeInDropdownCode(AB_GenerationViewColumnEntity fieldToUpdate, ref string dropdownText)
		{
			string propertyRegex = string.Format(DROPDOWN_PROPERTYTYPE_REGEX, fieldToUpdate.EntityPropertyName);
			string dependencyDeclarationRegex = string.Format(DROPDOWN_DEPENDENCYPROPERTY_TYPE_REGEX, fieldToUpdate.EntityPropertyName);
			string dependencyGetValueRegex = string.Format(DROPDOWN_DEPENDENCYPROPERTY_GETVALUE_TYPE_REGEX, fieldToUpdate.EntityPropertyName);
			int numOfReplacements;

			var propType = AB_CodeEnhancerMethods.am_GetDotNetPropertyTypeFromPropertyType(fieldToUpdate.NewPropertyType.Value);
			dropdownText = RegexReplace(dropdownText, dependencyDeclarationRegex, propType, out numOfReplacements);
			dropdownText = RegexReplace(dropdownText, dependencyGetValueRegex, propType, out numOfReplacements);
			dropdownText = RegexReplace(dropdownText, propertyRegex, propType, out numOfReplacements);
		}
		#endregion
		#region MVC
		/// <summary>
		/// Returns quietly when the system has no MVC folder. Otherwise it updates the dropdown,
		/// detail view and explorer-bar view; each of these skips a missing file. An exception for
		/// duplicate matches escapes to the caller.
		/// </summary>
		public void UpdateMVCForModule(AB_GeneratedModuleEntity moduleToUpdate)
		{
			var mvcDir = AB_CodeEnhancerMethods.am_GetMVCDirectory(DirectoryToSearch, SystemName, GenerationStandards);
			if (!Directory.Exists(mvcDir))
			{
				return;
			}

			var pathToMVCDropDown = AB_CodeEnhancerMethods.am_GetMVCDropDownFileForModule(moduleToUpdate, DirectoryToSearch, SystemName, GenerationStandards);
			var pathToMVCDetailer = AB_CodeEnhancerMethods.am_GetMVCDetailerFileForModule(moduleToUpdate, DirectoryToSearch, SystemName, GenerationStandards);
			var pathToMVCExpBar = AB_CodeEnhancerMethods.am_GetMVCExpBarFileForModule(moduleToUpdate, DirectoryToSearch, SystemName, GenerationStandards);
			UpdateMVCDropdownForModule(moduleToUpdate, pathToMVCDropDown, GenerationStandards);
			UpdateMVCDetailerForModule(moduleToUpdate, pathToMVCDetailer);
			UpdateMVCExpSearchBarForModule(moduleToUpdate, pathToMVCExpBar);
		}

		/// <summary>
		/// Renames only the ViewBag.DisplayMember value that equals the old property name. Zero
		/// matches are accepted; more than one throws before the file is saved.
		/// </summary>
		public void UpdateMVCDropdownForModule(AB_GeneratedModuleEntity moduleToUpdate, string pathToMVCDropDown, AB_GenerationStandards generationStandards)
		{
			if (!File.Exists(pathToMVCDropDown))
			{
				return;
			}

			string mvcDropDownFileText = File.ReadAllText(pathToMVCDropDown);
			var filteredList = moduleToUpdate.EntityFields.Where((AB_GenerationViewColumnEntity x) => x.IsFieldModified);
			foreach (AB_GenerationViewColumnEntity field in filteredList)
			{
				if (field.EntityPropertyNameModified)
				{
					var generationDataEntity = new AB_GenerationDataEntity(moduleToUpdate.ModuleName, generationStandards);
					//We don't care if there are no replacements- this could just be a hidden field and wouldn't show up anywhere.
					string regexString = string.Format(MVC_DROPDOWN_PROPERTY_REGEX, field.EntityPropertyName);
					int numOfReplacements;
					mvcDropDownFileText = RegexReplace(mvcDropDownFileText, regexString, field.NewEntityPropertyName, out numOfReplacements);

					//Throw exceptions if more than 1 replacement
					if (numOfReplacements > 1)
						throw new ApplicationException(string.Format("More than one match found for Property: {0} to update Entity Property Name in the MVC Dropdown.", field.EntityPropertyName));
				}
			}

			SaveFile(pathToMVCDropDown, mvcDropDownFileText);
		}

		public void UpdateMVCDetailerForModule(AB_GeneratedModuleEntity moduleToUpdate, string pathToMVCDetailer)
		{
			if (!File.Exists(pathToMVCDetailer))
			{
				return;
			}

			string mvcDetailerFileText = File.ReadAllText(pathToMVCDetailer);
			var filteredList = moduleToUpdate.EntityFields.Where((AB_GenerationViewColumnEntity x) => x.IsFieldModified);
			foreach (AB_GenerationViewColumnEntity field in filteredList)
			{
				if (field.DeleteField)
				{
					string deleteRegexString = string.Format(MVC_DETAIL_PROPERTY_REGEX, field.EntityPropertyName);
					int numOfReplacements;
					mvcDetailerFileText = RegexReplace(mvcDetailerFileText, deleteRegexString, string.Empty, out numOfReplacements);

					//Throw exceptions if more than 1 replacement
					if (numOfReplacements > 1)
						throw new ApplicationException(string.Format("More than one match found for Property: {0} to delete in the MVC Detailer.", field.EntityPropertyName));
				}
				else if (!field.AddField && field.EntityPropertyNameModified)
				{
					string regexString = string.Format(MVC_DETAIL_PROPERTYNAME_REGEX, field.EntityPropertyName);
					int numOfReplacements;
					mvcDetailerFileText = RegexReplace(mvcDetailerFileText, regexString, field.NewEntityPropertyName, out numOfReplacements);

					//Throw exceptions if more than 1 replacement
					if (numOfReplacements > 1)
						throw new ApplicationException(string.Format("More than one match found for Property: {0} to update Entity Property Name in the MVC Detailer.", field.EntityPropertyName));
				}
			}

			SaveFile(pathToMVCDetailer, mvcDetailerFileText);
		}

		/// <summary>
		/// Applies the detail-view delete and rename patterns to an audit view file; a missing file
		/// is skipped.
		/// </summary>
		public void UpdateMVCAuditForModule(AB_GeneratedModuleEntity moduleToUpdate, string pathToMVCAudit)
		{
			if (!File.Exists(pathToMVCAudit))
			{
				return;
			}

			string mvcAuditFileText = File.ReadAllText(pathToMVCAudit);
			var filteredList = moduleToUpdate.EntityFields.Where((AB_GenerationViewColumnEntity x) => x.IsFieldModified);
			foreach (AB_GenerationViewColumnEntity field in filteredList)
			{
				if (field.DeleteField)
				{
					string deleteRegexString = string.Format(MVC_DETAIL_PROPERTY_REGEX, field.EntityPropertyName);
					int numOfReplacements;
					mvcAuditFileText = RegexReplace(mvcAuditFileText, deleteRegexString, string.Empty, out numOfReplacements);

					//Throw exceptions if more than 1 replacement
					if (numOfReplacements > 1)
						throw new ApplicationException(string.Format("More than one match found for Property: {0} to delete in the MVC Audit Detailer.", field.EntityPropertyName));
				}
				else if (!field.AddField && field.EntityPropertyNameModified)
				{
					string regexString = string.Format(MVC_DETAIL_PROPERTYNAME_REGEX, field.EntityPropertyName);
					int numOfReplacements;
					mvcAuditFileText = RegexReplace(mvcAuditFileText, regexString, field.NewEntityPropertyName, out numOfReplacements);

					//Throw exceptions if more than 1 replacement
					if (numOfReplacements > 1)
						throw new ApplicationException(string.Format("More than one match found for Property: {0} to update Entity Property Name in the MVC Audit Detailer.", field.EntityPropertyName));
				}
			}

			SaveFile(pathToMVCAudit, mvcAuditFileText);
		}

		/// <summary>
		/// Same delete and rename handling as the MVC detail view, using the explorer-bar patterns.
		/// </summary>
		public void UpdateMVCExpSearchBarForModule(AB_GeneratedModuleEntity moduleToUpdate, string pathToMVCExpBar)
		{
			if (!File.Exists(pathToMVCExpBar))
			{
				return;
			}

			string mvcExpBarFileText = File.ReadAllText(pathToMVCExpBar);
			var filteredList = moduleToUpdate.EntityFields.Where((AB_GenerationViewColumnEntity x) => x.IsFieldModified);
			foreach (AB_GenerationViewColumnEntity field in filteredList)
			{
				if (field.DeleteField)
				{
					string deleteRegexString = string.Format(MVC_EXPBAR_PROPERTY_REGEX, field.EntityPropertyName);
					int numOfReplacements;
					mvcExpBarFileText = RegexReplace(mvcExpBarFileText, deleteRegexString, string.Empty, out numOfReplacements);

					//Throw exceptions if more than 1 replacement
					if (numOfReplacements > 1)
						throw new ApplicationException(string.Format("More than one match found for Property: {0} to delete in the MVC Explorer Search Bar.", field.EntityPropertyName));
				}
				else if (!field.AddField && field.EntityPropertyNameModified)
				{
					string regexString = string.Format(MVC_EXPBAR_PROPERTYNAME_REGEX, field.EntityPropertyName);
					int numOfReplacements;
					mvcExpBarFileText = RegexReplace(mvcExpBarFileText, regexString, field.NewEntityPropertyName, out numOfReplacements);

					//Throw exceptions if more than 1 replacement
					if (numOfReplacements > 1)
						throw new ApplicationException(string.Format("More than one match found for Property: {0} to update Entity Property Name in the MVC Explorer Search Bar.", field.EntityPropertyName));
				}
			}

			SaveFile(pathToMVCExpBar, mvcExpBarFileText);
		}
		#endregion

		/// <summary>
		/// Replaces every match with the same text and reports how many matches there were through
		/// count. Callers use that count to enforce an exactly-one or at-most-one rule after the
		/// text has already been replaced.
		/// </summary>
		public string RegexReplace(string stringToReplaceIn, string regexString, string replacement, out int count)
		{
			int cnt = 0;
			stringToReplaceIn = Regex.Replace(stringToReplaceIn, regexString, (Match r) =>
			{
				cnt++;
				return replacement;
			});

			count = cnt;
			return stringToReplaceIn;
		}

		/// <summary>
		/// Overwrites the whole file with the edited text.
		/// </summary>
		private static void SaveFile(string path, string newContents)
		{
			File.WriteAllText(path, newContents);
		}
		#endregion

		#endregion
		#region Firing Property Changed Events

		public event PropertyChangedEventHandler PropertyChanged;


		/// <summary>
		/// Raised on the calling thread; Modules and the loading flags are set from the
		/// BackgroundWorker completion handler, not from its worker thread.
		/// </summary>
		public void FirePropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion
	}

}
