/*
 * Drop-down for picking a media library attachment, keyed by a nullable attachment ID and filtered
 * by an attachment type string. Both are two-way dependency properties that the setup hands to the
 * base as its key and filter properties, with IdChanged and FilterIdChanged as their change
 * callbacks. Setup also gives the base the attachment view model, detail type, display member,
 * result limit and view name.
 */
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.AttachmentViewModel;
using System;
using System.Windows;

namespace WPF.Attachment
{
    /// <summary>
    /// Interaction logic for MediaLibraryDropDown.xaml
    /// </summary>
    public partial class MediaLibraryDropDown: AB_DropDownBase
    {
        #region Properties
        /// <summary>
        /// Null is the property's default, so the drop-down starts with no attachment chosen.
        /// </summary>
        public Nullable<Int32> AttachmentID
        {
            get { return (Nullable<Int32>)GetValue(AttachmentIDProperty); }
            set { SetValue(AttachmentIDProperty, value); }
        }

        /// <summary>
        /// Binds two-way by default, so a choice made here flows back to the bound source; every
        /// change runs IdChanged.
        /// </summary>
        public static readonly DependencyProperty AttachmentIDProperty =
            DependencyProperty.Register("AttachmentID",
            typeof(Nullable<Int32>), typeof(MediaLibraryDropDown),
            new FrameworkPropertyMetadata(
                null,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                new PropertyChangedCallback(IdChanged))
            );

        public string AttachmentType
        {
            get
            {
                return (string)GetValue(AttachmentTypeProperty);
            }
            set
            {
                SetValue(AttachmentTypeProperty, value);
            }
        }

        /// <summary>
        /// Defaults to "MediaLibrary" and binds two-way; every change runs FilterIdChanged.
        /// </summary>
        public static readonly DependencyProperty AttachmentTypeProperty =
            DependencyProperty.Register("AttachmentType",
            typeof(string), typeof(MediaLibraryDropDown),
            new FrameworkPropertyMetadata(
                    "MediaLibrary",
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    new PropertyChangedCallback(FilterIdChanged))
                    );
        #endregion

        #region Methods
        /// <summary>
        /// InitializeComponent runs first; the list is capped at 25 entries, shows each
        /// attachment's title, and hides the new-detail button.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            InitializeComponent();
            ap_SbInterfaceReferenceID = "MediaLibraryDropDown";
            ap_ViewModel = new AttachmentVM();
            ap_DetailType = typeof(AttachmentDetail);
            ap_CurrentView = "MediaLibrary";
            ap_ComboBoxDisplayMemberPath = OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity.AttachmentTitleProperty.ap_PropertyName;
            ap_EntityType = typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity);
            ap_MaxCount = 25;
            ap_KeyDependencyProperties = new DependencyProperty[] { AttachmentIDProperty };
            ap_FilterDependencyProperties = new DependencyProperty[] { AttachmentTypeProperty };
            ap_BtnNewDetailVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// An overload taking just the ID, distinct from DependencyObject.SetValue;
        /// ap_KeysPopulating is raised before the assignment, so it is already set when the change
        /// reaches IdChanged, and it is not cleared here.
        /// </summary>
        public void SetValue(Nullable<Int32> AttachmentID)
        {
            ap_KeysPopulating = true;
            this.AttachmentID = AttachmentID;
        }
        #endregion
    }
}
