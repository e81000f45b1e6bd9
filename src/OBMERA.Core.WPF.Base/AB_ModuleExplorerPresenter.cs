using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Class representing a Module Explorer presenter. This class wraps a module explorer in a content presnter, which can be hosted inside any
    /// module explorer host.
    /// </summary>
    public class AB_ModuleExplorerPresenter : ContentPresenter, IDisposable
    {
        #region Class Fields

        /// <summary>
        /// Internally stores the history of activated modules, or null if none.
        /// </summary>
        internal List<AB_ModuleEntity> _History = new List<AB_ModuleEntity>();

        /// <summary>
        /// Internally stores the history index. a value of -1 denotes no history.
        /// </summary>
        internal int _HistoryIndex = -1;

        #endregion Class Fields

        #region Class Public Members

        /// <summary>
        /// The current module entity.
        /// </summary>
        public AB_ModuleEntity ap_CurrentModuleEntity;

        /// <summary>
        /// List of all module explorer that expressly derive from <see cref="AB_ModuleExplorerBase"/>, which have been attached to this module explorer presenter.
        /// To ensure the module presenter is managed properly, if this list is altered by caller, it <b>must</b> use
        /// the CLR methods to add and remove connections to and from the list. Also note, this collection is <b>not</b>
        /// thread safe. To perform operations on this collection it should first be locked.
        /// </summary>
        /// <value>A list of module explorers.</value>
        public List<AB_ModuleExplorerBase> ap_ModuleExplorers = new List<AB_ModuleExplorerBase>();

        /// <summary>
        /// Gets or sets a value indicating whether the current module explorer is on a tab in a Tab List.
        /// </summary>
        /// <value><c>true</c> if this instance is on tab; otherwise, <c>false</c>.</value>
        public bool ap_IsOnTab
        {
            get
            {
                return _IsOnTab;
            }
            set
            {
                // Is the value different?
                if (_IsOnTab == value)
                    return;

                // Set the new value.
                _IsOnTab = value;

                // If we are on a tab, set all Module Explorers to correct state.
                if (_IsOnTab)
                {
                    // We are on a tab, we need to make sure that the margins of the module explorers are correct on a tab.
                    foreach (AB_ModuleExplorerBase exp in ap_ModuleExplorers)
                    {
                        // Set the margin of the explorer.
                        exp.Margin = new Thickness(0, 0, 0, 0);
                    }
                }

                // Set all Module Explorers to correct state (not on a tab)
                else
                {
                    // We are not on a tab, we need to make sure that the margins of the module explorers are correct off a tab.
                    foreach (AB_ModuleExplorerBase exp in ap_ModuleExplorers)
                    {
                        // Set the margin of the explorer.
                        exp.Margin = new Thickness(5, 0, 0, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the current module explorer.
        /// </summary>
        /// <value>The currently rendered module explorer.</value>
        public AB_ModuleExplorerBase ap_CurrrentModuleExplorer
        {
            get { return Content as AB_ModuleExplorerBase; }
            set { Content = value; }
        }
        #endregion Class Public Members

        #region Class Public Methods

        /// <summary>
        /// Determines whether the specified module is loaded in this presenter.
        /// </summary>
        /// <param name="ModuleNumber">The module number to check.</param>
        /// <param name="ApplicationNumber">The application number to check.</param>
        /// <returns>System.Boolean.</returns>
        public bool am_IsModuleLoaded(int ModuleNumber, int ApplicationNumber)
        {
            return ap_ModuleExplorers.Any(modExp => modExp.ap_ModuleEntity != null && modExp.ap_ModuleEntity.ModuleNumber == ModuleNumber && modExp.ap_ModuleEntity.ApplicationNumber == ApplicationNumber);
        }

        #endregion Class Public Methods

        #region Disposing

        /// <summary>
        /// Indicates whether we have been disposed or not.
        /// </summary>
        private bool _Disposed = false;

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called when this instance is disposing.
        /// </summary>
        /// <param name="Disposing">If set to <c>true</c> we are currently being disposed.</param>
        protected virtual void Dispose(bool Disposing)
        {
            if (!_Disposed)
            {
                _Disposed = true;

                if (Disposing)
                {
                    // Dispose of the module explorers.
                    foreach (AB_ModuleExplorerBase modExp in ap_ModuleExplorers)
                        modExp.Dispose();

                    // Clear the list.
                    ap_ModuleExplorers.Clear();

                    // Dispose of the current module explorer.
                    if (ap_CurrrentModuleExplorer != null)
                    {
                        ap_CurrrentModuleExplorer.Dispose();

                        // Set to null.
                        ap_CurrrentModuleExplorer = null;
                    }

                    // Remove the bindings.
                    BindingOperations.ClearAllBindings(this);
                }
            }
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="AB_ModuleExplorerPresenter"/> class.
        /// </summary>
        ~AB_ModuleExplorerPresenter()
        {
            Dispose(false);
        }

        #endregion Disposing

        private bool _IsOnTab;
    }
}
