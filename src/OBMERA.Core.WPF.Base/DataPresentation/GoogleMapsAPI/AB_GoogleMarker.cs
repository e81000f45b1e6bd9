/*
 * Wraps a JavaScript map marker so that each C# property forwards to the matching JavaScript
 * getter or setter through am_Call. The constructor builds an options object, creates the marker
 * by script and adds a weak reference to itself to the owning map's ap_Markers. It then subscribes
 * to four JavaScript change events and stores their handler IDs, each passing
 * handlePropertyChangedEvent and the C# property name. The marker leaves the map only when ap_Map
 * is set to null, and explicit disposal unsubscribes the stored events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace OBMERA.Core.WPF.Base.DataPresentation.GoogleMapsAPI
{
	public class AB_GoogleMarker : AB_JavascriptObject
	{
		private AB_GoogleMap _map;

		public static string ap_IconBaseUrl
		{
			get { return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location); }
		}

		public string ap_Title
		{
			get { return am_Call<string>("getTitle"); }
			set { am_Call("setTitle", value); }
		}

		public AB_GoogleMap ap_Map
		{
			get
			{
				return _map;
			}
			set
			{
				if (value == null)
				{
					am_Call("setMap", null);
					// Detaches the JavaScript marker first, then drops the weak-reference entry
					// whose target is this marker; SingleOrDefault throws if more than one entry
					// points here.
					_map?.ap_Markers.Remove(_map.ap_Markers.SingleOrDefault(wr => wr.Target == this));
					_map = null;
				}
				else
				{
					// A map can only be attached through the constructor, so any non-null value is
					// rejected.
					throw new InvalidOperationException("ap_Map can only be set to null to remove marker from map");
				}
			}
		}

		public AB_GeoPosition ap_Position
		{
			get { return new AB_GeoPosition(new AB_JavascriptObject(am_Call("getPosition"))); }

			set { am_Call("setPosition", value.ap_LatLng.ap_javascriptObject); }
		}
		public object ap_Icon
		{
			get { return am_Call<string>("getIcon"); }
			set { am_Call("setIcon", value); }
		}
		public object ap_ShadowImage
		{
			get { return am_Call<string>("getShadow"); }
			set { am_Call("setShadow", value); }
		}
		public int? ap_zIndex
		{
			// The script result is read as int, so this nullable getter always returns a value,
			// never null.
			get { return am_Call<int>("getZIndex"); }
			set { am_Call("setZIndex", value); }
		}
		public bool ap_IsVisible
		{
			get { return am_Call<bool>("getVisible"); }
			set { am_Call("setVisible", value); }
		}
		/// <summary>
		/// Informations popup when icon is clicked
		/// </summary>
		public WeakReference ap_InfoWindow { get; set; }


		List<string> _eventHandlerIDs = new List<string>();

		bool _Disposed = false;

		public AB_GoogleMarker(string title, AB_GoogleMap map, AB_GeoPosition position, string icon = null, string shadow = null, int? zIndex = null)
		{
			_map = map;

			AB_JavascriptObject markerOptions = new AB_JavascriptObject("Object");
			markerOptions["title"] = title;
			markerOptions["map"] = map.ap_javascriptObject;
			markerOptions["position"] = position.ap_LatLng.ap_javascriptObject;
			markerOptions["visible"] = true;
			// The icon is passed only when the file exists beside the executing assembly, for
			// example "pin.png" becomes the assembly folder plus "pin.png"; otherwise no icon
			// option is set.
			if (!string.IsNullOrWhiteSpace(icon) && System.IO.File.Exists(System.IO.Path.Combine(AB_GoogleMarker.ap_IconBaseUrl, icon))) markerOptions["icon"] = System.IO.Path.Combine(AB_GoogleMarker.ap_IconBaseUrl, icon);
			if (!string.IsNullOrWhiteSpace(shadow) && System.IO.File.Exists(System.IO.Path.Combine(AB_GoogleMarker.ap_IconBaseUrl, shadow))) markerOptions["shadow"] = System.IO.Path.Combine(AB_GoogleMarker.ap_IconBaseUrl, shadow);
			if (zIndex.HasValue) markerOptions["zIndex"] = zIndex;

			// The options must be complete before construction, and the object must exist before
			// the event subscriptions below use it.
			_javascriptObject = AB_JavascriptObject.am_InvokeScript("am_ConstructObject", "Marker", markerOptions.ap_javascriptObject);
			_jsObjType = (Type)AB_JavascriptObject.am_GetType(_javascriptObject);
			// A weak reference lets the map list the marker without keeping it alive.
			_map.ap_Markers.Add(new WeakReference(this));
			_eventHandlerIDs.Add(am_SubscribeToEvent("title_changed", new Action<AB_JavascriptEventArg>(handlePropertyChangedEvent), "ap_Title"));
			_eventHandlerIDs.Add(am_SubscribeToEvent("visible_changed", new Action<AB_JavascriptEventArg>(handlePropertyChangedEvent), "ap_IsVisible"));
			_eventHandlerIDs.Add(am_SubscribeToEvent("position_changed", new Action<AB_JavascriptEventArg>(handlePropertyChangedEvent), "ap_Position"));
			_eventHandlerIDs.Add(am_SubscribeToEvent("zindex_changed", new Action<AB_JavascriptEventArg>(handlePropertyChangedEvent), "ap_zIndex"));

		}

		/// <summary>
		/// Stored IDs are unsubscribed one by one; the list itself is not cleared.
		/// </summary>
		void _UnSubscribeEvents()
		{
			foreach (var x in _eventHandlerIDs)
			{
				am_UnsubscribeFromEvent(x);
			}
		}

		/// <summary>
		/// The base runs first, the flag makes later calls do nothing, and JavaScript references
		/// are released only when Dispose was called explicitly.
		/// </summary>
		protected override void am_Dispose(bool DisposeCalled)
		{
			base.am_Dispose(DisposeCalled);
			if (!_Disposed)
			{
				_Disposed = true;
				if (DisposeCalled)
				{
					_UnSubscribeEvents();
					_map = null;
					_javascriptObject = null;
					_jsObjType = null;

				}

			}
		}

	}
}
