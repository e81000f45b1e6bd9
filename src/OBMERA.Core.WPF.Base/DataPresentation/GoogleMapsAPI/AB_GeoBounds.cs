/*
 * Wraps a script-side LatLngBounds object, reached through the AB_JavascriptObject base, and
 * exposes its corners, center and the extend, contains and intersects tests. Constructors either
 * adopt an existing script object or build one through the script's am_ConstructObject helper,
 * from two corners, from a box computed over positions, or by growing a seed with extend or union.
 * Each constructor sets _javascriptObject first and then refreshes _jsObjType from it. The loops
 * repeat that pair after each step, so the two fields stay in step.
 */
#region using Directives

using OBMERA.Core.NORSAVAN.Base;
using System;

using System.Collections.Generic;
using System.Linq;

using System.Windows.Controls;

#endregion using Directives

namespace OBMERA.Core.WPF.Base.DataPresentation.GoogleMapsAPI
{
    public class AB_GeoBounds : AB_JavascriptObject
    {
        /// <summary>
        /// Each read makes a fresh script call and a new wrapper; nothing is cached here.
        /// </summary>
        public AB_GeoPosition ap_SouthWest => new AB_GeoPosition(new AB_JavascriptObject(am_Call("getSouthWest")));
        public AB_GeoPosition ap_NorthEast => new AB_GeoPosition(new AB_JavascriptObject(am_Call("getNorthEast")));
        public AB_GeoPosition ap_Center => new AB_GeoPosition(new AB_JavascriptObject(am_Call("getCenter")));

        /// <summary>
        /// Leaves the script object unset so that am_Extend can fill in the fields itself.
        /// </summary>
        protected AB_GeoBounds()
        {

        }

        /// <summary>
        /// Shares the script object of jsObj instead of constructing a new bounds object.
        /// </summary>
        public AB_GeoBounds(AB_JavascriptObject jsObj)
        {
            _javascriptObject = jsObj.ap_javascriptObject;
            _jsObjType = AB_JavascriptObject.am_GetType(_javascriptObject);
        }

        public AB_GeoBounds(AB_GeoPosition southWest, AB_GeoPosition northEast)
        {
            _javascriptObject = AB_JavascriptObject.am_InvokeScript("am_ConstructObject", "LatLngBounds", southWest.ap_LatLng.ap_javascriptObject, northEast.ap_LatLng.ap_javascriptObject);
            _jsObjType = AB_JavascriptObject.am_GetType(_javascriptObject);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AB_GeoBounds"/> class.
        /// </summary>
        /// <param name="positions">Positions.</param>
        public AB_GeoBounds(IEnumerable<AB_IGeoPosition> positions)
        {
            // Count() walks the sequence once, and the four Min/Max calls below walk it four more
            // times, so a lazily built sequence is evaluated five times.
            if (positions.Count() == 0)
                throw new ArgumentException("Can't get bounds for an empty position list", "positions");

            // The box is found per axis in C#: for example, points (10, 20) and (12, 18) give a
            // south-west corner of (10, 18) and a north-east corner of (12, 20).
            double minLatitude = positions.Min(p => p.ap_Latitude);
            double maxLatitude = positions.Max(p => p.ap_Latitude);
            double minLongitude = positions.Min(p => p.ap_Longitude);
            double maxLongitude = positions.Max(p => p.ap_Longitude);

            AB_GeoPosition southWest = new AB_GeoPosition(Convert.ToDouble(minLatitude), Convert.ToDouble(minLongitude));
            AB_GeoPosition northEast = new AB_GeoPosition(Convert.ToDouble(maxLatitude), Convert.ToDouble(maxLongitude));

            _javascriptObject = AB_JavascriptObject.am_InvokeScript("am_ConstructObject", "LatLngBounds", southWest.ap_LatLng.ap_javascriptObject, northEast.ap_LatLng.ap_javascriptObject);
            _jsObjType = AB_JavascriptObject.am_GetType(_javascriptObject);
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="AB_GeoBounds"/> class.
        /// </summary>
        /// <param name="positions">Positions.</param>
        public AB_GeoBounds(IEnumerable<AB_GeoPosition> positions)
        {
            if (positions.Count() == 0)
                throw new ArgumentException("Can't get bounds for an empty position list", "positions");

            // Seeds a zero-size box whose two corners are both the first position, then lets the
            // script's extend grow it one position at a time.
            AB_GeoPosition first = positions.First();
            _javascriptObject = AB_JavascriptObject.am_InvokeScript("am_ConstructObject", "LatLngBounds", first.ap_LatLng.ap_javascriptObject, first.ap_LatLng.ap_javascriptObject);
            _jsObjType = AB_JavascriptObject.am_GetType(_javascriptObject);

            foreach (AB_GeoPosition position in positions.Skip(1))
            {
                // The value returned by extend becomes the held object, and its type is read
                // again.
                _javascriptObject = _javascriptObject.extend(position.ap_LatLng.ap_javascriptObject);
                _jsObjType = AB_JavascriptObject.am_GetType(_javascriptObject);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AB_GeoBounds"/> class.
        /// </summary>
        /// <param name="bounds">Bounds.</param>
        public AB_GeoBounds(IEnumerable<AB_GeoBounds> bounds)
        {
            if (bounds.Count() == 0)
                throw new ArgumentException("Can't get bounds for an empty bounds list", "bounds");

            AB_GeoBounds first = bounds.First();
            // Builds a new object from the first bounds' corners rather than sharing that bounds'
            // script object, so later unions do not go through the first item's script object.
            _javascriptObject = AB_JavascriptObject.am_InvokeScript("am_ConstructObject", "LatLngBounds", first.ap_SouthWest.ap_LatLng.ap_javascriptObject, first.ap_NorthEast.ap_LatLng.ap_javascriptObject);
            _jsObjType = AB_JavascriptObject.am_GetType(_javascriptObject);

            foreach (AB_GeoBounds b in bounds.Skip(1))
            {
                // Merges each further bounds into the running object with the script's union.
                _javascriptObject = _javascriptObject.union(b.ap_javascriptObject);
                _jsObjType = AB_JavascriptObject.am_GetType(_javascriptObject);
            }
        }

        /// <summary>
        /// Hands back a new wrapper around the value that extend returns, rather than replacing
        /// this instance's fields.
        /// </summary>
        public AB_GeoBounds am_Extend(AB_GeoPosition position)
        {
            AB_GeoBounds result = new AB_GeoBounds();
            result._javascriptObject = am_Call("extend", position.ap_LatLng.ap_javascriptObject);
            result._jsObjType = AB_JavascriptObject.am_GetType(_javascriptObject);

            return result;
        }

        public bool am_Contains(AB_GeoPosition position)
        {
            // The test runs in script, and am_Call converts its answer to bool.
            return am_Call<bool>("contains", position.ap_LatLng.ap_javascriptObject);
        }

        public bool am_Intersects(AB_GeoBounds bounds)
        {
            return am_Call<bool>("intersects", bounds.ap_javascriptObject);
        }
    }
}
