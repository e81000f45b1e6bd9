using System.Linq;
using System.Collections.Generic;

namespace OBMERA.Core.WPF.Base.DataPresentation.GoogleMapsAPI
{
	/// <summary>
	/// Encapsulates a Google Maps Polyline.
	/// </summary>
	public class AB_GooglePolyline : AB_JavascriptObject
	{
		private AB_GoogleMap _map = null;

		/// <summary>
		/// Indicates whether the polyline can be clicked.
		/// </summary>
		public bool ap_IsClickable { get; private set; } = false;

		/// <summary>
		/// Indicates whether the polyline is geodesic, i.e. the shortest path will be used to
		/// connect the coordinates, rather than a straight line.
		/// </summary>
		public bool ap_IsGeodesic { get; private set; } = false;

		/// <summary>
		/// Indicates whether the polyline can be edited.
		/// </summary>
		public bool ap_IsEditable
		{
			get => am_Call<bool>("getEditable");
			set => am_Call<bool>("setEditable", value);
		}

		/// <summary>
		/// Indicates whether the polyline is shown on the map.
		/// </summary>
		public bool ap_IsVisible
		{
			get => am_Call<bool>("getVisible");
			set => am_Call<bool>("setVisible", value);
		}

		/// <summary>
		/// Gets or sets the polyline's map. The only value that can be set is null, which will
		/// remove the polyline from the map to which it has currently been added.
		/// </summary>
		public AB_GoogleMap ap_Map
		{
			get => _map;
			set
			{
				if (value == null)
				{
					am_Call("setMap", null);                                                // remove polyline from web UI
					_map?.ap_Polylines.Remove(_map.ap_Polylines.SingleOrDefault(wr => wr.Target == this));
					_map = null;
				}
				else
					throw new System.InvalidOperationException("ap_Map can only be set to null to remove polyline from map");
			}
		}

		/// <summary>
		/// Gets or sets the polyline's path.
		/// </summary>
		public IEnumerable<AB_GeoPosition> ap_Path
		{
			get
			{
				List<AB_GeoPosition> result = new List<AB_GeoPosition>();

				foreach (dynamic pos in (dynamic)am_Call("getPath"))
					result.Add(new AB_GeoPosition(pos));

				return result;
			}
			set
			{
				am_Call("setPath", pathToArray(value).ap_javascriptObject);
			}
		}

		private AB_JavascriptObject pathToArray(IEnumerable<AB_GeoPosition> path)
		{
			AB_JavascriptObject array = new AB_JavascriptObject("Array");
			foreach (AB_GeoPosition mapPosition in path)
				array.am_Call("push", mapPosition.ap_LatLng.ap_javascriptObject);

			return array;
		}

		private bool _Disposed = false;

		/// <summary>
		/// Instantiates a Google polyline.
		/// </summary>
		/// <param name="map">
		/// The map to which the polyline is added.
		/// </param>
		/// <param name="path">
		/// The path of the polyline.
		/// </param>
		/// <param name="isClickable">
		/// Indicates whether the polyline is clickable.
		/// </param>
		/// <param name="isEditable">
		/// Indicates whether the polyline can be edited.
		/// </param>
		/// <param name="isGeodesic">
		/// Indicates whether the connections between the coordinates will be geodesic, i.e. the shortest path
		/// between them will be used, rather than a straight line.
		/// </param>
		/// <param name="isVisible">
		/// Indicates whether the polyline is shown.
		/// </param>
		/// <param name="strokeColor">
		/// Indicates the color of the polyline.
		/// </param>
		/// <param name="strokeOpacity">
		/// Indicates the opacity of the polyline's color, between 0.0 and 1.0.
		/// </param>
		/// <param name="strokeWeight">
		/// Indicates the width of the polyline, in pixels.
		/// </param>
		/// <param name="zIndex">
		/// Indicates the ordering of the stack of polylines (if more than one). Higher numbers are
		/// on top (i.e. closer to the user).
		/// </param>
		public AB_GooglePolyline(AB_GoogleMap map, IEnumerable<AB_GeoPosition> path, bool isClickable = true, bool isEditable = false,
		                         bool isGeodesic = false, bool isVisible = true, string strokeColor = null, double? strokeOpacity = null,
		                         int? strokeWeight = null, int? zIndex = null)
			: base()
		{
			_map = map;
			ap_IsClickable = isClickable;
			ap_IsGeodesic = isGeodesic;

			// build options and polyline
			AB_JavascriptObject options = new AB_JavascriptObject("Object");
			options["clickable"] = isClickable;
			options["editable"] = isEditable;
			options["geodesic"] = isGeodesic;
			options["map"] = map.ap_javascriptObject;
			options["path"] = pathToArray(path).ap_javascriptObject;
			options["strokeColor"] = string.IsNullOrWhiteSpace(strokeColor) ? GoogleMapResources.PolylineStrokeColor : strokeColor;
			options["strokeOpacity"] = strokeOpacity ?? System.Convert.ToDouble(GoogleMapResources.PolylineStrokeOpacity);
			options["strokeWeight"] = strokeWeight ?? System.Convert.ToInt32(GoogleMapResources.PolylineStrokeWeight);
			options["visible"] = isVisible;
			options["zIndex"] = zIndex ?? System.Convert.ToInt32(GoogleMapResources.PolylineZIndex);
			_javascriptObject = AB_JavascriptObject.am_InvokeScript("am_ConstructObject", "Polyline", options.ap_javascriptObject);

			// finish off the construction of the js object
			_jsObjType = AB_JavascriptObject.am_GetType(_javascriptObject);

			// finally, add it to the map
			_map.ap_Polylines.Add(new System.WeakReference(this));
		}

		protected override void am_Dispose(bool DisposeCalled)
		{
			base.am_Dispose(DisposeCalled);

			if (!_Disposed)
			{
				_Disposed = true;

				if (DisposeCalled)
				{
					_map = null;
					_javascriptObject = null;
					_jsObjType = null;
				}
			}
		}
	}
}
