/*
 * Shows a map of an address in a WebBrowser that is the tab's content and starts collapsed. The
 * address is taken from ap_UnfilteredAddress, else ap_FullAddress, else the five parts joined with
 * spaces. It is HTML-encoded into the Map_Source resource and loaded with NavigateToString.
 * Navigation runs on selection, on any change to a whole-address property, and once a full set of
 * part properties has changed. The parent TabControl's SelectionChanged collapses the browser when
 * this tab is deselected.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using OBMERA.Core.WPF.Base.Properties;

namespace OBMERA.Core.WPF.Base.DataPresentation
{
    public class AB_GoogleMapTab : AB_TabItem
    {
        /// <summary>
        /// ap_FullAddress and ap_UnfilteredAddress both use _FullAddrChanged, so changing either
        /// one navigates at once.
        /// </summary>
        public static readonly DependencyProperty ap_FullAddressProperty = DependencyProperty.Register("ap_FullAddress", typeof(String), typeof(AB_GoogleMapTab), new PropertyMetadata("", _FullAddrChanged));
        public static readonly DependencyProperty ap_Address1Property = DependencyProperty.Register("ap_Address1", typeof(String), typeof(AB_GoogleMapTab), new PropertyMetadata("", _AddrPartChanged));
        public static readonly DependencyProperty ap_Address2Property = DependencyProperty.Register("ap_Address2", typeof(String), typeof(AB_GoogleMapTab), new PropertyMetadata("", _AddrPartChanged));
        public static readonly DependencyProperty ap_CityProperty = DependencyProperty.Register("ap_City", typeof(String), typeof(AB_GoogleMapTab), new PropertyMetadata("", _AddrPartChanged));
        public static readonly DependencyProperty ap_StateProperty = DependencyProperty.Register("ap_State", typeof(String), typeof(AB_GoogleMapTab), new PropertyMetadata("", _AddrPartChanged));
        public static readonly DependencyProperty ap_PostalCodeProperty = DependencyProperty.Register("ap_PostalCode", typeof(String), typeof(AB_GoogleMapTab), new PropertyMetadata("", _AddrPartChanged));
        public static readonly DependencyProperty ap_LocationNameProperty = DependencyProperty.Register("ap_LocationName", typeof(String), typeof(AB_GoogleMapTab), new PropertyMetadata("Current Location" ) );
        public static readonly DependencyProperty ap_UnfilteredAddressProperty = DependencyProperty.Register("ap_UnfilteredAddress", typeof(String), typeof(AB_GoogleMapTab), new UIPropertyMetadata("", _FullAddrChanged));

        //Hack - Navigate only once all address part properties have changed
        private List<DependencyProperty> _AddrPartProps = new List<DependencyProperty>();

        static void _FullAddrChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (depObj is AB_GoogleMapTab)
                {
                    ((AB_GoogleMapTab)depObj)._DoNavigation();
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Adds each distinct part property that changed to the instance's _AddrPartProps. Once five
        /// distinct parts have changed, or the four other than Address2 when ap_IgnoreAddress2ForNavigating
        /// is true, it clears the list and navigates. Each instance keeps its own list, so changes on
        /// one instance do not count toward another. WPF raises no callback when a part is set to its current value, so
        /// such a set never counts.
        /// </summary>
        static void _AddrPartChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (depObj is AB_GoogleMapTab)
                {
                    AB_GoogleMapTab tab = (AB_GoogleMapTab)depObj;
                    if (!tab._AddrPartProps.Contains(e.Property))
                    {
                        tab._AddrPartProps.Add(e.Property);
                    }
                    // For example, with the flag set, changes to Address1, City, State and
                    // PostalCode reach four and navigate without Address2.
                    if (tab._AddrPartProps.Count == 5 || (tab.ap_IgnoreAddress2ForNavigating && tab._AddrPartProps.Count(p => p != ap_Address2Property) == 4))
                    {
                        tab._AddrPartProps.Clear();
                        ((AB_GoogleMapTab)depObj)._DoNavigation();
                    }
                }
            }
            catch (Exception) { }
        }

        public String ap_FullAddress { get { return (string)this.GetValue(ap_FullAddressProperty); } set { this.SetValue(ap_FullAddressProperty, value); } }
        public String ap_Address1 { get { return (string)this.GetValue(ap_Address1Property); } set { this.SetValue(ap_Address1Property, value); } }
        public String ap_Address2 { get { return (string)this.GetValue(ap_Address2Property); } set { this.SetValue(ap_Address2Property, value); } }
        public String ap_City { get { return (string)this.GetValue(ap_CityProperty); } set { this.SetValue(ap_CityProperty, value); } }
        public String ap_State { get { return (string)this.GetValue(ap_StateProperty); } set { this.SetValue(ap_StateProperty, value); } }
        public String ap_PostalCode { get { return (string)this.GetValue(ap_PostalCodeProperty); } set { this.SetValue(ap_PostalCodeProperty, value); } }
        public String ap_LocationName { get { return (string)this.GetValue(ap_LocationNameProperty); } set { this.SetValue(ap_LocationNameProperty, value); } }
        public String ap_UnfilteredAddress { get { return (string)this.GetValue(ap_UnfilteredAddressProperty); } set { this.SetValue(ap_UnfilteredAddressProperty, value); } }
        /// <summary>
        /// This is a plain field, not a dependency property, so it cannot be a binding target. It
        /// is read only when a part changes.
        /// </summary>
        public Boolean ap_IgnoreAddress2ForNavigating = false;
        

        System.Windows.Controls.WebBrowser _WebBrowser = new System.Windows.Controls.WebBrowser();
        TabControl _ParentTabControl;
        /// <summary>
        /// Holds the last address text that was navigated to. The same text again skips reloading
        /// the browser.
        /// </summary>
        string _lastLocation;

        public AB_GoogleMapTab()
        {
            Header = new AB_MapHeader();
            SetResourceReference(StyleProperty, "AB_TabItemStyle");
            _WebBrowser.Visibility = System.Windows.Visibility.Collapsed;
            Content = _WebBrowser;
            Loaded += AB_GoogleMapTab_Loaded;
            Unloaded += AB_GoogleMapTab_Unloaded;
        }

        void AB_GoogleMapTab_Unloaded(object sender, RoutedEventArgs e)
        {
            if(_ParentTabControl!=null) _ParentTabControl.SelectionChanged -= _ParentTabControl_SelectionChanged;
            _ParentTabControl = null;
        }

        /// <summary>
        /// The parent is looked up on Loaded because an element has no logical parent while its
        /// constructor runs.
        /// </summary>
        void AB_GoogleMapTab_Loaded(object sender, RoutedEventArgs e)
        {
            if(_ParentTabControl!=null) _ParentTabControl.SelectionChanged -= _ParentTabControl_SelectionChanged;
            _ParentTabControl = _GetTabControl(this);
            if(_ParentTabControl!=null) _ParentTabControl.SelectionChanged += _ParentTabControl_SelectionChanged;
        }

        void _ParentTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.RemovedItems.Contains(this)) _WebBrowser.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Checks Fe itself first, then walks the logical Parent chain upward. It returns null once
        /// a parent is missing or is not a FrameworkElement.
        /// </summary>
        private TabControl _GetTabControl(FrameworkElement Fe)
        {
            if (Fe is TabControl) return Fe as TabControl;
            else if (Fe.Parent is FrameworkElement) return _GetTabControl(Fe.Parent as FrameworkElement);
            else return null;
        }

        /// <summary>
        /// Shows the browser, then navigates. If the address is unchanged, _lastLocation stops the
        /// reload, so reselecting the tab just shows the earlier page.
        /// </summary>
        protected override void OnSelected(RoutedEventArgs e)
        {
            try
            {
                base.OnSelected(e);
                _WebBrowser.Visibility = System.Windows.Visibility.Visible;
                _DoNavigation();
            }
            catch { }
        }

        void _DoNavigation()
        {
            try
            {                
                String ToNavigate;
                // An empty string in a higher-priority source falls through to the next source.
                if (!String.IsNullOrEmpty(ap_UnfilteredAddress))
                {
                    ToNavigate = ap_UnfilteredAddress;
                }

                else if (!String.IsNullOrEmpty(ap_FullAddress))
                {
                    ToNavigate = ap_FullAddress;
                }
                
                else
                {                
                    // Trimmed values are written back to the properties. A value that trimming
                    // changes therefore raises _AddrPartChanged and adds to this instance's list.
                    ap_Address1 = _Trim(ap_Address1);
                    ap_Address2 = _Trim(ap_Address2);
                    ap_City = _Trim(ap_City);
                    ap_State = _Trim(ap_State);
                    ap_PostalCode = _Trim(ap_PostalCode);
                    // String.Join treats null as empty, so missing parts leave double spaces. For
                    // example, "  12 Main St ", "", "Springfield", "IL", "62701" gives "12 Main St
                    // Springfield IL 62701".
                    ToNavigate = String.Join(" ",ap_Address1,ap_Address2,ap_City,ap_State,ap_PostalCode);
                }

                // Line breaks and tabs are removed from the template before the placeholder is
                // replaced. The address is HTML-encoded, so characters such as & or < become
                // entities.
                String _MapSource = Properties.Resources.Map_Source.Replace("\n", string.Empty).Replace("\r", string.Empty).Replace("\t", string.Empty).Replace("[REPLACE_THIS_WITH_THE_ADDRESS]", System.Net.WebUtility.HtmlEncode(ToNavigate));
                // A whitespace-only address never navigates; all parts empty, for example, joins
                // to four spaces. _lastLocation is set only after NavigateToString returns.
                if (!String.IsNullOrWhiteSpace(ToNavigate) && _lastLocation != ToNavigate)
                {
                    _WebBrowser.NavigateToString(_MapSource);
                    _lastLocation = ToNavigate;
                }
            }
            catch { }
        }

        /// <summary>
        /// Null input is returned as null; any other string loses its leading and trailing
        /// whitespace.
        /// </summary>
        private string _Trim(string StringToTrim)
        {
            try
            {
                if (StringToTrim != null) return StringToTrim.Trim();
                else return StringToTrim;
            }
            catch { return "";}
        }        
    }
}
