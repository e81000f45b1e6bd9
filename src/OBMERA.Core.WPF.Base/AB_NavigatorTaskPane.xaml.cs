/*
 * Hosts the Navigator control inside a task pane and exposes it through ap_NavigatorControl. When
 * the navigator reports a change of selected module, a floated pane hides itself.
 */
using System;
using System.ComponentModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.WPF.Base
{
	public partial class AB_NavigatorTaskPane : AB_TaskPanePresenter
    {
        public AB_NavigatorTaskPane()
		{
			this.InitializeComponent();
		}

        public AB_Navigator ap_NavigatorControl
        {
            get
            {
                return Navigator;
            }
        }
        
        protected override void am_SetParentProperties()
        {
            ap_ImageFileName = "Navigator.png";
            ap_Title = Properties.DescriptionResource.Navigator;
        }

        /// <summary>
        /// The subscription is made in the base's initialization hook rather than in the
        /// constructor.
        /// </summary>
        protected override void am_OnItitialized()
        {
            Navigator.ae_SelectedModuleHasChanged += new AB_Navigator.ad_SelectedModuleChanged(Navigator_ae_SelectedModuleHasChanged);
        }

        private void Navigator_ae_SelectedModuleHasChanged(Int32 ModuleNumber, Int32 ApplicationNumber, AB_ModuleEntity ModEntity, HandledEventArgs e)
        {
            base.am_HideTaskPaneIfFloated();
        }
    }
}
