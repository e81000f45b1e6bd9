/*
 * Groups history entities under one calendar date for a tree display. It exposes an expand flag
 * and a title built from the date, and raises PropertyChanged only when the flag really changes.
 * Subclasses reuse am_SignalChange to notify bindings of their own properties.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace OBMERA.Core.WPF.Base
{
    public class AB_HistoryDateFolder : INotifyPropertyChanged
    {
        private bool _IsExpanded;

        public AB_HistoryDateFolder(DateTime Date)
        {
            ap_DateTime = Date;
        }

        public AB_HistoryDateFolder()
        {
        }

        public bool ap_IsExpanded
        {
            get
            {
                return _IsExpanded;
            }
            set
            {
                // Comparing before assigning means that setting the same value again raises no
                // notification.
                if (_IsExpanded != value)
                {
                    _IsExpanded = value;
                    am_SignalChange("ap_IsExpanded");
                }
            }
        }

        public DateTime ap_DateTime { get; set; }

        public ObservableCollection<NORSAVAN.FrameworkEntity.AB_HistoryEntity> ap_HistoryEntities { get; set; }

        /// <summary>
        /// Virtual so that subclasses can show another caption. Here it is the culture's long date
        /// format of ap_DateTime.
        /// </summary>
        public virtual String ap_Title
        {
            get
            {
                return ap_DateTime.ToLongDateString();
            }
        }

        /// <summary>
        /// Copies nothing and does nothing when no handler is attached.
        /// </summary>
        protected void am_SignalChange(String PropertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
