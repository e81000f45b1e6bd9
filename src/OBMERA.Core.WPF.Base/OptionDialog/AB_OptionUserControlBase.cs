using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.WPF.Base.OptionDialog
{
    /// <summary>
    /// Base of the custom option editors of the option dialog (file picker, folder picker). A loaded editor enrolls in
    /// AB_SystemController.ap_OptionModel.ap_OptionUserControls, so that the dialog saves it and asks for a restart when a
    /// changed option needs one.
    /// </summary>
    public class AB_OptionUserControlBase : UserControl
    {
        public static readonly DependencyProperty ap_OptionEntityProperty =
            DependencyProperty.Register("ap_OptionEntity", typeof(AB_OptionEntity), typeof(AB_OptionUserControlBase), new PropertyMetadata(null, _OptionEntityChanged));

        public static readonly DependencyProperty ap_RequiresRestartProperty =
            DependencyProperty.Register("ap_RequiresRestart", typeof(bool), typeof(AB_OptionUserControlBase), new PropertyMetadata(false));

        private string _SavedValue;

        public AB_OptionUserControlBase()
        {
            Loaded += (s, e) =>
            {
                if (!AB_SystemController.ap_OptionModel.ap_OptionUserControls.Contains(this))
                    AB_SystemController.ap_OptionModel.ap_OptionUserControls.Add(this);
            };
        }

        public AB_OptionEntity ap_OptionEntity
        {
            get { return (AB_OptionEntity)GetValue(ap_OptionEntityProperty); }
            set { SetValue(ap_OptionEntityProperty, value); }
        }

        /// <summary>
        /// A change of this option takes effect only after the program is started again.
        /// </summary>
        public bool ap_RequiresRestart
        {
            get { return (bool)GetValue(ap_RequiresRestartProperty); }
            set { SetValue(ap_RequiresRestartProperty, value); }
        }

        /// <summary>
        /// The value was changed since the option was loaded or last saved (set by am_Save).
        /// </summary>
        public bool ap_HasChanged { get; protected set; }

        private static void _OptionEntityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AB_OptionUserControlBase control = (AB_OptionUserControlBase)d;
            control._SavedValue = control.ap_OptionEntity == null ? null : control.ap_OptionEntity.OptionUserValue;
            control.ap_HasChanged = false;
        }

        /// <summary>
        /// Called by the dialog before it saves the options.
        /// </summary>
        public virtual void am_Save()
        {
            ap_HasChanged = ap_OptionEntity != null && ap_OptionEntity.OptionUserValue != _SavedValue;
        }

        /// <summary>
        /// Called by the dialog once the options were saved.
        /// </summary>
        public virtual void am_AfterSaveCompleted()
        {
            _SavedValue = ap_OptionEntity == null ? null : ap_OptionEntity.OptionUserValue;
            ap_HasChanged = false;
        }
    }
}
