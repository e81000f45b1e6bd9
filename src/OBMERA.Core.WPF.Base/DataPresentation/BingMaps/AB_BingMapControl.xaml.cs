/*
 * Hosts the Bing map element BingMap and centres it on an address. Setting ap_Address starts a
 * geocoding call to the Bing Maps web service through a WCF client with a binary-over-HTTP
 * binding. When the call completes, the first result is stored in ap_GeocodeResult. That
 * property's change callback clears the map, adds one pushpin labelled with the formatted address
 * and sets the view at ap_ZoomLevel. Credentials come from the BingMapsKey app setting or a
 * built-in default.
 */
using Microsoft.Maps.MapControl.WPF;
using Microsoft.Maps.MapControl.WPF.Core;
using System;
using System.Configuration;
using System.Linq;
using System.Windows;
using System.ServiceModel.Channels;
// For AuthenticationSchemes
using System.Net;
using System.Linq.Expressions;
using System.ServiceModel;
using OBMERA.Core.WPF.Base.BingMapsServiceProxy;

namespace OBMERA.Core.WPF.Base.DataPresentation.BingMaps
{
    /// <summary>
    /// Interaction logic for AB_BingMapControl.xaml
    /// </summary>
    public partial class AB_BingMapControl
    {
        /// <summary>
        /// Used only when the BingMapsKey app setting is absent.
        /// </summary>
        private const string DefaultBingMapsKey = "YOUR_BING_MAPS_KEY";
        /// <summary>
        /// am_GeocodeAddress reads ApplicationId through an as-cast, so any value assigned here
        /// must be an ApplicationIdCredentialsProvider.
        /// </summary>
        public static readonly DependencyProperty ap_BingMapsKeyProperty = DependencyProperty.Register("ap_BingMapsKey", typeof(CredentialsProvider), typeof(AB_BingMapControl), new UIPropertyMetadata(null));

        public CredentialsProvider ap_BingMapsKey
        {
            get { return (CredentialsProvider)GetValue(ap_BingMapsKeyProperty); }
            set { SetValue(ap_BingMapsKeyProperty, value); }
        }
        /// <summary>
        /// Zoom level applied each time a geocode result centres the map. It defaults to 12.
        /// </summary>
        public static readonly DependencyProperty ap_ZoomLevelProperty = DependencyProperty.Register("ap_ZoomLevel", typeof(double), typeof(AB_BingMapControl), new UIPropertyMetadata(12.0));

        public double ap_ZoomLevel
        {
            get { return (double)GetValue(ap_ZoomLevelProperty); }
            set { SetValue(ap_ZoomLevelProperty, value); }
        }
        public AB_BingMapControl()
        {
            InitializeComponent();
            // AppSettings.Get returns null only when the setting is absent, so an empty value is
            // still used as the key.
            var key = ConfigurationManager.AppSettings.Get("BingMapsKey");
            if (key != null)
                ap_BingMapsKey = new ApplicationIdCredentialsProvider(key);
            else
                ap_BingMapsKey = new ApplicationIdCredentialsProvider(DefaultBingMapsKey);
            // Bindings in the control's XAML resolve against its own properties. Outside bindings
            // on this control that rely on an inherited DataContext will also resolve here.
            DataContext = this;
        }

        /// <summary>
        /// The callback runs only when the value actually changes, so assigning the same address
        /// again sends no new request.
        /// </summary>
        public static readonly DependencyProperty ap_AddressProperty = DependencyProperty.Register("ap_Address", typeof(string), typeof(AB_BingMapControl), new PropertyMetadata(default(string), ap_Address_ValueChangedCallBack));

        public string ap_Address
        {
            get { return (string)GetValue(ap_AddressProperty); }
            set { SetValue(ap_AddressProperty, value); }
        }

        /// <summary>
        /// Every address change, including a change to null, sends a new geocoding request.
        /// </summary>
        public static void ap_Address_ValueChangedCallBack(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            AB_BingMapControl mapControl = source as AB_BingMapControl;
            mapControl.am_GeocodeAddress((string)e.NewValue);
        }

        public static readonly DependencyProperty ap_GeocodeResultProperty
            = DependencyProperty.Register("ap_GeocodeResult", typeof(GeocodeResult), typeof(AB_BingMapControl),
            new UIPropertyMetadata(null, new PropertyChangedCallback(OnGeocodeResultChanged)));

        public GeocodeResult ap_GeocodeResult
        {
            get { return (GeocodeResult)GetValue(ap_GeocodeResultProperty); }
            set { SetValue(ap_GeocodeResultProperty, value); }
        }
        public static void SetGeocodeResult(Map target, GeocodeResult value)
        {
            target.SetValue(ap_GeocodeResultProperty, value);
        }

        private static void OnGeocodeResultChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            OnGeocodeResultChanged((AB_BingMapControl)o, (GeocodeResult)e.OldValue, (GeocodeResult)e.NewValue);
        }

        /// <summary>
        /// Expects a non-null result with at least one location, and only the first location is
        /// used. Pins are cleared before adding, so the map shows just the newest result.
        /// </summary>
        private static void OnGeocodeResultChanged(AB_BingMapControl mapControl, GeocodeResult oldValue, GeocodeResult newValue)
        {
            Location location = newValue.Locations.Select(x => new Location(x.Latitude, x.Longitude)).First();
            mapControl.am_ClearPushpins();
            mapControl.am_AddPushpinToMap(location,newValue.Address.FormattedAddress);
            mapControl.am_SetView(location, mapControl.ap_ZoomLevel);
        }

        /// <summary>
        /// Virtual, so subclasses can change how the view is set.
        /// </summary>
        public virtual void am_SetView(Location location, double zoomLevel)
        {
            BingMap.SetView(location, zoomLevel);
        }
        /// <summary>
        /// Removes every child of BingMap, not only pushpins added by this control.
        /// </summary>
        public virtual void am_ClearPushpins()
        {
            BingMap.Children.Clear();
        }

        public void am_AddPushpinToMap(Location location, string pinLabel)
        {
            Pushpin pin = new Pushpin();
            pin.ToolTip = pinLabel;
            pin.Location = location;
            BingMap.Children.Add(pin);
        }

        /// <summary>
        /// One endpoint, read from a resource string, is shared by every instance of the control.
        /// </summary>
        private static EndpointAddress _EndPointAddress = new EndpointAddress(Properties.DescriptionResource.BingMapsService);
        /// <summary>
        /// A new binding is built on each call to am_GeocodeAddress. It combines binary message
        /// encoding with plain HTTP transport and anonymous authentication.
        /// </summary>
        private static System.ServiceModel.Channels.CustomBinding _CustomBinding()
        {
            // Rebuild the binding based on default values
            // from the SDK article
            System.ServiceModel.Channels.BinaryMessageEncodingBindingElement encoding =
                new System.ServiceModel.Channels.BinaryMessageEncodingBindingElement()
                {
                    MaxReadPoolSize = 64,
                    MaxWritePoolSize = 16,
                    MaxSessionSize = 2048
                };

            // Reader quotas cap the shape of incoming messages. For example, a response holding a
            // string longer than 8192 characters fails to deserialize.
            encoding.ReaderQuotas.MaxDepth = 32;
            encoding.ReaderQuotas.MaxStringContentLength = 8192;
            encoding.ReaderQuotas.MaxArrayLength = 16384;
            encoding.ReaderQuotas.MaxBytesPerRead = 4096;
            encoding.ReaderQuotas.MaxNameTableCharCount = 16384;
           
            // Responses larger than 65536 bytes are rejected. In buffered mode WCF requires
            // MaxBufferSize to equal MaxReceivedMessageSize, so the two values must change
            // together.
            System.ServiceModel.Channels.HttpTransportBindingElement transport =
                new System.ServiceModel.Channels.HttpTransportBindingElement()
                {
                    ManualAddressing = false,
                    MaxBufferPoolSize= 524288,
                    MaxReceivedMessageSize= 65536,
                    AllowCookies= false,
                    AuthenticationScheme= AuthenticationSchemes.Anonymous,
                    BypassProxyOnLocal = false,
                    DecompressionEnabled= true,
                    HostNameComparisonMode= HostNameComparisonMode.StrongWildcard,
                    KeepAliveEnabled= true,
                    MaxBufferSize= 65536,
                    ProxyAuthenticationScheme= AuthenticationSchemes.Anonymous,
                    TransferMode= TransferMode.Buffered,
                    UnsafeConnectionNtlmAuthentication= false,
                    UseDefaultWebProxy = true
                };
            // Combine binding elements and return
            return new System.ServiceModel.Channels.CustomBinding(encoding, transport);
        }

        /// <summary>
        /// A separate client is created per request and released in its completion handler. Results
        /// arrive asynchronously, so when several addresses are set quickly, whichever response
        /// completes last sets ap_GeocodeResult. Failed calls and empty result lists leave the
        /// current map unchanged.
        /// </summary>
        public virtual void am_GeocodeAddress(string address)
        {
            // Make a proxy geocoding service request
            GeocodeServiceClient geocodeService = new GeocodeServiceClient(_CustomBinding(),_EndPointAddress);
            {
                // Hook up an event handler for completion of the request
                geocodeService.GeocodeCompleted += (o, e) =>
                {
                    // Release the client once the request has completed
                    if (geocodeService.State == CommunicationState.Faulted) geocodeService.Abort(); else geocodeService.Close();
                    // If there are no errors and we have some geocode results
                    if (e.Error == null && e.Result.Results.Length > 0)
                    {
                        // Make the first geocode result available through ap_GeocodeResult
                        ap_GeocodeResult = e.Result.Results[0];
                    }
                };

                // Create a new geocoding request
                GeocodeRequest request = new GeocodeRequest()
                {
                    // Add the Bing Maps credentials
                    Credentials = new Microsoft.Maps.MapControl.WPF.Credentials()
                    {
                        ApplicationId = (ap_BingMapsKey as ApplicationIdCredentialsProvider).ApplicationId
                    },

                    // Set the geocode query to the given address
                    Query = address 
                };

                // Make an async call to the geocode service using the request 
                geocodeService.GeocodeAsync(request);
            }
        }

    }
}
