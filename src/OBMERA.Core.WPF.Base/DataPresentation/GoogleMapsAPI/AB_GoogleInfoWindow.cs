using System;
using System.Collections.Generic;
using System.Linq;

namespace OBMERA.Core.WPF.Base.DataPresentation.GoogleMapsAPI
{
    /// <summary>
    /// Wrapper class for javascript InfoWindow class
    /// (see http://code.google.com/intl/en-US/apis/maps/documentation/javascript/reference.html#InfoWindow)
    /// </summary>
    public class AB_GoogleInfoWindow : AB_JavascriptObject, IDisposable
    {
        public static string am_EventLink(string url, string label)
        {
            return string.Format ("<a class='wpfEvent' href='{0}' onclick='return infoWindowClick(this.href)'>{1}</a>", url, label);
        }

        /// <summary>
        /// Content of the info window;
        /// Latest version of the Google Maps API will parse this content string
        /// as Html and so it can contain Html formatting including links with embedded eventing
        /// </summary>
        public string ap_Content
        {
            get { return am_Call<string>("getContent"); }
            set { am_Call("setContent", value); }
        }

        /// <summary>
        /// Map containing this info window
        /// (through Marker to which this info window is attached)
        /// </summary>
        public AB_GoogleMap ap_Map
        {
            get { return ap_Marker.ap_Map; }
        }

        /// <summary>
        /// This InfoWindow's anchor element
        /// </summary>
        public AB_GoogleMarker ap_Marker
        {
            get;
            private set;
        }

        public int? ap_MaxWidth
        {
            get;
            private set;
        }

        /// <summary>
        /// To show info window set this property to true
        /// See Open method of google maps InfoWindow
        /// </summary>
        public bool ap_IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                if (_isVisible != value)
                {
                    _isVisible = value;
                    if (value)
                    {
                        am_Call("open", ap_Map.ap_javascriptObject, ap_Marker.ap_javascriptObject);
                         ap_Marker.ap_InfoWindow = new WeakReference (this);
                    }
                    else
                    {
                        am_Call("close");
                        ap_Marker.ap_InfoWindow = null;
                    }
                        NotifyPropertyChanged("ap_IsVisible"); //AB_JavascriptObject method
                }
            }
        }

        public AB_GoogleInfoWindow(string content, AB_GoogleMarker marker, int? maxWidth = null, Func < AB_GoogleInfoWindow, bool> preMarkerClickHandler = null, Action<AB_GoogleInfoWindow> postMarkerClickHandler = null)
        {
            ap_Marker = marker;
            ap_MaxWidth = maxWidth;
            _isVisible = false;
            _preMarkerClickHandler = preMarkerClickHandler;
            _postMarkerClickHandler = postMarkerClickHandler;
            using (var infoWindowOpts = new AB_JavascriptObject("Object"))
            {
                infoWindowOpts["content"] = content;
                infoWindowOpts["position"] = marker.ap_Position.ap_LatLng.ap_javascriptObject;
                if (maxWidth != null)
                    infoWindowOpts["maxWidth"] = Convert.ToInt32(maxWidth);

                _javascriptObject = AB_JavascriptObject.am_InvokeScript("am_ConstructObject", "InfoWindow", infoWindowOpts.ap_javascriptObject);
            }

            _jsObjType = AB_JavascriptObject.am_GetType(_javascriptObject);

            // Subscribe for events of this object (this)
            _eventHandlerIDs.Add(am_SubscribeToEvent("closeclick", am_HandleCloseClickEvent, this));
            _eventHandlerIDs.Add(am_SubscribeToEvent("content_changed", handlePropertyChangedEvent, "ap_Content"));

            // Subscribe for events of this object's related marker
            _eventHandlerIDs.Add(marker.am_SubscribeToEvent("click", (args) => handleMarkerClickEvent(args), this));
        }

        private void _UnSubscribeEvents()
        {
            foreach (string eventHanlderId in _eventHandlerIDs)
            {
                am_UnsubscribeFromEvent(eventHanlderId);
            }
        }

        // Handler for events of this object's related marker
        private void handleMarkerClickEvent(AB_JavascriptEventArg e)
        {
            var window = e.arg as AB_GoogleInfoWindow;
            bool skipDefaultProcessing = false;
            if (_preMarkerClickHandler != null)
                skipDefaultProcessing = _preMarkerClickHandler(window);

            if (skipDefaultProcessing)
                return;

            // Default processing:
            window.ap_IsVisible = !window.ap_IsVisible;
            if (window.ap_IsVisible && window.ap_Map.ap_OneInfoWindowAtATime)
            {
                // Hide any other visible info windows (but one) because map is in one-info-window-per-a-time mode
                foreach (var wr in ap_Map.ap_Markers.Select(wr => wr.Target as AB_GoogleMarker).Where(m => m != null && m.ap_InfoWindow != null))
                {
                    var anotherWindow = wr.ap_InfoWindow.Target as AB_GoogleInfoWindow;
                    if (anotherWindow != null && anotherWindow != this && anotherWindow.ap_IsVisible)
                        anotherWindow.ap_IsVisible = false;
                }
            }
            if (_postMarkerClickHandler != null)
                _postMarkerClickHandler(window);
        }

        // Handler for InfoWindow 'closeclick' event
        public void am_HandleCloseClickEvent(AB_JavascriptEventArg e)
        {
            _isVisible = false;
            NotifyPropertyChanged("ap_IsVisible"); //AB_JavascriptObject method
        }

        /// <summary>
        /// Register (javascript-like) link and associated event handler in WebBrowser object.
        /// When user clicks the link event handler will be invoked and link's default event (html-style page navigation) will be canceled.
        /// Link address will be passed to the event-handler in AB_JavascriptEventArg.args property.
        /// </summary>
        /// <param name="url">Link address/url that need to be handled</param>
        /// <param name="eventHandler">Link's event handler</param>
        /// <param name="arg">
        /// Optional arg to be passed to the event handler in event args 
        /// (for use within event handlers, gets stored in AB_EventArg.arg field)
        /// </param>
        public void am_SetClickHandler(string url, Action<AB_JavascriptEventArg> eventHandler, object arg = null)
        {
            if (AB_JavascriptObject.WebBrowser == null)
                throw new InvalidOperationException("AB_JavascriptObject.WebBrowser has not been defined yet");
            var callback = AB_JavascriptObject.WebBrowser.ObjectForScripting as AB_JavascriptCallback;
            callback.am_SubscribeInfoWindowClick(url, eventHandler, arg);
        }

        ~AB_GoogleInfoWindow()
        {
            am_Dispose(false);
        }

        protected override void am_Dispose(bool DisposedCalled)
        {
            if (!_Disposed )
            {
                _Disposed = true;
                if (DisposedCalled)
                {
                    _UnSubscribeEvents();
                    _preMarkerClickHandler = null;
                    _postMarkerClickHandler = null;
                }
            }
            base.am_Dispose(DisposedCalled);
        }

        private List<string> _eventHandlerIDs = new List<string>();

        private bool _Disposed = false;
        private bool _isVisible;
        private Func<AB_GoogleInfoWindow, bool> _preMarkerClickHandler;
        private Action<AB_GoogleInfoWindow> _postMarkerClickHandler;
    }
}
