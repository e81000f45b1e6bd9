/*
 * Carries one flag telling event handlers whether a tree list view now needs saving; the
 * constructor sets it and it stays writable.
 */
using System;

namespace WPF.UserGroups.Security
{
    public class AB_TreeListViewSaveRequiredChangedEventArgs: EventArgs
    {
        private Boolean _saveRequired;

        public Boolean ap_SaveRequired
        {
            get { return _saveRequired; }
            set { _saveRequired = value; }
        }

        public AB_TreeListViewSaveRequiredChangedEventArgs(Boolean saveRequired)
        {
            this.ap_SaveRequired = saveRequired;
        }
    }
}
