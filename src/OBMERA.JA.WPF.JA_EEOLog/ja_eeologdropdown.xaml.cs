using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_EEOLogDataEntity;
using OBMERA.JA.NORSAVAN.JA_EEOLogViewModel;

namespace OBMERA.JA.WPF.JA_EEOLog
{
    /// <summary>
    /// Drop down list for EEOLog views
    /// </summary>
    public partial class JA_EEOLogDropDown
    {


        #region Properties

        /// <summary>
        /// Property backing Dependency property
        /// </summary>
        public Guid? EEOLogId
        {
            get
            {
                return (Guid?)GetValue(EEOLogIdProperty);
            }
            set
            {
                SetValue(EEOLogIdProperty, value);
            }
        }
        #endregion

        #region Dependency Properties

        /// <summary>
        /// Dependency property object for EEOLogId
        /// </summary>
        public static readonly DependencyProperty EEOLogIdProperty = DependencyProperty.Register("EEOLogId", typeof(Guid?), typeof(JA_EEOLogDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IdChanged));
        #endregion


        #region General Member Methods

        /// <summary>
        /// Set the Key Values for the control
        /// </summary>
        protected override void am_SetParentProperties()
        {
            InitializeComponent();
            ap_SbInterfaceReferenceID = "JA_EEOLogDropDown";
            ap_ViewModel = new JA_EEOLogVM();
            ap_DetailType = typeof(JA_EEOLogDetail);
            ap_CurrentView = "JA_EEOLog";
            ap_ComboBoxDisplayMemberPath = JA_EEOLogEntity.EEOLogIdProperty.ap_PropertyName;
            ap_EntityType = typeof(JA_EEOLogEntity);
            ap_MaxCount = 25;
            ap_KeyDependencyProperties = new DependencyProperty[] {EEOLogIdProperty };
        }

        /// <summary>
        /// Set the drop down value
        /// </summary>
        /// <param name="EEOLogId">EEOLog parent item value to set</param>
        public void SetValue(Guid? EEOLogId)
        {
            ap_KeysPopulating = true;
            this.EEOLogId = EEOLogId;
        }
        #endregion
    }
}
