using System.Windows;
using  OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace WPF.SBInterface
{
    /// <summary>
    /// The dropdown for standard base interface entries
    /// </summary>  
    public partial class SBInterfaceDropDown : AB_DropDownBase
    {
        /// <summary>
        /// The Dependecy Property ReferenceID. This binds a Model ReferenceID to the dropdown.
        /// </summary>
        public static readonly DependencyProperty ReferenceIDProperty = DependencyProperty.Register(
                                                                            "ReferenceID",
                                                                            typeof(string),
                                                                            typeof(SBInterfaceDropDown),
                                                                            new FrameworkPropertyMetadata((string)null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault
                                                                            , new PropertyChangedCallback(AB_DropDownBase.IdChanged)));

        /// <summary>
        /// The Bindable Dependency Property ReferenceID. This binds a Model ReferenceID to the dropdown.
        /// </summary>       
        public string ReferenceID
        {
            get { return (string)GetValue(ReferenceIDProperty); }
            set { SetValue(ReferenceIDProperty, value); }
        }

        /// <summary>
        /// The Dependecy Property ReferenceExtension. This binds a field ReferenceExtension to the dropdown.
        /// </summary>
        public static readonly DependencyProperty ReferenceExtensionProperty = DependencyProperty.Register(
                                                                            "ReferenceExtension",
                                                                            typeof(string),
                                                                            typeof(SBInterfaceDropDown),
                                                                            new FrameworkPropertyMetadata((string)null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault
                                                                            , new PropertyChangedCallback(AB_DropDownBase.IdChanged)));

        /// <summary>
        /// The Bindable Dependency Property ReferenceExtension. This binds a field ReferenceExtension to the dropdown.
        /// </summary>       
        public string ReferenceExtension
        {
            get { return (string)GetValue(ReferenceExtensionProperty); }
            set { SetValue(ReferenceExtensionProperty, value); }
        }

        /// <summary>
        /// The Dependecy Property Sequence. This binds a field Sequence to the dropdown.
        /// </summary>
        public static readonly DependencyProperty SequenceProperty = DependencyProperty.Register(
                                                                            "Sequence",
                                                                            typeof(int),
                                                                            typeof(SBInterfaceDropDown),
                                                                            new FrameworkPropertyMetadata((int)0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault
                                                                            , new PropertyChangedCallback(AB_DropDownBase.IdChanged)));

        /// <summary>
        /// The Bindable Dependency Property Sequence. This binds a field Sequence to the dropdown.
        /// </summary>       
        public int Sequence
        {
            get { return (int)GetValue(SequenceProperty); }
            set { SetValue(SequenceProperty, value); }
        }

        /// <summary>
        /// Initializes the dropdown properties 
        /// </summary>
        protected override void am_SetParentProperties()
        {
            InitializeComponent();
            ap_SbInterfaceReferenceID = "RFWSBI03";
            ap_ViewModel = new NORSAVAN.SBInterfaceViewModel.SBInterfaceViewModel();
            ap_DetailType = typeof(SBInterfaceDetail);
            // parent class properties, replace default values
            ap_CurrentView = "FWSBV01_DD";
            ap_ComboBoxDisplayMemberPath = AB_StandardBaseInterfaceEntity.ReferenceIDProperty.ap_PropertyName;
            //child class
            ap_EntityType = typeof(AB_StandardBaseInterfaceEntity);
            ap_MaxCount = int.MaxValue;
            ap_KeyDependencyProperties = new DependencyProperty[] { ReferenceIDProperty };
        }

        /// <summary>
        /// Initializes the Key Dependency Properties 
        /// </summary>
        public void SetValue(string ReferenceID, string ReferenceExtension, int Sequence)
        {
            ap_KeysPopulating = true;
            this.ReferenceID = ReferenceID;
            this.ReferenceExtension = ReferenceExtension;
            this.Sequence = Sequence;
        }

        /// <summary>
        /// Sets another category for the dropdown.
        /// </summary>
        protected override string am_SetCategory(string ViewName)
        {
            return "SBInterfaceDD";
        }
    }
}
