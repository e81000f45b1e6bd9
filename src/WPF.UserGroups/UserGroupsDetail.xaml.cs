/*
 * Hosts the detail form for one user group and adds a security tree tab to it when module 90000074
 * is active. After data loads, the tree is built once. In Modify mode the tree loads the group's
 * permissions. Save commands save the tree first, and a failed tree save cancels the command. Tree
 * edits set the entity's SaveRequired flag through an event. For a COPY,
 * am_LoadDetailWithEntityFromDB stores the source GroupID. The next am_Save then sends a COPY_FWFA
 * request from that source group to the newly saved group and reloads the tree.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.UserGroupsDataEntity;
using NORSAVAN.UserGroupsViewModel;
using WPF.UserGroups.Security;

namespace WPF.UserGroups
{
    /// <summary>
    /// Interaction logic for UserGroupsDetail.xaml
    /// </summary>
    public partial class UserGroupsDetail : AB_DetailBase
    {
        static UserGroupsDetail()
        {
            // Runs once per type, before first use, so the type's resource culture is enrolled
            // before any instance is built.
            RG_StaticInit();
        }
		
        public UserGroupsDetail(AB_DetailInitializationArgs DetailInitArgs) : base(DetailInitArgs)
        {
        }

        public UserGroupsDetail()
        {
        }
		
        static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WPF.UserGroups.UserGroupsDetail), WPF.UserGroups.Properties.Resources.Culture);			
        }

        UserGroupsViewModel _ViewModel;

        private WPF.UserGroups.Security.SecurityTree tlv = null;

        private UserGroupsEntity currentEntity;

        /// <summary>
        /// InitializeComponent must come first, because FieldsTabControl, LayoutRoot and the tab
        /// fields are only set once the XAML is loaded.
        /// </summary>
        void RG_SetParentProperties()
		{
            // Load the XAML node attributes for the control.
            this.InitializeComponent();

            // Setup (required) properties.
            this.ap_MainTabControl = this.FieldsTabControl;
			this.ap_LayoutRoot = this.LayoutRoot;

            this.ap_MainFieldsTab = DetailFieldsTab;
            this.ap_AuditFieldsTab = AuditFieldsTab;
            
            // Setup default SubBrowser LoadID (this LoadID should be a Dataset with One Table containing all Child Entity Keys for ChildEntities to be displayed in the Detail's SubBrowser - Commands and/or Attributes TabItem)
            this.ap_SubBrowserLoadID = "FFWUGD01";
			
			// Setup Detail's Entity Type (serves as indicator, what should be displayed in the default Detail SubBrowser?)
			this.ap_EntityType = typeof(UserGroupsEntity);
			
            // Create the Detail's ViewModel.
            this._ViewModel = this.FindResource("UserGroupsViewModel") as UserGroupsViewModel;
			// FindResource throws if the key is absent; the "as" cast gives null if the resource
			// is of another type.
			this.ap_ViewModel = _ViewModel;
		}
		
		protected override void am_SetParentProperties()
        {
            // The local setup runs before the base, so the tabs, layout root and view model are
            // set when the base version reads them.
            RG_SetParentProperties();

            base.am_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            // The subscription goes on ap_ViewModel, which the earlier am_SetParentProperties step
            // has already set.
            base.am_OnInitialized();

            // Subscribe to the ViewModel event(s).
            this.ap_ViewModel.ae_ProcessRequestAsyncCompleted +=
             new EventHandler<AB_ProcessRequestEventArgs>(ap_ViewModel_ae_ProcessRequestAsyncCompleted);
        }

        /// <summary>
        /// Method gets executed after the Detail's Data is Loaded.
        /// Override this method to further populate the Detail prior to Aspects scan.
        /// </summary>
        protected override void am_OnDataLoaded()
        {
            base.am_OnDataLoaded();

            this.currentEntity = this.ap_CurrentEntity as UserGroupsEntity;
            // When this module is off, tlv stays null, and the save and delete paths skip the
            // tree.
            if (this.ap_ModuleEntity.IsModule(90000074))
            {
                this._CreateSecurityTreeListView();
                // A new group has no GroupID yet, so only Modify mode with an ID loads records
                // into the tree.
                if (this.ap_DetailMode == AB_DetailModes.Modify && this.currentEntity != null && this.currentEntity.GroupID.HasValue)
                {
                    this.tlv.am_LoadRecords(
                        this.currentEntity.GroupID.GetValueOrDefault(),
                        this
                    );
                }
            }
        }

        protected override void am_CreateSubBrowsers()
        {
            // The load ID is swapped before base.am_CreateSubBrowsers, which uses it to fill the
            // sub-browser.
            if (this.ap_ModuleEntity.IsModule(NORSAVAN.AcceleratorShared.SharedEnums.Modules.CommandAttributeSubBrowser))
            {
                this.ap_SubBrowserLoadID = "FFWUGD01_COMMANDS";
            }
            base.am_CreateSubBrowsers();
        }
		
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            string CommandID = Command.ap_CommandID;
            // This matches case-insensitively, so "SAVE", "save" and "SAVE AND CLOSE" all enter
            // this branch.
            if (CommandID.ToUpper().Contains("SAVE"))
            {
                if (this.tlv != null && !this.tlv.am_Save())
                {
                    // the security tree did not save: its message is shown and the detail stays open
                    e.Handled = true;
                    return;
                }

                // The only change is the SaveRequired flag, which the tree handler sets, so the
                // entity has nothing to save; the flag is cleared and the command is marked
                // handled.
                if (this.currentEntity.ap_ChangedProperties.Count == 1
                    && this.currentEntity.ap_ChangedProperties.ContainsKey(UserGroupsEntity.SaveRequiredProperty.ap_PropertyName))
                {
                    this.currentEntity.SaveRequired = false;
                    e.Handled = true;
                    if (CommandID == "SAVE AND CLOSE")
                    {
                        this.Close();
                    }
                }
            }

            switch (CommandID)
            {
                // REMOVE is always marked handled here, whatever the state of the detail.
                case "REMOVE":
                    e.Handled = true;
                    break;

                case "DELETE":
                    if (this.tlv != null)
                    {
                        // The tree's records are cleared before the delete itself; e is not marked
                        // handled, so the delete goes on.
                        this.tlv.am_DeleteAllRecords();
                    }
                    break;
            }
        }

		
		protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            string CommandID = Command.ap_CommandID;
        }
		
		private void ap_ViewModel_ae_ProcessRequestAsyncCompleted(object sender, AB_ProcessRequestEventArgs e)
        {
            // Only a return code other than "OK" reaches the message console; an OK completion is
            // ignored.
            if (e.ap_ReturnArgs.ap_ReturnCode != "OK")
            {
                // Add this message to the Message Console.
                this.ap_MessageConsole.am_AddMessages(e.ap_ReturnArgs.ap_Messages, true);
            }
        }

        /// <summary>
        /// Set by am_LoadDetailWithEntityFromDB on a COPY and read and cleared by the next am_Save.
        /// </summary>
        private bool _IsCopyDetailer;
        private Nullable<int> _PreviousGroupID;

        protected override String am_Save()
        {
            // The base save runs first, so the current entity holds the new group's GroupID when
            // the copy request is built.
            var outputArgs = base.am_Save();

            if (this._IsCopyDetailer)
            {
                var copyFwauthInputArgs = new AB_ProcessRequestInputArgs<UserGroupsEntity>(
                    "COPY_FWFA",
                    new UserGroupsEntity
                    {
                        UserGroupID = (this.ap_CurrentEntity as UserGroupsEntity).GroupID,
                        GroupID = this._PreviousGroupID
                    }
                );

                // The copy is done before the tree below reloads the new group's permissions.
                var copyFwauthReturnArgs = this.ap_ViewModel.am_ProcessRequest(copyFwauthInputArgs);
                // A failed copy only logs its messages; the flag is still reset and the tree still
                // reloads.
                if (copyFwauthReturnArgs.ap_ReturnCode != "OK")
                    this.ap_MessageConsole.am_AddMessages(copyFwauthReturnArgs.ap_Messages, true);

                // Cleared so that later saves of the same detail do not repeat the permission
                // copy.
                this._IsCopyDetailer = false;

                var currentUserGroupEntity = this.ap_CurrentEntity as UserGroupsEntity;
                if (this.tlv != null && currentUserGroupEntity != null && currentUserGroupEntity.GroupID.HasValue)
                {
                    this.tlv.am_LoadRecords(
                        currentUserGroupEntity.GroupID.GetValueOrDefault(),
                        this
                    );
                }
            }

            return outputArgs;
        }

        protected override void am_LoadDetailWithEntityFromDB(AB_BusinessObjectEntityBase EntityToLoad)
        {
            // The source group's ID is taken from the entity before the base load runs; am_Save
            // later uses it as the GroupID of the copy request.
            if (this.ap_CurrentCommand.ap_CommandID == "COPY")
            {
                this._PreviousGroupID = (EntityToLoad as UserGroupsEntity).GroupID;
                this._IsCopyDetailer = true;
            }

            base.am_LoadDetailWithEntityFromDB(EntityToLoad);
        }				

        private void _CreateSecurityTreeListView()
        {
            // This guard makes repeated data loads reuse one tree, so the tab content is set once
            // and the handler is attached only once.
            if (this.tlv != null)
            {
                return;
            }

            this.tlv = new SecurityTree();
            this.tabTLV.Content = this.tlv;
            
            this.tlv.ae_SaveRequiredChanged +=
             new EventHandler<AB_TreeListViewSaveRequiredChangedEventArgs>(tlv_ae_SaveRequiredChanged);
        }

        private void tlv_ae_SaveRequiredChanged(object sender, AB_TreeListViewSaveRequiredChangedEventArgs e)
        {
            // Mirrors the tree's pending-change state onto the entity, so tree edits alone mark
            // the group as needing a save.
            this.currentEntity.SaveRequired = e.ap_SaveRequired;
        }
    }
}
