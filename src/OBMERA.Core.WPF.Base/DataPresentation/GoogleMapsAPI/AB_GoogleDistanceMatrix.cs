using System;
using System.Collections.Concurrent;
using System.Xml.Serialization;

namespace OBMERA.Core.WPF.Base.DataPresentation.GoogleMapsAPI
{
    public class AB_GoogleDistanceMatrix
    {
        /// <summary>
        /// Takes two gps coordinates (Marker Position) and finds the approximate
        /// straight-line distance in miles between them.
        /// Does not take into account physical obstacles e.g. mountains.
        /// </summary>
        public static double am_FlatSurfaceDistance(AB_GeoPosition a, AB_GeoPosition b)
        {
            // coordinate delta
            var dLat = a.ap_Latitude - b.ap_Latitude; 
            var dLon = a.ap_Longitude - b.ap_Longitude;
            // mean latitude in degrees
            var mLat = (a.ap_Latitude + b.ap_Latitude) / 2; 
            // mean latitude in radians
            var rLat = Math.PI * mLat / 180d; 
            // kilometers per ° latitude
            var mPl = 111.13209 - 0.56605 * Math.Cos(2d * rLat) + 0.0012 * Math.Cos(4d * rLat); 
            // kilometers per ° Longitude
            var mPg = 111.41513 * Math.Cos(rLat) - 0.09455 * Math.Cos(3d * rLat) + 0.00012 * Math.Cos(5d * rLat); 
            // straight-line flat-path distance in kilometers
            var distance = Math.Sqrt(Math.Pow(mPl * dLat, 2d) + Math.Pow(mPg * dLon, 2d)); 
            // convert to miles
            return distance * 0.621371192;
        }
    }
}
