/*
 * A node for a WPF tree view that holds a module's name, number and namespace, its child modules
 * and its query view field entities, and raises PropertyChanged so bound views refresh. Children
 * merges sub-modules and fields into one list, so a hierarchical template can show both under the
 * same node. A new node starts with both collections empty, and replacing either collection also
 * signals Children.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.QueryViewModel
{
    public class TreeViewModule : INotifyPropertyChanged
    {
        // ---------------------------------------------------------------------------------------------------------------
        #region PROPERTIES

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the event to a local before the null check means a handler removed between
            // the check and the call cannot cause a null reference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {

                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        private string _ModuleName;

        public string ModuleName
        {
            get { return _ModuleName; }
            set { _ModuleName = value; OnPropertyChanged("ModuleName"); }
        }

        private Nullable<int> _ModuleNumber;
        public Nullable<int> ModuleNumber
        {
            get { return _ModuleNumber; }
            set { _ModuleNumber = value; }
        }
        private string _Namespace;
        public string Namespace
        {
            get { return _Namespace; }
            set { _Namespace = value; OnPropertyChanged("Namespace"); }
        }

        private ObservableCollection<TreeViewModule> _SubModules;
        public ObservableCollection<TreeViewModule> SubModules
        {
            get { return _SubModules; }
            set
            {
                _SubModules = value;
                OnPropertyChanged("SubModules");
                // Children is computed from SubModules and Fields, so notifying it here makes
                // bound views rebuild the combined list after the collection is swapped.
                OnPropertyChanged("Children");

            }
        }

        private ObservableCollection<AB_QueryViewFieldEntity> _Fields;
        public ObservableCollection<AB_QueryViewFieldEntity> Fields
        {
            get { return _Fields; }
            set
            {
                _Fields = value;
                OnPropertyChanged("Fields");
                OnPropertyChanged("Children");
            }
        }

        public IList Children
        {
            get
            {
                // A new CompositeCollection is built on every read, listing sub-modules before
                // fields; its containers follow the current collections, so items added to either
                // later still appear.
                return new CompositeCollection()
                    {
                        new CollectionContainer(){Collection = this.SubModules },
                        new CollectionContainer() {Collection = this.Fields}
                    };
            }
        }

        private Nullable<bool> _IsNodeExpanded;
        public Nullable<bool> IsNodeExpanded
        {
            get { return _IsNodeExpanded; }
            set
            {
                _IsNodeExpanded = value;

                OnPropertyChanged("IsNodeExpanded");
            }
        }
        /// <summary>
        /// A plain field that starts empty; changes to it raise no PropertyChanged.
        /// </summary>
        public List<int> ModuleChain = new List<int>();


        #endregion PROPERTIES


        // ---------------------------------------------------------------------------------------------------------------
        #region CONSTRUCTORS

        public TreeViewModule()
        {
            // Assigning through the properties raises PropertyChanged before any handler can
            // subscribe, so the null check in OnPropertyChanged is what keeps construction from
            // failing.
            this.SubModules = new ObservableCollection<TreeViewModule>();
            this.Fields = new ObservableCollection<AB_QueryViewFieldEntity>();
        }

        #endregion CONSTRUCTORS


    }
}
