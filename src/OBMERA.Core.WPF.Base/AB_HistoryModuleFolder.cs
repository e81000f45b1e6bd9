/*
 * A history folder keyed by module number instead of by date. It adds a bindable image path and a
 * title taken from that module's entity. It inherits the change notification of
 * AB_HistoryDateFolder.
 */
using System;

namespace OBMERA.Core.WPF.Base
{
    public class AB_HistoryModuleFolder : AB_HistoryDateFolder
    {
        private String _Title;
        private String _ImagePath = "/OBMERA.Core.WPF.Base;component/Images/FolderClosed.png";

        /// <summary>
        /// Chains to the parameterless base constructor, so ap_DateTime keeps its default value.
        /// </summary>
        public AB_HistoryModuleFolder(int ModuleNumber)
        {
            ap_ModuleNumber = ModuleNumber;
        }

        public int ap_ModuleNumber{ get; set; }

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

        public override String ap_Title
        {
            get
            {
                // The module name is looked up once and then cached. A null or empty name is
                // looked up again on every read.
                if (String.IsNullOrEmpty(_Title))
                {
                    _Title = NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.am_GetModuleEntity(ap_ModuleNumber).ModuleName;
                }
                return _Title;
            }
        }
    }
}
