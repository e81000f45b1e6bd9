/*
 * Sets up a drop-down that lists message entities through a new MSG_MessageVM, shows each by its
 * MessageId and uses MSG_MessageDetail as its detail type. Its single key is the nullable
 * MessageId dependency property, which binds two way by default; SetValue raises ap_KeysPopulating
 * before it assigns that key.
 */
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using System;
using System.Windows;
using NORSAVAN.MSG_MessageDataEntity;
using NORSAVAN.MSG_MessageViewModel;

namespace WPF.MSG_Message
{
	/// <summary>
	/// Interaction logic for MSG_MessageDropDown.xaml
	/// </summary>
	public partial class MSG_MessageDropDown : AB_DropDownBase
	{


        public MSG_MessageDropDown()
        {
        }


        #region Dependency Properties



        public Nullable<System.Guid> MessageId
        {
            get { return (Nullable<System.Guid>)GetValue(MessageIdProperty); }
            set { SetValue(MessageIdProperty, value); }
        }

        /// <summary>
        /// Defaults to null, binds two way unless a binding says otherwise, and calls IdChanged
        /// whenever the value changes.
        /// </summary>
        public static readonly DependencyProperty MessageIdProperty =
                        DependencyProperty.Register("MessageId",
                                       typeof(Nullable<System.Guid>),
                                       typeof(MSG_MessageDropDown), new FrameworkPropertyMetadata(null
                                                                       , FrameworkPropertyMetadataOptions.BindsTwoWayByDefault
                                                                       , IdChanged));
        #endregion

        protected override void am_SetParentProperties()
        {
            // The constructor is empty, so the XAML is loaded only here, when the base class asks
            // for the parent properties.
            InitializeComponent();

            ap_SbInterfaceReferenceID = "MSG_MessageDropDown";
            ap_ViewModel = new MSG_MessageVM();
            ap_DetailType = typeof(MSG_MessageDetail);

            ap_CurrentView = "MSG_Message";
            this.ap_ComboBoxDisplayMemberPath = MSG_MessageEntity.MessageIdProperty.ap_PropertyName;
            this.ap_EntityType = typeof(MSG_MessageEntity);
            this.ap_MaxCount = 25;
            // MessageIdProperty is the only key dependency property handed to the base.
            ap_KeyDependencyProperties = new DependencyProperty[] { MessageIdProperty };

        }
        /// <summary>
        /// The flag is set before the assignment, so it is already true when the change reaches
        /// IdChanged; nothing here clears it afterwards.
        /// </summary>
        public void SetValue(Nullable<System.Guid> MessageId)
        {
            ap_KeysPopulating = true;
            this.MessageId = MessageId;
        }
	}
}
