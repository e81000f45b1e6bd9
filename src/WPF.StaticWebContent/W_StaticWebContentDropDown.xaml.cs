/*
 * Combo box for picking a static web content record by its two-part key. The WebContentID and
 * Version dependency properties bind two-way. A change to WebContentID goes to the base filter
 * handler, and a change to Version goes to the base key handler. Callers that set both keys at
 * once use SetValue, which first marks the keys as populating. Placeholder text is passed on to
 * the inner combo box whenever its property changes.
 */
using System;
using System.Windows;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.StaticWebContentViewModel;
using OBMERA.Core.WPF.Base;

namespace WPF.StaticWebContent
{
    public partial class StaticWebContentDropDown : AB_DropDownBase
    {
        public StaticWebContentDropDown() {}

        public Guid? WebContentID
        {
            get { return (Guid?) GetValue( WebContentIDProperty ); }
            set { SetValue( WebContentIDProperty , value ); }
        }

        public Int32? Version
        {
            get { return (Int32?) GetValue( VersionProperty ); }
            set { SetValue( VersionProperty , value ); }
        }

        //Override Methods
        protected override void am_SetParentProperties()
        {
            InitializeComponent();
            ap_SbInterfaceReferenceID = "StaticWebContentDropDown";
            ap_ViewModel = new StaticWebContentVM();
            ap_DetailType = typeof(StaticWebContentDetail);
            // This is the same literal as the table name in StaticWebContentMaps.
            ap_CurrentView = "FWWC";
            ap_ComboBoxDisplayMemberPath = "ap_Title";
            ap_EntityType = typeof(AB_StaticWebContentEntity);
            ap_MaxCount = 25;

            // Both properties form the key. Only WebContentID is also a filter property, which
            // matches the FilterIdChanged callback on its registration below.
            ap_KeyDependencyProperties = new DependencyProperty[] { WebContentIDProperty, VersionProperty };
            ap_FilterDependencyProperties = new DependencyProperty[] { WebContentIDProperty };
        }

        /// <summary>
        /// This function must set the key dependency properties as well as set ap_KeysPopulating to true.
        /// </summary>
        public void SetValue( Guid? WebContentID , Int32? Version )
        {
            // This is set before either key changes, because each assignment below fires a
            // property-changed callback.
            ap_KeysPopulating = true;
            this.WebContentID = WebContentID;
            this.Version = Version;
        }

        // ap_PlaceholderText #
        public String ap_PlaceholderText
        {
            get { return (String) GetValue( ap_PlaceholderTextProperty ); }
            set { SetValue( ap_PlaceholderTextProperty , value ); }
        }

        internal void SetPlaceholderText( String placeholderText )
        {
            // When the inner combo box does not exist yet, this method does not apply the text.
            if ( ap_MainComboBox != null )
            {
                ap_MainComboBox.ap_ComboDropDownPlaceHolderText = placeholderText;
            }
        }

        public static void PlaceholderTextChanged( DependencyObject sender , DependencyPropertyChangedEventArgs e )
        {
            var c = sender as StaticWebContentDropDown;
            if ( c != null )
            {
                // A non-string or cleared value arrives here as null.
                var val = e.NewValue as String;
                c.SetPlaceholderText( val );
            }
        }

        /// <summary>
        /// The key properties start as null and bind two-way by default, so a pick in the control
        /// flows back to the bound source.
        /// </summary>
        public static readonly DependencyProperty WebContentIDProperty = DependencyProperty.Register( "WebContentID" , typeof( Guid? ) , typeof( StaticWebContentDropDown ) , new FrameworkPropertyMetadata( null , FrameworkPropertyMetadataOptions.BindsTwoWayByDefault , new PropertyChangedCallback( AB_DropDownBase.FilterIdChanged ) ) );
        public static readonly DependencyProperty VersionProperty = DependencyProperty.Register( "Version" , typeof( Int32? ) , typeof( StaticWebContentDropDown ) , new FrameworkPropertyMetadata( null , FrameworkPropertyMetadataOptions.BindsTwoWayByDefault , new PropertyChangedCallback( AB_DropDownBase.IdChanged ) ) );
        public static readonly DependencyProperty ap_PlaceholderTextProperty = DependencyProperty.Register( "ap_PlaceholderText" , typeof( String ) , typeof( StaticWebContentDropDown ) , new FrameworkPropertyMetadata( null , FrameworkPropertyMetadataOptions.None , new PropertyChangedCallback( PlaceholderTextChanged ) ) );
    }
}
