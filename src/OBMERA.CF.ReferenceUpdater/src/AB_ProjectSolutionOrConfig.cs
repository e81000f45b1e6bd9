/*
 * One row of the window's list: a file's name and path, whether it is a config file, and whether
 * the user wants it updated. Name, Path and ModifyRefs raise PropertyChanged only when the value
 * actually changes, which keeps the two-way bound checkbox and the text columns in sync.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace OBMERA.CF.ReferenceUpdater
{
    public class AB_ProjectSolutionOrConfig : INotifyPropertyChanged
    {
        private String _Name = null;
        public String Name
        {
            get { return this._Name; }
            set
            {
                if (this._Name != value)
                {
                    this._Name = value;
                    this._SignalChange("Name");
                }
            }
        }

        /// <summary>
        /// Plain auto-property with no change notification; it is set once when the row is created
        /// and picks the modifier method.
        /// </summary>
        public Boolean IsConfigFile { get; set; }

        private String _Path = null;
        public String Path
        {
            get { return this._Path; }
            set
            {
                if (this._Path != value)
                {
                    this._Path = value;
                    this._SignalChange("Path");
                }
            }
        }

        /// <summary>
        /// Defaults to true, so every found file is selected for update until the user unchecks it.
        /// </summary>
        private Boolean _ModifyRefs = true;
        public Boolean ModifyRefs
        {
            get { return this._ModifyRefs; }
            set
            {
                if (this._ModifyRefs != value)
                {
                    this._ModifyRefs = value;
                    this._SignalChange("ModifyRefs");
                }
            }
        }

        private ObservableCollection<AB_ProjectSolutionOrConfig> _ChildProjects = null;
        public ObservableCollection<AB_ProjectSolutionOrConfig> ChildProjects
        {
            get 
            {
                // Created on first read, so the getter never returns null.
                if (_ChildProjects == null)
                {
                    _ChildProjects = new ObservableCollection<AB_ProjectSolutionOrConfig>();
                }

                return _ChildProjects; 
            }
        }

        #region "Property Change Related"
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// PropertyChanged is null when nothing has subscribed, hence the check before raising it.
        /// </summary>
        private void _SignalChange(String PropName) { if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(PropName)); }
        #endregion
    }
}
