using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Collections.Generic;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Container for the arguments used in Visual Component initialization.
    /// </summary>
    public class AB_VisualComponentInitializationArgs : IDisposable
    {
        #region fields

        #endregion

        #region properties

        public bool ap_DisplayLoadingInformationPopup { get; set; }        

        public AB_ComponentRole ap_ComponentRole { get; set; }

        /// <summary>
        ///  Gets or sets the deployment locations of this component.               
        /// This is used for ap_ComponentLocation when the sub-browser is launched.
        /// </summary>
        /// <value>
        /// The ap_ deployment location.
        /// </value>
        public AB_ComponentLocation ap_ComponentLocation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the deployment locations of this component in the sub-browser parent hierarchy.
        /// This is used for ap_UsageLocation when the sub-browser is launched.
        /// </summary>
        /// <value>
        /// The ap_ deployment location.
        /// </value>
        public AB_ComponentLocation ap_SubBrowserParentComponentLocation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the command bar host where this component is placed.
        /// When you want to pass the command in sub-browser, you can bound here.
        /// </summary>
        /// <value>
        /// The command bar host.
        /// </value>
        public AB_ICommandBarHost ap_CommandBarHost
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the browser where this component is placed;
        /// this is used for the sub browser.
        /// </summary>
        /// <value>
        /// The browser.
        /// </value>
        public AB_Browser ap_Browser
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the module entity.
        /// </summary>
        /// <value>
        /// The module entity.
        /// </value>
        public AB_ModuleEntity ap_ModuleEntity
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the module explorer entity.
        /// </summary>
        /// <value>
        /// The module explorer entity.
        /// </value>
        public AB_ModuleExplorerEntity ap_ModuleExplorerEntity
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the AB_ModuleExplorerBase where this is created.
        /// </summary>
        /// <value>
        /// The module explorer.
        /// </value>
        public AB_ModuleExplorerBase ap_ModuleExplorerBase
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the component should not perform I/O.
        /// </summary>
        /// <value>
        /// <c>true</c> if no I/O should be performed; otherwise, <c>false</c>.
        /// </value>
        public bool ap_DoNotPerformIO
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [AB_Action is search and select].
        /// </summary>
        /// <value>
        /// <c>true</c> if [AB_Action is search and select]; otherwise, <c>false</c>.
        /// </value>
        public bool ap_IsSearchAndSelect
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [AB_Action is multiple return search and select].
        /// </summary>
        /// <value>
        /// <c>true</c> if [AB_Action is multiple return search and select]; otherwise, <c>false</c>.
        /// </value>
        public bool ap_IsMultipleReturnSearchAndSelect
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the initial search entity for search and select.
        /// </summary>
        public AB_BusinessObjectEntityBase ap_SearchAndSelectInitialSearchEntity { get; set; }

        /// <summary>
        /// Gets or sets the initially selected entities for multiple return search and select.
        /// </summary>
        public IEnumerable<AB_BusinessObjectEntityBase> ap_InitialSelectedMultipleSearchAndSelectEntities { get; set; }

        /// <summary>
        /// The AB_SbInterfaceComponent to use.
        /// </summary>
        public string ap_SearchAndSelectSbInterfaceComponent { get; set; }

        /// <summary>
        /// When true, the user control in the SearchAndSelect sub-browser handles dragging events without the base
        /// code interfering.        
        /// </summary>
        public bool ap_OverrideDefaultDragDropBehavior { get; set; }        

        /// <summary>
        /// Gets or sets the ID of the loading message.
        /// </summary>
        public int? ap_LoadingMessageID { get; set; }
        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AB_VisualComponentInitializationArgs"/> class.
        /// </summary>
        /// <param name="ComponentRole">The component role.</param>
        /// <param name="ComponentLocation">The component location.</param>
        /// <param name="SubBrowserParentComponentLocation">The sub browser parent component location.</param>
        /// <param name="CommandBarHost"></param>
        /// <param name="Browser">The browser.</param>
        /// <param name="ModuleEntity">The module entity.</param>
        public AB_VisualComponentInitializationArgs(AB_ComponentRole ComponentRole, AB_ComponentLocation ComponentLocation, AB_ComponentLocation SubBrowserParentComponentLocation, AB_ICommandBarHost CommandBarHost,
            AB_Browser Browser, AB_ModuleEntity ModuleEntity)
        {
            this.ap_ComponentLocation = ComponentLocation;
            this.ap_ComponentRole = ComponentRole;
            this.ap_CommandBarHost = CommandBarHost;
            this.ap_Browser = Browser;
            this.ap_ModuleEntity = ModuleEntity;
            this.ap_SubBrowserParentComponentLocation = SubBrowserParentComponentLocation;
        }
        #endregion

        #region Disposal

        private bool _Disposed = false;

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="Disposing">
        /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool Disposing)
        {
            if (!_Disposed)
            {
                _Disposed = true;

                if (Disposing)
                {
                    this.ap_CommandBarHost = null;
                    this.ap_Browser = null;
                    this.ap_ModuleEntity = null;
                    this.ap_ModuleExplorerEntity = null;
                    this.ap_ModuleExplorerBase = null;
                    this.ap_SearchAndSelectInitialSearchEntity = null;
                }
            }
        }

        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before the
        /// <see cref="AB_VisualComponentInitializationArgs"/> is reclaimed by garbage collection.
        /// </summary>
        ~AB_VisualComponentInitializationArgs()
        {
            Dispose(false);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
