/*
 * Holds one titled group of attachments at a given level (system, application, module or record)
 * for a WPF attachment view. The attachment wrappers sit in an ObservableCollection, and setters
 * raise PropertyChanged when a value changes. The upload flag is not stored from the caller but
 * recomputed from the entities, and the progress column visibility follows from it. The
 * constructor sets the title, level and URL, an empty collection and an enabled, visible command;
 * am_ClearAndHide collapses the group and empties it.
 */
#region Using
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Windows;
using OBMERA.Core.WPF.Base.Properties;
#endregion
namespace OBMERA.Core.WPF.Base
{
    public class AB_AttachmentGroup : INotifyPropertyChanged
    {
        #region Enumerations
        /// <summary>
        /// Underlying values run from 0 to 3, and the member names double as resource keys in
        /// ap_GroupLevelTitle.
        /// </summary>
        public enum GroupLevel : int
        {
            SYSTEM = 0,
            APPLICATION = 1,
            MODULE = 2,
            RECORD = 3
        }
        #endregion
        #region Private Variables
        private Visibility _progressColumnVisibility;
        private bool _isUploading;
        private string _title, _groupURL;
        private bool _IsExpanded;
        private Visibility _Visibility;
        /// <summary>
        /// Default icon name, kept until ap_ImagePath is set.
        /// </summary>
        private string _ImagePath = "atmt-mgr-icon.png";
        private ObservableCollection<AB_AttachmentEntityWithImage> _attachmentEntities;
        #endregion
        #region Public Properties
        public AB_CommandEntity Command { get; set; }

        public GroupLevel ap_GroupLevel { get; private set; }

        public string ap_GroupLevelTitle
        {
            get
            {
                // A new ResourceManager is built on every read. The key is the enum name, for
                // example "RECORD", and a missing entry yields null.
                ResourceManager rm = new ResourceManager(typeof(DescriptionResource));
                return rm.GetString(ap_GroupLevel.ToString());
            }

        }
        public Visibility ap_ProgressColumnVisibility
        {
            get
            {
                return ap_IsUploading ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        public bool ap_IsUploading
        {
            get
            {
                return _isUploading;
            }
            set
            {
                // The assigned value is ignored: the flag becomes true when any entity is
                // uploading. Callers assign it after changing an entity's ap_IsUploading to
                // refresh the group, and ap_AttachmentEntities must be non-null.
                bool tempIsUploading = ap_AttachmentEntities.Any(ae => ae.ap_IsUploading);
                if (_isUploading != tempIsUploading)
                {
                    _isUploading = tempIsUploading;
                    am_SignalChange("ap_IsUploading");
                    // Raised together because ap_ProgressColumnVisibility is derived and has no
                    // setter of its own.
                    am_SignalChange("ap_ProgressColumnVisibility");
                }
            }
        }



        public String ap_Title
        {
            get
            {
                return _title;
            }
            set
            {
                if (_title != value)
                {
                    _title = value;
                    am_SignalChange("ap_Title");
                }
            }
        }
        public String ap_GroupURL
        {
            get
            {
                return _groupURL;
            }
            set
            {
                if (_groupURL != value)
                {
                    _groupURL = value;
                    am_SignalChange("ap_GroupURL");
                }
            }
        }
        public Boolean ap_IsExpanded
        {
            get
            {
                return _IsExpanded;
            }
            set
            {
                if (_IsExpanded != value)
                {
                    _IsExpanded = value;
                    am_SignalChange("ap_IsExpanded");
                }
            }
        }
        /// <summary>
        /// The property name is spelled this way and the same string is raised, so bindings must
        /// use it as written.
        /// </summary>
        public Visibility ap_Visiblility
        {
            get
            {
                return _Visibility;
            }
            set
            {
                if (_Visibility != value)
                {
                    _Visibility = value;
                    am_SignalChange("ap_Visiblility");
                }
            }
        }
        public String ap_ImagePath
        {
            get
            {
                return _ImagePath;
            }
            set
            {
                if (_ImagePath != value)
                {
                    _ImagePath = value;
                    am_SignalChange("ap_ImagePath");
                }
            }
        }
        public ObservableCollection<AB_AttachmentEntityWithImage> ap_AttachmentEntities
        {
            get
            {
                return _attachmentEntities;
            }
            set
            {
                if (_attachmentEntities != value)
                {
                    _attachmentEntities = value;
                    am_SignalChange("ap_AttachmentEntities");
                }
            }
        }
        #endregion
        #region Constructors
        public AB_AttachmentGroup(String title, GroupLevel groupLevel, String groupURL = null)
        {
            ap_Title = title;
            ap_GroupLevel = groupLevel;
            ap_GroupURL = groupURL;
            // Created here so that ap_IsUploading and am_ClearAndHide, which both read the
            // collection, work straight after construction.
            ap_AttachmentEntities = new ObservableCollection<AB_AttachmentEntityWithImage>();
            Command = new AB_CommandEntity() { IsEnabled = true, Visiblity = Visibility.Visible };
        }
        #endregion
        #region Public Methods
        public void am_ClearAndHide()
        {
            ap_Visiblility = Visibility.Collapsed;
            // Clear raises a collection reset for bound lists but leaves ap_IsUploading untouched;
            // assigning that property afterwards recomputes it to false on the empty list.
            ap_AttachmentEntities.Clear();

        }
        #endregion  

        #region INotifyPropertyChanged Memebers

        public event PropertyChangedEventHandler PropertyChanged;
        protected void am_SignalChange(String PropertyName)
        {
            if (this.PropertyChanged != null)
            {
                // The name passed in must match the property's name exactly for bindings to
                // refresh.
                this.PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }
        #endregion
    }
}
