/*
 * Explorer-bar search panel over attachment entities for the media library. When the view
 * switches, system, application, module and attachment-type fields are hidden for "Media Library"
 * modules and shown otherwise. Before each search the criteria are forced to the "MediaLibrary"
 * type and the current module number, and the filter is the search entity's default query.
 */
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.WPF.Base;
using NORSAVAN.AttachmentViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace WPF.Attachment
{
	/// <summary>
	/// Interaction logic for MediaLibraryExpBarSearch.xaml
	/// </summary>
    public partial class MediaLibraryExpBarSearch: AB_ExplorerBarBase
    {
        #region Properties

        #endregion
        #region Initizilation

        /// <summary>
        /// Runs once for the type so the resource culture is enrolled before the first panel is
        /// built.
        /// </summary>
        static MediaLibraryExpBarSearch()
        {
            RG_StaticInit();
        }

        static private void RG_StaticInit()
        {
            OBMERA.Core.WPF.Base.
                AB_SystemController.ap_SystemPropertyMethods.
                am_EnrollResourceCultureInfo(typeof(MediaLibraryExpBarSearch), Properties.Resources.Culture);
        }

        /// <summary>
        /// The search entity type is set after InitializeComponent, inside the parent-properties
        /// hook.
        /// </summary>
        private void RG_SetParentProperties()
        {
            InitializeComponent();
            ap_SearchEntityType = typeof(AB_AttachmentEntity);
        }

       /// <summary>
       /// The module type is compared exactly with "Media Library", case and space included; the
       /// else branch sets the same four fields back to visible, so a later switch to another
       /// module type restores them.
       /// </summary>
       protected override void am_ViewSwitched(string currentView)
        {
            // if media library module, exclude stuff not relevant to that kind of attachment.
            if (ap_InitializationArgs.ap_ModuleEntity.ModuleType == "Media Library")
            {
                ap_SearchEntity.am_GetPropertyModelObject(AB_AttachmentEntity.SystemNumberProperty as AB_IPropertyMetadata).ap_Visibility = Visibility.Collapsed;
                ap_SearchEntity.am_GetPropertyModelObject(AB_AttachmentEntity.ApplicationNumberProperty).ap_Visibility = Visibility.Collapsed;
                ap_SearchEntity.am_GetPropertyModelObject(AB_AttachmentEntity.ModuleNumberProperty).ap_Visibility = Visibility.Collapsed;
                ap_SearchEntity.am_GetPropertyModelObject(AB_AttachmentEntity.AttachmentTypeProperty).ap_Visibility = Visibility.Collapsed;
            }
            else
            {
                ap_SearchEntity.am_GetPropertyModelObject(AB_AttachmentEntity.SystemNumberProperty as AB_IPropertyMetadata).ap_Visibility = Visibility.Visible;
                ap_SearchEntity.am_GetPropertyModelObject(AB_AttachmentEntity.ApplicationNumberProperty).ap_Visibility = Visibility.Visible;
                ap_SearchEntity.am_GetPropertyModelObject(AB_AttachmentEntity.ModuleNumberProperty).ap_Visibility = Visibility.Visible;
                ap_SearchEntity.am_GetPropertyModelObject(AB_AttachmentEntity.AttachmentTypeProperty).ap_Visibility = Visibility.Visible;
            }
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();

        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();

        }

        /// <summary>
        /// If the search entity is not an attachment entity, no criteria are forced and the base
        /// search runs as is.
        /// </summary>
        protected override void am_StartSearch()
        {
            var Search = ap_SearchEntity as AB_AttachmentEntity;
            if (Search != null)
            {
                // Fixed on every search, so whatever type the user entered is overwritten.
                Search.AttachmentType = "MediaLibrary";

                // A data mart view takes the module number from its explorer entity; any other
                // role uses the module of the initialization args.
                if (ap_InitializationArgs.ap_ComponentRole == AB_ComponentRole.AsDataMartView)
                {
                    Search.ModuleNumber = ap_ModuleExplorerEntity.ModuleNumber;
                }
                else
                {
                    Search.ModuleNumber = ap_InitializationArgs.ap_ModuleEntity.ModuleNumber;
                }

            }
            base.am_StartSearch();
        }

        protected override void am_AfterSubBrowserKeysLoaded()
        {
        }

        /// <summary>
        /// The returned filter is the search entity's default query built from its current
        /// criteria, including the type and module set in am_StartSearch.
        /// </summary>
        protected override AB_Query am_BuildFilter()
        {
            AB_Query query = new AB_Query();
            return ap_SearchEntity.am_BuildDefaultQuery();
        }
        #endregion
    }
}
