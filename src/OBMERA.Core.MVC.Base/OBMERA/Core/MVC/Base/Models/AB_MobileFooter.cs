using System.Collections.Generic;

namespace OBMERA.Core.MVC.Base.Models
{
    /// <summary>
    /// model for a *standalone* footer button (see AB_MobileFooterModel for primary use case)
    /// </summary>
    public class AB_MobileFooterButtonModel : AB_MobileElementBase
    {


        /// <summary>
        /// Button text
        /// </summary>
        public string Text
        {
            get;
            set;
        }

        /// <summary>
        /// Button link URL (if any)
        /// </summary>
        public string LinkURL
        {
            get;
            set;
        }

        /// <summary>
        /// Icon name for icon (if any)
        /// </summary>
        public string IconName
        {
            get;
            set;
        }

        /// <summary>
        /// Icon position, left (default) or right
        /// </summary>
        public string IconPosition
        {
            get;
            set;
        }

    }

    public class AB_MobileFooterActionButton : AB_MobileFooterButtonModel
    {
        public AB_MobileActionsPopup ActionsPopup
        {
            get;
            set;
        }
    }

    /// <summary>
    /// model for footer html helper
    /// </summary>
    public class AB_MobileFooterModel : AB_MobileElementBase
    {
        /// <summary>
        /// Whether tapping anywhere on the footer surface toggles hiding/showing footer
        /// Default false
        /// </summary>
        public bool TapToToggle
        {
            get;
            set;
        }

        /// <summary>
        /// Maximum number of buttons allowed on screen at once
        /// For jQueryMobile, need to avoid having more than 5
        /// </summary>
        public int MaximumButtons
        {
            get;
            set;
        }

        /// <summary>
        /// Collection of buttons in footer
        /// Keyed by slot number (1 to 5)
        /// </summary>
        public Dictionary<int, AB_MobileFooterButtonModel> Buttons
        {
            get;
            protected set;
        }

        public AB_MobileFooterModel()
        {
            Buttons = new Dictionary<int, AB_MobileFooterButtonModel>();
        }
    }

    /// <summary>
    /// footer with status bar under it
    /// </summary>
    public class AB_MobileFooterWithStatusBar : AB_MobileFooterModel
    {
        private AB_MobileStatusBar _statusBar;


        /// <summary>
        /// status bar displayed under footer
        /// </summary>
        public AB_MobileStatusBar StatusBar
        {
            get
            {
                if (_statusBar == null)
                    _statusBar = new AB_MobileStatusBar();
                return _statusBar;
            }

            set
            {
                _statusBar = value;
            }
        }
    }

    public class AB_MobileStatusBar : AB_MobileElementBase
    {
        /// <summary>
        /// Text to be placed in status bar
        /// </summary>
        public string Text
        {
            get;
            set;
        }
    }
}
