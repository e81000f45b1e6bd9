/*
 * Holds bindable settings for one grid column: two filter flags, the column object, the header,
 * the sort member path and the display index. Each setter stores the value and then raises
 * PropertyChanged with the property's name, so bound views refresh.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace OBMERA.Core.WPF.Base
{
    public class AB_DataContainerColumnEntity : INotifyPropertyChanged
    {
        private Boolean _AllowFilter;
        public Boolean ap_AllowFilter {
            get {
                return _AllowFilter;
            }
            set {
                _AllowFilter = value;
                // Raised on every assignment, even when the value is unchanged. The string must
                // match the property name exactly, or bindings will not pick up the change.
                am_FirePropertyChanged("ap_AllowFilter");
            }
        }
        private Boolean _CanFilter;
        public Boolean ap_CanFilter {
            get {
                return _CanFilter;
            }
            set {
                _CanFilter = value;
                am_FirePropertyChanged("ap_CanFilter");
            }
        }
        private DependencyObject _Column;
        public DependencyObject Column {
            get {
                return _Column;
            }
            set {
                _Column = value;
                am_FirePropertyChanged("Column");
            }
        }
        private String _Header;
        public String Header {
            get {
                return _Header;
            }
            set {
                _Header = value;
                am_FirePropertyChanged("Header");
            }
        }
        private String _SortMemberPath;
        public String SortMemberPath {
            get {
                return _SortMemberPath;
            }
            set {
                _SortMemberPath = value;
                am_FirePropertyChanged("SortMemberPath");
            }
        }
        private Int32 _DisplayIndex;
        public Int32 DisplayIndex {
            get {
                return _DisplayIndex;
            }
            set {
                _DisplayIndex = value;
                am_FirePropertyChanged("DisplayIndex");
            }
        }
        /// <summary>
        /// Stays null until some listener, such as a binding, subscribes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void am_FirePropertyChanged(String propertyName)
        {
            // Copying the delegate first means that a handler removed on another thread between
            // the check and the call cannot cause a null reference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
