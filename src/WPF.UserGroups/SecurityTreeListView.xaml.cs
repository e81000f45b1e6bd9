#region Using Directives

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using NORSAVAN.ApplicationMBusinessProcess;
using NORSAVAN.CommandBusinessProcess;
using NORSAVAN.FrameworkAuthDataEntity;
using NORSAVAN.FrameworkAuthViewModel;
using NORSAVAN.ModuleMBusinessProcess;
using NORSAVAN.SystemMBusinessProcess;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using OBMERA.Core.WPF.Controls;


#endregion // Using Directives

namespace WPF.UserGroups.Security {

	/// <summary>
	/// Interaction logic for SecurityTreeListView.xaml
	/// </summary>
	public partial class SecurityTreeListView : INotifyPropertyChanged {

		#region Dependency Properties

		public static readonly DependencyProperty UserGroupIDProperty = DependencyProperty.Register("UserGroupID", typeof(Int32), typeof(SecurityTreeListView), new UIPropertyMetadata(0));

		/// <summary>
		/// Group ID
		/// </summary>
		public Int32 UserGroupID {
			get { return (Int32)GetValue(UserGroupIDProperty); }
			set { SetValue(UserGroupIDProperty, value); }
		}

		public static readonly DependencyProperty IsRunningInTestModeProperty = DependencyProperty.Register("IsRunningInTestMode", typeof(Boolean), typeof(SecurityTreeListView), new UIPropertyMetadata(false));

		/// <summary>
		/// Are we running as part of a unit test?
		/// </summary>
		public Boolean IsRunningInTestMode {
			get { return (Boolean)GetValue(IsRunningInTestModeProperty); }
			set { SetValue(IsRunningInTestModeProperty, value); }
		}

		#endregion //Dependency Properties

		#region Data

		private AB_FrameworkAuthEntitiesCollectionNode rootNode;

		private List<FrameworkAuthEntity> _frameworkAuthEntitiesCollection = new List<FrameworkAuthEntity>();
		private List<AB_SystemEntity> _systems = new List<AB_SystemEntity>();

		bool _loaded = false;
		List<AB_FrameworkAuthEntitiesCollectionNode> _toDelete = new List<AB_FrameworkAuthEntitiesCollectionNode>();
		private List<AB_FrameworkAuthEntitiesCollectionNode> _Items;
		FrameworkAuthViewModel _FrameworkAuthVM;
		SystemMBP _SystemMBP;
		ApplicationMBP _ApplicationMBP;
		ModuleMBP _ModuleMBP;
		CommandBP _CommandBP;
		List<AB_FrameworkAuthEntitiesCollectionNode> nodesToSave = new List<AB_FrameworkAuthEntitiesCollectionNode>();

		#endregion //Data

		#region Constructor

		public SecurityTreeListView(Int32 userGroupID) {

			this.UserGroupID = userGroupID;

			InitializeComponent();

		}

		public SecurityTreeListView() {

			InitializeComponent();

		}

		#endregion //Constructor

		#region Event Handlers

		private void UserControl_Loaded(object sender, RoutedEventArgs e) {
			if (IsRunningInTestMode) {
				AB_DataPropertyController.ap_SetConnectionParmsDynamically = true;
				AB_DataPropertyController.am_SetAcceleratorDALAddress("http://localhost:17762/");
				AB_DataPropertyController.ap_Username = "admin";
				AB_DataPropertyController.ap_PassWord = "YOUR_PASSWORD";
				AB_DataPropertyController.am_AcceleratorDalConnectionType(AB_ConnectionType.Rest);
				AB_DataPropertyController.am_SetSystemDALAddress("http://localhost:17762/");
				AB_DataPropertyController.am_SystemDalConnectionType(AB_ConnectionType.Rest);
				bSave.Visibility = Visibility.Visible;
			}
			am_Load();
		}

		public void am_Load() {
		   //handle being loaded multiple times (right now its getting loaded twice)
			if (!_loaded) {
				_loadDataFWFA();
				_loadFrameworkData();

				_initializeTreeViewStructure();
			}

			_loaded = true;
		}

		private void _loadDataFWFA() {
			FrameworkAuthEntity frameworkEntity = new FrameworkAuthEntity();
			AB_Query query = new AB_Query();
			query.am_AddWhereClause(FrameworkAuthEntity.GroupIDProperty.ap_PropertyName, "=", UserGroupID);
			query.am_AddWhereClause(FrameworkAuthEntity.DeleteFlagProperty.ap_PropertyName, "=", "A");

			var fwfaSelectReturnArgs = ap_FrameworkAuthVM.am_Select(new AB_SelectInputArgs<FrameworkAuthEntity>("FWFA", AB_SearchMethods.SELECT, frameworkEntity, query, 9999, true));
			this._frameworkAuthEntitiesCollection.AddRange((IEnumerable<FrameworkAuthEntity>)fwfaSelectReturnArgs.ap_OutputRecords);
		}

		private void _loadFrameworkData() {
			AB_SystemEntity systemEntity = new AB_SystemEntity {
				ActiveFlag = "A"
			};
			//call to load up all of the systems
			AB_SelectReturnArgs<AB_SystemEntity> selSYReturnArgs = (AB_SelectReturnArgs<AB_SystemEntity>)ap_SystemMBP.am_Select(
									new AB_SelectInputArgs<AB_SystemEntity>("FWSY", AB_SearchMethods.SELECT, systemEntity, systemEntity.am_BuildDefaultQuery(), 9999, true));
			this._systems.AddRange(selSYReturnArgs.ap_RecordSet);
		}

		private void _initializeTreeViewStructure() {
		   //Get the root node.  there should only be one
			var rootEntity = this._frameworkAuthEntitiesCollection.Where(x => x.FrameworkObjectKey == "*ALL" && x.Level == 1 && x.ObjectType == "System" && x.ParentAuthorizationID == 0).ToArray();
			if (rootEntity.Length == 1) {
				rootNode = new AB_FrameworkAuthEntitiesCollectionNode(rootEntity[0], null, rootNode);
			}

			//now run through the systems, finding corresponding entities, and
			//building the system nodes accordingly for each system
			foreach (AB_SystemEntity sysE in _systems) {
				var frameworkAuthEntityForThisSystem = this._frameworkAuthEntitiesCollection.Where(x => x.Level == 2 && x.FrameworkObjectKey == sysE.SystemNumber.ToString()).ToArray();

				//hack.  Prevents editing for admingroup
				if (this.UserGroupID == 90000000) {//only the admingroup has this group id
					if (this.IsEnabled && this.IsEnabled) {
						this.IsEnabled = false;
					}
				}

				AB_FrameworkAuthEntitiesCollectionNode systemNode;
				if (frameworkAuthEntityForThisSystem.Length != 0) {
					systemNode = new AB_FrameworkAuthEntitiesCollectionNode(frameworkAuthEntityForThisSystem[0], sysE, rootNode);

					//now add the application star all node
					var applications = this._frameworkAuthEntitiesCollection.Where(x => x.Level == 3 && x.ObjectType == "Application" && x.ParentAuthorizationID == frameworkAuthEntityForThisSystem[0].AuthorizationID).ToArray();
					AB_FrameworkAuthEntitiesCollectionNode starAppNode = null;
					if (applications.Length != 0) {//should be 1.  
						starAppNode = new AB_FrameworkAuthEntitiesCollectionNode(applications[0], null, systemNode);
						systemNode.ap_ChildEntities.Add(starAppNode);
						_loadChildObjectsforStarAll(starAppNode);
					}

					//now add the command star all node
					var commands = this._frameworkAuthEntitiesCollection.Where(x => x.Level == 3 && x.ObjectType == "Command" && x.ParentAuthorizationID == frameworkAuthEntityForThisSystem[0].AuthorizationID).ToArray();
					AB_FrameworkAuthEntitiesCollectionNode starCommandNode = null;
					if (commands.Length != 0) {//should be 1.  
						starCommandNode = new AB_FrameworkAuthEntitiesCollectionNode(commands[0], null, systemNode);
						systemNode.ap_ChildEntities.Add(starCommandNode);
						_loadChildObjectsforStarAll(starCommandNode);
					}

					//now add the module star all node
					var modules = this._frameworkAuthEntitiesCollection.Where(x => x.Level == 3 && x.ObjectType == "Module" && x.ParentAuthorizationID == frameworkAuthEntityForThisSystem[0].AuthorizationID).ToArray();
					AB_FrameworkAuthEntitiesCollectionNode starModuleNode = null;
					if (modules.Length != 0) {//should be 1.  
						starModuleNode = new AB_FrameworkAuthEntitiesCollectionNode(modules[0], null, systemNode);
						systemNode.ap_ChildEntities.Add(starModuleNode);
					}
				}
				else {
					systemNode = new AB_FrameworkAuthEntitiesCollectionNode(null, sysE, rootNode);
				}

				rootNode.ap_ChildEntities.Add(systemNode);

				//hack
				if (this.UserGroupID == 90000000) {//only the admingroup has this group id
					systemNode.ap_IsInclude = true;
				}
			}


			var stuffList = new List<AB_FrameworkAuthEntitiesCollectionNode>();
			stuffList.Add(rootNode);
			ap_Items = stuffList;
		}

		/// <summary>
		/// Property to update things when notify is called.
		/// </summary>
		public List<AB_FrameworkAuthEntitiesCollectionNode> ap_Items {
			get { return _Items; }
			set {
				if (this._Items != value) {
					this._Items = value;
					this.NotifyPropChanged("ap_Items");

					this.hookUpEvents(rootNode, treeListView);

				}
			}
		}

		/// <summary>
		/// Going to do this, because when we load this, we need to subscribe to the expanded event
		/// then we need to say the application star all node is expanded.  That way if we click the other
		/// expand button the command and modules star all nodes will be loaded.
		/// </summary>
		/// <param name="node"></param>
		/// <param name="parent"></param>
		private void hookUpEvents(AB_FrameworkAuthEntitiesCollectionNode node, ItemsControl parent) {
			TreeListViewItem tlvi = (TreeListViewItem)parent.ItemContainerGenerator.ContainerFromItem(node);
			if (tlvi == null) {
				return;
			}

			tlvi.Expanded += new RoutedEventHandler(tlvItem_Expanded);
			foreach (AB_FrameworkAuthEntitiesCollectionNode subNode in node.ap_ChildEntities) {
				hookUpEvents(subNode, tlvi);
			}
		}

		private void tlvItem_Expanded(object sender, RoutedEventArgs e) {
			TreeListViewItem tlvi = (TreeListViewItem)e.OriginalSource;
			AB_FrameworkAuthEntitiesCollectionNode record = (AB_FrameworkAuthEntitiesCollectionNode)tlvi.DataContext;

			if (record.ap_ObjectType == "System" && record.ap_EntityAtThisLevel != null
				&& record.ap_EntityAtThisLevel.Level == 2) {
				tlvi.ItemContainerGenerator.StatusChanged += new EventHandler(ItemContainerGenerator_StatusChanged);

			}

			//if it is a system node, that is not the star all node, and it doesn't have an entity at the moment (record is null)
			//then try to find the proper entity, (null meaning not in the collection.)
			if (record.ap_ObjectType == "System" && record.ap_ObjectKey != "*ALL" && record.ap_EntityAtThisLevel == null) {
				record.ap_ChildEntities.Clear();
				_loadStarALLChildObjectsforActual(record);
			}
			else if (record.ap_ObjectType == "System" && record.ap_ObjectKey != "*ALL"
								&& record.ap_EntityAtThisLevel != null && record.ap_EntityAtThisLevel.AuthorizationID == 0) {
				record.ap_ChildEntities.Clear();
				_loadStarALLChildObjectsforActual(record);
			}


			if (record.ap_ObjectType == "Application" && record.ap_ObjectKey != "*ALL") {
				record.ap_ChildEntities.Clear();
				_loadStarALLChildObjectsforActual(record);
			}
			else if (record.ap_ObjectType == "Module" && record.ap_ObjectKey == "*ALL") {
				_loadChildObjectsforStarAll(record);
			}
			else if (record.ap_ObjectType == "Command" && record.ap_ObjectKey == "*ALL") {
				_loadChildObjectsforStarAll(record);
			}
			else if (record.ap_ObjectType == "Module" && record.ap_ObjectKey != "*ALL") {
				record.ap_ChildEntities.Clear();
				_loadStarALLChildObjectsforActual(record);
			}
			else if (record.ap_ObjectType == "Application" && record.ap_ObjectKey == "*ALL" && record.ap_EntityAtThisLevel == null) {
				_loadChildObjectsforStarAll(record);
			}
		}//end tlvItem_Expanded

		private void ItemContainerGenerator_StatusChanged(object sender, EventArgs e) {

			//see the following article for a sample solutions, the one I used was to programmatically change the visibility
			//of the specific button in the styles from visible to hidden
			//http://blogs.msdn.com/b/atc_avalon_team/archive/2005/05/19/420164.aspx
			if (((ItemContainerGenerator)sender).Status == GeneratorStatus.ContainersGenerated) {

				//find and set visiblity to hidden for the '+' on a Sum node
				UIElement UIelement = ((ItemContainerGenerator)sender).ContainerFromIndex(2) as UIElement;
				if (UIelement != null) {
					UIelement.Visibility = System.Windows.Visibility.Hidden;
				}

				((ItemContainerGenerator)sender).StatusChanged -= new EventHandler(ItemContainerGenerator_StatusChanged);
			}
		} //end ItemContainerGenerator_StatusChanged

		#endregion Event Handlers

		#region Methods

		/// <summary>
		/// Function that basically checks for nodes that were not modified by hitting star all buttons.
		/// When we built that tree structure initially, we built off of framework auth records, now we want 
		/// to take all the "real" records as well.  This make sure that a star all node is there for a system
		/// application, command, and module in the case where the user cliks on + for a system down the road.
		/// </summary>
		/// <param name="parent"></param>
		private void _loadStarALLChildObjectsforActual(AB_FrameworkAuthEntitiesCollectionNode parent) {
			_performPostProcessingOfANewIncludeRecord(parent);
		}

		/// <summary>
		/// Loads up system objects as children of a star all node
		/// </summary>
		/// <param name="parent"></param>
		private void _loadChildObjectsforStarAll(AB_FrameworkAuthEntitiesCollectionNode parent) {
			parent.ap_ChildEntities.Clear();

			//here we need to check what kind the star all applies to,
			//build that list
			if (parent.ap_ObjectType == "Application") {
				AB_ApplicationEntity appEntity = new AB_ApplicationEntity {
					SystemNumber = int.Parse(parent.ap_Parent.ap_ObjectKey) //a little hokey, but should work
				};

				//query to only get actual applications.  This may get moved into the entity's default method, kinda hokey at the moment.
				AB_Query query = new AB_Query();
				query.am_AddWhereClause(AB_ApplicationEntity.ActiveFlagProperty.ap_PropertyName, "=", "A");
				query.am_AddWhereClause(AB_ApplicationEntity.SystemNumberProperty.ap_PropertyName, "=", int.Parse(parent.ap_Parent.ap_ObjectKey));

				AB_SelectInputArgs<AB_ApplicationEntity> selSYReturnArgs = new AB_SelectInputArgs<AB_ApplicationEntity>("FWAPV01SY", AB_SearchMethods.SELECT, appEntity, query, 9999, true);
				foreach (AB_ApplicationEntity app in ((AB_SelectReturnArgs<AB_ApplicationEntity>)ap_ApplicationMBP.am_Select(selSYReturnArgs)).ap_RecordSet) {
					var authRecords = this._frameworkAuthEntitiesCollection.Where(x =>
									x.Level == 4 && x.ObjectType == "Application"
									&& x.FrameworkObjectKey == app.ApplicationNumber.ToString()
									&& parent.ap_EntityAtThisLevel != null
									&& x.ParentAuthorizationID == parent.ap_EntityAtThisLevel.AuthorizationID).ToArray();

						AB_FrameworkAuthEntitiesCollectionNode node;
					if (authRecords.Length == 1) {
						node = new AB_FrameworkAuthEntitiesCollectionNode(authRecords[0], app, parent);
					}
					else {
						node = new AB_FrameworkAuthEntitiesCollectionNode(null, app, parent);
						node.ap_IsInclude = parent.ap_IsInclude;
					}
					parent.ap_ChildEntities.Add(node);
					node.ap_ChildEntities.Add(new AB_FrameworkAuthEntitiesCollectionNode(null, new AB_SystemEntity { SystemNumber = -1 }, node)); //add star all placeholders, otherwise only shows up if something is already added
				}
			}
			else if (parent.ap_ObjectType == "Command") {
				AB_CommandEntity cmdEntity = new AB_CommandEntity {
					ActiveFlag = "A"
				};

				//query to only get actual commands
				AB_Query query = new AB_Query();
				query.am_AddWhereClause(AB_CommandEntity.ActiveFlagProperty.ap_PropertyName, "=", "A");
				query.am_AddOrderBy(AB_CommandEntity.CommandIDProperty.ap_PropertyName, Sequence.Ascending);

				AB_SelectInputArgs<AB_CommandEntity> selThreeReturnArgs = new AB_SelectInputArgs<AB_CommandEntity>("FWCM",
														 AB_SearchMethods.SELECT, cmdEntity, query, 9999, true);
				foreach (AB_CommandEntity cmd in ((AB_SelectReturnArgs<AB_CommandEntity>)ap_CommandBP.am_Select(selThreeReturnArgs)).ap_RecordSet) {
					var authRecords = this._frameworkAuthEntitiesCollection.Where(x =>
									x.FrameworkObjectKey == cmd.CommandID && x.ObjectType == "Command"
									&& parent.ap_EntityAtThisLevel != null
									&& x.ParentAuthorizationID == parent.ap_EntityAtThisLevel.AuthorizationID).ToArray();

					AB_FrameworkAuthEntitiesCollectionNode node = null;
					if (authRecords.Length == 1) {
						node = new AB_FrameworkAuthEntitiesCollectionNode(authRecords[0], cmd, parent);
					}
					else {
						node = new AB_FrameworkAuthEntitiesCollectionNode(null, cmd, parent);
						node.ap_IsInclude = parent.ap_IsInclude;
					}
					parent.ap_ChildEntities.Add(node);
				}
			}
			else if (parent.ap_ObjectType == "Module") {
				AB_ModuleEntity modEntity = new AB_ModuleEntity {
					ActiveFlag = "A",
					ApplicationNumber = int.Parse(parent.ap_Parent.ap_ObjectKey),
					SystemNumber = int.Parse(parent.ap_Parent.ap_Parent.ap_Parent.ap_ObjectKey)
				};

				AB_Query query = new AB_Query();
				query.am_AddWhereClause(AB_ModuleEntity.ActiveFlagProperty.ap_PropertyName, "=", "A");
				query.am_AddWhereClause(AB_ModuleEntity.SystemNumberProperty.ap_PropertyName, "=", parent.ap_Parent.ap_Parent.ap_Parent.ap_ObjectKey);
				query.am_AddWhereClause(AB_ModuleEntity.ApplicationNumberProperty.ap_PropertyName, "=", parent.ap_Parent.ap_ObjectKey);

				AB_SelectInputArgs<AB_ModuleEntity> selSYReturnArgs = new AB_SelectInputArgs<AB_ModuleEntity>("FWMDV01SYAP", AB_SearchMethods.SELECT, modEntity, query, 9999, false);
				foreach (AB_ModuleEntity mod in ((AB_SelectReturnArgs<AB_ModuleEntity>)ap_ModuleMBP.am_Select(selSYReturnArgs)).ap_RecordSet) {
					var authRecords = this._frameworkAuthEntitiesCollection.Where(x =>
									x.Level == 6 && x.ObjectType == "Module"
									&& x.FrameworkObjectKey == mod.ModuleNumber.ToString()).ToArray();

						AB_FrameworkAuthEntitiesCollectionNode node;
					if (authRecords.Length == 1) {
						node = new AB_FrameworkAuthEntitiesCollectionNode(authRecords[0], mod, parent);
					}
					else {
						node = new AB_FrameworkAuthEntitiesCollectionNode(null, mod, parent);
						node.ap_IsInclude = parent.ap_IsInclude;
					}
					parent.ap_ChildEntities.Add(node);
					node.ap_ChildEntities.Add(new AB_FrameworkAuthEntitiesCollectionNode(null, new AB_SystemEntity { SystemNumber = -1 }, node)); //add star all placeholders, otherwise only shows up if something is already added
				}
			}
		} //end _loadChildObjectsforStarAll

		/// <summary>
		/// this is to add a star all if you have something that wasn't in the auth table initially
		/// </summary>
		/// <param name="parent"></param>
		private void _performPostProcessingOfANewIncludeRecord(AB_FrameworkAuthEntitiesCollectionNode parent) {

			switch (parent.ap_ObjectType) {
				case "System":
					if (parent.ap_EntityAtThisLevel != null && parent.ap_EntityAtThisLevel.AuthorizationID != 0) {
						_createStarAllForSystem("Application", parent);
						_createStarAllForSystem("Command", parent);
						_createStarAllForSystem("Module", parent);
					}
					else {
						_createPhantomStarAllForAppOrMod("Application", parent);
						_createPhantomStarAllForAppOrMod("Command", parent);
					}
					break;
				case "Application":
					_createPhantomStarAllForAppOrMod("Module", parent);
					_createPhantomStarAllForAppOrMod("Command", parent);
					break;
				case "Module":
					_createPhantomStarAllForAppOrMod("Command", parent);
					break;
			}
		}

		private void _createPhantomStarAllForAppOrMod(string type, AB_FrameworkAuthEntitiesCollectionNode parent) {
			AB_FrameworkAuthEntitiesCollectionNode newStarAll = null;
			var records = new List<FrameworkAuthEntity>();
			if (parent.ap_EntityAtThisLevel != null) {
				records = this._frameworkAuthEntitiesCollection.Where(x =>
								(x.Level == 5 || x.Level == 7)
								&& x.ObjectType == type
								&& x.FrameworkObjectKey == "*ALL"
								&& x.ParentAuthorizationID == parent.ap_EntityAtThisLevel.AuthorizationID).ToList();
				if (records.Count == 1) {//should be one, might not be
					newStarAll = new AB_FrameworkAuthEntitiesCollectionNode(records[0], null, parent);
					parent.ap_ChildEntities.Add(newStarAll);
				}
			}

			if (records.Count == 0) {
				newStarAll = new AB_FrameworkAuthEntitiesCollectionNode(null, null, parent);
				newStarAll.ap_IsInclude = parent.ap_IsInclude;
				newStarAll.ap_ObjectKey = "*ALL";
				newStarAll.ap_ObjectType = type;
				parent.ap_ChildEntities.Add(newStarAll);

				if (type == "Module") {
					newStarAll.ap_Name = @"*ALL Modules";
				}
				else if (type == "Command") {
					newStarAll.ap_Name = @"*ALL Commands";
				}
				else if (type == "Application") {
					newStarAll.ap_Name = @"*ALL Applications";
				}
			}

			newStarAll.ap_ChildEntities.Add(new AB_FrameworkAuthEntitiesCollectionNode(null, new AB_SystemEntity { SystemNumber = -1 }, newStarAll)); //add star all placeholders, otherwise only shows up if something is already added
		}

		/// <summary>
		/// When adding a node in a position that didn't have a node with an entity before, we need to
		/// create a star all node with the appropriate entity values because it wasn't there before.
		/// </summary>
		/// <param name="type"></param>
		/// <param name="parent"></param>
		/// <returns></returns>
		private AB_FrameworkAuthEntitiesCollectionNode _createStarAllForSystem(string type, AB_FrameworkAuthEntitiesCollectionNode parent) {
			var entity = new FrameworkAuthEntity {
				ParentAuthorizationID = parent.ap_EntityAtThisLevel.AuthorizationID,
				GroupID = parent.ap_EntityAtThisLevel.GroupID
			};
			entity.Level = parent.ap_EntityAtThisLevel.Level + 1;
			entity.ObjectType = type;
			entity.FrameworkObjectKey = "*ALL";
			entity.IncludeExclude = "Include";
			entity.DeleteFlag = "A";
			entity.ap_RecordMode = AB_RecordMode.ADD;

			entity = this._insertEntity(entity);

			AB_FrameworkAuthEntitiesCollectionNode newStarAll = new AB_FrameworkAuthEntitiesCollectionNode(entity, null, parent);
			parent.ap_ChildEntities.Add(newStarAll);
			return newStarAll;
		}

		/// <summary>
		/// Insert passed in entity
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		private FrameworkAuthEntity _insertEntity(FrameworkAuthEntity entity) {

			AB_InsertInputArgs<FrameworkAuthEntity> insertArgs = new AB_InsertInputArgs<FrameworkAuthEntity>(entity, "", "", "");
			var insertRA = (AB_InsertReturnArgs<FrameworkAuthEntity>)ap_FrameworkAuthVM.am_Insert(insertArgs);

			insertRA.ap_OutputEntity.ap_RecordMode = AB_RecordMode.CLEAN;
			insertRA.ap_OutputEntity.ap_IsFromDB = true;

			this._frameworkAuthEntitiesCollection.Add((FrameworkAuthEntity)insertRA.ap_OutputEntity);

			return (FrameworkAuthEntity)insertRA.ap_OutputEntity;
		}

		/// <summary>
		/// If the user toggles off the "Include" check box to true for an application, we need to find all of the records in the nodes
		/// and delete the records in the table, so there isn't anything lingering around.  If you don't do this the tree nodes would be 
		/// equivalent, but the way I call things off of FrameworkAuth, it would still check for an entity that was in the table that wasn't
		/// supposed to be.
		/// </summary>
		/// <param name="record"></param>
		private void _findToDelete(AB_FrameworkAuthEntitiesCollectionNode record) {
			//add the record if an entity wasn't null
			if (record.ap_EntityAtThisLevel != null) {
				_toDelete.Add(record);
			}

			foreach (AB_FrameworkAuthEntitiesCollectionNode child in record.ap_ChildEntities) {
				_findToDelete(child);
			}
		}

		/// <summary>
		/// Deletes an entity coming from a node.
		/// </summary>
		/// <param name="entity"></param>
		private void _deleteRecordFromNode(AB_FrameworkAuthEntitiesCollectionNode entity) {
			if (entity.ap_EntityAtThisLevel == null) {
				return;
			}

			this._deleteRecord(entity.ap_EntityAtThisLevel);
			entity.ap_EntityAtThisLevel = null;
		}

		/// <summary>
		/// Deletes the entity and removes it from our framework entities collection
		/// </summary>
		/// <param name="entity"></param>
		private void _deleteRecord(FrameworkAuthEntity entity) {
			AB_PermDeleteInputArgs<FrameworkAuthEntity> deleteArgs = new AB_PermDeleteInputArgs<FrameworkAuthEntity>(entity, "", "", "");
			ap_FrameworkAuthVM.am_Delete(deleteArgs);

			this._frameworkAuthEntitiesCollection.Remove(entity);
		}

		/// <summary>
		/// Findall records in the framework entities collection whose parent authorization id is not zero that the parent authorization id
		/// is not the authorization id of another record.  the reason being is that if the parent does not exist, the parts of the
		/// hierarchy that doesn't reach back will not be recognized by later processes.  It also deletes records that are not in the hierarchy.
		/// </summary>
		private void _purgeFACollection() {
			var entitiesToDelete = new List<FrameworkAuthEntity>();
			foreach (FrameworkAuthEntity entity in this._frameworkAuthEntitiesCollection) {
				bool doesParentExist = false;
				foreach (FrameworkAuthEntity otherEntity in this._frameworkAuthEntitiesCollection) {
					if (entity.ParentAuthorizationID == otherEntity.AuthorizationID) {
						doesParentExist = true;
					}
				}

				if (!doesParentExist && !entitiesToDelete.Contains(entity) && entity.ParentAuthorizationID != 0) {
					entitiesToDelete.Add(entity);
				}
			}

			foreach (FrameworkAuthEntity toDelete in entitiesToDelete) {
				this._deleteRecord(toDelete);
			}

		}

		private FrameworkAuthViewModel ap_FrameworkAuthVM {
			get {
				if (this._FrameworkAuthVM == null) {
					this._FrameworkAuthVM = new FrameworkAuthViewModel();
				}
				return this._FrameworkAuthVM;
			}
		}

		private SystemMBP ap_SystemMBP {
			get {
				if (this._SystemMBP == null) {
					this._SystemMBP = new SystemMBP();
				}
				return this._SystemMBP;
			}
		}

		private ApplicationMBP ap_ApplicationMBP {
			get {
				if (this._ApplicationMBP == null) {
					this._ApplicationMBP = new ApplicationMBP();
				}
				return this._ApplicationMBP;
			}
		}

		private ModuleMBP ap_ModuleMBP {
			get {
				if (this._ModuleMBP == null) {
					this._ModuleMBP = new ModuleMBP();
				}
				return this._ModuleMBP;
			}
		}

		private CommandBP ap_CommandBP {
			get {
				if (this._CommandBP == null) {
					this._CommandBP = new CommandBP();
				}
				return this._CommandBP;
			}
		}

		/// <summary>
		/// Save method called externally
		/// </summary>
		public void am_Save() {
			_save();
		}


		private void bSave_Click(object sender, RoutedEventArgs e) {
			_save();
		}


		/// <summary>
		/// Function that handles saving
		/// </summary>
		private void _save() {
			foreach (AB_FrameworkAuthEntitiesCollectionNode node in this.nodesToSave.ToList()) {
				if (node.ap_EntityAtThisLevel.ap_IsFromDB) {//existing entiy, update
					if ((!node.ap_Parent.ap_IsInclude && !node.ap_IsInclude)
						|| (node.ap_Parent.ap_IsInclude && node.ap_IsInclude && node.ap_EntityAtThisLevel.FrameworkObjectKey != "*ALL")) {//delete the entity and remove
						_toDelete.Clear();
						this._findToDelete(node);

						foreach (AB_FrameworkAuthEntitiesCollectionNode deleteNode in _toDelete) {
							this._deleteRecordFromNode(deleteNode);
						}

						this._purgeFACollection();
					}
					else {
						//call update entity
						AB_UpdateInputArgs<FrameworkAuthEntity> updateArgs = new AB_UpdateInputArgs<FrameworkAuthEntity>(node.ap_EntityAtThisLevel, "", "", "");
						_FrameworkAuthVM.am_Update(updateArgs);
					}
				}
				else {//new entity, add
					//call insert
					AB_InsertInputArgs<FrameworkAuthEntity> insertArgs = new AB_InsertInputArgs<FrameworkAuthEntity>(node.ap_EntityAtThisLevel, "", "", "");
					node.ap_EntityAtThisLevel.ap_IsFromDB = true;
					AB_InsertReturnArgs<FrameworkAuthEntity> insertRA = (AB_InsertReturnArgs<FrameworkAuthEntity>)_FrameworkAuthVM.am_Insert(insertArgs);
					node.ap_EntityAtThisLevel = (FrameworkAuthEntity)insertRA.ap_OutputEntity;
					node.ap_EntityAtThisLevel.ap_RecordMode = AB_RecordMode.CLEAN;
					this._frameworkAuthEntitiesCollection.Add(node.ap_EntityAtThisLevel);

					_performPostProcessingOfANewIncludeRecord(node);
				}
			}

			_initializeTreeViewStructure();

			nodesToSave.Clear();

		}


		private void cbIsInclude_Click(object sender, RoutedEventArgs e) {
			//we need to find out whick one was clicked
			List<AB_FrameworkAuthEntitiesCollectionNode> possibleNodesToSave = new List<AB_FrameworkAuthEntitiesCollectionNode>();


			_getModifiedEntity(this.treeListView, this.rootNode, sender, possibleNodesToSave);

			if (possibleNodesToSave.Count != 0) {
				//lets say that the same new configureation was clicked.  Then needs to be removed from the list.
				if (nodesToSave.Contains(possibleNodesToSave[0])) {
					nodesToSave.Remove(possibleNodesToSave[0]);
					var removedHandler = ae_SaveRequiredChanged;
					if (removedHandler != null) {
						removedHandler(this, new AB_TreeListViewSaveRequiredChangedEventArgs(this.nodesToSave.Count != 0));
					}
					return;
				}
				else {
					nodesToSave.Add(possibleNodesToSave[0]); //add the entity that is different
				}

				//set the include value for the entity
				var lastNode = nodesToSave.Last();

				//if the node we are modifying had an entity, just change the include value, done.
				if (lastNode.ap_EntityAtThisLevel != null) {
					lastNode.ap_EntityAtThisLevel.IncludeExclude = lastNode.ap_IncludeExclude;
				}
				else { //we are creating a new entity, need to construct the heirarchy
					if (possibleNodesToSave[1].ap_EntityAtThisLevel == null) {//if there is no parent at all we need to construct the hierarchy
						this._ConstructHierarchy(possibleNodesToSave, 0);
					}
					else {//if the parent exists, just add this node
						//construct the entity
						var entity = new FrameworkAuthEntity();
						entity.ParentAuthorizationID = possibleNodesToSave[1].ap_EntityAtThisLevel.AuthorizationID;
						entity.GroupID = possibleNodesToSave[1].ap_EntityAtThisLevel.GroupID;
						entity.Level = possibleNodesToSave[1].ap_EntityAtThisLevel.Level + 1;
						entity.ObjectType = possibleNodesToSave[0].ap_ObjectType;
						entity.FrameworkObjectKey = possibleNodesToSave[0].ap_ObjectKey;
						entity.IncludeExclude = possibleNodesToSave[0].ap_IncludeExclude;
						entity.DeleteFlag = "A";
						entity.ap_RecordMode = AB_RecordMode.ADD;

						lastNode.ap_EntityAtThisLevel = entity;

						//need to add a star all node
						if ((lastNode.ap_ObjectKey != "*ALL") && lastNode.ap_ObjectType == "System") {
							lastNode.ap_ChildEntities.Add(new AB_FrameworkAuthEntitiesCollectionNode(null, new AB_SystemEntity { SystemNumber = -1 }, lastNode));
							object temp = this.ap_Items;
							this.ap_Items = null;
							this.ap_Items = temp as List<AB_FrameworkAuthEntitiesCollectionNode>;
						}
					}
				}
			} //end if

			// getting the event
			var handler = ae_SaveRequiredChanged;

			//need to check if we have anything to save
			if (handler != null) {
				AB_TreeListViewSaveRequiredChangedEventArgs args;
				if (this.nodesToSave.Count != 0) {
					args = new AB_TreeListViewSaveRequiredChangedEventArgs(true);
				}
				else {
					args = new AB_TreeListViewSaveRequiredChangedEventArgs(false);
				}
				// raising the event.  Calls subscribers off to other places.
				handler(this, args);
			}
		}

		private void _ConstructHierarchy(List<AB_FrameworkAuthEntitiesCollectionNode> nodesToSaveHierarchy, int currentIndex) {
			if (nodesToSaveHierarchy[currentIndex].ap_EntityAtThisLevel == null) {
				_ConstructHierarchy(nodesToSaveHierarchy, currentIndex + 1);
			}

			if (currentIndex == 0) {
				return;
			}

			var entity = new FrameworkAuthEntity();
			entity.ParentAuthorizationID = nodesToSaveHierarchy[currentIndex].ap_EntityAtThisLevel.AuthorizationID;
			entity.GroupID = nodesToSaveHierarchy[currentIndex].ap_EntityAtThisLevel.GroupID;
			entity.Level = nodesToSaveHierarchy[currentIndex].ap_EntityAtThisLevel.Level + 1;
			entity.DeleteFlag = "A";
			entity.ap_RecordMode = AB_RecordMode.ADD;

			this._getCorrentEntityTypeKeyAndInclude(entity, nodesToSaveHierarchy[currentIndex], nodesToSaveHierarchy[currentIndex - 1]);
			nodesToSaveHierarchy[currentIndex - 1].ap_EntityAtThisLevel = this._insertEntity(entity);

		}

		/// <summary>
		/// Helper method to determine the object type, object key, and include for an entity whether upon insert or update.
		/// </summary>
		/// <param name="child"></param>
		/// <param name="parentNode"></param>
		/// <param name="childNode"></param>
		private void _getCorrentEntityTypeKeyAndInclude(FrameworkAuthEntity child, AB_FrameworkAuthEntitiesCollectionNode parentNode, AB_FrameworkAuthEntitiesCollectionNode childNode) {
			if (parentNode.ap_EntityAtThisLevel.FrameworkObjectKey == "*ALL") {
				if (parentNode.ap_EntityAtThisLevel.ObjectType == "Application") {
					child.FrameworkObjectKey = childNode.ap_ObjectKey;
					child.ObjectType = childNode.ap_ObjectType;
					child.IncludeExclude = parentNode.ap_EntityAtThisLevel.IncludeExclude;
				}
				else if (parentNode.ap_EntityAtThisLevel.ObjectType == "Module") {
					child.FrameworkObjectKey = childNode.ap_ObjectKey;
					child.ObjectType = childNode.ap_ObjectType;
					child.IncludeExclude = childNode.ap_IncludeExclude;
				}
				else if (parentNode.ap_EntityAtThisLevel.ObjectType == "Command") {
					child.FrameworkObjectKey = childNode.ap_ObjectKey;
					child.ObjectType = childNode.ap_ObjectType;
					child.IncludeExclude = childNode.ap_IncludeExclude;
				}
				else if (parentNode.ap_EntityAtThisLevel.ObjectType == "System") {
					child.FrameworkObjectKey = childNode.ap_ObjectKey;
					child.ObjectType = childNode.ap_ObjectType;

					child.IncludeExclude = "Include";
				}
				else {
					if (Debugger.IsAttached) {
						Debugger.Break();
					}
				}
			}
			else {
				if (parentNode.ap_EntityAtThisLevel.ObjectType == "Application") {
					child.FrameworkObjectKey = childNode.ap_ObjectKey;
					child.ObjectType = childNode.ap_ObjectType;
					child.IncludeExclude = childNode.ap_IncludeExclude;
				}
				else if (parentNode.ap_EntityAtThisLevel.ObjectType == "Module") {
					child.FrameworkObjectKey = childNode.ap_ObjectKey;
					child.ObjectType = childNode.ap_ObjectType;
					child.IncludeExclude = childNode.ap_IncludeExclude;
				}
				else if (parentNode.ap_EntityAtThisLevel.ObjectType == "System") {
					child.FrameworkObjectKey = childNode.ap_ObjectKey;
					child.ObjectType = childNode.ap_ObjectType;
					child.IncludeExclude = childNode.ap_IncludeExclude;
					parentNode.ap_EntityAtThisLevel.IncludeExclude = child.IncludeExclude;
				}
				else {
					Debugger.Break();
				}
			}
		}

		/// <summary>
		/// method to determine if the modification to a check box is IsInclude or Exclude.  Essentially we have to traverse the tree structure.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="root"></param>
		/// <param name="modifiedEntityCheckBox"></param>
		/// <param name="possibleNodesToSave"></param>
		private void _getModifiedEntity(ItemsControl parent, AB_FrameworkAuthEntitiesCollectionNode root, object modifiedEntityCheckBox, List<AB_FrameworkAuthEntitiesCollectionNode> possibleNodesToSave) {
			TreeListViewItem tlvi = (TreeListViewItem)parent.ItemContainerGenerator.ContainerFromItem(root);

			foreach (AB_FrameworkAuthEntitiesCollectionNode node in root.ap_ChildEntities) {
				if (tlvi != null) {
					_getModifiedEntity(tlvi, node, modifiedEntityCheckBox, possibleNodesToSave);
				}
			}

			if (tlvi == null) {
				return;
			}

			//if the tree view item bar contains the corresponding cb, that is the one that was modified
			if (tlvi.IsAncestorOf((DependencyObject)modifiedEntityCheckBox)) {
				possibleNodesToSave.Add(root);
			}
		}
		#endregion Methods

		
		
		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		private void NotifyPropChanged(string name) {
			if (this.PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}

		public event EventHandler<AB_TreeListViewSaveRequiredChangedEventArgs> ae_SaveRequiredChanged;

		#endregion


	}
}
