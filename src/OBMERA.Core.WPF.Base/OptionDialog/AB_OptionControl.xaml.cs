/*
 * Holds one option entity and loads, saves or resets it through a view model created in the
 * constructor. The tag, user, system and module properties identify which option is meant.
 * am_LoadOption stores them and then fetches the entity, and am_Refresh repeats that fetch from
 * the stored values. Save and reset hand the current entity to the view model and show each
 * returned message in its own box whenever the return code is not "OK".
 */
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base.OptionDialog
{
    /// <summary>
    /// Logique d'interaction pour AB_OptionControl.xaml
    /// </summary>
    public partial class AB_OptionControl : ContentControl
    {
        /// <summary>
        /// Created once in the parameterless constructor, so every load, save and reset goes
        /// through this one instance.
        /// </summary>
        public global::NORSAVAN.OptionViewModel.OptionViewModel _ViewModel { get; set; }

        /// <summary>
        /// The entity being edited; am_LoadOption replaces it only on an "OK" fetch, and save and
        /// reset send whatever it holds at that moment, null included.
        /// </summary>
        public NORSAVAN.FrameworkEntity.AB_OptionEntity ap_OptionEntity
        {
            get { return (NORSAVAN.FrameworkEntity.AB_OptionEntity)GetValue(ap_OptionEntityProperty); }
            set { SetValue(ap_OptionEntityProperty, value); }
        }
        public static readonly DependencyProperty ap_OptionEntityProperty =
            DependencyProperty.Register("ap_OptionEntity", typeof(NORSAVAN.FrameworkEntity.AB_OptionEntity), typeof(AB_OptionControl), new PropertyMetadata(null));

        public string ap_OptionTag
        {
            get { return (string)GetValue(ap_OptionTagProperty); }
            set { SetValue(ap_OptionTagProperty, value); }
        }
        public static readonly DependencyProperty ap_OptionTagProperty =
            DependencyProperty.Register("ap_OptionTag", typeof(string), typeof(AB_OptionControl), new PropertyMetadata(null));

        /// <summary>
        /// System, module and user identifiers are nullable and default to null, so a control built
        /// without arguments carries no identity until am_LoadOption sets one.
        /// </summary>
        public int? ap_SystemNumber
        {
            get { return (int?)GetValue(ap_SystemNumberProperty); }
            set { SetValue(ap_SystemNumberProperty, value); }
        }
        public static readonly DependencyProperty ap_SystemNumberProperty =
            DependencyProperty.Register("ap_SystemNumber", typeof(int?), typeof(AB_OptionControl), new UIPropertyMetadata(null));

        public int? ap_ModuleNumber
        {
            get { return (int?)GetValue(ap_ModuleNumberProperty); }
            set { SetValue(ap_ModuleNumberProperty, value); }
        }
        public static readonly DependencyProperty ap_ModuleNumberProperty =
            DependencyProperty.Register("ap_ModuleNumber", typeof(int?), typeof(AB_OptionControl), new UIPropertyMetadata(null));

        public int? ap_UserID
        {
            get { return (int?)GetValue(ap_UserIDProperty); }
            set { SetValue(ap_UserIDProperty, value); }
        }
        public static readonly DependencyProperty ap_UserIDProperty =
            DependencyProperty.Register("ap_UserID", typeof(int?), typeof(AB_OptionControl), new UIPropertyMetadata(null));

        public AB_OptionControl()
        {
            InitializeComponent();
            _ViewModel = new global::NORSAVAN.OptionViewModel.OptionViewModel();
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent and creates the view model before the three
        /// identifiers are stored; nothing is fetched until am_LoadOption is called.
        /// </summary>
        public AB_OptionControl(int? _SystemNumber, int? _ModuleNumber, int _UserID) : this()
        {
            ap_UserID = _UserID;
            ap_SystemNumber = _SystemNumber;
            ap_ModuleNumber = _ModuleNumber;
        }

        /// <summary>
        /// Stores the arguments first so that am_Refresh can replay them later. On "OK" it assumes
        /// at least one output record and keeps the first; if that record is not an
        /// AB_OptionEntity, the entity becomes null. Any other code keeps the previous entity and
        /// shows no message.
        /// </summary>
        public void am_LoadOption(string OptionTag, int? UserID, int? SystemNumber, int? ModuleNumber)
        {
            this.ap_ModuleNumber = ModuleNumber;
            this.ap_SystemNumber = SystemNumber;
            this.ap_UserID = UserID;
            this.ap_OptionTag = OptionTag;
            NORSAVAN.Base.AB_ProcessRequestReturnArgs ReturnArgs = this._ViewModel.am_GetOption(OptionTag, UserID, SystemNumber, ModuleNumber);
            if (ReturnArgs.ap_ReturnCode == "OK")
            {
                ap_OptionEntity = ReturnArgs.ap_OutputRecords[0] as NORSAVAN.FrameworkEntity.AB_OptionEntity;
            }
        }

        /// <summary>
        /// The entity is not reloaded after the save, whether it succeeds or fails.
        /// </summary>
        public void am_SaveOption()
        {
            var resuxxlt = _ViewModel.am_SaveOption(ap_OptionEntity);
            if (resuxxlt.ap_ReturnCode != "OK")
            {
                foreach (var Msg in resuxxlt.ap_Messages)
                {
                    MessageBox.Show(Msg.Text.ToString());
                }
            }

        }

        public void am_ResetDefault()
        {
            var resuxxlt = _ViewModel.am_ResetDefaults(ap_OptionEntity);
            if (resuxxlt.ap_ReturnCode != "OK")
            {
                foreach (var Msg in resuxxlt.ap_Messages)
                {
                    MessageBox.Show(Msg.Text.ToString());
                }
            }
        }

        /// <summary>
        /// Re-fetches using the tag and identifiers stored by the last am_LoadOption call.
        /// </summary>
        public void am_Refresh()
        {
            this.am_LoadOption(this.ap_OptionTag, this.ap_UserID, this.ap_SystemNumber, this.ap_ModuleNumber);
        }
    }
}
