/*
 * Wraps a map object that lives in a hosted page's JavaScript. Each constructor first checks that
 * the map host answers over HTTP, then builds a JavaScript options object and asks the page
 * function am_ConstructMap to create the map, keeping the returned handle in the inherited
 * _javascriptObject. Properties and the pan and fit methods forward to map methods through
 * am_Call, reading live values each time. Zoom and center change events are subscribed after the
 * handle exists, and their IDs are kept so that disposal can unsubscribe them. A static helper
 * builds the page HTML from an embedded resource template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Reflection;
using System.Windows.Interactivity;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base.DataPresentation.GoogleMapsAPI
{
    public class AB_GoogleMap : AB_JavascriptObject
    {
        bool _oneInfoWindowAtATime = true;
        public bool ap_OneInfoWindowAtATime
        {
            get { return _oneInfoWindowAtATime; }
            set { _oneInfoWindowAtATime = value; }
        }

        /// <summary>
        /// Entries are weak references, so listed objects can still be collected; check each Target
        /// before use. Disposal clears this list.
        /// </summary>
        List<WeakReference> _markers = new List<WeakReference>();
        public List<WeakReference> ap_Markers { get { return _markers; } }

        public List<WeakReference> _polylines = new List<WeakReference>();
        public List<WeakReference> ap_Polylines { get { return _polylines; } }

        /// <summary>
        /// One ID per am_SubscribeToEvent call, kept so that _UnSubscribeEvents can remove exactly
        /// those handlers.
        /// </summary>
        List<string> _eventHandlerIDs = new List<string>();

        /// <summary>
        /// Makes the cleanup in am_Dispose run once, even if dispose is called again.
        /// </summary>
        private bool _Disposed = false;

        public AB_GoogleMap(AB_GeoPosition center, int zoom,
                            Nullable<bool> overviewMapControl = null,
                            Nullable<bool> panControl = null,
                            Nullable<bool> rotateControl = null,
                            Nullable<bool> scaleControl = null,
                            Nullable<bool> streetViewControl = null,
                            Nullable<bool> zoomControl = null)
        {
            // Fails before any script runs, so no map is created when the host cannot be reached.
            if (!_TestHTTPConnection())
            {
                throw new Exception("Unable to connect to maps.google.com, verify your internet");
            }

            // Lots of messy optional parameter handling as we need to pass along valid javascript
            AB_JavascriptObject obj = new AB_JavascriptObject("Object");
            // Script needs the underlying JavaScript LatLng, not the C# wrapper, because this
            // object is passed straight into the page.
            obj["center"] = ((AB_GeoPosition)center).ap_LatLng.ap_javascriptObject;
            obj["zoom"] = zoom;

            // Only controls given a value are added; a null argument leaves that key out of the
            // options object entirely.
            if (overviewMapControl != null)
            {
                obj["overviewMapControl"] = (bool)overviewMapControl;
            }
            if (panControl != null)
            {
                obj["panControl"] = (bool)panControl;
            }
            if (rotateControl != null)
            {
                obj["rotateControl"] = (bool)rotateControl;
            }
            if (scaleControl != null)
            {
                obj["scaleControl"] = (bool)scaleControl;
            }
            if (streetViewControl != null)
            {
                obj["streetViewControl"] = (bool)streetViewControl;
            }
            if (zoomControl != null)
            {
                obj["zoomControl"] = (bool)zoomControl;
            }

            // The returned object is the map handle that every later am_Call, property and event
            // subscription acts on.
            _javascriptObject = AB_JavascriptObject.am_InvokeScript("am_ConstructMap", obj.ap_javascriptObject);

            if (_javascriptObject == null)
                throw new ApplicationException("Call to am_ConstructMap failed");

            _jsObjType = AB_JavascriptObject.am_GetType(_javascriptObject);

            // Subscribing needs the handle set above, so it must stay after construction.
            _SubscribeEvents();
        }

        public AB_GoogleMap(AB_GeoBounds bounds,
                            Nullable<bool> overviewMapControl = null,
                            Nullable<bool> panControl = null,
                            Nullable<bool> rotateControl = null,
                            Nullable<bool> scaleControl = null,
                            Nullable<bool> streetViewControl = null,
                            Nullable<bool> zoomControl = null)
        {
            if (!_TestHTTPConnection())
            {
                throw new Exception("Unable to connect to maps.googleapis.com, verify your internet");
            }

            // Lots of messy optional parameter handling as we need to pass along valid javascript
            AB_JavascriptObject obj = new AB_JavascriptObject("Object");
            obj["center"] = ((AB_GeoBounds)bounds).ap_Center.ap_LatLng.ap_javascriptObject;
            // Zoom starts at 0 around the bounds' center; am_FitBounds below then sets the view to
            // cover the whole bounds.
            obj["zoom"] = 0;

            if (overviewMapControl != null)
            {
                obj["overviewMapControl"] = (bool)overviewMapControl;
            }
            if (panControl != null)
            {
                obj["panControl"] = (bool)panControl;
            }
            if (rotateControl != null)
            {
                obj["rotateControl"] = (bool)rotateControl;
            }
            if (scaleControl != null)
            {
                obj["scaleControl"] = (bool)scaleControl;
            }
            if (streetViewControl != null)
            {
                obj["streetViewControl"] = (bool)streetViewControl;
            }
            if (zoomControl != null)
            {
                obj["zoomControl"] = (bool)zoomControl;
            }
            _javascriptObject = AB_JavascriptObject.am_InvokeScript("am_ConstructMap", obj.ap_javascriptObject);
            if (_javascriptObject == null)
                throw new ApplicationException("Call to am_ConstructMap failed");

            _jsObjType = AB_JavascriptObject.am_GetType(_javascriptObject);

            // Runs only after the handle and its type are recorded, since it calls into the map.
            am_FitBounds(bounds);

            _SubscribeEvents();
        }

        private void _SubscribeEvents()
        {
            // Each event lists the properties it changes: a zoom change affects ap_ZoomLevel and
            // ap_Bounds, and a center change affects ap_Center and ap_Bounds.
            _eventHandlerIDs.Add(am_SubscribeToEvent("zoom_changed", handlePropertyChangedEvent, new string[] { "ap_ZoomLevel", "ap_Bounds" }));
            _eventHandlerIDs.Add(am_SubscribeToEvent("center_changed", handlePropertyChangedEvent, new string[] { "ap_Center", "ap_Bounds" }));
        }

        private void _UnSubscribeEvents()
        {
            foreach (string id in _eventHandlerIDs)
            {
                am_UnsubscribeFromEvent(id);
            }
        }

        public int ap_ZoomLevel
        {
            // Reads from the map on every access; nothing is cached on the C# side.
            get { return am_Call<int>("getZoom"); }
            set { am_Call("setZoom", value); }
        }

        public AB_GeoPosition ap_Center
        {
            get
            {
                dynamic latLng = am_Call("getCenter");
                // A null result from script is returned as null rather than wrapped, so callers
                // must check.
                if (latLng != null)
                    return new AB_GeoPosition(new AB_JavascriptObject(latLng));
                else
                    return null;
            }
            set
            {
                // A null value throws when ap_LatLng is read, before any script call is made.
                am_Call("setCenter", value.ap_LatLng.ap_javascriptObject);
            }
        }

        public AB_GeoBounds ap_Bounds
        {
            get
            {
                dynamic latLng = am_Call("getBounds");
                // Same null rule as ap_Center: no bounds from script gives a null result.
                if (latLng != null)
                    return new AB_GeoBounds(new AB_JavascriptObject(latLng));
                else
                    return null;
            }
        }

        public void am_PanToBounds(AB_GeoBounds bounds)
        {
            am_Call("panToBounds", bounds.ap_javascriptObject);
        }

        public void am_FitBounds(AB_GeoBounds bounds)
        {
            am_Call("fitBounds", bounds.ap_javascriptObject);
        }

        public void am_PanToMarker(AB_GoogleMarker marker)
        {
            // Only the marker's position is passed, so the current zoom is kept.
            am_Call("panTo", marker.ap_Position.ap_LatLng.ap_javascriptObject);
        }

        private bool _TestHTTPConnection()
        {
            AB_TestClient client = new AB_TestClient() { HeadOnly = true };
            // Both constructors depend on this result to decide whether construction goes ahead.
            bool retVal = client.am_TestConnection(new Uri("http://maps.google.com"));
            return retVal;
        }

        static public string am_GetMapHtml(string ApiKey, bool sensor, string styles = "", Dictionary<string, string> extraParameters = null)
        {
            // Forwards with empty version and client, so those placeholders become empty strings
            // in the HTML.
            return am_GetMapHtml(ApiKey, sensor, "", "", styles, extraParameters);
        }

        static public string am_GetMapHtml(string ApiKey, bool sensor, string version = "", string client = "", string styles = "", Dictionary<string, string> extraParameters = null)
        {
            Assembly currentAssembly = typeof(AB_GoogleMap).Assembly;
            ResourceManager rm = new ResourceManager("OBMERA.Core.WPF.Base.DataPresentation.GoogleMapsAPI.GoogleMapResources", currentAssembly);
            // Template is the "Map" entry in this assembly's embedded resources; if it is not a
            // string, fileContents is null and the Replace chain throws.
            string fileContents = rm.GetObject("Map") as string;
            // Placeholders are replaced literally with no escaping; an empty argument simply
            // removes its placeholder.
            fileContents = fileContents.Replace("%GOOGLEAPIKEY%", ApiKey)
                                       .Replace("%SENSOR%", sensor ? "true" : "false")
                                       .Replace("%STYLES%", styles)
                                       .Replace("%VERSION%", version)
                                       .Replace("%CLIENT%", client);

            if (extraParameters != null)
            {
                string extra = "";
                foreach (var param in extraParameters)
                {
                    // For example, {"language":"fr","region":"FR"} gives "&language=fr&region=FR";
                    // keys and values are inserted without URL encoding.
                    extra += "&" + param.Key + "=" + param.Value;
                }
                fileContents = fileContents.Replace("%EXTRA%", extra);
            }
            else
                fileContents = fileContents.Replace("%EXTRA%", "");

            return fileContents;
        }

        #region Disposal
        /// <summary>
        /// Managed cleanup runs only when DisposeCalled is true, and at most once; the base class
        /// is called every time, including repeat calls.
        /// </summary>
        protected override void am_Dispose(bool DisposeCalled)
        {
            if (!_Disposed)
            {
                _Disposed = true;

                if (DisposeCalled)
                {
                    // Unsubscribe from the event handlers
                    _UnSubscribeEvents();

                    // Clear marker and polyline lists
                    ap_Markers.Clear();
                    // Clearing drops only the weak references; the marker and polyline objects
                    // themselves are not disposed here.
                    ap_Polylines.Clear();
                }
            }

            base.am_Dispose(DisposeCalled);
        }
        #endregion
    }
}
